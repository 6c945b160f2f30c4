using System;
using CyviRelAPI;
using CyviRel.Web.Service.Extension;

namespace PRIVITOR.Utils
{
  /// <summary>
  /// Turns text taken from request paths into vault object, version and file references; parsing
  /// failures throw ArgumentException and missing items throw NotFoundException.
  /// </summary>
  public class IDParser
  {

    public IDParser(ILogicContext logicContext)
    {
      this.LogicContext = logicContext;
    }

    protected ILogicContext LogicContext { get; set; }

    /// <summary>
    /// Given a type and object-id, create a new ObjID object.  (The given version is ignored).  Throws a custom exception if conversion goes wrong.
    /// </summary>
    /// <param name="typeIDParam">A string containing the object type-id</param>
    /// <param name="objectIDParam">A string containing the object-id.</param>
    /// <returns>a new objid object, created from the given textual part</returns>
    public ObjID GetObjID(string typeIDParam, string objectIDParam)
    {
      // Create the object ID.
      return this.GetObjVer(typeIDParam, objectIDParam, null, true).ObjID;
    }

    /// <summary>
    /// Given a type and object-id and version-number, create a new ObjVer object. The latest version is resolved from the vault if none specified.
    /// </summary>
    /// <param name="typeIDParam">A string containing the object type-id.</param>
    /// <param name="objectIDParam">A string containing the object-id.</param>
    /// <param name="versionParam">A string with the version-number, or a textual value such as "latest".</param>
    /// <returns>a new <see cref="ObjVer"/> instance</returns>
    public ObjVer GetObjVer(string typeIDParam, string objectIDParam, string versionParam)
    {
      // Passing false means an empty or "latest" version is resolved to the actual latest version
      // number through the vault.
      return this.GetObjVer(typeIDParam, objectIDParam, versionParam, false);
    }


    /// <summary>
    /// Given a type and object-id and version-number, create a new ObjVer object. Throws a custom exception if conversion goes wrong.
    /// 
    /// A specified, external object id can be one of:
    ///
    /// * "Object.Type.ID": The type ID of the object, such as 103.
    /// * "Object.ID": The internal integer ID of the object, such as 35.  
    /// * "Object.ID.External": The string starting with e (case-insensitive) that indicates an external repository, such as e:5506079.
    /// 
    /// A specified version can be one of: 
    ///
    /// * An integer greater than zero: A specific version.  1, 2, 3, ...
    /// * -1: The API constant for "Latest version of the object".  NOTE: May not refer to the latest _checked-in_ version.
    /// * "", null: A client-specified value to be replaced with the "understand this value dynamically" behaviour of
    ///                interpreting the text according to the state of this variable (eg. latest version).
    /// * "latest": A synonym for the numeric -1 value.
    /// 
    /// </summary>
    /// <param name="typeIDParam">A string containing the object type-id.</param>
    /// <param name="objectIDParam">A string containing the object-id.</param>
    /// <param name="versionParam">A string with the version-number, or a textual value such as "latest".</param>
    /// <param name="latestImplicit">Indicates whether to use the latest version if none specified.</param>
    /// <returns>a new <see cref="ObjVer"/> instance, created from the combination of the given type-ID, object-ID, and the version</returns>
    public ObjVer GetObjVer(string typeIDParam, string objectIDParam, string versionParam, bool latestImplicit)
    {

      ObjVer objver = new ObjVer();

      // Create the object type, if possible.
      int typeID = this.ParseInteger(typeIDParam, "Object type");
      objver.Type = typeID;

      // Separate paths for external-IDs and internal-IDs.
      bool external = false;
      // Any ID starting with "e" or "E" goes down the external path, and the rest of the text
      // after the first character is the external ID, so "e:5506079" is searched as ":5506079".
      if (objectIDParam.StartsWith("e", StringComparison.InvariantCultureIgnoreCase))
      {

        //* "Object.ID.External": The string starting with e (case-insensitive) that indicates an external repository, such as e:5506079.
        string externalIDString = objectIDParam.Substring(1);

        SearchConditions searchConditions = new SearchConditions();
        SearchCondition searchCondition;

        searchCondition = new SearchCondition();
        searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeObjectTypeID, null);
        searchCondition.ConditionType = MFConditionType.MFConditionTypeEqualTo;
        searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeLookup, typeID);
        // -1 appends the condition at the end of the collection.
        searchConditions.Add(-1, searchCondition);

