using System;
using System.IO;
using Aspose.Pdf;
using Aspose.Pdf.Devices;
using CyviRel.Common.Settings;
using CyviRelAPI;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// Converts PDF files to PDF/A-1b. Also performs other modifications to the PDF such as permission and password handling.
    /// </summary>
    internal class PDFConverter : IFileFormatConverter
    {
        /// <summary>
        /// Flag if license for Aspose.Pdf has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposePdfSet = false;

        public ConversionSupportLevel ConvertToPDF(
            string srcFilePath,
            string srcExtension,
            string destFilePath,
            PDFOptions pdfOptions,
            bool bypassMaxSize,
            CyviRelAPI.Vault vaultOptionalNotUsed,
            CyviRelAPI.ObjVer objverOptionalNotUsed,
            bool updatePropertiesNotUsed,
            ImmutableNode settings = null,
            string originalFileName = null)
        {
            // Set license for Aspose.Pdf if not set already.
            if (mLicenseForAsposePdfSet == false)
            {
                Aspose.Pdf.License asposeLicense = new Aspose.Pdf.License();
                asposeLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposePdfSet = true;
            }

            // Read configuration from settings.
            long MaxSourceFileSizeInBytes = 10485760;
            bool KeepPDFAConversionLogFile = false;

            var pdfSettings = settings.GetNode("PDF");
            MaxSourceFileSizeInBytes = pdfSettings.GetValue("MaxSourceFileSizeInBytes", MaxSourceFileSizeInBytes);
            KeepPDFAConversionLogFile = pdfSettings.GetValue("KeepPDFAConversionLogFile", KeepPDFAConversionLogFile);

            // Check the size of the source file.
            FileInfo srcFileInfo = null;
            try
            {
                srcFileInfo = new FileInfo(srcFilePath);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("The source file information couldn't be read. " + ex.Message, ex);
            }

            if (bypassMaxSize == false && srcFileInfo.Length > MaxSourceFileSizeInBytes)
            {
                throw new ApplicationException(
                    $"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({MaxSourceFileSizeInBytes} bytes) specified for PDF conversions.");
            }

            string tmpConversionLogFile = Path.GetTempFileName();
            string resultConversionLogFile = Path.ChangeExtension(destFilePath, ".xml");

            try
            {
                // Load the document.
                using (Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(srcFilePath))
                {
                    if (IsAlreadyCompatible(pdfDoc, pdfOptions))
                    {
                        File.Copy(srcFilePath, destFilePath, true);
                        return ConversionSupportLevel.Supported;
                    }

                    // The conversion log might contain conversion errors. These might be resolved by using some enterprise features in Aspose, but since this converter is for the
                    // PDF Converter server extension, we will pass an error to the user in case any conversion errors are discovered.
                    if (pdfDoc.Convert(tmpConversionLogFile, pdfOptions.PDFA1b ? PdfFormat.PDF_A_1B : PdfFormat.v_1_4, ConvertErrorAction.Delete))
                    {
                        // Set PDF options.
                        if (pdfOptions.RequiresSettingPermissions())
                        {
                            Permissions permissions = PDFOptionsToPDFPermissions(pdfOptions);
                            pdfDoc.Encrypt(pdfOptions.UserPassword, pdfOptions.MasterPassword, permissions, CryptoAlgorithm.AESx256);
                        }
                        try
                        {
                            if (pdfOptions.PDFA1b)
                            {
                                // PDF/A documents must not contain gaps in the Xref table.
                                pdfDoc.IsXrefGapsAllowed = false;
                            }

                            // Save the file!
                            pdfDoc.Save(destFilePath);
                        }
                        catch (Exception exc)
                        {
                            throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
                        }

                        pdfDoc.Dispose();
                        return ConversionSupportLevel.Supported;
                    }
                    else
                    {
                        KeepPDFAConversionLogFile = true;
                        throw new ApplicationException(string.Format(
                            "The file may contain unconvertable PDF elements. For more information, see the conversion log file \"{0}\".", resultConversionLogFile));
                    }
                }
            }
            finally
            {
                // Because the conversion log form Aspose.Pdf is an XML, we can set the log file to a xml file and parse it,
                // but for now it's easier to just delete it so we don't produce unnecessary XML files.
                if (KeepPDFAConversionLogFile && File.Exists(tmpConversionLogFile))
                {
                    try
                    {
                        File.Copy(tmpConversionLogFile, resultConversionLogFile);
                    }
                    catch (Exception) { }
                }

                if (File.Exists(tmpConversionLogFile))
                {
                    try
                    {
                        File.Delete(tmpConversionLogFile);
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        /// <summary>
        /// Converts a single page of a PDF document to a PNG image.
        /// </summary>
        /// <param name="srcFilePath">Source file path.</param>
        /// <param name="destFilePath">Destination file path. The result will be a PNG image at this path.</param>
        /// <param name="pageNumber">Page number to convert. Starts from 1.</param>
        /// <param name="maxPageWidth">Maximum page width. 0 means to use pageHeight value, or 999 if not specified.</param>
        /// <param name="maxPageHeight">Maximum page height. 0 means to use pageWidth value, or 999 if not specified.</param>
        /// <returns>True if conversion was successful.</returns>
        public bool ConvertPdfPageToPng(string srcFilePath, string destFilePath, int pageNumber, int maxPageWidth, int maxPageHeight)
        {
            if (pageNumber < 1)
                throw new ArgumentOutOfRangeException(nameof(pageNumber));

            if (File.Exists(srcFilePath) == false)
                throw new FileNotFoundException();

            // Set license for Aspose.Pdf if not set already.
            if (mLicenseForAsposePdfSet == false)
            {
                Aspose.Pdf.License asposeLicense = new Aspose.Pdf.License();
                asposeLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposePdfSet = true;
            }

            using (var doc = new Aspose.Pdf.Document(srcFilePath))
            {
                // Check if page number is within the bounds of the document.
                // Otherwise the Aspose.Pdf would throw an error.
                if (doc.Pages.Count < pageNumber)
                    pageNumber = doc.Pages.Count;

                var page = doc.Pages[pageNumber];

                // Size of the page. In A4 format, for example, this is 595 x 841.
                var pageRect = page.GetPageRect(true);

                int maxHeight = maxPageHeight;
                int maxWidth = maxPageWidth;

                // Min max boundaries.
                if (maxHeight <= 0 && maxWidth <= 0)
                    maxWidth = 200;

                if (maxHeight <= 0 || maxHeight > 999)
                    maxHeight = 999;

                if (maxWidth <= 0 || maxWidth > 999)
                    maxWidth = 999;

                double ratio = pageRect.Height != 0 ? pageRect.Width / pageRect.Height : 1;

                if (((double)maxWidth / maxHeight) < ratio)
                    maxHeight = (int)(maxWidth / ratio);
                else
                    maxWidth = (int)(maxHeight * ratio);

                // Process the page as a PNG image.
                var pngDevice = new PngDevice(maxWidth, maxHeight);
                pngDevice.Process(page, destFilePath);

                return true;
            }
        }

        private bool IsAlreadyCompatible(Aspose.Pdf.Document pdfDoc, PDFOptions pdfOptions)
        {
            if (pdfOptions.PDFA1b && pdfDoc.IsPdfaCompliant == false)
            {
                return false;
            }

            if (pdfOptions.RequiresSettingPermissions())
            {
                if (pdfDoc.IsEncrypted == false)
                    return false;

                Permissions perm = PDFOptionsToPDFPermissions(pdfOptions);
                if ((int)pdfDoc.Permissions != (int)perm)
                    return false;
            }

            return true;
        }

        private static Permissions PDFOptionsToPDFPermissions(PDFOptions pdfOptions)
        {
            Permissions permissions = 0;

            var aspDictEquivalents = new System.Collections.Generic.Dictionary<PDFPermissions, Permissions>
            {
                { PDFPermissions.AssembleDocument, Permissions.AssembleDocument},
                { PDFPermissions.ExtractContentWithDisabilities, Permissions.ExtractContentWithDisabilities},
                { PDFPermissions.ExtractContent, Permissions.ExtractContent},
                { PDFPermissions.PrintDocument, Permissions.PrintDocument},
                { PDFPermissions.PrintHighQuality, Permissions.PrintingQuality},
                { PDFPermissions.FillForm, Permissions.FillForm},
                { PDFPermissions.ModifyContent, Permissions.ModifyContent},
                { PDFPermissions.ModifyTextAnnotations, Permissions.ModifyTextAnnotations}
            };

            foreach (PDFPermissions curPermission in pdfOptions.GetPermissions())
            {
                permissions |= aspDictEquivalents[curPermission];
            }

            return permissions;
        }
    }
}
