/*
 * XPS output settings over a native pointer, returned by an overriding GetPtr; eXPSType uses the
 * same four codes, 0 to 3, as the PDF type enum.
 */
using System;
using IDRSNET;
using IDRSNET.Format;
using IDRS.FORMAT;
using IDRS.FORMAT.XPS;

namespace IDRSNET.Format
{
    public partial class XPSOutputParameters : OutputParameters
    {
        private unsafe CXPSOutputParameters* m_pXPSOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pXPSOutputParameters);
        }

        public enum eXPSType
        {
            ImageText = 0,
            Text = 1,
            TextImage = 2,
            ImageTextIHQC = 3
        }
    }
}
