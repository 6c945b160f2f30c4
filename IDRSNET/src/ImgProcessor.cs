using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for ImgProcessor.
	/// </summary>
	public partial class ImgProcessor : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native image processor pointer owned by this wrapper and released through Dispose.
		/// </summary>
		private unsafe IDRS.CImgProcessor* m_pImgProcessor;
		~ImgProcessor()   // Destructor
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
			return (System.IntPtr)m_pImgProcessor;
		}
	}

}
