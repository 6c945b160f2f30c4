/*
 * Rewrites workbook defined names whose text starts with CyviRel_, ignoring case, so they carry
 * the metadata values the vault gives for an object version. The update method collects the
 * matching names first and asks the vault for values only when at least one is found. Each name
 * then refers to its value, or to an error formula if the vault has none, and the returned COM
 * collection is released afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Aspose.Cells;
using CyviRelAPI;
using System.Runtime.InteropServices;

namespace CyviRel.PDFConverter.MetadataSync
{
    class Excel
    {

        private const string CYVIREL_REFERENCE_PREFIX = "CyviRel_";

        /// <summary>
        /// Update the named ranges in a Excel workbook with the metadata from CyviRel
        /// </summary>
        /// <param name="vault"></param>
        /// <param name="objver"></param>
        /// <param name="workbook"></param>
        public static void UpdatePropertiesInExcelWorkbook(Vault vault, ObjVer objver, Workbook workbook)
        {
            // Declared outside the try so the finally block can release it; it stays null when no
            // prefixed names exist, which skips the release.
            NamedValues mfRanges = null;

            try 
            {
                var mfileRanges = CollectCyviRelPropertiesInExcelWorkbook(workbook);

                if (mfileRanges.Count > 0)
                {
                    mfRanges = vault.ObjectPropertyOperations.GetPropertiesForMetadataSync(objver,
                            MFMetadataSyncFormat.MFMetadataSyncFormatExcel);

                    foreach (var rangeName in mfileRanges)
                    {
                        Aspose.Cells.Name range = workbook.Worksheets.Names[rangeName];
                        // Lookup by the name's exact text; a name collected under a different
                        // casing may miss here.
                        if (mfRanges.Contains(rangeName))
                        {
                            range.RefersTo = mfRanges[rangeName].ToString();
                        }
                        else
                        {
                            // Names the vault does not supply get an error formula instead of
                            // keeping a stale reference.
                            range.RefersTo = "=#NAME?";
                        }
                    }
                }
            }
            finally
            {
                if (mfRanges != null)
                {
                    Marshal.ReleaseComObject(mfRanges);
                }
            }
        }

        /// <summary>
        /// Check the source document for the CyviRel indicators (CyviRel_)
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns>A list of all CyviRel prefixed named ranges in the document</returns>
        private static List<string> CollectCyviRelPropertiesInExcelWorkbook(Workbook workbook)
        {
            List<string> foundCyviRelProps = new List<string>();
            foreach (Aspose.Cells.Name p in workbook.Worksheets.Names)
            {
                // For example "cyvirel_Title" and "CYVIREL_Title" both match.
                if ( p.Text.StartsWith( CYVIREL_REFERENCE_PREFIX, System.StringComparison.InvariantCultureIgnoreCase ) )
                {
                    foundCyviRelProps.Add(p.Text);
                }
            }

            return foundCyviRelProps;
        }
    }
}
