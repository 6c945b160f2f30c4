// Stand-in for Aspose.Email (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System.Collections.Generic;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Email", licenseName);
    }

    public abstract class LoadOptions
    {
        public bool PreserveEmbeddedMessageFormat { get; set; }
    }

    public class EmlLoadOptions : LoadOptions { }

    public class EmlxLoadOptions : LoadOptions { }

    public class MhtmlLoadOptions : LoadOptions { }

    public class MsgLoadOptions : LoadOptions { }

    public abstract class SaveOptions { }

    public class MhtSaveOptions : SaveOptions { }

    public class MsgSaveOptions : SaveOptions
    {
        public static MsgSaveOptions DefaultMsgUnicode => new MsgSaveOptions();
        public bool PreserveOriginalDates { get; set; }
    }

    public class LinkedResourceCollection
    {
        public int Count { get; }
    }

    public class Attachment
    {
        public string Name { get; }
        public bool IsEmbeddedMessage { get; }
        public void Save(Stream stream) { }
        public void Save(string fileName) { }
    }

    public class MailMessage
    {
        /// <summary>
        /// Both overloads ignore their source and return an empty message with no subject, body or
        /// attachments, whereas Aspose.Email parses the file or stream.
        /// </summary>
        public static MailMessage Load(string fileName, LoadOptions options) => new MailMessage();
        public static MailMessage Load(Stream stream, LoadOptions options) => new MailMessage();
        public string Subject { get; set; }
        public string Body { get; set; }
        public string HtmlBody { get; set; }
        public LinkedResourceCollection LinkedResources { get; } = new LinkedResourceCollection();
        public List<Attachment> Attachments { get; } = new List<Attachment>();
        public string GetHtmlBodyText(bool simplifiedText) => "";
        /// <summary>
        /// Writes nothing here, unlike the library.
        /// </summary>
        public void Save(string fileName, SaveOptions options) { }
    }
}
