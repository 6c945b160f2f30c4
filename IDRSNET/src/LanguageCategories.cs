/*
 * Byte codes for groups of languages and special fonts, numbered 0 to 18 without gaps.
 */
using IDRSNET;

namespace IDRSNET
{
    public class LanguageCategories
    {
        /// <summary>
        /// Count is 19, one past the highest code (Farsi = 18), so 0 to Count - 1 covers every
        /// category.
        /// </summary>
        public const int Count = 19;

        public const byte A = 0;
        public const byte B = 1;
        public const byte C = 2;
        public const byte D = 3;
        public const byte E = 4;
        public const byte F = 5;
        public const byte G = 6;
        public const byte H = 7;
        public const byte I = 8;
        public const byte J = 9;
        public const byte K = 10;
        public const byte L = 11;
        public const byte CMC7 = 12;
        public const byte E13B = 13;
        public const byte OCRA1 = 14;
        public const byte OCRB1 = 15;
        public const byte Numeric = 16;
        public const byte Arabic = 17;
        public const byte Farsi = 18;
    }
}
