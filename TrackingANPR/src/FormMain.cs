/*
 * Runs the main window of a plate-recognition app: it reads the INI settings into the static
 * fields of Program, loads the database and services on a BackgroundWorker, then starts the timers
 * and up to four camera views. When a plate is detected, a camera view's pipeline can call
 * IsPlateExist to drop repeats and AddItem to save images, build a check-in or check-out session,
 * update the plate record and add a card to the hosted WPF result list. _existPlates is the shared
 * memory of recent plates: AddItem appends to it, IsPlateExist reads and refreshes it, and
 * timerHouseKeeper prunes it. Camera slots 0 to 3 are matched by index across Program.cameras,
 * Program.ways, the enableCamera flags and pnCamera0 to pnCamera3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using SOLLENEX;
using TGMTcontrols;
using WelsaTro;
using RapidFuzz.Net;
using TrackingANPR.SQL;
using TrackingANPR.UC;
using System.Linq;

namespace TrackingANPR
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Today's detection count shown in lbl_count; AddItem raises it, and the directory and
        /// housekeeping timers reset it to 0 at midnight.
        /// </summary>
        private int _count = 0;
        /// <summary>
        /// Recently accepted plates, used by IsPlateExist to suppress repeats and pruned by
        /// timerHouseKeeper once an entry is older than Program.secondDuplicate seconds.
        /// </summary>
        private List<PlateObj> _existPlates = new List<PlateObj>();

        /// <summary>
        /// Single shared form returned by GetInstance.
        /// </summary>
        private static FormMain m_instance = null;

        /// <summary>
        /// Set at the end of FormMain_Load; until then SizeChanged does not trigger UpdateUI.
        /// </summary>
        bool _inited = false;

        /// <summary>
        /// WPF list hosted in panelResult; it holds the result cards and handles highlight, search
        /// and removal of the oldest card.
        /// </summary>
        private WpfResultList _wpfResultList;

        /// <summary>
        /// Created in ShowHardwareUsage before timerResource is started, so timerResource_Tick can
        /// rely on it.
        /// </summary>
        PerformanceCounter _cpuCounter;

        public FormMain()
        {
            InitializeComponent();
            // The double-buffering styles reduce flicker while the camera panels repaint.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();

            // The WPF list is created here and attached to the ElementHost, so it exists before
            // any load step or detection uses it.
            _wpfResultList = new WpfResultList();
            this.panelResult.Child = _wpfResultList;

            // The login menu is hidden at startup, so its click handler is not reachable from the
            // UI until something makes it visible.
            menuUser.Visible = false;
        }


        /// <summary>
        /// Creates the form on first call and returns the same instance afterwards.
        /// </summary>
        public static FormMain GetInstance()
        {
            if (m_instance == null)
                m_instance = new FormMain();

            return m_instance;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Settings are read first because the title, the camera layout and the loading worker
            // all depend on Program fields.
            LoadConfiguration();
            DisplayTitle();

            // Showing the form and pumping messages lets the window paint before the background
            // loading begins.
            Show();
            Application.DoEvents();
            PrintMessage("Initializing...");

            // Database, mail and directory setup run off the UI thread; progress text returns
            // through ProgressChanged, and startup finishes in RunWorkerCompleted.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += workerLoading_DoWork;
            worker.ProgressChanged += workerLoading_ProgressChanged;
            worker.RunWorkerCompleted += workerLoading_RunWorkerCompleted;
            worker.RunWorkerAsync();

            // This is set right after the worker starts, not after it completes, so resizing
            // relays the cameras while loading is still running.
            _inited = true;
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            if (!_inited)
                return;

            UpdateUI();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // DisconnectCameras also runs in FormClosing, so Stop is called on each view twice
            // while the form closes.
            DisconnectCameras();
        }

        /// <summary>
        /// Each read passes the current Program value as the default, so a missing key keeps the
        /// built-in setting. The email, cloud and secret keys fall back to false or an empty string
        /// instead.
        /// </summary>
        private void LoadConfiguration()
        {
            // APP
            Program.title = TGMTini.GetInstance().ReadString("title", Program.title);
            Program.enableSound = TGMTini.GetInstance().ReadBool("enableSound", Program.enableSound);
            Program.saveDir = TGMTini.GetInstance().ReadString("saveDir", Program.saveDir);
            Program.enableDeleteOldData = TGMTini.GetInstance().ReadBool("enableDeleteOldData", Program.enableDeleteOldData);
            Program.numDayDeleteOldData = TGMTini.GetInstance().ReadInt("numDayDeleteOldData", Program.numDayDeleteOldData);
            Program.minLength = TGMTini.GetInstance().ReadInt("minLength", Program.minLength);
            Program.showError = TGMTini.GetInstance().ReadBool("showError", Program.showError);
            Program.delay = TGMTini.GetInstance().ReadInt("delay", Program.delay);
            Program.method = TGMTini.GetInstance().ReadString("method", Program.method);

            // CAMERA
            Program.enableCamera0 = TGMTini.GetInstance().ReadBool("enableCamera0", Program.enableCamera0);
            Program.enableCamera1 = TGMTini.GetInstance().ReadBool("enableCamera1", Program.enableCamera1);
            Program.enableCamera2 = TGMTini.GetInstance().ReadBool("enableCamera2", Program.enableCamera2);
            Program.enableCamera3 = TGMTini.GetInstance().ReadBool("enableCamera3", Program.enableCamera3);
            // Exactly four entries are always added, so indices 0 to 3 are valid in CountCamera,
            // StartCamera and UpdateUI. Double quotes are stripped from each camera source.
            Program.cameras = new List<string>();
            Program.cameras.Add(TGMTini.GetInstance().ReadString("camera0", "").Replace("\"", ""));
            Program.cameras.Add(TGMTini.GetInstance().ReadString("camera1", "").Replace("\"", ""));
            Program.cameras.Add(TGMTini.GetInstance().ReadString("camera2", "").Replace("\"", ""));
            Program.cameras.Add(TGMTini.GetInstance().ReadString("camera3", "").Replace("\"", ""));

            // Direction of each camera slot; AddItem treats an empty value or "Vào" as check-in
            // and any other value as check-out.
            Program.ways = new List<string>
            {
                TGMTini.GetInstance().ReadString("way0", ""),
                TGMTini.GetInstance().ReadString("way1", ""),
                TGMTini.GetInstance().ReadString("way2", ""),
                TGMTini.GetInstance().ReadString("way3", "")
            };

            // MODEL
            Program.weightPath = TGMTini.GetInstance().ReadString("weightPath", Program.weightPath);
            Program.classesPath = TGMTini.GetInstance().ReadString("classesPath", Program.classesPath);
            Program.inputWidth = TGMTini.GetInstance().ReadInt("inputWidth", Program.inputWidth);
            Program.inputHeight = TGMTini.GetInstance().ReadInt("inputHeight", Program.inputHeight);
            // A value of 0 or less is ignored and Program.maxReader keeps its previous value.
            int maxReader = TGMTini.GetInstance().ReadInt("maxReader", Program.maxReader);
            if (maxReader > 0)
                Program.maxReader = maxReader;
            Program.minQuadScore = TGMTini.GetInstance().ReadFloat("minQuadScore", Program.minQuadScore);
            Program.minTextScore = TGMTini.GetInstance().ReadFloat("minTextScore", Program.minTextScore);
            Program.checkMinArea = TGMTini.GetInstance().ReadBool("checkMinArea", Program.checkMinArea);
            Program.minArea = TGMTini.GetInstance().ReadInt("minArea", Program.minArea);
            Program.checkDuplicate = TGMTini.GetInstance().ReadBool("checkDuplicate", Program.checkDuplicate);
            Program.secondDuplicate = TGMTini.GetInstance().ReadInt("secondDuplicate", Program.secondDuplicate);
            Program.numResult = TGMTini.GetInstance().ReadInt("numResult", Program.numResult);
            Program.drawOutput = TGMTini.GetInstance().ReadBool("drawOutput", Program.drawOutput);

            // OTHERS
            Program.enableEmail = TGMTini.GetInstance().ReadBool("enableEmail", false);
            Program.emailSender = TGMTini.GetInstance().ReadString("emailSender", "");
            Program.emailReceiver = TGMTini.GetInstance().ReadString("emailReceiver", "");
            Program.passwordSender = TGMTini.GetInstance().ReadString("passwordSender", "");
            Program.reportHour = TGMTini.GetInstance().ReadInt("reportHour", Program.reportHour);
            Program.reportMinute = TGMTini.GetInstance().ReadInt("reportMinute", Program.reportMinute);
            Program.enableCloud = TGMTini.GetInstance().ReadBool("enableCloud", Program.enableCloud);
            Program.emailCloud = TGMTini.GetInstance().ReadString("emailCloud", "");
            Program.secretKey = TGMTini.GetInstance().ReadString("secretKey", "");
            // When no park name is configured, the PC name is used.
            Program.parkName = TGMTini.GetInstance().ReadString("parkName", WelsaTro.TGMThardware.GetPCname());
            Program.host = TGMTini.GetInstance().ReadString("url", Program.host);

            // Ensures the input folder and an empty ROI.txt exist; an existing ROI.txt is left
            // untouched.
            Directory.CreateDirectory("input");
            if (!File.Exists("ROI.txt"))
                File.Create("ROI.txt").Close();
            // Lays out the camera panels for the number of usable cameras just read.
            UpdateUI();

            // A camera counts only if it is enabled and has a non-empty source, so enabled slots
            // without a source still trigger this prompt.
            if (CountCamera() == 0)
            {
                MessageBox.Show("Vui lòng cài đặt camera trong menu Cài đặt.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

            }
        }

        /// <summary>
        /// Only acts when nobody is logged in. After a successful login the menu shows the user's
        /// name and reveals the change-password and logout items.
        /// </summary>
        private void menuUser_Click(object sender, EventArgs e)
        {
            if (Program.user == null)
            {
                FormLogin f = new FormLogin();
                f.ShowDialog();
                if(Program.user != null)
                {
                    menuUser.Text = Program.user.FullName;
                    btn_changePassword.Visible = true;
                    btn_logout.Visible = true;
                }
            }
        }

        private void btn_changePassword_Click(object sender, EventArgs e)
        {
            PopupChangePassword f = new PopupChangePassword();
            f.ShowDialog();
        }

        /// <summary>
        /// Reverses the login state set in menuUser_Click.
        /// </summary>
        private void btn_logout_Click(object sender, EventArgs e)
        {
            Program.user = null;
            menuUser.Text = "Đăng nhập";
            btn_changePassword.Visible = false;
            btn_logout.Visible = false;
        }

        /// <summary>
        /// Runs on the worker thread, so nothing here may touch controls; only ReportProgress sends
        /// text back to the UI.
        /// </summary>
        private void workerLoading_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            if (worker != null)
            {
                worker.ReportProgress(10, "Loading database...");
            }
            // The database is loaded before migration and before anything that reads data.
            TGMTsqlite.GetInstance().LoadDatabase("db.sqlite3");
            Util.MigrateDatabase();

            worker?.ReportProgress(30, "Initializing services...");
            // The mailer is created only when both the sender and the password are non-empty;
            // otherwise Program.mailer is left unchanged.
            if (Program.emailSender != "" && Program.passwordSender != "")
            {
                Program.mailer = new TGMTemail();
                Program.mailer.Init(Program.emailSender, Program.passwordSender, "smtp.gmail.com", 587);
            }

            worker?.ReportProgress(50, "Creating directories...");
            Util.CreateTodayDir(0);

            // The reader limit is pushed to the manager before any camera starts.
            PlateReaderMgr.GetInstance().MaxReader = Program.maxReader;
            Directory.CreateDirectory("report");
            Directory.CreateDirectory("plates");
        }

        private void workerLoading_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the stage text passed to ReportProgress, or "Loading..." when none was given.
            PrintMessage(e.UserState?.ToString() ?? "Loading...");
        }

        /// <summary>
        /// Runs on the UI thread after loading. It marks the program ready, starts the periodic
        /// timers and then the cameras, so cameras start only after the database is loaded.
        /// </summary>
        private void workerLoading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StopProgressbar();

            // The counter setup and disk-usage scan run on a pool thread; ShowHardwareUsage
            // marshals its control updates back itself.
            Task.Run(() =>
            {
                ShowHardwareUsage();
            });

            Program.inited = true;
            PrintMessage("");
            timerDirectory.Start();
            timerReport.Start();
            timerHouseKeeper.Start();
            StartCamera();
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it re-posts itself with BeginInvoke.
        /// The clear timer is stopped first so that an older timeout cannot wipe the new text
        /// early.
        /// </summary>
        private void SetStatusMessage(Color color, string message, int timeout = 2000)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => { SetStatusMessage(color, message, timeout); }));
                return;
            }

            timerClear.Stop();
            lblMessage.ForeColor = color;

            if (message == "")
            {
                lblMessage.Text = "";
            }
            else
            {
                // The "hh" format is a 12-hour clock, so the prefix carries no AM/PM marker.
                lblMessage.Text = System.DateTime.Now.ToString("(hh:mm:ss)") + message;
            }

            // An empty message or a timeout of 0 or less leaves the text until the next call. For
            // example, a timeout of 5000 clears it after five seconds.
            if (message != "" && timeout > 0)
            {
                timerClear.Interval = timeout;
                timerClear.Start();
            }
        }

        public void PrintError(string message, int timeout = 2000)
        {
            SetStatusMessage(System.Drawing.Color.Red, message, timeout);
        }

        public void PrintSuccess(string message, int timeout = 2000)
        {
            SetStatusMessage(System.Drawing.Color.Green, message, timeout);
        }

        public void PrintMessage(string message, int timeout = 2000)
        {
            SetStatusMessage(Color.Black, message, timeout);
        }

        /// <summary>
        /// Starts the indeterminate animation driven by timerLoading_Tick.
        /// </summary>
        public void StartProgressbar()
        {
            timerLoading.Start();
        }

        public void StopProgressbar()
        {
            timerLoading.Stop();
            // Resetting to the minimum leaves the bar empty after loading.
            progressBar1.Value = progressBar1.Minimum;
        }

        private void timerLoading_Tick(object sender, EventArgs e)
        {
            // Wraps the bar around. At the maximum it goes back to the minimum and then steps by
            // 1, so it cycles endlessly while the timer runs.
            if (progressBar1.Value >= progressBar1.Maximum)
                progressBar1.Value = progressBar1.Minimum;

            progressBar1.Value += 1;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisconnectCameras();
        }

        /// <summary>
        /// Snapshots the camera sources, directions and enable flags before opening settings.
        /// Cameras are restarted only if one of them changed after OK; otherwise only the title is
        /// refreshed.
        /// </summary>
        private void ShowFormOption()
        {
            List<string> _old = new List<string>(Program.cameras);
            List<string> _oldWay = new List<string>(Program.ways);
            List<bool> _oldEnable = new List<bool>
            {
                Program.enableCamera0,
                Program.enableCamera1,
                Program.enableCamera2,
                Program.enableCamera3
            };
            FormOption f = new FormOption();
            if (f.ShowDialog() == DialogResult.OK)
            {
                DisplayTitle();

                List<bool> _newEnable = new List<bool>
                {
                    Program.enableCamera0,
                    Program.enableCamera1,
                    Program.enableCamera2,
                    Program.enableCamera3
                };
                // SequenceEqual compares element by element, so a change in any one slot triggers
                // the restart.
                if (!Program.cameras.SequenceEqual(_old) || !Program.ways.SequenceEqual(_oldWay) || !_oldEnable.SequenceEqual(_newEnable))
                {
                    // Views are stopped before they are started again, so no slot gets a second
                    // start without a stop.
                    DisconnectCameras();
                    StartCamera();
                    UpdateUI();
                }
            }
        }

        private void càiĐặtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowFormOption();
        }

        private void testANPRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDiag.GetInstance().ShowDialog();
        }

        private void menuPlate_Click(object sender, EventArgs e)
        {
            FormPlate.GetInstance().ShowDialog();
        }

        private void menuGroup_Click(object sender, EventArgs e)
        {
            FormPlateGroup f = new FormPlateGroup();
            f.ShowDialog();
        }

        private void btn_history_Click(object sender, EventArgs e)
        {
            // Only the exact value "Single" opens the single-record history; any other method,
            // including empty, opens the pairing history.
            if (Program.method == "Single")
                FormHistorySingle.GetInstance().ShowDialog();
            else
                FormHistoryPairing.GetInstance().ShowDialog();
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout();
            f.ShowDialog();
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchItem();
            }
        }

        private void txt_search_TextChanged(object sender, EventArgs e)
        {
            // Emptying the search box removes any highlight left by an earlier search.
            if (txt_search.Text == "")
            {
                _wpfResultList.ClearHighlight();
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchItem();
        }

        /// <summary>
        /// Ticks every 60 seconds. The midnight check matches once during the 00:00 minute, and the
        /// disk-usage label is refreshed on every tick.
        /// </summary>
        private void timerDirectory_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Hour == 0 && DateTime.Now.Minute == 0)
            {
                _count = 0;
                lbl_count.Text = "HÔM NAY: 0";
            }

            Util.CreateTodayDir(1);

            lbl_diskUsage.Text = "DATA: " + TGMTfile.GetDiskUsageInMB(Program.saveDir).ToString("N0") + " MB";
        }

        private void timerClear_Tick(object sender, EventArgs e)
        {
            timerClear.Stop();
            lblMessage.Text = "";
        }

        /// <summary>
        /// With a 60-second interval the hour and minute match at most about once a day. For
        /// example, reportHour 18 and reportMinute 30 match the tick during 18:30, and the report
        /// is then sent on a pool thread so the UI does not block.
        /// </summary>
        private void timerReport_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Hour == Program.reportHour && DateTime.Now.Minute == Program.reportMinute)
            {
                Task.Run(() =>
                {
                    Util.SendReport();
                });
            }
        }

        /// <summary>
        /// Ticks every second after ShowHardwareUsage starts it. NextValue is sampled each tick,
        /// and the RAM figures come back as out parameters.
        /// </summary>
        private void timerResource_Tick(object sender, EventArgs e)
        {
            lbl_CPU.Text = "CPU: " + _cpuCounter.NextValue().ToString("F1") + "%  |";
            
            WelsaTro.TGMThardware.GetMemory(out double total, out double available, out double percentage);
            lbl_RAM.Text = $"RAM: {total:N0} / {available:N0} MB ({percentage:N0}%)  |"; 
        }

        /// <summary>
        /// Ticks every second. It walks backward so RemoveAt does not skip the next entry. For
        /// example, with secondDuplicate = 30, an entry last refreshed 31 s ago is removed and one
        /// refreshed 30 s ago stays.
        /// </summary>
        private void timerHouseKeeper_Tick(object sender, EventArgs e)
        {
            for (int i = _existPlates.Count - 1; i >= 0; i--)
            {
                if ((int)(DateTime.Now - _existPlates[i].timeCreate).TotalSeconds > Program.secondDuplicate)
                {
                    _existPlates.RemoveAt(i);
                }
            }
            
            var now = DateTime.Now;
            // The whole 00:00 minute matches, so during that minute the count is reset and
            // old-file deletion is started on each one-second tick.
            if (now.Hour == 0 && now.Minute == 0)
            {
                _count = 0;
                lbl_count.Text = "HÔM NAY: 0";
                if (Program.enableDeleteOldData)
                {
                    Task.Run(() => Util.DeleteOldFiles());
                }
            }
        }

        /// <summary>
        /// Builds the window title from parts. A configured title adds a prefix with " | ", for
        /// example "Park | Tracking ANPR [CPU] " followed by the version and the description; an
        /// empty title omits the prefix.
        /// </summary>
        private void DisplayTitle()
        {
            this.Text = "";
            if (Program.title != "")
            {
                this.Text = Program.title + " | ";
            }
            this.Text = this.Text + "Tracking ANPR [CPU] ";
            this.Text = this.Text + TGMTutil.GetVersion();
            this.Text = this.Text + " | Phần mềm nhận diện biển số tự động";
        }

        /// <summary>
        /// Runs on a pool thread. The counter and the disk-usage scan are prepared here, and only
        /// the timer start and label text are posted to the UI thread.
        /// </summary>
        private void ShowHardwareUsage()
        {
            _cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            string diskUsage = "DATA: " + TGMTfile.GetDiskUsageInMB(Program.saveDir).ToString("N0") + " MB";
            TGMTthread.BeginInvokeSafe(this, () =>
            {
                timerResource.Start();
                lbl_diskUsage.Text = diskUsage;
            });
        }

        /// <summary>
        /// Starts the usable cameras in slot order on a pool thread. Each Start is marshalled to
        /// the UI thread with Invoke, and a 100 ms pause follows each started camera, so four
        /// cameras take about 400 ms in all.
        /// </summary>
        private void StartCamera()
        {
            int delay = 100;
            Task.Run(async () =>
            {
                // The same enable-and-non-empty test as CountCamera, so the layout and the started
                // cameras agree.
                if (Program.enableCamera0 && Program.cameras[0] != "")
                {
                    pnCamera0.Invoke(new Action(() => { pnCamera0.Start(0); }));
                    await Task.Delay(delay);
                }
                if (Program.enableCamera1 && Program.cameras[1] != "")
                {
                    pnCamera1.Invoke(new Action(() => { pnCamera1.Start(1); }));
                    await Task.Delay(delay);
                }
                if (Program.enableCamera2 && Program.cameras[2] != "")
                {
                    pnCamera2.Invoke(new Action(() => { pnCamera2.Start(2); }));
                    await Task.Delay(delay);
                }
                if (Program.enableCamera3 && Program.cameras[3] != "")
                {
                    pnCamera3.Invoke(new Action(() => { pnCamera3.Start(3); }));
                    await Task.Delay(delay);
                }
            });
        }

        /// <summary>
        /// Stops all four views whether or not they were started.
        /// </summary>
        private void DisconnectCameras()
        {
            pnCamera0.Stop();
            pnCamera1.Stop();
            pnCamera2.Stop();
            pnCamera3.Stop();
        }

        /// <summary>
        /// Thread-safe. The Contains check makes repeated calls append the contact text to the
        /// title only once.
        /// </summary>
        public void OnNoLicense()
        {
            TGMTthread.BeginInvokeSafe(this, () =>
            {
                if (!Text.Contains("0900.000.000"))
                    Text += " | Liên hệ: 0900.000.000";
            });
        }

        /// <summary>
        /// Saves the frame and plate images, then builds the check-in or check-out session and adds
        /// a result item. Any exception is shown in the status bar, and the detection is then not
        /// shown. Image paths are kept relative to Program.saveDir.
        /// </summary>
        public void AddItem(Bitmap bmpFrame, Bitmap bmpPlate, int camIdx, Rectangle expandedRect, VehiclePlate plate)
        {
            // One timestamp names the folder and file. The folder is relative and one-based by
            // camera, such as Camera1\year\month\day\ for index 0, and it is created under
            // Program.saveDir before saving.
            DateTime now = DateTime.Now;
            // Always save plate
            string folder = $"Camera{camIdx + 1}\\{now.Year}\\{now.ToString("MM")}\\{now.ToString("dd")}\\";

            Directory.CreateDirectory(Path.Combine(Program.saveDir, folder));
            // The five random characters keep two detections in the same second from overwriting
            // each other's files.
            string fileName = now.ToString("yyyy-MM-dd-HH-mm-ss") + "_" + TGMTutil.RandomString(5);
            string framePath = folder + fileName + "_frame.jpg";
            string platePath = folder + fileName + "_plate.jpg";

            try
            {
                // Save frame
                using (Bitmap bmp = TGMTimage.FastClone(bmpFrame))
                {
                    // The lime box is always drawn on the caller's frame bitmap. The copy that
                    // goes to disk gets its own box only when drawOutput is set.
                    TGMTdraw.DrawRectangle(bmpFrame, expandedRect, Color.Lime, false, 8);
                    if (Program.drawOutput)
                        TGMTdraw.DrawRectangle(bmp, expandedRect, Color.Lime, false, 4);
                    bmp.Save(Path.Combine(Program.saveDir, framePath), ImageFormat.Jpeg);
                }

                // Save plate
                // A plate narrower than 200 px is saved scaled up to 200 px wide.
                using (Bitmap bmp = bmpPlate.Width < 200 ? TGMTimage.ResizeBitmapByWidth(bmpPlate, 200) : TGMTimage.FastClone(bmpPlate))
                {
                    // For example, a 120 px plate is written 200 px wide, while a 250 px plate is
                    // written as a same-size clone.
                    bmp.Save(Path.Combine(Program.saveDir, platePath), ImageFormat.Jpeg);
                }

                // The counter and the duplicate memory are updated before the session and plate
                // records are built, so a later exception still leaves this plate counted and
                // suppressed.
                _count++;

                PlateObj o = new PlateObj();
                o.plate = plate;
                o.expandedRect = expandedRect;
                o.timeCreate = DateTime.Now;
                _existPlates.Add(o);

                // Keeps the list at most numResult cards by dropping the oldest before the new one
                // is added.
                if (_wpfResultList.GetItemCount() >= Program.numResult)
                    _wpfResultList.RemoveOldestItem();

                // The camera's direction decides whether this detection opens a session or closes
                // one.
                string way = Program.ways[camIdx];
                SQL.Session session = null;
                if (way == "" || way == "Vào")
                {
                    session = new SQL.Session();
                    session.textIn = plate.text;
                    session.alphanumericIn = plate.alphanumeric;
                    session.platePathIn = platePath;
                    session.framePathIn = framePath;
                    session.score = plate.scoreText;
                    session.status = "Trong bãi";
                    session.checkinTime = DateTime.Now;
                }
                else
                {
                    // Looks for an open session with the same alphanumeric. If none exists, a
                    // fresh session is created that has only check-out fields set.
                    session = SessionMgr.FindSessionInside(plate.alphanumeric);
                    if (session == null)
                    {
                        session = new SQL.Session();
                    }
                    session.textOut = plate.text;
                    session.alphanumericOut = plate.alphanumeric;
                    session.platePathOut = platePath;
                    session.framePathOut = framePath;
                    session.status = "Đã về";
                    session.checkoutTime = DateTime.Now;
                }
                // Stored one-based to match the Camera folder names.
                session.cameraID = (camIdx + 1).ToString();

                UCresultWPF _item = new UCresultWPF();
                // Group data applies only if the plate is already registered and its group still
                // exists. Color needs showColor and a non-empty color string; the warning sound
                // needs an existing file.
                var existPlate = PlateMgr.FindPlate(plate.alphanumeric);
                TrackingANPR.SQL.PlateGroup existGroup = null;
                if(existPlate != null)
                {
                    existGroup = PlateGroupMgr.GetGroup(existPlate.group_id);
                    if(existGroup != null)
                    {
                        session.group_id = existGroup.id;
                        session.groupName = existGroup.name;
                        if(existGroup.showColor && existGroup.color != "")
                        {
                            // The color string is parsed by WPF's BrushConverter, so any form it
                            // accepts works, such as a named color or #RRGGBB; an invalid value
                            // throws and lands in the catch below.
                            System.Windows.Media.Brush brush = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFrom(existGroup.color);
                            _item.borderRoot.Background = brush;
                            _item.gridRoot.Background = brush;
                        }
                        if (existGroup.warning)
                        {
                            string path = existGroup.soundPath;
                            if(path != "" && File.Exists(path))
                            {
                                TGMTsound.PlaySoundAsync(path);
                            }
                        }
                    }
                }

                // Unknown plates get a new record here, so every detection updates or creates a
                // plate entry.
                if(existPlate == null)
                {
                    existPlate = new Plate();
                    existPlate.text = plate.text;
                    existPlate.alphanumeric = plate.alphanumeric;
                    existPlate.timeCreate = DateTime.Now;
                }

                // The images are also copied, with overwrite, into plates\<alphanumeric>\ under
                // saveDir. The plate record points at these copies, so it always shows the latest
                // sighting.
                Directory.CreateDirectory(Path.Combine(Program.saveDir, "plates\\" + plate.alphanumeric));
                string plateCopyPath = Path.Combine("plates\\" + plate.alphanumeric, Path.GetFileName(platePath));
                string frameCopyPath = Path.Combine("plates\\" + plate.alphanumeric, Path.GetFileName(framePath));
                if (File.Exists(Path.Combine(Program.saveDir, platePath)))
                {
                    File.Copy(Path.Combine(Program.saveDir, platePath), Path.Combine(Program.saveDir, plateCopyPath), true);
                    existPlate.platePath = plateCopyPath;
                }
                if (File.Exists(Path.Combine(Program.saveDir, framePath)))
                {
                    File.Copy(Path.Combine(Program.saveDir, framePath), Path.Combine(Program.saveDir, frameCopyPath), true);
                    existPlate.framePath = frameCopyPath;
                }

                existPlate.count++;
                existPlate.lastAppear = DateTime.Now;
                // The id is read into the session only after Save, so the session links to the
                // stored record.
                existPlate.Save();
                session.plate_id = existPlate.id;

                // The count is copied so the label and the card show the same value.
                int count = _count;
                bool notify = false;
                if(existGroup != null)
                {
                    notify = existGroup.notify;
                }

                lbl_count.Text = "HÔM NAY: " + count.ToString();
                _item._count = count;
                _item._cameraIdx = camIdx;
                _item._text = plate.text;
                _item._alphanumeric = plate.alphanumeric;
                _item._scoreQuad = plate.scoreQuad;
                _item._scoreText = plate.scoreText;
                _item._area = plate.area;
                _item._platePath = platePath;
                _item._framePath = framePath;
                _item._bmpPlate = bmpPlate;
                _item._bmpFrame = bmpFrame;
                _item._session = session;
                _item._group = existGroup;
                _item._notify = notify;
                try
                {
                    // The bitmaps are set only for this call and then cleared in finally, so the
                    // card does not hold references to the caller's images whether or not
                    // UpdateDetails throws.
                    _item.UpdateDetails(); // must be called after setting current results
                }
                finally
                {
                    _item._bmpPlate = null;
                    _item._bmpFrame = null;
                }
                _wpfResultList.AddItem(_item);
            }
            catch (Exception ex)
            {
                // Any failure, such as a file error, is shown for two seconds. Files already
                // written and the count stay as they are, and no card is added.
                PrintError(ex.Message);
            }
        }

        /// <summary>
        /// Forwards a plate id so every card tied to that plate can be refreshed.
        /// </summary>
        public void UpdateAllSessionItems(int plateID)
        {
            _wpfResultList.UpdatePlateInAllItems(plateID);
        }

        private void SearchItem()
        {
            _wpfResultList.SearchItem(txt_search.Text);
        }

        /// <summary>
        /// Sizes the camera views from half the panel width at 16:9 plus 40 px. For example, a 573
        /// px panel gives width 286 and height (int)(286 / 16 * 9) + 40 = 160 + 40 = 200.
        /// </summary>
        private void UpdateUI()
        {
            int width = panelCamera.Width / 2;
            int height = (int)(width / 16.0 * 9.0) + 40;
            int numCamera = CountCamera();
            // With one usable camera, only pnCamera0 is shown, at full width. For example, 573 px
            // wide gives a height of (int)(322.3) + 40 = 362. It is always pnCamera0, whichever
            // slot is actually enabled.
            if (numCamera == 1)
            {
                pnCamera0.Width = panelCamera.Width;
                pnCamera0.Height = (int)(pnCamera0.Width / 16.0 * 9.0) + 40;
                pnCamera1.Visible = false;
                pnCamera2.Visible = false;
                pnCamera3.Visible = false;
                return;
            }

            // With zero or two to four usable cameras, all four views become visible in a 2x2
            // grid: view 1 sits to the right of view 0, and views 2 and 3 sit below views 0 and 1.
            if (numCamera <= 4)
            {
                pnCamera1.Visible = pnCamera2.Visible = pnCamera3.Visible = true;
                pnCamera0.Width = pnCamera1.Width = pnCamera2.Width = pnCamera3.Width = width;
                pnCamera0.Height = pnCamera1.Height = pnCamera2.Height = pnCamera3.Height = height;
                pnCamera1.Location = new Point(pnCamera0.Location.X + pnCamera0.Width, pnCamera0.Location.Y);
                pnCamera2.Location = new Point(pnCamera0.Location.X, pnCamera1.Location.Y + pnCamera1.Height);
                pnCamera3.Location = new Point(pnCamera1.Location.X, pnCamera1.Location.Y + pnCamera1.Height);
            }
        }

        /// <summary>
        /// Counts slots that are both enabled and given a non-empty source, giving 0 to 4.
        /// </summary>
        private int CountCamera()
        {
            int count = 0;
            if (Program.enableCamera0 && Program.cameras[0] != "")
                count++;
            if (Program.enableCamera1 && Program.cameras[1] != "")
                count++;
            if (Program.enableCamera2 && Program.cameras[2] != "")
                count++;
            if (Program.enableCamera3 && Program.cameras[3] != "")
                count++;
            return count;
        }

        /// <summary>
        /// Returns true when the plate counts as a repeat, and refreshes the matched entry's time
        /// so it stays in memory longer. The exact alphanumeric match is checked over the whole
        /// list before any fuzzy match, so an exact hit is always found first. The rectangle
        /// argument is not used.
        /// </summary>
        public bool IsPlateExist(string alphanumeric, Rectangle expandedRectangle)
        {
            for (int i = 0; i < _existPlates.Count; i++)
            {
                if (_existPlates[i].plate.alphanumeric == alphanumeric)
                {
                    _existPlates[i].timeCreate = DateTime.Now;
                    return true;
                }
            }

            for (int i = 0; i < _existPlates.Count; i++)
            {
                PlateObj o = _existPlates[i];
                // PartialRatio scores the best-aligned substring from 0 to 100, and the last
                // argument is a score cutoff of 0, so no pair is filtered out early.
                double ratio = FuzzyMatcher.PartialRatio(alphanumeric, o.plate.alphanumeric, 0);
                // A score above 80 is a repeat regardless of age.
                if (ratio > 80)
                {
                    _existPlates[i].timeCreate = DateTime.Now;
                    return true;
                }
                // A weaker score between 61 and 80 counts only if that entry was refreshed under
                // 10 seconds ago. For example, a score of 70 against an entry refreshed 4 s ago is
                // a repeat, but against one refreshed 12 s ago it is not.
                if (ratio > 60 && (int)(DateTime.Now - o.timeCreate).TotalSeconds < 10)
                {
                    _existPlates[i].timeCreate = DateTime.Now;
                    return true;
                }
            }
            return false;
        }

    }
}
