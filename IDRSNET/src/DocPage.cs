namespace IDRSNET
{
	/// <summary>
	/// Managed copy of a recognized page layout; every field is read once at construction and
	/// exposed read-only.
	/// </summary>
	public class DocPage
	{
		private int					_iPageHeight;							//page height in pixels
		private int					_iPageWidth;							//page width in pixels
		private int					_iMarginTop;							//top margin in pixels
		private int					_iMarginBottom;							//bottom margin in pixels
		private int					_iMarginLeft;							//left margin in pixels
		private int					_iMarginRight;							//right margin in pixels
		/// <summary>
		/// Pixels per inch, so pixel sizes convert to inches by dividing; a 2550 pixel width at 300
		/// gives 8.5 inches.
		/// </summary>
		private int					_iResolution;							//image resolution in pixels per inch
		private int					_iMainLanguage;							//see LanguageTypes for details
		private DocFontCollection					_colFonts;					//array with fonts used in page
		private DocParagraphStyleCollection		_colParagraphStyles;		//array with paragraph styles used in page
		private DocCellStyleCollection			_colCellStyles;				//array with cell styles used in page
		private DocSectionCollection				_colSections;			//array with sections in page
		private DocGeometricalShapeCollection		_colGeometricalShapes;	//array with geometrical shapes
		private DocZoneCollection				_colZones;				//array with zones in page

		///	Constructors
		////////////////////////////////////////////////
		/// <summary>
		/// Creates a DocPage wrapper from an IDRS object.
		/// </summary>
		/// <param name="pUnmanaged">Input parameter specifying the IDRS_DOC_PAGE.</param>
		internal unsafe DocPage 
		(
				IDRS.IDRS_DOC_PAGE* pUnmanaged
		)
		{
			// A null page gives zero sizes and empty collections rather than a dereference.
			if(pUnmanaged!=null){
				_iPageHeight = pUnmanaged->iPageHeight;
				_iPageWidth = pUnmanaged->iPageWidth;
				_iMarginTop = pUnmanaged->iMarginTop;
				_iMarginBottom = pUnmanaged->iMarginBottom;
				_iMarginLeft = pUnmanaged->iMarginLeft;
				_iMarginRight = pUnmanaged->iMarginRight;
				_iResolution = pUnmanaged->iResolution;
				_iMainLanguage = pUnmanaged->iMainLanguage;
				// Fonts and styles are copied as page-wide tables, each from its own pointer and
				// count.
				_colFonts = new DocFontCollection(pUnmanaged->pFonts, pUnmanaged->iFontNb);
				_colParagraphStyles = new DocParagraphStyleCollection(pUnmanaged->pParagraphStyles, pUnmanaged->iParagraphStyleNb);
				_colCellStyles = new DocCellStyleCollection(pUnmanaged->pCellStyles, pUnmanaged->iCellStyleNb);
				// Sections hold their own zone arrays, separate from the page-level zones below.
				_colSections = new DocSectionCollection( pUnmanaged->pSections, pUnmanaged->iSectionNb);
				_colGeometricalShapes = new DocGeometricalShapeCollection(pUnmanaged->pGeometricalShapes, pUnmanaged->iGeometricalShapeNb);
				// Page zones come from the first-to-last display list, so they are in display
				// order, unlike the section zone arrays.
				_colZones = new DocZoneCollection(pUnmanaged->pZonesFirstToDisplay, pUnmanaged->pZonesLastToDisplay, pUnmanaged->iZonesToDisplayNb);
			}else{
				Initilize();
			}
		}
		public DocPage()
		{
			Initilize();
		}
		///	Constructors
		////////////////////////////////////////////////
	
		////////////////////////////////////////////////
		///	Public methods
		public int PageHeight {
			get { return _iPageHeight; }
		}
		public int PageWidth {
			get { return _iPageWidth; }
		}
		public int MarginTop {
			get { return _iMarginTop; }
		}
		public int MarginBottom {
			get { return _iMarginBottom; }
		}
		public int MarginLeft {
			get { return _iMarginLeft; }
		}
		public int MarginRight {
			get { return _iMarginRight; }
		}
		public int Resolution {
			get { return _iResolution; }
		}
		public int MainLanguage {
			get { return _iMainLanguage; }
		}
		public DocFontCollection Fonts {
			get { return _colFonts; }
		}
		public DocParagraphStyleCollection ParagraphStyles {
			get { return _colParagraphStyles; }
		}
		public DocCellStyleCollection CellStyles {
			get { return _colCellStyles; }
		}
		public DocSectionCollection Sections {
			get { return _colSections; }
		}
		public DocGeometricalShapeCollection GeometricalShapes {
			get { return _colGeometricalShapes; }
		}
		public DocZoneCollection Zones {
			get { return _colZones; }
		}

		///	Public methods
		////////////////////////////////////////////////

		////////////////////////////////////////////////
		///	Private methods
		private void Initilize()
		{
			// Zero resolution in an empty page means pixel to inch conversions must guard against
			// dividing by zero.
			_iMainLanguage = 0;
			_iResolution = 0;
			_iMarginRight = 0;
			_iMarginLeft = 0;
			_iMarginBottom = 0;
			_iMarginTop = 0;
			_iPageWidth = 0;
			_iPageHeight = 0;
			_colFonts = new DocFontCollection();
			_colParagraphStyles = new DocParagraphStyleCollection();
			_colCellStyles = new DocCellStyleCollection();
			_colSections = new DocSectionCollection();
			_colGeometricalShapes = new DocGeometricalShapeCollection();
			// Every collection is created empty so page readers never meet a null collection.
			_colZones = new DocZoneCollection();
		}
		///	Private methods
		////////////////////////////////////////////////
	}
}
