/*
 * XPS image compression settings that wrap a native pointer; Dispose forwards to Dispose(true),
 * and GetPtr turns the field into an IntPtr.
 */
using System;
using IDRSNET;
using IDRS.FORMAT.XPS;

namespace IDRSNET.Format.XPS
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
            return new IntPtr(m_pImageCompressionParameters);
        }
    }
}
