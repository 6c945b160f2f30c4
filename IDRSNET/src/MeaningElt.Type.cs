namespace IDRSNET
{
	public partial class MeaningElt
	{
		/// <summary>
		/// Gets the type of the meaning element (see MeaningElementTypes); a bare element has
		/// none of those types and gives -1.
		/// </summary>
		public virtual int MeaningType
		{
			get
			{
				CheckDisposed();
				return -1;
			}
		}
	}
}
