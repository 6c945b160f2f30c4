using System;
using System.Linq;
using System.Runtime.InteropServices;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Words;
using Aspose.Words.Properties;
using CyviRel.Common.Settings;
using CyviRelAPI;

namespace CyviRel.FileMetadataSync.FileFormats
{
    /// <summary>
    /// Word documents: the custom properties named with the sync prefix are filled by the older
    /// CyviRel.PDFConverter.MetadataSync.Word.
    /// </summary>
    static class Word
    {
        private const string CYVIREL_REFERENCE_PREFIX = "CyviRel_";

        public static bool IsMicrosoftWordFormat(LoadFormat format)
        {
            return new[] { LoadFormat.Doc, LoadFormat.Dot, LoadFormat.Docx, LoadFormat.Docm, LoadFormat.Dotx, LoadFormat.Dotm,
                LoadFormat.FlatOpc, LoadFormat.WordML }.Contains(format);
        }

        /// <summary>
        /// Returns true when the document has prefixed properties, which are then brought up to date.
        /// </summary>
        public static bool UpdatePropertiesInWordDocument(Vault vault, ObjVer objver, Document doc, ImmutableNode settings)
        {
            bool hasSyncedProperties = doc.CustomDocumentProperties.Cast<DocumentProperty>()
                .Any(p => p.Name.StartsWith(CYVIREL_REFERENCE_PREFIX, StringComparison.InvariantCultureIgnoreCase));
            if (hasSyncedProperties)
                PDFConverter.MetadataSync.Word.UpdatePropertiesInWordDocument(vault, objver, doc);
            return hasSyncedProperties;
        }
    }

    /// <summary>
    /// Excel workbooks: the named ranges named with the sync prefix are filled by the older
    /// CyviRel.PDFConverter.MetadataSync.Excel.
    /// </summary>
    static class Excel
    {
        public static bool IsMicrosoftExcelFormat(FileFormatType format)
        {
            return new[] { FileFormatType.Excel97To2003, FileFormatType.Xlsx, FileFormatType.Xlsm, FileFormatType.Xltx,
                FileFormatType.Xltm, FileFormatType.Xlsb }.Contains(format);
        }

        public static void UpdatePropertiesInExcelWorkbook(Vault vault, ObjVer objver, Workbook workbook)
        {
            PDFConverter.MetadataSync.Excel.UpdatePropertiesInExcelWorkbook(vault, objver, workbook);
        }
    }

    /// <summary>
    /// PowerPoint presentations: fills the custom document properties named with the sync prefix
    /// from the vault's metadata for one object version.
    /// </summary>
    static class Powerpoint
    {
        private const string CYVIREL_REFERENCE_PREFIX = "CyviRel_";

        public static bool IsMicrosoftPowerpointFormat(SourceFormat format)
        {
            return format == SourceFormat.Ppt || format == SourceFormat.Pptx;
        }

        public static void UpdatePropertiesInDocument(Vault vault, ObjVer objver, Presentation presentation, SettingsNode settings)
        {
            var properties = presentation.DocumentProperties;
            var names = Enumerable.Range(0, properties.CountOfCustomProperties).Select(properties.GetCustomPropertyName)
                .Where(n => n.StartsWith(CYVIREL_REFERENCE_PREFIX, StringComparison.InvariantCultureIgnoreCase)).ToList();
            if (names.Count == 0)
                return;

            // Presentations keep custom document properties as Word documents do, so they take the
            // values in the Word format; numbers come as decimals and are stored as doubles.
            NamedValues values = vault.ObjectPropertyOperations.GetPropertiesForMetadataSync(objver, MFMetadataSyncFormat.MFMetadataSyncFormatWord);
            try
            {
                foreach (var name in names)
                {
                    object value = values.Contains(name) ? values[name] : "";
                    properties[name] = value is decimal ? Convert.ToDouble(value) : value;
                }
            }
            finally
            {
                if (Marshal.IsComObject(values))
                    Marshal.ReleaseComObject(values);
            }
        }
    }
}
