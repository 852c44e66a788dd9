// Stand-in for the vendor framework's database access: MariaDB through MySqlConnector, the
// connection read from Config\db.cfg in the run folder.
using System;
using System.Collections.Generic;
using System.Data;
using ALNOVIK.AppCommons.Common;
using ALNOVIK.TService.AppCode.Common;
using MySqlConnector;

namespace ALNOVIK.TService.AppCode.DAO
{
    public static class ExecuteData
    {
        public const string DbConfig = @"Config\db.cfg";
        public static string database = "mysql";
        public static string dbserver = "";
        static string connectionString = "";

        static ExecuteData()
        {
            Reload();
        }

        /// <summary>Reads the database settings again, after they were saved.</summary>
        public static void Reload()
        {
            database = QCommon.ReadSetting(DbConfig, "database");
            dbserver = QCommon.ReadSetting(DbConfig, "dbserver");
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = dbserver;
            string port = QCommon.ReadSetting(DbConfig, "dbport");
            if (port.Length > 0)
            {
                builder.Port = uint.Parse(port);
            }
            builder.Database = QCommon.ReadSetting(DbConfig, "dbname");
            builder.UserID = QCommon.ReadSetting(DbConfig, "dbuser");
            builder.Password = QCommon.ReadSetting(DbConfig, "dbpass");
            builder.CharacterSet = "utf8mb4";
            builder.AllowUserVariables = true;
            builder.ConvertZeroDateTime = true;
            builder.ConnectionTimeout = 5;
            connectionString = builder.ConnectionString;
        }

        static MySqlCommand Command(MySqlConnection connection, string sql, IDictionary<string, object> parameters)
        {
            if (CFileLog.DebugEnable)
            {
                CFileLog.WriteLog(sql);
            }
            MySqlCommand command = new MySqlCommand(sql, connection);
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    command.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>The rows of a query, or null when the database refuses it (the error is logged).</summary>
        public static DataTable ExecuteTable(string sql, IDictionary<string, object> parameters = null)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    DataTable table = new DataTable();
                    using (MySqlDataReader reader = Command(connection, sql, parameters).ExecuteReader())
                    {
                        table.Load(reader);
                    }
                    return table;
                }
            }
            catch (Exception ex)
            {
                CFileLog.WriteLog("SQL error: " + ex.Message + " :: " + sql);
                return null;
            }
        }

        /// <summary>The rows a statement changed, or 0 when the database refuses it (the error is logged).</summary>
        public static int ExecuteNonQuery(string sql, IDictionary<string, object> parameters = null)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    return Command(connection, sql, parameters).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                CFileLog.WriteLog("SQL error: " + ex.Message + " :: " + sql);
                return 0;
            }
        }
    }
}
