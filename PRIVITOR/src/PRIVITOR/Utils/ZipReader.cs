using System.IO;
using Ionic.Zip;

namespace PRIVITOR.Utils
{
	/// <summary>
	/// Reads files from zip archives.
	/// </summary>
	public class ZipReader
	{
		/// <summary>
		/// Extracts a single file from a zip archive into a memory stream.
		/// </summary>
		/// <param name="archivePath">Path of the zip archive.</param>
		/// <param name="requiredFileName">Name of the file to read.</param>
		/// <returns>Stream positioned at the start of the extracted file.</returns>
		public static Stream ReadFileFromZipLocation(string archivePath, string requiredFileName)
		{
			// The entry name is worked out before the archive is opened. A name with no matching
			// entry leaves entry null, and Extract then throws.
			string entryName = Helper.GetFilePath(archivePath, requiredFileName);
			Stream result = new MemoryStream();
			using (ZipFile zip = ZipFile.Read(archivePath))
			{
				ZipEntry entry = zip[entryName];
				entry.Extract(result);
			}
			// The stream is rewound so the caller reads from the start of the extracted data.
			result.Position = 0;
			return result;
		}
	}
}
