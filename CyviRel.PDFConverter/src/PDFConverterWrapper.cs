using System;
using System.Collections.Generic;

using System.Reflection;
using System.IO;

using Aspose.CAD;
using Aspose.Words;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Email;
using Aspose.Pdf;

using CyviRelAPI;
using CyviRel.PDFConverter.Converters;

namespace CyviRel.PDFConverter {
    #region converter wrapper
    // the actual implementation of the conversion operation itself
    class PDFConverterWrapper : MarshalByRefObject {

        // establish where the memory usage stays low in-between conversions
        private long
            lowWaterHeapBytes;

        // force a garbage collection if we are over X megabytes above the previous minimum
        public long ForcedGcHeapGrowthThresholdBytes { get; set; }

        // keep track of total converted volume
        public long ConvertedBytes { get; private set; }

        // our conversion handlers
        private readonly IDictionary<ConverterType, IFileFormatConverter> converterMap;

        // message format (email) converter
        private IMSGFormatConverter msgConverter;

        // the file format types that we support 
        private enum ConverterType {
            Unknown,
            AsposeWords,
            AsposeCells,
            AsposeSlides,
            AsposeDiagram,
            AsposeEmail,
            AsposePdf, 
            AsposeImageToPdf,
            AsposeCad
        }

        /// <summary>
        /// The resolver is hooked before any converter is created, so Aspose assemblies loaded
        /// while the converters are constructed can already be found next to this assembly.
        /// </summary>
        public PDFConverterWrapper() {
            // notice this useful handler for loading and/or resolving our external assemblies..
            AppDomain.CurrentDomain.AssemblyResolve += SandboxDomain_AssemblyResolve;
            converterMap = new Dictionary<ConverterType, IFileFormatConverter>() {
                        {ConverterType.AsposeWords,         new WordConverter()},
                        {ConverterType.AsposeCells,         new ExcelConverter()},
                        {ConverterType.AsposeSlides,        new PowerPointConverter()},
                        {ConverterType.AsposeDiagram,       new VisioConverter()},
                        {ConverterType.AsposeEmail,         new EmailConverter()},
                        {ConverterType.AsposeImageToPdf,    new ImageConverter()},
                        {ConverterType.AsposePdf,           new Converters.PDFConverter()},
                        {ConverterType.AsposeCad,           new AutocadConverter()},
                    };

            // The starting low-water mark is the heap right after the converters are constructed,
            // without forcing a collection.
            lowWaterHeapBytes = GC.GetTotalMemory(forceFullCollection: false); 
        }

        /// <summary>
        /// Tracks the lowest heap size seen between calls and forces a full collection once the
        /// heap has grown by at least ForcedGcHeapGrowthThresholdBytes above it. For example, with
        /// a low-water mark of 100 MB, a threshold of 200 MB and a current heap of 320 MB, the
        /// growth is 220 MB and a collection runs. After the mark is lowered, current is never
        /// below it, so a threshold of 0 (the property's default) collects on every call.
        /// </summary>
        private void CollectIfHeapGrew() {

            var current = GC.GetTotalMemory(forceFullCollection: false);

            // update the low-water mark if we've dropped below it.
            if (current < lowWaterHeapBytes)
                lowWaterHeapBytes = current;

            if (current - lowWaterHeapBytes >= ForcedGcHeapGrowthThresholdBytes) {
                GC.Collect();
                // Re-bases the mark on the heap left after the collection, so the next growth is
                // measured from there rather than from the old, lower minimum.
                lowWaterHeapBytes = GC.GetTotalMemory(forceFullCollection: false); 
            }
        }

        // this is required for our used MarshalByRefObject to be able to stay active across app domains..
        public override object InitializeLifetimeService() {
            // A null lease means the remoting proxy for this cross-domain object never expires.
            // Without it, callers holding the proxy could lose it after the default lease time.
            return null;
        }


