/*
 * Gives the two XPS parameter wrappers the same teardown as their PDF namesakes. Dispose(bool)
 * releases the native pointer through NativeHandle, clears it and sets the flag that CheckDisposed
 * turns into an ObjectDisposedException.
 */
using System;

namespace IDRSNET.Format.XPS
{
    public partial class IHQCParameters
    {
        /// <summary>
        /// Releases the native IHQC parameters once.
        /// </summary>
        protected virtual unsafe void Dispose(bool bDisposing)
        {
            // Returning early keeps a repeated Dispose from releasing the same pointer twice.
            if(m_bIsDisposed)
                return;
            NativeHandle.Release(m_pIHQCParameters);
            m_pIHQCParameters = null;
            m_bIsDisposed = true;
            if(bDisposing)
                GC.SuppressFinalize(this);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }

    public partial class ImageCompressionParameters
    {
        /// <summary>
        /// Releases the native image compression parameters once.
        /// </summary>
        protected virtual unsafe void Dispose(bool bDisposing)
        {
            if(m_bIsDisposed)
                return;
            NativeHandle.Release(m_pImageCompressionParameters);
            m_pImageCompressionParameters = null;
            m_bIsDisposed = true;
            // GC.SuppressFinalize is skipped when bDisposing is false.
            if(bDisposing)
                GC.SuppressFinalize(this);
        }

        private void CheckDisposed() { NativeHandle.CheckDisposed(m_bIsDisposed, this); }
    }
}
