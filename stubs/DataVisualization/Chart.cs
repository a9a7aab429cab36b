// Stands in for the charting library System.Windows.Forms.DataVisualization under Mono, whose own
// copy is a skeleton (its axes are null, TitleCollection.Add(string) is missing). Only the members
// that SessionMgr.CreateChart calls are here, with the framework's signatures, and the chart is
// drawn plainly: title, axis titles, grid lines, one column per point and its value.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Column = 10
    }

    public enum ChartImageFormat
    {
        Png = 1
    }

    public class Chart : Control
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();

        /// <summary>
        /// The format argument is ignored and PNG is always written; the framework Chart writes the
        /// format it is given.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    Draw(g);
                bmp.Save(imageStream, ImageFormat.Png);
            }
        }

        void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font titleFont = new Font(FontFamily.GenericSansSerif, 13f, FontStyle.Bold))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                int top = 10;
                foreach (Title title in Titles)
                {
                    g.DrawString(title.Text, titleFont, Brushes.Black, new RectangleF(0, top, Width, 24), center);
                    top += 26;
                }
                if (ChartAreas.Count == 0)
                    return;
                ChartArea area = ChartAreas[0];
                Rectangle plot = new Rectangle(70, top + 20, Width - 100, Height - top - 110);
                DataPoint[] points = Series.SelectMany(s => s.Points).ToArray();
                double min = double.IsNaN(area.AxisY.Minimum) ? 0 : area.AxisY.Minimum;
                double max = Math.Max(min + 1, points.Select(p => p.YValue).DefaultIfEmpty(0).Max());
                double step = Math.Max(1, Math.Ceiling((max - min) / 5));
                max = min + step * 5;
                Func<double, float> y = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

                using (Pen grid = new Pen(area.AxisY.MajorGrid.LineColor))
                {
                    for (double v = min; v <= max; v += step)
                    {
                        if (area.AxisY.MajorGrid.Enabled)
                            g.DrawLine(grid, plot.Left, y(v), plot.Right, y(v));
                        g.DrawString(v.ToString(), font, Brushes.Black, new RectangleF(plot.Left - 45, y(v) - 8, 40, 16), new StringFormat { Alignment = StringAlignment.Far });
                    }
                }
                g.DrawRectangle(Pens.Black, plot);
                g.DrawString(area.AxisX.Title, font, Brushes.Black, new RectangleF(plot.Left, Height - 24, plot.Width, 20), center);
                g.TranslateTransform(15, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, font, Brushes.Black, 0, 0, center);
                g.ResetTransform();

                foreach (Series series in Series)
                {
                    float slot = (float)plot.Width / Math.Max(1, series.Points.Count);
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        DataPoint point = series.Points[i];
                        float x = plot.Left + slot * i;
                        using (Brush brush = new SolidBrush(series.Color))
                            g.FillRectangle(brush, x + slot * 0.15f, y(point.YValue), slot * 0.7f, plot.Bottom - y(point.YValue));
                        if (point.IsValueShownAsLabel)
                            g.DrawString(point.YValue.ToString(), font, Brushes.Black, new RectangleF(x, y(point.YValue) - 18, slot, 16), center);
                        g.TranslateTransform(x + slot / 2, plot.Bottom + 25);
                        g.RotateTransform(area.AxisX.LabelStyle.Angle);
                        g.DrawString(point.AxisLabel, font, Brushes.Black, 0, 0, center);
                        g.ResetTransform();
                    }
                }
            }
        }
    }

    public class ChartArea
    {
        /// <summary>
        /// The name is dropped, whereas the framework ChartArea keeps it as its Name.
        /// </summary>
        public ChartArea(string name) { }

        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        /// <summary>
        /// Interval is stored but never read when drawing. Grid lines here always split the range
        /// into five steps, while the framework chart spaces them by Interval when it is set.
        /// </summary>
        public double Interval { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class DataPointCustomProperties
    {
        public Color Color { get; set; } = Color.SteelBlue;
        public virtual bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
    }

    public class Series : DataPointCustomProperties
    {
        /// <summary>
        /// The name is dropped, whereas the framework Series keeps it as its Name.
        /// </summary>
        public Series(string name)
        {
            Points = new DataPointCollection(this);
        }

        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; }
    }

    /// <summary>
    /// A point shows its value as its series does until it is set on the point itself.
    /// </summary>
    public class DataPoint : DataPointCustomProperties
    {
        internal Series series;
        internal bool? showValue;
        internal string AxisLabel = "";
        internal double YValue;

        public override bool IsValueShownAsLabel
        {
            get { return showValue ?? series.IsValueShownAsLabel; }
            set { showValue = value; }
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series m_series;

        internal DataPointCollection(Series series)
        {
            m_series = series;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            // Only the first y value is kept, while the framework DataPoint keeps all of them in
            // YValues.
            Add(new DataPoint { series = m_series, AxisLabel = xValue.ToString(), YValue = Convert.ToDouble(yValue[0]) });
            return Count - 1;
        }
    }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class SeriesCollection : Collection<Series> { }

    public class Title
    {
        public string Text = "";
    }

    public class TitleCollection : Collection<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            return title;
        }
    }
}
