/*
 * Stores four corner points and gives the axis-aligned box around them. For example,
 * (1,2),(5,3),(4,8),(0,6) give Rectangle(0,2,5,6). If there are no points, Min throws
 * InvalidOperationException.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TrackingANPR
{
    public class Quad
    {
        public List<Point> points = new List<Point>();

        public Quad() { }

        public Quad(int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3)
        {
            points.Add(new Point(x0, y0));
            points.Add(new Point(x1, y1));
            points.Add(new Point(x2, y2));
            points.Add(new Point(x3, y3));
        }

        public Rectangle GetBounding()
        {
            int minX = points.Min(p => p.X);
            int minY = points.Min(p => p.Y);
            int maxX = points.Max(p => p.X);
            int maxY = points.Max(p => p.Y);
            return new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }
    }
}
