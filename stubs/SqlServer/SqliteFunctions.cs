// Stand-in for SQL Server (this machine cannot run SQL Server): functions registered on every
// SQLite connection so that text compares as SQL Server's usual case-insensitive collation does,
// Cyrillic included, and the program's user function exists.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    static class SqliteFunctions
    {
        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(NoCase));
            SqliteFunction.RegisterFunction(typeof(Like2));
            SqliteFunction.RegisterFunction(typeof(Like3));
            SqliteFunction.RegisterFunction(typeof(StrToFloat));
        }

        static readonly ConcurrentDictionary<string, Regex> Patterns = new ConcurrentDictionary<string, Regex>();

        /// <summary>SQL Server LIKE: % _ [set] [^set], case-insensitive for every script.</summary>
        public static object Like(object pattern, object value, object escape)
        {
            if (pattern == null || pattern is DBNull || value == null || value is DBNull) return DBNull.Value;
            string p = Text(pattern), e = escape == null || escape is DBNull ? "" : Text(escape);
            // Only the first character of the escape text is used and any further characters are
            // ignored, whereas SQL Server raises an error when ESCAPE is not exactly one
            // character.
            Regex re = Patterns.GetOrAdd(e + "\0" + p, _ => ToRegex(p, e.Length > 0 ? e[0] : '\0'));
            return re.IsMatch(Text(value)) ? 1L : 0L;
        }

        static Regex ToRegex(string p, char esc)
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (c == esc && esc != '\0' && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                else if (c == '%') sb.Append(".*");
                else if (c == '_') sb.Append('.');
                else if (c == '[' && p.IndexOf(']', i + 1) > i + 1)
                {
                    int end = p.IndexOf(']', i + 1);
                    string set = p.Substring(i + 1, end - i - 1).Replace("\\", "\\\\").Replace("[", "\\[");
                    sb.Append('[').Append(set).Append(']');
                    i = end;
                }
                else sb.Append(Regex.Escape(c.ToString()));
            }
            return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        }

        static string Text(object o)
        {
            return o as string ?? Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        /// <summary>Overrides SQLite's NOCASE (ASCII only): case-insensitive for all scripts,
        /// trailing blanks ignored, Cyrillic letters ordered as in the alphabet.</summary>
        [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
        public class NoCase : SqliteFunction
        {
            public override int Compare(string a, string b)
            {
                a = (a ?? "").TrimEnd(' ');
                b = (b ?? "").TrimEnd(' ');
                int c = string.CompareOrdinal(a.ToUpperInvariant(), b.ToUpperInvariant());
                if (c == 0) return 0;
                int d = CultureInfo.InvariantCulture.CompareInfo.Compare(a, b, CompareOptions.IgnoreCase);
                return d != 0 ? d : c;
            }
        }

        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Like2 : SqliteFunction
        {
            public override object Invoke(object[] args) { return Like(args[0], args[1], null); }
        }

        [SqliteFunction(Name = "like", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class Like3 : SqliteFunction
        {
            public override object Invoke(object[] args) { return Like(args[0], args[1], args[2]); }
        }

        /// <summary>dbo.fn_StrToFloat of the program's database: text to float, 0 for non-numbers.</summary>
        [SqliteFunction(Name = "fn_StrToFloat", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class StrToFloat : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double d;
                return args[0] != null && !(args[0] is DBNull) && double.TryParse(Text(args[0]).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0.0;
            }
        }
    }
}
