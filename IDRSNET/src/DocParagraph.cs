using IDRS;

namespace IDRSNET
{
	/// <summary>
	/// Document paragraphs are easily grouped text into one paragraph group using line spacing and indentation.
	/// </summary>
	public class DocParagraph
	{
	    /// <summary>
	    /// Paragraph is built up of rows
	    /// </summary>
	    private DocLineCollection _colLines;
    
	    /// <summary>
	    /// A structure that describes the paragraph location on image (in AU)
	    /// </summary>
	    private IDRSRect _rcCoordinates;
    
	    /// <summary>
	    /// The paragraph's style
	    /// </summary>
	    private DocParagraphStyle _pParagraphStyle;

		/// <summary>
		/// Create an object of type 'DocParagraph' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocParagraph(IDRS_DOC_PARAGRAPH* pUnmanaged)
		{
			// A null pointer produces an empty paragraph rather than throwing.
			if(pUnmanaged != null)
			{
				// Copies the whole line, word and blob subtree now.
				_colLines = new DocLineCollection(pUnmanaged->pLines, pUnmanaged->iLineCount);
				_rcCoordinates = new IDRSRect(&pUnmanaged->rcCoordinates);
				// Only a style identifier is stored natively, so the style object is built from
				// the identifier, not from a style structure.
				_pParagraphStyle = new DocParagraphStyle(pUnmanaged->iStyleID);
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocParagraph' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocParagraph()
		{
			Initilize();
		}
    
	    /// <summary>
	    /// Paragraph is built up of rows
	    /// </summary>
	    public DocLineCollection Lines
	    {
		    get { return(_colLines); }
	    }
    
	    /// <summary>
	    /// A structure that describes the paragraph location on image (in AU)
	    /// </summary>
	    public IDRSRect rcCoordinates
	    {
		    get { return(_rcCoordinates); }
	    }
    
	    /// <summary>
	    /// The paragraph's style	    
	    /// </summary>
	    public DocParagraphStyle Style
	    {
		    get { return(_pParagraphStyle); }
	    }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // An empty paragraph has no lines, a zero rectangle and a default style.
		    this._colLines = new DocLineCollection();
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._pParagraphStyle = new DocParagraphStyle();
		}
	}
}
