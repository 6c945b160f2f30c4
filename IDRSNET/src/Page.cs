using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for Page.
	/// </summary>
	public partial class Page : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native page pointer released through Dispose.
		/// </summary>
		private unsafe IDRS.CPage* m_pPage;
		~Page()   // Destructor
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
			return (System.IntPtr)m_pPage;
		}
	}

}
