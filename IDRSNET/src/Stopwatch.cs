/*
 * Disposable wrapper around a native stopwatch pointer; Dispose forwards to Dispose(true), and
 * GetPtr wraps the pointer after the CheckDisposed call.
 */
using System;
using IDRSNET;
using IDRS.DOC;
using IDRS.OCR;
using IDRS.PAG;
using IDRS.TIM;

namespace IDRSNET
{
    public partial class Stopwatch : IDisposable
    {
        private unsafe IDRS.CStopwatch* m_pStopwatch;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pStopwatch);
        }
    }
}
