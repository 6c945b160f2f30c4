using System;

namespace IDRSNET
{
	/// <summary>
	/// Summary description for ImgPart.
	/// </summary>
	public partial class ImgPart : System.IDisposable   // Auto-purging handle management class
	{
		/// <summary>
		/// Native image part pointer owned by this wrapper.
		/// </summary>
		private unsafe IDRS.CImgPart* m_pImgPart;
		~ImgPart()   // Destructor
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
			// Refuses to return a pointer after disposal.
			CheckDisposed();
			return (System.IntPtr)m_pImgPart;
		}
	}

}
