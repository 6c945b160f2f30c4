/*
 * Disposable wrapper for a native reader pointer, which GetPtr returns as an IntPtr after the
 * CheckDisposed call.
 */
using System;
using IDRSNET;
using IDRS.OCR;

namespace IDRSNET
{
    public partial class Reader : IDisposable
    {
        private unsafe IDRS.CReader* m_pReader;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pReader);
        }
    }
}
