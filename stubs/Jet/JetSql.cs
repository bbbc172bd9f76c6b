// Stand-in for the Jet SQL dialect: translates the Jet SQL the project sends into SQLite SQL, and adds
// the Jet functions SQLite lacks (IsNull, Date, Now, DateDiff, DateAdd, CStr, CDate, Len and the
// Null-propagating string "+") as SQLite functions.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace Jet
{
    public static class JetSql
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "IN", "IS", "LIKE", "BETWEEN", "THEN", "ELSE", "WHEN",
            "AS", "SET", "BY", "HAVING", "VALUES", "EXISTS", "CASE", "DISTINCT", "UNION", "JOIN", "ALL", "TOP", "DEFAULT"
        };

        /// <summary>Jet SQL to SQLite SQL; parameters become @p1, @p2 … by first appearance of their name.</summary>
        public static string Translate(string sql, out int parameterCount)
        {
            List<string> names;
            string translated = Translate(sql, out names);
            parameterCount = names.Count;
            return translated;
        }

        /// <summary>The same, giving the parameter names in the order of @p1, @p2 …</summary>
        public static string Translate(string sql, out List<string> parameterNames)
        {
            List<string> t = Tokenize(sql);
            var names = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].StartsWith("@@", StringComparison.Ordinal)) { if (Is(t[i], "@@IDENTITY")) t[i] = "last_insert_rowid()"; }
                else if (t[i][0] == '@')
                {
                    int n = names.FindIndex(x => Is(x, t[i]));
                    if (n < 0) names.Add(t[i]);
                    t[i] = "@p" + (n < 0 ? names.Count : n + 1);
                }
                else if (Is(t[i], "CLUSTERED") || Is(t[i], "NONCLUSTERED")) t.RemoveAt(i--);
            }
            parameterNames = names;
            Functions(t);
            Plus(t);
            Top(t);
            return Statement(t);
        }

        private static List<string> Tokenize(string sql)
        {
            var t = new List<string>();
            for (int i = 0, n = sql.Length; i < n;)
            {
                char c = sql[i];
                int s = i++;
                if (char.IsWhiteSpace(c)) continue;
                if (c == '\'')
                    for (; i < n; i++) { if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') i++; else { i++; break; } } }
                else if (c == '[' || c == '"') i = Math.Max(i, sql.IndexOf(c == '[' ? ']' : '"', i) + 1);
                else if (c == '#')
                {
                    int e = sql.IndexOf('#', i);
                    t.Add("'" + ParseDate(sql.Substring(i, e - i)).ToString(DateFormat, Inv) + "'");
                    i = e + 1;
                    continue;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@')
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || (sql[i] == '.' && char.IsDigit(c)))) i++;
                else if (i < n && new[] { "<=", ">=", "<>", "!=", "||" }.Contains(sql.Substring(s, 2))) i++;
                t.Add(sql.Substring(s, Math.Min(i, n) - s));
            }
            return t;
        }

        /// <summary>IsNull(x) becomes (x IS NULL), ISNULL being an SQLite keyword; Date() becomes JetDate(), SQLite's date() giving other text.</summary>
        private static void Functions(List<string> t)
        {
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (t[i + 1] != "(") continue;
                int close = Match(t, i + 1);
                // Jet's IsNull takes one argument and gives -1 for True. Here the one-argument
                // form becomes an IS NULL test that gives 1 or 0. A two-argument call, which Jet
                // rejects, becomes SQLite's IfNull instead of failing.
                if (Is(t[i], "IsNull") && !Split(t, i + 2, close).Skip(1).Any())
                {
                    t.InsertRange(close + 1, new[] { "IS", "NULL", ")" });
                    t[i] = "(";
                }
                else if (Is(t[i], "IsNull")) t[i] = "IfNull";
                else if (Is(t[i], "Date") && close == i + 2) t[i] = "JetDate";
            }
        }

        /// <summary>a + b becomes JetAdd(a, b): numbers and dates add, anything else joins as text, Null stays Null.</summary>
        private static void Plus(List<string> t)
        {
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i] != "+" || !OperandEnd(t[i - 1])) continue;
                int s = i - 1, e = i + 1;
                while (true)
                {
                    if (t[s] == ")") { s = MatchBack(t, s); if (s > 0 && IsName(t[s - 1])) s--; }
                    while (s >= 2 && t[s - 1] == ".") s -= 2;
                    if (s < 2 || !new[] { "*", "/", "%", "-" }.Contains(t[s - 1]) || !OperandEnd(t[s - 2])) break;
                    s -= 2;
                }
                if (s >= 1 && t[s - 1] == "-" && (s == 1 || !OperandEnd(t[s - 2]))) s--; // unary minus
                while (true)
                {
                    while (t[e] == "-" || t[e] == "+") e++;
                    if (t[e] == "(") e = Match(t, e);
                    else if (IsName(t[e]) && e + 1 < t.Count && t[e + 1] == "(") e = Match(t, e + 1);
                    while (e + 2 < t.Count && t[e + 1] == ".") e += 2;
                    if (e + 2 >= t.Count || !new[] { "*", "/", "%" }.Contains(t[e + 1])) break;
                    e += 2;
                }
                var add = new List<string> { "JetAdd", "(" };
                add.AddRange(t.GetRange(s, i - s));
                add.Add(",");
                add.AddRange(t.GetRange(i + 1, e - i));
                add.Add(")");
                t.RemoveRange(s, e - s + 1);
                t.InsertRange(s, add);
                i = s;
            }
        }

        /// <summary>SELECT TOP n … becomes SELECT … LIMIT n at the end of that SELECT.</summary>
        private static void Top(List<string> t)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (!Is(t[i], "TOP") || !char.IsDigit(t[i + 1][0]) || !new[] { "SELECT", "DISTINCT", "ALL" }.Any(x => Is(t[i - 1], x))) continue;
                string n = t[i + 1];
                t.RemoveRange(i, 2);
                int k = i, depth = 0;
                for (; k < t.Count && depth >= 0; k++) depth += t[k] == "(" ? 1 : t[k] == ")" ? -1 : 0;
                // Jet's TOP n also returns every row tied with the last one in the ORDER BY, so
                // Jet can give more than n rows. LIMIT n stops at exactly n rows, so ties past the
                // n-th row are lost here.
                t.InsertRange(depth < 0 ? k - 1 : k, new[] { "LIMIT", n });
            }
        }

        /// <summary>The statements whose form differs: UPDATE with joins and the DDL.</summary>
        private static string Statement(List<string> t)
        {
            string head = string.Join(" ", t.Take(3)).ToUpperInvariant();
            if (head.StartsWith("UPDATE ")) return UpdateJoin(t);
            if (head.StartsWith("CREATE TABLE "))
            {
                int open = t.IndexOf("("), close = Match(t, open);
                List<List<string>> defs = Split(t, open + 1, close);
                bool identity = defs.Any(d => d.Any(x => Is(x, "IDENTITY")));
                defs = defs.Where(d => !identity || !(Is(d[0], "CONSTRAINT") || Is(d[0], "PRIMARY")) || !d.Any(x => Is(x, "PRIMARY")))
                    .Select(d => Column(d, false)).ToList(); // the autoincrement column is the key
                return Join(t.Take(open)) + " ( " + string.Join(" , ", defs.Select(Join)) + " )";
            }
            if (head.StartsWith("CREATE INDEX ") || head.StartsWith("CREATE UNIQUE "))
            {
                int with = t.FindIndex(x => Is(x, "WITH"));
                return Join(with < 0 ? t : t.Take(with));
            }
            if (head.StartsWith("DROP INDEX ") && t.Count > 3) return Join(t.Take(3));
            if (!head.StartsWith("ALTER TABLE ") || t.Count < 5) return Join(t);
            string table = t[2], verb = t[3].ToUpperInvariant();
            int first = Is(t[4], "COLUMN") ? 5 : 4;
            if (new[] { "CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE" }.Any(x => Is(t[4], x)))
                return "SELECT 1 FROM " + table + " LIMIT 0"; // constraints are not kept
            if (verb != "ADD" && verb != "DROP") return Join(t);
            return string.Join(" ; ", Split(t, first, t.Count).Select(d => "ALTER TABLE " + table + " " + verb + " COLUMN " + Join(verb == "ADD" ? Column(d, true) : d)));
        }

        /// <summary>One column definition: IDENTITY or COUNTER becomes an autoincrement key, text compares without case.</summary>
        private static List<string> Column(List<string> d, bool adding)
        {
            if (d.Count < 2 || new[] { "CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE" }.Any(x => Is(d[0], x))) return d;
            int id = d.FindIndex(x => Is(x, "IDENTITY"));
            if (id < 0 && (Is(d[1], "COUNTER") || Is(d[1], "AUTOINCREMENT"))) id = 1;
            if (id >= 0)
            {
                d.RemoveRange(id, id + 1 < d.Count && d[id + 1] == "(" ? Match(d, id + 1) - id + 1 : 1);
                d.InsertRange(1, new[] { "INTEGER", "PRIMARY", "KEY", "AUTOINCREMENT" });
                if (id > 1) d.RemoveAt(5);
            }
            else if (ClrType(d[1]) == typeof(string))
                d.InsertRange(d.Count > 2 && d[2] == "(" ? Match(d, 2) + 1 : 2, new[] { "COLLATE", "NOCASE" });
            if (ClrType(d[1]) == typeof(bool) && !d.Any(x => Is(x, "DEFAULT"))) d.AddRange(new[] { "DEFAULT", "0" }); // a Yes/No field given no value is False, never Null
            int not = d.FindIndex(x => Is(x, "NOT"));
            if (adding && not >= 0 && !d.Any(x => Is(x, "DEFAULT"))) d.RemoveRange(not, 2); // SQLite adds NOT NULL only with a default
            return d;
        }

        /// <summary>
        /// Jet's UPDATE a INNER JOIN b … SET a.x = … WHERE … as an UPDATE of a whose rows and new values
        /// come from the same joins in subqueries.
        /// </summary>
        private static string UpdateJoin(List<string> t)
        {
            int set = TopLevel(t, "SET", 0), join = TopLevel(t, "JOIN", 0);
            if (set < 0 || join < 0 || join > set) return Join(t);
            int where = TopLevel(t, "WHERE", set);
            List<List<string>> assignments = Split(t, set + 1, where < 0 ? t.Count : where);
            string target = assignments[0].Count > 2 && assignments[0][1] == "." ? assignments[0][0] : null;
            if (target == null || assignments.Any(a => a.Count < 5 || a[1] != "." || a[3] != "=")) return Join(t);
            string from = " FROM " + Join(t.Skip(1).Take(set - 1)) + " WHERE (" + (where < 0 ? "1" : Join(t.Skip(where + 1))) + ")";
            return "UPDATE " + target + " AS jet_u SET ( " + string.Join(" , ", assignments.Select(a => a[2])) + " ) = ( SELECT "
                + string.Join(" , ", assignments.Select(a => Join(a.Skip(4)))) + from + " AND " + target + ".rowid = jet_u.rowid )"
                + " WHERE jet_u.rowid IN ( SELECT " + target + ".rowid" + from + " )";
        }

        private static int TopLevel(List<string> t, string word, int from)
        {
            for (int i = Math.Max(from, 0), depth = 0; i < t.Count; i++)
            {
                depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0;
                if (depth == 0 && Is(t[i], word)) return i;
            }
            return -1;
        }

        /// <summary>The tokens from start to end split at commas outside parentheses.</summary>
        public static List<List<string>> Split(List<string> t, int start, int end)
        {
            var parts = new List<List<string>> { new List<string>() };
            for (int i = start, depth = 0; i < end; i++)
            {
                depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0;
                if (depth == 0 && t[i] == ",") parts.Add(new List<string>());
                else parts[parts.Count - 1].Add(t[i]);
            }
            return parts.Where(p => p.Count > 0).ToList();
        }

        public static int Match(List<string> t, int open)
        {
            for (int i = open, depth = 0; i < t.Count; i++)
                if ((depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0) == 0) return i;
            throw new JetException("Syntax error: missing ')'.");
        }

        private static int MatchBack(List<string> t, int close)
        {
            for (int i = close, depth = 0; i >= 0; i--)
                if ((depth += t[i] == ")" ? 1 : t[i] == "(" ? -1 : 0) == 0) return i;
            throw new JetException("Syntax error: missing '('.");
        }

        private static bool Is(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
        private static string Join(IEnumerable<string> t) { return string.Join(" ", t); }
        private static bool IsName(string s) { return (char.IsLetter(s[0]) || s[0] == '_') && !Keywords.Contains(s); }
        private static bool OperandEnd(string s) { return s == ")" || "'[\"@".IndexOf(s[0]) >= 0 || char.IsDigit(s[0]) || IsName(s); }

        private static DateTime ParseDate(string s)
        {
            DateTime d;
            return DateTime.TryParse(s, new CultureInfo("en-US"), DateTimeStyles.None, out d) ? d : DateTime.Parse(s, CultureInfo.CurrentCulture);
        }

        /// <summary>The CLR type of a declared Jet type; null for an expression column.</summary>
        public static Type ClrType(string declared)
        {
            string d = new string(declared.Trim().TakeWhile(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            switch (d)
            {
                case "": case "BIGINT": return null;
                case "INT": case "INTEGER": case "LONG": case "COUNTER": case "AUTOINCREMENT": case "INTEGER4": return typeof(int);
                case "SMALLINT": case "SHORT": case "INTEGER2": return typeof(short);
                case "TINYINT": case "BYTE": case "INTEGER1": return typeof(byte);
                case "BIT": case "YESNO": case "LOGICAL": case "BOOLEAN": return typeof(bool);
                case "MONEY": case "CURRENCY": case "DECIMAL": case "NUMERIC": case "DEC": return typeof(decimal);
                case "FLOAT": case "DOUBLE": case "FLOAT8": case "NUMBER": return typeof(double);
                case "REAL": case "SINGLE": case "FLOAT4": return typeof(float);
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return typeof(DateTime);
                case "GUID": case "UNIQUEIDENTIFIER": return typeof(Guid);
                case "IMAGE": case "OLEOBJECT": case "LONGBINARY": case "BINARY": case "VARBINARY": case "BLOB": case "GENERAL": return typeof(byte[]);
                default: return typeof(string);
            }
        }

        /// <summary>A parameter's value as it is stored: dates as sortable text, booleans as 1 and 0.</summary>
        internal static object ToSqlite(DbParameter p)
        {
            return ToSqlite(p.Value);
        }

        /// <summary>A value as it is stored: dates as sortable text, booleans as 1 and 0.</summary>
        public static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            // Jet stores True as -1, but True is stored as 1 here. SQL or code that compares a
            // Yes/No value with -1 finds a match in Jet and none here.
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, Inv);
            if (v is Guid || v is char) return v.ToString();
            // Jet keeps Currency and Decimal values exact. Here they go through double, so a value
            // with more significant digits than a double holds comes back rounded.
            if (v is decimal) return (double)(decimal)v;
            if (v is Enum) return Convert.ToInt64(v);
            return v;
        }

        private static bool _registered;

        public static void RegisterFunctions()
        {
            if (_registered) return;
            foreach (Type f in typeof(JetSql).GetNestedTypes(System.Reflection.BindingFlags.NonPublic).Where(x => x.IsSubclassOf(typeof(SqliteFunction))))
                SqliteFunction.RegisterFunction(f);
            _registered = true;
        }

        /// <summary>Is the value date text as this stand-in stores dates?</summary>
        public static bool IsDate(object v)
        {
            DateTime d;
            return v is string && ((string)v).Length == DateFormat.Length && DateTime.TryParseExact((string)v, DateFormat, Inv, DateTimeStyles.None, out d);
        }

        private static double Days(object v) { return IsDate(v) ? ToDate(v).ToOADate() : Convert.ToDouble(v, Inv); }
        private static DateTime ToDate(object v) { return v is string ? ParseDate((string)v) : DateTime.FromOADate(Convert.ToDouble(v)); }
        private static string FromDate(DateTime d) { return d.ToString(DateFormat, Inv); }

        /// <summary>
        /// Jet adds a text operand that reads as a number to a number ('1' + 2 gives 3). Here any
        /// text operand makes the two join as text, so the same sum gives '12'.
        /// </summary>
        [SqliteFunction(Name = "JetAdd", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class JetAdd : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] is DBNull || a[1] is DBNull) return DBNull.Value;
                if (a[0] is long && a[1] is long) return (long)a[0] + (long)a[1];
                if (IsDate(a[0]) || IsDate(a[1])) return FromDate(DateTime.FromOADate(Days(a[0]) + Days(a[1]))); // a date and a time add up
                if (!(a[0] is string) && !(a[1] is string)) return Convert.ToDouble(a[0]) + Convert.ToDouble(a[1]);
                return Convert.ToString(a[0], Inv) + Convert.ToString(a[1], Inv);
            }
        }

        [SqliteFunction(Name = "JetDate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class JetDate : SqliteFunction { public override object Invoke(object[] a) { return FromDate(DateTime.Today); } }

        [SqliteFunction(Name = "Now", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class Now : SqliteFunction { public override object Invoke(object[] a) { return FromDate(DateTime.Now); } }

        [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CStr : SqliteFunction
        {
            /// <summary>
            /// For a date, DateTime.ToString always writes the time part, so a date with no time
            /// still ends in a midnight time here. Jet's CStr leaves a midnight time out and gives
            /// just the date.
            /// </summary>
            public override object Invoke(object[] a) { return a[0] is DBNull ? a[0] : IsDate(a[0]) ? ToDate(a[0]).ToString() : Convert.ToString(a[0]); }
        }

        [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CDate : SqliteFunction { public override object Invoke(object[] a) { return a[0] is DBNull ? a[0] : FromDate(ToDate(a[0])); } }

        [SqliteFunction(Name = "Len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class Len : SqliteFunction
        {
            public override object Invoke(object[] a) { return a[0] is DBNull ? a[0] : a[0] is byte[] ? (((byte[])a[0]).Length + 1) / 2 : Convert.ToString(a[0], Inv).Length; }
        }

        [SqliteFunction(Name = "DateAdd", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[1] is DBNull || a[2] is DBNull) return DBNull.Value;
                DateTime d = ToDate(a[2]);
                int n = Convert.ToInt32(a[1]);
                string u = a[0].ToString().ToLowerInvariant();
                return FromDate(u == "yyyy" ? d.AddYears(n) : u == "q" ? d.AddMonths(3 * n) : u == "m" ? d.AddMonths(n) : u == "ww" ? d.AddDays(7 * n)
                    : u == "h" ? d.AddHours(n) : u == "n" ? d.AddMinutes(n) : u == "s" ? d.AddSeconds(n) : d.AddDays(n)); // d, y and w add days
            }
        }

        /// <summary>
        /// Only three arguments are declared, so a call that passes Jet's optional firstdayofweek
        /// or firstweekofyear fails here. "ww" counts whole 7-day spans, while Jet counts the
        /// Sundays crossed: from a Saturday to the next day Jet gives 1 and this gives 0.
        /// </summary>
        [SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[1] is DBNull || a[2] is DBNull) return DBNull.Value;
                DateTime x = ToDate(a[1]), y = ToDate(a[2]);
                string u = a[0].ToString().ToLowerInvariant();
                return (long)(u == "yyyy" ? y.Year - x.Year : u == "q" ? (y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3
                    : u == "m" ? (y.Year - x.Year) * 12 + y.Month - x.Month
                    : u == "ww" || u == "w" ? (y.Date - x.Date).Days / 7 : u == "h" ? (y - x).TotalHours : u == "n" ? (y - x).TotalMinutes
                    : u == "s" ? (y - x).TotalSeconds : (y.Date - x.Date).Days); // d and y count days
            }
        }
    }
}
