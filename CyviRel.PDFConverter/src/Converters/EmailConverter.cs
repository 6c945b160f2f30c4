using System;
using System.Collections.Generic;
using System.IO;
using Aspose.CAD;
using Aspose.Words;
using Aspose.Cells;
using Aspose.Slides;
using Aspose.Email;
using Newtonsoft.Json.Linq;
using CyviRelAPI;
using MailMessage = Aspose.Email.MailMessage;
using LoadOptions = Aspose.Email.LoadOptions;

namespace CyviRel.PDFConverter.Converters {
    internal class EmailConverter : IFileFormatConverter, IMSGFormatConverter {

        private readonly WordConverter wordConverter = new WordConverter();
        
        private bool mLicenseForAsposeEmailSet = false;

        public ConversionSupportLevel ConvertToPDF(string srcFilePath, string srcExtension, string destFilePath,
            PDFOptions pdfOptions, bool bypassMaxSize, Vault vaultOptionalNotUsed, ObjVer objverOptionalNotUsed, bool updatePropertiesNotUsed, Common.Settings.ImmutableNode settings = null, string originalFileName = null) {

            if (!mLicenseForAsposeEmailSet) {
                new Aspose.Email.License().SetLicense("Aspose.Total.lic");

                // we've already notified the 3rd party issuer of this event..
                mLicenseForAsposeEmailSet = true;
            }

            // 10 << 20 = 10,485,760 bytes. The "Email" settings node is read only when settings
            // are supplied.
            const long defaultMaxFileSizeBytes = 10 << 20;  // 10 MB
            long maxSrcFileSizeBytes = defaultMaxFileSizeBytes;

            if (settings != null) {

                // the file size limit check..
                var converterSettings = settings.GetNode("Email");
                maxSrcFileSizeBytes = converterSettings.GetValue("MaxSourceFileSizeInBytes", maxSrcFileSizeBytes);
            }

            FileInfo srcFileInfo;
            try {
                srcFileInfo = new FileInfo(srcFilePath);
            }
            catch (Exception ex) {
                throw new ApplicationException("The source file information couldn't be read. " + ex.Message, ex);
            }

            // check the maximum file size for source documents before conversion..
            if (!bypassMaxSize && srcFileInfo.Length > maxSrcFileSizeBytes)
                throw new ApplicationException($"The size of the file ({srcFileInfo.Length} bytes) exceeds the maximum file size ({maxSrcFileSizeBytes} bytes) specified for e-mail conversions.");

            LoadOptions loadOptions;
            switch (srcExtension.ToLowerInvariant()) {
                case "eml":
                    loadOptions = new EmlLoadOptions();
                    break;

                case "emlx":
                    loadOptions = new EmlxLoadOptions();
                    break;

                case "mht":
                    loadOptions = new MhtmlLoadOptions();
                    break;

                case "msg":
                    loadOptions = new MsgLoadOptions();
                    break;

                default:
                    throw new ArgumentException("Unknown format: " + srcExtension);
            }

            var message = MailMessage.Load(srcFilePath, loadOptions);

            // pump the email message out as an MHT..
            string tempMHtFilePath = Path.GetTempFileName();

            try {
                message.Save(tempMHtFilePath, new MhtSaveOptions());

                // The intermediate MHT is rendered by the Words converter. The original size check
                // was already done here, and bypassMaxSize is passed on with the same settings.
                return wordConverter.ConvertToPDF(tempMHtFilePath, "mht", destFilePath, pdfOptions,
                    bypassMaxSize, null, null, false, settings, null);
            }
            finally {
                // delete the temp file we've made..
                if (File.Exists(tempMHtFilePath))
                    File.Delete(tempMHtFilePath);
            }
        }


