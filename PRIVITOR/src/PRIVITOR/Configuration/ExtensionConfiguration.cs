using System.Configuration;

namespace PRIVITOR.Configuration
{
    /// <summary>
    /// An extension named in the configuration.
    /// </summary>
    public class ExtensionConfiguration : ConfigurationElement
    {
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }
    }

    /// <summary>
    /// The extensions that add REST handlers.
    /// </summary>
    public class RestHandlerConfigurationCollection : ExtensionConfigurationCollection
    {
    }
}
