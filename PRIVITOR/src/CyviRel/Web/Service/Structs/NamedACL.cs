using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A named access control list; an object's own list that is not a named one comes as "Custom".
    /// </summary>
    [Serializable]
    public class NamedACL
    {
        public int ID;
        public string Name;
        public AccessControlList AccessControlList;
        [System.ComponentModel.DefaultValue(false)]
        public bool HasAutomaticComponent;

        public NamedACL()
        {
        }

        public NamedACL(CyviRelAPI.NamedACL namedACL)
        {
            ID = namedACL.ID;
            Name = namedACL.Name;
            AccessControlList = new AccessControlList(namedACL.AccessControlList);
        }

        public NamedACL(CyviRelAPI.AccessControlList acl)
        {
            Name = "Custom";
            AccessControlList = new AccessControlList(acl);
        }
    }
}
