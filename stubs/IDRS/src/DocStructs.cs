// Stands in for the native IDRS OCR engine: the structures of its recognised document, with the
// fields that IDRSNET reads (by name, or by byte offset where IDRSNET reads them that way).
using System.Runtime.InteropServices;

namespace IDRS
{
	// Read as four ints: Top, Left, Bottom, Right.
	public struct IDRS_RECT
	{
		public int iTop;
		public int iLeft;
		public int iBottom;
		public int iRight;
	}

	public struct IDRS_POINT
	{
		public int x;
		public int y;
	}

	public struct IDRS_VECTOR
	{
		public IDRS_POINT ptStart;
		public IDRS_POINT ptEnd;
	}

	// Blue first.
	public struct IDRS_COLOR
	{
		public byte ucBlue;
		public byte ucGreen;
		public byte ucRed;
	}

	public unsafe struct IDRS_DOC_PAGE
	{
		public int iPageHeight;
		public int iPageWidth;
		public int iMarginTop;
		public int iMarginBottom;
		public int iMarginLeft;
		public int iMarginRight;
		public int iResolution;
		public int iMainLanguage;
		public IDRS_DOC_FONT* pFonts;
		public int iFontNb;
		public IDRS_DOC_PARAGRAPH_STYLE* pParagraphStyles;
		public int iParagraphStyleNb;
		public IDRS_DOC_CELL_STYLE* pCellStyles;
		public int iCellStyleNb;
		public IDRS_DOC_SECTION* pSections;
		public int iSectionNb;
		public IDRS_DOC_GEOMETRICAL_SHAPE* pGeometricalShapes;
		public int iGeometricalShapeNb;
		public IDRS_DOC_ZONE* pZonesFirstToDisplay;
		public IDRS_DOC_ZONE* pZonesLastToDisplay;
		public int iZonesToDisplayNb;
	}

	// The rectangle comes first: IDRSNET reads a section as a rectangle.
	public unsafe struct IDRS_DOC_SECTION
	{
		public IDRS_RECT rcCoordinates;
		public IDRS_DOC_COLUMN* pColumns;
		public int iColumnNb;
		public IDRS_DOC_ZONE* pZones;
		public int iZoneNb;
	}

	// IDRSNET reads a column as a rectangle.
	public struct IDRS_DOC_COLUMN
	{
		public IDRS_RECT rcCoordinates;
	}

	public unsafe struct IDRS_DOC_ZONE
	{
		public byte bZoneType;
		public byte bTextDirection;
		public IDRS_DOC_FLOWING_PARAGRAPH* pFlowingParagraphs;
		public int iFlowingParagraphNb;
		public IDRS_DOC_CELL* pCells;
		public int iCellNb;
		public IDRS_DOC_LINE* pLines;
		public int iLineNb;
		public IDRS_DOC_COLUMN* pColumn;
		public IDRS_POINT* pPoints;
		public int iPointNb;
		public IDRS_RECT rcCoordinates;
		public int iReadingOrderIndex;
		public IDRS_DOC_ZONE* pNextZone;
	}

	public unsafe struct IDRS_DOC_FLOWING_PARAGRAPH
	{
		public IDRS_DOC_PARAGRAPH* pParagraphs;
		public int iParagraphCount;
		public IDRS_RECT rcCoordinates;
		public IDRS_DOC_PARAGRAPH_STYLE* iStyleID;
	}

	public unsafe struct IDRS_DOC_PARAGRAPH
	{
		public IDRS_DOC_LINE* pLines;
		public int iLineCount;
		public IDRS_RECT rcCoordinates;
		public IDRS_DOC_PARAGRAPH_STYLE* iStyleID;
	}

	public unsafe struct IDRS_DOC_LINE
	{
		public IDRS_DOC_WORD* pWords;
		public int iWordCount;
		public IDRS_RECT rcCoordinates;
		public int iBaseline;
	}

	public unsafe struct IDRS_DOC_WORD
	{
		public IDRS_DOC_BLOB* pBlobs;
		public int iBlobCount;
		public IDRS_RECT rcCoordinates;
		public IDRS_DOC_PARAGRAPH_TABULATION* pParaAbsoluteTabulations;
		public int iParaAbsoluteTabulationCount;
	}

