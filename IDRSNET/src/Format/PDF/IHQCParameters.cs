/*
 * Settings for the IHQC image compression used in PDF output, wrapping a native pointer with a
 * forwarding Dispose and a checked GetPtr. The enums set the compression level, the quality factor
 * and the segmentation mode.
 */
using System;
using System.Drawing;
using IDRSNET;
using IDRSNET.Format.PDF;
using IDRS.FORMAT.PDF;

namespace IDRSNET.Format.PDF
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
            LevelI = 0,
            LevelIIa = 1,
            LevelIIb = 2,
            LevelIII = 3
        }

        public enum eQualityFactor
        {
            /// <summary>
            /// Quality factors run in order from the smallest file at 0 to the best quality at 8,
            /// with Medium at 4 in the middle.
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
