/*
 * Bit flags for the directions a bar code may be read in, combined with bitwise OR.
 */
using IDRSNET;

namespace IDRSNET
{
    public class BarCodeDirections
    {
        public const byte LeftToRight = 0x01;
        public const byte RightToLeft = 0x02;
        public const byte TopToBottom = 0x04;
        public const byte BottomToTop = 0x08;
        /// <summary>
        /// Any is 1 | 2 | 4 | 8 = 0x0F, with every direction bit set.
        /// </summary>
        public const byte Any = LeftToRight | RightToLeft | TopToBottom | BottomToTop;
    }
}
