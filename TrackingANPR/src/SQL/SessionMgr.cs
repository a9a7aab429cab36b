/*
 * Builds SELECT text over the Session table from optional filters, runs it through the shared
 * TGMTsqlite instance, and turns each returned row into a Session object. LoadSessions is the one
 * filter builder. ExportExcel and CreateChart both call it with the same arguments and then render
 * the list, as a spreadsheet with a plate image per row or as a PNG column chart of check-ins per
 * hour. Every read here skips rows whose isDeleted is '1', and DeleteSession only sets that flag,
 * so a deleted session disappears from all of these queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Data.SQLite;
using WelsaTro;

namespace TrackingANPR.SQL
{
    public class SessionMgr
    {
        /// <summary>
        /// Each filter is optional: an empty id list, a DateTime with Year 1 (such as default or
        /// MinValue), an empty status or an empty search adds no clause. The clauses are joined
        /// with and, so the result must pass every filter given.
        /// </summary>
        public static List<Session> LoadSessions(List<int> group_ids, List<int> camera_ids, DateTime fromDate, DateTime toDate, string status, string search = "")
        {                 
            List<Session> list = new List<Session>();
            string query = string.Format("select * from Session where isDeleted='0'");

            // The ids become one parenthesised OR group. An id of -1 is special only in first
            // position, where it also matches a null group_id. For example, [-1, 3] gives " and
            // ((group_id is null or group_id='-1') or group_id='3')", while a -1 later in the list
            // adds only group_id='-1'.
            if (group_ids.Count > 0)
            {
                for (int j = 0; j < group_ids.Count; j++)
                {
                    int id = group_ids[j];
                    if (j == 0)
                    {
                        if (id == -1)
                        {
                            query += " and " + @"((group_id is null or group_id='-1')";
                        }
                        else
                        {
                            query += " and " + @"(group_id='" + id + "'";
                        }
                    }
                    else
                    {
                        query += " or " + @"group_id='" + id + "'";
                    }

                    // The closing parenthesis comes after the last id, which balances the opening
                    // one for a list of one item or many.
                    if (j == group_ids.Count - 1)
                    {
                        query += @")";
                    }
                }
            }
            
            if (fromDate.Year > 1)
            {
                // The time of day is dropped, so the range starts at midnight: a fromDate at 14:30
                // becomes 00:00:00 of that day, and earlier check-ins that day are kept.
                fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
                query += string.Format(" and checkinTime>= '{0}'", fromDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (toDate.Year > 1)
            {
                // The end is moved to 23:59:59 of its day, so check-ins during the whole final day
                // fall inside the range.
                toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, 23, 59, 59);
                query += string.Format(" and checkinTime<= '{0}'", toDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (status != "")
            {
                // Quotes are doubled, so a quote inside the status stays inside the SQL literal.
                query += string.Format(" and status='{0}'", EscapeSql(status));
            }

            // Cameras use the same OR-group pattern as groups, with -1 in first position also
            // matching a null cameraID.
            if (camera_ids.Count > 0)
            {
                for (int j = 0; j < camera_ids.Count; j++)
                {
                    int id = camera_ids[j];
                    if (j == 0)
                    {
                        if (id == -1)
                        {
                            query += " and " + @"((cameraID is null or cameraID='-1')";
                        }
                        else
                        {
                            query += " and " + @"(cameraID='" + id + "'";
                        }
                    }
                    else
                    {
                        query += " or " + @"cameraID='" + id + "'";
                    }

                    if (j == camera_ids.Count - 1)
                    {
                        query += @")";
                    }
                }
            }

            if (search != "")
            {
                // One escaped value fills both placeholders, so a row matches when either plate
                // text contains it. Only quotes are escaped, so % and _ in the search still act as
                // LIKE wildcards.
                query += string.Format(" and (alphanumericIn like '%{0}%' or alphanumericOut like '%{0}%')", EscapeSql(search));
            }

            DataSet ds = TGMTsqlite.GetInstance().LoadData(query);
            // A null DataSet gives an empty list rather than null, so callers can loop over the
            // result without checking.
            if (ds == null)
            {
                return list;
            }

            // Only the first table of the DataSet is read.
            DataTable table = ds.Tables[0];
            if (table.Rows.Count == 0)
            {
                return list;
            }

            foreach (DataRow item in table.Rows)
            {
                Session sess = new Session(item);
                list.Add(sess);
            }

            return list;
        }

        /// <summary>
        /// Doubles each single quote, which is how SQL writes a quote inside a '...' literal: a'b
        /// becomes a''b. A null value is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Counts non-deleted sessions in a date range by loading the matching rows and taking the
        /// row count. Bounds are widened to whole days as in LoadSessions, but here only
        /// DateTime.MinValue skips a bound. It returns 0 when LoadData gives null.
        /// </summary>
        public static int CountTotalSession(DateTime fromDate, DateTime toDate)
        {
            List<Session> list = new List<Session>();
            string query = string.Format("select * from Session where isDeleted='0'");

            if (fromDate != DateTime.MinValue)
            {
                fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
                query += string.Format(" and checkinTime>= '{0}'", fromDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            if (toDate != DateTime.MinValue)
            {
                toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, 23, 59, 59);
                query += string.Format(" and checkinTime<= '{0}'", toDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            DataSet ds = TGMTsqlite.GetInstance().LoadData(query);
            if (ds == null)
            {
                return 0;
            }

            DataTable table = ds.Tables[0];
            return table.Rows.Count;
        }

        /// <summary>
        /// Returns null both when LoadData gives null and when no non-deleted row has this id, so a
        /// soft-deleted session reads as absent.
        /// </summary>
        public static Session GetSession(int session_id)
        {
            string query = string.Format("select * from Session where isDeleted='0' and id='{0}'", session_id);

            DataSet ds = TGMTsqlite.GetInstance().LoadData(query);
            if (ds == null)
            {
                return null;
            }

            DataTable table = ds.Tables[0];
            if (table.Rows.Count == 0)
            {
                return null;
            }

            DataRow item = table.Rows[0];
            Session sess = new Session(item);
            return sess;
        }

        /// <summary>
        /// Finds a non-deleted session whose entry plate text equals the argument exactly and whose
        /// status equals the fixed literal in the query. An empty plate returns null without
        /// querying. When several rows match, only the first returned row is used.
        /// </summary>
        public static Session FindSessionInside(string alphanumeric)
        {
            if (alphanumeric == "")
            {
                return null;
            }

            string query = "select * from Session where isDeleted='0' and alphanumericIn='" + EscapeSql(alphanumeric) + "'  and status='Trong bãi'";

            DataSet ds = TGMTsqlite.GetInstance().LoadData(query);
            if (ds == null)
            {
                return null;
            }

            DataTable table = ds.Tables[0];
            if (table.Rows.Count == 0)
            {
                return null;
            }

            Session sess = new Session(table.Rows[0]);
            return sess;
        }

        /// <summary>
        /// Soft delete: the row stays in the table with isDeleted set to '1'. The result is
        /// whatever ExecuteNonQuery reports for the update.
        /// </summary>
        public static int DeleteSession(int sessionID)
        {
            string query = string.Format("update Session set isDeleted='1' where id='{0}'", sessionID);
            return TGMTsqlite.GetInstance().ExecuteNonQuery(query);
        }

        /// <summary>
        /// Writes the sessions that LoadSessions returns for these filters into a new workbook at
        /// excelPath, deleting any existing file first. Any exception along the way, including one
        /// from a missing plate image, ends the export with false.
        /// </summary>
        public static bool ExportExcel(string excelPath, List<int> group_ids, List<int> camera_ids, DateTime fromDate, DateTime toDate, string status, string search = "", bool exportFullPath = true)
        {
            try
            {
                if (File.Exists(excelPath))
                {
                    File.Delete(excelPath);
                }

                TGMTexcel excel = new TGMTexcel(excelPath);
                excel.AddSheet("Danh sach");
                string[] tiles = { "STT", "Hình ảnh", "Biển số", "Alphanumeric", "Giờ vào", "Score", "CameraID" };
                // The header goes in row 1 of sheet 0, and session i goes in row i + 2. The first
                // session (i = 0) therefore lands in row 2 with a sequence number of "1".
                excel.AddRow(0, 1, tiles);
                var lstSessions = LoadSessions(group_ids, camera_ids, fromDate, toDate, status, search);
                for (int i = 0; i < lstSessions.Count; i++)
                {
                    Session session = lstSessions[i];
                    int x = i + 2;
                    excel.SetRowHeight(0, x, 60);
                    // The second cell is left as empty text, because that column receives the
                    // plate image below.
                    object[] value = { (i + 1).ToString(), "", session.textIn, session.alphanumericIn, session.checkinTime.ToString("HH:mm:ss dd/MM/yyyy"), session.score.ToString(), session.cameraID.ToString() };
                    excel.AddRow(0, x, value);
                    // platePathIn is resolved against Program.saveDir. The image is sized 150 by
                    // 70 into column 2, and the row height of 60 set above gives it room.
                    string fullPath = Path.Combine(Program.saveDir, session.platePathIn);
                    excel.AddImageToCell(0, x, 2, fullPath, 150, 70);

                }
                excel.SetAlignmentColumn(0, 1, OfficeOpenXml.Style.ExcelHorizontalAlignment.Center, OfficeOpenXml.Style.ExcelVerticalAlignment.Center);
                // Columns 3 through 7 (tiles.Length) get auto-fit, the header style and centring.
                // Column 1 is centred just above, and column 2, which holds the images, gets a
                // fixed width after the loop.
                for (int j = 3; j <= tiles.Length; j++)
                {
                    excel.SetAutoFitContent(0, j);
                    excel.SetStyle(0, 1, j, Color.White, Color.Black, true);
                    excel.SetAlignmentColumn(0, j, OfficeOpenXml.Style.ExcelHorizontalAlignment.Center, OfficeOpenXml.Style.ExcelVerticalAlignment.Center);
                }
                // The table border spans row 1 through the last data row (count + 1) and columns 1
                // to 7. With 3 sessions, that is rows 1 to 4.
                excel.DrawTable(0, 1, 1, lstSessions.Count + 1, tiles.Length);
                excel.SetColumnWidth(0, 2, 25);
                excel.Save();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the PNG bytes of a column chart showing how many matching sessions checked in
        /// during each hour of the day, summed over every day in the range.
        /// </summary>
        public static byte[] CreateChart(List<int> group_ids, List<int> camera_ids, DateTime fromDate, DateTime toDate, string status, string search = "")
        {
            // Load data từ database
            var lstSessions = LoadSessions(group_ids, camera_ids, fromDate, toDate, status, search);

            // Tính số lượt xe cho từng giờ trong ngày
            int[] hourlyCounts = new int[24];

            foreach (var s in lstSessions)
            {
                // Hour is 0 to 23, so it indexes the 24 slots directly: check-ins at 08:05 and
                // 08:50 both add to slot 8.
                hourlyCounts[s.checkinTime.Hour]++;
            }

            using (var chart = new System.Windows.Forms.DataVisualization.Charting.Chart())
            {
                chart.Width = 1100;
                chart.Height = 450;
                chart.BackColor = System.Drawing.Color.White;

                var area = new System.Windows.Forms.DataVisualization.Charting.ChartArea("Main");
                area.AxisX.Title = "Giờ";
                area.AxisX.Interval = 1;
                area.AxisX.LabelStyle.Angle = -45;
                area.AxisX.MajorGrid.Enabled = false;
                area.AxisY.Title = "Số lượt xe";
                area.AxisY.Minimum = 0;
                area.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;

                chart.ChartAreas.Add(area);

                var series = new System.Windows.Forms.DataVisualization.Charting.Series("Lượt xe")
                {
                    ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column,
                    Color = System.Drawing.Color.SteelBlue,
                    IsValueShownAsLabel = true,
                    IsVisibleInLegend = false
                };

                // Every hour gets a point, even an empty one, so the axis always shows 24 labels
                // from 00:00 to 23:00. Bars with a count of zero hide their value label.
                for (int h = 0; h < 24; h++)
                {
                    int idx = series.Points.AddXY(string.Format("{0:00}:00", h), hourlyCounts[h]);
                    if (hourlyCounts[h] == 0)
                    {
                        series.Points[idx].IsValueShownAsLabel = false;
                    }
                }

                chart.Series.Add(series);
                // The title total equals the list count, which is the sum of the 24 hourly slots.
                chart.Titles.Add(string.Format("Tổng số lượt xe: {0}", lstSessions.Count));

                // Save file to stream
                using (var ms = new MemoryStream())
                {
                    // The image is saved while the chart is still alive inside its using block.
                    // ToArray copies the bytes, so the returned array outlives the stream.
                    chart.SaveImage(ms, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }
    }
}
