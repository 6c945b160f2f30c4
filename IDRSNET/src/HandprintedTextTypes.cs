/*
 * Byte codes telling whether handprinted characters are spaced (0) or contiguous (1).
 */
using IDRSNET;

namespace IDRSNET
{
    public class HandprintedTextTypes
    {
        public const byte Spaced = 0;
        public const byte Contiguous = 1;
    }
}
