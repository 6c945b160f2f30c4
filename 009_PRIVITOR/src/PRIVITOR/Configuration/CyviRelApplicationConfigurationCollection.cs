using System.Configuration;

namespace PRIVITOR.Configuration
{
    public class CyviRelApplicationConfigurationCollection : ConfigurationElementCollection
    {
        protected override string ElementName { get { return "cyvirelApplication"; } }

        protected override ConfigurationElement CreateNewElement()
        {
            return new CyviRelApplicationConfiguration();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Entries are keyed by ApplicationPath, so two entries with the same path clash.
            return ((CyviRelApplicationConfiguration)element).ApplicationPath;
        }
    }
}
