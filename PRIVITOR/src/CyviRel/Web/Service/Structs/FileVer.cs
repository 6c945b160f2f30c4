using CyviRel.Web.Service.Structs;
using System;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class FileVer
    {
        //The ID of the file, which is unique and never changes for the lifetime of the file.
        public int ID;
        //The version number of this file instance.
        public int Version;

        public FileVer(CyviRelAPI.FileVer fileVer)
        {
            this.ID = fileVer.ID;
            this.Version = fileVer.Version;
        }

        /// <summary>
        /// Parameterless constructor for serializers.
        /// </summary>
        public FileVer()
        {
        }
        /// <summary>
        /// Builds a new API object from the two values, so later edits here do not reach it.
        /// </summary>
        public CyviRelAPI.FileVer toMFType()
        {
            CyviRelAPI.FileVer fileVer = new CyviRelAPI.FileVerClass();
            fileVer.ID = ID;
            fileVer.Version = Version;
            return fileVer;
        }
    }
}