        searchCondition = new SearchCondition();
        searchCondition.Expression.SetStatusValueExpression(MFStatusType.MFStatusTypeExtID, null);
        searchCondition.ConditionType = MFConditionType.MFConditionTypeEqualTo;
        searchCondition.TypedValue.SetValue(MFDataType.MFDatatypeText, externalIDString);
        searchConditions.Add(-1, searchCondition);

        ObjectSearchResults objectSearchResults = this.LogicContext.Vault.ObjectSearchOperations.SearchForObjectsByConditions(searchConditions, MFSearchFlags.MFSearchFlagNone, false);
        if (objectSearchResults.Count == 0)
        {
          // An external ID that matches nothing is reported as not found, not as a parsing error.
          throw new NotFoundException(string.Format("No object found with external ID '{0}'.", objectIDParam.Substring(1)));
        }

        // The search results collection is indexed from 1, so this is the first match; any further
        // matches are ignored.
        ObjectVersion firstMatch = objectSearchResults[1];
        objver = firstMatch.ObjVer;
        external = true;
      }
      else
      {
        // Set the internal ID.
        int objectID = this.ParseInteger(objectIDParam, "Object ID");
        objver.ID = objectID;
      }

      // The version-ID may need to be ignored if it starts with a slash, i.e. a read from a secondary repository such as versioning.
      if (!string.IsNullOrEmpty(versionParam) && versionParam.StartsWith("/"))
      {
        versionParam = versionParam.Substring(1);
      }

      // Should we use the latest-version as we don't really know what version they want?
      // * Is a null-string, such as if .htm, .doc, .cs is specified.
      // * External, as we don't know the version of external items..
      bool isLatestVersion = string.IsNullOrEmpty(versionParam) || versionParam == "latest" || versionParam == "-1";
      // For an external object with no version given, the version from the search result is
      // returned as it stands.
      if (external && isLatestVersion)
      {
        return objver;
      }

