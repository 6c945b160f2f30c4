/*
 * Converts a document file to PDF with Aspose.Words. Limits and options are read from the "Word"
 * settings node, the source size is checked, and the file is loaded with a callback that keeps
 * only "cid:" resources. The document is then adjusted before saving: oversized tables are clamped
 * for "mht" sources, file-name fields are locked to the original name, and property fields are
 * refreshed. PdfOptionsToWordSavingOptions builds the save options. The thread culture is switched
 * to the configured locale only around the field refresh and the save, and is restored in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using System.IO;
using System.Globalization;
using System.Threading;

using CyviRel.FileMetadataSync.FileFormats;
using Aspose.Words.LowCode;
using Aspose.Words.Loading;
using Aspose.Words.Saving;
using CyviRel.FileMetadataSync;
using CyviRel.Common;
using FlaggedFeatures = CyviRel.Common.FlaggedFeatures;
using CyviRel.Common.Settings;
using System.Security.Cryptography;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// The license flag lives on the instance, so each new WordConverter sets the Aspose license
    /// again on its first conversion.
    /// </summary>
    internal class WordConverter : IFileFormatConverter
    {
        // Flag indicating if Aspose.Words has been licensed successfully.
        private bool mLicenseForAsposeWordsSet = false;

        /// <summary>
        /// Converts the given Office file to PDF, using Aspose.Words.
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
            string originalFileName = null
        )
        {
            // The flag becomes true only after both SetLicense calls return, so if either one
            // throws, the next call tries licensing again.
            if ( false == mLicenseForAsposeWordsSet )
            {
                new Aspose.BarCode.License().SetLicense( "Aspose.Total.lic" );
                new Aspose.Words.License().SetLicense( "Aspose.Total.lic" );
                mLicenseForAsposeWordsSet = true;
            }

            long maxSourceFileSizeInBytes = 26214400;  // 25 megabytes
            string fontEmbeddingMode = "";  // default behavior: library defaults
            string formattingLanguage = "";  // default behavior: system settings
            float qrScalingFactor = (float)2.4;  // default increase the size of qr code generatioin for improved readability
            bool extendedLangSupport = false; // defualt disable the extended language shaping support 

            // Every value read from this node passes the local default as its second argument, so
            // an absent key keeps the value assigned above.
            ImmutableNode wordNode = settings.GetNode( "Word" );
            // Get MaxFileSourceFileSize.
            maxSourceFileSizeInBytes = wordNode.GetValue<long>( "MaxSourceFileSizeInBytes", maxSourceFileSizeInBytes );
            fontEmbeddingMode = wordNode.GetValue<string>( "FontEmbeddingMode", fontEmbeddingMode );
            formattingLanguage = wordNode.GetValue<string>( "FormattingLocale", formattingLanguage );

            System.IO.FileInfo fileInfo;
            try
            {
                fileInfo = new System.IO.FileInfo( srcFilePath );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( "The source file information couldn't be read. " + ex.Message, ex );
            }
            if ( false == bypassMaxSize )
            {
                // The test is strictly greater-than, so a file of exactly 26214400 bytes passes
                // and one of 26214401 bytes is rejected.
                if ( fileInfo.Length > maxSourceFileSizeInBytes )
                    throw new ApplicationException( string.Format( "The size of the file ({0} bytes) exceeds the maximum file size ({1} bytes) specified for Word conversions.", fileInfo.Length, maxSourceFileSizeInBytes ) );
            }

            Document wordDocument;
            try
            {
                LoadOptions loadOptions = new LoadOptions();
                // This is an exact match on lowercase "txt" with no dot. Any other form of the
                // extension lets Aspose detect the format itself.
                if (srcExtension == "txt")
                {
                    loadOptions.LoadFormat = LoadFormat.Text;
                }
                // Skips every external resource whose URI does not start with "cid:", so loading
                // does not fetch remote or linked files.
                loadOptions.ResourceLoadingCallback = new ExternalResourceHandler();
                wordDocument = new Document(srcFilePath, loadOptions);
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( "The document couldn't be opened. " + ex.Message, ex );
            }

            if (srcExtension == "mht" && FlaggedFeatures.Server.SELF55_ClampOversizedEmailTables)
            {
                foreach (Aspose.Words.Section section in wordDocument.Sections.Cast<Aspose.Words.Section>())
                {
                    Aspose.Words.PageSetup pageSetup = section.PageSetup;
                    // The usable width is in points. For example, a 612-point page with 72-point
                    // left and right margins gives 468.
                    double contentWidth = pageSetup.PageWidth - pageSetup.LeftMargin - pageSetup.RightMargin;

                    foreach (Aspose.Words.Tables.Table table in section.GetChildNodes(Aspose.Words.NodeType.Table, true).Cast<Aspose.Words.Tables.Table>())
                    {
                        var preferred = table.PreferredWidth;
                        // Only tables whose preferred width is a fixed point value are touched;
                        // percent and auto widths are left alone. For example, a 600-point table
                        // on a 468-point content width is set to 468 and auto-fitted to the
                        // window.
                        if (preferred.Type == Aspose.Words.Tables.PreferredWidthType.Points && preferred.Value > contentWidth)
                        {
                            table.PreferredWidth = Aspose.Words.Tables.PreferredWidth.FromPoints(contentWidth);
                            table.AutoFit(Aspose.Words.Tables.AutoFitBehavior.AutoFitToWindow);
                        }
                    }
                }
            }

            // The culture is captured before any change so that both finally blocks can put the
            // thread back exactly as it was.
            CultureInfo currentConversionDefaultCulture = Thread.CurrentThread.CurrentCulture;

            var fields = wordDocument.Range.Fields;

            if (originalFileName != null)
            {
                foreach (Aspose.Words.Fields.Field aNetField in fields)
                {
                    // Locking the field after setting its result stops a later Update from
                    // replacing the given name with the name of the file on disk.
                    if (aNetField.Start.FieldType == Aspose.Words.Fields.FieldType.FieldFileName)
                    {
                        aNetField.Result = originalFileName;
                        aNetField.IsLocked = true;
                    }
                }
            }

            // A document that is not in a Microsoft Word format skips this whole block, including
            // the null checks, even when updateProperties is true.
            if (updateProperties && Word.IsMicrosoftWordFormat(wordDocument.OriginalLoadFormat))
            {
                if (vaultOptional == null || objverOptional == null)
                    throw new ArgumentException("When the updateProperties parameter is true, the vaultOptional and objverOptional parameters must be non-null.");
                // Fields are refreshed only when UpdatePropertiesInWordDocument returns true, and
                // a false result also skips the page layout rebuild.
                if (Word.UpdatePropertiesInWordDocument(vaultOptional, objverOptional, wordDocument, settings))
                {
                    try
                    {
                        if (formattingLanguage.Length > 0)
                        {
                            // The culture set here governs how the refreshed fields format values
                            // such as dates and numbers.
                            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(formattingLanguage);
                        }
                        foreach (Aspose.Words.Fields.Field aNetField in fields)
                        {
                            if (aNetField.Type == Aspose.Words.Fields.FieldType.FieldDocProperty
                                || aNetField.Type == Aspose.Words.Fields.FieldType.FieldDocVariable
                                || aNetField.Type == Aspose.Words.Fields.FieldType.FieldIf)
                            {
                                // Only fields whose code text after the field start contains
                                // "CyviRel_" are updated, leaving unrelated fields with their
                                // stored results.
                                if (aNetField.Start.NextSibling.GetText().Contains("CyviRel_"))
                                {
                                    // A failure while updating any one field ends the loop, and
                                    // the error is rethrown below with the original exception as
                                    // its inner exception.
                                    aNetField.Update();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationException("The Updating document property fields failed. " + ex.Message, ex);
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = currentConversionDefaultCulture;
                    }
                    // The page layout is rebuilt after field results change, so the saved pages
                    // reflect the new text lengths.
                    wordDocument.UpdatePageLayout();
                }
            }

            var saveOptions = PdfOptionsToWordSavingOptions( pdfOptions, fontEmbeddingMode );

            qrScalingFactor = wordNode.GetValue<float>("QRScalingFactor", qrScalingFactor);
            // The scaling factor defaults to 2.4 unless QRScalingFactor is configured. The
            // generator is attached to the document so that barcode fields render through it when
            // the PDF is saved.
            var barcodeGenerator = new CustomBarcodeGenerator(qrScalingFactor);
            wordDocument.FieldOptions.BarcodeGenerator = barcodeGenerator;

            // Enable additional languages support.
            extendedLangSupport = wordNode.GetValue<bool>("ExtendedLanguageSupport", extendedLangSupport );
            if (extendedLangSupport) {
                // The HarfBuzz text shaper is used only when ExtendedLanguageSupport is true;
                // otherwise the library's default shaping applies.
                wordDocument.LayoutOptions.TextShaperFactory = Aspose.Words.Shaping.HarfBuzz.HarfBuzzTextShaperFactory.Instance;
            }

            try
            {
                if (formattingLanguage.Length > 0)
                {
                    // The configured locale is applied again just for the save, because it was
                    // restored after the field refresh.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(formattingLanguage);
                }
                wordDocument.Save( destFilePath, saveOptions );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( "The PDF couldn't be saved. " + ex.Message, ex );
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentConversionDefaultCulture;
            }
            // Every failure path throws ApplicationException or ArgumentException, so a return
            // from this method always means Supported.
            return ConversionSupportLevel.Supported;
        }

        /// <summary>
        /// Maps the product's PDFOptions and the configured font-embedding name onto a new
        /// PdfSaveOptions. It sets compliance, optional encryption with permissions, font
        /// embedding, and outline settings.
        /// </summary>
        PdfSaveOptions PdfOptionsToWordSavingOptions( PDFOptions pdfOptions, string fontEmbeddingMode )
        {
            var result = new PdfSaveOptions()
            {
                SaveFormat = SaveFormat.Pdf,
            };

            // The output is PDF/A-1b when requested and PDF 1.7 otherwise.
            if( pdfOptions.PDFA1b )
                result.Compliance = PdfCompliance.PdfA1b;
            else
                result.Compliance = PdfCompliance.Pdf17;

            // Encryption and permissions are applied only when the options require them; otherwise
            // the PDF is saved without encryption details.
            if( pdfOptions.RequiresSettingPermissions() )
            {
                result.EncryptionDetails = new Aspose.Words.Saving.PdfEncryptionDetails( pdfOptions.UserPassword, pdfOptions.MasterPassword );

                Dictionary<PDFPermissions, PdfPermissions> permissions = new Dictionary<PDFPermissions, PdfPermissions>()
                {
                    { PDFPermissions.AssembleDocument, PdfPermissions.DocumentAssembly },
                    { PDFPermissions.ExtractContentWithDisabilities, PdfPermissions.ContentCopyForAccessibility },
                    { PDFPermissions.ExtractContent, PdfPermissions.ContentCopy },
                    { PDFPermissions.PrintDocument, PdfPermissions.Printing },
                    { PDFPermissions.PrintHighQuality, PdfPermissions.HighResolutionPrinting },
                    { PDFPermissions.FillForm, PdfPermissions.FillIn },
                    { PDFPermissions.ModifyContent, PdfPermissions.ModifyContents },
                    { PDFPermissions.ModifyTextAnnotations, PdfPermissions.ModifyAnnotations },
                };

                // The permissions start from DisallowAll and OR in each requested permission. For
                // example, AssembleDocument plus PrintDocument gives DisallowAll |
                // DocumentAssembly | Printing. Every value returned by GetPermissions must have a
                // key in the map, because the indexer throws KeyNotFoundException for any other
                // value.
                var targetPermissions = PdfPermissions.DisallowAll;
                foreach( PDFPermissions p in pdfOptions.GetPermissions() )
                    targetPermissions |= permissions[ p ];

                result.EncryptionDetails.Permissions = targetPermissions;
            }

            if (!String.IsNullOrEmpty(fontEmbeddingMode)) // if fontEmbeddingMode string exists, use the configured setting
            {
                // The match is case-sensitive. An unrecognised name changes nothing and leaves the
                // library defaults in place. EmbedFullFonts sets a separate property from the
                // other three cases.
                switch (fontEmbeddingMode)
                {
                    case "EmbedFullFonts":
                        result.EmbedFullFonts = true;
                        break;
                    case "EmbedAll":
                        result.FontEmbeddingMode = PdfFontEmbeddingMode.EmbedAll;
                        break;
                    case "EmbedNonstandard":
                        result.FontEmbeddingMode = PdfFontEmbeddingMode.EmbedNonstandard;
                        break;
                    case "EmbedNone":
                        result.FontEmbeddingMode = PdfFontEmbeddingMode.EmbedNone;
                        break;
                }
            }

            result.PageMode = PdfPageMode.UseOutlines; //Build bookmarks.
            // Headings at levels 1 through 9, including headings inside tables, become outline
            // entries.
            result.OutlineOptions.HeadingsOutlineLevels = 9;
            result.OutlineOptions.CreateOutlinesForHeadingsInTables = true;
            // Bookmarks inside headers and footers are exported as well as those in the body.
            result.HeaderFooterBookmarksExportMode = HeaderFooterBookmarksExportMode.All;

            return result;
        }
    }
}
