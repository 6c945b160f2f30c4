/*
 * Copies an API owner property definition's ID, dependency relation and relation-filtering flag
 * into a serializable struct; the empty constructor leaves defaults for deserializers.
 */
using System;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class OwnerProperty
    {
        public int ID;
        public CyviRelAPI.MFDependencyRelation DependencyRelation;
        public bool IsRelationFiltering;
        public OwnerProperty(CyviRelAPI.OwnerPropertyDef propertyDef)
        {
            this.ID = propertyDef.ID;
            this.DependencyRelation = propertyDef.DependencyRelation;
            this.IsRelationFiltering = propertyDef.IsRelationFiltering;
        }
        public OwnerProperty()
        {
        }
    }
}
