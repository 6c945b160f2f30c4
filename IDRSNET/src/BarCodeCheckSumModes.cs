/*
 * Byte codes 0 to 3, each naming one check-sum handling mode; pick one rather than combining them.
 */
using IDRSNET;

namespace IDRSNET
{
    public class BarCodeCheckSumModes
    {
        public const byte Disable = 0;
        public const byte EnableStrip = 1;
        public const byte EnableNoStrip = 2;
        public const byte Automatic = 3;
    }
}
