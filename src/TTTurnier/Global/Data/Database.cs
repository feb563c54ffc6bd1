using System;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Npgsql;
using TTTurnier.Properties;

namespace TTTurnier.Global.Data
{
    /// <summary>
    /// Access to the tournament database. Every call opens its own pooled connection, so an
    /// instance may be created wherever it is needed. The server is PostgreSQL, which stands in
    /// for SQL Server here: a [bracketed] name is sent as a "quoted" one, and SQL Server's
    /// BACKUP DATABASE is carried out with pg_dump.
    /// </summary>
    public class Database
    {
        private static readonly Regex BracketName = new Regex(@"\[(\w+)\]");
        private static readonly Regex BackupStatement = new Regex(@"^BACKUP DATABASE (?:\[((?:[^\]]|\]\])*)\]|(\w+)) TO DISK='((?:[^']|'')*)'");

        public bool DB_UseServer => Settings.Default.DB_UseServer;

        private static string ConnectionString => Environment.GetEnvironmentVariable("TTTURNIER_DB") ?? Settings.Default.DB_Server;

        private static NpgsqlConnection Open()
        {
            NpgsqlConnection con = new NpgsqlConnection(ConnectionString);
            con.Open();
            return con;
        }

        private static NpgsqlCommand Command(NpgsqlConnection con, string sql, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(BracketName.Replace(sql, "\"$1\""), con);
            if (parameters != null) cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        /// <summary>All rows of the query, unchanged and editable; an empty table when none.</summary>
        public DataTable getDataTable(string sql, NpgsqlParameter[] parameters = null)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection con = Open())
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Command(con, sql, parameters)))
                da.Fill(dt);
            return dt;
        }

        /// <summary>The first row, or null when the query finds none.</summary>
        public DataRow getDataRow(string sql, NpgsqlParameter[] parameters = null)
        {
            DataTable dt = getDataTable(sql, parameters);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        /// <summary>First column of the first row as text; "" when there is no row or no value.</summary>
        public string getDataScalar(string sql, NpgsqlParameter[] parameters = null)
        {
            using (NpgsqlConnection con = Open())
                return Convert.ToString(Command(con, sql, parameters).ExecuteScalar());
        }

        public void setSQLData(string sql)
        {
            setSQLData(sql, null, 30);
        }

        public void setSQLData(string sql, int timeoutSeconds)
        {
            setSQLData(sql, null, timeoutSeconds);
        }

        public void setSQLData(string sql, NpgsqlParameter[] parameters)
        {
            setSQLData(sql, parameters, 30);
        }

        private static void setSQLData(string sql, NpgsqlParameter[] parameters, int timeoutSeconds)
        {
            Match backup = BackupStatement.Match(sql);
            if (backup.Success)
            {
                Dump((backup.Groups[1].Success ? backup.Groups[1].Value.Replace("]]", "]") : backup.Groups[2].Value).ToLowerInvariant(),
                    backup.Groups[3].Value.Replace("''", "'").Replace('\\', '/'));
                return;
            }
            using (NpgsqlConnection con = Open())
            {
                NpgsqlCommand cmd = Command(con, sql, parameters);
                cmd.CommandTimeout = timeoutSeconds;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Writes a dump of the database into the file, on the connection's host and as its user.</summary>
        private static void Dump(string database, string file)
        {
            NpgsqlConnectionStringBuilder con = new NpgsqlConnectionStringBuilder(ConnectionString);
            ProcessStartInfo start = new ProcessStartInfo("pg_dump", "-h \"" + con.Host + "\" -p " + con.Port + " -U \"" + con.Username + "\" -f \"" + file + "\" \"" + database + "\"")
            { UseShellExecute = false, RedirectStandardError = true };
            start.EnvironmentVariables["PGPASSWORD"] = con.Password;
            using (Process dump = Process.Start(start))
            {
                string error = dump.StandardError.ReadToEnd();
                dump.WaitForExit();
                if (dump.ExitCode != 0)
                    throw new InvalidOperationException("pg_dump: " + error);
            }
        }
    }
}
