using CyviRel.Web.Service.Structs;
using System;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class ObjVerAndProperties
    {
        /// <summary>
        /// Gets/sets the object version.
        /// </summary>
        public ObjVer ObjVer;
        /// <summary>
        /// Gets/sets the object's properties.
        /// </summary>
        public PropertyValue[] Properties;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="objVer">The object version</param>
        /// <param name="propVals">The properties</param>
        public ObjVerAndProperties(ObjVer objVer, PropertyValue[] propVals)
        {
            // Both are stored as given, so the caller and this object share the same array.
            this.ObjVer = objVer;
            this.Properties = propVals;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ObjVerAndProperties()
        {
        }
    }
}
