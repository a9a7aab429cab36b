using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TrackingANPR
{
    /// <summary>
    /// Shows a camera frame; four clicks mark the corners of the region of interest. Save writes
    /// the camera's line of ROI.txt, "camIdx x1 y1 x2 y2 x3 y3 x4 y4 frameWidth frameHeight" in
    /// frame pixels; Clear removes it. Other cameras' lines stay.
    /// </summary>
    public partial class FormROI : Form
    {
        const string ROI_FILE = "ROI.txt";
        Bitmap _frame;
        int _camIdx;
        List<Point> _points = new List<Point>();

        public FormROI()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(Bitmap frame, int camIdx)
        {
            LoadFrame(frame, camIdx);
            return ShowDialog();
        }

        private void LoadFrame(Bitmap frame, int camIdx)
        {
            _frame = frame;
            _camIdx = camIdx;
            _points.Clear();
            pictureBox1.Image = frame;
            lbl_message.Text = "Chọn 4 góc của vùng nhận diện";
        }

        /// <summary>
        /// Scale and offset of the frame inside the zoomed picture box.
        /// </summary>
        private void GetView(out float scale, out PointF offset)
        {
            Size box = pictureBox1.ClientSize;
            scale = Math.Min((float)box.Width / _frame.Width, (float)box.Height / _frame.Height);
            offset = new PointF((box.Width - _frame.Width * scale) / 2, (box.Height - _frame.Height * scale) / 2);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (_frame == null || e.Button != MouseButtons.Left)
                return;
            // A fifth click starts a new region.
            if (_points.Count == 4)
                _points.Clear();
            GetView(out float scale, out PointF offset);
            int x = (int)((e.X - offset.X) / scale);
            int y = (int)((e.Y - offset.Y) / scale);
            _points.Add(new Point(Math.Max(0, Math.Min(_frame.Width - 1, x)), Math.Max(0, Math.Min(_frame.Height - 1, y))));
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (_frame == null || _points.Count == 0)
                return;
            GetView(out float scale, out PointF offset);
            PointF[] pts = _points.Select(p => new PointF(offset.X + p.X * scale, offset.Y + p.Y * scale)).ToArray();
            using (Pen pen = new Pen(Color.Lime, 2))
            {
                if (pts.Length == 4)
                    e.Graphics.DrawPolygon(pen, pts);
                else if (pts.Length > 1)
                    e.Graphics.DrawLines(pen, pts);
                foreach (PointF p in pts)
                    e.Graphics.FillEllipse(Brushes.Red, p.X - 4, p.Y - 4, 8, 8);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (_frame == null || _points.Count != 4)
            {
                lbl_message.Text = "Vui lòng chọn đủ 4 góc";
                return;
            }
            string line = _camIdx + " " + string.Join(" ", _points.Select(p => p.X + " " + p.Y))
                + " " + _frame.Width + " " + _frame.Height;
            WriteLine(line);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            _points.Clear();
            pictureBox1.Invalidate();
            WriteLine(null);
            lbl_message.Text = "Đã xóa vùng nhận diện";
        }

        /// <summary>
        /// Rewrites ROI.txt with this camera's line replaced by line, or removed when line is null.
        /// </summary>
        private void WriteLine(string line)
        {
            List<string> lines = new List<string>();
            if (File.Exists(ROI_FILE))
            {
                foreach (string l in File.ReadAllLines(ROI_FILE))
                {
                    if (l.Trim() == "" || l.Split(' ')[0] == _camIdx.ToString())
                        continue;
                    lines.Add(l);
                }
            }
            if (line != null)
                lines.Add(line);
            File.WriteAllLines(ROI_FILE, lines);
        }
    }
}
