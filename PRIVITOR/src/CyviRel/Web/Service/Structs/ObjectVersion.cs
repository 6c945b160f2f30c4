/*
 * A serializable copy of a vault object version, including its ObjVer, flags, times and files.
 * ParseVersions converts a whole collection in order.
 */
using System;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
    /// <summary>
    /// A version of an object: its id, title, state and files.
    /// </summary>
    [Serializable]
    public class ObjectVersion
    {
        public ObjVer ObjVer;
        public string Title;
        public bool Deleted;
        public bool SingleFile;
        public bool ObjectCheckedOut;
        public bool ObjectCheckedOutToThisUser;
        public DateTime LastModifiedUtc;
        /// <summary>
        /// This field is filled from the vault's AccessedByMeUtc.
        /// </summary>
        public DateTime LastAccessedByMe;
        /// <summary>
        /// The copying constructor does not set Score, so it stays 0 unless a caller assigns it.
        /// </summary>
        public int Score;
        public ObjectFile[] Files;

        public ObjectVersion()
        {
        }

        public ObjectVersion(CyviRelAPI.ObjectVersion version)
        {
            ObjVer = new ObjVer(version.ObjVer);
            Title = version.Title;
            Deleted = version.Deleted;
            SingleFile = version.SingleFile;
            ObjectCheckedOut = version.ObjectCheckedOut;
            ObjectCheckedOutToThisUser = version.ObjectCheckedOutToThisUser;
            LastModifiedUtc = version.LastModifiedUtc;
            LastAccessedByMe = version.AccessedByMeUtc;
            // Each vault file is converted in turn. A version with no files gets an empty array,
            // not null.
            var files = new List<ObjectFile>();
            foreach (CyviRelAPI.ObjectFile file in version.Files)
                files.Add(new ObjectFile(file));
            Files = files.ToArray();
        }

        /// <summary>
        /// Converts the versions of a vault collection.
        /// </summary>
        public static List<ObjectVersion> ParseVersions(IEnumerable<CyviRelAPI.ObjectVersion> versions)
        {
            // An empty input gives an empty list.
            var result = new List<ObjectVersion>();
            foreach (CyviRelAPI.ObjectVersion version in versions)
                result.Add(new ObjectVersion(version));
            return result;
        }
    }
}
