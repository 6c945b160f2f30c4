// Stand-in for Aspose.Pdf (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Pdf", licenseName);
    }

    public enum PdfFormat { PDF_A_1B, v_1_4 }

    public enum ConvertErrorAction { Delete }

    public enum CryptoAlgorithm { RC4x128, AESx256 }

    public enum SaveFormat { Pdf }

    [Flags]
    public enum Permissions
    {
        PrintDocument = 1, ModifyContent = 2, ExtractContent = 4, ModifyTextAnnotations = 8,
        FillForm = 16, ExtractContentWithDisabilities = 32, AssembleDocument = 64, PrintingQuality = 128
    }

    public class Rectangle
    {
        public double Width { get; }
        public double Height { get; }
    }

    public class MarginInfo
    {
        public double Top { get; set; }
        public double Bottom { get; set; }
        public double Left { get; set; }
        public double Right { get; set; }
    }

    public class PageInfo
    {
        public MarginInfo Margin { get; } = new MarginInfo();
        public double Height { get; set; }
        public double Width { get; set; }
    }

    public class Image
    {
        public Stream ImageStream { get; set; }
        public string File { get; set; }
    }

    public class Paragraphs
    {
        public void Add(Image image) { }
    }

    public class Page
    {
        public Rectangle Rect { get; } = new Rectangle();
        public PageInfo PageInfo { get; } = new PageInfo();
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public Rectangle GetPageRect(bool considerRotation) => Rect;
        public void SetPageSize(double width, double height) { }
    }

    // 1-based, as in the library.
    public class PageCollection
    {
        private readonly List<Page> pages = new List<Page>();
        public int Count => pages.Count;
        public Page this[int index] => pages[index - 1];
        public Page Add() { var page = new Page(); pages.Add(page); return page; }
    }

    public class Document : IDisposable
    {
        public Document() { }
        /// <summary>
        /// Both overloads ignore their input and leave Pages empty, whereas Aspose.Pdf opens the
        /// PDF and loads its pages.
        /// </summary>
        public Document(string fileName) { }
        public Document(Stream stream) { }
        public PageCollection Pages { get; } = new PageCollection();
        public bool IsPdfaCompliant { get; }
        public bool IsEncrypted { get; }
        public Permissions Permissions { get; }
        public bool IsXrefGapsAllowed { get; set; }
        /// <summary>
        /// Both overloads always report failure and write no log, whereas the library returns true
        /// when the document was converted.
        /// </summary>
        public bool Convert(string logFileName, PdfFormat format, ConvertErrorAction action) => false;
        public bool Convert(Stream log, PdfFormat format, ConvertErrorAction action) => false;
        public void Encrypt(string userPassword, string ownerPassword, Permissions permissions, CryptoAlgorithm algorithm) { }
        public void Encrypt(string userPassword, string ownerPassword, Facades.DocumentPrivilege privilege, CryptoAlgorithm algorithm, bool usePdf20) { }
        /// <summary>
        /// Both overloads write no file here; the library writes the PDF.
        /// </summary>
        public void Save(string fileName) { }
        public void Save(string fileName, SaveFormat format) { }
        public void Dispose() { }
    }
}

namespace Aspose.Pdf.Devices
{
    public class PngDevice
    {
        public PngDevice(int width, int height) { }
        /// <summary>
        /// Writes no image here, unlike the library, which renders the page to a PNG file.
        /// </summary>
        public void Process(Page page, string outputFileName) { }
    }
}

namespace Aspose.Pdf.Facades
{
    public class DocumentPrivilege
    {
        public static DocumentPrivilege ForbidAll => new DocumentPrivilege();
        public bool AllowAssembly { get; set; }
        public bool AllowScreenReaders { get; set; }
        public bool AllowCopy { get; set; }
        public bool AllowPrint { get; set; }
        public bool AllowDegradedPrinting { get; set; }
        public bool AllowModifyAnnotations { get; set; }
        public bool AllowModifyContents { get; set; }
        public bool AllowFillIn { get; set; }
    }
}
