/*
 * Maps rows of the SQLite Plate and Session tables to objects and back, building SQL text by
 * string interpolation with escaped values through the shared TGMTsqlite instance. Plate and
 * Session each load from a DataRow, write themselves with an INSERT when id is -1 or an UPDATE
 * otherwise, and mark themselves deleted by setting isDeleted rather than removing the row. After
 * an insert, the new id is read back with last_insert_rowid on the same shared connection, which
 * reports the latest insert on that connection, so no other insert may run on it in between.
 * PlateMgr runs filtered queries over plates and writes the results to an Excel sheet with plate
 * images. GetExpectedColumns derives column names and SQL types from the public fields by
 * reflection, so adding a public field also adds an expected column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelsaTro;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Globalization;
using System.IO;
using System.Data.SQLite;
using OfficeOpenXml.Style;
using OfficeOpenXml;

namespace TrackingANPR.SQL
{
    /// <summary>
    /// In-memory copy of one Plate row, filled either by the defaults constructor for a new plate
    /// or from a query result.
    /// </summary>
    public class Plate
    {
        /// <summary>
        /// Id -1 marks a plate not yet stored; Save uses it to choose between INSERT and UPDATE,
        /// and a successful insert replaces it with the new row id.
        /// </summary>
        public int id;
        public string text;
        public string alphanumeric;
        public string phone;
        public string fullName;
        public string fullName_ascii;
        public string address;
        public DateTime timeCreate;
        public DateTime lastAppear;
        public int group_id;
        public string groupName;
        public string platePath;
        public string framePath;
        public string note;
        public string vehicleType;
        public int count;
        public bool isDeleted;
        /// <summary>
        /// A new plate starts unsaved (id -1), ungrouped (group_id -1), with count 0 and both
        /// timestamps set to the current time.
        /// </summary>
        public Plate()
        {
            id = -1;
            group_id = -1;
            count = 0;
            timeCreate = DateTime.Now;
            lastAppear = DateTime.Now;
            isDeleted = false;
        }
        /// <summary>
        /// Each column is read by name through TGMTsqlite helpers with a default; a timestamp that
        /// fails to parse, including an empty one, falls back to the load time rather than raising
        /// an error.
        /// </summary>
        public Plate(System.Data.DataRow row)
        {
            id = TGMTsqlite.ReadInt(row, "id", -1);
            text = TGMTsqlite.ReadString(row, "text");
            alphanumeric = TGMTsqlite.ReadString(row, "alphanumeric");
            phone = TGMTsqlite.ReadString(row, "phone");
            fullName = TGMTsqlite.ReadString(row, "fullName");
            fullName_ascii = TGMTsqlite.ReadString(row, "fullName_ascii");
            address = TGMTsqlite.ReadString(row, "address");
            if (DateTime.TryParse(TGMTsqlite.ReadString(row, "timeCreate"), out DateTime created))
            {
                timeCreate = created;
            }
            else
            {
                timeCreate = DateTime.Now;
            }
            if (DateTime.TryParse(TGMTsqlite.ReadString(row, "lastAppear"), out DateTime lastAppear))
            {
                this.lastAppear = lastAppear;
            }
            else
            {
                this.lastAppear = DateTime.Now;
            }
            group_id = TGMTsqlite.ReadInt(row, "group_id", -1);
            groupName = TGMTsqlite.ReadString(row, "groupName");
            count = TGMTsqlite.ReadInt(row, "count", 0);
            platePath = TGMTsqlite.ReadString(row, "platePath");
            framePath = TGMTsqlite.ReadString(row, "framePath");
            note = TGMTsqlite.ReadString(row, "note");
            vehicleType = TGMTsqlite.ReadString(row, "vehicleType");
            isDeleted = TGMTsqlite.ReadBool(row, "isDeleted");
        }

        public bool Save()
        {
            if (id == -1)   //insert
            {
                // Text fields pass through EscapeSql, dates are written as "yyyy-MM-dd HH:mm:ss"
                // text and numbers are quoted; isDeleted is not in the column list, so a new row
                // takes the table's default for it.
                string sql = $"INSERT INTO Plate(text, alphanumeric, phone, fullName, fullName_ascii, address, timeCreate, count, lastAppear, group_id, groupName, platePath, framePath, note, vehicleType) VALUES('{TGMTsqlite.EscapeSql(text)}','{TGMTsqlite.EscapeSql(alphanumeric)}','{TGMTsqlite.EscapeSql(phone)}','{TGMTsqlite.EscapeSql(fullName)}','{TGMTsqlite.EscapeSql(fullName_ascii)}','{TGMTsqlite.EscapeSql(address)}'," +
                    $"'{timeCreate:yyyy-MM-dd HH:mm:ss}'," +
                    $"'{count}'," +
                    $"'{lastAppear:yyyy-MM-dd HH:mm:ss}'," +
                    $"'{group_id}'," +
                    $"'{TGMTsqlite.EscapeSql(groupName)}','{TGMTsqlite.EscapeSql(platePath)}','{TGMTsqlite.EscapeSql(framePath)}','{TGMTsqlite.EscapeSql(note)}','{TGMTsqlite.EscapeSql(vehicleType)}')";
                // Success means at least one row was affected.
                bool ret = TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
                if (ret)
                {
                    // The id is read on the same connection as the insert, because
                    // last_insert_rowid is tracked per connection.
                    using (var cmd = TGMTsqlite.GetInstance().GetConnection().CreateCommand())
                    {
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        long resultId = (long)cmd.ExecuteScalar();
                        // The rowid comes back as a long and is narrowed to int to fit the id
                        // field.
                        this.id = (int)resultId;
                    }
                }
                return ret;
            }
            else//update
            {
                // Rewrites every column except isDeleted for the row with this id; if no row has
                // that id, nothing is affected and Save returns false.
                string sql = $"UPDATE Plate SET text='{TGMTsqlite.EscapeSql(text)}',alphanumeric='{TGMTsqlite.EscapeSql(alphanumeric)}',phone='{TGMTsqlite.EscapeSql(phone)}',fullName='{TGMTsqlite.EscapeSql(fullName)}',fullName_ascii='{TGMTsqlite.EscapeSql(fullName_ascii)}',address='{TGMTsqlite.EscapeSql(address)}'," +
                $"timeCreate='{timeCreate:yyyy-MM-dd HH:mm:ss}'," +
                $"count='{count}'," +
                $"lastAppear='{lastAppear:yyyy-MM-dd HH:mm:ss}'," +
                $"group_id='{group_id}'," +
                $"groupName='{TGMTsqlite.EscapeSql(groupName)}',platePath='{TGMTsqlite.EscapeSql(platePath)}',framePath='{TGMTsqlite.EscapeSql(framePath)}',note='{TGMTsqlite.EscapeSql(note)}',vehicleType='{TGMTsqlite.EscapeSql(vehicleType)}' " +
                $"WHERE id='{this.id}'";
                return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
            }
        }
        /// <summary>
        /// Soft delete: the row stays in the table and the isDeleted='0' filters in PlateMgr hide
        /// it; the object's own isDeleted field is left unchanged.
        /// </summary>
        public bool Delete()
        {
            string sql = $"UPDATE Plate SET isDeleted=1 WHERE id='{this.id}'";
            return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
        }
        /// <summary>
        /// Builds a display row of six strings: index, text, alphanumeric, creation time, plate
        /// path and frame path; with fullPath false only the file names are kept, e.g. "a/b/p.jpg"
        /// becomes "p.jpg".
        /// </summary>
        public string[] ToArray(int index, bool fullPath = true)
        {
            List<string> ret = new List<string>() { index + "",
                this.text,
                this.alphanumeric, this.timeCreate.ToString("HH:mm:ss dd/MM/yyyy"),
                fullPath?this.platePath:Path.GetFileName(this.platePath),
                fullPath?this.framePath:Path.GetFileName(this.framePath)
            };
            return ret.ToArray();
        }
        /// <summary>
        /// Maps each public instance field except id to the SQL type TGMTsqlite.GetSqlType gives
        /// for it, so fields such as isDeleted, count and groupName are all included.
        /// </summary>
        public static Dictionary<string, string> GetExpectedColumns()
        {
            // Retrieve all public fields of Plate class (except 'id')
            var expected = new Dictionary<string, string>();
            foreach (var field in typeof(Plate).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (field.Name == "id") continue;
                expected[field.Name] = TGMTsqlite.GetSqlType(field.FieldType, field.Name);
            }
            return expected;
        }
    }

    /// <summary>
    /// Static queries and export over the Plate table; every method goes through the shared
    /// TGMTsqlite instance.
    /// </summary>
    public class PlateMgr
    {
        /// <summary>
        /// Returns non-deleted plates, optionally narrowed by a search term and a list of group
        /// ids; an empty list means no group filter, and a null DataSet or empty result gives an
        /// empty list.
        /// </summary>
        public static List<Plate> LoadPlates(List<int> group_ids, string search = "")
        {
            List<Plate> plates = new List<Plate>();
            string sql = string.Format("select * from Plate where isDeleted='0'");
            if (search != "")
            {
                // The term is matched as a substring in five columns; for fullName_ascii the
                // term's Vietnamese accents are removed first, so "Nguyễn" also finds the stored
                // "Nguyen".
                sql += $" and (alphanumeric like '%{TGMTsqlite.EscapeSql(search)}%' or text like '%{TGMTsqlite.EscapeSql(search)}%' or phone like '%{TGMTsqlite.EscapeSql(search)}%'or fullName like '%{TGMTsqlite.EscapeSql(search)}%'or fullName_ascii like '%{TGMTsqlite.EscapeSql(TGMTutil.RemoveVNaccent(search))}%')";
            }
            // The loop turns the list into one parenthesised OR group; for [-1, 3] it appends "
            // and ((group_id is null or group_id='-1') or group_id='3')".
            if (group_ids.Count > 0)
            {
                for (int i = 0; i < group_ids.Count; i++)
                {
                    int group_id = group_ids[i];
                    // Only the first id opens the parenthesis, and only there does -1 also match a
                    // null group_id; a -1 later in the list is compared only as '-1'.
                    if (i == 0)
                    {
                        if (group_id == -1)
                        {
                            sql += $" and ((group_id is null or group_id='-1')";
                        }
                        else
                        {
                            sql += $" and (group_id='{group_id}'";
                        }
                    }
                    else
                    {
                        sql += $" or group_id='{group_id}'";
                    }
                    // The last id closes the parenthesis; with a single id, opening and closing
                    // happen in the same pass.
                    if (i == group_ids.Count - 1)
                    {
                        sql += ")";
                    }
                }
            }
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            if (ds == null)
            {
                return plates;
            }
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                return plates;
            }
            foreach (DataRow row in dt.Rows)
            {
                plates.Add(new Plate(row));
            }
            return plates;
        }
        /// <summary>
        /// Counts every row, soft-deleted ones included, by loading the whole table and counting
        /// the rows; returns 0 if the query gives no DataSet.
        /// </summary>
        public static int CountTotalPlate()
        {
            string sql = string.Format("select * from Plate");

            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            if (ds == null)
            {
                return 0;
            }
            return ds.Tables[0].Rows.Count;
        }
        /// <summary>
        /// Normalizes the input with ConvertToAlphanumeric and looks for an exact match among
        /// non-deleted rows, returning the first match, or null for empty input or no match.
        /// </summary>
        public static Plate FindPlate(string plate)
        {
            if (plate == "")
            {
                return null;
            }
            string alphanumeric = TGMTutil.ConvertToAlphanumeric(plate);
            string sql = $"select * from Plate where isDeleted='0' and alphanumeric='{alphanumeric}'";
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            if (ds == null)
            {
                return null;
            }
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            return new Plate(dt.Rows[0]);
        }
        /// <summary>
        /// Returns null when no non-deleted row has this id; if more than one does, it shows a
        /// message box and also returns null.
        /// </summary>
        public static Plate GetPlate(int id)
        {
            string sql = string.Format($"select * from Plate where isDeleted='0' and id='{id}'");
            DataSet ds = TGMTsqlite.GetInstance().LoadData(sql);
            if (ds == null)
            {
                return null;
            }
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            if (dt.Rows.Count > 1)
            {
                System.Windows.Forms.MessageBox.Show("Tìm thấy 2 lượt xe có cùng id: " + id);
                return null;
            }
            return new Plate(dt.Rows[0]);
        }
        /// <summary>
        /// Writes the same plates LoadPlates returns into one sheet, with each plate image placed
        /// in column 2; returns false if any step throws.
        /// </summary>
        public static bool ExportExcel(string excelPath, List<int> group_ids, string search = "", bool exportFullPath = true)
        {
            try
            {
                TGMTexcel excel = new TGMTexcel(excelPath);
                excel.AddSheet("Danh sach");
                string[] headers = new string[]
                {
                    "STT",
                    "Hình ảnh",
                    "Biển số",
                    "Alphanumeric",
                    "Số lần",
                    "Lần cuối",
                    "Phương tiện",
                    "Họ tên",
                    "Số điện thoại",
                    "Ghi chú",
                };
                // Headers go in row 1, so plate i is written to row i+2.
                excel.AddRow(0, 1, headers);
                var plates = LoadPlates(group_ids, search);
                // The image column's cell text is left empty and the picture is placed over it.
                int imgCol = 2;
                for (int i = 0; i < plates.Count; i++)
                {
                    var plate = plates[i];
                    int nRow = i + 2;
                    excel.SetRowHeight(0, nRow, 60);//row, height
                    string[] cells = new string[]
                    {
                        (i+1)+"",
                        "",
                        plate.text,
                        plate.alphanumeric,
                        plate.count+"",
                        plate.lastAppear.ToString("HH:mm:ss dd/MM/yyyy"),
                        plate.vehicleType,
                        plate.fullName,
                        plate.phone,
                        plate.note,
                    };
                    excel.AddRow(0, nRow, cells);
                    // platePath is treated as relative to Program.saveDir; Path.Combine returns
                    // platePath unchanged when it is already rooted.
                    string imgPath = System.IO.Path.Combine(Program.saveDir, plate.platePath);
                    excel.AddImageToCell(0, nRow, imgCol, imgPath, 150, 70);
                }
                excel.SetAlignmentColumn(0, 1, ExcelHorizontalAlignment.Center, ExcelVerticalAlignment.Center);
                // Columns 3 through the last header column are auto-fitted, centered and given the
                // header style; column 1 is centered just above, and column 2 gets a fixed width
                // below.
                for (int i = 3; i <= headers.Length; i++)
                {
                    excel.SetAutoFitContent(0, i);
                    excel.SetStyle(0, 1, i, System.Drawing.Color.White, System.Drawing.Color.Black, true);
                    excel.SetAlignmentColumn(0, i, ExcelHorizontalAlignment.Center, ExcelVerticalAlignment.Center);
                }
                // The table border spans rows 1 to plates.Count + 1 and columns 1 to 10, covering
                // the header plus one row per plate.
                excel.DrawTable(0, 1, 1, plates.Count + 1, headers.Length);
                excel.SetColumnWidth(0, imgCol, 25);
                excel.Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Pairs a row of display values with a checked flag and the Session it came from.
    /// </summary>
    public class SessionRow
    {
        public object[] Values;
        public bool IsChecked;
        public Session session;
    }
    /// <summary>
    /// In-memory copy of one Session row, holding the in and out readings of a vehicle; id -1 means
    /// not stored and checkoutTime stays null until checkout.
    /// </summary>
    public class Session
    {
        public int id;
        public string textIn;
        public string alphanumericIn;
        public string textOut;
        public string alphanumericOut;
        public DateTime checkinTime;
        public DateTime? checkoutTime;
        public string platePathIn;
        public string framePathIn;
        public string platePathOut;
        public string framePathOut;
        public float score;
        public string cameraID;
        public string productName;
        public bool sentToCloud;
        public int plate_id;
        public int group_id;
        public string groupName;
        public string status;
        public Session()
        {
            id = -1;
            group_id = -1;
            plate_id = -1;
            checkinTime = DateTime.Now;
            checkoutTime = null;
            sentToCloud = false;
        }
        /// <summary>
        /// Same loading pattern as Plate, but a checkout time that fails to parse becomes null
        /// instead of the current time, so an empty column reads as "not checked out".
        /// </summary>
        public Session(System.Data.DataRow row)
        {
            id = TGMTsqlite.ReadInt(row, "id", -1);
            textIn = TGMTsqlite.ReadString(row, "textIn");
            alphanumericIn = TGMTsqlite.ReadString(row, "alphanumericIN");
            textOut = TGMTsqlite.ReadString(row, "textOut");
            alphanumericOut = TGMTsqlite.ReadString(row, "alphanumericOut");
            if (DateTime.TryParse(TGMTsqlite.ReadString(row, "checkinTime"), out DateTime timeCheckin))
            {
                this.checkinTime = timeCheckin;
            }
            else
            {
                this.checkinTime = DateTime.Now;
            }
            if (DateTime.TryParse(TGMTsqlite.ReadString(row, "checkoutTime"), out DateTime timeCheckout))
            {
                this.checkoutTime = timeCheckout;
            }
            else
            {
                this.checkoutTime = null;
            }
            this.platePathIn = TGMTsqlite.ReadString(row, "platePathIn");
            this.framePathIn = TGMTsqlite.ReadString(row, "framePathIn");
            this.platePathOut = TGMTsqlite.ReadString(row, "platePathOut");
            this.framePathOut = TGMTsqlite.ReadString(row, "framePathOut");
            this.plate_id = TGMTsqlite.ReadInt(row, "plate_id", -1);
            // Tries the invariant culture first, then the current culture, so a score read back
            // under either decimal separator can still be parsed. The invariant parse takes no
            // group separator, so "0,85" is left to the current culture. Anything unparsable
            // becomes 0.
            if (float.TryParse(TGMTsqlite.ReadString(row, "score"),
              NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ||
                float.TryParse(TGMTsqlite.ReadString(row, "score"), out number))
            {
                this.score = number;
            }
            else
            {
                score = 0;
            }
            this.cameraID = TGMTsqlite.ReadString(row, "cameraID");
            this.productName = TGMTsqlite.ReadString(row, "productName");
            this.sentToCloud = TGMTsqlite.ReadBool(row, "sentToCloud");
            group_id = TGMTsqlite.ReadInt(row, "group_id", -1);
            groupName = TGMTsqlite.ReadString(row, "groupName");
            status = TGMTsqlite.ReadString(row, "status");
        }
        /// <summary>
        /// Inserts when id is -1 and sets id from last_insert_rowid, otherwise rewrites every
        /// column except isDeleted for this id; returns whether any row was affected.
        /// </summary>
        public bool Update()
        {
            if (id == -1)   //insert
            {
                // checkoutTime goes through TGMTsqlite.ToDateTime and is placed without
                // surrounding quotes, so that helper's output must already be a complete SQL
                // value; score is written with the invariant culture, e.g. 0.85 as "0.85" in any
                // locale, which the constructor's invariant-first parse reads back.
                string sql = $"INSERT INTO Session(textIn, alphanumericIN, textOut, alphanumericOut, checkinTime, checkoutTime, platePathIn, framePathIn, platePathOut, framePathOut, score, cameraID, productName,sentToCloud, plate_id, group_id, groupName, status) VALUES('{TGMTsqlite.EscapeSql(textIn)}','{TGMTsqlite.EscapeSql(alphanumericIn)}','{TGMTsqlite.EscapeSql(textOut)}','{TGMTsqlite.EscapeSql(alphanumericOut)}'," +
                    $"'{checkinTime:yyyy-MM-dd HH:mm:ss}'," +
                    $"{TGMTsqlite.ToDateTime(checkoutTime)}," +
                    $"'{TGMTsqlite.EscapeSql(platePathIn)}','{TGMTsqlite.EscapeSql(framePathIn)}','{TGMTsqlite.EscapeSql(platePathOut)}','{TGMTsqlite.EscapeSql(framePathOut)}'," +
                    $"'{string.Format(CultureInfo.InvariantCulture, "{0}", score)}'," +
                    $"'{TGMTsqlite.EscapeSql(cameraID)}'," +
                    $"'{TGMTsqlite.EscapeSql(productName)}'," +
                    $"{(sentToCloud ? 1 : 0)}," +
                    $"{plate_id}," +
                    $"{group_id}," +
                    $"'{TGMTsqlite.EscapeSql(groupName)}','{TGMTsqlite.EscapeSql(status)}')";
                bool ret = TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
                if (ret)
                {
                    using (var cmd = TGMTsqlite.GetInstance().GetConnection().CreateCommand())
                    {
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        long resultId = (long)cmd.ExecuteScalar();
                        this.id = (int)resultId;
                    }
                }
                return ret;
            }
            else//update
            {
                // sentToCloud is written as 1 or 0 and the ids unquoted, matching the insert
                // branch.
                string sql = $"UPDATE Session SET textIn='{TGMTsqlite.EscapeSql(textIn)}',alphanumericIN='{TGMTsqlite.EscapeSql(alphanumericIn)}',textOut='{TGMTsqlite.EscapeSql(textOut)}',alphanumericOut='{TGMTsqlite.EscapeSql(alphanumericOut)}'," +
                $"checkinTime='{checkinTime:yyyy-MM-dd HH:mm:ss}'," +
                $"checkoutTime={TGMTsqlite.ToDateTime(checkoutTime)}," +
                $"platePathIn='{TGMTsqlite.EscapeSql(platePathIn)}',framePathIn='{TGMTsqlite.EscapeSql(framePathIn)}',platePathOut='{TGMTsqlite.EscapeSql(platePathOut)}',framePathOut='{TGMTsqlite.EscapeSql(framePathOut)}'," +
                $"score='{string.Format(CultureInfo.InvariantCulture, "{0}", score)}'," +
                $"cameraID='{TGMTsqlite.EscapeSql(cameraID)}',productName='{TGMTsqlite.EscapeSql(productName)}'," +
                $"sentToCloud={(sentToCloud ? 1 : 0)}," +
                $"plate_id={plate_id}," +
                $"group_id={group_id}, " +
                $"groupName='{TGMTsqlite.EscapeSql(groupName)}', status='{TGMTsqlite.EscapeSql(status)}' " +
                $"WHERE id='{this.id}'";
                return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
            }
        }
        /// <summary>
        /// Soft delete as for Plate; Session has no isDeleted field, so the constructor does not
        /// read that flag back.
        /// </summary>
        public bool Delete()
        {
            string sql = $"UPDATE Session SET isDeleted=1 WHERE id='{this.id}'";
            return TGMTsqlite.GetInstance().ExecuteNonQuery(sql) > 0;
        }
        /// <summary>
        /// Builds a display row of eight strings, with the score in invariant culture and paths
        /// shortened to file names when fullPath is false.
        /// </summary>
        public string[] ToArray(int index, bool fullPath = true)
        {
            List<string> ret = new List<string>() { index + "",
                this.textIn,
                this.alphanumericIn,
                this.checkinTime.ToString("HH:mm:ss dd/MM/yyyy"),
                score.ToString(CultureInfo.InvariantCulture),
                this.cameraID,
                fullPath?this.platePathIn:Path.GetFileName(this.platePathIn),
                fullPath?this.framePathIn:Path.GetFileName(this.framePathIn)
            };
            return ret.ToArray();
        }

        /// <summary>
        /// Same reflection mapping as Plate's; since Session declares no isDeleted field, that
        /// column is not among the expected ones even though Delete writes it.
        /// </summary>
        public static Dictionary<string, string> GetExpectedColumns()
        {
            // Retrieve all public fields of Session class (except 'id')
            var expected = new Dictionary<string, string>();
            foreach (var field in typeof(Session).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.Name == "id") continue;
                expected[field.Name] = TGMTsqlite.GetSqlType(field.FieldType, field.Name);
            }
            return expected;
        }
    }
}
