/*
 * Disposable handle around a native format object: Dispose forwards to Dispose(true), and GetPtr
 * calls CheckDisposed and then returns the stored pointer as an IntPtr.
 */
using System;
using IDRSNET;
using IDRSNET.Format;
using IDRS.FORMAT;
using IDRS.FORMAT.PDF;
using IDRS.FORMAT.XPS;
using IDRS.IMA;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET.Format
{
    public partial class Format2 : IDisposable
    {
        private unsafe CFormat2* m_pFormat2;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pFormat2);
        }
    }
}
