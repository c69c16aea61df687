// Replaces the image filters of a library that no package registry here serves: only the
// crop, bilinear resize and sharpen filters that SeekCamMon calls, on 24 bpp bitmaps.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    static class Pixels
    {
        public static byte[] Read(Bitmap bmp, out int stride)
        {
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            stride = data.Stride;
            var bytes = new byte[stride * bmp.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            bmp.UnlockBits(data);
            return bytes;
        }

        public static void Write(Bitmap bmp, byte[] bytes)
        {
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            bmp.UnlockBits(data);
        }
    }

    public class Crop
    {
        private readonly Rectangle rect;

        public Crop(Rectangle rect)
        {
            this.rect = rect;
        }

        public Bitmap Apply(Bitmap image)
        {
            return image.Clone(rect, PixelFormat.Format24bppRgb);
        }
    }

    public class ResizeBilinear
    {
        private readonly int newWidth, newHeight;

        public ResizeBilinear(int newWidth, int newHeight)
        {
            this.newWidth = newWidth;
            this.newHeight = newHeight;
        }

        public Bitmap Apply(Bitmap image)
        {
            int srcStride;
            byte[] src = Pixels.Read(image, out srcStride);
            var result = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            int dstStride = newWidth * 3 + 3 & ~3;
            var dst = new byte[dstStride * newHeight];
            double xFactor = (double)image.Width / newWidth, yFactor = (double)image.Height / newHeight;
            for (int y = 0; y < newHeight; y++)
            {
                double oy = Math.Max(0, (y + 0.5) * yFactor - 0.5);
                int y1 = (int)oy, y2 = Math.Min(y1 + 1, image.Height - 1);
                double dy = oy - y1;
                for (int x = 0; x < newWidth; x++)
                {
                    double ox = Math.Max(0, (x + 0.5) * xFactor - 0.5);
                    int x1 = (int)ox, x2 = Math.Min(x1 + 1, image.Width - 1);
                    double dx = ox - x1;
                    for (int c = 0; c < 3; c++)
                    {
                        double top = src[y1 * srcStride + x1 * 3 + c] * (1 - dx) + src[y1 * srcStride + x2 * 3 + c] * dx;
                        double bottom = src[y2 * srcStride + x1 * 3 + c] * (1 - dx) + src[y2 * srcStride + x2 * 3 + c] * dx;
                        dst[y * dstStride + x * 3 + c] = (byte)(top * (1 - dy) + bottom * dy + 0.5);
                    }
                }
            }
            Pixels.Write(result, dst);
            return result;
        }
    }

    public class Sharpen
    {
        /// <summary>
        /// 3 x 3 convolution: four times the centre minus its four neighbours, added to the pixel.
        /// </summary>
        public void ApplyInPlace(Bitmap image)
        {
            int stride;
            byte[] src = Pixels.Read(image, out stride);
            var dst = (byte[])src.Clone();
            for (int y = 1; y < image.Height - 1; y++)
            {
                for (int x = 1; x < image.Width - 1; x++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        int i = y * stride + x * 3 + c;
                        int v = 5 * src[i] - src[i - 3] - src[i + 3] - src[i - stride] - src[i + stride];
                        dst[i] = (byte)Math.Max(0, Math.Min(255, v));
                    }
                }
            }
            Pixels.Write(image, dst);
        }
    }
}