        public ConversionSupportLevel ConvertToMSG(string srcFilePath, string srcExtension, string destFilePath,
            bool removeAttachments, bool storeAttachmentsToTempLocation, out bool includesAttachments, out string destAttachments, out string subject) {

            includesAttachments = false;
            destAttachments = "";
            subject = "";

            // if c/p'ing to Outlook and the file is MSG itself, bypass the conversion round..
            if (srcExtension.Equals("msg", StringComparison.OrdinalIgnoreCase) 
                && !removeAttachments && !storeAttachmentsToTempLocation)
                return ConversionSupportLevel.Supported;

            if (!mLicenseForAsposeEmailSet) {
                new Aspose.Email.License().SetLicense("Aspose.Total.lic");

                // we've already notified the 3rd party issuer of this event..
                mLicenseForAsposeEmailSet = true;
            }
            
            LoadOptions loadOptions;
            switch (srcExtension.ToLowerInvariant()) {
                // EML and TMP should contain some EML content..
                case "eml":
                case "tmp":
                    loadOptions = new EmlLoadOptions();
                    break;

                case "msg":
                    loadOptions = new MsgLoadOptions();
                    break;

                default:
                    throw new ArgumentException("Unknown format: " + srcExtension);
            }

            // Keeps attached messages in their own format, so the attachment handler can re-save
            // them as MSG.
            loadOptions.PreserveEmbeddedMessageFormat = true;
            var message = MailMessage.Load(srcFilePath, loadOptions);

            // remove attachments from the msg..
            if (removeAttachments | storeAttachmentsToTempLocation) {

                var attNames = new List<string>();
                var attTempFileNames = new List<string>();

                // Linked resources such as inline images count as attachments before the file
                // attachments are examined.
                includesAttachments = message.LinkedResources.Count > 0;

                // do normal file attachments (Docs, samples, actual attachments, etc.)..
                HandleNormalAttachments(storeAttachmentsToTempLocation, loadOptions, ref message,
                                        ref attNames, ref attTempFileNames, ref includesAttachments);

                // drop the attachments from the message itself when requested..
                if (removeAttachments)
                    message.Attachments.Clear();

                // return the names/references to the attachments that are to be used
                // on the caller side for creating scripted uploads of them..
                if (attTempFileNames.Count > 0) {

                    JObject jsonObject = new JObject {
                        new JProperty("tempfiles", new JArray(attTempFileNames)),
                        new JProperty("filenames", new JArray(attNames)),
                    };

                    destAttachments = jsonObject.ToString();
                }
            }

            // otherwise just detect whether the message carries any attachments..
            else if (
                ( // attachments to handle..
                 (message.Attachments.Count > 1) ||

                 // some display images that usually are referenced in the body text..
                 (message.LinkedResources.Count > 0))

                 || (
                     // or any other embedded file..
                     message.Attachments.Count == 1 && !message.Attachments[0].Name.Equals("smime.p7s", StringComparison.OrdinalIgnoreCase)
                    )
            ) {
                includesAttachments = true;
            }

            // always convert EML and TMP files into MSG (even if there were no attachments - there could have been only a message body content)..
            if (removeAttachments || !srcExtension.Equals("msg", StringComparison.OrdinalIgnoreCase)) {

                // define that it may be unicode if applicable..
                var options = MsgSaveOptions.DefaultMsgUnicode;
                // Keeps the message's sent and received dates instead of the save time.
                options.PreserveOriginalDates = true;
                
                message.Save(destFilePath, options);
            }

            // Reports the subject of the loaded message for EML, TMP and MSG sources that were
            // processed.
            subject = message.Subject;
            return ConversionSupportLevel.Supported;
        }

