using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for Doc.
	/// </summary>
	public partial class Doc : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native document pointer released through Dispose.
		/// </summary>
		private unsafe IDRS.CDoc* m_pDoc;
		~Doc()   // Destructor
		{ Dispose(false); }
		bool m_bIsDisposed;
		public virtual void Dispose() 
		{ 
			Dispose(true); 
		}
		/// <summary>
		/// Gets a pointer or handle to the native resource hold by the object
		/// </summary>
		internal unsafe System.IntPtr GetPtr()
		{
			// Fails once disposed instead of returning a stale pointer.
			CheckDisposed();
			return (System.IntPtr)m_pDoc;
		}
	}
}
