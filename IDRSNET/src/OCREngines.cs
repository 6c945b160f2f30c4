/*
 * Integer codes selecting an engine: DRSOCR is 0, DRSICR is 1 and BarCode is 2.
 */
using IDRSNET;

namespace IDRSNET
{
    public class OCREngines
    {
        public const int DRSOCR = 0;
        public const int DRSICR = 1;
        public const int BarCode = 2;
    }
}
