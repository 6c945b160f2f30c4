using System;
using System.Globalization;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using CyviRel.Common.Settings;
using CyviRelAPI;

namespace CyviRel.PDFConverter
{
    /// <summary>
    /// The COM class that the vault server creates. Each job runs in a PDFConverterWrapper that
    /// lives in a sandbox AppDomain, whose folder is this assembly's, so the converters' libraries
    /// are loaded there and a conversion that runs past its time can be ended by unloading the domain.
    /// </summary>
    [Guid("8B4F6C2E-3D71-4A95-B0E8-5C29F1A7D643")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CyviRelPDFConverter : IPDFConverter, IMSGConverter
    {
        private AppDomain sandbox;
        private PDFConverterWrapper wrapper;

        public bool ConvertFileToPDF(string srcFilePath, string destFilePath, bool pdfAOneB, bool bypassMaxSize, int timeoutInSeconds, Vault vaultOptional, ObjVer objverOptional, bool updateProperties)
        {
            PDFOptions pdfOptions = GetDefaultPDFOptions();
            pdfOptions.PDFA1b = pdfAOneB;
            return ConvertFileToPDFWithOptions(srcFilePath, destFilePath, pdfOptions, bypassMaxSize, timeoutInSeconds, vaultOptional, objverOptional, updateProperties, null, null);
        }

        public bool ConvertFileToPDFWithOptions(string srcFilePath, string destFilePath, PDFOptions pdfOptions, bool bypassMaxSize, int timeoutInSeconds, Vault vaultOptional, ObjVer objverOptional, bool updateProperties, string localeName, string originalFileName)
        {
            // The settings are read from the vault here and cross to the sandbox as a serialized tree.
            var settingsManager = new RemoteVaultSettingsManager();
            if (vaultOptional != null)
                settingsManager.LoadSettingsFromVault(vaultOptional);
            ImmutableNode settings = settingsManager.GetSettings(SettingsGroup.ServerConfiguration);
            return Run(timeoutInSeconds, localeName, w => w.ConvertFileToPDF(srcFilePath, destFilePath, pdfOptions, bypassMaxSize,
                vaultOptional, objverOptional, updateProperties, settings, originalFileName, out long convertedBytesTotal));
        }

        public bool IsConversionToPDFSupported(string srcExtension)
        {
            return Run(0, null, w => w.IsConversionToPDFSupported(srcExtension));
        }

        /// <summary>
        /// No PDF/A-1b, every permission (unmodified) and no passwords.
        /// </summary>
        public PDFOptions GetDefaultPDFOptions()
        {
            return new PDFOptions { PDFA1b = false, Permissions = (uint)PDFPermissions.AllowAll, UserPassword = null, MasterPassword = null };
        }

        public bool ConvertPdfPageToPng(string srcFilePath, string destFilePath, int pageNumber, int maxPageWidth, int maxPageHeight)
        {
            return Run(0, null, w => w.ConvertPdfPageToPng(srcFilePath, destFilePath, pageNumber, maxPageWidth, maxPageHeight));
        }

        public bool ConvertFileToMSG(string srcFilePath, string destFilePath, bool removeAttachments, bool storeAttachmentsToTempLocation, out bool includesAttachments, out string destAttachments, out string subject)
        {
            bool attachments = false;
            string attachmentRefs = null, messageSubject = null;
            bool result = Run(0, null, w => w.ConvertFileToMSG(srcFilePath, destFilePath, removeAttachments, storeAttachmentsToTempLocation,
                out attachments, out attachmentRefs, out messageSubject));
            includesAttachments = attachments;
            destAttachments = attachmentRefs;
            subject = messageSubject;
            return result;
        }

        public void GetMessagePropertyValue(string srcFilePath, string messageProperty, out string messagePropertyValue)
        {
            messagePropertyValue = Run(0, null, w => { w.GetMessagePropertyValue(srcFilePath, messageProperty, out string value); return value; });
        }

        public void ConvertHTMLToPlainText(string htmlText, out string plainText)
        {
            plainText = Run(0, null, w => { w.ConvertHTMLToPlainText(htmlText, out string text); return text; });
        }

        /// <summary>
        /// Runs a job on its own thread, in the culture of localeName when one is given. A job that
        /// runs past timeoutInSeconds (0 or less: no limit) is ended by unloading the sandbox, and a
        /// TimeoutException is thrown; the next job gets a new sandbox.
        /// </summary>
        private T Run<T>(int timeoutInSeconds, string localeName, Func<PDFConverterWrapper, T> job)
        {
            PDFConverterWrapper target = GetWrapper();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    if (!string.IsNullOrEmpty(localeName))
                        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(localeName);
                    result = job(target);
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(timeoutInSeconds > 0 ? timeoutInSeconds * 1000 : Timeout.Infinite))
            {
                lock (this)
                {
                    if (wrapper == target)
                    {
                        AppDomain.Unload(sandbox);
                        wrapper = null;
                    }
                }
                throw new TimeoutException($"The conversion did not end within {timeoutInSeconds} seconds and was stopped.");
            }
            error?.Throw();
            return result;
        }

        private PDFConverterWrapper GetWrapper()
        {
            lock (this)
            {
                if (wrapper == null)
                {
                    // CodeBase, not Location: a host that shadow-copies this assembly leaves the libraries behind.
                    string folder = Path.GetDirectoryName(new Uri(typeof(PDFConverterWrapper).Assembly.CodeBase).LocalPath);
                    sandbox = AppDomain.CreateDomain("CyviRelPDFConverter sandbox", null, new AppDomainSetup { ApplicationBase = folder });
                    wrapper = (PDFConverterWrapper)sandbox.CreateInstanceAndUnwrap(typeof(PDFConverterWrapper).Assembly.FullName, typeof(PDFConverterWrapper).FullName);
                }
                return wrapper;
            }
        }
    }
}
