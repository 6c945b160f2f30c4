/*
 * SpreadsheetML output settings derived directly from OutputParameters, holding a native pointer
 * that the overriding GetPtr returns as an IntPtr.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class SpreadsheetMLOutputParameters : OutputParameters
    {
        private unsafe CSpreadsheetMLOutputParameters* m_pSpreadsheetMLOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pSpreadsheetMLOutputParameters);
        }
    }
}
