using IDRS;

namespace IDRSNET
{
	/// <summary>
	/// Results and location of an identified column.
	/// </summary>
	public class DocColumn
	{
	    /// <summary>
	    /// A structure that contains the column location on the image (in AU)
	    /// </summary>
	    private IDRSRect _rcCoordinates;
    
		/// <summary>
		/// Create an object of type 'DocColumn' and copy data from a structure
		/// used internally.
		/// </summary>
		internal unsafe DocColumn(IDRS_DOC_COLUMN* pUnmanaged)
		{
			// A null pointer yields a zero rectangle instead of throwing.
			if(pUnmanaged != null)
			{
				// The column structure is read directly as a rectangle, so the rectangle must stay
				// at its very start.
				_rcCoordinates = new IDRSRect((IDRS_RECT *) pUnmanaged);
			}
			else
			{
				Initilize();
			}
		}

		/// <summary>
		/// Create an empty 'DocColumn' object.
		/// Primarily used for internal objects.
		/// </summary>
		public DocColumn()
		{
			Initilize();
		}
    
	    /// <summary>
	    /// A structure that describes the column location on image (in AU)	    
	    /// </summary>
	    public IDRSRect Coordinates
	    {
		    get { return(_rcCoordinates); }
	    }

		/// <summary>
		/// Initilize members of the object
		/// </summary>
		private void Initilize()
		{
		    this._rcCoordinates = new IDRSRect(0, 0, 0, 0);
		}
	}
}
