// Stand-in for the Microsoft Access (Jet) database engine: turns the Jet SQL the program sends into SQLite.
// Kept: [bracketed] names, '?' placeholders (renamed @p1.. and bound in order, as Jet binds them), single-quoted strings.
// Changed: "strings" -> 'strings', #dates# -> 'yyyy-MM-dd HH:mm:ss', True/False -> 1/0, & -> ||, @@IDENTITY ->
// last_insert_rowid(), @names -> positional placeholders; in CREATE TABLE / ALTER TABLE ADD the Jet types become SQLite
// types (COUNTER -> INTEGER PRIMARY KEY AUTOINCREMENT, text columns compare without case as in Jet).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace solmeren.Jet
{
    static class JetSql
    {
        public static string Translate(string sql, out int placeholders)
        {
            var tokens = Tokenize(sql);
            var named = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            int count = 0;
            for (int i = 0; i < tokens.Count; i++)
            {
                string t = tokens[i];
                string u = t.ToUpperInvariant();
                if (t == "?")
                    tokens[i] = "@p" + (++count);
                else if (u == "@@IDENTITY")
                    tokens[i] = "last_insert_rowid()";
                else if (t.Length > 1 && t[0] == '@' && t[1] != '@')
                {
                    int n;
                    if (!named.TryGetValue(t, out n)) named[t] = n = ++count;
                    tokens[i] = "@p" + n;
                }
                else if (u == "TRUE") tokens[i] = "1";
                else if (u == "FALSE") tokens[i] = "0";
                else if (t == "&") tokens[i] = "||";
                else if (t[0] == '"' && t.Length > 1)
                    tokens[i] = Quote(t.Substring(1, t.Length - 2).Replace("\"\"", "\""));
                else if (t[0] == '#' && t.Length > 2 && t[t.Length - 1] == '#')
                    tokens[i] = Quote(FormatDate(DateTime.Parse(t.Substring(1, t.Length - 2), CultureInfo.InvariantCulture)));
            }
            placeholders = count;

            var words = tokens.Where(t => !char.IsWhiteSpace(t[0])).ToList();
            string w0 = words.Count > 0 ? words[0].ToUpperInvariant() : "";
            string w1 = words.Count > 1 ? words[1].ToUpperInvariant() : "";
            if (w0 == "CREATE" && w1 == "TABLE") return CreateTable(words);
            if (w0 == "ALTER" && w1 == "TABLE") return AlterTable(words);
            if (w0 == "CREATE" && (w1 == "INDEX" || w1 == "UNIQUE"))
            {
                int with = words.FindIndex(t => t.ToUpperInvariant() == "WITH");
                // Jet's index options after WITH (PRIMARY, DISALLOW NULL, IGNORE NULL) are
                // dropped, so such an index neither becomes the primary key nor refuses Null here.
                if (with > 0) return string.Join(" ", words.Take(with));
            }
            return string.Concat(tokens);
        }

        // a parameter value as SQLite keeps it (dates as sortable text, the same form as #date# literals)
        public static object Bind(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return FormatDate((DateTime)value);
            if (value is Enum) return Convert.ToInt64(value);
            if (value is char) return value.ToString();
            return value;
        }

        static string FormatDate(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
        }

        static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }

        static string Unquote(string name)
        {
            if (name.Length > 1 && (name[0] == '[' || name[0] == '`' || name[0] == '"'))
                name = name.Substring(1, name.Length - 2);
            return name.ToUpperInvariant();
        }

        static List<string> Tokenize(string s)
        {
            var list = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                else if (c == '\'' || c == '"')
                {
                    while (j < s.Length && (s[j] != c || (j + 1 < s.Length && s[j + 1] == c)))
                        j += s[j] == c ? 2 : 1;
                    j = Math.Min(j + 1, s.Length);
                }
                else if (c == '[' || c == '`' || c == '#')
                {
                    int end = s.IndexOf(c == '[' ? ']' : c, j);
                    if (end >= 0) j = end + 1;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '$')
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '$' || (char.IsDigit(c) && s[j] == '.'))) j++;
                else if ((c == '<' || c == '>') && j < s.Length && (s[j] == '=' || s[j] == '>'))
                    j++;
                list.Add(s.Substring(i, j - i));
                i = j;
            }
            return list;
        }

        static bool Is(List<string> t, int i, string word)
        {
            return i < t.Count && string.Equals(t[i], word, StringComparison.OrdinalIgnoreCase);
        }

        static bool IsCounter(string type)
        {
            type = type.ToUpperInvariant();
            return type == "COUNTER" || type == "AUTOINCREMENT" || type == "IDENTITY";
        }

        // CREATE TABLE name ( item, item, ... )
        static string CreateTable(List<string> w)
        {
            int open = w.IndexOf("(");
            var items = new List<List<string>>();
            var cur = new List<string>();
            int depth = 0, close = w.Count;
            for (int i = open + 1; i < w.Count; i++)
            {
                string t = w[i];
                if (t == "(") depth++;
                if (t == ")" && depth-- == 0) { close = i; break; }
                if (t == "," && depth == 0) { items.Add(cur); cur = new List<string>(); }
                else cur.Add(t);
            }
            items.Add(cur);

            var counter = items.FirstOrDefault(d => d.Count > 1 && !IsConstraint(d[0]) && IsCounter(d[1]));
            string counterName = counter == null ? null : Unquote(counter[0]);
            var defs = new List<string>();
            foreach (var d in items)
            {
                if (d.Count == 0) continue;
                if (!IsConstraint(d[0])) { defs.Add(Column(d)); continue; }
                int pk = d.FindIndex(t => t.ToUpperInvariant() == "PRIMARY");
                if (counterName != null && pk >= 0)
                {
                    var cols = d.Skip(pk + 2).Where(t => t != "(" && t != ")" && t != ",").Select(Unquote).ToList();
                    if (cols.Count == 1 && cols[0] == counterName) continue;
                    var u = new List<string>(d);
                    u.RemoveAt(pk + 1);
                    // The table's other primary key becomes UNIQUE, which SQLite lets hold NULLs,
                    // whereas Jet's primary key refuses Null.
                    u[pk] = "UNIQUE";
                    defs.Add(string.Join(" ", u));
                    continue;
                }
                defs.Add(string.Join(" ", d));
            }
            return string.Join(" ", w.Take(open)) + " (" + string.Join(", ", defs) + ")" + string.Join(" ", w.Skip(close + 1));
        }

        // ALTER TABLE name ADD [COLUMN] coldef  (other forms pass as they are)
        static string AlterTable(List<string> w)
        {
            int add = w.FindIndex(t => t.ToUpperInvariant() == "ADD");
            if (add < 0 || IsConstraint(w[add + 1])) return string.Join(" ", w);
            int col = Is(w, add + 1, "COLUMN") ? add + 2 : add + 1;
            return string.Join(" ", w.Take(add)) + " ADD COLUMN " + Column(w.Skip(col).ToList());
        }

        static bool IsConstraint(string t)
        {
            t = t.ToUpperInvariant();
            return t == "CONSTRAINT" || t == "PRIMARY" || t == "UNIQUE" || t == "FOREIGN" || t == "CHECK";
        }

        // name type[(size)] [constraints]
        static string Column(List<string> d)
        {
            if (d.Count < 2) return string.Join(" ", d);
            string type = d[1].ToUpperInvariant(), args = "";
            int k = 2;
            if (Is(d, k, "("))
            {
                int end = d.IndexOf(")", k);
                args = string.Concat(d.Skip(k).Take(end - k + 1));
                k = end + 1;
            }
            var rest = d.Skip(k).ToList();
            int with = rest.FindIndex(t => t.ToUpperInvariant() == "WITH");
            if (with >= 0 && with + 1 < rest.Count && rest[with + 1].ToUpperInvariant().StartsWith("COMP"))
                rest.RemoveRange(with, 2);

            if (IsCounter(type))
            {
                int pk = rest.FindIndex(t => t.ToUpperInvariant() == "PRIMARY");
                if (pk >= 0)
                {
                    int from = pk >= 2 && Is(rest, pk - 2, "CONSTRAINT") ? pk - 2 : pk;
                    rest.RemoveRange(from, pk + 2 - from);
                }
                // The counter always becomes the primary key, and any seed and step written as
                // COUNTER(seed, step) are dropped; Jet allows a counter that is not the key and
                // starts it at the given seed.
                rest.Insert(0, "INTEGER PRIMARY KEY AUTOINCREMENT");
            }
            else
                rest.Insert(0, SqliteType(type, args, d[1]));
            rest.Insert(0, d[0]);
            return string.Join(" ", rest);
        }

        static string SqliteType(string type, string args, string asWritten)
        {
            switch (type)
            {
                case "LONG": case "INT": case "INTEGER": case "INTEGER4":
                    return "INTEGER";
                case "SHORT": case "SMALLINT": case "INTEGER2":
                    return "SMALLINT";
                case "BYTE": case "TINYINT": case "INTEGER1":
                    return "TINYINT";
                case "YESNO": case "BIT": case "LOGICAL": case "LOGICAL1": case "BOOLEAN":
                    return "BIT";
                case "TEXT": case "VARCHAR": case "CHAR": case "CHARACTER": case "NVARCHAR": case "NCHAR":
                case "STRING": case "ALPHANUMERIC":
                    // SQLite's NOCASE folds only ASCII letters, so accented capitals and small
                    // letters still differ here, whereas Jet ignores their case too.
                    return (args.Length > 0 ? "VARCHAR" + args : "TEXT") + " COLLATE NOCASE";
                case "MEMO": case "LONGTEXT": case "LONGCHAR": case "NOTE": case "NTEXT":
                    return "TEXT COLLATE NOCASE";
                case "LONGBINARY": case "IMAGE": case "OLEOBJECT": case "GENERAL": case "BINARY": case "VARBINARY":
                    return "BLOB";
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP":
                    return "DATETIME";
                case "DOUBLE": case "FLOAT": case "FLOAT8": case "NUMBER": case "IEEEDOUBLE":
                    return "DOUBLE";
                case "SINGLE": case "REAL": case "FLOAT4": case "IEEESINGLE":
                    return "REAL";
                case "CURRENCY": case "MONEY":
                    return "CURRENCY";
                case "DECIMAL": case "NUMERIC": case "DEC":
                    return "DECIMAL" + args;
                default:
                    // An unknown type name passes as written and SQLite accepts any name, whereas
                    // Jet rejects a column definition with a type it does not know.
                    return asWritten + args;
            }
        }
    }
}
