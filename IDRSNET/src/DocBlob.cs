using IDRS;
using System;
using System.Runtime.InteropServices;

namespace IDRSNET
{
	/// <summary>
	/// Results and properties of a text blob area.
	/// </summary>
	public class DocBlob
	{
	    /// <summary>
	    /// Text readings of the blob.
        /// Synchronous with '_colConfidenceLevels', so same position in both list represents the same element.
	    /// </summary>
	    private System.Collections.Specialized.StringCollection _colSolutions;
    
	    /// <summary>
	    /// Confidence levels of the blob solutions, in percents.
        /// Synchronous with '_colSolutions', so same position in both list represents the same element.
        /// 1st member of this list represents the confidence level of the solution, that stores in the '*szText'. 
        /// </summary>
	    private Int32Collection _colConfidenceLevels;
    
	    /// <summary>
	    /// Structure that describes the blob location in image, in AU
	    /// </summary>
	    private IDRSRect _rcCoordinates;
    
        /// <summary>
	    /// True if the blob has an outline underline
	    /// </summary>
	    private bool _bIsUnderlined;

	    /// <summary>
	    /// True if the blob has a bold font
	    /// </summary>
	    private bool _bIsBold;

	    /// <summary>
	    /// True if the blob has an italic font
	    /// </summary>
	    private bool _bIsItalic;

	    /// <summary>
	    /// True if the blob has a fixed width font
	    /// </summary>
	    private bool _bIsFixedFont;

	    /// <summary>
	    /// True if the blob has a drop capital size
	    /// </summary>
	    private bool _bIsDropCapital;

	    /// <summary>
	    /// True if the blob has a supscript size
	    /// </summary>
	    private bool _bIsSupscript;

	    /// <summary>
	    /// True if the blob has a subscript size
	    /// </summary>
	    private bool _bIsSubscript;

	    /// <summary>
	    /// True if the blob starts new underline
	    /// </summary>
	    private bool _bIsUnderlineStart;

	    /// <summary>
	    /// True if the blob ends underline
	    /// </summary>
	    private bool _bIsUnderlineEnd;

	    /// <summary>
	    /// Type of blob text orientation. One of the 'INSPECTOR_TEXT_DIRECTION_' constants.
        /// Not applicable, always 'INSPECTOR_TEXT_DIRECTION_HORIZONTAL'.
	    /// </summary>
	    private byte _ucTextDirection;

	    /// <summary>
	    /// Language of the blob
	    /// </summary>
	    private Int32 _iLanguage;

	    /// <summary>
	    /// Properties of the blob's font
	    /// </summary>
	    private DocFont _pFont;

	    /// <summary>
	    /// Blob's foreground color.
        /// Not applicable, always zero.
	    /// </summary>
	    private IDRSColor _clrForeground;

	    /// <summary>
	    /// Blob's background color.
        /// Not applicable, always zero.
	    /// </summary>
	    private IDRSColor _clrBackground;

	    /// <summary>
	    /// If not zero, contains the distance of the baseline from the top
	    /// of the blob (in AU).
        /// Not applicable, always zero.
	    /// </summary>
	    private Int32 _iBaseline;

        /// <summary>
        /// List of rectangles detected during cleanup of the blob.
        /// </summary>
        private IDRSRectCollection _colBlobCleanupRectangles;
    
