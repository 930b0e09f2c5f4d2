// Stand-in for SQL Server (this machine cannot run SQL Server): runs rewritten statements on a
// SQLite connection and types the result columns as SQL Server would declare them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>SQL Server types the stand-in sends back.</summary>
    enum Kind { Int, BigInt, SmallInt, TinyInt, Bit, Real, Float, Guid, DateTime, NVarChar, VarBinary }

    sealed class Column
    {
        public string Name;
        public Kind Kind;
        public bool Long;   // sent as nvarchar(max)/varbinary(max)
    }

    sealed class Result
    {
        public List<Column> Columns;                  // null for statements without a result set
        public List<object[]> Rows = new List<object[]>();
        public int Count = -1;                        // rows affected, -1 when not counted
    }

    sealed class Executor : IDisposable
    {
        readonly SqliteConnection conn;

        public Executor(string path)
        {
            conn = new SqliteConnection("Data Source=" + path + ";Version=3;");
            conn.Open();
            NonQuery("PRAGMA busy_timeout=20000");   // below SqlClient's 30 s command timeout
        }

        public void Dispose() { conn.Dispose(); }

        public int NonQuery(string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs one rewritten statement. Parameter names are lower case with '@'.</summary>
        public Result Execute(string stmt, IDictionary<string, object> prms)
        {
            var res = new Result();
            string verb = Rewriter.Verb(stmt);
            // SET and USE return an empty result and change nothing here. SQL Server, by contrast,
            // applies the session option or switches to the named database, and fails on an
            // unknown one.
            if (verb == "SET" || verb == "USE") return res;   // session options and the one database: nothing to do
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = stmt;
                if (prms != null)
                    foreach (var p in prms)
                        if (Regex.IsMatch(stmt, Regex.Escape(p.Key) + @"(?!\w)"))
                            cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                if (verb != "SELECT" && verb != "WITH" && verb != "PRAGMA" && verb != "VALUES")
                {
                    int n = cmd.ExecuteNonQuery();
                    if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE") res.Count = n;
                    return res;
                }
                using (var r = cmd.ExecuteReader())
                {
                    int fields = r.FieldCount;
                    var decl = new Kind?[fields];
                    res.Columns = new List<Column>();
                    for (int i = 0; i < fields; i++)
                    {
                        string type = r.GetDataTypeName(i) ?? "";
                        decl[i] = FromDecl(type);
                        res.Columns.Add(new Column { Name = r.GetName(i), Long = Regex.IsMatch(type, @"^\s*(image|n?text)\b|\(\s*max\s*\)", RegexOptions.IgnoreCase) });
                    }
                    while (r.Read())
                    {
                        var row = new object[fields];
                        for (int i = 0; i < fields; i++) row[i] = Raw(r, i);
                        res.Rows.Add(row);
                    }
                    for (int i = 0; i < fields; i++)
                    {
                        Column c = res.Columns[i];
                        // A column with no declared type takes its kind from the rows this query
                        // returned. SQL Server instead types an expression from the expression
                        // itself. The same query can therefore give int on one run and bigint or
                        // nvarchar on another, and it gives int when no row holds a value.
                        c.Kind = decl[i] ?? FromValues(res.Rows, i);
                        foreach (object[] row in res.Rows)
                        {
                            row[i] = To(c.Kind, row[i]);
                            c.Long |= row[i] is string s && s.Length > 4000 || row[i] is byte[] b && b.Length > 8000;
                        }
                    }
                    res.Count = res.Rows.Count;
                }
            }
            return res;
        }

        static object Raw(SqliteDataReader r, int i)
        {
            try { return r.GetValue(i); }
            catch (Exception) { return r.GetString(i); }
        }

        /// <summary>Kind of a declared column type (as written in CREATE TABLE), null if none.</summary>
        static Kind? FromDecl(string decl)
        {
            string t = Regex.Replace(decl.ToLowerInvariant(), @"\(.*$", "").Trim();
            switch (t)
            {
                case "": return null;
                case "int": case "integer": return Kind.Int;
                case "bigint": return Kind.BigInt;
                case "smallint": return Kind.SmallInt;
                case "tinyint": return Kind.TinyInt;
                case "bit": case "boolean": return Kind.Bit;
                case "real": return Kind.Real;
                // Decimal, numeric, money and smallmoney come back as float (System.Double). SQL
                // Server sends them as decimal or money types, for which SqlClient gives
                // System.Decimal.
                case "float": case "double": case "decimal": case "numeric": case "money": case "smallmoney": return Kind.Float;
                case "uniqueidentifier": return Kind.Guid;
                case "datetime": case "smalldatetime": case "date": case "datetime2": return Kind.DateTime;
                case "image": case "varbinary": case "binary": case "blob": return Kind.VarBinary;
                default: return Kind.NVarChar;
            }
        }

        /// <summary>Kind of an expression column from its values: integers give int (bigint when too large).</summary>
        static Kind FromValues(List<object[]> rows, int i)
        {
            Kind? k = null;
            foreach (object[] row in rows)
            {
                object v = row[i];
                Kind vk;
                if (v == null || v is DBNull) continue;
                if (v is long l) vk = l < int.MinValue || l > int.MaxValue ? Kind.BigInt : Kind.Int;
                else if (v is int) vk = Kind.Int;
                else if (v is short) vk = Kind.SmallInt;
                else if (v is byte) vk = Kind.TinyInt;
                else if (v is bool) vk = Kind.Bit;
                else if (v is float) vk = Kind.Real;
                else if (v is double || v is decimal) vk = Kind.Float;
                else if (v is Guid) vk = Kind.Guid;
                else if (v is DateTime) vk = Kind.DateTime;
                else if (v is byte[]) vk = Kind.VarBinary;
                else vk = Kind.NVarChar;
                if (k == null || k == vk) k = vk;
                else if ((k == Kind.Int || k == Kind.BigInt) && (vk == Kind.Int || vk == Kind.BigInt)) k = Kind.BigInt;
                else if (k <= Kind.Float && vk <= Kind.Float) k = Kind.Float;
                else k = Kind.NVarChar;
            }
            return k ?? Kind.Int;
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>Converts a SQLite value to the CLR type SqlClient gives for the kind.</summary>
        public static object To(Kind k, object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (k)
            {
                case Kind.Int: return Convert.ToInt32(v, Inv);
                case Kind.BigInt: return Convert.ToInt64(v, Inv);
                case Kind.SmallInt: return Convert.ToInt16(v, Inv);
                case Kind.TinyInt: return Convert.ToByte(v, Inv);
                case Kind.Bit: return v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToInt64(v, Inv) != 0;
                case Kind.Real: return Convert.ToSingle(v, Inv);
                case Kind.Float: return Convert.ToDouble(v, Inv);
                case Kind.Guid: return v is Guid ? v : v is byte[] b ? new Guid(b) : (object)new Guid(Convert.ToString(v, Inv));
                case Kind.DateTime: return v is DateTime ? v : DateTime.Parse(Convert.ToString(v, Inv), Inv);
                case Kind.VarBinary: return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                default:
                    if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                    if (v is Guid g) return g.ToString().ToUpperInvariant();
                    if (v is double x) return x.ToString("R", Inv);
                    return Convert.ToString(v, Inv);
            }
        }
    }
}
