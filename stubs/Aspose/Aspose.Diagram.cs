// Stand-in for Aspose.Diagram (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System.IO;

namespace Aspose.Diagram
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Diagram", licenseName);
    }

    public enum SaveFileFormat { PDF }

    public class Diagram
    {
        public Diagram(string fileName) { }
        public void Save(string fileName, Saving.PdfSaveOptions options) { }
        public void Save(Stream stream, Saving.PdfSaveOptions options) { }
    }
}

namespace Aspose.Diagram.Saving
{
    public enum PdfCompliance { Pdf14, PdfA1b }

    public enum PdfEncryptionAlgorithm { RC4_128 }

    [System.Flags]
    public enum PdfPermissions
    {
        DisallowAll = 0, Printing = 1, ModifyContents = 2, ContentCopy = 4,
        ModifyAnnotations = 8, FillIn = 16, ContentCopyForAccessibility = 32, DocumentAssembly = 64, HighResolutionPrinting = 128
    }

    public class PdfEncryptionDetails
    {
        public PdfEncryptionDetails(string userPassword, string ownerPassword, PdfEncryptionAlgorithm algorithm) { }
        public PdfPermissions Permissions { get; set; }
    }

    public class PdfSaveOptions
    {
        public SaveFileFormat SaveFormat { get; set; }
        public PdfCompliance Compliance { get; set; }
        public PdfEncryptionDetails EncryptionDetails { get; set; }
        public bool SaveForegroundPagesOnly { get; set; }
    }
}
