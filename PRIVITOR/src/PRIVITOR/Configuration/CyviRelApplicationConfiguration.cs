/*
 * Defines a configuration section with three attributes: a required application path, an optional
 * internal flag that defaults to false, and an optional vault GUID string that defaults to empty.
 */
using System.Configuration;

namespace PRIVITOR.Configuration
{
    public class CyviRelApplicationConfiguration : ConfigurationSection
    {
        /// <summary>
        /// Marked required, so loading a section that has no path attribute raises a configuration
        /// error.
        /// </summary>
        [ConfigurationProperty("path", IsRequired = true)]
        public string ApplicationPath
        {
            get { return (string)this["path"]; }
            set { this["path"] = value; }
        }

        [ConfigurationProperty("internal", DefaultValue = false, IsRequired = false)]
        public bool IsInternal
        {
            get { return (bool)this["internal"]; }
            set { this["internal"] = value; }
        }


        /// <summary>
        /// When the attribute is absent, the getter returns an empty string rather than null.
        /// </summary>
        [ConfigurationProperty("vault", DefaultValue = "", IsRequired = false)]
        public string VaultGuid
        {
            get { return (string)this["vault"]; }
            set { this["vault"] = value; }
        }
    }
}
