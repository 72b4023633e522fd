// Stand-in for: System.Data.OleDb.OleDbCommand, running the program's T-SQL on PostgreSQL through
// Npgsql after the rewrites of TSql.cs. Readers are buffered (see OleDbDataReader).
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string sql, OleDbConnection connection) { CommandText = sql; Connection = connection; }
        public OleDbCommand(string sql, OleDbConnection connection, OleDbTransaction transaction)
            : this(sql, connection) { Transaction = transaction; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            if (Regex.IsMatch(CommandText, @"^\s*(CREATE|DROP)\s+DATABASE\b", RegexOptions.IgnoreCase)) OleDbConnection.Forget();
            using (var cmd = ToNpgsql()) return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            var r = ExecuteReader();
            return r.Read() ? r[0] : null;
        }

        public OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        // The whole result is read here. With CloseConnection the connection is closed as soon as
        // it has been read, so a reader the caller never closes holds no connection.
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            OleDbDataReader reader;
            using (var cmd = ToNpgsql())
            using (var r = cmd.ExecuteReader(behavior & CommandBehavior.SchemaOnly))
                reader = new OleDbDataReader(r, (behavior & CommandBehavior.SchemaOnly) != 0);
            if ((behavior & CommandBehavior.CloseConnection) != 0) Connection.Close();
            return reader;
        }

        public void Cancel() { }

        public void Dispose() { }

        // The ? marks become @p1, @p2 ... (TSql.Rewrite), bound to the parameters in order.
        NpgsqlCommand ToNpgsql()
        {
            var cmd = new NpgsqlCommand(TSql.Rewrite(CommandText), Connection.Inner, Transaction?.Inner);
            for (int i = 0; i < Parameters.Count; i++)
                cmd.Parameters.Add(Parameters[i].ToNpgsql("p" + (i + 1)));
            return cmd;
        }
    }
}
