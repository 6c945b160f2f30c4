using Aspose.Pdf;
using Aspose.Pdf.Facades;
using CyviRel.Common;
using CyviRel.Common.Settings;
using CyviRelAPI;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CyviRel.PDFConverter.Converters
{
    internal class ImageConverter : IFileFormatConverter
    {
        /// <summary>
        /// Flag if license for Aspose.Pdf has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposePdfSet = false;

        /// <summary>
        /// Flag if license for Aspose.Words has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposeWordsSet = false;

        /// <summary>
        /// Converts image files to PDF.
        /// </summary>
        /// <param name="srcFilePath">Path to the source file on disk.</param>
        /// <param name="srcExtension">Extension of the source file, without the dot.</param>
        /// <param name="destFilePath">Path to the destination file.</param>
        /// <param name="pdfOptions">PDF options.</param>
        /// <param name="bypassMaxSize">Defines whether the maximum file size setting should be ignored.</param>
        /// <param name="vaultOptionalNotUsed">Not used.</param>
        /// <param name="objverOptionalNotUsed">Not used.</param>
        /// <param name="updatePropertiesNotUsed">Not used.</param>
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
            // Set license for Aspose.Words if not set already.
            if (mLicenseForAsposeWordsSet == false)
            {
                Aspose.Words.License asposeWordsLicense = new Aspose.Words.License();
                asposeWordsLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposeWordsSet = true;
            }

            // Set license for Aspose.Pdf if not set already.
            if (mLicenseForAsposePdfSet == false)
            {
                Aspose.Pdf.License asposePdfLicense = new Aspose.Pdf.License();
                asposePdfLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposePdfSet = true;
            }

            // Read configuration from settings.
            long MaxSourceFileSizeInBytes = 104857600; // = 100 megabytes by default

            var imageSettings = settings.GetNode("Image");
            MaxSourceFileSizeInBytes = imageSettings.GetValue("MaxSourceFileSizeInBytes", MaxSourceFileSizeInBytes);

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
                    $"The size of the file ({srcFileInfo.Length} bytes ) exceeds the maximum file size ({MaxSourceFileSizeInBytes} bytes ) specified for image conversions.");
            }

            // Check the file type
            if (IsImageFileTypeSupportedByAspose(srcExtension) == false)
            {
                throw new ArgumentException("Unknown format: " + srcExtension);
            }

            // Create a new empty document that we'll fill with page(s) and page content(s).
            Document imgDocument = new Document();

            try
            {
                using (System.Drawing.Image imgObject = System.Drawing.Image.FromFile(srcFilePath))
                {
                    // Single- or multi-part image files whose binary formats we don't know we have to manually add all necessary parts.
                    FrameDimension curFrameDim = new FrameDimension(imgObject.FrameDimensionsList[0]);

                    if (srcExtension.Equals("gif", StringComparison.OrdinalIgnoreCase) && imgObject.GetFrameCount(curFrameDim) > 1)
                    {
                        throw new NotSupportedException("Converting animated GIFs is not supported.");
                    }

                    if (srcExtension.Equals("tif", StringComparison.OrdinalIgnoreCase) || srcExtension.Equals("tiff", StringComparison.OrdinalIgnoreCase))
                    {
                        // Add page(s) to the document. Each page corresponds to a .tiff frame. Single .tiffs result into one-page documents.
                        for (int i = 0; i < imgObject.GetFrameCount(curFrameDim); i++)
                        {
                            // Add parts to the page. Create a new page object and set size and margins. Afterwards we add some content to it.
                            imgObject.SelectActiveFrame(curFrameDim, i);
                            Page page = CreatePageInDocument(imgDocument, imgObject);

                            // Page content: The source .tiff converted to PDF is the content.
                            MemoryStream img = new MemoryStream();
                            imgObject.Save(img, ImageFormat.Tiff);

                            Aspose.Pdf.Image imgPdf = new Aspose.Pdf.Image();
                            imgPdf.ImageStream = img;
                            page.Paragraphs.Add(imgPdf);
                        }
                    }
                    else
                    {
                        // Single-part image files are supported directly by the library.
                        Page page = CreatePageInDocument(imgDocument, imgObject);
                        Aspose.Pdf.Image imgPdf = new Aspose.Pdf.Image();
                        imgPdf.File = srcFilePath;
                        page.Paragraphs.Add(imgPdf);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex is NotSupportedException)
                {
                    throw;
                }

                throw new ApplicationException("The image couldn't be loaded. " + ex.Message, ex);
            }

            // Set PDF options.
            if (ApplyPDFOptions(imgDocument, pdfOptions) == false)
            {
                throw new NotSupportedException("Setting PDF options to the document failed.");
            }

            // Save the PDF.
            try
            {
                imgDocument.Save(destFilePath);
            }
            catch (Exception exc)
            {
                throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
            }

            return ConversionSupportLevel.Supported;
        }

        /// <summary>
        /// Adds a new page to a document, ajusting the page size to the size of its contents.
        /// </summary>
        /// <param name="document">Target document where to add the page.</param>
        /// <param name="imgObject">Image where page size is based on.</param>
        /// <returns>A new page that has been added to the target document.</returns>
        private Page CreatePageInDocument(Document document, System.Drawing.Image imgObject)
        {
            Page page = document.Pages.Add();

            // Page properties: Borderless
            page.PageInfo.Margin.Bottom = 0;
            page.PageInfo.Margin.Top = 0;
            page.PageInfo.Margin.Left = 0;
            page.PageInfo.Margin.Right = 0;

            // Set the page size to match the size of the attached images.
            page.PageInfo.Height = (float)Aspose.Words.ConvertUtil.PixelToPoint(imgObject.Height, imgObject.VerticalResolution);
            page.PageInfo.Width = (float)Aspose.Words.ConvertUtil.PixelToPoint(imgObject.Width, imgObject.HorizontalResolution);

            return page;
        }

        /// <summary>
        /// Applies PDF options to a Aspose.Pdf.Document object.
        /// </summary>
        /// <param name="document">Document to apply options to.</param>
        /// <param name="pdfOptions">PDF options.</param>
        /// <returns>True if applying the PDF options was successful, false if conversion to PDF/A-1b wasn't succesful.</returns>
        private bool ApplyPDFOptions(Document document, PDFOptions pdfOptions)
        {
            // Set the PDF options.
            if (pdfOptions.PDFA1b)
            {
                if (document.Convert(new MemoryStream(), PdfFormat.PDF_A_1B, ConvertErrorAction.Delete) == false)
                {
                    return false;
                }
            }
            if (pdfOptions.RequiresSettingPermissions())
            {
                DocumentPrivilege curPrivilege = DocumentPrivilege.ForbidAll;
                curPrivilege.AllowAssembly = pdfOptions.HasPermission(PDFPermissions.AssembleDocument);
                curPrivilege.AllowScreenReaders = pdfOptions.HasPermission(PDFPermissions.ExtractContentWithDisabilities);
                curPrivilege.AllowCopy = pdfOptions.HasPermission(PDFPermissions.ExtractContent);
                curPrivilege.AllowPrint = pdfOptions.HasPermission(PDFPermissions.PrintHighQuality);
                curPrivilege.AllowDegradedPrinting = pdfOptions.HasPermission(PDFPermissions.PrintDocument);
                curPrivilege.AllowModifyAnnotations = pdfOptions.HasPermission(PDFPermissions.ModifyTextAnnotations);
                curPrivilege.AllowModifyContents = pdfOptions.HasPermission(PDFPermissions.ModifyContent);
                curPrivilege.AllowFillIn = pdfOptions.HasPermission(PDFPermissions.FillForm);
                document.Encrypt(pdfOptions.UserPassword, pdfOptions.MasterPassword, curPrivilege, CryptoAlgorithm.AESx256, false);
            }
            return true;
        }

        public static bool IsImageFileTypeSupportedByAspose(string srcExtension)
        {
            bool supportedByAspose = false;

            // Check from registry that supporting conversions from images is enabled

            var isImageToPDFConversionSupportedByAspose = RegistryHelper.ReadRegValue(
                RegistryHelper.HKEY_LOCAL_MACHINE,
                RegistryHelper.enumRegistryAccessFlags.KEY_QUERY_VALUE,
                "Software\\Motive\\CyviRel\\26.11.16675.2\\Server\\MFServer\\PDFConverter",
                "SupportImageToPDFConversions");

            if (isImageToPDFConversionSupportedByAspose == null || 
                (int)isImageToPDFConversionSupportedByAspose.GetValue() != 0)
            {

                switch (srcExtension.ToLowerInvariant())
                {
                    // We support these as single-part images directly.
                    case "jpg":
                    case "tif":
                    case "bmp":
                    case "gif":
                    case "png":
                    case "jpeg":
                    case "tiff":
                        supportedByAspose = true;
                        break;

                    default:
                        supportedByAspose = false;
                        break;
                }

            }

            return supportedByAspose;
        }
    }
}
