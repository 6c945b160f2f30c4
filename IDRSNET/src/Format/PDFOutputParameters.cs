/*
 * PDF output settings over a native pointer, returned by an overriding GetPtr, with enums for the
 * PDF type and the PDF version.
 */
using System;
using IDRSNET;
using IDRS.FORMAT;

namespace IDRSNET.Format
{
    public partial class PDFOutputParameters : OutputParameters
    {
        private unsafe CPDFOutputParameters* m_pPDFOutputParameters;
        private bool m_bIsDisposed;

        internal override unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pPDFOutputParameters);
        }

        public enum ePDFType
        {
            ImageText = 0,
            Text = 1,
            TextImage = 2,
            ImageTextIHQC = 3
        }

        public enum ePDFVersion
        {
            /// <summary>
            /// Version codes are ordinals, not version numbers: PDF_1_7 is 4, and PDF_1_4_PDF_A_b
            /// sits at 1, between 1.4 and 1.5.
            /// </summary>
            PDF_1_4 = 0,
            PDF_1_4_PDF_A_b = 1,
            PDF_1_5 = 2,
            PDF_1_6 = 3,
            PDF_1_7 = 4
        }
    }
}
