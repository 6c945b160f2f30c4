/*
 * Byte codes for text direction, with Unknown at 0; RightToLeft is 3 here but 0x02 in
 * BarCodeDirections.
 */
using IDRSNET;

namespace IDRSNET
{
    public class TextDirections
    {
        public const byte Unknown = 0;
        public const byte LeftToRight = 1;
        public const byte TopToBottom = 2;
        public const byte RightToLeft = 3;
    }
}
