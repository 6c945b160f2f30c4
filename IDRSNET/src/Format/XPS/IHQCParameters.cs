/*
 * IHQC compression settings for XPS output around a native pointer, with Dispose forwarding to
 * Dispose(true) and a GetPtr that calls CheckDisposed.
 */
using System;
using System.Drawing;
using IDRSNET;
using IDRS.FORMAT.XPS;

namespace IDRSNET.Format.XPS
{
    public partial class IHQCParameters : IDisposable
    {
        private unsafe CIHQCParameters* m_pIHQCParameters;
        private bool m_bIsDisposed;

        public virtual void Dispose()
        {
            Dispose(true);
        }

        internal unsafe IntPtr GetPtr()
        {
            CheckDisposed();

            return new IntPtr(m_pIHQCParameters);
        }

        public enum eCompressionLevel
        {
            /// <summary>
            /// XPS has only LevelI, unlike the four levels in the PDF IHQCParameters.
            /// </summary>
            LevelI = 0
        }

        public enum eQualityFactor
        {
            /// <summary>
            /// Quality factors 0 to 8 match the PDF set, running from the smallest file to the best
            /// quality.
            /// </summary>
            MinimalSize = 0,
            VerySmallSize = 1,
            SmallSize = 2,
            FavorSizeOverQuality = 3,
            Medium = 4,
            FavorQualityOverSize = 5,
            HighQuality = 6,
            VeryHighQuality = 7,
            MaximalQuality = 8
        }

        public enum eSegmentationMode
        {
            Color = 0,
            BitonalAndColor = 1,
            DualStream = 2
        }
    }
}