      if (!isLatestVersion)
      {
        // Any other text must parse as an integer, so "abc" throws ArgumentException; zero and
        // negative values other than -1 are passed through unchanged.
        int versionID = this.ParseInteger(versionParam, "Object version");
        objver.Version = versionID;
        return objver;
      }
      else
      {
        // Just use the latest version-number if applicable to this request.
        if (latestImplicit)
        {
          // -1 is the API value for the latest version, so no vault lookup is made.
          objver.Version = -1;
          return objver;
        }
        else
        {
          // Asks the vault for the actual latest version number, which throws if the object does
          // not exist.
          return this.LogicContext.Vault.ObjectOperations.GetLatestObjVer(objver.ObjID, true, false);
        }
      }
    }


    /// <summary>
    /// Given a file-id and file-version-number, create a new FileVer object. Throws a custom exception if conversion goes wrong.
    /// </summary>
    /// <param name="fileIDParam">A string containing the file-id.</param>
    /// <param name="fileVersionParam">A string with the file version-number. NOT latest, -1, 0, "" or null.</param>
    /// <returns>a new <see cref="FileVer"/> instance, created from the given parameters.</returns>
    public FileVer GetFileVer(string fileIDParam, string fileVersionParam)
    {
      // Create the file-ID and file-version, if possible.
      int fileID = this.ParseInteger(fileIDParam, "File ID");
      // Both parts must be integers; the values are not range-checked.
      int fileVersion = this.ParseInteger(fileVersionParam, "File version");

      // Create the fileVer object.
      FileVer fileVer = new FileVer();
      fileVer.ID = fileID;
      fileVer.Version = fileVersion;
      return fileVer;
    }

    /// <summary>
    /// Given an object and file-id, create the corresponding ObjectFile by
    /// looking up the file on the object version. Throws a custom exception if
    /// conversion goes wrong.
    /// </summary>
    /// <param name="ov">The object version where we can look up the file.</param>
    /// <param name="fileIDParam">The ID of the file.</param>
    /// <returns>Object file.</returns>
    /// <exception cref="ArgumentException">If the file ID is not an integer.</exception>
    public ObjectFile GetFile(ObjectVersion ov, string fileIDParam)
    {
      int fileID = this.ParseInteger(fileIDParam, "File ID");
      return this.GetFile(ov, fileID);
    }

    /// <summary>
    /// Given an object and file-id, create the corresponding ObjectFile by
    /// looking up the file on the object version. Throws a custom exception if
    /// conversion goes wrong.
    /// </summary>
    /// <param name="ov">The object version where we can look up the file.</param>
    /// <param name="fileID">The ID of the file.</param>
    /// <returns>Object file.</returns>
    public ObjectFile GetFile(ObjectVersion ov, int fileID)
    {

      // Try and find the file by ID, or 404.
      foreach (ObjectFile file in ov.Files)
      {
        // Returns the first file on the version with this ID; the file version is not compared.
        if (file.FileVer.ID == fileID)
        {
          return file;
        }
      }

      // 404 if we can't find the file.
      throw new NotFoundException(string.Format("File ID {0} does not exist on the object '{1}' (ID: {2}, Version: {3}).", fileID, ov.Title, ov.ObjVer.ID, ov.ObjVer.Version));
    }

    /// <summary>
    /// Creates object version and properties from given type, object & given version.
    /// </summary>
    /// <param name="typeIDParam">String containing the type id</param>
    /// <param name="objectIDParam">String containing the object id</param>
    /// <param name="versionParam">String containing the version</param>
    /// <returns>Version and properties of the object</returns>
    public ObjectVersionAndProperties GetObjectVersionAndProperties(string typeIDParam, string objectIDParam, string versionParam)
    {
      ObjectVersionAndProperties result = null;

      // Only the exact text "latest" uses the latest-version call; other latest forms go through
      // GetObjVer, which resolves them to a concrete version first.
      if (versionParam == "latest")
      {
        ObjID objId = this.GetObjID(typeIDParam, objectIDParam);
        result = this.LogicContext.Vault.ObjectOperations.GetLatestObjectVersionAndProperties(objId, true, false);
      }
      else
      {
        ObjVer objVer = this.GetObjVer(typeIDParam, objectIDParam, versionParam);
        result = this.LogicContext.Vault.ObjectOperations.GetObjectVersionAndProperties(objVer, false);
      }

      return result;
    }

    /// <summary>
    /// Given an integer string, convert it to an integer, or throw an exception.
    /// </summary>
    /// <param name="integer">The string to parse.</param>
    /// <param name="name">A name of the variable, for use in error-reporting.</param>
    /// <returns>an integer</returns>
    public int ParseInteger(string integer, string name)
    {
      int i;
      // Uses the current culture and allows surrounding whitespace and a leading sign; null, empty
      // or overflowing text fails and throws.
      if (int.TryParse(integer, out i))
        return i;
      throw new ArgumentException(name + " must be an integer.");
    }

    /// <summary>
    /// Given a boolean string, convert it to boolean, or throw an exception.
    /// </summary>
    /// <param name="boolean">The string to parse.</param>
    /// <param name="name">Name of the variable, for use in error-reporting.</param>
    /// <returns>Boolean.</returns>
    public bool ParseBoolean(string boolean, string name)
    {
      bool b;
      // Only "true" or "false" in any letter case, with surrounding whitespace allowed, is
      // accepted; "1" or "yes" throws.
      if (bool.TryParse(boolean, out b))
        return b;
      throw new ArgumentException(name + " must be a boolean.");
    }

  }
}
