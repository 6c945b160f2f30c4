/*
 * OpenDocument text output settings that wrap a native pointer, exposed through an overriding
 * GetPtr that runs CheckDisposed before turning the field into an IntPtr.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class OpenDocumentTextOutputParameters : WordProcessorOutputParameters
    {
        private unsafe COpenDocumentTextOutputParameters* m_pOpenDocumentTextOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pOpenDocumentTextOutputParameters);
        }
    }
}
