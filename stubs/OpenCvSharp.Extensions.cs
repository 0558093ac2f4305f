// Stand-in for OpenCvSharp.Extensions.BitmapConverter (OpenCvSharp's Bitmap extensions, not served
// for net48 here): the conversions the forms call, copying pixels between Mat and Bitmap with
// LockBits. 8UC1 <-> Format8bppIndexed (grey palette), 8UC3 <-> Format24bppRgb,
// 8UC4 <-> Format32bppArgb; a Format32bppRgb bitmap (what Image.FromHbitmap gives) becomes 8UC3.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Mat ToMat(this Bitmap src)
        {
            var mat = new Mat(src.Height, src.Width, MatType.CV_8UC(BytesPerPixel(src.PixelFormat)));
            Copy(mat, src, false);
            if (src.PixelFormat == PixelFormat.Format32bppRgb)
            {
                using (Mat bgra = mat)
                {
                    mat = bgra.CvtColor(ColorConversionCodes.BGRA2BGR);
                }
            }
            return mat;
        }

        public static Bitmap ToBitmap(this Mat src)
        {
            var dst = new Bitmap(src.Width, src.Height, src.Channels() == 1 ? PixelFormat.Format8bppIndexed : src.Channels() == 3 ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
            ToBitmap(src, dst);
            return dst;
        }

        public static void ToBitmap(this Mat src, Bitmap dst)
        {
            if (src.Depth() != MatType.CV_8U || src.Channels() != BytesPerPixel(dst.PixelFormat) || src.Width != dst.Width || src.Height != dst.Height)
            {
                throw new ArgumentException("Mat " + src.Type() + " " + src.Width + "x" + src.Height + " does not fit Bitmap " + dst.PixelFormat + " " + dst.Width + "x" + dst.Height);
            }
            if (dst.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                ColorPalette palette = dst.Palette;
                for (int i = 0; i < 256; i++)
                {
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                }
                dst.Palette = palette;
            }
            Copy(src, dst, true);
        }

        private static int BytesPerPixel(PixelFormat format)
        {
            switch (format)
            {
                case PixelFormat.Format8bppIndexed: return 1;
                case PixelFormat.Format24bppRgb: return 3;
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb: return 4;
                // Formats other than these four throw in this stub, whereas OpenCvSharp's
                // converter also handles 1bpp indexed bitmaps.
                default: throw new NotSupportedException("PixelFormat " + format);
            }
        }

        private static void Copy(Mat mat, Bitmap bitmap, bool toBitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), toBitmap ? ImageLockMode.WriteOnly : ImageLockMode.ReadOnly, bitmap.PixelFormat);
            try
            {
                var row = new byte[bitmap.Width * mat.ElemSize()];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    IntPtr bits = data.Scan0 + y * data.Stride;
                    Marshal.Copy(toBitmap ? mat.Ptr(y) : bits, row, 0, row.Length);
                    Marshal.Copy(row, 0, toBitmap ? bits : mat.Ptr(y), row.Length);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
