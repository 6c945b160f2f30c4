/*
 * HTML output settings kept as a native pointer. GetPtr overrides both the word-processor and base
 * versions, so a reference typed as either of those still returns this class's own pointer.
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
    public partial class HTMLOutputParameters : WordProcessorOutputParameters
    {
        private unsafe CHTMLOutputParameters* m_pHTMLOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pHTMLOutputParameters);
        }
    }
}
