/*
 * Tests three parts of the program end to end: the diagnostic form that reads a plate from an
 * image file, the ROI editor whose saved quadrilateral the camera view reads back, and the camera
 * wall that plays a folder of images and maps points to grid cells. Each test first writes its
 * inputs into the working directory: images, ROI.txt or a camera folder. It then checks outputs
 * worked out from those inputs, reaching controls and handlers by member name through the TestBase
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TrackingANPR.UC;
using Xunit;

namespace TrackingANPR.Tests
{
    public class EngineTests : TestBase
    {
        [Fact]
        public void TestAnprReadsThePlateOfAnImageBehindTheRefusedLicence()
        {
            // The segmentor reports no active licence here, yet the form below must still read the
            // plate.
            Assert.False(new SOLLENEX.PlateSegmentor(Program.weightPath, Program.classesPath, Program.inputWidth, Program.inputHeight).IsLicenseActivated);
            using (Bitmap image = MakeImage("51A-123.45"))
                image.Save("plate.png", ImageFormat.Png);
            using (Bitmap image = MakeImage(null))
                image.Save("empty.png", ImageFormat.Png);

            FormDiag form = new FormDiag();
            Control path = Get<Control>(form, "txt_filePath");
            ListView list = Get<ListView>(form, "listView1");
            ToolStripStatusLabel message = Get<ToolStripStatusLabel>(form, "lbl_message");
            // Setting the path alone fills the list, with no click. The expected text is the plate
            // with its dash and dot dropped, and columns 3 to 5 must clear the program's score and
            // area minimums.
            path.Text = Path.GetFullPath("plate.png");
            ListViewItem item = Assert.Single(list.Items.Cast<ListViewItem>());
            Assert.Equal("51A12345", item.SubItems[2].Text);
            Assert.True(float.Parse(item.SubItems[3].Text) > Program.minTextScore);
            Assert.True(float.Parse(item.SubItems[4].Text) > Program.minQuadScore);
            Assert.True(int.Parse(item.SubItems[5].Text) > Program.minArea);

            path.Text = Path.GetFullPath("empty.png");
            Assert.Empty(list.Items);
            Assert.Equal("Không tìm thấy biển số", message.Text);
            // A missing file is run through the button handler, and the status message, not the
            // list, reports it.
            path.Text = "missing.png";
            Click(form, "btn_run_Click");
            Assert.Equal("File không tồn tại", message.Text);
        }

        [Fact]
        public void RoiIsSavedPerCameraAndReadBackByTheCameraView()
        {
            File.WriteAllText("ROI.txt", "0 1 2 3 4 5 6 7 8 640 480\n");
            FormROI form = new FormROI();
            form.Show();
            PictureBox picture = Get<PictureBox>(form, "pictureBox1");
            // Undocked so the 800x600 size holds and matches the frame, and the saved line carries
            // the clicked points unchanged.
            picture.Dock = DockStyle.None;
            picture.Size = new Size(800, 600);
            using (Bitmap frame = new Bitmap(800, 600))
            {
                Call(form, "LoadFrame", frame, 1);
                foreach (Point p in new[] { new Point(100, 100), new Point(700, 100), new Point(700, 500), new Point(100, 500) })
                    Call(form, "pictureBox1_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                Click(form, "btn_save_Click");
            }
            // Camera 0's line is kept and camera 1's is appended: its index, the four clicked
            // corners as x y pairs, then the 800x600 frame size.
            Assert.Equal(new[] { "0 1 2 3 4 5 6 7 8 640 480", "1 100 100 700 100 700 500 100 500 800 600" }, File.ReadAllLines("ROI.txt"));

            CameraView view = new CameraView();
            view._camIdx = 1;
            Call(view, "LoadQuads");
            // The corners span x 100 to 700 and y 100 to 500, so the bounding box is 600 by 400 at
            // (100, 100). Camera 2 has no line, so no quad is loaded.
            Assert.Equal(new Rectangle(100, 100, 600, 400), Get<Quad>(view, "_quad").GetBounding());
            Assert.Equal(800, Get<int>(view, "_sourceWidth"));
            view._camIdx = 2;
            Call(view, "LoadQuads");
            Assert.Null(Get<Quad>(view, "_quad"));
        }

        [Fact]
        public void CameraWallHandsEachImageOfAFolderOnceInOrderAndFindsCells()
        {
            Directory.CreateDirectory("camera");
            Color[] colors = { Color.Red, Color.Blue };
            for (int i = 0; i < colors.Length; i++)
            {
                using (Bitmap frame = new Bitmap(64, 48))
                {
                    frame.SetPixel(0, 0, colors[i]);
                    frame.Save("camera/" + i + ".png", ImageFormat.Png);
                }
            }

            CameraWall.CameraWall wall = new CameraWall.CameraWall();
            Assert.True(wall.Initialize(new IntPtr(1)));
            wall.Resize(200, 100);
            wall.SetGridLayout(2, 2);
            wall.AddCamera(3, Path.GetFullPath("camera"));
            wall.AssignCameraToCell(0, 3);
            wall.Start();
            int width = 0, height = 0;
            Assert.True(wall.TryGetCameraSourceResolution(3, ref width, ref height));
            Assert.Equal(new Size(64, 48), new Size(width, height));

            List<ulong> ids = new List<ulong>();
            List<int> seen = new List<int>();
            ulong last = 0, latest = 0;
            Bitmap bmp = null;
            // Each call asks for a frame newer than last, and the loop ends when there is none.
            // The assertion below expects exactly two frames, red then blue, not five.
            while (ids.Count < 5 && wall.TryGetLatestAiFrameBitmap(3, last, ref latest, ref bmp))
            {
                ids.Add(latest);
                seen.Add(bmp.GetPixel(0, 0).ToArgb());
                bmp.Dispose();
                last = latest;
            }
            Assert.Equal(colors.Select(c => c.ToArgb()), seen);
            Assert.True(ids[1] > ids[0]);
            // The snapshot and ROI buttons ask with id 0 and get the latest frame.
            Assert.True(wall.TryGetLatestAiFrameBitmap(3, 0, ref latest, ref bmp));
            Assert.Equal(ids[1], latest);

            // A 2x2 grid on 200x100 gives 100x50 cells numbered row by row: (150, 80) is column 1,
            // row 1, so cell 3. x 250 lies outside the wall.
            Assert.Equal(0, wall.GetCellAt(10, 10));
            Assert.Equal(1, wall.GetCellAt(150, 10));
            Assert.Equal(2, wall.GetCellAt(10, 80));
            Assert.Equal(3, wall.GetCellAt(150, 80));
            Assert.Equal(-1, wall.GetCellAt(250, 50));
            wall.Dispose();
            // After Dispose even a point inside the first cell maps to -1.
            Assert.Equal(-1, wall.GetCellAt(10, 10));
        }
    }
}
