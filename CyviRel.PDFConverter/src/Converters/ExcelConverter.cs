/*
 * Converts a spreadsheet file to PDF with Aspose.Cells. ConvertToPDF sets the library license once
 * per instance and reads the size and formula-stack limits from the "Excel" settings node. It then
 * rejects oversize sources, opens the workbook, and optionally writes vault properties into it and
 * recalculates. Finally it saves with options built by PdfOptionsToExcelSavingOptions, which turns
 * the shared PDFOptions into Aspose.Cells save options for PDF/A-1b compliance, passwords and
 * permissions. Failures reading the file info or saving are rethrown as ApplicationException with
 * the inner exception kept.
 */
using System;
using System.IO;
using Aspose.Cells;
using Aspose.Cells.Rendering;
using Aspose.Cells.Rendering.PdfSecurity;
using CyviRel.Common.Settings;
using CyviRel.FileMetadataSync.FileFormats;
using CyviRelAPI;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// Converts Excel binary documents (xls, xlt, xlsx, xlsm and xltx/xltm).
    /// </summary>
    internal class ExcelConverter : IFileFormatConverter
    {
        /// <summary>
        /// Flag if license for Aspose.Cells has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposeCellsSet;

        /// <summary>
        /// Returns Supported whenever it finishes, and every failure surfaces as an exception
        /// instead. Permissions are honoured because Aspose.Cells takes security options at save
        /// time.
        /// </summary>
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
            // Set license for Aspose.Cells if not set already.
            if (!mLicenseForAsposeCellsSet)
            {
                License asposeCellsLicense = new License();
                asposeCellsLicense.SetLicense("Aspose.Total.lic");
                // The flag is raised only after SetLicense returns, so if loading the license file
                // throws, the next call tries again.
                mLicenseForAsposeCellsSet = true;
            }

            // Read configuration from settings.
            long MaxSourceFileSizeInBytes = 10485760;
            // Used only when properties are updated and formulas are recalculated.
            long CalculationStackSize = 30;


            var excelSettings = settings.GetNode("Excel");
            // GetValue is given the current value as a fallback, so keys absent from the Excel
            // node keep the defaults above.
            MaxSourceFileSizeInBytes = excelSettings.GetValue("MaxSourceFileSizeInBytes", MaxSourceFileSizeInBytes);
            CalculationStackSize = excelSettings.GetValue("CalculationStackSize", CalculationStackSize);

            // Check the size of the source file.
            FileInfo srcFileInfo;
            try
            {
                srcFileInfo = new FileInfo(srcFilePath);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("The source file information couldn't be read. " + ex.Message, ex);
            }

            // The comparison is strict: with the default of 10485760 bytes, a file of exactly that
            // size passes and one byte more throws. Setting bypassMaxSize skips the check
            // entirely.
            if (bypassMaxSize == false && srcFileInfo.Length > MaxSourceFileSizeInBytes)
            {
                throw new ApplicationException(
                    $"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({MaxSourceFileSizeInBytes} bytes) specified for Excel conversions.");
            }

            // Open the workbook
            Workbook curSheet = new Workbook(srcFilePath);

            // Update properties, if necessary.
            if (updateProperties && Excel.IsMicrosoftExcelFormat(curSheet.FileFormat))
            {
                //Update properties and list items in the source document
                if (vaultOptional == null || objverOptional == null)
                    throw new ArgumentException("When the updateProperties parameter is true, the vaultOptional and objverOptional parameters must be non-null.");
                // Runs only for formats that Excel.IsMicrosoftExcelFormat accepts; other workbook
                // formats are saved without property updates.
                Excel.UpdatePropertiesInExcelWorkbook(vaultOptional, objverOptional, curSheet);

                // Calculate the formulas again after updating the properties.
                CalculationOptions calculationOptions = new CalculationOptions();
                // The setting is a long but CalcStackSize is an int, so a value of zero or below,
                // or above int.MaxValue, is ignored and the library default stays. For example, 30
                // is applied and -5 is not.
                if (CalculationStackSize > 0 && CalculationStackSize <= int.MaxValue)
                    calculationOptions.CalcStackSize = (int)CalculationStackSize;
                curSheet.CalculateFormula(calculationOptions);
            }

            // Set the PDF options.
            var PDFSaveOptions = PdfOptionsToExcelSavingOptions(pdfOptions);

            try
            {
                // Save errors are wrapped, but an exception from the Workbook constructor above
                // propagates unchanged.
                curSheet.Save(destFilePath, PDFSaveOptions);
            }
            catch (Exception exc)
            {
                throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
            }

            return ConversionSupportLevel.Supported;
        }

        /// <summary>
        /// Transform PDFOptions to Aspose.Cells PdfOptions
        /// </summary>
        /// <param name="pdfOptions">PDF options.</param>
        /// <returns>Aspose.Cells PDF options.</returns>
        private PdfSaveOptions PdfOptionsToExcelSavingOptions(PDFOptions pdfOptions)
        {
            var PDFSaveOptions = new PdfSaveOptions();

            if (pdfOptions.PDFA1b)
            {
                PDFSaveOptions.Compliance = PdfCompliance.PdfA1b;
            }
            else
            {
                PDFSaveOptions.Compliance = PdfCompliance.None;
            }

            // When no permissions are required, SecurityOptions is left at its default. In the
            // mapping, PrintDocument drives PrintPermission and PrintHighQuality drives
            // FullQualityPrintPermission.
            if (pdfOptions.RequiresSettingPermissions())
            {
                // Password and permission settings
                PDFSaveOptions.SecurityOptions = new PdfSecurityOptions
                {
                    UserPassword = pdfOptions.UserPassword,
                    OwnerPassword = pdfOptions.MasterPassword,
                    AssembleDocumentPermission = pdfOptions.HasPermission(PDFPermissions.AssembleDocument),
                    ExtractContentPermission = pdfOptions.HasPermission(PDFPermissions.ExtractContent),
                    PrintPermission = pdfOptions.HasPermission(PDFPermissions.PrintDocument),
                    FullQualityPrintPermission = pdfOptions.HasPermission(PDFPermissions.PrintHighQuality),
                    AnnotationsPermission = pdfOptions.HasPermission(PDFPermissions.ModifyTextAnnotations),
                    ModifyDocumentPermission = pdfOptions.HasPermission(PDFPermissions.ModifyContent),
                    FillFormsPermission = pdfOptions.HasPermission(PDFPermissions.FillForm)
                };
            }

            return PDFSaveOptions;
        }
    }
}
