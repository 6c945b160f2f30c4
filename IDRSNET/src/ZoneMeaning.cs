using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for ZoneMeaning.
	/// </summary>
	public partial class ZoneMeaning : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native zone meaning pointer owned by this wrapper and released through Dispose.
		/// </summary>
		private unsafe IDRS.CZoneMeaning* m_pZoneMeaning;
		~ZoneMeaning()   // Destructor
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
			// Fails once disposed rather than returning a freed pointer.
			CheckDisposed();
			return (System.IntPtr)m_pZoneMeaning;
		}
	}

}
