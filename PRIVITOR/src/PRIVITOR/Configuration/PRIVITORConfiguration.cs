/*
 * Defines a configuration section with three child collections: extensions, applications and REST
 * handlers. Each is read from the element of the same name, and the as cast yields null if the
 * stored value has another type.
 */
using System.Configuration;
using System.Web;
using System.IO.Compression;
using PRIVITOR.Utils;

namespace PRIVITOR.Configuration
{
	/// <summary>
	/// The CyviRel web services configuration.
	/// </summary>
	public class PRIVITORConfiguration : ConfigurationSection
	{
		[ConfigurationProperty("extensions")]
		public ExtensionConfigurationCollection Extensions
		{
			get {
				return this ["extensions"] as ExtensionConfigurationCollection;
			}
		}

		[ConfigurationProperty("applications")]
		public CyviRelApplicationConfigurationCollection Applications
		{
			get {
				return this ["applications"] as CyviRelApplicationConfigurationCollection;
			}
		}

		[ConfigurationProperty("resthandlers")]
		public RestHandlerConfigurationCollection RestHandlers
		{
			get {
				return this ["resthandlers"] as RestHandlerConfigurationCollection;
			}
		}
	}
}
