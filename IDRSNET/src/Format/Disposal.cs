using System;

namespace IDRSNET.Format
{
    public partial class OutputParameters
    {
        /// <summary>
        /// Releases the native output parameters once.
        /// </summary>
        protected virtual unsafe void Dispose(bool bDisposing)
        {
            if(m_bIsDisposed)
                return;
            NativeHandle.Release(m_pOutputParameters);
            m_pOutputParameters = null;
            m_bIsDisposed = true;
            if(bDisposing)
                GC.SuppressFinalize(this);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class Format2
    {
        /// <summary>
        /// Releases the native format once.
        /// </summary>
        protected virtual unsafe void Dispose(bool bDisposing)
        {
            if(m_bIsDisposed)
                return;
            NativeHandle.Release(m_pFormat2);
            m_pFormat2 = null;
            m_bIsDisposed = true;
            if(bDisposing)
                GC.SuppressFinalize(this);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class WordProcessorOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pWordProcessorOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class CSVOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pCSVOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class PDFOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pPDFOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class SpreadsheetMLOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pSpreadsheetMLOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class TextOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pTextOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class XPSOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pXPSOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class HTMLOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pHTMLOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class OpenDocumentTextOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pOpenDocumentTextOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class RTFOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pRTFOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class WordMLOutputParameters
    {
        /// <summary>
        /// Drops this typed view of the native object; OutputParameters releases the object itself.
        /// </summary>
        protected override unsafe void Dispose(bool bDisposing)
        {
            m_pWordMLOutputParameters = null;
            m_bIsDisposed = true;
            base.Dispose(bDisposing);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }
}
