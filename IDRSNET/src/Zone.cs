using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for Zone.
	/// </summary>
	public partial class Zone : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native zone pointer released through Dispose.
		/// </summary>
		private unsafe IDRS.CZone* m_pZone;
		~Zone()   // Destructor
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
			return (System.IntPtr)m_pZone;
		}
	}

}
