using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// An object version with its properties.
    /// </summary>
    [Serializable]
    public class ObjectVersionAndProperties
    {
        public ObjectVersion VersionData;
        public PropertyValue[] Properties;

        public ObjectVersionAndProperties()
        {
        }

        public ObjectVersionAndProperties(CyviRelAPI.ObjectVersionAndProperties value)
        {
            VersionData = new ObjectVersion(value.VersionData);
            Properties = PropertyValue.ParseProperties(value.Properties);
        }

        /// <summary>
        /// Keeps only the properties that the session may read.
        /// </summary>
        public ObjectVersionAndProperties(CyviRelAPI.ObjectVersionAndProperties value, MivaLia.LogicContext context)
        {
            VersionData = new ObjectVersion(value.VersionData);
            Properties = PropertyValue.ParseProperties(value.Properties, context);
        }
    }
}