        // 
        // ConvertFileToPDF(..)
        //
        // Takes a single source file and uses a specific converter to write out a single PDF file
        // 
        public bool ConvertFileToPDF(
            string srcFilePath,                                     // full path of the source file
            string destFilePath,                                    // full path of the destination (PDF)
            PDFOptions pdfOptions,                                  // conversion options (Aspose specific)
            bool bypassMaxSize,                                     // ignore the maximum file size limits?
            Vault vaultOptional,                                    // defines the vault instance to be used in source document fetching if optimized source proxy is enabled
            ObjVer objverOptional,                                  // optional - defaults to loading the latest version if not defined
            bool updateProperties,
            Common.Settings.ImmutableNode settings,
            string originalFileName,                                       // resulting destination file name and path to be specified
            out long convertedBytesTotal) {                         // the total number of bytes processed so far

            try {
                // consistency check first..
                if (string.IsNullOrEmpty(srcFilePath) || string.IsNullOrEmpty(destFilePath))
                    throw new ArgumentException("Source and destination file paths must be provided.");

                // let's decode the real identity of the source file and its format..
                string srcExtension = Path.GetExtension(srcFilePath);
                // Path.GetExtension keeps the leading dot ("a.docx" gives ".docx"), and the
                // converter map expects "docx". A path without an extension gives "", which maps
                // to Unknown or to the image check.
                if (srcExtension.StartsWith("."))
                    srcExtension = srcExtension.Substring(1);

                var converterType = GetConverterType(srcExtension);

                // don't allow the converter to go any further as there's no real input data..
                // unfortunately Aspose doesn't have the common courtesy to give us an appropriate error message itself.
                if (converterType != ConverterType.Unknown && new FileInfo(srcFilePath).Length <= 0L)
                    throw new ApplicationException("The file is empty.");
                
                // The returned value is false when no converter handles the type or the converter
                // reports neither Supported nor PermissionsNotSupported.
                bool result = ConvertFileToPdfImpl(
                    srcFilePath, srcExtension, destFilePath,
                    converterType, pdfOptions, bypassMaxSize, vaultOptional, objverOptional, updateProperties, settings, originalFileName);
                
                // keep the statistics..
                var srcFileInfo = new FileInfo(srcFilePath);
                if (srcFileInfo.Exists)
                    ConvertedBytes += srcFileInfo.Length;
                // The running total is per wrapper instance, so it covers every file converted
                // through this object.
                convertedBytesTotal = ConvertedBytes;
                
                return result;
            }
            catch (Exception ex) {
                // splutter some more sensible details back to the caller..
                if (ex.GetType().IsSerializable)
                    throw;
                else throw new ApplicationException(ex.Message);
            }
            finally {
                // The vault and object version COM references are released here on every path,
                // including the fallback retry, which reuses them. The caller must not use these
                // instances after this call returns.
                if (vaultOptional != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(vaultOptional);

                if (objverOptional != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objverOptional);

                // Runs after the COM objects are released and on both success and failure, so the
                // heap check always sees the state between conversions.
                CollectIfHeapGrew();
            }
        }
        #endregion

        //
        // ConvertFileToMSG(..)
        //
        public bool ConvertFileToMSG(
         string srcFilePath,                         // full path of the source file
         string destFilePath,                        // full path of the destination (MSG)
         bool removeAttachments,                     // remove MSG attachments
         bool storeAttachmentsToTempLocation,        // store MSG attachments to a temp location
         out bool includesAttachments,               // whether the resulting MSG file includes attachments
         out string destAttachments,                 // names/refs to attachments
         out string subject                          // the subject of the resulting MSG file
         ) {
            try {
                // establish the actual internal format first..
                if (string.IsNullOrEmpty(srcFilePath) || string.IsNullOrEmpty(destFilePath))
                    throw new ArgumentException("Source and destination file paths must be provided.");

                var srcExtension = Path.GetExtension(srcFilePath);
                if (srcExtension.StartsWith("."))
                    srcExtension = srcExtension.Substring(1);

                // just a consistency check (MSG or EML only)..
                if (!srcExtension.Equals("tmp", StringComparison.OrdinalIgnoreCase) &&
                      !srcExtension.Equals("eml", StringComparison.OrdinalIgnoreCase) &&
                      !srcExtension.Equals("msg", StringComparison.OrdinalIgnoreCase)) {

                    destAttachments = "";
                    includesAttachments = false;
                    throw new ArgumentException("Format not valid for MSG conversion: " + srcExtension);
                }

                return ConvertFileToMSGImpl(srcFilePath, srcExtension, destFilePath, removeAttachments, storeAttachmentsToTempLocation, out includesAttachments, out destAttachments, out subject);
            }
            catch (Exception ex) {
                // splutter some more sensible details back to the caller..
                if (ex.GetType().IsSerializable)
                    throw;
                else
                    throw new ApplicationException(ex.Message);
            }
            finally {

                // try to keep the statistics as best as we can..
                var srcFileInfo = new FileInfo(srcFilePath);
                if (srcFileInfo.Exists)
                    ConvertedBytes += srcFileInfo.Length;

                CollectIfHeapGrew();
            }
        }

        //
        // GetMessagePropertyValue(..)
        //
        public void GetMessagePropertyValue(
            string srcFilePath,                               // full path of the source file
            string messageProperty,                           // the name of the email message property to read
            out string messagePropertyValue                   // value of the defined email message property                           
            ) {
            try {
                // establish the actual internal format first..
                if (string.IsNullOrEmpty(srcFilePath))
                    throw new ArgumentException("Source file path must be provided.");

                var srcExtension = Path.GetExtension(srcFilePath);
                if (srcExtension.StartsWith("."))
                    srcExtension = srcExtension.Substring(1);

                // just a consistency check (EML or TMP only)..
                if (!srcExtension.Equals("tmp", StringComparison.OrdinalIgnoreCase) &&
                      !srcExtension.Equals("eml", StringComparison.OrdinalIgnoreCase)) {

                    messagePropertyValue = "";
                    throw new ArgumentException("Format not valid: " + srcExtension);
                }

                GetMessagePropertyValueImpl(srcFilePath, srcExtension, messageProperty, out messagePropertyValue);
            }
            catch (Exception ex) {
                // splutter some more sensible details back to the caller..
                if (ex.GetType().IsSerializable)
                    throw;
                else
                    throw new ApplicationException(ex.Message);
            }
            finally {
                CollectIfHeapGrew();
            }
        }

        //
        // ConvertHTMLToPlainText(..)
        //
        public void ConvertHTMLToPlainText(
            string htmlText,                          // the HTML text to be converted into plain text                    
            out string plainText                      // the converted text output (without any HTML elements)
            ) {
            try {
                ConvertHTMLToPlainTextImpl(htmlText, out plainText);
            }
            catch (Exception ex) {
                // splutter some more sensible details back to the caller..
                if (ex.GetType().IsSerializable)
                    throw;
                else
                    throw new ApplicationException(ex.Message);
            }
            finally {
                CollectIfHeapGrew();
            }
        }

        // Convert a single PDF page to a downsized PNG format for the desired size
        public bool ConvertPdfPageToPng(string srcFilePath, string destFilePath, int pageNumber, int maxPageWidth, int maxPageHeight) {

            try {
                // A fresh converter is used per call, so no state is shared with the PDF entry in
                // converterMap.
                Converters.PDFConverter converter = new Converters.PDFConverter();
                return converter.ConvertPdfPageToPng(srcFilePath, destFilePath, pageNumber, maxPageWidth, maxPageHeight);
            }
            catch (Exception ex) {
                // splutter some more sensible details back to the caller..
                if (ex.GetType().IsSerializable)
                    throw;
                else
                    throw new ApplicationException(ex.Message);
            }
            finally {
                CollectIfHeapGrew();
            }
        }

        // 
        // ConvertFileToPdfImpl(..)
        //
        // Note: this method is REENTRANT for re-trying a conversion round via a fallback converter.
        private bool ConvertFileToPdfImpl(
              string srcFilePath, string srcExtension, string destFilePath,
              ConverterType converterType, PDFOptions pdfOptions,
              bool bypassMaxSize,
              Vault vaultOptional, ObjVer objverOptional,
              bool updateProperties,
              Common.Settings.ImmutableNode settings,
              string originalFileName
            ) {

            // consistency check first..
            if (string.IsNullOrEmpty(srcFilePath) || string.IsNullOrEmpty(destFilePath))
                throw new ArgumentException("Source and destination file paths must be provided.");

            // check whether a converter handler for the requested conversion can be found first..
            if (converterMap.ContainsKey(converterType)) {

                // The converter writes its output to destFilePath even when it then reports
                // PermissionsNotSupported. The fallback below relies on that file existing.
                var result = converterMap[converterType].ConvertToPDF(srcFilePath, srcExtension,
                    destFilePath, pdfOptions, bypassMaxSize,
                    vaultOptional, objverOptional, updateProperties,settings, originalFileName);

                if (result == ConversionSupportLevel.Supported) {
                    return true;
                }

                // fall back to Aspose PDF converter if permissions are not supported for the other converters..
                else if (result == ConversionSupportLevel.PermissionsNotSupported && converterType != ConverterType.AsposePdf) {

                    string renamedSrcFilepath ="";
                    try {
                        // The first pass's PDF output is moved to a random name in the destination
                        // folder and then used as the source for a second pass through the PDF
                        // converter, which writes the final file back to destFilePath. Keeping it
                        // in the same folder makes the move a rename on the same volume.
                        renamedSrcFilepath = Path.GetDirectoryName(destFilePath) + Path.DirectorySeparatorChar
                                            + Path.GetRandomFileName() + ".pdf";

                        File.Move(destFilePath, renamedSrcFilepath);                        

                        // Recursion stops after one level because the fallback branch is skipped
                        // when the converter type is already AsposePdf.
                        return ConvertFileToPdfImpl(renamedSrcFilepath, ".pdf", destFilePath, 
                            ConverterType.AsposePdf, pdfOptions, 
                            bypassMaxSize, vaultOptional, objverOptional, updateProperties, settings, originalFileName);
                    }
                    finally {
                        // The intermediate file is removed whether the second pass succeeds or
                        // throws. It is also removed if the move itself fails after partly
                        // creating it.
                        if (File.Exists(renamedSrcFilepath)) 
                            File.Delete(renamedSrcFilepath);
                    }
                }
            }
            return false;
        }

        //
        // ConvertFileToMSGImpl(..)
        //
        private bool ConvertFileToMSGImpl(string srcFilePath, string srcExtension, string destFilePath, bool removeAttachments, bool storeAttachmentsToTempLocation, out bool includesAttachments, out string destAttachments, out string subject) {

            // consistency check first..
            if (string.IsNullOrEmpty(srcFilePath) || string.IsNullOrEmpty(destFilePath))
                throw new ArgumentException("Source or destination file path cannot be null or empty.");

            // The e-mail converter for MSG, property and HTML work is created lazily and kept, so
            // its license flag is set only once for this wrapper. It is a separate instance from
            // the one in converterMap.
            if (msgConverter == null)
                msgConverter = new EmailConverter();

            return msgConverter.ConvertToMSG(srcFilePath, srcExtension, destFilePath, removeAttachments, storeAttachmentsToTempLocation, out includesAttachments, out destAttachments, out subject) == ConversionSupportLevel.Supported;
        }

        //
        // GetMessagePropertyValueImpl(..)
        //
        private void GetMessagePropertyValueImpl(
          string srcFilePath,
          string srcExtension,
          string messageProperty,
          out string messagePropertyValue
            ) {

            // consistency check first..
            if (string.IsNullOrEmpty(srcFilePath))
                throw new ArgumentException("Source file path cannot be null or empty.", nameof(srcFilePath));

            if (msgConverter == null)
                msgConverter = new EmailConverter();

            msgConverter.GetMessagePropertyValue(srcFilePath, srcExtension, messageProperty, out messagePropertyValue);
        }

        //
        // ConvertHTMLToPlainTextImpl(..)
        //
        private void ConvertHTMLToPlainTextImpl(
            string htmlText,
            out string plainText
               ) {

            if (msgConverter == null)
                msgConverter = new EmailConverter();
            
            msgConverter.ConvertHTMLToPlainText(htmlText, out plainText);
        }

        //
        // IsConversionToPDFSupported(..)
        //
        // Checks whether this version of the converter supports a specific file extension..
        public bool IsConversionToPDFSupported(string srcExtension) {
            var supported = false;

            // Support means only that some converter is mapped, which includes every image
            // extension the image converter accepts. It does not mean a conversion of a given file
            // will succeed.
            if (GetConverterType(srcExtension) != ConverterType.Unknown)
                supported = true;

            return supported;
        }

        //
        // SandboxDomain_AssemblyResolve(..)
        //
        // Resolve the 3rdd party assemblies manually..
        private static Assembly SandboxDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            // The assembly's simple name is taken from its full display name; for example,
            // "Aspose.Words, Version=…, Culture=neutral" gives "Aspose.Words". Only a DLL with
            // that name next to this assembly is loaded. Returning null lets the runtime report
            // the load failure.
            var dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var dllName = args.Name.Substring(0, args.Name.IndexOf(","));

            // Note: the dependent assemblies are expected in the same folder as this assembly..
            var dependentAssemblyPath = Path.Combine(dir, dllName + ".dll");
            if (File.Exists(dependentAssemblyPath))
                return Assembly.LoadFrom(dependentAssemblyPath);
            else return null;
        }

