/*
 * Integer codes naming each bar code symbology, numbered 1 to 31 plus Any. They are plain
 * sequential values, not bit flags, so two types can't be merged with OR: EAN_13 | EAN_8 gives 3,
 * which is EAN_5.
 */
using IDRSNET;

namespace IDRSNET
{
    public class BarCodeTypes
    {
        public const int EAN_13 = 1;
        public const int EAN_8 = 2;
        public const int EAN_5 = 3;
        public const int EAN_2 = 4;
        public const int MSI = 5;
        public const int MSIPH = 6;
        public const int UPCA = 7;
        public const int UPCE = 8;
        public const int CODABAR = 9;
        public const int I2OF5 = 10;
        public const int D2OF5 = 11;
        public const int CODE_39 = 12;
        public const int CODE_39_EXT = 13;
        public const int CODE_39_HIBC = 14;
        public const int CODE_93 = 15;
        public const int CODE_128 = 16;
        public const int PDF417 = 17;
        public const int POSTNET = 18;
        public const int POSTNET_32 = 19;
        public const int POSTNET_52 = 20;
        public const int POSTNET_62 = 21;
        public const int PATCHCODE = 22;
        public const int UCC_128 = 23;
        public const int UPCE_EXT = 24;
        public const int IATA2OF5 = 25;
        public const int DATALOGIC2OF5 = 26;
        public const int REVERSE2OF5 = 27;
        public const int OUT_OF_SPEC_CODE_39 = 28;
        public const int OUT_OF_SPEC_CODE_128 = 29;
        public const int OUT_OF_SPEC_CODABAR = 30;
        public const int QR_CODE = 31;
        /// <summary>
        /// Any is 32, one past the last symbology, and no code uses 0.
        /// </summary>
        public const int Any = 32;
    }
}
