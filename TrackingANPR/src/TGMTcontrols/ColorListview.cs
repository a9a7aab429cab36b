using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    /// <summary>
    /// A ListView that, when OwnerDraw is set, draws its column headers and its rows itself: a
    /// light gradient header, alternating row colours and the selection. Each row is drawn whole
    /// in DrawItem, so a partial redraw of a row never leaves cells blank.
    /// </summary>
    public class ColorListview : ListView
    {
        private static readonly Color HeaderTop = Color.FromArgb(250, 250, 250), HeaderBottom = Color.FromArgb(220, 230, 242);
        private static readonly Color OddRow = Color.FromArgb(240, 245, 252), TextColor = Color.FromArgb(21, 66, 139);

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            Rectangle r = e.Bounds;
            if (r.Width <= 0 || r.Height <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(r, HeaderTop, HeaderBottom, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);
            e.Graphics.DrawRectangle(Pens.Silver, r.X, r.Y, r.Width - 1, r.Height - 1);
            r.Inflate(-4, 0);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, r, TextColor, Flags(e.Header.TextAlign));
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (View != View.Details)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = e.Item.Selected;
            Color back = selected ? SystemColors.Highlight : e.ItemIndex % 2 == 1 ? OddRow : BackColor;
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            using (SolidBrush b = new SolidBrush(back))
                e.Graphics.FillRectangle(b, e.Bounds);
            int x = e.Bounds.X;
            for (int i = 0; i < Columns.Count; i++)
            {
                Rectangle cell = new Rectangle(x, e.Bounds.Y, Columns[i].Width, e.Bounds.Height);
                x += Columns[i].Width;
                if (GridLines)
                    e.Graphics.DrawRectangle(Pens.Gainsboro, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                if (i >= e.Item.SubItems.Count) continue;
                cell.Inflate(-4, 0);
                TextRenderer.DrawText(e.Graphics, e.Item.SubItems[i].Text, Font, cell, fore, Flags(Columns[i].TextAlign));
            }
        }

        private static TextFormatFlags Flags(HorizontalAlignment align)
        {
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (align == HorizontalAlignment.Center) return f | TextFormatFlags.HorizontalCenter;
            return align == HorizontalAlignment.Right ? f | TextFormatFlags.Right : f;
        }
    }
}