        //
        // GetConverterType(..)
        //
        private ConverterType GetConverterType(string srcExtension) {

            // The lookup ignores case. MHT and MHTML map to the Words converter, not the e-mail
            // converter.
            switch (srcExtension.ToLowerInvariant()) {

                // Aspose.Words for these..
                case "docx":
                case "docm":
                case "dotx":
                case "doc":
                case "dot":
                case "dotm":
                case "rtf":
                case "odt":
                case "ott":
                case "htm":
                case "html":
                case "hxt":
                case "mht":
                case "mhtml":
                case "txt":
                return ConverterType.AsposeWords;

                // Aspose.Cells for these..
                case "xlsx":
                case "xlsm":
                case "xltx":
                case "xltm":
                case "xlsb":
                case "xls":
                case "xlt":
                case "ods":
                return ConverterType.AsposeCells;

                // Aspose.Slides for these..
                case "pptx":
                case "pptm":
                case "ppsx":
                case "ppsm":
                case "potx":
                case "potm":
                case "ppt":
                case "pps":
                case "pot":
                case "odp":
                return ConverterType.AsposeSlides;

                // Aspose.Diagram for these..
                case "vsd":
                case "vdx":
                case "vsdx":
                case "vsdm":
                case "vss":
                case "vsx":
                case "vssx":
                case "vssm":
                case "vst":
                case "vtx":
                case "vstx":
                case "vstm":
                case "vdw":
                return ConverterType.AsposeDiagram;

                // Aspose.Email for these..
                case "eml":
                case "emlx":
                case "msg":
                return ConverterType.AsposeEmail;

                case "pdf":
                    return ConverterType.AsposePdf;

                // AutoCAD drawings - added for version 2.2.
                case "dxf":
                case "dwt":
                case "dwg":
                case "dgn":
                    return ConverterType.AsposeCad;

                default:
                    // check for the many image formats supported..
                    if (ImageConverter.IsImageFileTypeSupportedByAspose(srcExtension))
                        return ConverterType.AsposeImageToPdf;
                    else return ConverterType.Unknown;
            }
        }
    }
}
