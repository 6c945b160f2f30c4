using CyviRel.Web.Service.Structs;
using System;
using System.Web;

namespace CyviRel.Web.Service.Structs
{
    [Serializable]
    public class ObjectFile : FileVer
    {
        /// <summary>
        /// The file name
        /// </summary>
        public string Name;
        /// <summary>
        /// The escaped file name
        /// </summary>
        public string EscapedName;
        /// <summary>
        /// The file extension
        /// </summary>
        public string Extension;
        /// <summary>
        /// The file size
        /// </summary>
        public long Size;
        /// <summary>
        /// The "last modified" timestamp; used for display purposes.
        /// </summary>
        public DateTime LastModified;
        /// <summary>
        /// The "last modified" timestamp; used for downloading a file for offline use, and URLs.
        /// </summary>
        public DateTime ChangeTimeUtc;
        /// <summary>
        /// The "last modified" timestamp, with the assumption that it is in UTC and the timezone needs to be applied.
        /// </summary>
        public DateTime ChangeTime;
        public string LastModifiedDisplayValue;
        public ObjectFile(CyviRelAPI.ObjectFile file)
            : base(file.FileVer)
        {
            this.Name = file.Title;
            this.EscapedName = file.GetNameForFileSystem();
            this.Extension = file.Extension;
            this.Size = file.LogicalSize;         
            // This takes the raw value, while ChangeTimeUtc below is marked as UTC without
            // converting it.
            this.LastModified = file.ChangeTimeUtc;
            this.ChangeTimeUtc = DateTime.SpecifyKind(file.ChangeTimeUtc, DateTimeKind.Utc);
            this.ChangeTime = ChangeTimeUtc;
            DateTime lastModifiedDate = this.LastModified;            
            // It reads the current request, so it only works inside a request; outside one,
            // HttpContext.Current is null.
            string timezone = HttpContext.Current.Request.Headers["X-Timezone"];
            int timezoneOffset;
            // The header carries an offset in minutes, e.g. "120" turns 10:00 into 12:00. A
            // missing or non-numeric header leaves both times in UTC.
            if (string.IsNullOrEmpty(timezone) == false && Int32.TryParse(timezone, out timezoneOffset))
            {
                lastModifiedDate = lastModifiedDate.AddMinutes(timezoneOffset);
                this.ChangeTime = this.ChangeTime.AddMinutes(timezoneOffset);
            }

            // It uses the server culture's short date and time formats.
            this.LastModifiedDisplayValue = lastModifiedDate.ToShortDateString() + " " + lastModifiedDate.ToShortTimeString();
        }

        public ObjectFile()
        {
        }
    }
}
