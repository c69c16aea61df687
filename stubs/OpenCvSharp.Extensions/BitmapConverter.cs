// Replaces the Bitmap-to-Mat conversion of a package that no registry here serves: only
// ToMat for the 24 bpp bitmaps that SeekCamMon records.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        /// <summary>
        /// An 8-bit, 3-channel Mat with the bitmap's rows. GDI+ keeps 24 bpp pixels as blue, green,
        /// red, the order OpenCV uses.
        /// </summary>
        public static Mat ToMat(Bitmap src)
        {
            var mat = new Mat(src.Height, src.Width, MatType.CV_8UC3);
            BitmapData data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var row = new byte[src.Width * 3];
            for (int y = 0; y < src.Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                Marshal.Copy(row, 0, mat.Ptr(y), row.Length);
            }
            src.UnlockBits(data);
            return mat;
        }
    }
}
