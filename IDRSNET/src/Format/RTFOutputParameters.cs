/*
 * RTF output settings that wrap a native pointer, exposed through an overriding GetPtr that calls
 * CheckDisposed first.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class RTFOutputParameters : WordProcessorOutputParameters
    {
        private unsafe CRTFOutputParameters* m_pRTFOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pRTFOutputParameters);
        }
    }
}
