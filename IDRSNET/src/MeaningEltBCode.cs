using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningEltBCode.
	/// </summary>
	public partial class MeaningEltBCode : MeaningElt   // Auto-purging handle management class
	{
		/// <summary>
		/// Native bar code element pointer held alongside the base class pointer.
		/// </summary>
		private unsafe IDRS.CMeaningEltBCode* m_pMeaningEltBCode;
		bool m_bIsDisposed;
		/// <summary>
		/// Gets the type of the meaning element
		/// </summary>
		public override int MeaningType
		{
			get
			{ 
				// Throws once disposed, even though the result is a constant.
				CheckDisposed();
				return MeaningElementTypes.BarCode;
			}
		}
        
		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Hides the base GetPtr and returns the bar code specific pointer.
			CheckDisposed();
			return (System.IntPtr)m_pMeaningEltBCode;
		}
	}

}
