/*
 * Calls the PDF converter's COM class directly and checks which extensions it says it supports,
 * and that each conversion and message job fails at the Aspose licence check with an
 * InvalidOperationException naming the library. xUnit builds a new instance for each test, so each
 * test gets its own random folder under the temp path. Make writes the inputs into that folder,
 * and Dispose deletes the folder recursively. A last test checks that the default PDF options ask
 * for no PDF/A, no passwords and no permission changes.
 */
using System;
using System.IO;
using CyviRel.PDFConverter;
using Xunit;

namespace Tests.Pdf
{
    /// <summary>
    /// The converter's jobs as the vault server calls them, through its COM class. Aspose has no
    /// licence here, so every conversion stops at the licence check and reports that.
    /// </summary>
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// The folder is created during construction, so it exists before any test writes into it.
        /// The random name keeps each instance's files apart.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly CyviRelPDFConverter converter = new CyviRelPDFConverter();

        /// <summary>
        /// The delete is recursive because tests leave input files, and possibly outputs, inside
        /// the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Writes text to a file in the test folder and returns its full path. A file with the same
        /// name is overwritten.
        /// </summary>
        private string Make(string name, string content)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// A minimal PDF with a header, one catalog object and a trailer pointing at it. The test
        /// only needs it to reach the licence check.
        /// </summary>
        private string MakePdf() => Make("a.pdf", "%PDF-1.4\n1 0 obj << /Type /Catalog >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");

        /// <summary>
        /// Requires the job to throw InvalidOperationException. The message must contain the
        /// library name followed by the licence refusal text. Contains is used rather than Equal,
        /// so text around it is allowed.
        /// </summary>
        private static void AssertRefusedLicence(string library, Action job)
        {
            var error = Assert.Throws<InvalidOperationException>(job);
            Assert.Contains(library + ": no valid licence file \"Aspose.Total.lic\"", error.Message);
        }

        [Fact]
        public void TellsWhichExtensionsConvert()
        {
            // The mixed-case "XLSX" checks that case is ignored, and extensions are passed without
            // a dot. Each extension is also the assertion message, so a failure names the one
            // refused.
            foreach (string extension in new[] { "docx", "XLSX", "pptx", "vsdx", "eml", "pdf", "dwg", "png" })
                Assert.True(converter.IsConversionToPDFSupported(extension), extension);
            Assert.False(converter.IsConversionToPDFSupported("zip"));
        }

        [Fact]
        public void ConvertsFilesToPdfUpToTheLicenceCheck()
        {
            string dest = Path.Combine(folder, "out.pdf");
            // The library named in each expectation pins the path the converter took for that
            // input: here an .rtf file reaches the Aspose.BarCode check first.
            AssertRefusedLicence("Aspose.BarCode", () => converter.ConvertFileToPDF(Make("a.rtf", @"{\rtf1 Hello}"), dest, false, false, 60, null, null, false));
            AssertRefusedLicence("Aspose.Cells", () => converter.ConvertFileToPDF(Make("a.xls",
                "<?xml version=\"1.0\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"A\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"/></Workbook>"),
                dest, true, false, 0, null, null, false));
            string png = Path.Combine(folder, "a.png");
            // The image is binary, so it is written from bytes rather than with Make. It is
            // expected to stop at the Aspose.Words check.
            File.WriteAllBytes(png, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg=="));
            AssertRefusedLicence("Aspose.Words", () => converter.ConvertFileToPDF(png, dest, false, false, 60, null, null, false));
            // Starts from the defaults and only adds a user password. The PDF-to-PDF job is then
            // expected to stop at the Aspose.Pdf check.
            PDFOptions options = converter.GetDefaultPDFOptions();
            options.UserPassword = "secret";
            AssertRefusedLicence("Aspose.Pdf", () => converter.ConvertFileToPDFWithOptions(MakePdf(), dest, options, false, 60, null, null, false, "fi-FI", "a.pdf"));
            // No conversion gets past the licence check, so no output file may exist at dest.
            Assert.False(File.Exists(dest));
        }

        [Fact]
        public void MessageJobsRunUpToTheLicenceCheck()
        {
            string eml = Make("a.eml", "From: a@example.com\r\nTo: b@example.com\r\nSubject: Hello\r\n\r\nBody\r\n");
            AssertRefusedLicence("Aspose.Email", () => converter.ConvertFileToMSG(eml, Path.Combine(folder, "a.msg"), false, false, out bool attachments, out string refs, out string subject));
            AssertRefusedLicence("Aspose.Email", () => converter.GetMessagePropertyValue(eml, "Subject", out string value));
            AssertRefusedLicence("Aspose.Email", () => converter.ConvertHTMLToPlainText("<p>Hello</p>", out string text));
            AssertRefusedLicence("Aspose.Pdf", () => converter.ConvertPdfPageToPng(MakePdf(), Path.Combine(folder, "a.png"), 1, 200, 0));
        }

        [Fact]
        public void DefaultPdfOptionsAskForNothing()
        {
            PDFOptions options = converter.GetDefaultPDFOptions();
            Assert.False(options.PDFA1b);
            Assert.Equal(uint.MaxValue, options.Permissions);
            Assert.Null(options.UserPassword);
            Assert.Null(options.MasterPassword);
            Assert.False(options.RequiresSettingPermissions());
        }
    }
}
