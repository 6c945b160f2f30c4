/*
 * A serializable copy of a vault object class. Its object type, name property and workflow are
 * kept as ids, not as objects.
 */
using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A class of objects.
    /// </summary>
    [Serializable]
    public class ObjectClass
    {
        public int ID;
        public string Name;
        public int ObjectType;
        public int NamePropertyDef;
        public int Workflow;

        public ObjectClass()
        {
        }

        public ObjectClass(CyviRelAPI.ObjectClass objectClass)
        {
            ID = objectClass.ID;
            Name = objectClass.Name;
            ObjectType = objectClass.ObjectType;
            NamePropertyDef = objectClass.NamePropertyDef;
            Workflow = objectClass.Workflow;
        }
    }
}