	public unsafe struct IDRS_DOC_BLOB
	{
		// Solutions: consecutive null-terminated UTF-16 strings.
		public int iSolutionNum;
		public byte* pszSolutions;
		// One confidence level per solution, held inline from here on.
		public uint puiConfidenceLevels;
		public fixed uint puiMoreConfidenceLevels[9];
		public IDRS_RECT rcCoordinates;
		public int bIsUnderlined;
		public int bIsBold;
		public int bIsItalic;
		public int bIsFixedFont;
		public int bIsDropCapital;
		public int bIsSupscript;
		public int bIsSubscript;
		public int bIsUnderlineStart;
		public int bIsUnderlineEnd;
		public byte ucTextDirection;
		public int iLanguage;
		public IDRS_DOC_FONT* iFontID;
		public byte iForegroundR;
		public byte iForegroundG;
		public byte iForegroundB;
		public byte iBackgroundR;
		public byte iBackgroundG;
		public byte iBackgroundB;
		public int iBaseline;
		public IDRS_RECT* pCleanupRects;
		public int iCleanupRectCount;
	}

	public unsafe struct IDRS_DOC_CELL
	{
		public IDRS_DOC_LINE* pLines;
		public int iLineCount;
		public IDRS_RECT rcCoordinates;
		public IDRS_DOC_CELL_STYLE* iCellStyleID;
		public int iFirstCol;
		public int iColSpan;
		public int iFirstRow;
		public int iRowSpan;
	}

	public unsafe struct IDRS_DOC_CELL_STYLE
	{
		public byte ucHAlign;
		public byte ucVAlign;
		public int iLeftPadding;
		public int iRightPadding;
		public int bTopBorder;
		public int bLeftBorder;
		public int bBottomBorder;
		public int bRightBorder;
		public IDRS_DOC_FONT* iFontID;
		public byte iBackgroundR, iBackgroundG, iBackgroundB;
		public byte iTopBorderR, iTopBorderG, iTopBorderB;
		public byte iLeftBorderR, iLeftBorderG, iLeftBorderB;
		public byte iBottomBorderR, iBottomBorderG, iBottomBorderB;
		public byte iRightBorderR, iRightBorderG, iRightBorderB;
		public int iTopBorderWidth;
		public int iLeftBorderWidth;
		public int iBottomBorderWidth;
		public int iRightBorderWidth;
	}

	// IDRSNET reads a font by byte offset: size 0, stretch 4, family name 8, font name 58,
	// attributes 108, family type 112.
	public unsafe struct IDRS_DOC_FONT
	{
		public int iSize;
		public int iStretch;
		public fixed sbyte szFamilyName[50];
		public fixed sbyte szFontName[50];
		public int iAttributes;
		public byte ucFamilyType;
	}

	// IDRSNET reads a style by byte offset, in the engine's 32-bit layout: its pointers (font,
	// drop-cap font, tabulations) are 4-byte slots.
	[StructLayout(LayoutKind.Explicit, Size = 52)]
	public struct IDRS_DOC_PARAGRAPH_STYLE
	{
		[FieldOffset(0)] public byte ucAlign;
		[FieldOffset(4)] public int iTopMargin;
		[FieldOffset(8)] public int iLeftMargin;
		[FieldOffset(12)] public int iRightMargin;
		[FieldOffset(16)] public int iBottomMargin;
		[FieldOffset(20)] public int iLineHeight;
		[FieldOffset(24)] public int pFont;
		[FieldOffset(28)] public int pFontDropCap;
		[FieldOffset(32)] public IDRS_COLOR clrForeground;
		[FieldOffset(35)] public IDRS_COLOR clrBackground;
		[FieldOffset(40)] public int iFirstLineIndent;
		[FieldOffset(44)] public int pTabulations;
		[FieldOffset(48)] public int iTabulationCount;
	}

	// IDRSNET reads a tabulation by byte offset: stop 0, reserved 4, align 8, leader 9.
	public struct IDRS_DOC_PARAGRAPH_TABULATION
	{
		public int iStopValue;
		public int iReserved;
		public byte ucAlign;
		public byte ucTabLeader;
	}

	// IDRSNET reads a shape by byte offset: rectangle 0, skew 16, height 24, width 28, centre 32,
	// type 40, colour 41 (blue first).
	public struct IDRS_DOC_GEOMETRICAL_SHAPE
	{
		public IDRS_RECT rcCoordinates;
		public double dSkewAngle;
		public int iHeight;
		public int iWidth;
		public IDRS_POINT ptCenter;
		public byte ucShapeType;
		public IDRS_COLOR clrShape;
	}
}
