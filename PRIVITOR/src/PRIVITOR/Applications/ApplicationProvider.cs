using System.IO;
using System.Xml.Serialization;
using CyviRel.Web.Service.Structs;
using PRIVITOR.Utils;

namespace PRIVITOR.Applications
{
	/// <summary>
	/// An installed application: a folder or a zip package holding the manifest (application.xml,
	/// root element "application") and the files its modules name. A zip package keeps them in a
	/// folder named as the package.
	/// </summary>
	public class ApplicationProvider
	{
		private const string ManifestFile = "application.xml";

		private readonly string path;

		private ApplicationProvider(string path)
		{
			this.path = path;
			using (var stream = GetResource(ManifestFile))
				ApplicationInfo = (Application)new XmlSerializer(typeof(Application)).Deserialize(stream);
		}

		/// <summary>
		/// Reads the application at the path; a relative path is taken from the web root.
		/// </summary>
		public static ApplicationProvider GetProvider(string path)
		{
			return new ApplicationProvider(Helper.GetAbsolutePath(path));
		}

		public Application ApplicationInfo { get; private set; }

		public string Guid
		{
			get { return ApplicationInfo.Guid; }
		}

		/// <summary>
		/// Opens a file of the application, named relative to its root.
		/// </summary>
		public Stream GetResource(string file)
		{
			if (!Directory.Exists(path))
				return ZipReader.ReadFileFromZipLocation(path, file);
			return File.OpenRead(Path.Combine(path, file));
		}

		/// <summary>
		/// Copies a file of the application to the output.
		/// </summary>
		public void WriteTo(string file, Stream output)
		{
			using (var stream = GetResource(file))
				stream.CopyTo(output);
		}
	}
}
