using System;

namespace IDRSNET
{
	public partial class Page
	{
		/// <summary>
		/// Releases the native page once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pPage);
			m_pPage = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Image
	{
		/// <summary>
		/// Releases the native image once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pImage);
			m_pImage = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Doc
	{
		/// <summary>
		/// Releases the native document once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pDoc);
			m_pDoc = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Grid
	{
		/// <summary>
		/// Releases the native grid once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pGrid);
			m_pGrid = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class ICRContext
	{
		/// <summary>
		/// Releases the native ICR context once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pICRContext);
			m_pICRContext = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class ImgPart
	{
		/// <summary>
		/// Releases the native image part once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pImgPart);
			m_pImgPart = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class ImgProcessor
	{
		/// <summary>
		/// Releases the native image processor once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pImgProcessor);
			m_pImgProcessor = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Zone
	{
		/// <summary>
		/// Releases the native zone once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pZone);
			m_pZone = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class ZoneMeaning
	{
		/// <summary>
		/// Releases the native zone meaning once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pZoneMeaning);
			m_pZoneMeaning = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class OCRContext
	{
		/// <summary>
		/// Releases the native OCR context once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pOCRContext);
			m_pOCRContext = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Reader
	{
		/// <summary>
		/// Releases the native reader once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pReader);
			m_pReader = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class Stopwatch
	{
		/// <summary>
		/// Releases the native stopwatch once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pStopwatch);
			m_pStopwatch = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class BCodeContext
	{
		/// <summary>
		/// Releases the native barcode context once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pBCodeContext);
			m_pBCodeContext = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class MeaningElt
	{
		/// <summary>
		/// Releases the native meaning element once.
		/// </summary>
		protected virtual unsafe void Dispose(bool bDisposing)
		{
			if(m_bIsDisposed)
				return;
			NativeHandle.Release(m_pMeaningElt);
			m_pMeaningElt = null;
			m_bIsDisposed = true;
			if(bDisposing)
				GC.SuppressFinalize(this);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class MeaningEltTxt
	{
		/// <summary>
		/// Drops this typed view of the native object; MeaningElt releases the object itself.
		/// </summary>
		protected override unsafe void Dispose(bool bDisposing)
		{
			m_pMeaningEltTxt = null;
			m_bIsDisposed = true;
			base.Dispose(bDisposing);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class MeaningEltFmtNfo
	{
		/// <summary>
		/// Drops this typed view of the native object; MeaningElt releases the object itself.
		/// </summary>
		protected override unsafe void Dispose(bool bDisposing)
		{
			m_pMeaningEltFmtNfo = null;
			m_bIsDisposed = true;
			base.Dispose(bDisposing);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class MeaningEltBCode
	{
		/// <summary>
		/// Drops this typed view of the native object; MeaningElt releases the object itself.
		/// </summary>
		protected override unsafe void Dispose(bool bDisposing)
		{
			m_pMeaningEltBCode = null;
			m_bIsDisposed = true;
			base.Dispose(bDisposing);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}

	public partial class MeaningEltCell
	{
		/// <summary>
		/// Drops this typed view of the native object; MeaningElt releases the object itself.
		/// </summary>
		protected override unsafe void Dispose(bool bDisposing)
		{
			m_pMeaningEltCell = null;
			m_bIsDisposed = true;
			base.Dispose(bDisposing);
		}

		private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
	}
}
