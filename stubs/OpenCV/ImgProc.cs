// Stand-in for OpenCV's perspective warp (OpenCvSharp's native runtime has no Arm build): a small
// homography of its own, sampled bilinearly.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCV
{
    public static class ImgProc
    {
        /// <summary>
        /// Warps the quadrilateral corners[0..3] (top-left, top-right, bottom-right, bottom-left) to
        /// an upright rectangle as wide as its longer horizontal side and as high as its longer
        /// vertical side. Null for fewer than four corners or a degenerate quadrilateral.
        /// </summary>
        public static Bitmap WarpPerspective(Bitmap src, Point[] corners)
        {
            if (src == null || corners == null || corners.Length < 4)
                return null;
            double x0 = corners[0].X, y0 = corners[0].Y, x1 = corners[1].X, y1 = corners[1].Y;
            double x2 = corners[2].X, y2 = corners[2].Y, x3 = corners[3].X, y3 = corners[3].Y;
            int width = (int)Math.Round(Math.Max(Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0)), Math.Sqrt((x2 - x3) * (x2 - x3) + (y2 - y3) * (y2 - y3))));
            int height = (int)Math.Round(Math.Max(Math.Sqrt((x3 - x0) * (x3 - x0) + (y3 - y0) * (y3 - y0)), Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1))));
            if (width < 1 || height < 1)
                return null;

            // Unit square to quadrilateral (Heckbert): (u,v) -> ((a u + b v + c) / w, (d u + e v + f) / w), w = g u + h v + 1.
            double a, b, c = x0, d, e, f = y0, g = 0, h = 0;
            double sx = x0 - x1 + x2 - x3, sy = y0 - y1 + y2 - y3;
            if (sx == 0 && sy == 0)
            {
                a = x1 - x0; b = x2 - x1; d = y1 - y0; e = y2 - y1;
            }
            else
            {
                double dx1 = x1 - x2, dx2 = x3 - x2, dy1 = y1 - y2, dy2 = y3 - y2;
                double det = dx1 * dy2 - dx2 * dy1;
                if (det == 0)
                    return null;
                g = (sx * dy2 - dx2 * sy) / det;
                h = (dx1 * sy - sx * dy1) / det;
                a = x1 - x0 + g * x1; b = x3 - x0 + h * x3;
                d = y1 - y0 + g * y1; e = y3 - y0 + h * y3;
            }

            Bitmap dst = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData sd = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] sp = new byte[sd.Stride * sd.Height];
            Marshal.Copy(sd.Scan0, sp, 0, sp.Length);
            src.UnlockBits(sd);
            byte[] dp = new byte[width * height * 4];
            for (int y = 0, o = 0; y < height; y++)
            {
                double v = (y + 0.5) / height;
                for (int x = 0; x < width; x++, o += 4)
                {
                    double u = (x + 0.5) / width, w = g * u + h * v + 1;
                    double px = Math.Min(Math.Max((a * u + b * v + c) / w, 0), sd.Width - 1);
                    double py = Math.Min(Math.Max((d * u + e * v + f) / w, 0), sd.Height - 1);
                    int ix = Math.Min((int)px, sd.Width - 2), iy = Math.Min((int)py, sd.Height - 2);
                    double fx = px - ix, fy = py - iy;
                    int i = iy * sd.Stride + ix * 4, j = i + sd.Stride;
                    for (int k = 0; k < 4; k++)
                    {
                        double top = sp[i + k] + (sp[i + k + 4] - sp[i + k]) * fx;
                        double bottom = sp[j + k] + (sp[j + k + 4] - sp[j + k]) * fx;
                        dp[o + k] = (byte)(top + (bottom - top) * fy + 0.5);
                    }
                }
            }
            BitmapData dd = dst.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(dp, y * width * 4, dd.Scan0 + y * dd.Stride, width * 4);
            dst.UnlockBits(dd);
            return dst;
        }
    }
}
