/*
 * Byte codes for character spacing; Unknown is 2 here, not 0.
 */
using IDRSNET;

namespace IDRSNET
{
    public class TextSpacings
    {
        public const byte Fixed = 0;
        public const byte Proportional = 1;
        public const byte Unknown = 2;
    }
}
