// Stand-in for: System.Data.OleDb.OleDbConnection (OLE DB to SQL Server or SQL Server Compact 3.5),
// handing on to PostgreSQL through Npgsql. The first time a database is opened in the process,
// stubs/tsql.sql (embedded) teaches it the T-SQL built-ins the program uses.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        static readonly HashSet<string> prepared = new HashSet<string>();
        internal readonly NpgsqlConnection Inner;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
            Inner = new NpgsqlConnection(ToNpgsql(connectionString));
        }

        public string ConnectionString { get; }
        public ConnectionState State => Inner.State;

        public void Open()
        {
            Inner.Open();
            string key = Inner.Host + ":" + Inner.Port + "/" + Inner.Database;
            lock (prepared)
            {
                if (prepared.Contains(key)) return;
                using (var s = new StreamReader(typeof(OleDbConnection).Assembly.GetManifestResourceStream("tsql.sql")))
                using (var cmd = new NpgsqlCommand(s.ReadToEnd(), Inner))
                    cmd.ExecuteNonQuery();
                prepared.Add(key);
            }
        }

        // Before CREATE or DROP DATABASE (and SqlCeEngine): idle pooled connections are closed, so
        // that they neither keep a database from being dropped nor die with it, and a database
        // made anew under an old name gets tsql.sql again.
        internal static void Forget()
        {
            NpgsqlConnection.ClearAllPools();
            lock (prepared) prepared.Clear();
        }

        public void Close()
        {
            if (Inner.State != ConnectionState.Closed) Inner.Close();
        }

        public void Dispose() => Inner.Dispose();

        public OleDbTransaction BeginTransaction() => new OleDbTransaction(this, Inner.BeginTransaction());

        // Provider=SQLOLEDB;Data Source=host,port;Initial Catalog=name;User ID=login;Password=pw
        //   -> that server; master stands for PostgreSQL's postgres database.
        // Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source=folder\name.sdf
        //   -> the database "name" on the server of DMS_PG (see SdfServer).
        internal static string ToNpgsql(string oledb)
        {
            var cs = new DbConnectionStringBuilder { ConnectionString = oledb };
            string get(string k) => cs.TryGetValue(k, out object v) ? v.ToString() : "";
            if (get("Provider").IndexOf("SQLSERVER.CE", StringComparison.OrdinalIgnoreCase) >= 0)
                return new NpgsqlConnectionStringBuilder(SdfServer) { Database = SdfDatabase(get("Data Source")) }.ConnectionString;

            string[] hostPort = get("Data Source").Split(',');
            string db = get("Initial Catalog").ToLowerInvariant();   // SQL Server names ignore case
            var pg = new NpgsqlConnectionStringBuilder
            {
                Host = hostPort[0].Trim(),
                Database = db == "master" ? "postgres" : db,
                Username = get("User ID"),
                Password = get("Password"),
            };
            if (hostPort.Length > 1) pg.Port = int.Parse(hostPort[1].Trim());
            return pg.ConnectionString;
        }

        // The server that holds the .sdf databases: DMS_PG, a Npgsql connection string without Database.
        internal static string SdfServer =>
            Environment.GetEnvironmentVariable("DMS_PG") ?? "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres";

        // C:\Dane\Baza.sdf -> baza
        internal static string SdfDatabase(string path) =>
            Path.GetFileNameWithoutExtension(path.Replace('\\', '/')).ToLowerInvariant();
    }
}