        public void GetMessagePropertyValue(string srcFilePath, string srcExtension, string messageProperty, out string messagePropertyValue) {
            messagePropertyValue = "";

            if (!mLicenseForAsposeEmailSet) {
                new Aspose.Email.License().SetLicense("Aspose.Total.lic");

                // we've already notified the 3rd party issuer of this event..
                mLicenseForAsposeEmailSet = true;
            }

            LoadOptions loadOptions;
            switch (srcExtension.ToLowerInvariant()) {
                // EML and TMP should contain some EML content..
                case "eml":
                case "tmp":
                    loadOptions = new EmlLoadOptions();
                    break;

                case "msg":
                    loadOptions = new MsgLoadOptions();
                    break;

                default:
                    throw new ArgumentException("Unknown format: " + srcExtension);
            }

            loadOptions.PreserveEmbeddedMessageFormat = true;
            var message = MailMessage.Load(srcFilePath, loadOptions);

            // Property names are matched case-sensitively, and only "Subject" and "Body" are
            // accepted.
            switch (messageProperty) {
                case "Subject":
                    messagePropertyValue = message.Subject;
                    break;

                case "Body":
                    messagePropertyValue = message.Body;
                    break;

                default:
                    throw new ArgumentException("Unknown message property: " + messageProperty);
            }
        }

        public void ConvertHTMLToPlainText(string htmlText, out string plainText) {
            if (!mLicenseForAsposeEmailSet) {
                new Aspose.Email.License().SetLicense("Aspose.Total.lic");

                // we've already notified the 3rd party issuer of this event..
                mLicenseForAsposeEmailSet = true;
            }

            // The HTML is wrapped in an in-memory message so the library's HTML-to-text extraction
            // can be used on it.
            MailMessage msg = new MailMessage {
                HtmlBody = htmlText
            };
            plainText = msg.GetHtmlBodyText(true);

            return;
        }


        #region specific handlers

        private void HandleNormalAttachments(
            bool storeAttachmentsToTempLocation, LoadOptions loadOptions, 
            ref MailMessage message, ref List<string> attNames, 
            ref List<string> attTempFileNames, ref bool includesAttachments) {
            
            // second/pass attachment has to be processed by the Aspose Email API..
            for (int i = message.Attachments.Count - 1; i >= 0; i--) {
                
                var attachment = message.Attachments[i];
                
                var fullAttName = attachment.Name;

                // Embedded messages get a ".msg" name because they are re-saved as MSG below.
                if (attachment.IsEmbeddedMessage && !fullAttName.ToLowerInvariant().EndsWith(".msg"))
                    fullAttName += ".msg";

                // never include the digital S/MIME certificates as we're concerned of attachments visibility..
                if (!fullAttName.Equals("smime.p7s", StringComparison.OrdinalIgnoreCase)) {

                    // give a fallback name for attachments that are missing a proper identifier..
                    if (fullAttName.Length == 0 || fullAttName == "\\")
                        fullAttName = i.ToString();

                    includesAttachments = true;

                    // save content of attachments to a temp location..
                    if (storeAttachmentsToTempLocation) {
                        // The name is the temp folder plus "ATT" and a random name, with the
                        // random extension replaced by ".tmp".
                        string tempOutFileName = System.IO.Path.GetTempPath()
                                                + "ATT"
                                                + System.IO.Path.GetRandomFileName();
                        tempOutFileName = System.IO.Path.ChangeExtension(tempOutFileName, ".tmp");

                        // embedded messages are re-saved as MSG files..
                        if (attachment.IsEmbeddedMessage) {
                            // The embedded message is round-tripped through memory to re-save it
                            // as Unicode MSG. The position is reset so loading starts at the first
                            // byte.
                            MemoryStream msgStream = new MemoryStream();
                            attachment.Save(msgStream);
                            msgStream.Position = 0;

                            MailMessage embeddedMsg = MailMessage.Load(msgStream, loadOptions);
                            MsgSaveOptions options = MsgSaveOptions.DefaultMsgUnicode;
                            embeddedMsg.Save(tempOutFileName, options);
                        }
                        // ..and "native" attachments directly..
                        else {
                            attachment.Save(tempOutFileName);
                        }

                        attTempFileNames.Add(tempOutFileName);
                        attNames.Add(fullAttName);
                    }
                }
            }
        }

#endregion
    }
}
