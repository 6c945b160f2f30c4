/*
 * CSV output settings held as a pointer to a native object; the overriding GetPtr hands that
 * address out as an IntPtr after the CheckDisposed call.
 */
using System;
using IDRSNET;
using IDRS.DOC;
using IDRS.FORMAT;
using IDRS.IMA;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET.Format
{
    public partial class CSVOutputParameters : OutputParameters
    {
        private unsafe CCSVOutputParameters* m_pCSVOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pCSVOutputParameters);
        }
    }
}
