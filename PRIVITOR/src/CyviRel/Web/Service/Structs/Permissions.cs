namespace CyviRel.Web.Service.Structs
{
  using System;
  using System.Runtime.Serialization;
  using CyviRelAPI;
 
  /// <summary>
  /// Read and edit rights on a property definition for the session, worked out once when the object
  /// is built.
  /// </summary>
  public class Permissions
  {
    public bool CanRead;
    public bool CanEdit;

    public Permissions(CyviRelAPI.PropertyDef pd, CyviRelAPI.SessionInfo session)
    {
      // Each flag is a separate access check against the definition's access control list, so
      // being able to edit does not make CanRead true.
      this.CanRead = session.CheckPropertyDefAccess(pd.AccessControlList, MFPropertyDefAccess.MFPropertyDefAccessRead);
      this.CanEdit = session.CheckPropertyDefAccess(pd.AccessControlList, MFPropertyDefAccess.MFPropertyDefAccessModify);
    }
  }
    
  /// <summary>
  /// This class maps the AssignmentState enum to a serializable type, as "System.ComponentModel.InvalidEnumArgumentException:
  /// 'False' is not a valid value for enum 'System.Runtime.Serialization.DataContractAttribute'" will
  /// be thrown when serializing the types. This only appears to happen when global.asax is compiled
  /// (it works in debug mode, but not release).
  /// </summary>
  [Serializable]
  public class AssignmentState
  {
    public bool Value;
    public string Comment;
  }
}
