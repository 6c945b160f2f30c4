/*
 * Shared base for the word-processor style outputs, keeping its own typed native pointer beside
 * the one held in OutputParameters.
 */
using System;
using IDRSNET;
using IDRSNET.Format;
using IDRS.DOC;
using IDRS.FORMAT;
using IDRS.FORMAT.PDF;
using IDRS.FORMAT.XPS;
using IDRS.IMA;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET.Format
{
    public partial class WordProcessorOutputParameters : OutputParameters
    {
        private unsafe CWordProcessorOutputParameters* m_pWordProcessorOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pWordProcessorOutputParameters);
        }

        internal override unsafe void SetPtr(IntPtr pUnmanaged)
        {
            CheckDisposed();

            m_pWordProcessorOutputParameters = (CWordProcessorOutputParameters*)pUnmanaged;

            // Passing the same address on keeps the base field in step, so the derived and base
            // fields hold one address and GetPtr on either level returns the same object.
            base.SetPtr(new IntPtr(m_pWordProcessorOutputParameters));
        }
    }
}
