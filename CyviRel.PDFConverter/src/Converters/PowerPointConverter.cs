using System;
using System.IO;
using Aspose.Slides;
using Aspose.Slides.Export;
using CyviRel.Common.Settings;
using CyviRel.FileMetadataSync.FileFormats;
using CyviRelAPI;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// Converts PowerPoint binary formats (ppt, pps, pot, pptx, ppsx, and potx/potm).
    /// </summary>
    internal class PowerPointConverter : IFileFormatConverter
    {
        /// <summary>
        /// Flag if license for Aspose.Slides has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposeSlidesSet = false;

        public ConversionSupportLevel ConvertToPDF(
            string srcFilePath,
            string srcExtension,
            string destFilePath,
            PDFOptions pdfOptions,
            bool bypassMaxSize,
            CyviRelAPI.Vault vaultOptional,
            CyviRelAPI.ObjVer objverOptional,
            bool updateProperties,
            ImmutableNode settings = null,
            string originalFileName = null)
        {
            // Set license for Aspose.Slides if not set already.
            if (mLicenseForAsposeSlidesSet == false)
            {
                Aspose.Slides.License asposeSlidesLicense = new Aspose.Slides.License();
                asposeSlidesLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposeSlidesSet = true;
            }

            // Read configuration from settings.
            long MaxSourceFileSizeInBytes = 10485760; // = 10 megabytes by default

            var powerPointSettings = settings.GetNode("PowerPoint");
            MaxSourceFileSizeInBytes = powerPointSettings.GetValue("MaxSourceFileSizeInBytes", MaxSourceFileSizeInBytes);

            // Check the file size of the source file.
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
                    $"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({MaxSourceFileSizeInBytes} bytes) specified for PowerPoint conversions.");
            }

            // Open the presentation
            Presentation curPresentation = new Presentation(srcFilePath);

            // Update properties, if necessary.
            if (updateProperties && Powerpoint.IsMicrosoftPowerpointFormat(curPresentation.SourceFormat))
            {
                //Update properties and list items in the source document
                if (vaultOptional == null || objverOptional == null)
                    throw new ArgumentException("When the updateProperties parameter is true, the vaultOptional and objverOptional parameters must be non-null.");

                Powerpoint.UpdatePropertiesInDocument(vaultOptional, objverOptional, curPresentation, powerPointSettings);
            }

            // Set the PDF options.
            var pptPDFOptions = new Aspose.Slides.Export.PdfOptions();

            if (pdfOptions.PDFA1b)
            {
                pptPDFOptions.Compliance = Aspose.Slides.Export.PdfCompliance.PdfA1b;
            }
            else
            {
                pptPDFOptions.Compliance = Aspose.Slides.Export.PdfCompliance.Pdf15;
            }

            ConversionSupportLevel result = pdfOptions.RequiresSettingPermissions() ? ConversionSupportLevel.PermissionsNotSupported : ConversionSupportLevel.Supported;

            // Save the file!
            try
            {
                curPresentation.Save(destFilePath, Aspose.Slides.Export.SaveFormat.Pdf, pptPDFOptions);
            }
            catch (Exception exc)
            {
                throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
            }

            return result;
        }
    }
}
