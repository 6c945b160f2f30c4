/*
 * Base for the output-format settings classes: it holds a native settings pointer, null at first,
 * which SetPtr fills and GetPtr returns. Both methods are virtual, so subclasses can return, or
 * also store, their own typed pointer, and both call CheckDisposed first. The nested enums give
 * the numeric codes for format, page size, layout, column, color and metadata options.
 */
using System;
using IDRSNET;
using IDRS.DOC;
using IDRS.FORMAT;
using IDRS.FORMAT.PDF;
using IDRS.FORMAT.XPS;
using IDRS.IMA;
using IDRS.PAG;
using IDRS.PRT;

namespace IDRSNET.Format
{
    public partial class OutputParameters : IDisposable
    {
        private unsafe COutputParameters* m_pOutputParameters;
        private bool m_bIsDisposed;

        public unsafe OutputParameters()
        {
            m_bIsDisposed = false;
            // Until SetPtr runs, GetPtr wraps this null pointer and returns IntPtr.Zero.
            m_pOutputParameters = null;
        }

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal virtual unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pOutputParameters);
        }

        internal virtual unsafe void SetPtr(IntPtr pUnmanaged)
        {
            CheckDisposed();

            // Passing IntPtr.Zero stores null here, which returns the pointer to its constructed
            // state.
            m_pOutputParameters = (COutputParameters*)pUnmanaged;
        }

        public enum eColumnMode
        {
            ColumnIgnore = 0,
            ColumnUse = 1,
            ColumnUseInsertColumnBreaks = 2
        }

        public enum eDocumentSize
        {
            A3 = 3,
            A4 = 4,
            A5 = 5,
            A6 = 6,
            B4 = 12,
            B5 = 13,
            Letter = 16,
            Legal = 17,
            Tabloid = 18,
            Executive = 22,
            /// <summary>
            /// Each landscape size is its portrait code plus 32768 (bit 0x8000): A4 is 4, so
            /// A4Landscape is 32772.
            /// </summary>
            A3Landscape = 32771,
            A4Landscape = 32772,
            A5Landscape = 32773,
            A6Landscape = 32774,
            B4Landscape = 32780,
            B5Landscape = 32781,
            LetterLandscape = 32784,
            LegalLandscape = 32785,
            TabloidLandscape = 32786,
            ExecutiveLandscape = 32790
        }

        public enum eLayoutType
        {
            CreateBodyText = 0,
            RetainWordAndParagraphFmt = 1,
            RecreateSrcDoc = 2
        }

        public enum eMetadataType
        {
            /// <summary>
            /// Metadata codes start at 1001, not at 0 or 1.
            /// </summary>
            Title = 1001,
            Author = 1002,
            Subject = 1003,
            Keywords = 1004,
            Creator = 1005,
            Producer = 1006,
            Company = 1007,
            Manager = 1008,
            Category = 1009,
            Comment = 1010,
            Description = 1011
        }

        public enum eOutputFormat
        {
            Text = 0,
            HTML = 1,
            RTF = 2,
            PDF = 3,
            CSV = 4,
            WordML = 5,
            SpreadsheetML = 6,
            OpenDocumentText = 7,
            XPS = 8
        }

        public enum eRetainColorMode
        {
            RetainNoColor = 0,
            RetainColorOfText = 1,
            RetainColorOfTextAndBackground = 2
        }
    }
}
