using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace WelsaTro
{
    static class TGMTimage
    {
        /// <summary>
        /// Keeps the source pixel format; a null bitmap gives null.
        /// </summary>
        public static Bitmap FastClone(this Bitmap bmp)
        {
            return bmp?.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), bmp.PixelFormat);
        }

        public static Bitmap ResizeBitmap(this Bitmap bmp, int width, int height)
        {
            return Resize(bmp, width, height);
        }

        public static Bitmap ResizeBitmapByWidth(Bitmap bmp, int width)
        {
            // Integer arithmetic keeps the aspect ratio: 1920x1080 at width 640 gives 640x360. The
            // height is never below 1.
            return Resize(bmp, width, Math.Max(1, bmp.Height * width / bmp.Width));
        }

        public static Image ResizeImageByHeight(Image img, int height)
        {
            return Resize(img, Math.Max(1, img.Width * height / img.Height), height);
        }

        /// <summary>
        /// Returns a new bitmap the caller owns; the source is left untouched.
        /// </summary>
        static Bitmap Resize(Image img, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(img, 0, 0, width, height);
            }
            return result;
        }

        public static string ImageToBase64(Bitmap bmp)
        {
            if (bmp == null) return "";
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encoded as JPEG, so any transparency is lost.
                bmp.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        // The polygon's bounding box cut from the image (clamped to it), pixels outside the polygon black.
        // Fewer than 3 points or a box outside the image give the input back.
        public static Bitmap CropToPolygon(this Bitmap bmp, List<Point> points)
        {
            // These early returns hand back the same instance, not a copy, so callers must not
            // dispose both.
            if (points == null || points.Count < 3) return bmp;
            int left = Math.Max(0, points.Min(p => p.X)), top = Math.Max(0, points.Min(p => p.Y));
            int right = Math.Min(bmp.Width, points.Max(p => p.X)), bottom = Math.Min(bmp.Height, points.Max(p => p.Y));
            if (right <= left || bottom <= top) return bmp;

            Rectangle box = Rectangle.FromLTRB(left, top, right, bottom);
            Bitmap result = new Bitmap(box.Width, box.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            using (GraphicsPath path = new GraphicsPath())
            {
                // Cleared before clipping so the whole result starts black.
                g.Clear(Color.Black);
                // Shifts the polygon into the box's coordinates: (120,80) with box left 100, top
                // 50 becomes (20,30).
                path.AddPolygon(points.Select(p => new Point(p.X - left, p.Y - top)).ToArray());
                // Only pixels inside the polygon are drawn; the rest keep the black fill.
                g.SetClip(path);
                g.DrawImage(bmp, new Rectangle(0, 0, box.Width, box.Height), box, GraphicsUnit.Pixel);
            }
            return result;
        }
    }
}
