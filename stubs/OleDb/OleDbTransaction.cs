// Stand-in for: System.Data.OleDb.OleDbTransaction, over a Npgsql transaction. As in OLE DB,
// Connection becomes null once the transaction is committed or rolled back.
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : IDisposable
    {
        internal readonly NpgsqlTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, NpgsqlTransaction inner)
        {
            Connection = connection;
            Inner = inner;
        }

        public OleDbConnection Connection { get; private set; }

        public void Commit()
        {
            Inner.Commit();
            Connection = null;
        }

        public void Rollback()
        {
            Inner.Rollback();
            Connection = null;
        }

        public void Dispose() => Inner.Dispose();
    }
}