		/// <summary>
		/// Create an object of type 'DocBlob' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocBlob(IDRS_DOC_BLOB *pUnmanaged)
		{
			// A null pointer produces an empty blob with non-null collections instead of throwing.
			if(pUnmanaged != null)
			{
				Int32 iPos;
                string tmpString;
                
                _colSolutions = new System.Collections.Specialized.StringCollection();
                iPos = 0;
                // The native solutions are one buffer of consecutive null-terminated UTF-16
                // strings, read here one after another.
                for(uint ix = 0; ix < pUnmanaged->iSolutionNum; ++ix)
                {
                    // iPos counts UTF-16 characters, so it is doubled to get the byte offset into
                    // the buffer. Example: after "ab" and "cde", iPos is 3 + 4 = 7, so the third
                    // string starts 14 bytes in.
                    tmpString = Marshal.PtrToStringUni(new IntPtr(iPos * 2 + pUnmanaged->pszSolutions));
                    _colSolutions.Add(tmpString);
                    // Adds one to skip the terminating null; an embedded null would cut a solution
                    // short and shift every later one.
                    iPos += tmpString.Length + 1;
                }
                
                // Built with the same count as the solutions so that both lists stay aligned by
                // index; the first level belongs to the first solution.
                _colConfidenceLevels = new Int32Collection(& pUnmanaged->puiConfidenceLevels, pUnmanaged->iSolutionNum);
                
				_rcCoordinates = new IDRSRect(&pUnmanaged->rcCoordinates);
            
				// Native flags are integers; any non-zero value becomes true.
				_bIsUnderlined = Convert.ToBoolean(pUnmanaged->bIsUnderlined);
				_bIsBold = Convert.ToBoolean(pUnmanaged->bIsBold);
				_bIsItalic = Convert.ToBoolean(pUnmanaged->bIsItalic);
				_bIsFixedFont = Convert.ToBoolean(pUnmanaged->bIsFixedFont);
				_bIsDropCapital = Convert.ToBoolean(pUnmanaged->bIsDropCapital);
				_bIsSupscript = Convert.ToBoolean(pUnmanaged->bIsSupscript);
				_bIsSubscript = Convert.ToBoolean(pUnmanaged->bIsSubscript);
				_bIsUnderlineStart = Convert.ToBoolean(pUnmanaged->bIsUnderlineStart);
				_bIsUnderlineEnd = Convert.ToBoolean(pUnmanaged->bIsUnderlineEnd);
			
				_ucTextDirection = pUnmanaged->ucTextDirection;
				_iLanguage = pUnmanaged->iLanguage;
				_pFont = new DocFont(pUnmanaged->iFontID);
				// The address of the red field is read as a colour structure, so the red, green
				// and blue fields must stay adjacent and in that order in the native struct.
				_clrForeground = new IDRSColor((IDRS_COLOR*)&pUnmanaged->iForegroundR);
				_clrBackground = new IDRSColor((IDRS_COLOR*)&pUnmanaged->iBackgroundR);
				_iBaseline = pUnmanaged->iBaseline;

                // The cleanup rectangles are copied into a managed collection from the native
                // pointer and count.
                _colBlobCleanupRectangles = new IDRSRectCollection(pUnmanaged->pCleanupRects, pUnmanaged->iCleanupRectCount);
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocBlob' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocBlob()
		{
			Initilize();
		}
    
	    /// <summary>
	    /// Text readings of the blob  
	    /// </summary>
	    public System.Collections.Specialized.StringCollection Solutions
	    {
		    get { return(_colSolutions); }
	    }
    
	    /// <summary>
	    /// Confidence levels of the blob solutions	    
	    /// </summary>
	    public Int32Collection ConfidenceLevels
	    {
		    get { return(_colConfidenceLevels); }
	    }
    
	    /// <summary>
	    /// Structure that describes the blob location in image, in AU
	    /// </summary>
	    public IDRSRect Coordinates
	    {
		    get { return(_rcCoordinates); }
	    }

        /// <summary>
	    /// True if the blob has an outline underline
	    /// </summary>
	    public bool IsUnderlined
	    {
		    get { return(_bIsUnderlined); }
	    }

	    /// <summary>
	    /// True if the blob has a bold font
	    /// </summary>
	    public bool IsBold
	    {
		    get { return(_bIsBold); }
	    }

	    /// <summary>
	    /// True if the blob has an italic font
	    /// </summary>
	    public bool IsItalic
	    {
		    get { return(_bIsItalic); }
	    }

	    /// <summary>
	    /// True if the blob has a fixed width font
	    /// </summary>
	    public bool IsFixedFont
	    {
		    get { return(_bIsFixedFont); }
	    }

	    /// <summary>
	    /// True if the blob has a drop capital size
	    /// </summary>
	    public bool IsDropCapital
	    {
		    get { return(_bIsDropCapital); }
	    }

	    /// <summary>
	    /// True if the blob has a supscript size
	    /// </summary>
	    public bool IsSupscript
	    {
		    get { return(_bIsSupscript); }
	    }

	    /// <summary>
	    /// True if the blob has a subscript size
	    /// </summary>
	    public bool IsSubscript
	    {
		    get { return(_bIsSubscript); }
	    }

	    /// <summary>
	    /// True if the blob starts new underline
	    /// </summary>
	    public bool IsUnderlineStart
	    {
		    get { return(_bIsUnderlineStart); }
	    }

	    /// <summary>
	    /// True if the blob ends underline
	    /// </summary>
	    public bool IsUnderlineEnd
	    {
		    get { return(_bIsUnderlineEnd); }
	    }

	    /// <summary>
	    /// Type of blob text orientation.
        /// One of the 'INSPECTOR_TEXT_DIRECTION_' constants.
        /// Not applicable, always 'INSPECTOR_TEXT_DIRECTION_HORIZONTAL'.
	    /// </summary>
	    public Byte TextDirection
	    {
		    get { return(_ucTextDirection); }
	    }

	    /// <summary>
	    /// Blob's language
	    /// </summary>
	    public Int32 Language
	    {
		    get { return(_iLanguage); }
	    }

	    /// <summary>
	    /// Properties of the blob's font 
	    /// </summary>
	    public DocFont Font
	    {
		    get { return(_pFont); }
	    }

	    /// <summary>
	    /// Blob's foreground color.
        /// Not applicable, always zero.
	    /// </summary>
	    public IDRSColor ForegroundColor
	    {
		    get { return(_clrForeground); }
	    }

	    /// <summary>
	    /// Blob's background color.
        /// Not applicable, always zero.
	    /// </summary>
	    public IDRSColor BackgroundColor
	    {
		    get { return(_clrBackground); }
	    }

	    /// <summary>
	    /// If not zero, contains the distance of the baseline from the top
	    /// of the blob (in AU).
        /// Not applicable, always zero.
	    /// </summary>
	    public Int32 Baseline
	    {
		    get { return(_iBaseline); }
	    }

        /// <summary>
        /// List of rectangles, which represents areas, which were removed
        /// during cleanup of the blob.
        /// </summary>
        public IDRSRectCollection DocBlobCleanupRectangles
        {
            get { return(this._colBlobCleanupRectangles); }
        }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // Both parallel lists start empty so their counts stay equal.
		    this._colSolutions = new System.Collections.Specialized.StringCollection();;
		    this._colConfidenceLevels = new Int32Collection();;
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._bIsUnderlineEnd = false;
		    this._bIsUnderlineStart = false;
		    this._bIsSubscript = false;
		    this._bIsSupscript = false;
		    this._bIsDropCapital = false;
		    this._bIsFixedFont = false;
		    this._bIsItalic = false;
		    this._bIsBold = false;
		    this._bIsUnderlined = false;
		    this._ucTextDirection = 0;
		    this._iLanguage = 0;
		    this._pFont = new DocFont();
		    this._clrForeground = new IDRSColor(0, 0, 0);
		    this._clrBackground = new IDRSColor(0, 0, 0);
		    this._iBaseline = 0;
        	this._colBlobCleanupRectangles = new IDRSRectCollection();
		}
	}
}
