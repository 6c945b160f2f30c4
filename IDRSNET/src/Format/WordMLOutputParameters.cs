/*
 * WordML output settings built on the word-processor settings class, which return their own native
 * pointer from an overriding GetPtr.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class WordMLOutputParameters : WordProcessorOutputParameters
    {
        private unsafe CWordMLOutputParameters* m_pWordMLOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pWordMLOutputParameters);
        }
    }
}
