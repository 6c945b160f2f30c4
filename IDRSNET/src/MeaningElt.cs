using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for MeaningElt.
	/// </summary>
	public partial class MeaningElt : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Null until a derived type or engine call assigns a native element.
		/// </summary>
		private unsafe IDRS.CMeaningElt* m_pMeaningElt;
		bool m_bIsDisposed;
		public unsafe MeaningElt() 
		{
			// Starts undisposed with no native element, so GetPtr can return a null handle.
			m_bIsDisposed = false;
			m_pMeaningElt = null;
		}
		~MeaningElt()   // Destructor
		{ Dispose(false); }
		public virtual void Dispose() 
		{ 
			Dispose(true); 
		}
		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Unlike the other wrappers, this returns the pointer without a disposal check.
			return (System.IntPtr)m_pMeaningElt;
		}
	}
}
