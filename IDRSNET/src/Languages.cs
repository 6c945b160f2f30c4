/*
 * Integer codes for each recognition language, plus special fonts, digit-only sets and None,
 * numbered 0 to 136 with every value used once. Count and MixLimit are limits, not language codes.
 * These codes use a different numbering from LanguageCategories, so the two sets can't be swapped.
 */
using IDRSNET;

namespace IDRSNET
{
    public class Languages
    {
        /// <summary>
        /// Count is 137, one past the highest code (UzbekLatin = 136), so a loop from 0 to Count -
        /// 1 visits each code once.
        /// </summary>
        public const int Count = 137;
        /// <summary>
        /// MixLimit is 8, the same number as Norwegian, so the two can't be told apart once passed
        /// as a plain int.
        /// </summary>
        public const int MixLimit = 8;

        /// <summary>
        /// English is 0, the default of an int field, so an unset language value reads as English
        /// rather than None.
        /// </summary>
        public const int English = 0;
        public const int German = 1;
        public const int French = 2;
        public const int Spanish = 3;
        public const int Italian = 4;
        public const int British = 5;
        public const int Swedish = 6;
        public const int Danish = 7;
        public const int Norwegian = 8;
        public const int Dutch = 9;
        public const int Portuguese = 10;
        public const int Brazilian = 11;
        public const int Galician = 12;
        public const int Icelandic = 13;
        public const int Greek = 14;
        public const int Czech = 15;
        public const int Hungarian = 16;
        public const int Polish = 17;
        public const int Romanian = 18;
        public const int Slovak = 19;
        public const int Croatian = 20;
        public const int Serbian = 21;
        public const int Slovenian = 22;
        public const int Luxemburgh = 23;
        public const int Finnish = 24;
        public const int Turkish = 25;
        public const int Russian = 26;
        public const int Byelorussian = 27;
        public const int Ukrainian = 28;
        public const int Macedonian = 29;
        public const int Bulgarian = 30;
        public const int Estonian = 31;
        public const int Lithuanian = 32;
        public const int Afrikaans = 33;
        public const int Albanian = 34;
        public const int Catalan = 35;
        public const int IrishGaelic = 36;
        public const int ScottishGaelic = 37;
        public const int Basque = 38;
        public const int Breton = 39;
        public const int Corsican = 40;
        public const int Frisian = 41;
        public const int Nynorsk = 42;
        public const int Indonesian = 43;
        public const int Malay = 44;
        public const int Swahili = 45;
        public const int Tagalog = 46;
        /// <summary>
        /// Japanese, Korean and the two Chinese codes sit together at 47 to 50.
        /// </summary>
        public const int Japanese = 47;
        public const int Korean = 48;
        public const int SimplifiedChinese = 49;
        public const int TraditionalChinese = 50;
        public const int Quecha = 51;
        public const int Aymara = 52;
        public const int Faroese = 53;
        public const int Friulan = 54;
        public const int Greenlandic = 55;
        public const int HaitianCreole = 56;
        public const int RhaetoRoman = 57;
        public const int Sardinian = 58;
        public const int Kurdish = 59;
        public const int Cebuano = 60;
        public const int Bemba = 61;
        public const int Chamoro = 62;
        public const int Fijan = 63;
        public const int Ganda = 64;
        public const int Hani = 65;
        public const int Ido = 66;
        public const int Interlingua = 67;
        public const int Kicongo = 68;
        public const int Kinyarwanda = 69;
        public const int Malagasy = 70;
        public const int Maori = 71;
        public const int Mayan = 72;
        public const int Minangkabau = 73;
        public const int Nahuatl = 74;
        public const int Nyanja = 75;
        public const int Rundi = 76;
        public const int Samoan = 77;
        public const int Shona = 78;
        public const int Somali = 79;
        public const int Sotho = 80;
        public const int Sundanese = 81;
        public const int Tahitian = 82;
        public const int Tonga = 83;
        public const int Tswana = 84;
        public const int Wolof = 85;
        public const int Xhosa = 86;
        public const int Zapotec = 87;
        public const int Javanese = 88;
        public const int PidginNigeria = 89;
        public const int Occitan = 90;
        public const int Manx = 91;
        public const int TokPisin = 92;
        public const int Bislama = 93;
        public const int Hiligaynon = 94;
        public const int Kapampangan = 95;
        public const int Balinese = 96;
        public const int Bikol = 97;
        public const int Ilocano = 98;
        public const int Madurese = 99;
        public const int Waray = 100;
        /// <summary>
        /// None is 101, in the middle of the range rather than at 0 or at the end, so a loop over
        /// all codes includes it.
        /// </summary>
        public const int None = 101;
        /// <summary>
        /// SerbianLatin 102 is a separate code from Serbian 21, just as BosnianLatin 129 and
        /// BosnianCyrillic 130 are separate from each other.
        /// </summary>
        public const int SerbianLatin = 102;
        public const int Latin = 103;
        public const int Latvian = 104;
        public const int Hebrew = 105;
        /// <summary>
        /// Codes 106 to 114 name special fonts and digit-only sets rather than languages; CMC7 is
        /// 106 here, while LanguageCategories.CMC7 is 12.
        /// </summary>
        public const int CMC7 = 106;
        public const int E13BOptical = 107;
        public const int OCRA1Alphanumeric = 108;
        public const int OCRA1Eurobanking = 109;
        public const int OCRA1Numeric = 110;
        public const int OCRB1Alphanumeric = 111;
        public const int OCRB1Eurobanking = 112;
        public const int OCRB1Numeric = 113;
        public const int Numeric = 114;
        public const int Esperanto = 115;
        public const int Maltese = 116;
        public const int Zulu = 117;
        public const int Afaan = 118;
        public const int Asturian = 119;
        public const int Azeri = 120;
        public const int Luba = 121;
        public const int Papiamento = 122;
        public const int Tatar = 123;
        public const int Turkmen = 124;
        public const int Welsh = 125;
        /// <summary>
        /// Arabic 126 and Farsi 127 likewise differ from their category codes, 17 and 18.
        /// </summary>
        public const int Arabic = 126;
        public const int Farsi = 127;
        public const int Mexican = 128;
        public const int BosnianLatin = 129;
        public const int BosnianCyrillic = 130;
        public const int Moldovan = 131;
        /// <summary>
        /// GermanSwitzerland is 133 and Tetum is 132, although they are listed in reverse order;
        /// the values stay unique and leave no gap.
        /// </summary>
        public const int GermanSwitzerland = 133;
        public const int Tetum = 132;
        /// <summary>
        /// The last three codes run from 134 to 136, ending the range that Count covers.
        /// </summary>
        public const int KazakhCyrillic = 134;
        public const int MongolianCyrillic = 135;
        public const int UzbekLatin = 136;
    }
}
