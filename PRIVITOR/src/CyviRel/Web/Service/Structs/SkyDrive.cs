using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A file of an object to share to the cloud drive, and where and as whom to share it.
    /// </summary>
    [Serializable]
    public class SkydriveUploadObject
    {
        public ObjVer ObjVer;
        public FileVer FileVer;
        public string FolderName;
        public string AccessToken;
    }

    /// <summary>
    /// A link to a file shared to the cloud drive.
    /// </summary>
    [Serializable]
    public class SkyDriveLink
    {
        public string link;
    }
}
