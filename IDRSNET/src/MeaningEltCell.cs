using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningEltCell.
	/// </summary>
	public partial class MeaningEltCell : MeaningElt   // Auto-purging handle management class
	{
		/// <summary>
		/// Native cell element pointer held alongside the base class pointer.
		/// </summary>
		private unsafe IDRS.CMeaningEltCell* m_pMeaningEltCell;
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
				return MeaningElementTypes.Cell;
			}
		}

		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Hides the base GetPtr and returns the cell specific pointer.
			CheckDisposed();
			return (System.IntPtr)m_pMeaningEltCell;
		}
	}

}
