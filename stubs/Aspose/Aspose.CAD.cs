// Stand-in for Aspose.CAD (paid library, not to be had): the types and members that CyviRel.PDFConverter's
// converters call, with plain bodies. License.SetLicense always refuses, so no conversion gets past it.
using System;
using System.Collections.Generic;

namespace Aspose.CAD
{
    public class License
    {
        public void SetLicense(string licenseName) => throw Licensing.Refuse("Aspose.CAD", licenseName);
    }

    public struct Color
    {
        public static Color White => new Color();
    }

    public class Image : IDisposable
    {
        /// <summary>
        /// Load ignores the file and returns an empty Image, unlike Aspose.CAD, which reads the
        /// drawing and returns a CadImage for CAD files, so casting the result to CadImage throws
        /// here.
        /// </summary>
        public static Image Load(string fileName) => new Image();
        public int Width { get; }
        public int Height { get; }
        public void Save(string fileName, ImageOptions.PdfOptions options) { }
        public void Dispose() { }
    }
}

namespace Aspose.CAD.ImageOptions
{
    public enum CadDrawTypeMode { UseObjectColor }

    public class CadRasterizationOptions
    {
        public float PageWidth { get; set; }
        public float PageHeight { get; set; }
        public bool AutomaticLayoutsScaling { get; set; }
        public FileFormats.Cad.ScaleType ScaleMethod { get; set; }
        public Color BackgroundColor { get; set; }
        public CadDrawTypeMode DrawType { get; set; }
        public string[] Layouts { get; set; }
    }

    public class PdfOptions
    {
        public CadRasterizationOptions VectorRasterizationOptions { get; set; }
    }
}

namespace Aspose.CAD.FileFormats.Cad
{
    public enum ScaleType { GrowToFit }

    public class CadImage : Image
    {
        public Dictionary<string, CadObjects.CadLayout> Layouts { get; } = new Dictionary<string, CadObjects.CadLayout>();
        public CadObjects.CadLayout ActivePage { get; }
        public List<CadObjects.CadEntityBase> Entities { get; } = new List<CadObjects.CadEntityBase>();
    }
}

namespace Aspose.CAD.FileFormats.Cad.CadObjects
{
    public class CadLayout
    {
        public string LayoutName { get; }
        public string BlockTableRecordHandle { get; }
    }

    public class CadEntityBase
    {
        public string SoftOwner { get; }
    }

    public class CadViewport : CadEntityBase
    {
        public int ViewPortId { get; }
    }
}
