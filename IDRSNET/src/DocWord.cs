using IDRS;

namespace IDRSNET
{
	/// <summary>
	/// Results and properties of a document area.
    /// Contains information on one word.
	/// </summary>
	public class DocWord
	{
	    /// <summary>
	    /// A collection, which contains the blobs (text part) of the word
	    /// </summary>
	    private DocBlobCollection _colBlobs;

	    /// <summary>
	    /// A structure that describes the word location on image, in AU.
	    /// </summary>
	    private IDRSRect _rcCoordinates;

	    /// <summary>
	    /// A collection, which contains the tab positions of the paragraph
	    /// the word belongs to (if any)
	    /// </summary>
	    private DocParagraphTabulationCollection _colParagraphTabulations;
    
		/// <summary>
		/// Create an object of type 'DocWord' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocWord(IDRS_DOC_WORD *pUnmanaged)
		{
			// A null pointer produces an empty word with non-null collections.
			if(pUnmanaged != null)
			{
				// Copies the whole blob subtree now, so the managed word does not depend on the
				// native memory afterwards.
				_colBlobs = new DocBlobCollection(pUnmanaged->pBlobs, pUnmanaged->iBlobCount);
				_rcCoordinates = new IDRSRect(& pUnmanaged->rcCoordinates);
				// Each word gets its own copy of its paragraph's tab positions, so words of one
				// paragraph hold equal but separate lists.
				_colParagraphTabulations = new DocParagraphTabulationCollection(pUnmanaged->pParaAbsoluteTabulations, pUnmanaged->iParaAbsoluteTabulationCount);
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocWord' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocWord()
		{
			Initilize();
		}
	
	    /// <summary>
	    /// A collection, which contains the blobs (text part) of the word
	    /// </summary>
	    public DocBlobCollection Blobs
	    {
		    get { return(_colBlobs); }
	    }

	    /// <summary>
	    /// A structure that describes the word location on image, in AU.
	    /// </summary>
	    public IDRSRect Coordinates
	    {
		    get { return(_rcCoordinates); }
	    }

	    /// <summary>
	    /// A collection, which contains the tab positions of the paragraph
	    /// the word belongs to (if any)
	    /// </summary>
	    public DocParagraphTabulationCollection ParagraphTabulations
	    {
		    get { return(_colParagraphTabulations); }
	    }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // Empty collections rather than null keep the getters safe to enumerate.
		    this._colBlobs = new DocBlobCollection();
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._colParagraphTabulations = new DocParagraphTabulationCollection();
		}
	}
}
