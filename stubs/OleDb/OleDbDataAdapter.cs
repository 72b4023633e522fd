// Stand-in for: System.Data.OleDb.OleDbDataAdapter (Fill and FillSchema of a DataTable) and
// OleDbCommandBuilder (whose update commands the program never uses).
namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string sql, string connectionString)
        {
            SelectCommand = new OleDbCommand(sql, new OleDbConnection(connectionString));
        }

        public OleDbCommand SelectCommand { get; set; }

        // Adds the result's rows (and any missing columns) to the table.
        public int Fill(DataTable table)
        {
            var r = Run(CommandBehavior.Default);
            int[] cols = Columns(table, r);
            table.BeginLoadData();
            int n = 0;
            for (; r.Read(); n++)
            {
                var values = new object[table.Columns.Count];
                for (int i = 0; i < cols.Length; i++) values[cols[i]] = r[i];
                table.LoadDataRow(values, true);
            }
            table.EndLoadData();
            return n;
        }

        // Adds the result's columns with their types and, for text, the declared length.
        public DataTable FillSchema(DataTable table, SchemaType type)
        {
            var r = Run(CommandBehavior.SchemaOnly);
            int[] cols = Columns(table, r);
            for (int i = 0; i < cols.Length; i++)
                if (r.GetFieldType(i) == typeof(string)) table.Columns[cols[i]].MaxLength = r.Sizes[i] ?? int.MaxValue;
            return table;
        }

        public void Dispose() { }

        // Opens the connection if it is closed, and then closes it again.
        OleDbDataReader Run(CommandBehavior behavior)
        {
            var con = SelectCommand.Connection;
            bool wasClosed = con.State == ConnectionState.Closed;
            if (wasClosed) con.Open();
            try { return SelectCommand.ExecuteReader(behavior); }
            finally { if (wasClosed) con.Close(); }
        }

        // The table's column for each result column, added where missing; a repeated name gets a
        // number (nazwa, nazwa1 ...), as the real adapter does.
        static int[] Columns(DataTable table, OleDbDataReader r)
        {
            var cols = new int[r.FieldCount];
            for (int i = 0; i < cols.Length; i++)
            {
                string name = r.GetName(i);
                for (int k = 1; Array.IndexOf(cols, table.Columns.IndexOf(name), 0, i) >= 0; k++) name = r.GetName(i) + k;
                if (!table.Columns.Contains(name)) table.Columns.Add(name, r.GetFieldType(i));
                cols[i] = table.Columns.IndexOf(name);
            }
            return cols;
        }
    }

    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { }
    }
}
