// Stand-in for the plate super-resolution model (its weights can't be had): SR returns a copy
// upscaled 2x with high-quality bicubic interpolation.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace TrackingANPR.Models
{
    public class PlateSRMgr
    {
        private static PlateSRMgr m_instance = new PlateSRMgr();

        public static PlateSRMgr GetInstance()
        {
            return m_instance;
        }

        /// <summary>
        /// Always a new bitmap; the input stays with the caller.
        /// </summary>
        public Bitmap SR(Bitmap bmp)
        {
            Bitmap result = new Bitmap(bmp.Width * 2, bmp.Height * 2);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                // Mirrored edges keep the bicubic filter from pulling in a dark border.
                attributes.SetWrapMode(WrapMode.TileFlipXY);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(bmp, new Rectangle(0, 0, result.Width, result.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
