/*
 * Holds one plate group's settings and maps them to the PlateGroup table. The DataRow constructor
 * reads a stored row, Save inserts or updates it, and Delete marks it removed. An id of -1 means
 * the group is not stored yet, so Save issues an INSERT; any other id makes it UPDATE the row with
 * that id. Delete never removes the row: it sets isDeleted to 1, and the PlateGroupMgr queries
 * return only rows whose isDeleted is 0. GetExpectedColumns builds a map from column name to SQL
 * type out of the public properties.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Policy;
using System.Windows.Interop;
using System.Data.SQLite;
using System.Data;
using WelsaTro;

namespace TrackingANPR.SQL
{
    public class PlateGroup
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool warning { get; set; }
        public bool ignore { get; set; }
        public bool notify { get; set; }

        public bool showColor { get; set; }
        public string color { get; set; }
        public string soundPath { get; set; }

        /// <summary>
        /// The id of -1 marks an unsaved group, which makes Save insert rather than update.
        /// </summary>
        public PlateGroup()
        {
            id = -1;
        }

        /// <summary>
        /// Sets ignore to false and soundPath to an empty string, while showColor keeps its default
        /// of false.
        /// </summary>
        public PlateGroup(int _id, string _name, bool _warning, bool _notify = false, string _color = "")
        {
            id = _id;
            name = _name;
            warning = _warning;
            ignore = false;
            notify = _notify;
            color = _color;
            soundPath = "";
        }

        public PlateGroup(DataRow row)
        {
            id = Convert.ToInt32(row["id"].ToString());
            name = row["name"].ToString();
            // A flag is true only when the column is non-null and converts to exactly 1, so
            // DBNull, 0 and 2 all give false.
            warning = ((row["warning"] != DBNull.Value) && (Convert.ToInt32(row["warning"]) == 1));
            ignore = ((row["ignore"] != DBNull.Value) && (Convert.ToInt32(row["ignore"]) == 1));
            notify = ((row["notify"] != DBNull.Value) && (Convert.ToInt32(row["notify"]) == 1));
            showColor = ((row["showColor"] != DBNull.Value) && (Convert.ToInt32(row["showColor"]) == 1));
            // A DBNull color or soundPath becomes an empty string, because DBNull's ToString
            // returns "".
            color = row["color"].ToString();
            soundPath = row["soundPath"].ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null stays null and interpolates as an empty string.
        /// </summary>
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        public void Save()
        {
            string query;
            if (this.id == -1)  //new
            {
                query = "INSERT INTO PlateGroup(name, warning, ignore, notify, showColor, color, soundPath)" +
                    $" VALUES('{Escape(name)}', '{warning}', '{ignore}', '{notify}', '{showColor}', '{Escape(color)}', '{Escape(soundPath)}')";
            }
            else
            {
                query = "UPDATE PlateGroup set name='" + Escape(name) + "'" +
                    $", warning='{warning}' " +
                    $", ignore='{ignore}' " +
                    $", notify='{notify}' " +
                    $", showColor='{showColor}' " +
                    $", color='" + Escape(color) + "' " +
                    $", soundPath='" + Escape(soundPath) + "' " +
                    $"where id='{id}'";
            }

            WelsaTro.TGMTsqlite.GetInstance().ExecuteNonQuery(query);
        }

        public void Delete()
        {
            string query = $"UPDATE PlateGroup set isDeleted='1' where id='{id}'";
            WelsaTro.TGMTsqlite.GetInstance().ExecuteNonQuery(query);
        }

        /// <summary>
        /// Reflects over the public properties, which are PlateGroup's columns.
        /// </summary>
        public static Dictionary<string, string> GetExpectedColumns()
        {
            var expected = new Dictionary<string, string>();

            PropertyInfo[] fields = typeof(PlateGroup).GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (var field in fields)
            {
                // Bỏ qua ID nếu bạn không muốn cho phép tạo cột ID mới
                if (field.Name == "id") continue;

                // Every public instance property except id becomes one entry, keyed by its exact
                // name and typed by TGMTsqlite.GetSqlType.
                string sqlType = TGMTsqlite.GetSqlType(field.PropertyType, field.Name);
                expected[field.Name] = sqlType;
            }

            return expected;
        }
    }
}
