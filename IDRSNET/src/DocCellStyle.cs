using IDRS;
using System;

namespace IDRSNET
{
	/// <summary>
	/// Properties of a document cell
	/// </summary>
	public class DocCellStyle
	{
		/// <summary>
		/// Horizontal cell alignment.
		/// Contains one of 'INSPECTOR_CELL_HORIZONTAL_ALIGNMENT_' constants.
		/// </summary>
		private byte _ucHAlign;		

		/// <summary>
		/// Vertical cell alignment.
		/// Contains one of 'INSPECTOR_CELL_VERTICAL_ALIGNMENT_' constants.
		/// </summary>
		private byte _ucVAlign;		

		/// <summary>
		/// Left cell padding in AU 
		/// </summary>
		private int _iLeftPadding;		

		/// <summary>
		/// Right cell padding in AU
		/// </summary>
		private int _iRightPadding;		

		/// <summary>
		/// True if the cell has a top border 
		/// </summary>
		private bool _bTopBorder;		

		/// <summary>
		/// True if the cell has a left border 
		/// </summary>
		private bool _bLeftBorder;		

		/// <summary>
		/// True if the cell has a bottom border 
		/// </summary>
		private bool _bBottomBorder;		

		/// <summary>
		/// True if the cell has a right border 
		/// </summary>
		private bool _bRightBorder;		

		/// <summary>
		/// Font properties of the cell. 
		/// </summary>
		private DocFont _pFont;		

		/// <summary>
		/// Color of cell's background
		/// </summary>
		private IDRSColor _clrBackground;		

		/// <summary>
		/// Color of top cell border
		/// </summary>
		private IDRSColor _clrTopBorder;		

		/// <summary>
		/// Color of left cell border
		/// </summary>
		private IDRSColor _clrLeftBorder;		

		/// <summary>
		/// Color of bottom cell border
		/// </summary>
		private IDRSColor _clrBottomBorder;		

		/// <summary>
		/// Color of right cell border
		/// </summary>
		private IDRSColor _clrRightBorder;		

		/// <summary>
		/// Width of top cell border in AU 
		/// </summary>
		private int _iTopBorderWidth;		

		/// <summary>
		/// Width of left cell border in AU 
		/// </summary>
		private int _iLeftBorderWidth;		

		/// <summary>
		/// Width of bottom cell border in AU 
		/// </summary>
		private int _iBottomBorderWidth;		

		/// <summary>
		/// Width of right cell border in AU 
		/// </summary>
		private int _iRightBorderWidth;
		
