/*
 * Converts Visio diagrams to PDF with Aspose.Diagram, optionally post-processing the result with
 * Aspose.Pdf. ConvertToPDF sets both licenses once per instance and reads the size limit and the
 * page-alignment and foreground-only switches from the "Visio" settings node. It rejects oversize
 * sources and builds save options through PDFOptionsToVisioSavingOptions. With alignment off, the
 * diagram is saved straight to the destination. With it on, the diagram is rendered into memory,
 * reopened as an Aspose.Pdf document, and every page is resized to the size shared by the most
 * pages before saving, using the private PageSize struct as the key for that count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Diagram;
using Aspose.Diagram.Saving;
using CyviRel.Common.Settings;
using CyviRelAPI;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// Converts Visio documents (vdx, vsd, vsdm, vss, vssm, vssx, vst, vstm, vstx and vsx)
    /// </summary>
    internal class VisioConverter : IFileFormatConverter
    {
        /// <summary>
        /// Flag if license for Aspose.Diagram has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposeDiagramSet = false;

        /// <summary>
        /// Flag if license for Aspose.Pdf has been set. This must only be set once.
        /// </summary>
        private bool mLicenseForAsposePdfSet = false;

        /// <summary>
        /// Returns Supported whenever it finishes; the vault, object version and update flag are
        /// ignored, and errors come out as exceptions.
        /// </summary>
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
            // Set license for Aspose.Diagram if not set already.
            if (mLicenseForAsposeDiagramSet == false)
            {
                Aspose.Diagram.License asposeDiagramLicense = new Aspose.Diagram.License();
                asposeDiagramLicense.SetLicense("Aspose.Total.lic");
                mLicenseForAsposeDiagramSet = true;
            }

            // Set license for Aspose.Pdf if not set already.
            if (mLicenseForAsposePdfSet == false)
            {
                Aspose.Pdf.License asposePdfLicense = new Aspose.Pdf.License();
                asposePdfLicense.SetLicense("Aspose.Total.lic");
                // Aspose.Pdf is used only in the AlignPDFDocumentPageSize branch, but its license
                // is set on the first call regardless.
                mLicenseForAsposePdfSet = true;
            }

            // Read configuration from settings.
            long MaxSourceFileSizeInBytes = 10485760;
            // By default there is no page-size alignment and only foreground pages are saved; the
            // Visio settings node can override each.
            bool AlignPDFDocumentPageSize = false;
            bool ForegroundPagesOnly = true;


            var visioSettings = settings.GetNode("Visio");
            MaxSourceFileSizeInBytes = visioSettings.GetValue("MaxSourceFileSizeInBytes", MaxSourceFileSizeInBytes);
            AlignPDFDocumentPageSize = visioSettings.GetValue("AlignPDFDocumentPageSize", AlignPDFDocumentPageSize);
            ForegroundPagesOnly = visioSettings.GetValue("ForegroundPagesOnly", ForegroundPagesOnly);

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

            // This is a strict comparison against the limit, 10485760 bytes unless configured, and
            // bypassMaxSize skips it. The Diagram load below sits outside any try, so its
            // exceptions pass through unwrapped.
            if (bypassMaxSize == false && srcFileInfo.Length > MaxSourceFileSizeInBytes)
            {
                throw new ApplicationException(
                    $"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({MaxSourceFileSizeInBytes} bytes) specified for Visio conversions.");
            }

            // Open the diagram
            Diagram visDiagram = new Diagram(srcFilePath);

            // Set the PDF options.
            var visPDFOptions = PDFOptionsToVisioSavingOptions(pdfOptions);

            // Save only content layer.
            visPDFOptions.SaveForegroundPagesOnly = ForegroundPagesOnly;

            // Save the file!
            if (AlignPDFDocumentPageSize)
            {
                // Save PDF document as a stream(i.e.temporary holder).

                MemoryStream outMemoryStream = new MemoryStream();

                // Renders the diagram with the same options, compliance and encryption included,
                // into memory so Aspose.Pdf can read and resize the pages before anything reaches
                // the destination path.
                visDiagram.Save(outMemoryStream, visPDFOptions);

                Aspose.Pdf.Document pdfDocument = new Aspose.Pdf.Document(outMemoryStream);

                var pages = pdfDocument.Pages;


                // Counts pages per exact width and height. PageSize relies on default struct
                // equality, so sizes that differ only slightly in their double values count as
                // separate entries.
                Dictionary<PageSize, int> pageSizes = new Dictionary<PageSize, int>();

                // Aspose.Pdf page collections are 1-based, hence the loop from 1 to Count
                // inclusive.
                for (int i = 1; i <= pages.Count; i++)
                {
                    Aspose.Pdf.Page curPage = pages[i];
                    PageSize curPageSize = new PageSize();
                    curPageSize.SetPageSize(curPage.Rect.Width, curPage.Rect.Height);

                    // A size seen for the first time starts at 1 and a repeat adds 1; for example,
                    // pages of sizes A, A, B give {A: 2, B: 1}.
                    if (pageSizes.Count == 0 || !pageSizes.ContainsKey(curPageSize))
                    {
                        pageSizes.Add(curPageSize, 1);

                    }
                    else
                    {
                        pageSizes[curPageSize] = pageSizes[curPageSize] + 1;
                    }
                }

                // When every page already shares one size, nothing is rewritten. Otherwise, with
                // {A: 3, B: 1}, all four pages become A.
                if (pageSizes.Count != 1)
                {
                    // The PDF has mixed page sizes, so we will set all pages to the most used page size.

                    var sortedPageSizesList = new List<KeyValuePair<PageSize, int>>(pageSizes);
                    // Sorts by count descending (b before a), so index 0 holds the most frequent
                    // size. List.Sort is not stable, so among tied counts the winner does not
                    // follow page order.
                    sortedPageSizesList.Sort((a, b) => b.Value.CompareTo(a.Value));

                    var adoptedPageSize = sortedPageSizesList[0];

                    for (int i = 1; i <= pages.Count; i++)
                    {
                        // Passes width then height, matching the order in which they were
                        // recorded.
                        pages[i].SetPageSize(adoptedPageSize.Key.Width, adoptedPageSize.Key.Height);
                    }
                }

                try
                {
                    // Writes the resized Aspose.Pdf document, not the raw diagram output, to the
                    // destination.
                    pdfDocument.Save(destFilePath, Aspose.Pdf.SaveFormat.Pdf);
                    outMemoryStream.Close();
                }
                catch (Exception exc)
                {
                    throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
                }
            }
            else
            {
                try
                {
                    visDiagram.Save(destFilePath, visPDFOptions);
                }
                catch (Exception exc)
                {
                    throw new ApplicationException("The PDF couldn't be saved. " + exc.Message, exc);
                }
            }
            return ConversionSupportLevel.Supported;
        }

        /// <summary>
        /// Converts PDF options to Aspose.Diagram visio save options.
        /// </summary>
        /// <param name="pdfOptions">PDF options.</param>
        /// <returns></returns>
        public static PdfSaveOptions PDFOptionsToVisioSavingOptions(PDFOptions pdfOptions)
        {
            // SaveFormat is set explicitly so that both Diagram save calls write PDF.
            var visPDFOptions = new PdfSaveOptions { SaveFormat = SaveFileFormat.PDF };

            if (pdfOptions.PDFA1b)
            {
                visPDFOptions.Compliance = PdfCompliance.PdfA1b;
            }
            else
            {
                visPDFOptions.Compliance = PdfCompliance.Pdf14;
            }

            // Encryption details are created only when permissions are required; otherwise the
            // options carry compliance settings alone.
            if (pdfOptions.RequiresSettingPermissions())
            {
                // Password and permission settings
                visPDFOptions.EncryptionDetails = new PdfEncryptionDetails(
                    pdfOptions.UserPassword,
                    pdfOptions.MasterPassword,
                    PdfEncryptionAlgorithm.RC4_128);

                // Every value GetPermissions returns must be a key here; any other value makes the
                // indexer below throw KeyNotFoundException.
                var dictEquivalents = new Dictionary<PDFPermissions, PdfPermissions>
                {
                    { PDFPermissions.AssembleDocument, PdfPermissions.DocumentAssembly },
                    { PDFPermissions.ExtractContentWithDisabilities, PdfPermissions.ContentCopyForAccessibility },
                    { PDFPermissions.ExtractContent, PdfPermissions.ContentCopy },
                    { PDFPermissions.PrintDocument, PdfPermissions.Printing },
                    { PDFPermissions.PrintHighQuality, PdfPermissions.HighResolutionPrinting },
                    { PDFPermissions.FillForm, PdfPermissions.FillIn },
                    { PDFPermissions.ModifyContent, PdfPermissions.ModifyContents },
                    { PDFPermissions.ModifyTextAnnotations, PdfPermissions.ModifyAnnotations }
                };

                // Starts from DisallowAll and ORs in each granted flag, so an empty permission
                // list keeps DisallowAll. For example, PrintDocument plus FillForm yields
                // DisallowAll | Printing | FillIn.
                PdfPermissions permissions = PdfPermissions.DisallowAll;
                foreach (PDFPermissions curPDFPermission in pdfOptions.GetPermissions())
                {
                    permissions |= dictEquivalents[curPDFPermission];
                }
                // Permissions can only be assigned once EncryptionDetails exists, since they are
                // stored on that object.
                visPDFOptions.EncryptionDetails.Permissions = permissions;
            }

            return visPDFOptions;
        }

        /// <summary>
        /// Mutable key type for the page-size count; its equality comes from the default ValueType
        /// comparison of Width and Height.
        /// </summary>
        struct PageSize
        {
            public double Height
            {
                get;
                set;
            }

            public double Width
            {
                get;
                set;
            }

            /// <summary>
            /// Sets both dimensions in one call, with width first, matching the Rect and
            /// SetPageSize order used above.
            /// </summary>
            public void SetPageSize(double widthParam, double heightParam)
            {
                Width = widthParam;
                Height = heightParam;
            }
        }
    }
}
