/*
 * PDF image compression settings around a native pointer; eJ2KCompressionMode picks whether
 * compression aims at a quality factor, a target file size or a compression ratio.
 */
using System;
using IDRSNET;
using IDRSNET.Format.PDF;
using IDRS.FORMAT.PDF;

namespace IDRSNET.Format.PDF
{
    public partial class ImageCompressionParameters : IDisposable
    {
        private unsafe CImageCompressionParameters* m_pImageCompressionParameters;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pImageCompressionParameters);
        }

        public enum eJ2KCompressionMode
        {
            QualityFactor = 0,
            TargetFileSize = 1,
            CompressionRatio = 2
        }
    }
}
