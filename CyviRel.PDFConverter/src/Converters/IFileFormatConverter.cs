/*
 * Declares the internal contracts that the format-specific converters implement: one turns a
 * source file into a PDF, the other produces MSG output and reads message data. Each conversion
 * reports a ConversionSupportLevel, and MSG results such as attachments and subject come back
 * through out parameters.
 */
using CyviRel.Common.Settings;
using CyviRelAPI;

namespace CyviRel.PDFConverter.Converters
{
    public enum ConversionSupportLevel
    {
        NotSupported,
        Supported,
        PermissionsNotSupported
    }

    interface IFileFormatConverter
    {
        /// <summary>
        /// WordConverter requires vaultOptional and objverOptional to be non-null only when
        /// updateProperties is true and the loaded document is in a Microsoft Word format;
        /// otherwise both may be null.
        /// </summary>
        ConversionSupportLevel ConvertToPDF(string srcFilePath, string srcExtension, string destFilePath, PDFOptions pdfOptions, bool bypassMaxSize, Vault vaultOptional, ObjVer objverOptional, bool updateProperties, ImmutableNode settings = null, string originalFileName = null);
    }

    interface IMSGFormatConverter
    {
        ConversionSupportLevel ConvertToMSG(string srcFilePath, string srcExtension, string destFilePath, bool removeAttachments, bool storeAttachmentsToTempLocation, out bool includesAttachments, out string destAttachments, out string subject);
        void GetMessagePropertyValue(string srcFilePath, string srcExtension, string messageProperty, out string messagePropertyValue);
        void ConvertHTMLToPlainText(string htmlText, out string plainText);
    }
}
