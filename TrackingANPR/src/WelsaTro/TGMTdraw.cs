using System.Drawing;

namespace WelsaTro
{
    class TGMTdraw
    {
        /// <summary>
        /// Draws straight onto the bitmap. Thickness only affects the outline; a filled rectangle
        /// ignores it.
        /// </summary>
        public static void DrawRectangle(Bitmap bmp, Rectangle rect, Color color, bool fill, int thickness)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (fill)
                {
                    using (Brush brush = new SolidBrush(color))
                        g.FillRectangle(brush, rect);
                }
                else
                {
                    using (Pen pen = new Pen(color, thickness))
                        g.DrawRectangle(pen, rect);
                }
            }
        }
    }
}
