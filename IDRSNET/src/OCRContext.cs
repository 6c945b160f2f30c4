/*
 * Disposable wrapper for a native OCR context pointer: Dispose forwards to Dispose(true), and
 * GetPtr returns the pointer as an IntPtr after the CheckDisposed call.
 */
using System;
using IDRSNET;
using IDRSNET.Format;
using IDRS.OCR;
using IDRS.DOC;
using IDRS.FRM;
using IDRS.IMA;
using IDRS.LAY;
using IDRS.LNG;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET
{
    public partial class OCRContext : IDisposable
    {
        private unsafe IDRS.COCRContext* m_pOCRContext;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pOCRContext);
        }
    }
}
