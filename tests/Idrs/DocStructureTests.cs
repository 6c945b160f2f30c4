/*
 * Engine document structures are laid out in unmanaged memory through Native, the DocLine, DocPage
 * and collection wrappers are built over them, and the memory is freed before any assertion. Every
 * value checked therefore had to be copied when the wrapper was built. The tests also check which
 * fields map to which properties, the order of zones and colour bytes, and what zero-filled or
 * negative counts produce.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using IDRS;
using IDRSNET;
using Xunit;

namespace Tests.Idrs
{
    /// <summary>The read-only document views, built over structures the test fills.</summary>
    public class DocStructureTests
    {
        [Fact]
        public void LineCopiesItsWordsAndBlobs()
        {
            DocLine line;
            using (var native = new Native())
            {
                // Alloc zero-fills the block, so every field that is not set reads as 0 or null,
                // for example IsItalic.
                IntPtr blob = native.Alloc<IDRS_DOC_BLOB>();
                Native.Set<IDRS_DOC_BLOB>(blob, "iSolutionNum", 2);
                // There are two solutions, each a null-terminated UTF-16 string, and the wrapper
                // splits them into "ab" and "cde".
                Native.Set<IDRS_DOC_BLOB>(blob, "pszSolutions", native.Bytes(Encoding.Unicode.GetBytes("ab\0cde\0")));
                Native.Set<IDRS_DOC_BLOB>(blob, "puiConfidenceLevels", 90);
                // The expected levels 90 and -1 come from these two fields, one for each of the
                // two solutions.
                Native.Set<IDRS_DOC_BLOB>(blob, "puiMoreConfidenceLevels", -1);
                // The value 2 reads as IsBold true, so any nonzero value counts as set.
                Native.Set<IDRS_DOC_BLOB>(blob, "bIsBold", 2);
                IntPtr cleanup = native.Alloc<IDRS_RECT>(2);
                // Only the second rectangle is filled (top 5, left 6, bottom 7, right 8), so the
                // Tops read 0 and 5 and the second Right reads 8.
                Native.Rect<IDRS_RECT>(Native.At<IDRS_RECT>(cleanup, 1), "iTop", 5, 6, 7, 8);
                Native.Set<IDRS_DOC_BLOB>(blob, "pCleanupRects", cleanup);
                Native.Set<IDRS_DOC_BLOB>(blob, "iCleanupRectCount", 2);

                IntPtr words = native.Alloc<IDRS_DOC_WORD>(2);
                Native.Set<IDRS_DOC_WORD>(words, "pBlobs", blob);
                Native.Set<IDRS_DOC_WORD>(words, "iBlobCount", 1);
                Native.Rect<IDRS_DOC_WORD>(Native.At<IDRS_DOC_WORD>(words, 1), "rcCoordinates", 1, 2, 3, 4);
                // A count of -1 with a null pBlobs gives this word an empty Blobs collection.
                Native.Set<IDRS_DOC_WORD>(Native.At<IDRS_DOC_WORD>(words, 1), "iBlobCount", -1);

                IntPtr pLine = native.Alloc<IDRS_DOC_LINE>();
                Native.Set<IDRS_DOC_LINE>(pLine, "pWords", words);
                Native.Set<IDRS_DOC_LINE>(pLine, "iWordCount", 2);
                Native.Set<IDRS_DOC_LINE>(pLine, "iBaseline", 12);
                // Wrap calls the internal constructor whose first parameter is the pointer; the
                // using block then frees all of the native blocks.
                line = Native.Wrap<DocLine>(pLine);
            }

            // Read after the native memory is gone: everything was copied.
            Assert.Equal(12, line.Baseline);
            Assert.Equal(2, line.Words.Count);
            DocBlob b = line.Words[0].Blobs[0];
            Assert.Equal(new[] { "ab", "cde" }, b.Solutions.Cast<string>());
            Assert.Equal(new[] { 90, -1 }, b.ConfidenceLevels.Cast<int>());
            Assert.True(b.IsBold);
            Assert.False(b.IsItalic);
            Assert.Equal(new[] { 0, 5 }, b.DocBlobCleanupRectangles.Cast<IDRSRect>().Select(r => r.Top));
            Assert.Equal(8, b.DocBlobCleanupRectangles[1].Right);
            IDRSRect rc = line.Words[1].Coordinates;
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { rc.Top, rc.Left, rc.Bottom, rc.Right });
            Assert.Empty(line.Words[1].Blobs);
            // A zero-filled word gives an empty ParagraphTabulations collection.
            Assert.Empty(line.Words[1].ParagraphTabulations);
        }

        [Fact]
        public void PageListsZonesInDisplayOrderAndSectionsInArrayOrder()
        {
            DocPage page;
            using (var native = new Native())
            {
                IntPtr zones = native.Alloc<IDRS_DOC_ZONE>(3);
                IntPtr[] z = Enumerable.Range(0, 3).Select(i => Native.At<IDRS_DOC_ZONE>(zones, i)).ToArray();
                // The reading-order indexes 10, 11 and 12 make it possible to tell the zones apart
                // in each listing.
                for (int i = 0; i < 3; i++) Native.Set<IDRS_DOC_ZONE>(z[i], "iReadingOrderIndex", 10 + i);
                // Display order: zone 0, zone 2, zone 1.
                Native.Set<IDRS_DOC_ZONE>(z[0], "pNextZone", z[2]);
                // The chain ends at z[1] because its pNextZone stays null.
                Native.Set<IDRS_DOC_ZONE>(z[2], "pNextZone", z[1]);

                IntPtr cellStyle = native.Alloc<IDRS_DOC_CELL_STYLE>();
                Native.Set<IDRS_DOC_CELL_STYLE>(cellStyle, "bLeftBorder", 1);
                // The bytes 200, 100 and 50 land on the red field and the two bytes after it.
                // bTopBorder stays 0, so HasTopBorder is false even though a colour is set.
                Native.Set<IDRS_DOC_CELL_STYLE>(cellStyle, "iTopBorderR", 200, 100, 50);
                IntPtr cell = native.Alloc<IDRS_DOC_CELL>();
                // The field named iCellStyleID holds the pointer to the style block.
                Native.Set<IDRS_DOC_CELL>(cell, "iCellStyleID", cellStyle);
                Native.Set<IDRS_DOC_CELL>(cell, "iRowSpan", 3);
                Native.Set<IDRS_DOC_ZONE>(z[2], "pCells", cell);
                Native.Set<IDRS_DOC_ZONE>(z[2], "iCellNb", 1);

                IntPtr section = native.Alloc<IDRS_DOC_SECTION>();
                Native.Rect<IDRS_DOC_SECTION>(section, "rcCoordinates", 1, 2, 3, 4);
                Native.Set<IDRS_DOC_SECTION>(section, "pZones", zones);
                Native.Set<IDRS_DOC_SECTION>(section, "iZoneNb", 3);

                IntPtr fonts = native.Alloc<IDRS_DOC_FONT>(2);
                IntPtr font = Native.At<IDRS_DOC_FONT>(fonts, 1);
                Native.Set<IDRS_DOC_FONT>(font, "iSize", 40);
                // The names are null-terminated ASCII; font 0 stays zero-filled and reads as an
                // empty FontName.
                Native.Set<IDRS_DOC_FONT>(font, "szFamilyName", Encoding.ASCII.GetBytes("Swiss\0"));
                Native.Set<IDRS_DOC_FONT>(font, "szFontName", Encoding.ASCII.GetBytes("Arial\0"));
                Native.Set<IDRS_DOC_FONT>(font, "iAttributes", 5);
                Native.Set<IDRS_DOC_FONT>(font, "ucFamilyType", TypefaceFamilyTypes.Sansserif);

                IntPtr pPage = native.Alloc<IDRS_DOC_PAGE>();
                Native.Set<IDRS_DOC_PAGE>(pPage, "iResolution", 300);
                Native.Set<IDRS_DOC_PAGE>(pPage, "pFonts", fonts);
                Native.Set<IDRS_DOC_PAGE>(pPage, "iFontNb", 2);
                Native.Set<IDRS_DOC_PAGE>(pPage, "pSections", section);
                Native.Set<IDRS_DOC_PAGE>(pPage, "iSectionNb", 1);
                Native.Set<IDRS_DOC_PAGE>(pPage, "pZonesFirstToDisplay", z[0]);
                Native.Set<IDRS_DOC_PAGE>(pPage, "pZonesLastToDisplay", z[1]);
                // Page.Zones follows pNextZone from the first zone and yields 10, 12, 11, while
                // the section lists its zone array in place as 10, 11, 12.
                Native.Set<IDRS_DOC_PAGE>(pPage, "iZonesToDisplayNb", 3);
                page = Native.Wrap<DocPage>(pPage);
            }

            Assert.Equal(300, page.Resolution);
            Assert.Equal(new[] { 10, 12, 11 }, page.Zones.Cast<DocZone>().Select(zone => zone.ReadingOrderIndex));
            DocSection s = page.Sections[0];
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { s.Coordinates.Top, s.Coordinates.Left, s.Coordinates.Bottom, s.Coordinates.Right });
            Assert.Equal(new[] { 10, 11, 12 }, s.Zones.Cast<DocZone>().Select(zone => zone.ReadingOrderIndex));

            // In display order, index 1 is z[2], the zone that has the cell.
            DocCell c = page.Zones[1].Cells[0];
            Assert.Equal(3, c.RowSpan);
            Assert.True(c.Style.HasLeftBorder);
            Assert.False(c.Style.HasTopBorder);
            Assert.Equal(new byte[] { 200, 100, 50 }, new[] { c.Style.TopBorderColor.Red, c.Style.TopBorderColor.Green, c.Style.TopBorderColor.Blue });

            Assert.Equal("", page.Fonts[0].FontName);
            DocFont f = page.Fonts[1];
            Assert.Equal(new object[] { 40, "Swiss", "Arial", 5, TypefaceFamilyTypes.Sansserif },
                new object[] { f.Size, f.FamilyName, f.FontName, f.Attributes, f.FamilyType });
        }

        [Fact]
        public void ShapesAndTabulationsAreReadAtTheEnginesOffsets()
        {
            DocGeometricalShapeCollection shapes;
            DocParagraphTabulationCollection tabs;
            using (var native = new Native())
            {
                IntPtr shapeArray = native.Alloc<IDRS_DOC_GEOMETRICAL_SHAPE>(2);
                IntPtr shape = Native.At<IDRS_DOC_GEOMETRICAL_SHAPE>(shapeArray, 1);
                // The skew angle is written as raw double bits at byte offset 16, not through a
                // field name.
                Marshal.WriteInt64(shape, 16, BitConverter.DoubleToInt64Bits(1.5));
                Native.Set<IDRS_DOC_GEOMETRICAL_SHAPE>(shape, "iHeight", 20);
                Native.Set<IDRS_DOC_GEOMETRICAL_SHAPE>(shape, "iWidth", 30);
                // The type byte is followed by 10, 20 and 200, and these read as Blue 10, Green 20
                // and Red 200, so the colour bytes are stored blue first.
                Native.Set<IDRS_DOC_GEOMETRICAL_SHAPE>(shape, "ucShapeType", GeometricalShapeTypes.Vertical, 10, 20, 200);
                // Passing two arguments selects the constructor that takes a pointer and an
                // element count.
                shapes = Native.Wrap<DocGeometricalShapeCollection>(shapeArray, 2);

                IntPtr tab = native.Alloc<IDRS_DOC_PARAGRAPH_TABULATION>(2);
                Native.Set<IDRS_DOC_PARAGRAPH_TABULATION>(Native.At<IDRS_DOC_PARAGRAPH_TABULATION>(tab, 1), "iStopValue", 720);
                // The align and leader values sit in consecutive bytes, starting at ucAlign.
                Native.Set<IDRS_DOC_PARAGRAPH_TABULATION>(Native.At<IDRS_DOC_PARAGRAPH_TABULATION>(tab, 1), "ucAlign", HAlignTypes.Left, TabLeaderTypes.Hyphen);
                tabs = Native.Wrap<DocParagraphTabulationCollection>(tab, 2);
            }

            DocGeometricalShape s = shapes[1];
            Assert.Equal(1.5, s.SkewAngle);
            Assert.Equal(new[] { 20, 30 }, new[] { s.Height, s.Width });
            Assert.Equal(GeometricalShapeTypes.Vertical, s.ShapeType);
            Assert.Equal(new byte[] { 200, 20, 10 }, new[] { s.Color.Red, s.Color.Green, s.Color.Blue });
            // The first tabulation is zero-filled, so its stop value reads 0.
            Assert.Equal(new[] { 0, 720 }, tabs.Cast<DocParagraphTabulation>().Select(t => t.StopValue));
            Assert.Equal(new byte[] { HAlignTypes.Left, TabLeaderTypes.Hyphen }, new[] { tabs[1].AlignType, tabs[1].TabLeader });
        }
    }
}
