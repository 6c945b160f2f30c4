using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningEltFmtNfo.
	/// </summary>
	public partial class MeaningEltFmtNfo : MeaningElt   // Auto-purging handle management class
	{
		/// <summary>
		/// Native formatting info element pointer held alongside the base class pointer.
		/// </summary>
		private unsafe IDRS.CMeaningEltFmtNfo* m_pMeaningEltFmtNfo;
		bool m_bIsDisposed;
		/// <summary>
		/// Gets the type of the meaning element
		/// </summary>
		public override int MeaningType
		{
			get
			{ 
				// Disposal is checked before the constant type is returned.
				CheckDisposed();
				return MeaningElementTypes.FormatInfo;
			}
		}
        
		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Hides the base GetPtr and returns the formatting info specific pointer.
			CheckDisposed();
			return (System.IntPtr)m_pMeaningEltFmtNfo;
		}
	}

}
