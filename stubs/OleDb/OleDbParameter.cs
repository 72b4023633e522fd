// Stand-in for: System.Data.OleDb.OleDbParameter, OleDbParameterCollection and OleDbType. OLE DB
// binds parameters by position (the ? marks); names are ignored.
using System.Collections.Generic;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        BigInt = 20,
        VarWChar = 202,
        VarBinary = 204,
    }

    public sealed class OleDbParameter
    {
        OleDbType? type;

        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Unlike OleDbParameter, which infers the type from Value when none is set, this stub
        /// reports VarWChar for an unset type, while ToNpgsql leaves that parameter's type to
        /// Npgsql.
        /// </summary>
        public OleDbType OleDbType { get => type ?? OleDbType.VarWChar; set => type = value; }

        internal NpgsqlParameter ToNpgsql(string name)
        {
            object v = Value ?? DBNull.Value;
            if (v is bool b) v = (short)(b ? 1 : 0);   // T-SQL bit is stored as smallint
            var p = new NpgsqlParameter(name, v);
            if (type == OleDbType.Integer) p.NpgsqlDbType = NpgsqlDbType.Integer;
            else if (type == OleDbType.BigInt) p.NpgsqlDbType = NpgsqlDbType.Bigint;
            else if (type == OleDbType.VarWChar) p.NpgsqlDbType = NpgsqlDbType.Text;
            else if (type == OleDbType.VarBinary) p.NpgsqlDbType = NpgsqlDbType.Bytea;
            return p;
        }
    }

    public sealed class OleDbParameterCollection
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public int Count => list.Count;
        public OleDbParameter this[int i] => list[i];

        public OleDbParameter AddWithValue(string name, object value)
        {
            var p = new OleDbParameter(name, value);
            list.Add(p);
            return p;
        }

        public OleDbParameter Add(string name, OleDbType type)
        {
            var p = AddWithValue(name, null);
            p.OleDbType = type;
            return p;
        }
    }
}
