// Stands in for the cloud-drive service (SkyDrive) and its client that FileHandler shares files to;
// the service can't be had here. The drive is a local folder: SKYDRIVE_DIR (start.sh sets it to
// RUN_DIR/skydrive), or skydrive in the temp folder. An uploaded file is kept in it under the folder
// name given, and its link is a file: URI to it; a short link is a file: URI to a file in its "s"
// folder, named by a hash of the long link, that holds the long link. Access tokens are not checked.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SharedLocations
{
    public class SkyDriveAPI
    {
        public enum LinkType { edit }

        private static string Root
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SKYDRIVE_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "skydrive") : dir;
            }
        }

        /// <summary>Stores the content as fileName in the folder and returns a link to it.</summary>
        public string UploadFile(Stream content, string fileName, string folderName, string accessToken, LinkType linkType, out string err)
        {
            err = string.Empty;
            string dir = Path.Combine(Root, folderName ?? "");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, Path.GetFileName(fileName));
            using (var file = File.Create(path))
                content.CopyTo(file);
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>Returns a short link that leads to the given one.</summary>
        public string ShortLink(string link)
        {
            string dir = Path.Combine(Root, "s");
            Directory.CreateDirectory(dir);
            string name;
            using (var sha = SHA256.Create())
                name = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(link)), 0, 5).Replace("-", "").ToLowerInvariant();
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, link);
            return new Uri(path).AbsoluteUri;
        }
    }
}
