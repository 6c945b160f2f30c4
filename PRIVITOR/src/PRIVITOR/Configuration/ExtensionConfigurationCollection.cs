/*
 * Typed collection of "extension" configuration elements keyed by Name, adding an indexer and a
 * generic enumerator over the base collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace PRIVITOR.Configuration
{
    public class ExtensionConfigurationCollection : ConfigurationElementCollection, IEnumerable<ExtensionConfiguration>
    {
        public ExtensionConfiguration this[int index]
        {
            get
            {
                return this.BaseGet(index) as ExtensionConfiguration;
            }
            set
            {
                // Setting an index replaces any element already there by removing it first and
                // inserting the new one at the same position.
                if (this.BaseGet(index) != null)
                {
                    this.BaseRemoveAt(index);
                }
                this.BaseAdd(index, value);
            }
        }

        protected override string ElementName
        {
            get
            {
                return "extension";
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new ExtensionConfiguration();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ExtensionConfiguration)element).Name;
        }

        public new IEnumerator<ExtensionConfiguration> GetEnumerator()
        {
            // Enumerates by looking up each key, so elements come back in the order BaseGetAllKeys
            // returns them, one per distinct Name.
            return (from key in this.BaseGetAllKeys()
                    select (ExtensionConfiguration)this.BaseGet(key)).GetEnumerator();
        }    
    }
}
