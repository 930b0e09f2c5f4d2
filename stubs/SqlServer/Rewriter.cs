// Stand-in for SQL Server (this machine cannot run SQL Server): rewrites the T-SQL forms the
// program sends that SQLite lacks. Only code is rewritten; string literals, [names] and
// comments are left alone.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class Rewriter
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        const string Hint = "NOLOCK|UPDLOCK|HOLDLOCK|ROWLOCK|PAGLOCK|TABLOCK|TABLOCKX|XLOCK|READPAST|NOWAIT|"
                          + "READUNCOMMITTED|READCOMMITTED|REPEATABLEREAD|SERIALIZABLE";

        static readonly KeyValuePair<Regex, string>[] CodeRules =
        {
            Rule(@"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()"),
            Rule(@"\bGETDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"),
            Rule(@"\bISNULL\s*\(", "IFNULL("),
            Rule(@"\bdbo\s*\.\s*", ""),
            Rule(@"\bWITH\s*\(\s*(" + Hint + @")(\s*,\s*(" + Hint + @"))*\s*\)", " "),
            Rule(@"\(\s*(NOLOCK|UPDLOCK|HOLDLOCK|ROWLOCK)\s*\)", " "),
        };

        static readonly Regex TextType = new Regex(@"\b(n?varchar|n?char|n?text|uniqueidentifier)\b(\s*\(\s*\w+\s*\))?", I);
        static readonly Regex Param = new Regex(@"@\w+", I);
        static readonly Regex DeleteNoFrom = new Regex(@"^DELETE\s+(?!FROM\b)", I);
        static readonly Regex Top = new Regex(@"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s+", I);

        static KeyValuePair<Regex, string> Rule(string pattern, string replacement)
        {
            return new KeyValuePair<Regex, string>(new Regex(pattern, I), replacement);
        }

        /// <summary>Splits a script into batches at lines that hold only GO.</summary>
        public static IEnumerable<string> Batches(string script)
        {
            var sb = new StringBuilder();
            foreach (string line in script.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    yield return sb.ToString();
                    sb.Clear();
                }
                else sb.Append(line).Append('\n');
            }
            yield return sb.ToString();
        }

        /// <summary>Splits a batch at ';' outside literals and comments and rewrites each statement.</summary>
        public static List<string> Statements(string batch)
        {
            var result = new List<string>();
            var sb = new StringBuilder();
            bool content = false;
            foreach (var p in Pieces(batch))
            {
                if (p.Value)
                {
                    string[] parts = p.Key.Split(';');
                    for (int i = 0; i < parts.Length; i++)
                    {
                        if (i > 0) { if (content) result.Add(Rewrite(sb.ToString())); sb.Clear(); content = false; }
                        sb.Append(parts[i]);
                        content |= parts[i].Trim().Length > 0;
                    }
                }
                else
                {
                    sb.Append(p.Key);
                    content |= !IsComment(p.Key);
                }
            }
            if (content) result.Add(Rewrite(sb.ToString()));
            return result;
        }

        /// <summary>Rewrites one statement into the SQLite dialect.</summary>
        public static string Rewrite(string stmt)
        {
            var pieces = Pieces(stmt);
            var code = new StringBuilder();
            foreach (var p in pieces) if (p.Value) code.Append(p.Key);
            bool createTable = Regex.IsMatch(code.ToString(), @"^\s*CREATE\s+TABLE\b", I) && code.ToString().IndexOf("COLLATE", StringComparison.OrdinalIgnoreCase) < 0;
            var sb = new StringBuilder();
            for (int k = 0; k < pieces.Count; k++)
            {
                string text = pieces[k].Key;
                bool next = k + 1 < pieces.Count;
                if (!pieces[k].Value)
                {
                    if (IsComment(text)) { sb.Append(' '); continue; }
                    // [dbo].name -> name
                    if (text.Equals("[dbo]", StringComparison.OrdinalIgnoreCase) && next && pieces[k + 1].Key.TrimStart().StartsWith("."))
                    {
                        pieces[k + 1] = new KeyValuePair<string, bool>(pieces[k + 1].Key.TrimStart().Substring(1), true);
                        continue;
                    }
                    sb.Append(text);
                    continue;
                }
                // N'text' -> 'text'
                if (next && pieces[k + 1].Key.StartsWith("'") && text.Length > 0 && char.ToUpperInvariant(text[text.Length - 1]) == 'N'
                    && (text.Length == 1 || !(char.IsLetterOrDigit(text[text.Length - 2]) || text[text.Length - 2] == '_')))
                    text = text.Substring(0, text.Length - 1);
                foreach (var rule in CodeRules) text = rule.Key.Replace(text, rule.Value);
                text = Param.Replace(text, m => m.Value.ToLowerInvariant());
                if (createTable) text = TextType.Replace(text, "$0 COLLATE NOCASE");
                sb.Append(text);
            }
            string s = sb.ToString().Trim();
            s = DeleteNoFrom.Replace(s, "DELETE FROM ");
            Match top = Top.Match(s);
            // Only a TOP with a literal count right after the leading SELECT or SELECT DISTINCT
            // becomes LIMIT. TOP elsewhere (a subquery, INSERT ... SELECT, a WITH query) or TOP
            // with a variable count stays as written, though SQL Server accepts it.
            if (top.Success) s = "SELECT " + top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return s;
        }

        public static string Verb(string stmt)
        {
            Match m = Regex.Match(stmt, @"^\s*(\w+)");
            return m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
        }

        static bool IsComment(string piece)
        {
            return piece.StartsWith("--") || piece.StartsWith("/*");
        }

        /// <summary>Cuts SQL into pieces; Value is true for code, false for literals, quoted names and comments.</summary>
        static List<KeyValuePair<string, bool>> Pieces(string s)
        {
            var list = new List<KeyValuePair<string, bool>>();
            int i = 0, start = 0;
            while (i < s.Length)
            {
                char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
                int end = -1;
                if (c == '\'') end = Close(s, i, '\'');
                else if (c == '[') end = Close(s, i, ']');
                else if (c == '"') end = Close(s, i, '"');
                else if (c == '-' && n == '-') { end = s.IndexOf('\n', i); if (end < 0) end = s.Length; }
                else if (c == '/' && n == '*') { end = s.IndexOf("*/", i + 2, StringComparison.Ordinal); end = end < 0 ? s.Length : end + 2; }
                if (end < 0) { i++; continue; }
                if (i > start) list.Add(new KeyValuePair<string, bool>(s.Substring(start, i - start), true));
                list.Add(new KeyValuePair<string, bool>(s.Substring(i, end - i), false));
                i = start = end;
            }
            if (start < s.Length) list.Add(new KeyValuePair<string, bool>(s.Substring(start), true));
            return list;
        }

        static int Close(string s, int i, char q)
        {
            for (int j = i + 1; j < s.Length; j++)
            {
                if (s[j] != q) continue;
                if (j + 1 < s.Length && s[j + 1] == q) { j++; continue; }
                return j + 1;
            }
            return s.Length;
        }
    }
}
