using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningEltTxt.
	/// </summary>
	public partial class MeaningEltTxt : MeaningElt   // Auto-purging handle management class
	{
		/// <summary>
		/// Native text element pointer held alongside the base class pointer.
		/// </summary>
		private unsafe IDRS.CMeaningEltTxt* m_pMeaningEltTxt;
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
				return MeaningElementTypes.Text;
			}
		}
        
		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Hides the base GetPtr and returns the text specific pointer.
			CheckDisposed();
			return (System.IntPtr)m_pMeaningEltTxt;
		}
	}

}
