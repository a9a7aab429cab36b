using System;
using System.Data.SQLite;
using WelsaTro;

namespace TrackingANPR.SQL
{
    /// <summary>
    /// A row of the User table. Passwords are stored as TGMTcrypto.HashMd5 (uppercase hex).
    /// </summary>
    public class User
    {
        public int id;
        public string FullName;
        string m_password;

        /// <summary>
        /// Returns the live user whose name and password match, or null.
        /// </summary>
        public static User Login(string username, string password)
        {
            using (SQLiteCommand cmd = TGMTsqlite.GetInstance().GetConnection().CreateCommand())
            {
                cmd.CommandText = "SELECT id, fullName, password FROM User WHERE isDeleted=0 AND username=@username AND password=@password";
                cmd.Parameters.AddWithValue("@username", username);
                cmd.Parameters.AddWithValue("@password", TGMTcrypto.HashMd5(password));
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;
                    return new User
                    {
                        id = Convert.ToInt32(reader["id"]),
                        FullName = reader["fullName"].ToString(),
                        m_password = reader["password"].ToString()
                    };
                }
            }
        }

        /// <summary>
        /// False, and nothing changes, when oldPassword is not the current one.
        /// </summary>
        public bool ChangePassword(string oldPassword, string newPassword)
        {
            if (TGMTcrypto.HashMd5(oldPassword) != m_password)
                return false;

            string hash = TGMTcrypto.HashMd5(newPassword);
            using (SQLiteCommand cmd = TGMTsqlite.GetInstance().GetConnection().CreateCommand())
            {
                cmd.CommandText = "UPDATE User SET password=@password WHERE id=@id";
                cmd.Parameters.AddWithValue("@password", hash);
                cmd.Parameters.AddWithValue("@id", id);
                if (cmd.ExecuteNonQuery() <= 0)
                    return false;
            }
            m_password = hash;
            return true;
        }
    }
}
