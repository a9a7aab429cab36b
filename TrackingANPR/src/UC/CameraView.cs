/*
 * Shows one camera stream through a native CameraWall renderer hosted in pnCamera0, and runs
 * licence-plate detection on frames pulled from that renderer. Start opens the stream, loads this
 * camera's quad from ROI.txt and launches a background loop. The loop hands one frame at a time to
 * Detect, which segments plates inside the quad. Recognize then reads each plate and passes the
 * result to FormMain. The _isReading flag gates the loop so a new frame is taken only after the
 * previous Detect has ended. A left double-click moves the control into a borderless full-screen
 * form and back, keeping its layout slot.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using CameraWall;
using WelsaTro;
using TGMTcontrols;
using TrackingANPR.Models;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.Versioning;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace TrackingANPR.UC
{
    public partial class CameraView : UserControl
    {
        private Color pinkColor = Color.FromArgb(255, 1, 228); // Màu hồng
        private Color limeColor = Color.FromArgb(0, 176, 236); // Màu xanh lam
        private List<int> m_IDshowns = new List<int>();
        /// <summary>
        /// Region of interest for this camera, read by LoadQuads; null when ROI.txt has no usable
        /// line. Detect and Recognize add the top-left corner of its bounding box to coordinates
        /// that the segmentor reports against the cropped region.
        /// </summary>
        private Quad _quad = null;
        private List<int> m_IDs = new List<int>();
        private List<List<Point>> m_centroids = new List<List<Point>>();
        /// <summary>
        /// Set by Stop and cleared by Start; the detection loop, Detect and the resolution poll all
        /// stop early once it is true.
        /// </summary>
        private bool m_formClosed = false;
        /// <summary>
        /// Created on the first Start and reused on later ones, so restarting the camera does not
        /// reload the weights.
        /// </summary>
        private SOLLENEX.PlateSegmentor _segmentor;
        /// <summary>
        /// Null before InitNativeDisplay and after Stop; most methods here return early or show a
        /// warning when it is null.
        /// </summary>
        private CameraWall.CameraWall _displayWall;
        /// <summary>
        /// Cancelled and replaced by StartDetect and StopDetect, so each control has at most one
        /// token source.
        /// </summary>
        private CancellationTokenSource _aiLoopCts;
        private Task _detectLoopTask;
        /// <summary>
        /// Id of the last frame given to Detect; the next TryGetLatestAiFrameBitmap call passes it
        /// and stores the id it gets back. Start resets it to 0.
        /// </summary>
        private ulong _lastAiFrameId = 0;
        /// <summary>
        /// Source frame size that SetQuad passes to the renderer along with the quad's points. It
        /// is written by the resolution poll, by an 11-field ROI.txt line and by the crop button,
        /// and the last of these writes wins.
        /// </summary>
        private int _sourceWidth = 0;
        private int _sourceHeight = 0;
        /// <summary>
        /// Layout state saved by EnterFullscreen and put back by RestoreFromFullscreen;
        /// _fullscreenForm is non-null only while the view is full screen.
        /// </summary>
        private Form _fullscreenForm;
        private Control _fullscreenOriginalParent;
        private Panel _fullscreenPlaceholder;
        private int _fullscreenOriginalIndex;
        private Rectangle _fullscreenOriginalBounds;
        private DockStyle _fullscreenOriginalDock;
        private AnchorStyles _fullscreenOriginalAnchor;
        private Padding _fullscreenOriginalMargin;
        private TableLayoutPanelCellPosition _fullscreenOriginalCell;
        private int _fullscreenOriginalRowSpan;
        private int _fullscreenOriginalColumnSpan;
        private IntPtr _fullscreenOriginalRenderHandle;

        /// <summary>
        /// Guards swaps of _rects, which Detect replaces from a worker thread.
        /// </summary>
        private object _lockerRect = new object();
        private List<Rectangle> _rects = new List<Rectangle>();

        /// <summary>
        /// Stays -1 until Start sets it; it indexes Program.ways and Program.cameras and is the
        /// renderer's camera id.
        /// </summary>
        public int _camIdx = -1;

        Pen _penDash = new Pen(Color.Blue, 6) { DashStyle = DashStyle.Dash };
        Pen _penRect = new Pen(Color.Lime, 6);
        Pen _limePen = new Pen(Color.Lime, 6);
        Pen _yellowPen = new Pen(Color.Yellow, 6);
        SolidBrush _redBrush = new SolidBrush(Color.FromArgb(255, 1, 228));
        SolidBrush _whiteBrush = new SolidBrush(Color.White);
        int _fontSize = 30;
        /// <summary>
        /// Margin passed to IsOverlap when Detect drops plates near the edge of the frame or of the
        /// quad.
        /// </summary>
        int _PADDING = 10;
        Font font = new Font("Arial", 30, FontStyle.Bold, GraphicsUnit.Pixel);
        /// <summary>
        /// Starts true, so the detection loop idles until InitNativeDisplay clears it once the
        /// stream is running. The loop sets it again for each frame it hands off, and the worker
        /// clears it when Detect ends.
        /// </summary>
        private WelsaTro.AtomicBool _isReading = new AtomicBool(true);
        /// <summary>
        /// Text for this camera from Program.ways; when it is non-empty, Start appends it to the
        /// header label.
        /// </summary>
        private string _way = "";

        public CameraView()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together make the control
            // paint off-screen, which stops flicker on redraw.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            circle0.Enabled = false;
            // Mouse events go to the child control under the cursor, so the handler is attached to
            // the header, the label and the video panel as well as to the control.
            MouseDoubleClick += CameraView_MouseDoubleClick;
            pnCamera0.MouseDoubleClick += CameraView_MouseDoubleClick;
            gradientPanel1.MouseDoubleClick += CameraView_MouseDoubleClick;
            lbl_ID.MouseDoubleClick += CameraView_MouseDoubleClick;
        }

        /// <summary>
        /// Sets up camera idx in a fixed order. The renderer must exist before LoadQuads, because
        /// SetQuad returns at once when _displayWall is null. StartDetect comes last, after the
        /// quad is loaded. Any exception, including a bad ROI.txt number, is shown in a message box
        /// and not rethrown.
        /// </summary>
        public void Start(int idx)
        {
            _camIdx = idx;
            _way = Program.ways[idx];
            lbl_ID.Text = $"CAMERA {idx + 1}";
            if (_way != "")
            {
                lbl_ID.Text += " - " + _way;
            }
            // Clears the flag that a previous Stop set; without this the new loop and the poll
            // would exit at once.
            m_formClosed = false;
            circle0.Enabled = true;
            // Setting the field to null without Stop drops the reference to an earlier renderer;
            // InitNativeDisplay then builds a new one.
            _displayWall = null;
            _lastAiFrameId = 0;
            try
            {
                if (_segmentor == null)
                {
                    _segmentor = new SOLLENEX.PlateSegmentor(Program.weightPath, Program.classesPath, Program.inputWidth, Program.inputHeight);
                    if (!_segmentor.IsLicenseActivated)
                    {
                        // Only FormMain is told about a missing licence; setup continues.
                        FormMain.GetInstance().OnNoLicense();
                    }
                }

                InitNativeDisplay(Program.cameras[_camIdx], pnCamera0);
                LoadQuads();
                StartDetect();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Stops the spinner even when setup throws. On success it is stopped here and
                // again when the resolution arrives.
                circle0.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the renderer on the panel's window handle the first time it runs, then replaces
        /// this camera's stream with url and starts playback. An empty url returns before any
        /// renderer exists, so _isReading stays true and the detection loop keeps idling.
        /// </summary>
        private void InitNativeDisplay(string url, Panel panelDisplay)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                circle0.Enabled = false;
                return;
            }

            // The native renderer needs a real window handle, and Handle is valid only after the
            // control has been created.
            if (!panelDisplay.IsHandleCreated)
            {
                panelDisplay.CreateControl();
            }

            if (_displayWall == null)
            {
                _displayWall = new CameraWall.CameraWall();
                // A false return is turned into an exception so that Start's catch reports it.
                if (!_displayWall.Initialize(panelDisplay.Handle))
                {
                    throw new Exception("Cannot initialize native camera renderer.");
                }

                // The view holds one camera, so the grid is 1x1 and cell 0 is that camera.
                _displayWall.Resize(panelDisplay.ClientSize.Width, panelDisplay.ClientSize.Height);
                _displayWall.SetGridLayout(1, 1);
                // Removing the handler before adding it keeps a single subscription if this block
                // runs again.
                panelDisplay.Resize -= pnCamera0_Resize;
                panelDisplay.Resize += pnCamera0_Resize;
            }

            // Removing first lets a repeated call replace the stream for the same camera id
            // instead of adding a second one.
            _displayWall.RemoveCamera(_camIdx);
            _displayWall.AddCamera(_camIdx, url, Program.enableHardwareDecoding);
            _displayWall.AssignCameraToCell(0, _camIdx);
            _displayWall.ClearCameraRoi(_camIdx);
            _displayWall.Start();
            // Started without awaiting, so setup goes on while the poll runs.
            _ = UpdateSourceResolutionAsync();
            // Opens the detection gate now that frames can arrive.
            _isReading.Set(false);
            TGMTsound.PlaySoundAsync("comedy_pop_finger_in_mouth_001.mp3");
        }

        /// <summary>
        /// Polls the renderer up to 50 times, 100 ms apart, which is about five seconds, for the
        /// source size. On success it stores the size and appends it to the header, so "CAMERA 1"
        /// becomes "CAMERA 1 (1920x1080)". It gives up silently apart from a console line, or stops
        /// early once Stop has run.
        /// </summary>
        private async Task UpdateSourceResolutionAsync()
        {
            for (int i = 0; i < 50; i++)
            {
                if (m_formClosed || _displayWall == null)
                {
                    break;
                }

                int width = 0;
                int height = 0;
                if (_displayWall.TryGetCameraSourceResolution(_camIdx, ref width, ref height))
                {
                    _sourceWidth = width;
                    _sourceHeight = height;
                    // The label update is sent through BeginInvoke and skipped once the control is
                    // gone or has no handle, because BeginInvoke needs a live handle.
                    if (!IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            lbl_ID.Text += $" ({width}x{height})";
                            circle0.Enabled = false;
                        }));
                    }

                    return;
                }

                await Task.Delay(100);
            }

            Console.WriteLine($"Camera {_camIdx}: source resolution is not available.");
        }

        /// <summary>
        /// Keeps the renderer's surface the same size as the panel. Zero or negative sizes, for
        /// example while the window is minimized, are ignored.
        /// </summary>
        private void pnCamera0_Resize(object sender, EventArgs e)
        {
            Panel panel = sender as Panel;
            if (_displayWall == null || panel == null)
            {
                return;
            }

            int width = panel.ClientSize.Width;
            int height = panel.ClientSize.Height;
            if (width <= 0 || height <= 0)
            {
                return;
            }

            _displayWall.Resize(width, height);
        }

        private void RestartDisplay(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            if (_displayWall == null)
            {
                InitNativeDisplay(url, pnCamera0);
                return;
            }

            _displayWall.RemoveCamera(_camIdx);
            _displayWall.AddCamera(_camIdx, url);
            _displayWall.AssignCameraToCell(0, _camIdx);
            _displayWall.Start();
        }

        /// <summary>
        /// Stops any earlier loop first, so only one loop polls for this control. The token goes to
        /// Task.Run as well, so a loop cancelled before it starts never runs.
        /// </summary>
        private void StartDetect()
        {
            StopDetect();
            _aiLoopCts = new CancellationTokenSource();
            CancellationToken token = _aiLoopCts.Token;
            _detectLoopTask = Task.Run(() => DetectLoopAsync(token), token);
        }

        /// <summary>
        /// Runs on a pool thread as a plain blocking loop and returns a finished task only after it
        /// exits. It exits on cancellation or when Stop sets m_formClosed. Each frame goes to its
        /// own task, and the loop takes no new frame until that task clears _isReading. Exceptions
        /// in the loop body are swallowed so polling carries on.
        /// </summary>
        private Task DetectLoopAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested && !m_formClosed)
            {
                try
                {
                    // Sleeps 100 ms while there is no renderer or a Detect is still running.
                    if (_displayWall == null || _isReading.Get())
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    ulong latestFrameId = 0;
                    Bitmap bmp = null;
                    if (_displayWall.TryGetLatestAiFrameBitmap(_camIdx, _lastAiFrameId, ref latestFrameId, ref bmp))
                    {
                        _lastAiFrameId = latestFrameId;
                        // Closed before the worker starts, so the next pass sleeps until this
                        // frame has been processed.
                        _isReading.Set(true);
                        this.BeginInvokeSafe(() => circle0.Next());
                        // The token stops this task only if it has not started yet. A Detect
                        // already running finishes even after StopDetect.
                        _ = Task.Run(() =>
                        {
                            try
                            {
                                Detect(bmp);
                            }
                            catch (Exception ex)
                            {
                                _isReading.Set(false);
                                FormMain.GetInstance().PrintError(ex.Message, 2000);
                            }
                            finally
                            {
                                // The worker owns bmp and disposes it whether Detect succeeds or
                                // throws, then reopens the gate.
                                bmp.Dispose();
                                _isReading.Set(false);
                            }
                        }, token);
                    }
                }
                catch
                {
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Cancels and drops the token but does not wait for the loop. The loop leaves on its next
        /// check, and any Detect in progress runs to the end.
        /// </summary>
        private void StopDetect()
        {
            if (_aiLoopCts != null)
            {
                _aiLoopCts.Cancel();
                _aiLoopCts.Dispose();
                _aiLoopCts = null;
            }
        }

        public void Stop()
        {
            // Set before the renderer is torn down, so the loop, Detect and the resolution poll
            // see it and stop.
            m_formClosed = true;
            StopDetect();
            if (_displayWall != null)
            {
                _displayWall.Stop();
                _displayWall.RemoveCamera(_camIdx);
                _displayWall.Dispose();
                _displayWall = null;
            }
        }

        /// <summary>
        /// Reads ROI.txt from the current directory. Each line holds "id x1 y1 x2 y2 x3 y3 x4 y4",
        /// optionally followed by a reference width and height. The first line whose id equals
        /// _camIdx becomes _quad. For example, "0 100 50 600 50 600 400 100 400 1920 1080" gives
        /// camera 0 that quad at 1920x1080. A missing file, an empty file or no matching line all
        /// leave _quad null, and SetQuad then clears the ROI.
        /// </summary>
        private void LoadQuads()
        {
            // Reset first so a stale quad cannot survive when the file no longer has a line for
            // this camera.
            _quad = null;
            string filename = "ROI.txt";
            if (!File.Exists(filename))
            {
                SetQuad();
                return;
            }

            string[] lines = File.ReadAllLines(filename);
            if (lines.Length == 0)
            {
                SetQuad();
                return;
            }

            foreach (string line in lines)
            {
                // Fields are split on single spaces, so doubled spaces produce empty fields, and
                // int.Parse throws on those or on any other non-numeric text.
                string[] args = line.Split(' ');
                if (args.Length < 9)
                {
                    continue;
                }
                int id = int.Parse(args[0]);
                if (id != _camIdx) continue;
                int x1 = int.Parse(args[1]);
                int y1 = int.Parse(args[2]);
                int x2 = int.Parse(args[3]);
                int y2 = int.Parse(args[4]);
                int x3 = int.Parse(args[5]);
                int y3 = int.Parse(args[6]);
                int x4 = int.Parse(args[7]);
                int y4 = int.Parse(args[8]);
                // With exactly 11 fields the last two override the stored source size; with 10 the
                // extra field is ignored.
                if (args.Length == 11)
                {
                    int refWidth = int.Parse(args[9]);
                    int refHeight = int.Parse(args[10]);
                    _sourceWidth = refWidth;
                    _sourceHeight = refHeight;
                }

                _quad = new Quad(x1, y1, x2, y2, x3, y3, x4, y4);
                break; // Chỉ đọc một quadrilateral đầu tiên
            }
            SetQuad();
        }

        /// <summary>
        /// Sends the quad to the renderer as a dashed blue outline in source coordinates scaled by
        /// _sourceWidth and _sourceHeight. It clears the ROI instead when there is no quad, when
        /// the quad does not have four points, or when every point is (0,0). It does nothing before
        /// the renderer exists.
        /// </summary>
        private void SetQuad()
        {
            if (_displayWall == null)
            {
                return;
            }

            if (_quad == null || _quad.points.Count != 4 || _quad.points.All(p => p.X == 0 && p.Y == 0))
            {
                _displayWall.ClearCameraRoi(_camIdx);
                return;
            }

            _displayWall.SetCameraRoiFromSourceQuad(
                _camIdx,
                _sourceWidth,
                _sourceHeight,
                _quad.points[0].X, _quad.points[0].Y,
                _quad.points[1].X, _quad.points[1].Y,
                _quad.points[2].X, _quad.points[2].Y,
                _quad.points[3].X, _quad.points[3].Y,
                Color.Blue.ToArgb(),
                3.0f,
                RoiLineStyle.Dash,
                14.0f,
                8.0f);
        }

        /// <summary>
        /// Builds the segmentor on the BackgroundWorker thread; the completed handler then opens
        /// the detection gate and stops the spinner on the UI thread.
        /// </summary>
        private void workerLoading_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _segmentor = new SOLLENEX.PlateSegmentor(Program.weightPath, Program.classesPath, Program.inputWidth, Program.inputHeight);
        }

        private void workerLoading_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this._isReading.Set(false);
            this.circle0.Enabled = false;
        }

        /// <summary>
        /// Takes the current frame and opens FormROI on it for this camera. Passing 0 as the last
        /// frame id, unlike the detection loop, asks for the latest frame with no earlier id. The
        /// frame size is stored as the source size before the dialog opens, and ROI.txt is reloaded
        /// after it closes.
        /// </summary>
        private void btn_crop_Click(object sender, EventArgs e)
        {
            if (_displayWall == null)
            {
                MessageBox.Show("Camera chưa kết nối", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ulong latestFrameId = 0;
            Bitmap frame = null;
            if (!_displayWall.TryGetLatestAiFrameBitmap(_camIdx, 0, ref latestFrameId, ref frame))
            {
                MessageBox.Show("Không đọc được camera", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (frame == null)
            {
                return;
            }

            _sourceWidth = frame.Width;
            _sourceHeight = frame.Height;
            try
            {
                FormROI dlg = new FormROI();
                dlg.ShowDialog(frame, _camIdx);
                // Rereads ROI.txt so the quad for this camera now matches the file, and updates
                // the renderer outline.
                LoadQuads();
            }
            finally
            {
                // Disposed even if the dialog throws.
                frame?.Dispose();
            }
        }

        /// <summary>
        /// Saves the latest frame as a JPEG in the input folder under the application directory,
        /// named by the current time as yyyy-MM-dd__HH-mm-ss, then reports the path and opens the
        /// file.
        /// </summary>
        private void btn_takePicture_Click(object sender, EventArgs e)
        {
            var time = DateTime.Now;
            var filename = $@"{Application.StartupPath}\input\{time.ToString("yyyy-MM-dd__HH-mm-ss")}.jpg";
            if (_displayWall == null)
            {
                MessageBox.Show("Camera chưa kết nối", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ulong latestFrameId = 0;
            Bitmap frame = null;
            if (!_displayWall.TryGetLatestAiFrameBitmap(_camIdx, 0, ref latestFrameId, ref frame))
            {
                MessageBox.Show("Không đọc được camera", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frame.Save(filename, ImageFormat.Jpeg);
            frame.Dispose();
            FormMain.GetInstance().PrintSuccess(filename, 2000);

            System.Diagnostics.Process.Start(filename);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds plates in one frame. A full-size clone is kept for Recognize, and a second clone
        /// is cropped to the quad and given to the segmentor. Each polygon must pass the size,
        /// confidence, area and edge filters before its rectangle is moved into full-frame
        /// coordinates. The kept rectangles are published to _rects and each kept polygon is read.
        /// All three bitmaps made here are disposed at the end; the caller still owns _frame.
        /// </summary>
        void Detect(Bitmap _frame)
        {
            if (_frame == null || m_formClosed)
            {
                return;
            }

            Size frameSize = _frame.Size;
            Rectangle screenRect = new Rectangle(0, 0, _frame.Width, _frame.Height);
            Bitmap segmentationFrame = null;
            Bitmap roiFrame = null;
            Bitmap segmentationImage = null;
            try
            {
                segmentationFrame = _frame.FastClone();
                roiFrame = _frame.FastClone();

                // A crop happens only for a four-point quad; otherwise the segmentor sees the
                // whole frame.
                if (_quad != null && _quad.points.Count == 4)
                {
                    Bitmap croppedRoiFrame = roiFrame.CropToPolygon(_quad.points);
                    // CropToPolygon may hand back the same bitmap, so the original is disposed
                    // only when a new one came back.
                    if (croppedRoiFrame != roiFrame)
                    {
                        roiFrame.Dispose();
                    }
                    roiFrame = croppedRoiFrame;
                }

                double scaleRatio = 1.0;
                double ratio = (double)roiFrame.Width / (double)roiFrame.Height;
                segmentationImage = roiFrame.FastClone();

                SOLLENEX.Segmented segmented = _segmentor.Segment(segmentationImage);
                if (segmented == null || segmented.polygons == null || segmented.polygons.Length == 0)
                {
                    return;
                }

                int count = segmented.polygons.Length;
                List<Rectangle> rectRoiCameras = new List<Rectangle>();
                List<SOLLENEX.Polygon> validPolygons = new List<SOLLENEX.Polygon>();
                for (int i = 0; i < count; i++)
                {
                    SOLLENEX.Polygon polygon = segmented.polygons[i];
                    Rectangle segmentedRect = polygon.rect;
                    if (segmentedRect.Width <= 0 || segmentedRect.Height <= 0)
                    {
                        continue;
                    }
                    // Both score checks are off when their setting is 0 or less, or when
                    // checkMinArea is false.
                    if (Program.minQuadScore > 0 && polygon.confident < Program.minQuadScore)
                    {
                        continue;
                    }
                    if (Program.checkMinArea && polygon.area < Program.minArea)
                    {
                        FormMain.GetInstance().PrintMessage($"Biển số quá nhỏ: {polygon.area}px < {Program.minArea}px", 2000);
                        continue;
                    }

                    segmentedRect.X = (int)(segmentedRect.X * scaleRatio);
                    segmentedRect.Y = (int)(segmentedRect.Y * scaleRatio);
                    segmentedRect.Width = (int)(segmentedRect.Width * scaleRatio);
                    segmentedRect.Height = (int)(segmentedRect.Height * scaleRatio);
                    polygon.corners = polygon.corners.Select(corner => new Point((int)(corner.X * scaleRatio), (int)(corner.Y * scaleRatio))).ToArray();
                    // The segmentor worked on the crop, so its rectangle is shifted by the quad's
                    // bounding-box corner. For example, with a box at (300,200), a plate at
                    // (50,40) becomes (350,240).
                    if (_quad != null)
                    {
                        Rectangle rb = _quad.GetBounding();
                        segmentedRect.X += rb.Left;
                        segmentedRect.Y += rb.Top;
                    }
                    bool isOverlap = false;
                    // The rectangle is first expanded by EXPAND_RATIO within frameSize and then
                    // tested against the whole frame when there is no quad, or against the quad's
                    // bounding box when there is one; a plate that IsOverlap flags is skipped.
                    Rectangle rc = frameSize.Expand(segmentedRect, Program.EXPAND_RATIO);
                    if (_quad == null)
                    {
                        isOverlap = rc.IsOverlap(screenRect, _PADDING);
                    }
                    else
                    {
                        Rectangle roiCamera = _quad.GetBounding();
                        isOverlap = rc.IsOverlap(roiCamera, _PADDING);
                    }
                    if (isOverlap)
                    {
                        FormMain.GetInstance().PrintMessage("Biển số vượt ra ngoài khung hình", 2000);
                        continue;
                    }

                    rectRoiCameras.Add(segmentedRect);
                    polygon.rect = segmentedRect;
                    validPolygons.Add(polygon);
                }

                // A new list replaces _rects under the lock instead of the old list being changed
                // in place.
                lock (_lockerRect)
                {
                    _rects = new List<Rectangle>(rectRoiCameras);
                }

                // Recognize gets the uncropped clone, because polygon.rect now holds full-frame
                // coordinates and Recognize moves the corners itself.
                foreach (SOLLENEX.Polygon polygon in validPolygons)
                {
                    Recognize(segmentationFrame, polygon, _camIdx);
                }
                // Sleeping inside Detect keeps _isReading set, which throttles the loop to at most
                // one frame per Program.delay ms, never less than 10 ms; a delay of 0 becomes 10
                // and a delay of 50 stays 50.
                Thread.Sleep(Program.delay < 10 ? 10 : Program.delay);
            }
            finally
            {
                segmentationFrame?.Dispose();
                roiFrame?.Dispose();
                segmentationImage?.Dispose();
            }
        }

        /// <summary>
        /// Cuts one plate out of the full frame and reads it. When super resolution is on, the four
        /// corners are warped and sent to PlateSRMgr; otherwise the polygon of three or more
        /// corners is cropped. Plates narrower than 200 px are scaled up before PlateReaderMgr
        /// reads them. Reads that fail, score too low or repeat an existing plate are dropped. A
        /// passing read goes to FormMain.AddItem together with a clone of the frame.
        /// </summary>
        private void Recognize(Bitmap frame, SOLLENEX.Polygon polygon, int camIdx)
        {
            if (frame == null || polygon == null)
            {
                return;
            }

            Bitmap bmpPlate = null;
            try
            {
                Size frameSize = frame.Size;
                Rectangle rect = polygon.rect;
                if (Program.enableSuperResolution)
                {
                    if (polygon.corners == null || polygon.corners.Length < 4)
                    {
                        return;
                    }

                    // The warp works on a copy, so polygon.corners stays as the segmentor gave it.
                    // The corners are relative to the ROI crop and are moved to the full frame.
                    Point[] corners = (Point[])polygon.corners.Clone();
                    if (_quad != null)
                    {
                        Rectangle rb = _quad.GetBounding();
                        for (int i = 0; i < corners.Length; i++)
                        {
                            corners[i] = new Point(corners[i].X + rb.Left, corners[i].Y + rb.Top);
                        }
                    }
                    Bitmap warped0 = null;
                    try
                    {
                        warped0 = Util.WarpImage(frame, corners);
                        if (warped0 == null)
                        {
                            return;
                        }

                        bmpPlate = PlateSRMgr.GetInstance().SR(warped0);
                        // If SR hands back its input, warped0 is set to null so the finally block
                        // does not dispose the bitmap now held in bmpPlate.
                        if (bmpPlate == warped0)
                        {
                            warped0 = null;
                        }
                    }
                    finally
                    {
                        warped0?.Dispose();
                    }
                }
                else
                {
                    if (polygon.corners == null || polygon.corners.Length < 3)
                    {
                        return;
                    }

                    List<Point> polyPlate = new List<Point>(polygon.corners);
                    if (_quad != null)
                    {
                        Rectangle rb = _quad.GetBounding();
                        for (int i = 0; i < polyPlate.Count; i++)
                        {
                            polyPlate[i] = new Point(polyPlate[i].X + rb.Left, polyPlate[i].Y + rb.Top);
                        }
                    }

                    bmpPlate = frame.CropToPolygon(polyPlate);
                    // When the crop returns the caller's frame itself, a clone is taken so that
                    // disposing bmpPlate later leaves the frame intact.
                    if (bmpPlate == frame)
                    {
                        bmpPlate = frame.FastClone();
                    }
                }

                if (bmpPlate == null)
                {
                    return;
                }

                if (bmpPlate.Width < 200)
                {
                    // The aspect ratio is kept; a 120x40 crop becomes 200x66, because 40/120*200 =
                    // 66.7 is truncated to 66.
                    int height = Math.Max(1, (int)((double)bmpPlate.Height / bmpPlate.Width * 200));
                    Bitmap resized = bmpPlate.ResizeBitmap(200, height);
                    if (resized == null)
                    {
                        return;
                    }
                    if (resized != bmpPlate)
                    {
                        bmpPlate.Dispose();
                        bmpPlate = resized;
                    }
                }

                // A reply of "Notfound" is treated the same as no reply.
                SOLLENEX.VehiclePlate vehiclePlate = PlateReaderMgr.GetInstance().Read(bmpPlate, true);
                if (vehiclePlate == null || vehiclePlate.alphanumeric == "Notfound")
                {
                    return;
                }

                if (Program.minTextScore > 0
                    && vehiclePlate.scoreText < Program.minTextScore)
                {
                    FormMain.GetInstance().PrintMessage($"Biển số quá mờ (Score: {vehiclePlate.scoreText})", 2000);
                    return;
                }

                // Uses polygon.rect, which Detect already moved into full-frame coordinates,
                // expanded the same way as in the edge test.
                Rectangle expandedRect = frameSize.Expand(rect, Program.EXPAND_RATIO);
                string plateText = vehiclePlate.alphanumeric ?? "";
                // The duplicate check runs only when it is enabled and the text is non-empty, and
                // texts that contain the literal "0900000000" are never treated as duplicates.
                if (plateText.Length > 0
                    && !plateText.Contains("0900000000")
                    && Program.checkDuplicate
                    && FormMain.GetInstance().IsPlateExist(plateText, expandedRect))
                {
                    FormMain.GetInstance().PrintMessage("Biển số đã tồn tại: " + plateText, 2000);
                    return;
                }

                vehiclePlate.scoreQuad = polygon.confident;
                vehiclePlate.area = polygon.area;
                // FormMain gets its own clone, so the frame used for other plates in the same
                // Detect call is not touched.
                Bitmap outputFrame = frame.FastClone();
                try
                {
                    FormMain main = FormMain.GetInstance();
                    if (main.IsDisposed || !main.IsHandleCreated)
                    {
                        return;
                    }

                    // Invoke blocks until AddItem has returned on the UI thread, and only then do
                    // the finally blocks dispose outputFrame and bmpPlate. With BeginInvoke,
                    // AddItem could run after both were disposed.
                    if (main.InvokeRequired)
                    {
                        main.Invoke(new Action(() => main.AddItem(outputFrame, bmpPlate, camIdx, expandedRect, vehiclePlate)));
                        return;
                    }

                    main.AddItem(outputFrame, bmpPlate, camIdx, expandedRect, vehiclePlate);
                }
                finally
                {
                    outputFrame?.Dispose();
                }
            }
            finally
            {
                bmpPlate?.Dispose();
            }
        }

        private void CameraView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ToggleFullscreen();
            }
        }

        /// <summary>
        /// Marshals itself to the UI thread, then leaves full screen if a full-screen form is open
        /// and enters it otherwise. Closing the form restores the layout through FormClosing.
        /// </summary>
        private void ToggleFullscreen()
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(ToggleFullscreen));
                return;
            }

            if (_fullscreenForm != null)
            {
                _fullscreenForm.Close();
            }
            else
            {
                EnterFullscreen();
            }
        }

        /// <summary>
        /// Saves this control's place in its parent, including a TableLayoutPanel cell and spans.
        /// It puts a placeholder panel with the same layout in that place so the siblings do not
        /// shift. The control then moves into a borderless topmost form that covers the screen it
        /// was on. It does nothing when already full screen or when the control has no parent.
        /// </summary>
        private void EnterFullscreen()
        {
            if (_fullscreenForm != null || this.Parent == null)
            {
                return;
            }

            Form ownerForm = this.FindForm();
            Screen screen = Screen.FromControl(this);
            _fullscreenOriginalParent = this.Parent;
            _fullscreenOriginalIndex = this.Parent.Controls.GetChildIndex(this);
            _fullscreenOriginalBounds = this.Bounds;
            _fullscreenOriginalDock = this.Dock;
            _fullscreenOriginalAnchor = this.Anchor;
            _fullscreenOriginalMargin = this.Margin;
            _fullscreenOriginalRenderHandle = pnCamera0.IsHandleCreated ? pnCamera0.Handle : IntPtr.Zero;

            TableLayoutPanel parentTable = _fullscreenOriginalParent as TableLayoutPanel;
            if (parentTable != null)
            {
                _fullscreenOriginalCell = parentTable.GetCellPosition(this);
                _fullscreenOriginalRowSpan = parentTable.GetRowSpan(this);
                _fullscreenOriginalColumnSpan = parentTable.GetColumnSpan(this);
            }

            // The placeholder copies Bounds, Dock, Anchor, Margin and MinimumSize so the parent
            // lays out the gap exactly as before.
            _fullscreenPlaceholder = new Panel
            {
                Bounds = Bounds,
                Dock = Dock,
                Anchor = Anchor,
                Margin = Margin,
                MinimumSize = MinimumSize,
                BackColor = BackColor
            };

            _fullscreenOriginalParent.SuspendLayout();
            try
            {
                _fullscreenOriginalParent.Controls.Remove(this);
                _fullscreenOriginalParent.Controls.Add(_fullscreenPlaceholder);
                // Adding puts the placeholder at the end, so it is moved back to the index the
                // control had.
                _fullscreenOriginalParent.Controls.SetChildIndex(_fullscreenPlaceholder, _fullscreenOriginalIndex);

                TableLayoutPanel table = _fullscreenOriginalParent as TableLayoutPanel;
                if (table != null)
                {
                    table.SetCellPosition(_fullscreenPlaceholder, _fullscreenOriginalCell);
                    table.SetRowSpan(_fullscreenPlaceholder, _fullscreenOriginalRowSpan);
                    table.SetColumnSpan(_fullscreenPlaceholder, _fullscreenOriginalColumnSpan);
                }
            }
            finally
            {
                _fullscreenOriginalParent.ResumeLayout(true);
            }

            _fullscreenForm = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.Manual,
                Bounds = screen.Bounds,
                ShowInTaskbar = false,
                KeyPreview = true,
                TopMost = true,
                BackColor = Color.Black
            };
            _fullscreenForm.KeyDown += FullscreenForm_KeyDown;
            _fullscreenForm.FormClosing += FullscreenForm_FormClosing;
            // Showing the form with an owner keeps it tied to the main window; KeyPreview lets
            // Escape reach FullscreenForm_KeyDown whichever child has focus.
            _fullscreenForm.Show(ownerForm);
            _fullscreenForm.Controls.Add(this);
            Margin = Padding.Empty;
            Dock = DockStyle.Fill;
            // Only pnCamera0_Resize resizes the renderer, so it is called by hand after the panel
            // has been reparented and re-docked.
            RefreshNativeRendererSize();
            CheckNativeRenderHandle();
        }

        private void FullscreenForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return;
            }

            e.Handled = true;
            e.SuppressKeyPress = true;
            _fullscreenForm?.Close();
        }

        private void FullscreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RestoreFromFullscreen();
        }

        /// <summary>
        /// Puts the control back into the parent and slot saved by EnterFullscreen and disposes the
        /// placeholder. If the parent or the control has been disposed, it only drops the
        /// placeholder.
        /// </summary>
        private void RestoreFromFullscreen()
        {
            Form fullscreenForm = _fullscreenForm;
            Control parent = _fullscreenOriginalParent;
            if (fullscreenForm == null)
            {
                return;
            }

            // Cleared before anything else so that a second call from the same close returns at
            // the top.
            _fullscreenForm = null;
            // A modeless form that closes is disposed along with its child controls, so this
            // control is taken out of the form first.
            fullscreenForm.Controls.Remove(this);
            if (parent == null || parent.IsDisposed || this.IsDisposed)
            {
                _fullscreenPlaceholder?.Dispose();
                _fullscreenPlaceholder = null;
                _fullscreenOriginalParent = null;
                return;
            }

            parent.SuspendLayout();
            try
            {
                parent.Controls.Remove(_fullscreenPlaceholder);
                parent.Controls.Add(this);
                // The index is clamped to the current count. If the parent had four children and
                // the saved index was 3 but one sibling was removed, 3 becomes 2.
                parent.Controls.SetChildIndex(this, Math.Min(_fullscreenOriginalIndex, parent.Controls.Count - 1));

                TableLayoutPanel table = parent as TableLayoutPanel;
                if (table != null)
                {
                    table.SetCellPosition(this, _fullscreenOriginalCell);
                    table.SetRowSpan(this, _fullscreenOriginalRowSpan);
                    table.SetColumnSpan(this, _fullscreenOriginalColumnSpan);
                }

                Margin = _fullscreenOriginalMargin;
                Anchor = _fullscreenOriginalAnchor;
                Dock = _fullscreenOriginalDock;
                // Bounds are restored only when the control is undocked, since a dock style sets
                // the bounds itself.
                if (Dock == DockStyle.None)
                {
                    Bounds = _fullscreenOriginalBounds;
                }
            }
            finally
            {
                parent.ResumeLayout(true);
                _fullscreenPlaceholder.Dispose();
                _fullscreenPlaceholder = null;
                _fullscreenOriginalParent = null;
            }

            RefreshNativeRendererSize();
            CheckNativeRenderHandle();
        }

        /// <summary>
        /// Brings the renderer up to the panel's current size, but only when a renderer exists and
        /// the panel has a handle.
        /// </summary>
        private void RefreshNativeRendererSize()
        {
            if (_displayWall != null && pnCamera0.IsHandleCreated)
            {
                pnCamera0_Resize(pnCamera0, EventArgs.Empty);
            }
        }

        private void CheckNativeRenderHandle()
        {
            if (_fullscreenOriginalRenderHandle != IntPtr.Zero && pnCamera0.IsHandleCreated)
            {
                _ = pnCamera0.Handle != _fullscreenOriginalRenderHandle;
            }
        }
    }
}
