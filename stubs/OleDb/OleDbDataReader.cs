// Stand-in for: System.Data.OleDb.OleDbDataReader. It holds the whole result, read at once, so
// several readers can be open on one connection (also in a transaction) while other commands run.
// Values come as SQL Server gives them: NULL is DBNull.Value, smallint (T-SQL bit) is Boolean.
using System.Collections.Generic;
using System.Linq;
using Npgsql;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        readonly string[] names;
        readonly Type[] types;
        internal readonly int?[] Sizes;   // declared lengths (varchar(n)), read for FillSchema only
        readonly List<object[]> rows = new List<object[]>();
        int row = -1;

        internal OleDbDataReader(NpgsqlDataReader r, bool schemaOnly)
        {
            int n = r.FieldCount;
            names = Enumerable.Range(0, n).Select(r.GetName).ToArray();
            types = Enumerable.Range(0, n).Select(i => r.GetFieldType(i) == typeof(short) ? typeof(bool) : r.GetFieldType(i)).ToArray();
            if (schemaOnly)
            {
                Sizes = r.GetColumnSchema().Select(c => c.ColumnSize).ToArray();
                return;
            }
            while (r.Read())
            {
                var values = new object[n];
                r.GetValues(values);
                for (int i = 0; i < n; i++)
                    if (values[i] is short s) values[i] = s != 0;
                rows.Add(values);
            }
        }

        public bool HasRows => rows.Count > 0;
        public int FieldCount => names.Length;
        public bool IsClosed { get; private set; }

        public bool Read() => ++row < rows.Count;

        public object this[int i] => rows[row][i];
        public object this[string name] => this[GetOrdinal(name)];
        public object GetValue(int i) => this[i];
        public bool IsDBNull(int i) => this[i] == DBNull.Value;
        public string GetName(int i) => names[i];
        public Type GetFieldType(int i) => types[i];

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public void Close() => IsClosed = true;
        public void Dispose() => Close();
    }
}
