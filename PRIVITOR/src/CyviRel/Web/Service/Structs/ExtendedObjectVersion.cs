using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// An object version with the extensions that the client asked for in the "include" parameter:
    /// a comma-separated list of "properties" and "propertiesForDisplay".
    /// </summary>
    [Serializable]
    public class ExtendedObjectVersion : ObjectVersion
    {
        public PropertyValue[] Properties;
        public PropertyValue[] PropertiesForDisplay;
        /// <summary>
        /// The files that the request added, when it added files.
        /// </summary>
        public FileVer[] AddedFiles;

        public ExtendedObjectVersion()
        {
        }

        public ExtendedObjectVersion(CyviRelAPI.ObjectVersion version)
            : base(version)
        {
        }

        public static ExtendedObjectVersion CreateAndFillMissingExtensionsFromServer(
            CyviRelAPI.ObjectVersionAndProperties versionAndProperties, string include, MivaLia.LogicContext context)
        {
            return CreateAndFillMissingExtensionsFromServer(versionAndProperties.VersionData, versionAndProperties.Properties, include, context);
        }

        /// <summary>
        /// Fills the included parts from the given properties, or from the server when they are not given.
        /// </summary>
        public static ExtendedObjectVersion CreateAndFillMissingExtensionsFromServer(
            CyviRelAPI.ObjectVersion version, CyviRelAPI.PropertyValues properties, string include, MivaLia.LogicContext context)
        {
            var result = new ExtendedObjectVersion(version);
            foreach (string part in (include ?? "").Split(','))
            {
                switch (part.Trim())
                {
                    case "properties":
                        if (properties == null)
                            properties = context.Vault.ObjectPropertyOperations.GetProperties(version.ObjVer, false);
                        result.Properties = PropertyValue.ParseProperties(properties, context);
                        break;
                    case "propertiesForDisplay":
                        result.PropertiesForDisplay = PropertyValue.ParseProperties(
                            context.Vault.ObjectPropertyOperations.GetPropertiesForDisplay(version.ObjVer, false));
                        break;
                }
            }
            return result;
        }
    }
}
