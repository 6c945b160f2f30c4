// Stand-in for Aspose.Words (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Words", licenseName);
    }

    public enum LoadFormat { Auto, Doc, Dot, Docx, Docm, Dotx, Dotm, FlatOpc, Rtf, WordML, Html, Mhtml, Odt, Ott, Text }

    public enum SaveFormat { Pdf }

    public enum NodeType { Table }

    public class Node
    {
        public Node NextSibling { get; }
        /// <summary>
        /// Always empty here; the library returns the node's text.
        /// </summary>
        public string GetText() => "";
    }

    public class NodeCollection : IEnumerable
    {
        public IEnumerator GetEnumerator() => new Node[0].GetEnumerator();
    }

    public class Document
    {
        /// <summary>
        /// Ignores the file and the options, so Sections and Range.Fields stay empty; Aspose.Words
        /// loads the document and throws when the file cannot be read.
        /// </summary>
        public Document(string fileName, Loading.LoadOptions loadOptions) { }
        public NodeCollection Sections { get; } = new NodeCollection();
        public Range Range { get; } = new Range();
        public LoadFormat OriginalLoadFormat { get; }
        public FieldOptions FieldOptions { get; } = new FieldOptions();
        public LayoutOptions LayoutOptions { get; } = new LayoutOptions();
        public Properties.CustomDocumentProperties CustomDocumentProperties { get; } = new Properties.CustomDocumentProperties();
        public void UpdatePageLayout() { }
        /// <summary>
        /// Writes no file here, unlike the library.
        /// </summary>
        public void Save(string fileName, Saving.PdfSaveOptions saveOptions) { }
    }

    public class Section : Node
    {
        public PageSetup PageSetup { get; } = new PageSetup();
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep) => new NodeCollection();
    }

    public class PageSetup
    {
        public double PageWidth { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
    }

    public class Range
    {
        public Fields.FieldCollection Fields { get; } = new Fields.FieldCollection();
    }

    public class FieldOptions
    {
        public Fields.IBarcodeGenerator BarcodeGenerator { get; set; }
    }

    public class LayoutOptions
    {
        public Shaping.ITextShaperFactory TextShaperFactory { get; set; }
    }

    public static class ConvertUtil
    {
        public static double PixelToPoint(double pixels, double resolution) => pixels * 72 / resolution;
    }
}

namespace Aspose.Words.LowCode
{
    // CyviRel.PDFConverter's Word converter imports this namespace without using a type from it.
    public class Converter { }
}

namespace Aspose.Words.Loading
{
    public enum ResourceLoadingAction { Default, Skip }

    public class ResourceLoadingArgs
    {
        public string OriginalUri { get; }
    }

    public interface IResourceLoadingCallback
    {
        ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args);
    }

    public class LoadOptions
    {
        public LoadFormat LoadFormat { get; set; }
        public IResourceLoadingCallback ResourceLoadingCallback { get; set; }
    }
}

namespace Aspose.Words.Properties
{
    public class DocumentProperty
    {
        public string Name { get; }
        public object Value { get; set; }
    }

    public class CustomDocumentProperties : IEnumerable
    {
        private readonly Dictionary<string, DocumentProperty> properties = new Dictionary<string, DocumentProperty>();
        /// <summary>
        /// A name that is not defined throws KeyNotFoundException in this stub, unlike
        /// Aspose.Words, which returns null.
        /// </summary>
        public DocumentProperty this[string name] => properties[name];
        public IEnumerator GetEnumerator() => properties.Values.GetEnumerator();
    }
}

namespace Aspose.Words.Tables
{
    public enum PreferredWidthType { Points }

    public enum AutoFitBehavior { AutoFitToWindow }

    public class PreferredWidth
    {
        public PreferredWidthType Type { get; }
        public double Value { get; }
        /// <summary>
        /// Ignores its argument: the result has Value 0 and Type Points, while the library's
        /// carries the given width in points.
        /// </summary>
        public static PreferredWidth FromPoints(double points) => new PreferredWidth();
    }

    public class Table : Node
    {
        public PreferredWidth PreferredWidth { get; set; }
        public void AutoFit(AutoFitBehavior behavior) { }
    }
}

namespace Aspose.Words.Fields
{
    public enum FieldType { FieldFileName, FieldDocProperty, FieldDocVariable, FieldIf }

    // Aspose.Words asks it for barcode images while it lays out barcode fields; this stand-in
    // lays nothing out, so it declares no members.
    public interface IBarcodeGenerator { }

    public class FieldStart : Node
    {
        public FieldType FieldType { get; }
    }

    public class Field
    {
        public FieldStart Start { get; }
        public FieldType Type { get; }
        public string Result { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// Does nothing here; the library recalculates the field result.
        /// </summary>
        public void Update() { }
    }

    public class FieldCollection : IEnumerable
    {
        public IEnumerator GetEnumerator() => new Field[0].GetEnumerator();
    }
}

namespace Aspose.Words.Shaping
{
    public interface ITextShaperFactory { }
}

namespace Aspose.Words.Shaping.HarfBuzz
{
    public class HarfBuzzTextShaperFactory : ITextShaperFactory
    {
        public static HarfBuzzTextShaperFactory Instance { get; } = new HarfBuzzTextShaperFactory();
    }
}

namespace Aspose.Words.Saving
{
    public enum PdfCompliance { Pdf17, PdfA1b }

    public enum PdfFontEmbeddingMode { EmbedAll, EmbedNonstandard, EmbedNone }

    public enum PdfPageMode { UseOutlines }

    public enum HeaderFooterBookmarksExportMode { All }

    [System.Flags]
    public enum PdfPermissions
    {
        DisallowAll = 0, Printing = 1, ModifyContents = 2, ContentCopy = 4,
        ModifyAnnotations = 8, FillIn = 16, ContentCopyForAccessibility = 32, DocumentAssembly = 64, HighResolutionPrinting = 128
    }

    public class PdfEncryptionDetails
    {
        public PdfEncryptionDetails(string userPassword, string ownerPassword) { }
        public PdfPermissions Permissions { get; set; }
    }

    public class OutlineOptions
    {
        public int HeadingsOutlineLevels { get; set; }
        public bool CreateOutlinesForHeadingsInTables { get; set; }
    }

    public class PdfSaveOptions
    {
        public SaveFormat SaveFormat { get; set; }
        public PdfCompliance Compliance { get; set; }
        public PdfEncryptionDetails EncryptionDetails { get; set; }
        public bool EmbedFullFonts { get; set; }
        public PdfFontEmbeddingMode FontEmbeddingMode { get; set; }
        public PdfPageMode PageMode { get; set; }
        public OutlineOptions OutlineOptions { get; } = new OutlineOptions();
        public HeaderFooterBookmarksExportMode HeaderFooterBookmarksExportMode { get; set; }
    }
}
