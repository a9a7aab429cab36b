/*
 * Tests session history, reports, housekeeping and schema migration. It covers filtering sessions
 * by date, group, camera, status and text, the history forms built on those filters, manual
 * checkout, Excel and chart export, the mailed daily report, old-file deletion and migration of
 * the Plate table. Each test seeds sessions, groups or plates through TestBase helpers, then calls
 * SessionMgr, PlateMgr and Util directly or clicks form handlers by name. Tests that change static
 * Program settings (email, mailer, retention days) put them back in finally blocks, so later tests
 * see the defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OfficeOpenXml;
using TGMTcontrols.Controls;
using TrackingANPR.SQL;
using WelsaTro;
using Xunit;

namespace TrackingANPR.Tests
{
    public class HistoryTests : TestBase
    {
        /// <summary>
        /// An empty id list passed as a group or camera filter applies no filter. The first query
        /// shows this by returning sessions of both cameras, with and without a group.
        /// </summary>
        static readonly List<int> All = new List<int>();

        [Fact]
        public void HistoryFiltersByDateGroupCameraStatusAndTextAndExports()
        {
            DateTime today = DateTime.Today.AddHours(9);
            PlateGroup staff = AddGroup("Nhân viên");
            Session a = AddSession("51A-111.11", today, Status.TrongBai, 1, staff);
            Session b = AddSession("30F-222.22", today, Status.DaVe, 2);
            Session c = AddSession("51A-333.33", today.AddDays(-1), Status.DaVe, 1, staff);

            // MinValue for both dates lifts the date limit, so yesterday's c appears. Group -1
            // selects sessions with no group, and the optional last argument matches plate text,
            // where "51A" picks a and c.
            Assert.Equal(Ids(new[] { a, b }), Ids(SessionMgr.LoadSessions(All, All, DateTime.Today, DateTime.Today, "")));
            Assert.Equal(Ids(new[] { a, c }), Ids(SessionMgr.LoadSessions(new List<int> { staff.id }, All, DateTime.MinValue, DateTime.MinValue, "")));
            Assert.Equal(Ids(new[] { b }), Ids(SessionMgr.LoadSessions(new List<int> { -1 }, All, DateTime.MinValue, DateTime.MinValue, "")));
            Assert.Equal(Ids(new[] { b }), Ids(SessionMgr.LoadSessions(All, new List<int> { 2 }, DateTime.MinValue, DateTime.MinValue, "")));
            Assert.Equal(Ids(new[] { b, c }), Ids(SessionMgr.LoadSessions(All, All, DateTime.MinValue, DateTime.MinValue, Status.DaVe)));
            Assert.Equal(Ids(new[] { a, c }), Ids(SessionMgr.LoadSessions(All, All, DateTime.MinValue, DateTime.MinValue, "", "51A")));

            // A score saved and read under a culture with a decimal comma keeps its value.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                Session comma = AddSession("29A-999.99", today.AddDays(-2), Status.DaVe, 1);
                Assert.Equal(0.9f, SessionMgr.GetSession(comma.id).score);
            }
            finally
            {
                // Restored in finally so a failing assertion doesn't leave the comma culture on
                // this thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The form opens on today's sessions of every group and camera.
            FormHistorySingle form = new FormHistorySingle();
            form.Show();
            Assert.Equal(Ids(new[] { a, b }), Ids(Get<List<Session>>(form, "_sessions")));
            // Selecting only index 0 leaves a, so index 0 is camera 1. c is also camera 1 but from
            // yesterday, outside the default today filter.
            Get<SelectBox>(form, "cb_camera").SelectedIndices = new List<int> { 0 };
            PressEnter(form, "txt_search_KeyDown");
            Assert.Equal(Ids(new[] { a }), Ids(Get<List<Session>>(form, "_sessions")));
            form.Close();

            // Today's two sessions plus the header give 3 rows. Column 4 holds plates without
            // punctuation in no fixed order, hence the sort.
            Assert.True(SessionMgr.ExportExcel("history.xlsx", All, All, DateTime.Today, DateTime.Today, ""));
            using (ExcelPackage package = new ExcelPackage(new FileInfo("history.xlsx")))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal(3, sheet.Dimension.End.Row);
                Assert.Equal(new[] { "30F22222", "51A11111" }, new[] { sheet.Cells[2, 4].Text, sheet.Cells[3, 4].Text }.OrderBy(t => t));
            }
        }

        [Fact]
        public void ManualCheckoutMarksOnlyCheckedSessionsStillInside()
        {
            DateTime today = DateTime.Today.AddHours(8);
            Session inside = AddSession("51A-111.11", today, Status.TrongBai, 1);
            Session left = AddSession("30F-222.22", today, Status.DaVe, 2);
            Session other = AddSession("29A-999.99", today, Status.TrongBai, 1);
            // FindSessionInside looks up by the punctuation-free plate and finds nothing for a
            // session whose status is DaVe.
            Assert.Equal(inside.id, SessionMgr.FindSessionInside("51A11111").id);
            Assert.Null(SessionMgr.FindSessionInside("30F22222"));

            FormHistoryPairing form = new FormHistoryPairing();
            form.Show();
            List<SessionRow> rows = Get<List<SessionRow>>(form, "_rows");
            Assert.Equal(3, rows.Count);
            // Both inside and left are checked, but only the TrongBai one may change. left must
            // keep its status, and its checkout time to the second, as the "s" format compares
            // below.
            foreach (SessionRow row in rows.Where(r => r.session.id != other.id))
                row.IsChecked = true;
            Click(form, "btn_checkout_Click");
            // The grid is reloaded, so a second checkout finds nothing left to check out.
            Assert.Equal(Status.DaVeNgoaiLe, Get<List<SessionRow>>(form, "_rows").First(r => r.session.id == inside.id).session.status);

            Session checkedOut = SessionMgr.GetSession(inside.id);
            Assert.Equal(Status.DaVeNgoaiLe, checkedOut.status);
            Assert.NotNull(checkedOut.checkoutTime);
            Session stillLeft = SessionMgr.GetSession(left.id);
            Assert.Equal(Status.DaVe, stillLeft.status);
            Assert.Equal(left.checkoutTime.Value.ToString("s"), stillLeft.checkoutTime.Value.ToString("s"));
            Assert.Null(SessionMgr.FindSessionInside("51A11111"));
            Assert.Equal(other.id, SessionMgr.FindSessionInside("29A99999").id);

            // The status filter "Trong bãi" now lists only the session still inside.
            Get<RadioButton>(form, "rd_checkedIn").Checked = true;
            Assert.Equal(new[] { other.id }, Get<List<SessionRow>>(form, "_rows").Select(r => r.session.id));

            // The checkbox of a 100 px row is drawn 20 px high, in the middle of the cell.
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            using (Bitmap bmp = new Bitmap(50, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Rectangle cell = new Rectangle(0, 0, 50, 100);
                Call(form, "dataGridView1_CellPainting", grid, new DataGridViewCellPaintingEventArgs(grid, g, cell, cell, 0, 0,
                    DataGridViewElementStates.None, false, false, "", grid.DefaultCellStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All));
                // Rows with any pixel darker than 0.9 brightness count as drawn. A 20 px box
                // centred in 100 px spans about rows 40 to 59, and the ranges allow a couple of
                // pixels either way.
                List<int> drawn = Enumerable.Range(0, 100).Where(y => Enumerable.Range(0, 50).Any(x => bmp.GetPixel(x, y).GetBrightness() < 0.9f)).ToList();
                Assert.InRange(drawn.First(), 38, 42);
                Assert.InRange(drawn.Last(), 56, 62);
            }

            // A second click on export while the first runs waits for it.
            BackgroundWorker worker = Get<BackgroundWorker>(form, "workerExport");
            // Answer replies No to the open-file question and returns its text. DoEvents pumps
            // messages so the worker's completion, which is posted to this UI thread, can run
            // before the form closes.
            Assert.Equal("Bạn có muốn mở file excel?", Answer(DialogResult.No, () =>
            {
                Click(form, "btn_export_Click");
                Click(form, "btn_export_Click");
                while (worker.IsBusy)
                    Application.DoEvents();
            }));
            form.Close();
        }

        [Fact]
        public void DailyReportExportsYesterdayOnceMailsItAndDrawsTheChart()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1).AddHours(10);
            AddSession("51A-111.11", yesterday, Status.DaVe, 1);
            AddSession("30F-222.22", yesterday.AddHours(2), Status.TrongBai, 2);
            AddSession("29A-999.99", DateTime.Today, Status.TrongBai, 1);

            // A mail server of the test's own on this machine: it greets and keeps the first line
            // the mailer sends.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<string> firstLine = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // A mail client waits for the 220 greeting before it speaks, so the first line
                    // back should be its EHLO.
                    new StreamWriter(stream) { AutoFlush = true }.Write("220 localhost ESMTP\r\n");
                    return new StreamReader(stream).ReadLine();
                }
            });
            Program.enableEmail = true;
            Program.emailReceiver = "quanly@localhost";
            Program.mailer = new TGMTemail();
            Program.mailer.Init("anpr@localhost", "matkhau", "localhost", ((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                // The report is named after yesterday's date. Two of the three sessions are from
                // yesterday, so with the header it has 3 rows.
                string report = "report\\lich_su_" + yesterday.ToString("yyyy-MM-dd") + ".xlsx";
                Util.SendReport();
                using (ExcelPackage package = new ExcelPackage(new FileInfo(report)))
                    Assert.Equal(3, package.Workbook.Worksheets[1].Dimension.End.Row);
                Assert.True(firstLine.Wait(20000));
                Assert.StartsWith("EHLO", firstLine.Result);

                // The server closes after the greeting: the failed send is shown.
                Form box = null;
                // Polls up to 400 times at 50 ms, about 20 seconds, for the box shown on another
                // thread when the send fails.
                for (int i = 0; i < 400 && box == null; i++)
                {
                    Thread.Sleep(50);
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                }
                // The box's text is a private field read by reflection. The box is closed through
                // Invoke because it belongs to the thread that showed it.
                Assert.Equal("Không gửi được email đến quanly@localhost", box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Invoke(new Action(() => box.DialogResult = DialogResult.OK));
                while (Application.OpenForms.Cast<Form>().Contains(box))
                    Thread.Sleep(50);
                // A failed send releases the attached workbook.
                listener.Stop();
                Assert.False(Program.mailer.SendMail("quanly@localhost", "", "", report));
                // Opening with FileShare.None throws if any handle on the workbook is still open.
                File.Open(report, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

                // The workbook marks the day as reported.
                DateTime marked = new DateTime(2020, 1, 1);
                // A workbook already present for yesterday makes SendReport skip the day, so the
                // write time set here must survive the second call.
                File.SetLastWriteTime(report, marked);
                Util.SendReport();
                Assert.Equal(marked, File.GetLastWriteTime(report));
            }
            finally
            {
                listener.Stop();
                Program.enableEmail = false;
                Program.mailer = null;
            }

            byte[] png = SessionMgr.CreateChart(All, All, yesterday, yesterday, "");
            // The first four bytes are the PNG signature, so CreateChart returned an encoded PNG
            // image.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        }

        [Fact]
        public void HousekeepingDeletesOnlyOldFilesUnderSaveDirAndMigrationAddsMissingColumns()
        {
            Directory.CreateDirectory(Path.Combine(Program.saveDir, "Camera1"));
            string old = Path.Combine(Program.saveDir, "old.jpg");
            string recent = Path.Combine(Program.saveDir, "new.jpg");
            string nested = Path.Combine(Program.saveDir, "Camera1", "old.jpg");
            foreach (string file in new[] { old, recent, nested })
                File.WriteAllText(file, "");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(nested, DateTime.Now.AddDays(-40));
            try
            {
                // A retention of 0 days deletes nothing. With 30 days, the two files aged 40 days
                // go, including the nested one under Camera1, and the new one stays.
                Program.numDayDeleteOldData = 0;
                Assert.Equal(0, Util.DeleteOldFiles());
                Program.numDayDeleteOldData = 30;
                Assert.Equal(2, Util.DeleteOldFiles());
            }
            finally
            {
                Program.numDayDeleteOldData = 365;
            }
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Assert.False(File.Exists(nested));

            // Today's folders hold the image paths made for each camera.
            Program.cameras = new List<string> { "", "" };
            // The folder part of camera 1's generated image path, up to the last backslash, must
            // already exist after CreateTodayDir.
            Util.CreateTodayDir();
            string image = Util.GenFilePath(DateTime.Now, 1, "51A12345");
            Assert.True(Directory.Exists(image.Substring(0, image.LastIndexOf('\\') + 1)));

            // A Plate table from an older version, with one plate in it.
            SQLiteConnection connection = TGMTsqlite.GetInstance().GetConnection();
            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                // The recreated table holds only id, text and alphanumeric. FindPlate finds
                // nothing in it until MigrateDatabase adds the other columns, after which the old
                // row reads back.
                cmd.CommandText = "DROP TABLE Plate; CREATE TABLE Plate(id INTEGER PRIMARY KEY AUTOINCREMENT, text TEXT, alphanumeric TEXT);" +
                    "INSERT INTO Plate(text, alphanumeric) VALUES(@text, @alphanumeric)";
                cmd.Parameters.AddWithValue("@text", "51A-123.45");
                cmd.Parameters.AddWithValue("@alphanumeric", "51A12345");
                cmd.ExecuteNonQuery();
            }
            Assert.Null(PlateMgr.FindPlate("51A12345"));
            Util.MigrateDatabase();
            Assert.Equal("51A-123.45", PlateMgr.FindPlate("51A12345").text);
            // A plate added after migration stores its owner's name with the diacritics removed in
            // fullName_ascii.
            Assert.True(AddPlate("30F-222.22", null, "Trần Bình").id > 0);
            Assert.Equal("Tran Binh", PlateMgr.FindPlate("30F22222").fullName_ascii);
        }
    }
}
