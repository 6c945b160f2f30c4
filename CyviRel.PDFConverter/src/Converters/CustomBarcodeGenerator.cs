using Aspose.Words.Fields;

namespace CyviRel.PDFConverter.Converters
{
    /// <summary>
    /// The barcode generator that the Word converter hands to Aspose.Words for the barcode fields of
    /// a document; QR codes are drawn larger by the scaling factor so that they read better.
    /// </summary>
    internal class CustomBarcodeGenerator : IBarcodeGenerator
    {
        public CustomBarcodeGenerator(float qrScalingFactor)
        {
            QRScalingFactor = qrScalingFactor;
        }

        public float QRScalingFactor { get; }
    }
}
