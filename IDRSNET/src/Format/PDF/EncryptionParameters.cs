/*
 * PDF encryption settings wrapping a native pointer, with Dispose forwarding to Dispose(true) and
 * a GetPtr that calls CheckDisposed. Its enums give the encryption strength and which edits and
 * which kinds of printing the output file permits.
 */
using System;
using IDRSNET;
using IDRSNET.Format;
using IDRS.DOC;
using IDRS.FORMAT;
using IDRS.FORMAT.PDF;
using IDRS.FORMAT.XPS;
using IDRS.IMA;
using IDRS.OCR;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET.Format.PDF
{
    public partial class EncryptionParameters : IDisposable
    {
        private unsafe CEncryptionParameters* m_pEncryptionParameters;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pEncryptionParameters);
        }

        public enum eChangesAllowed
        {
            /// <summary>
            /// NoChanges is the zero default for the permitted-changes code.
            /// </summary>
            NoChanges = 0,
            InsertingDeletingRotating = 1,
            FillingFormsSigning = 2,
            CommentingFillingFormsSigning = 3,
            AnyExceptExtracting = 4
        }

        public enum eEncryptionLevel
        {
            /// <summary>
            /// None is 0, so an enum field left at its default means no encryption.
            /// </summary>
            None = 0,
            Low = 1,
            High = 2
        }

        public enum ePrintingAllowed
        {
            NoPrinting = 0,
            LowResolution = 1,
            HighResolution = 2
        }
    }
}
