/*
 * Reads a configuration section's cyvirelApplication entries as a basic map, building each one as
 * a CyviRelApplicationConfiguration and keying it by its ApplicationPath.
 */
using System.Configuration;

namespace PRIVITOR.Configuration
{
    public class CyviRelApplicationConfigurationCollection : ConfigurationElementCollection
    {
        // A basic map, so its entries are the ElementName elements rather than add/remove/clear.
        public override ConfigurationElementCollectionType CollectionType { get { return ConfigurationElementCollectionType.BasicMap; } }

        protected override string ElementName { get { return "cyvirelApplication"; } }

        protected override ConfigurationElement CreateNewElement()
        {
            return new CyviRelApplicationConfiguration();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The cast relies on CreateNewElement, which produces every element of this
            // collection.
            return ((CyviRelApplicationConfiguration)element).ApplicationPath;
        }
    }
}
