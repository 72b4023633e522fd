// Stand-in for: the part of SQL Server's T-SQL dialect that PostgreSQL cannot be taught by
// stubs/tsql.sql. OleDbCommand rewrites each SQL text with these rules before running it; text
// inside string literals is left alone.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class TSql
    {
        public static string Rewrite(string sql)
        {
            // String literals are set aside as \u0001n\u0002 while the rules run; -- comments go.
            var literals = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'|--[^\n]*", m =>
            {
                if (m.Value.StartsWith("--")) return "";
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });

            // OLE DB's positional ?: Npgsql's named @p1, @p2 ...
            int n = 0;
            s = Regex.Replace(s, @"\?", m => "@p" + ++n);

            s = string.Join(";", s.Split(';').Select(Statement));
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        static string Statement(string s)
        {
            if (Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", RegexOptions.IgnoreCase))
            {
                // DDL types: nvarchar(max), ntext -> text; nvarchar(n) -> varchar(n); nchar(n) -> char(n)
                s = Replace(s, @"\bnvarchar\s*\(\s*max\s*\)|\bntext\b", "text");
                s = Replace(s, @"\bnvarchar\s*\(", "varchar(");
                s = Replace(s, @"\bnchar\s*\(", "char(");
                // datetime -> timestamp; image -> bytea; bit -> smallint (read back as Boolean)
                s = Replace(s, @"\bdatetime\b", "timestamp");
                s = Replace(s, @"\bimage\b", "bytea");
                return Replace(s, @"\bbit\b", "smallint");
            }
            // NCHAR(13): chr(13)
            s = Replace(s, @"\bNCHAR\s*\(", "chr(");
            // DATEPART(year, x): date_part('year', x); also month, day
            s = Replace(s, @"\bDATEPART\s*\(\s*(year|month|day)\s*,", "date_part('$1',");
            // DATEDIFF(day, a, b): datediff('day', a, b) of tsql.sql; also month, year
            s = Replace(s, @"\bDATEDIFF\s*\(\s*(year|month|day)\s*,", "datediff('$1',");
            // COUNT(...) is int in T-SQL: tsql_count(...) of tsql.sql
            s = Replace(s, @"\bCOUNT\s*\(", "tsql_count(");
            // LIKE ignores case under SQL Server's usual collation: ILIKE
            s = Replace(s, @"\bLIKE\b", "ILIKE");
            // DELETE t WHERE ...: DELETE FROM t WHERE ...
            s = Replace(s, @"^(\s*DELETE)\s+(?!FROM\b)", "$1 FROM ");
            // 5UNION, 1And (a number right before a word, not a 0x binary literal): 5 UNION, 1 And
            s = Replace(s, @"\b(?!0x)(\d+)(?=[a-z_])", "$1 ");
            // 0x0A1B (a binary literal, FunArch): decode('0A1B', 'hex')
            s = Replace(s, @"\b0x([0-9a-f]*)", "decode('$1', 'hex')");
            return OrderBy(s);
        }

        // The statement's closing ORDER BY: NULL sorts lowest as in T-SQL (NULLS FIRST, and NULLS
        // LAST for DESC); after a UNION, ORDER BY a.lp -> ORDER BY lp (PostgreSQL sorts a UNION by
        // output names only). An ORDER BY inside parentheses is left alone.
        static string OrderBy(string s)
        {
            Match order = Regex.Match(s, @"\bORDER\s+BY\b", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            if (!order.Success) return s;
            bool union = Regex.IsMatch(s.Substring(0, order.Index), @"\bUNION\b", RegexOptions.IgnoreCase);
            string list = s.Substring(order.Index + order.Length);
            var items = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')' && --depth < 0) return s;
                else if (list[i] == ',' && depth == 0) { items.Add(list.Substring(start, i - start)); start = i + 1; }
            }
            items.Add(list.Substring(start));
            return s.Substring(0, order.Index) + "ORDER BY " + string.Join(", ", items.Select(item =>
            {
                item = item.Trim();
                if (union) item = Replace(item, @"\b[a-z_]\w*\.(\w+)", "$1");
                return item + (Regex.IsMatch(item, @"\bDESC$", RegexOptions.IgnoreCase) ? " NULLS LAST" : " NULLS FIRST");
            })) + " ";
        }

        static string Replace(string s, string pattern, string with) =>
            Regex.Replace(s, pattern, with, RegexOptions.IgnoreCase);
    }
}
