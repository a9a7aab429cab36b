using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SOLLENEX;
using WelsaTro;

namespace TrackingANPR
{
    /// <summary>
    /// Runs a camera's reading chain on one image file: segmentation, a crop of each polygon, the
    /// plate reader. Shows the image with the plate boxes and one row per plate.
    /// </summary>
    public partial class FormDiag : Form
    {
        static FormDiag m_instance;
        PlateSegmentor _segmentor;

        public FormDiag()
        {
            InitializeComponent();
        }

        public static FormDiag GetInstance()
        {
            if (m_instance == null)
                m_instance = new FormDiag();
            return m_instance;
        }

        private void txt_filePath_TextChanged(object sender, EventArgs e)
        {
            if (File.Exists(txt_filePath.Text))
                Diagnose(txt_filePath.Text);
        }

        private void btn_run_Click(object sender, EventArgs e)
        {
            Diagnose(txt_filePath.Text);
        }

        private void Diagnose(string path)
        {
            listView1.Items.Clear();
            if (!File.Exists(path))
            {
                lbl_message.Text = "File không tồn tại";
                return;
            }

            // A copy, so the file is not kept locked while it is shown.
            Bitmap frame;
            using (Bitmap bmp = new Bitmap(path))
                frame = new Bitmap(bmp);

            if (_segmentor == null)
                _segmentor = new PlateSegmentor(Program.weightPath, Program.classesPath, Program.inputWidth, Program.inputHeight);
            Segmented segmented = _segmentor.Segment(frame);
            List<Rectangle> rects = new List<Rectangle>();
            if (segmented != null && segmented.polygons != null)
            {
                foreach (Polygon polygon in segmented.polygons)
                {
                    if (polygon.corners == null || polygon.corners.Length < 3)
                        continue;
                    rects.Add(polygon.rect);
                    VehiclePlate plate = ReadPlate(frame, polygon);
                    ListViewItem item = new ListViewItem(rects.Count.ToString());
                    item.SubItems.Add(plate?.text ?? "");
                    item.SubItems.Add(plate?.alphanumeric ?? "Notfound");
                    item.SubItems.Add(plate != null ? plate.scoreText.ToString("N2") : "");
                    item.SubItems.Add(polygon.confident.ToString("N2"));
                    item.SubItems.Add(polygon.area.ToString());
                    listView1.Items.Add(item);
                }
            }

            // Boxes are drawn only after every crop is read, so no crop carries a box.
            foreach (Rectangle rect in rects)
                TGMTdraw.DrawRectangle(frame, rect, Color.Lime, false, 3);
            Image old = pictureBox1.Image;
            pictureBox1.Image = frame;
            old?.Dispose();

            lbl_message.Text = rects.Count == 0 ? "Không tìm thấy biển số" : "Tìm thấy " + rects.Count + " biển số";
        }

        /// <summary>
        /// Crops the polygon as CameraView does (narrow crops scaled to 200 px wide) and reads it.
        /// </summary>
        private static VehiclePlate ReadPlate(Bitmap frame, Polygon polygon)
        {
            Bitmap crop = frame.CropToPolygon(new List<Point>(polygon.corners));
            if (crop == null)
                return null;
            if (crop == frame)
                crop = new Bitmap(frame);
            try
            {
                if (crop.Width < 200)
                {
                    Bitmap resized = crop.ResizeBitmap(200, Math.Max(1, crop.Height * 200 / crop.Width));
                    if (resized != null && resized != crop)
                    {
                        crop.Dispose();
                        crop = resized;
                    }
                }
                return PlateReaderMgr.GetInstance().Read(crop, true);
            }
            finally
            {
                crop.Dispose();
            }
        }
    }
}
