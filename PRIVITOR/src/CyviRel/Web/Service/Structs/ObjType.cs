/*
 * A serializable copy of a vault object type or value list, filled field by field from the vault
 * type.
 */
using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// An object type or value list.
    /// </summary>
    [Serializable]
    public class ObjType
    {
        public int ID;
        public string Name;
        public string NamePlural;
        public bool RealObjectType;
        public bool Hierarchical;
        public bool HasOwnerType;
        public int OwnerType;
        public bool CanHaveFiles;
        public bool AllowAdding;

        public ObjType()
        {
        }

        public ObjType(CyviRelAPI.ObjType objType)
        {
            ID = objType.ID;
            // The vault's singular name becomes Name, and NamePlural is kept beside it.
            Name = objType.NameSingular;
            NamePlural = objType.NamePlural;
            RealObjectType = objType.RealObjectType;
            Hierarchical = objType.Hierarchical;
            HasOwnerType = objType.HasOwnerType;
            OwnerType = objType.OwnerType;
            CanHaveFiles = objType.CanHaveFiles;
            // A default-constructed instance leaves every flag false and every id 0.
            AllowAdding = objType.AllowAdding;
        }
    }
}
