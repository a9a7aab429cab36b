/*
 * Static helpers shared by the tracker. They pick one plate among detections by area or by
 * distance to the frame centre, build per-camera dated folders and file paths under
 * Program.saveDir, and draw or clamp geometry. Other helpers email a report for the previous day,
 * add missing SQLite columns, and delete old saved files. Most of them read settings from
 * Program's static fields. The only state of their own is a flag that stops report sends from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLLENEX;
using System.Data;
using WelsaTro;

namespace TrackingANPR
{
    internal class Util
    {
        /// <summary>
        /// Set before a report is built and cleared after the send call returns, so calls in
        /// between leave at once.
        /// </summary>
        static bool m_isSending = false;
        static double CalcDistance(Point p1, Point p2)
        {
            return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }
        /// <summary>
        /// Picks the plate with the largest rect area; on a tie the first plate is kept. If the
        /// array is empty or every area is 0, maxI stays -1 and indexing throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static VehiclePlate GetBiggest(VehiclePlate[] plates)
        {
            int maxSZ = 0;
            int maxI = -1;
            for(int i=0;i<plates.Length;i++)
            {
                int sz = plates[i].rect.Width * plates[i].rect.Height;
                if(sz > maxSZ)
                {
                    maxSZ = sz;
                    maxI = i;
                }
            }
            return plates[maxI];
        }
        /// <summary>
        /// Compares the centre of each plate rect with the frame centre, using integer halves. For
        /// example, a 640x480 frame has its centre at (320,240), and a rect (300,200,40,20) has its
        /// centre at (320,210), a distance of 30. The -1 sentinel makes the first plate the
        /// starting pick. An empty array throws.
        /// </summary>
        public static VehiclePlate GetNearestCenter(Bitmap frame, VehiclePlate[] plates)
        {
            Point optic = new Point(frame.Width / 2, frame.Height / 2);
            double minDist = -1;
            int minI = -1;
            for (int i=0; i<plates.Length; i++)
            {
                var rect = plates[i].rect;
                Point center = new Point(rect.X + rect.Width/2, rect.Y +rect.Height/2);
                double dist = CalcDistance(optic, center);
                if(minDist == -1 || dist < minDist)
                {
                    minDist = dist;
                    minI = i;
                }
            }
            return plates[minI];
        }
        /// <summary>
        /// For each camera index i, this makes saveDir\Camera{i+1}\yyyy\MM\dd. A positive deltaHour
        /// shifts the clock first, so at 23:30 with deltaHour 1 the next day's folder is made.
        /// CreateDirectory leaves folders that already exist untouched.
        /// </summary>
        public static void CreateTodayDir(int deltaHour = 0)
        {
            DateTime now = DateTime.Now;
            if (deltaHour > 0)
            {
                now = now.AddHours(deltaHour);
            }
            Directory.CreateDirectory(string.Format("{0}\\", Program.saveDir));
            for (int i = 0; i < Program.cameras.Count; i++)
            {
                Directory.CreateDirectory(Program.saveDir + string.Format("Camera{0}", i + 1));
                Directory.CreateDirectory(string.Format("{0}\\Camera{1}\\{2}\\",
                                Program.saveDir, i + 1, now.Year));
                Directory.CreateDirectory(string.Format("{0}\\Camera{1}\\{2}\\{3}\\",
                                Program.saveDir, i + 1, now.Year, now.ToString("MM")));
                Directory.CreateDirectory(string.Format("{0}\\Camera{1}\\{2}\\{3}\\{4}\\",
                                Program.saveDir, i + 1, now.Year, now.ToString("MM"), now.ToString("dd")));
            }
        }
        /// <summary>
        /// The folder comes from the camera and now, as CreateTodayDir makes it. The file name
        /// carries a millisecond stamp plus the plate text, e.g. "...-12-30-45.123_ABC123.jpg".
        /// </summary>
        public static string GenFilePath(DateTime now, int camIdx, string alphanumeric) 
        {
            // camIdx is zero-based, so 0 maps to the Camera1 folder, matching CreateTodayDir.
            return string.Format("{0}\\Camera{1}\\{2}\\{3}\\{4}\\", Program.saveDir, camIdx + 1, now.Year, now.ToString("MM"), now.ToString("dd"))
                + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss.fff") + "_" + alphanumeric + ".jpg";
        }

        /// <summary>
        /// The area is truncated to int before comparing, so a 0.5x1.5 rect counts as 0. The method
        /// returns -1 for an empty list or when no area reaches 1, and keeps the first index on a
        /// tie.
        /// </summary>
        public static int GetBiggestIndx(List<System.Drawing.RectangleF> rects)
        {
            int maxI = -1;
            int maxSz = 0;
            for(int i=0;i<rects.Count; i++)
            {
                var rect = rects[i];
                int sz = (int)(rect.Width * rect.Height);
                if(sz > maxSz)
                {
                    maxSz = sz;
                    maxI = i;
                }
            }
            return maxI;
        }
        /// <summary>
        /// Same as the RectangleF overload without truncation: -1 on an empty list or when every
        /// area is 0.
        /// </summary>
        public static int GetBiggestIndx(List<System.Drawing.Rectangle> rects)
        {
            int maxI = -1;
            int maxSz = 0;
            for (int i = 0; i < rects.Count; i++)
            {
                var rect = rects[i];
                int sz = rect.Width * rect.Height;
                if (sz > maxSz)
                {
                    maxSz = sz;
                    maxI = i;
                }
            }
            return maxI;
        }
        /// <summary>
        /// Draws into bmp in place and returns the same object. Each point except the last gets a
        /// filled dot of diameter 2*thickness, plus a segment to the next point. With 3 points that
        /// makes 2 dots and 2 segments. Fewer than 2 points leave the bitmap unchanged.
        /// </summary>
        public static Bitmap DrawTrackLine(Bitmap bmp, Point[] points, Color color,int thickness)
        {
            if (points == null || points.Length < 2)
                return bmp;

            using (Graphics g = Graphics.FromImage(bmp))
            {
                var pen = new Pen(color, thickness);
                var brush = new SolidBrush(color);
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                for (int i = 0; i < points.Length - 1; i++)
                {
                    g.FillEllipse(brush,points[i].X - thickness, points[i].Y -thickness, thickness * 2, thickness * 2);
                    g.DrawLine(pen, points[i], points[i + 1]);
                }
                pen.Dispose();
                brush.Dispose();
            }
            return bmp;
        }
        /// <summary>
        /// A negative origin is moved to 0 without shrinking the size, and then the width and
        /// height are cut so the far edges fit. For example, (-10,5,50,50) in 30x40 becomes
        /// (0,5,30,35). Rectangle is a struct, so the caller's value is unchanged.
        /// </summary>
        public static Rectangle ClampRect(Rectangle rect,int maxWidth, int maxHeight)
        {
            if (rect.X < 0)
                rect.X = 0;
            if (rect.Y< 0)
                rect.Y = 0;
            if (rect.X + rect.Width > maxWidth)
                rect.Width = maxWidth - rect.X;
            if (rect.Y + rect.Height > maxHeight)
                rect.Height = maxHeight - rect.Y;
            return rect;
        }
        public static Bitmap WarpImage(Bitmap bitmap, Point[] points)
        {
            return OpenCV.ImgProc.WarpPerspective(bitmap, points);
        }
        /// <summary>
        /// Reports on yesterday. It returns early when email is off, a send is in progress,
        /// yesterday's report file already exists, or no mailer is set. Because the existence check
        /// uses the same path passed to ExportExcel, a file already at that path stops another
        /// report for that day.
        /// </summary>
        public static void SendReport()
        {
            if (!Program.enableEmail)
                return;

            if (m_isSending)
                return;

            DateTime now = DateTime.Now.AddDays(-1);
            if (File.Exists("report\\lich_su_" + now.ToString("yyyy-MM-dd") + ".xlsx"))
                return;

            if (Program.mailer == null)
                return;
            m_isSending = true;
            string subject = "Báo cáo Tracking ANPR ngày " + now.ToString("dd/MM/yyyy");
            string filePath = "report\\lich_su_" + now.ToString("yyyy-MM-dd") + ".xlsx";

            List<int> monthlyStats = new List<int>();
            List<int> yearlyStats = new List<int>();
            bool exported = SQL.SessionMgr.ExportExcel(filePath, monthlyStats, yearlyStats, now, now, "", "", true);
            byte[] chartPNG = SQL.SessionMgr.CreateChart(monthlyStats, yearlyStats, now, now, "", "");

            // The park name is HTML-encoded before it goes into the body. {1:dd/MM/yyyy} formats
            // the date, and {2:N0} adds group separators to the session count, e.g. 12345 becomes
            // 12,345 in an English culture.
            string body = string.Format(@"
                <h2>BÁO CÁO LƯỢT XE</h2>
                <p><strong>Bãi xe:</strong> {0}</p>
                <p><strong>Ngày:</strong> {1:dd/MM/yyyy}</p>
                <p><strong>Tổng số lượt xe:</strong> {2:N0}</p>
                <p><strong>Biểu đồ thống kê số lượt xe theo giờ, chi tiết vui lòng xem file đính kèm.</strong></p>"
                ,System.Net.WebUtility.HtmlEncode(Program.parkName),now,SQL.SessionMgr.CountTotalSession(now,now));

            if (exported)
            {
                Program.mailer.SendMailAsync(Program.emailReceiver,
                subject,
                body,
                 filePath,chartPNG);
            }
            else
            {
                // When the export reports failure, a failure notice is mailed instead, with no
                // attachment and no chart.
                Program.mailer.SendMailAsync(Program.emailReceiver, "Báo cáo Tracking ANPR thất bại", "Vui lòng kiểm tra lại hệ thống",
                  "", null);
            }
            m_isSending = false;
        }
        public static string ColorToHex(System.Drawing.Color color)
        {
            // Alpha is dropped; Color.FromArgb(255,128,0) gives "#FF8000".
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
        public static void MigrateDatabase()
        {
            EnsureTableFields("Plate");
            EnsureTableFields("PlateGroup");
            EnsureTableFields("Session");
        }
        public static void EnsureTableFields(string table)
        {
            Dictionary<string, string> expected = null;
            if (table == "Plate")
                expected = SQL.Plate.GetExpectedColumns();
            else if (table == "PlateGroup")
                expected = SQL.PlateGroup.GetExpectedColumns();
            else if (table == "Session")
                expected = SQL.Session.GetExpectedColumns();

            if (expected == null)
                return;

            DataSet ds = TGMTsqlite.GetInstance().LoadData("PRAGMA table_info(" + table + ");");
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null)
                return;

            // Names are compared ignoring case because SQLite treats column names without regard
            // to case, so "Score" already matches "score".
            HashSet<string> existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string colName = TGMTsqlite.ReadString(row, "name");
                if (colName != "")
                    existing.Add(colName);
            }

            foreach (var item in expected)
            {
                if (!existing.Contains(item.Key))
                {
                    string sql = "ALTER TABLE " + table + " ADD COLUMN " + item.Key + " " + item.Value;
                    TGMTsqlite.GetInstance().ExecuteNonQuery(sql);
                }
            }
        }
        /// <summary>
        /// Removes files in saveDir and its subfolders whose last write is older than the given
        /// number of days. A value of 0 or less disables it. Returns how many were deleted.
        /// </summary>
        public static int DeleteOldFiles()
        {
            if (!Directory.Exists(Program.saveDir) || Program.numDayDeleteOldData <= 0)
                return 0;

            // With the default 365, only files last written more than a year before now are
            // removed.
            DateTime cutoff = DateTime.Now.AddDays(-Program.numDayDeleteOldData);
            int deleted = 0;

            // Lists every file in all subfolders before deleting; folders are left in place, even
            // when empty.
            var files = Directory.GetFiles(Program.saveDir, "*", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                try
                {
                    if (File.GetLastWriteTime(file) < cutoff)
                    {
                        File.Delete(file);
                        deleted++;
                    }
                }
                catch (Exception) { }
            }
            return deleted;
        }
    }
}
