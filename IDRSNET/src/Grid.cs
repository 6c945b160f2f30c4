using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for Grid.
	/// </summary>
	public partial class Grid : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native grid pointer released through Dispose.
		/// </summary>
		private unsafe IDRS.CGrid* m_pGrid;
		~Grid()   // Destructor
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
			return (System.IntPtr)m_pGrid;
		}

	}

}
