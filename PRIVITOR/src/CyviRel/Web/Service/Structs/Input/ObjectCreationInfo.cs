using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using System.Web.Configuration;

namespace CyviRel.Web.Service.Structs.Input
{
    /// <summary>
    /// Input for creating an object: property values, uploaded files and optional access control
    /// and workflow settings; the nullable IDs mean not given.
    /// </summary>
    public class ObjectCreationInfo
    {
        /// <summary>
        /// Properties
        /// </summary>
        public List<PropertyValue> PropertyValues;
        /// <summary>
        /// Files
        /// </summary>
        public List<UploadInfo> Files;
        /// <summary>
        /// Template for the mutli-file files
        /// </summary>
        public ObjVer TemplateForFiles;
        /// <summary>
        /// Named ACL
        /// </summary>
        public int? NamedACL;
        /// <summary>
        /// ACL
        /// </summary>
        public AccessControlList ACL;
        /// <summary>
        /// Workflow ID
        /// </summary>
        public int? Workflow;
    }
}
