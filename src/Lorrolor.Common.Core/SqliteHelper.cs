/*
 * Each call opens a new connection to lorrolor.db in the program's base directory, runs
 * Data/lorrolor.sql as one script when the file is new, binds the named arguments and loads the
 * whole result into a DataTable before the connection closes.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Lorrolor.Common.Core
{
    /// <summary>
    /// Runs parameterised SQL on lorrolor.db beside the program, which is created from
    /// Data/lorrolor.sql the first time.
    /// </summary>
    public static class SqliteHelper
    {
        public static DataTable Query(string sql, params (string Name, object Value)[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(dir, "lorrolor.db");
            // Checked before Open, because opening the connection creates the file; the schema
            // script then runs on this call only.
            bool create = !File.Exists(file);
            using (var conn = new SqliteConnection("Data Source=" + file))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                if (create)
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(dir, "Data", "lorrolor.sql"));
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = sql;
                foreach (var a in args)
                {
                    // Names must match the SQL's placeholders including the @, as FundGrant and
                    // ReportQueryData pass them.
                    cmd.Parameters.AddWithValue(a.Name, a.Value);
                }
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }
    }
}
