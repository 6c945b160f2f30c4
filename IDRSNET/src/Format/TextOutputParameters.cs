/*
 * Plain-text output settings over a native pointer; eTextFormat picks the character encoding, with
 * Ansi as the zero default followed by UTF8 and UTF16.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class TextOutputParameters : OutputParameters
    {
        private unsafe CTextOutputParameters* m_pTextOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pTextOutputParameters);
        }

        public enum eTextFormat
        {
            Ansi = 0,
            UTF8 = 1,
            UTF16 = 2
        }
    }
}
