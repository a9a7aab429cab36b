/*
 * Holds the application's settings and shared objects as static fields that other classes read
 * directly; for example, Util uses saveDir, cameras, enableEmail, mailer and numDayDeleteOldData.
 * Main sets up the registry helper for "TrackingANPR", loads "config.ini", and then runs the main
 * form. An exception from any of these steps is shown in a message box, and the program then
 * exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelsaTro;

namespace TrackingANPR
{
    static class Program
    {
        /// <summary>
        /// Stays null until something assigns it; Util.CreateTodayDir reads Count, so it must be
        /// set before that runs.
        /// </summary>
        public static List<string> cameras;
        public static List<string> ways;
        public static string title = "";
        /// <summary>
        /// Relative to the working directory and ends in a backslash; Util builds camera and date
        /// folders under it.
        /// </summary>
        public static string saveDir = "images\\";
        public static string method = "Single";

        public static bool enableSound = false;

        public static bool inited = false;

        public static bool enableCamera0 = false;
        public static bool enableCamera1 = false;
        public static bool enableCamera2 = false;
        public static bool enableCamera3 = false;

        public static int minLength = 6;

        public static bool autoWarp = true;

        public static string weightPath = "model/best_plateSegment.onnx";
        public static string classesPath = "model/plate.names";
        public static int inputWidth = 1024;
        public static int inputHeight = 1024;

        public static int maxReader = 4;
        public static bool enableHardwareDecoding = false;
        public static float minQuadScore = 0.7f;
        public static float minTextScore = 0.8f;
        public static int numResult = 50;
        public static bool checkMinArea = true;
        public static int minArea = 3000;
        public static float EXPAND_RATIO = 1.5f;
        public static bool enableSuperResolution = false;
        public static bool checkDuplicate = false;
        public static int secondDuplicate = 60;
        public static bool enableTracking = false;
        public static float trackThresh = 0.25f;
        public static int trackBuffer = 30;
        public static float matchThresh = 0.8f;
        public static int maxAge = 10;

        /// <summary>
        /// Starts empty; nothing shown here fills it.
        /// </summary>
        public static List<bool> availables = new List<bool>();

        public static bool showError = false;

        public static bool enableEmail = false;
        /// <summary>
        /// SendReport returns early while this is null, even if enableEmail is true.
        /// </summary>
        public static TGMTemail mailer = null;
        public static string emailSender;
        public static string passwordSender;
        public static string emailReceiver;

        public static TrackingANPR.SQL.User user = null;

        public static string delimiter = ";";

        public static int delay = 100;

        public static bool drawOutput = false;

        public static int reportHour = 0;
        public static int reportMinute = 0;

        public static bool enableCloud = false;
        public static string host = "https://cloud.example";
        public static string emailCloud = "";
        public static string secretKey = "";
        public static string parkName = "";

        public static string sound_newAppear = "sound\\DING.mp3";
        public static bool enableDeleteOldData = false;
        /// <summary>
        /// Read by Util.DeleteOldFiles as an age in days; a value of 0 or less turns deletion off.
        /// </summary>
        public static int numDayDeleteOldData = 365;

        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread for dialogs, the
        /// clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                TGMTregistry.GetInstance().Init("TrackingANPR");
                TGMTini.GetInstance().LoadConfig("config.ini", "TrackingANPR");

                Application.Run(FormMain.GetInstance());
            }
            catch (Exception ex)
            {
                // The message box shows only the exception message; the stack trace is not shown.
                MessageBox.Show(ex.Message, "Liên hệ: 0000.000.000");
                return;
            }
        }
    }
}
