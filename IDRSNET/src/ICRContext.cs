using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for ICRContext.
	/// </summary>
	public partial class ICRContext : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native ICR context pointer owned by this wrapper and released through Dispose.
		/// </summary>
		private unsafe IDRS.CICRContext* m_pICRContext;
		~ICRContext()   // Destructor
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
			return (System.IntPtr)m_pICRContext;
		}

	}

}
