// Stand-in for: System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact 3.5), which creates an .sdf
// database file. Here CreateDatabase creates the PostgreSQL database that the OLE DB stand-in maps
// that .sdf path to (its lower-case file name without .sdf, on the server of DMS_PG), and writes the
// .sdf file as a marker, so that file dialogs find it.
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using Npgsql;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        readonly string path;

        // connectionString: Data Source=folder\name.sdf
        public SqlCeEngine(string connectionString)
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = connectionString };
            path = cs["Data Source"].ToString().Replace('\\', '/');
        }

        public void CreateDatabase()
        {
            string name = OleDbConnection.SdfDatabase(path);
            var server = new NpgsqlConnectionStringBuilder(OleDbConnection.SdfServer) { Database = "postgres" };
            using (var con = new NpgsqlConnection(server.ConnectionString))
            using (var cmd = new NpgsqlCommand("CREATE DATABASE \"" + name.Replace("\"", "\"\"") + "\"", con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            OleDbConnection.Forget();
            File.WriteAllText(path, "SQL Server Compact stand-in: this file stands for the PostgreSQL database \"" + name + "\".\n");
        }

        public void Dispose() { }
    }
}
