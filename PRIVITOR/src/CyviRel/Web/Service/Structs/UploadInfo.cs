using System;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A struct that identifies an upload on the server.
    /// </summary>
    [Serializable]
    public class UploadInfo
    {
        /// <summary>
        /// Identifies the uploaded file in the DocumentUploadCollection.
        /// </summary>
        public int? UploadID;
        /// <summary>
        /// The name of the file
        /// </summary>
        public string Title;
        /// <summary>
        /// The extension of the file
        /// </summary>
        public string Extension;
        /// <summary>
        /// The size of the file
        /// </summary>
        public long? Size;

        public UploadInfo(int? uploadID, string title, string extension, long? size)
        {
            // Fields are nullable so an absent value can be told apart from zero when serialized.
            UploadID = uploadID;
            Title = title;
            Extension = extension;
            Size = size;
        }

        public UploadInfo()
        {
        }
    }
}
