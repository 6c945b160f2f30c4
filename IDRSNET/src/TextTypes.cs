/*
 * Byte codes for print style, 0 to 5; OCRA1 is 2 here but 14 in LanguageCategories.
 */
using IDRSNET;

namespace IDRSNET
{
    public class TextTypes
    {
        public const byte Normal = 0;
        public const byte DotMatrix = 1;
        public const byte OCRA1 = 2;
        public const byte OCRB1 = 3;
        public const byte E13B = 4;
        public const byte CMC7 = 5;
    }
}
