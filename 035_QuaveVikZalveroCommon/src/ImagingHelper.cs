/*
 * Reports two facts about a System.Drawing image: the compression value stored in its metadata and
 * the bits per pixel implied by its pixel format. Disposal only records a flag, so the methods can
 * be called in any order and at any time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace QuaveVik.Zalvero.Common
{
    public class ImagingHelper : IDisposable
    {
        private bool _disposed;

        public ImagingHelper()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls are harmless because the flag is set once and nothing else is released.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }



        public int GetImageCompressionType(Image image)
        {
            // 0x103 is the TIFF Compression property id. The position found in PropertyIdList is
            // reused to index PropertyItems below, so the code relies on both lists sharing one
            // order.
            int index = Array.IndexOf(image.PropertyIdList, 0x103);

            if (index == -1)
            {
                // With no such tag, 1 is returned. In TIFF, 1 means no compression.
                return 1;
            }
            else
            {
                // Only the first two bytes of the value are read, as an unsigned 16-bit number in
                // the machine's byte order. A value shorter than two bytes makes BitConverter
                // throw.
                return BitConverter.ToUInt16(image.PropertyItems[index].Value, 0);
            }
        }

        public int GetBitDepth(Image image)
        {
            // Stays 0 for any pixel format not listed, so 0 means "unknown" to callers.
            int bitDepth = 0;

            // Several formats share one depth. For example, Format16bppRgb565 and
            // Format16bppGrayScale both give 16, and Format32bppPArgb gives 32.
            switch (image.PixelFormat)
            {
                case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
                    bitDepth = 1;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
                    bitDepth = 4;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                    bitDepth = 8;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555:
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb565:
                case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555:
                case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale:
                    bitDepth = 16;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:
                    bitDepth = 24;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    bitDepth = 32;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format48bppRgb:
                    bitDepth = 48;
                    break;
                case System.Drawing.Imaging.PixelFormat.Format64bppPArgb:
                case System.Drawing.Imaging.PixelFormat.Format64bppArgb:
                    bitDepth = 64;
                    break;
                default:
                    break;
            }

            return bitDepth;
        }



    }
}