		/// <summary>
		/// Create an object of type 'DocCellStyle' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocCellStyle(IDRS_DOC_CELL_STYLE *pUnmanaged)
		{
			// A null pointer yields a cell style with all defaults instead of throwing, so callers
			// can pass a missing style safely.
			if(pUnmanaged != null)
			{
				_ucHAlign = pUnmanaged->ucHAlign;
				_ucVAlign = pUnmanaged->ucVAlign;
				_iLeftPadding = pUnmanaged->iLeftPadding;
				_iRightPadding = pUnmanaged->iRightPadding;
				// Native flags are integers; Convert.ToBoolean maps any non-zero value to true, so
				// 2 or -1 also count as a border.
				_bTopBorder = Convert.ToBoolean(pUnmanaged->bTopBorder);
				_bLeftBorder = Convert.ToBoolean(pUnmanaged->bLeftBorder);
				_bBottomBorder = Convert.ToBoolean(pUnmanaged->bBottomBorder);
				_bRightBorder = Convert.ToBoolean(pUnmanaged->bRightBorder);
				// Only the font identifier is stored natively; the font object is built from that
				// identifier, not copied from a font structure.
				_pFont = new DocFont(pUnmanaged->iFontID);
				// Each colour is rebuilt from three separate channel fields rather than cast from
				// a colour structure, so the field order in the native struct does not matter
				// here.
				_clrBackground = new IDRSColor(pUnmanaged->iBackgroundR, pUnmanaged->iBackgroundG, pUnmanaged->iBackgroundB);
				_clrTopBorder = new IDRSColor(pUnmanaged->iTopBorderR, pUnmanaged->iTopBorderG, pUnmanaged->iTopBorderB);
				_clrLeftBorder = new IDRSColor(pUnmanaged->iLeftBorderR, pUnmanaged->iLeftBorderG, pUnmanaged->iLeftBorderB);
				_clrBottomBorder = new IDRSColor(pUnmanaged->iBottomBorderR, pUnmanaged->iBottomBorderG, pUnmanaged->iBottomBorderB);
				_clrRightBorder = new IDRSColor(pUnmanaged->iRightBorderR, pUnmanaged->iRightBorderG, pUnmanaged->iRightBorderB);
				_iTopBorderWidth = pUnmanaged->iTopBorderWidth;
				_iLeftBorderWidth = pUnmanaged->iLeftBorderWidth;
				_iBottomBorderWidth = pUnmanaged->iBottomBorderWidth;
				_iRightBorderWidth = pUnmanaged->iRightBorderWidth;
			}
			else
			{
				// Leaves every member non-null so property getters never return null even for an
				// empty style.
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocCellStyle' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocCellStyle()
		{
			Initilize();
		}

		/// <summary>
		/// Return horizontal alignment of the cell. One of the 'INSPECTOR_CELL_HORIZONTAL_ALIGNMENT_'
		/// constants.
		/// </summary>
		public Byte HAlign 
		{
			get { return(this._ucHAlign); }			
		}

		/// <summary>
		/// Return vertical alignment of the cell. One of the 'INSPECTOR_CELL_VERTICAL_ALIGNMENT_'
		/// constants.
		/// </summary>
		public Byte VAlign 
		{
			get { return(this._ucVAlign); }			
		}

		/// <summary>
		/// Return left padding of the cell, in AU
		/// </summary>
		public Int32 LeftPadding
		{
			get { return(this._iLeftPadding); }			
		}

		/// <summary>
		/// Return right padding of the cell, in AU
		/// </summary>
		public Int32 RightPadding
		{
			get { return(this._iRightPadding); }			
		}
	
		/// <summary>
		/// 'True' if there is a top border, 'false' otherwise
		/// </summary>
		public bool HasTopBorder
		{
			get { return(this._bTopBorder); }		
		}

		/// <summary>
		/// 'True' if there is a left border, 'false' otherwise
		/// </summary>
		public bool HasLeftBorder
		{
			get { return(this._bLeftBorder); }		
		}

		/// <summary>
		/// 'True' if there is a bottom border, 'false' otherwise
		/// </summary>
		public bool HasBottomBorder
		{
			get { return(this._bBottomBorder); }		
		}

		/// <summary>
		/// 'True' if there is a right border, 'false' otherwise
		/// </summary>
		public bool HasRightBorder
		{
			get { return(this._bRightBorder); }		
		}

		/// <summary>
		/// Return font properties of the cell, if the cell contains text.
		/// </summary>
		public DocFont Font 
		{
			get { return(this._pFont); }		   
		}	
		
		/// <summary>
		/// Background color of the cell
		/// </summary>
		public IDRSColor BackgroundColor 
		{
			get { return(this._clrBackground); }			
		}

		/// <summary>
		/// Color of the top border of the cell
		/// </summary>
		public IDRSColor TopBorderColor
		{
			get { return(this._clrTopBorder); }
		}

		/// <summary>
		/// Color of the left border of the cell
		/// </summary>
		public IDRSColor LeftBorderColor
		{
			get { return(this._clrLeftBorder); }
		}

		/// <summary>
		/// Color of the botton border of the cell
		/// </summary>
		public IDRSColor BottomBorderColor
		{
			get { return(this._clrBottomBorder); }
		}

		/// <summary>
		/// Color of the right border of the cell
		/// </summary>
		public IDRSColor RightBorderColor
		{
			get { return(this._clrRightBorder); }
		}

		/// <summary>
		/// Width of the top border in AU 
		/// </summary>
		public Int32 TopBorderWidth
		{
			get{ return(this._iTopBorderWidth); }
		}

		/// <summary>
		/// Width of the left border in AU 
		/// </summary>
		public Int32 LeftBorderWidth
		{
			get{ return(this._iLeftBorderWidth); }
		}

		/// <summary>
		/// Width of the bottom border in AU 
		/// </summary>
		public Int32 BottomBorderWidth
		{
			get{ return(this._iBottomBorderWidth); }
		}

		/// <summary>
		/// Width of the right border in AU 
		/// </summary>
		public Int32 RightBorderWidth
		{
			get{ return(this._iRightBorderWidth); }
		}

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // Defaults are zero alignment, no borders, zero widths and black colours; readers
		    // cannot tell an empty style from a real one whose values are all zero.
		    this._ucVAlign = 0;
		    this._ucHAlign = 0;
    		this._iRightPadding = 0;
	    	this._iLeftPadding = 0;
		    this._bRightBorder = false;
		    this._bBottomBorder = false;
    		this._bLeftBorder = false;
	    	this._bTopBorder = false;
    		// A fresh default font object, so each empty style has its own instance.
    		this._pFont = new DocFont();
            this._clrBackground = new IDRSColor(0, 0, 0);
            this._clrTopBorder = new IDRSColor(0, 0, 0);
            this._clrLeftBorder = new IDRSColor(0, 0, 0);
            this._clrBottomBorder = new IDRSColor(0, 0, 0);
            this._clrRightBorder = new IDRSColor(0, 0, 0);
		    this._iBottomBorderWidth = 0;
    		this._iLeftBorderWidth = 0;
	    	this._iTopBorderWidth = 0;
		}
	}
}
