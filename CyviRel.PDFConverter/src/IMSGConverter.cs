/*
 * A COM-visible interface with a fixed GUID for MSG conversion, message property lookup and
 * HTML-to-text conversion. It differs from IMSGFormatConverter by taking no source extension and
 * returning a bool from the conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace CyviRel.PDFConverter
{
    [Guid("B1A5F755-0B6B-545D-A3CF-78B490C1AA08")]
    [ComVisible(true)]
    public interface IMSGConverter
    {
        bool ConvertFileToMSG(string srcFilePath, string destFilePath, bool removeAttachments, bool storeAttachmentsToTempLocation, out bool includesAttachments, out string destAttachments, out string subject);
        void GetMessagePropertyValue(string srcFilePath, string messageProperty, out string messagePropertyValue);
        void ConvertHTMLToPlainText(string htmlText, out string plainText);
    }
}
