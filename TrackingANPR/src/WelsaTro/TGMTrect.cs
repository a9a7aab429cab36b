using System.Drawing;

namespace WelsaTro
{
    static class TGMTrect
    {
        // The rectangle scaled by ratio about its centre, clamped to the size
        public static Rectangle Expand(this Size size, Rectangle rect, float ratio)
        {
            int width = (int)(rect.Width * ratio), height = (int)(rect.Height * ratio);
            Rectangle expanded = new Rectangle(rect.X + (rect.Width - width) / 2, rect.Y + (rect.Height - height) / 2, width, height);
            return Rectangle.Intersect(expanded, new Rectangle(Point.Empty, size));
        }

        // True when the rectangle comes within padding of the bounds' edges or crosses them
        public static bool IsOverlap(this Rectangle rect, Rectangle bounds, int padding)
        {
            return rect.Left < bounds.Left + padding || rect.Top < bounds.Top + padding
                || rect.Right > bounds.Right - padding || rect.Bottom > bounds.Bottom - padding;
        }
    }
}
