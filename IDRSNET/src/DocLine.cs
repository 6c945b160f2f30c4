using IDRS;
using System;

namespace IDRSNET
{
	/// <summary>
	/// Document lines are text rows on an image, each possessing a length, height, baseline and properties.
	/// </summary>
	public class DocLine
	{
	   /// <summary>
	   /// Words contained by the row
	   /// </summary>
	   private DocWordCollection _colWords;
    
	   /// <summary>
	   /// A structure that describes the row location on image, in AU
	   /// </summary>
	   private IDRSRect _rcCoordinates;
    
	   /// <summary>
	   /// If it is not zero, contains the distance of the baseline from the top
	   /// of the rectangle (in AU)
	   /// </summary>
	   private Int32 _iBaseline;
	   
		/// <summary>
		/// Create an object of type 'DocLine' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocLine(IDRS_DOC_LINE *pUnmanaged)
		{
			// A null pointer produces an empty line rather than throwing.
			if(pUnmanaged != null)
			{
				// Copies all words, and through them all blobs, from native memory now.
				_colWords = new DocWordCollection(pUnmanaged->pWords, pUnmanaged->iWordCount);
				_rcCoordinates = new IDRSRect(& pUnmanaged->rcCoordinates);
				// Zero means no baseline; otherwise it is an offset in AU from the top of the
				// rectangle.
				_iBaseline = pUnmanaged->iBaseline;
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocLine' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocLine()
		{
			Initilize();
		}
	
	   /// <summary>
	   /// Words contained by the row 
	   /// </summary>
	   public DocWordCollection Words
	   {
		   get { return(_colWords); }
	   }
    
	   /// <summary>
	   /// A structure that describes the row location on image, in AU	
	   /// </summary>
	   public IDRSRect Coordinates
	   {
		   get { return(_rcCoordinates); }
	   }
    
	   /// <summary>
	   /// If it is not zero, contains the distance of the baseline from the top
	   /// of the rectangle (in AU)
	   /// </summary>
	   public Int32 Baseline
	   {
		   get { return(_iBaseline); }
	   }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    // An empty line has no words and a zero baseline.
		    this._colWords = new DocWordCollection();
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		    this._iBaseline = 0;
		}
	}
}
