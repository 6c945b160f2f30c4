using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for Image.
	/// </summary>
	public partial class Image : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native image pointer owned by this wrapper and released through Dispose.
		/// </summary>
		private unsafe IDRS.CImage* m_pImage;
		~Image()   // Destructor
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
			// Refuses to hand out the pointer once the image has been disposed.
			CheckDisposed();
			return (System.IntPtr)m_pImage;
		}
	}

}
