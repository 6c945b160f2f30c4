using IDRS;
using System;

namespace IDRSNET
{
	/// <summary>
	/// Results and properties of a document cell.
	/// </summary>
	public class DocCell
	{
	    /// <summary>
	    /// Rows contained by the cell
	    /// </summary>
	    private DocLineCollection _colLines;
    
	    /// <summary>
	    /// A structure that contains the cell location on the image, in AU
	    /// </summary>
	    private IDRSRect _rcCoordinates;
    
	    /// <summary>
	    /// The cell's style
	    /// </summary>
	    private DocCellStyle _pCellStyle;
    
	    /// <summary>
	    /// Column number of the (left based) first cell in the current table.
        /// Table cells might join multiple columns.
	    /// </summary>
	    private Int32 _iFirstCol;

	    /// <summary>
	    /// How many columns does the current cell join
	    /// </summary>
	    private Int32 _iColSpan;

	    /// <summary>
	    /// Number of the first row, that contains the cell
	    /// </summary>
	    private Int32 _iFirstRow;

	    /// <summary>
	    /// How many rows does the current cell join
	    /// </summary>
	    private Int32 _iRowSpan;
    
		/// <summary>
		/// Create an object of type 'DocCell' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocCell(IDRS_DOC_CELL * pUnmanaged)
		{
			// A null pointer produces an empty cell rather than throwing.
			if(pUnmanaged != null)
			{
				// Copies the cell's lines and everything below them now.
				_colLines = new DocLineCollection(pUnmanaged->pLines, pUnmanaged->iLineCount);
				_rcCoordinates = new IDRSRect(&pUnmanaged->rcCoordinates);
				// The style identifier is cast to a pointer and read as a cell style structure, so
				// a zero identifier gives the default style through the null branch.
				_pCellStyle = new DocCellStyle((IDRS_DOC_CELL_STYLE*) pUnmanaged->iCellStyleID);
				// Column and row positions give the cell's place in the table grid; a span counts
				// how many columns or rows it covers.
				_iFirstCol = pUnmanaged->iFirstCol;
				_iColSpan = pUnmanaged->iColSpan;
				_iFirstRow = pUnmanaged->iFirstRow;
				_iRowSpan = pUnmanaged->iRowSpan;
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocCell' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocCell()
		{
			Initilize();
		}

	    /// <summary>
	    /// Rows in the cell. 
	    /// </summary>
	    public DocLineCollection DocLines
	    {
		    get { return(_colLines); }
	    }
    
	    /// <summary>
	    /// A structure that contains the cell location on the image (in AU) 
	    /// </summary>
	    public IDRSRect Coordinates
	    {
		    get { return(_rcCoordinates); }
	    }
    
	    /// <summary>
	    /// The cell's style
	    /// </summary>
	    public DocCellStyle Style
	    {
		    get { return(_pCellStyle); }
	    }
    
	    /// <summary>
	    /// Column number of the (left based) first cell in the current table.
        /// Table cells might join multiple columns.	    
	    /// </summary>
	    public Int32 FirstCol
	    {
		    get { return(_iFirstCol); }
	    }

	    /// <summary>
	    /// How many columns does the current cell join	    
	    /// </summary>
	    public Int32 ColSpan
	    {
		    get { return(_iColSpan); }
	    }

	    /// <summary>
	    /// Number of the first row, that contains the cell	    
	    /// </summary>
	    public Int32 FirstRow
	    {
		    get { return(_iFirstRow); }
	    }

	    /// <summary>
	    /// How many rows does the current cell join	    
	    /// </summary>
	    public Int32 RowSpan
	    {
		    get { return(_iRowSpan); }
	    }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // An empty cell has zero position and zero spans, which no real cell is expected to
		    // share.
		    this._colLines = new DocLineCollection();
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._pCellStyle = new DocCellStyle();
		    this._iRowSpan = 0;
		    this._iFirstRow = 0;
		    this._iColSpan = 0;
		    this._iFirstCol = 0;
		}
	}
}
