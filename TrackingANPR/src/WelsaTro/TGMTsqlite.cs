/*
 * Wraps one shared SQLite connection with helpers for building SQL text and reading result rows.
 * LoadDatabase must run first; it opens or creates the file, and a new file gets its tables from
 * the schema script. LoadData and ExecuteNonQuery share one lock and turn any failure into null or
 * -1, so callers check those values instead of catching exceptions. Since queries are plain
 * strings, values go in through EscapeSql and ToDateTime, and the static Read helpers map a
 * missing column or NULL to "" and then to a default.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace WelsaTro
{
    class TGMTsqlite
    {
        static TGMTsqlite m_instance;
        SQLiteConnection m_connection;
        readonly object m_lock = new object();

        public static TGMTsqlite GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTsqlite();
            }
            return m_instance;
        }

        // Opens the database file; a new file gets the tables from schema.sql beside the exe
        public void LoadDatabase(string path)
        {
            lock (m_lock)
            {
                // Existence is checked before Open, because opening creates the file and it would
                // then no longer look new.
                bool isNew = !File.Exists(path);
                // Any previous connection is closed, so calling this again switches databases.
                m_connection?.Dispose();
                m_connection = new SQLiteConnection("Data Source=" + path);
                m_connection.Open();
                string schemaPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
                if (isNew && File.Exists(schemaPath))
                {
                    // The whole script text is passed as one command.
                    using (var cmd = new SQLiteCommand(File.ReadAllText(schemaPath), m_connection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// The connection is returned without the lock, and it is null before LoadDatabase.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            return m_connection;
        }

        public DataSet LoadData(string sql)
        {
            lock (m_lock)
            {
                try
                {
                    DataSet ds = new DataSet();
                    using (var adapter = new SQLiteDataAdapter(sql, m_connection))
                    {
                        adapter.Fill(ds);
                    }
                    return ds;
                }
                catch (Exception)
                {
                    // Any exception, such as a SQL error or no open connection, gives null rather
                    // than an empty set.
                    return null;
                }
            }
        }

        public int ExecuteNonQuery(string sql)
        {
            lock (m_lock)
            {
                try
                {
                    using (var cmd = new SQLiteCommand(sql, m_connection))
                    {
                        return cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    // On success the result is the count of affected rows; -1 marks any exception.
                    return -1;
                }
            }
        }

        public static string EscapeSql(string s)
        {
            // Doubling quotes lets the value sit inside a '...' literal: O'Brien becomes
            // 'O''Brien'. A null value stays null.
            return s?.Replace("'", "''");
        }

        public static string ReadString(DataRow row, string col)
        {
            if (!row.Table.Columns.Contains(col) || row[col] == DBNull.Value)
                return "";
            return row[col].ToString();
        }

        public static int ReadInt(DataRow row, string col, int defaultValue)
        {
            // Parsing uses the invariant culture, and NULL or a missing column (read as "") gives
            // defaultValue.
            return int.TryParse(ReadString(row, col), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public static bool ReadBool(DataRow row, string col)
        {
            string s = ReadString(row, col);
            // Only "1" or "true" in any case is true. NULL, a missing column, "0" and all other
            // text are false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        // SQL type of a column added for a class field
        public static string GetSqlType(Type type, string fieldName)
        {
            // A bool column gets DEFAULT 0, so rows that existed before the column was added read
            // as false. Any type not listed here, such as string or DateTime, maps to TEXT.
            if (type == typeof(int) || type == typeof(long))
                return "INTEGER";
            if (type == typeof(bool))
                return "INTEGER DEFAULT 0";
            if (type == typeof(float) || type == typeof(double))
                return "REAL";
            return "TEXT";
        }

        // Literal for unquoted use in SQL: 'yyyy-MM-dd HH:mm:ss' or NULL
        public static string ToDateTime(DateTime? time)
        {
            // The invariant culture keeps the separators fixed whatever the locale, and this field
            // order makes the text sort in time order.
            return time.HasValue ? "'" + time.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" : "NULL";
        }
    }
}
