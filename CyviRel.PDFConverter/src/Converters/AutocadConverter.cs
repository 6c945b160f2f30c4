/*
 * Converts a CAD drawing to a PDF file using Aspose.CAD. ConvertToPDF first sets the Aspose
 * license once per instance. It then enforces a source size limit read from the "Cad" settings
 * node, loads the drawing, and builds rasterization options whose layout choice depends on the
 * extension. Finally it saves the drawing as PDF. GetCadPageSize supplies the page dimensions
 * shared by every branch, and IsLayoutEmpty decides whether a non-Model active layout must give
 * way to "Model".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CyviRelAPI;

using Aspose.CAD;
using Aspose.CAD.ImageOptions;
using Aspose.CAD.FileFormats.Cad;
using Aspose.CAD.FileFormats.Cad.CadObjects;

namespace CyviRel.PDFConverter.Converters {
    internal class AutocadConverter : IFileFormatConverter {
        
        /// <summary>
        /// Per-instance flag, so SetLicense runs only on the first conversion made by this
        /// converter object.
        /// </summary>
        private bool mLicenseForAsposeCadSet = false;

        public ConversionSupportLevel ConvertToPDF(string srcFilePath, string srcExtension,
            string destFilePath, PDFOptions pdfOptions, bool bypassMaxSize,
            Vault vaultOptionalNotUsed, ObjVer objverOptionalNotUsed, bool updatePropertiesNotUsed, Common.Settings.ImmutableNode settings, string originalFileName) {

            if (!mLicenseForAsposeCadSet) {
                new Aspose.CAD.License().SetLicense("Aspose.Total.lic");

                // we've already notified the 3rd party issuer of this event..
                mLicenseForAsposeCadSet = true;
            }

            // 50 << 20 is 52,428,800 bytes, which is used unless the settings node supplies
            // MaxSourceFileSizeInBytes.
            const long defaultMaxFileSizeBytes = 50 << 20;  // 50 MB
            long maxSrcFileSizeBytes = defaultMaxFileSizeBytes;

            // the file size limit check..
            var converterSettings = settings.GetNode("Cad");
            maxSrcFileSizeBytes = converterSettings.GetValue("MaxSourceFileSizeInBytes", maxSrcFileSizeBytes);

            FileInfo srcFileInfo;
            try {
                // Wraps path errors in ApplicationException so the caller gets a message that
                // names the failing step.
                srcFileInfo = new FileInfo(srcFilePath);
            }
            catch (Exception ex) {
                throw new ApplicationException("The source file information couldn't be read. " + ex.Message, ex);
            }

            // check the maximum file size for source documents before conversion..
            if (!bypassMaxSize && srcFileInfo.Length > maxSrcFileSizeBytes)
                throw new ApplicationException($"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({maxSrcFileSizeBytes} bytes) specified for CAD conversions.");

            // The using block disposes the loaded drawing after the PDF is written or the save
            // fails.
            using (Image im = Aspose.CAD.Image.Load(srcFilePath)) {
                CadRasterizationOptions raster = new CadRasterizationOptions();
                float pageWidth, pageHeight;
                // Computed once before choosing options, so the DGN, DWT and fallback paths all
                // use the same page size.
                GetCadPageSize(im, out pageWidth, out pageHeight);

                // DGN output sets no Layouts or ScaleMethod, so the library's defaults decide
                // which layouts are drawn.
                if (srcExtension.Equals("dgn", StringComparison.OrdinalIgnoreCase)) {
                    
                    // DGN export
                    raster = new CadRasterizationOptions() {
                        PageWidth = pageWidth,
                        PageHeight = pageHeight,
                        AutomaticLayoutsScaling = true,
                        BackgroundColor = Aspose.CAD.Color.White,
                        DrawType = CadDrawTypeMode.UseObjectColor
                    };
                }
                // DWT Report Builder
                else if (srcExtension.Equals("dwt", StringComparison.OrdinalIgnoreCase)) {

                    // Collects every named layout; layouts with a null or empty name are skipped.
                    List<string> convertableLayouts = new List<string>();

                    // A drawing that is not a CadImage leaves this list empty, which later selects
                    // only "Model".
                    if (im is CadImage) {
                        foreach (CadLayout layout in (im as CadImage).Layouts.Values) {

                            if (!String.IsNullOrEmpty(layout.LayoutName))
                                convertableLayouts.Add(layout.LayoutName);
                        }
                    }

                    // only take the non-Model layouts..
                    CadRasterizationOptions options = new CadRasterizationOptions() {
                        PageWidth = pageWidth,
                        PageHeight = pageHeight,
                        AutomaticLayoutsScaling = true,
                        ScaleMethod = Aspose.CAD.FileFormats.Cad.ScaleType.GrowToFit,
                        BackgroundColor = Aspose.CAD.Color.White,
                        DrawType = CadDrawTypeMode.UseObjectColor,
                    };

                    // For example, layouts "Model", "Layout1" and "Layout2" give {"Layout1",
                    // "Layout2"}, while a drawing with only "Model" gives an empty list.
                    List<string> convertableLayoutsToApply = convertableLayouts.FindAll(n => !n.Equals("Model", StringComparison.OrdinalIgnoreCase));

                    // The empty case falls back to rendering model space so the PDF still gets a
                    // layout to draw.
                    options.Layouts = convertableLayoutsToApply.Count > 0 ? convertableLayoutsToApply.ToArray() : new string[] { "Model" };
                    raster = options;
                }
                // general fallback - use the currently active layout..
                else {

                    // When the drawing is not a CadImage, image, activeLayout and the name are all
                    // null, and the next check picks "Model".
                    var image = im as CadImage;
                    var activeLayout = image?.ActivePage;

                    var activeLayoutName = activeLayout?.LayoutName;
                    if (string.IsNullOrEmpty(activeLayoutName))
                        activeLayoutName = "Model";
                    // Fall back to Model when the active layout is a paper layout with no 
                    // model-space content (its entities all live in a PaperSpace block record).
                    // Otherwise the raster output is blank for DWG files.
                    else if (!activeLayoutName.Equals("Model", StringComparison.OrdinalIgnoreCase) &&
                             IsLayoutEmpty(image, activeLayout.BlockTableRecordHandle))
                        activeLayoutName = "Model";

                    // Exactly one layout is rendered here, either the active one or "Model".
                    raster = new CadRasterizationOptions() {
                        PageWidth = pageWidth,
                        PageHeight = pageHeight,
                        AutomaticLayoutsScaling = true,
                        ScaleMethod = ScaleType.GrowToFit,
                        BackgroundColor = Aspose.CAD.Color.White,
                        DrawType = CadDrawTypeMode.UseObjectColor,
                        Layouts = new string[] { activeLayoutName }
                    };
                }

                PdfOptions pdf = new PdfOptions() {
                    VectorRasterizationOptions = raster
                };
                try {
                    // Save failures are rethrown as ApplicationException with the library message
                    // prefixed.
                    im.Save(destFilePath, pdf);
                }
                catch (Exception ex) {
                    throw new ApplicationException("The PDF couldn't be saved. " + ex.Message, ex);
                }
            }

            // Failures surface as exceptions, so this method returns only Supported.
            return ConversionSupportLevel.Supported;
        }

        // Detects a layout with no entities other than the BlockEnd/Viewport markers 
        // emitted by Teigha for paper space. Compares each entity's SoftOwner against the layout's
        // owner handle; viewports with ViewPortId <= 1 are paper-space boilerplate and ignored.
        private static bool IsLayoutEmpty(Aspose.CAD.FileFormats.Cad.CadImage cadImage, string layoutOwnerHandle) {
            // Returning false keeps the caller on the active layout when nothing can be checked.
            if (cadImage == null || string.IsNullOrEmpty(layoutOwnerHandle))
                return false;
            try {
                foreach (Aspose.CAD.FileFormats.Cad.CadObjects.CadEntityBase entity in cadImage.Entities) {
                    // Entities owned by other block records do not count toward this layout.
                    if (!string.Equals(entity.SoftOwner, layoutOwnerHandle, StringComparison.OrdinalIgnoreCase))
                        continue;

                    var viewport = entity as Aspose.CAD.FileFormats.Cad.CadObjects.CadViewport;
                    // A single line entity owned by the layout returns false at once, whereas a
                    // lone viewport with ViewPortId 1 is skipped.
                    if (viewport == null || viewport.ViewPortId > 1)
                        return false;
                }
                // Also reached when no entity is owned by the layout at all, which counts as
                // empty.
                return true;
            }
            catch (Exception) {
                // Defensive: if enumeration fails, default to the original behavior (keep active layout).
                return false;
            }
        }

        // Based on drawing extends.
		private void GetCadPageSize(Aspose.CAD.Image image, out float pageWidth, out float pageHeight) {

			// A zero or negative dimension falls back to 1600, so an image reporting 0 by 0 yields
			// a 1600 by 1600 page.
			float offsetWidth = (image.Width > 0) ? image.Width : 1600;
			float offsetHeight = (image.Height > 0) ? image.Height : 1600;

			// Only pages with a side above 4000 are scaled, and both sides use one factor so the
			// aspect ratio is kept.
			if (offsetWidth > 4000 || offsetHeight > 4000) {
				// For example, 8000 by 2000 gives min(0.5, 2) = 0.5, so the page becomes 4000 by
				// 1000, with the longer side capped at 4000.
				var divider = Math.Min((4000 / offsetWidth), (4000 / offsetHeight));
				offsetWidth = offsetWidth * divider;
				offsetHeight = offsetHeight * divider;
			}

			pageWidth = offsetWidth;
			pageHeight = offsetHeight;
		}
	}
}
