using Aspose.Words.Properties;
using Aspose.Words;
using System;
using System.Collections.Generic;
using CyviRelAPI;


namespace CyviRel.PDFConverter.MetadataSync
{
    /// <summary>
    /// Fills Word custom properties whose names start with the sync prefix from the vault's
    /// metadata for one object version.
    /// </summary>
    class Word
    {
        
        private const string CYVIREL_REFERENCE_PREFIX = "CyviRel_";

        /// <summary>
        /// Update the custom document properties in a word document with the metadata from CyviRel
        /// </summary>
        /// <param name="vault"></param>
        /// <param name="objver"></param>
        /// <param name="doc"></param>
        public static void UpdatePropertiesInWordDocument(Vault vault, ObjVer objver, Document doc)
        {
            var mfileProperties = CollectCyviRelPropertiesInWordDocument(doc);

            // The vault is only queried when the document has at least one prefixed property, so
            // documents without them cost no server call.
            if (mfileProperties.Count > 0)
            {
                var cyvirelPropsToSync = vault.ObjectPropertyOperations.GetPropertiesForMetadataSync(objver,
                        MFMetadataSyncFormat.MFMetadataSyncFormatWord);
                foreach (var p in mfileProperties)
                {
                    // The indexer gets the same property the name was collected from, so it is
                    // present in the collection.
                    DocumentProperty item = doc.CustomDocumentProperties[p];
                    // if we have the prop in the sync list, then update
                    if (cyvirelPropsToSync.Contains(p))
                    {
                        object o = cyvirelPropsToSync[p];
                        // MFile sends all numeric values as decimals.
                        Type type = o.GetType();
                        // Decimals become doubles before assignment, since Word custom properties
                        // hold numbers as floating point values.
                        if (type == typeof(decimal))
                        {
                            item.Value = Convert.ToDouble(o);
                        }
                        else
                        {
                            item.Value = o;
                        }
                                
                    }
                    else
                    {
                        // other wise, set field to empty field
                        item.Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Check the source document for the CyviRel indicators (CyviRel_)
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>A list of all CyviRel prefixed document properties in the document</returns>
        private static List<string> CollectCyviRelPropertiesInWordDocument(Document doc)
        {
            List<string> foundCyviRelProps = new List<string>();
            foreach (DocumentProperty p in doc.CustomDocumentProperties)
            {

                // The prefix match ignores case, so "cyvirel_Title" and "CYVIREL_Title" are both
                // synced.
                if ( p.Name.StartsWith( CYVIREL_REFERENCE_PREFIX, System.StringComparison.InvariantCultureIgnoreCase ) )
                {
                    foundCyviRelProps.Add(p.Name);
                }
            }

            return foundCyviRelProps;
        }
    }
}
