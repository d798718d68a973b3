using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using Delphi.Configuration;
using Mono.Data.Sqlite;

namespace Delphi.Models.External {
    /// <summary>
    /// The current store (the stat file at SLDB when SL is 1, else the company database at Conn),
    /// stat files and the compressed data sets the sync server exchanges.
    /// </summary>
    public static class SQLiteAPI {
        /// <summary>
        /// Creates the stat file with the schema and makes it the current store. Debian's
        /// SQLite has no cipher, so the password does not encrypt the file.
        /// </summary>
        public static void CreateStatFile(string password, string path) {
            SqliteConnection.CreateFile(path);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path)) {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand()) {
                    cmd.CommandText = Schema;
                    cmd.ExecuteNonQuery();
                }
            }
            Constants.SetSetting("SLDB", path);
            Constants.SetSetting("SL", "1");
        }

        /// <summary>
        /// The schema that serves both stat files and the company database.
        /// </summary>
        private static string Schema {
            get {
                using (StreamReader sr = new StreamReader(typeof(SQLiteAPI).Assembly.GetManifestResourceStream("Delphi.Schema.sql"))) {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Reads the first table of a DataSet written as XML with its schema, gzipped and base64
        /// encoded; null when the set holds no table.
        /// </summary>
        public static DataTable DecompressDataSetToTable(string compressed) {
            DataSet ds = new DataSet();
            using (GZipStream zip = new GZipStream(new MemoryStream(Convert.FromBase64String(compressed)), CompressionMode.Decompress)) {
                ds.ReadXml(zip, XmlReadMode.ReadSchema);
            }
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>
        /// The counterpart of DecompressDataSetToTable.
        /// </summary>
        public static string CompressDataTableToString(DataTable table) {
            DataSet ds = new DataSet("Data");
            ds.Tables.Add(table.DataSet == null ? table : table.Copy());
            MemoryStream ms = new MemoryStream();
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress)) {
                ds.WriteXml(zip, XmlWriteMode.WriteSchema);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        internal static SqliteConnection Open() {
            string conn = "1".Equals(Constants.GetSetting("SL"))
                ? "Data Source=" + Constants.GetSetting("SLDB")
                : Constants.GetSetting("Conn");
            SqliteConnection connection = new SqliteConnection(conn);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] args) {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) {
                cmd.Parameters.AddWithValue("@" + i, ToStore(args[i]));
            }
            return cmd;
        }

        internal static object ToStore(object value) {
            if (value is Guid) return value.ToString();
            if (value is bool) return (bool)value ? 1 : 0;
            return value ?? DBNull.Value;
        }

        /// <summary>
        /// Runs a statement whose values are @0, @1, ...; returns the rows it changed.
        /// </summary>
        internal static int Execute(string sql, params object[] args) {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args)) {
                return cmd.ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql, params object[] args) {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args)) {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs a query and hands each row on as a column-name lookup.
        /// </summary>
        internal static void Read(string sql, object[] args, Action<Func<string, object>, IEnumerable<string>> row) {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader()) {
                List<string> names = new List<string>();
                for (int i = 0; i < reader.FieldCount; i++) names.Add(reader.GetName(i));
                while (reader.Read()) {
                    row(name => reader[name], names);
                }
            }
        }
    }
}
