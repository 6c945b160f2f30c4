// Stand-in for Aspose.Cells (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Cells
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Cells", licenseName);
    }

    public enum FileFormatType { Excel97To2003, Xlsx, Xlsm, Xltx, Xltm, Xlsb, Ods }

    public class Name
    {
        public string Text { get; }
        public string RefersTo { get; set; }
    }

    public class NameCollection : IEnumerable
    {
        private readonly Dictionary<string, Name> names = new Dictionary<string, Name>();
        public Name this[string text] => names[text];
        public IEnumerator GetEnumerator() => names.Values.GetEnumerator();
    }

    public class WorksheetCollection
    {
        public NameCollection Names { get; } = new NameCollection();
    }

    public class CalculationOptions
    {
        public int CalcStackSize { get; set; }
    }

    public class PdfSaveOptions
    {
        public Rendering.PdfCompliance Compliance { get; set; }
        public Rendering.PdfSecurity.PdfSecurityOptions SecurityOptions { get; set; }
    }

    public class Workbook
    {
        /// <summary>
        /// The file name is ignored and nothing is read, so FileFormat stays Excel97To2003 and
        /// Names stays empty, unlike Aspose.Cells, which loads the workbook.
        /// </summary>
        public Workbook(string fileName) { }
        public FileFormatType FileFormat { get; }
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
        public void CalculateFormula(CalculationOptions options) { }
        /// <summary>
        /// Writes no file, unlike Aspose.Cells, which saves the PDF.
        /// </summary>
        public void Save(string fileName, PdfSaveOptions saveOptions) { }
    }
}

namespace Aspose.Cells.Rendering
{
    public enum PdfCompliance { None, PdfA1b }
}

namespace Aspose.Cells.Rendering.PdfSecurity
{
    public class PdfSecurityOptions
    {
        public string UserPassword { get; set; }
        public string OwnerPassword { get; set; }
        public bool AssembleDocumentPermission { get; set; }
        public bool ExtractContentPermission { get; set; }
        public bool PrintPermission { get; set; }
        public bool FullQualityPrintPermission { get; set; }
        public bool AnnotationsPermission { get; set; }
        public bool ModifyDocumentPermission { get; set; }
        public bool FillFormsPermission { get; set; }
    }
}
