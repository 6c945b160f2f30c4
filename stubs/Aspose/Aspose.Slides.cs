// Stand-in for Aspose.Slides (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Slides
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.Slides", licenseName);
    }

    public enum SourceFormat { Ppt, Pptx, Odp }

    public class DocumentProperties
    {
        private readonly Dictionary<string, object> customProperties = new Dictionary<string, object>();
        public int CountOfCustomProperties => customProperties.Count;
        public string GetCustomPropertyName(int index) => customProperties.Keys.ElementAt(index);
        public object this[string name] { get => customProperties[name]; set => customProperties[name] = value; }
    }

    public class Presentation
    {
        public Presentation(string fileName) { }
        public SourceFormat SourceFormat { get; }
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public void Save(string fileName, Export.SaveFormat format, Export.PdfOptions options) { }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat { Pdf }

    public enum PdfCompliance { Pdf15, PdfA1b }

    public class PdfOptions
    {
        public PdfCompliance Compliance { get; set; }
    }
}
