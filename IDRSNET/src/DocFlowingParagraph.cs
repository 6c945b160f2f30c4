using IDRS;
using System;

namespace IDRSNET
{
	/// <summary>
	/// Results and properties of a paragraph group identified.
	/// </summary>
	public class DocFlowingParagraph
	{
	    /// <summary>
	    /// Paragraph group is build up of paragraph
	    /// </summary>
	    private DocParagraphCollection _colParagraphs;
    
	    /// <summary>
	    /// Paragraph group number 
	    /// </summary>
	    private Int32 _iDocParagraphCount;
    
	    /// <summary>
	    /// A structure that describes the paragraph group location on image, in AU
	    /// </summary>
	    private IDRSRect _rcCoordinates;
    
	    /// <summary>
	    /// The paragraph's style
	    /// </summary>
	    private DocParagraphStyle _pParagraphStyle;

		/// <summary>
		/// Create an object of type 'DocFlowingParagraph' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocFlowingParagraph(IDRS_DOC_FLOWING_PARAGRAPH *pUnmanaged)
		{
			// A null pointer produces an empty paragraph group rather than throwing.
			if(pUnmanaged != null)
			{
				// Copies all paragraphs of the group with their subtrees now.
				_colParagraphs = new DocParagraphCollection(pUnmanaged->pParagraphs, pUnmanaged->iParagraphCount);
				_rcCoordinates = new IDRSRect(&pUnmanaged->rcCoordinates);
				// Built from a style identifier, as for a single paragraph.
				_pParagraphStyle = new DocParagraphStyle(pUnmanaged->iStyleID);
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocFlowingParagraph' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocFlowingParagraph()
		{
			Initilize();
		}
		    
	    /// <summary>
	    /// Paragraph group is build up of paragraph
	    /// </summary>
	    public DocParagraphCollection Paragraphs
	    {
		    get { return(_colParagraphs); }
	    }
    
	    /// <summary>
	    /// A structure that describes the paragraph group location on image, in AU
	    /// </summary>
	    public IDRSRect Coordinates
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
		    // An empty group has no paragraphs, a zero rectangle and a default style.
		    this._colParagraphs = new DocParagraphCollection();
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._pParagraphStyle = new DocParagraphStyle();
		}
	}
}
