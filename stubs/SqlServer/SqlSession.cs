// Stand-in for SQL Server, engine side: one client's session. Runs T-SQL batches on the SQLite file of
// the current database: the statements of the server itself (USE, CREATE DATABASE, the login and user
// procedures, BACKUP, RESTORE, DBCC SHRINKDATABASE, variables, transactions) here, the rest through the
// Jet stand-in's translation (JetSql), which T-SQL shares brackets, TOP, IsNull and "+" with.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Jet;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Severity;

        public SqlError(int number, byte severity, string message) : base(message)
        {
            Number = number;
            Severity = severity;
        }
    }

    /// <summary>What one statement gave: rows with their columns, or a count of rows touched (-1 for none).</summary>
    public sealed class StatementResult
    {
        public List<Column> Columns;
        public List<object[]> Rows;
        public long Count = -1;
        public int Command;
    }

    public sealed class SqlSession : IDisposable
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Regex TokenRx = new Regex(
            @"\s+|--[^\n]*|/\*.*?\*/|N?'(?:[^']|'')*'|\[(?:[^\]]|\]\])*\]|""[^""]*""|@@?\w+|\d+(?:\.\d+)?|\w+|<=|>=|<>|!=|.",
            RegexOptions.Singleline);
        private static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "yyyy" }, { "yy", "yyyy" }, { "yyyy", "yyyy" }, { "quarter", "q" }, { "qq", "q" }, { "q", "q" },
            { "month", "m" }, { "mm", "m" }, { "m", "m" }, { "day", "d" }, { "dd", "d" }, { "d", "d" }, { "week", "ww" },
            { "wk", "ww" }, { "ww", "ww" }, { "hour", "h" }, { "hh", "h" }, { "minute", "n" }, { "mi", "n" }, { "n", "n" },
            { "second", "s" }, { "ss", "s" }, { "s", "s" }, { "dayofyear", "d" }, { "dy", "d" }, { "y", "d" }
        };

        private readonly SqlServerStandIn _server;
        private readonly string _initialDatabase;
        private SqliteConnection _db;
        private bool _inTransaction;

        public readonly string Login;
        public string Database { get; private set; }

        /// <summary>Logs in: a wrong password or a database the login may not open is refused.</summary>
        public SqlSession(SqlServerStandIn server, string login, string password, string database)
        {
            _server = server;
            Login = login;
            string defaultDatabase;
            if (!server.CheckLogin(login, password, out defaultDatabase))
                throw new SqlError(18456, 14, "Login failed for user '" + login + "'.");
            _initialDatabase = string.IsNullOrEmpty(database) ? defaultDatabase : database;
            Use(_initialDatabase);
        }

        /// <summary>What a pooled connection's reset does: back to the login's database, no transaction.</summary>
        public void Reset()
        {
            if (_inTransaction) Rollback();
            if (!string.Equals(Database, _initialDatabase, StringComparison.OrdinalIgnoreCase)) Use(_initialDatabase);
        }

        public void Dispose()
        {
            if (_db != null) _db.Dispose();
            _db = null;
        }

        public void Begin()
        {
            // SQL Server nests BEGIN TRANSACTION by raising @@TRANCOUNT, and only the outermost
            // COMMIT commits. Here a second BEGIN is refused with error 50000.
            if (_inTransaction) throw new SqlError(50000, 16, "A transaction is already open on this session.");
            Raw("BEGIN");
            _inTransaction = true;
        }

        public void Commit()
        {
            if (!_inTransaction) throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Raw("COMMIT");
            _inTransaction = false;
        }

        public void Rollback()
        {
            if (!_inTransaction) throw new SqlError(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            Raw("ROLLBACK");
            _inTransaction = false;
        }

        /// <summary>Runs a batch statement by statement; the results so far stay in results when one fails.</summary>
        public void Execute(string batch, Dictionary<string, object> variables, List<StatementResult> results)
        {
            foreach (List<string> statement in Statements(Tokenize(batch)))
            {
                // The first failing statement ends the whole batch. In SQL Server a
                // statement-level error, such as a constraint violation, lets the following
                // statements of the batch still run.
                try
                {
                    StatementResult r = Run(statement, variables);
                    if (r != null) results.Add(r);
                }
                catch (SqliteException ex)
                {
                    throw Translate(ex);
                }
            }
        }

        private static SqlError Translate(SqliteException ex)
        {
            string text = ex.Message.Replace("\r", "").Split('\n').Last();
            Match m = Regex.Match(text, "no such table: (?:\\w+\\.)?(\\w+)");
            if (m.Success) return new SqlError(208, 16, "Invalid object name '" + m.Groups[1].Value + "'.");
            m = Regex.Match(text, "no such column: (\\S+)");
            if (m.Success) return new SqlError(207, 16, "Invalid column name '" + m.Groups[1].Value + "'.");
            if (ex.ErrorCode == SQLiteErrorCode.Busy || ex.ErrorCode == SQLiteErrorCode.Locked)
                return new SqlError(1222, 16, "Lock request time out period exceeded.");
            // Every other SQLite error, constraint violations included, becomes error 102 carrying
            // SQLite's text. SQL Server gives its own numbers there, such as 2627 for a duplicate
            // key and 547 for a foreign key conflict.
            return new SqlError(102, 15, text);
        }

        private StatementResult Run(List<string> t, Dictionary<string, object> variables)
        {
            string verb = t[0].ToUpperInvariant();
            string second = t.Count > 1 ? t[1].ToUpperInvariant() : "";
            switch (verb)
            {
                case "USE":
                    Use(Name(t[1]));
                    return null;
                case "EXEC":
                case "EXECUTE":
                    Procedure(Name(t[1]), Arguments(t, 2, variables));
                    return null;
                case "BACKUP":
                case "RESTORE":
                    {
                        string database = Name(t[2]);
                        int disk = t.FindIndex(x => x.Equals("DISK", StringComparison.OrdinalIgnoreCase));
                        string file = (string)Literal(t[disk + 2], variables);
                        int name = t.FindIndex(disk, x => x.Equals("NAME", StringComparison.OrdinalIgnoreCase));
                        // Of the WITH options only NAME is read; INIT, FORMAT, REPLACE, MOVE and
                        // the rest are ignored.
                        if (verb == "BACKUP") _server.Backup(database, file, name < 0 ? null : (string)Literal(t[name + 2], variables));
                        else _server.Restore(database, file);
                        return null;
                    }
                case "DBCC":
                    if (second != "SHRINKDATABASE") throw new SqlError(2526, 16, "Incorrect DBCC statement. Check the documentation for the correct DBCC syntax and options.");
                    // Only the database name after the opening parenthesis is read;
                    // SHRINKDATABASE's target percentage and options are ignored.
                    _server.Shrink((string)Literal(t[3], variables));
                    return null;
                case "DECLARE":
                    for (int i = 1; i < t.Count; i++)
                        if (t[i].StartsWith("@", StringComparison.Ordinal) && (i == 1 || t[i - 1] == ",")) variables[t[i]] = DBNull.Value;
                    return null;
                // Any statement that begins with BEGIN opens a transaction here, including a BEGIN
                // … END block or BEGIN TRY.
                case "BEGIN":
                    Begin();
                    return null;
                case "COMMIT":
                    Commit();
                    return null;
                case "ROLLBACK":
                    Rollback();
                    return null;
                case "SET":
                    // SET @variable = expression; the session options (NOCOUNT, IDENTITY_INSERT: SQLite takes
                    // given keys anyway) change nothing here.
                    if (t[1].StartsWith("@", StringComparison.Ordinal))
                    {
                        StatementResult value = Query(new[] { "SELECT" }.Concat(t.Skip(3)).ToList(), variables);
                        variables[t[1]] = value.Rows.Count > 0 ? value.Rows[0][0] : DBNull.Value;
                    }
                    return null;
                case "CREATE":
                    if (second == "DATABASE")
                    {
                        _server.CreateDatabase(Name(t[2]));
                        return null;
                    }
                    break;
            }
            return Query(t, variables);
        }

        /// <summary>A statement for SQLite: rows for a SELECT, else the count of rows touched.</summary>
        private StatementResult Query(List<string> t, Dictionary<string, object> variables)
        {
            List<string> names;
            t = new List<string>(t);
            for (int i = 0; i + 2 < t.Count; i++)
                if (t[i + 1] == "." && Name(t[i + 2]).Equals("dbo", StringComparison.OrdinalIgnoreCase) && Name(t[i]).Equals(Database, StringComparison.OrdinalIgnoreCase))
                    t[i] = "main"; // the current database named in a three-part name
            string sql = JetSql.Translate(string.Join(" ", Rewrite(t)), out names);
            using (SqliteCommand c = _db.CreateCommand())
            {
                c.CommandText = sql;
                for (int i = 0; i < names.Count; i++)
                {
                    object v;
                    if (!variables.TryGetValue(names[i], out v)) throw new SqlError(137, 15, "Must declare the scalar variable \"" + names[i] + "\".");
                    c.Parameters.Add(new SqliteParameter("@p" + (i + 1), JetSql.ToSqlite(v)));
                }
                string verb = t[0].ToUpperInvariant();
                if (verb == "SELECT")
                    using (SqliteDataReader r = c.ExecuteReader()) return Rows(r);
                int count = c.ExecuteNonQuery();
                int command = verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0;
                return new StatementResult { Count = command == 0 ? -1 : count, Command = command };
            }
        }

        /// <summary>The T-SQL that the Jet dialect lacks, in its SQLite or Jet form.</summary>
        private static List<string> Rewrite(List<string> t)
        {
            var r = new List<string>();
            for (int i = 0; i < t.Count; i++)
            {
                string x = t[i], u = x.ToUpperInvariant();
                bool call = i + 1 < t.Count && t[i + 1] == "(";
                if ((u == "DBO" || u == "[DBO]") && i + 1 < t.Count && t[i + 1] == "." && (i == 0 || t[i - 1] == "." || t[i - 1] != ")"))
                {
                    i++; // dbo. names the one schema there is
                    continue;
                }
                if (u == "SCOPE_IDENTITY" && call) r.Add("last_insert_rowid");
                else if (u == "GETDATE" && call) r.Add("Now");
                else if (u == "DATALENGTH" && call) r.Add("length");
                else if (u == "CONVERT" && call)
                {
                    // CONVERT(type, expression[, style]) as SQLite's CAST; dates through the Jet stand-in's CDate.
                    int close = JetSql.Match(t, i + 1);
                    List<List<string>> args = JetSql.Split(t, i + 2, close);
                    string type = args[0][0].Trim('[', ']').ToUpperInvariant();
                    // CONVERT's style argument is dropped, so CONVERT(varchar, somedate, 112) does
                    // not give the formatted text that SQL Server gives.
                    List<string> value = Rewrite(args[1]);
                    if (type.Contains("DATE") || type.Contains("TIME")) r.AddRange(new[] { "CDate", "(" }.Concat(value).Concat(new[] { ")" }));
                    else
                    {
                        string to = type.Contains("CHAR") || type.Contains("TEXT") ? "TEXT" : type.Contains("INT") || type == "BIT" ? "INTEGER" : "REAL";
                        r.AddRange(new[] { "CAST", "(" }.Concat(value).Concat(new[] { "AS", to, ")" }));
                    }
                    i = close;
                }
                else if (u == "IDENT_CURRENT" && call)
                {
                    r.AddRange(new[] { "(", "SELECT", "seq", "FROM", "sqlite_sequence", "WHERE", "name", "=", t[i + 2], ")" });
                    i += 3;
                }
                else if ((u == "DATEADD" || u == "DATEDIFF") && call && DateParts.ContainsKey(t[i + 2]))
                {
                    r.AddRange(new[] { x, "(", "'" + DateParts[t[i + 2]] + "'" });
                    i += 2;
                }
                else if (u == "TOP" && call && i + 3 < t.Count && t[i + 3] == ")")
                {
                    r.AddRange(new[] { x, t[i + 2] });
                    i += 3;
                }
                else r.Add(x);
            }
            return r;
        }

        /// <summary>All rows at once, each column typed by its declared type or, for an expression, by its values.</summary>
        private static StatementResult Rows(SqliteDataReader r)
        {
            int n = r.FieldCount;
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                r.GetValues(row);
                rows.Add(row);
            }
            var columns = new List<Column>();
            for (int i = 0; i < n; i++)
            {
                Type declared = JetSql.ClrType(r.GetDataTypeName(i) ?? "");
                Kind kind = declared != null ? KindOf(declared) : KindOf(rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList());
                columns.Add(new Column { Name = r.GetName(i), Kind = kind });
                foreach (object[] row in rows) row[i] = Value(row[i], kind);
            }
            return new StatementResult { Columns = columns, Rows = rows, Count = rows.Count, Command = 0xC1 };
        }

        private static Kind KindOf(Type t)
        {
            if (t == typeof(int)) return Kind.Int;
            if (t == typeof(short)) return Kind.SmallInt;
            if (t == typeof(byte)) return Kind.TinyInt;
            if (t == typeof(bool)) return Kind.Bit;
            if (t == typeof(decimal)) return Kind.Money;
            if (t == typeof(double)) return Kind.Float;
            if (t == typeof(float)) return Kind.Real;
            if (t == typeof(DateTime)) return Kind.DateTime;
            if (t == typeof(Guid)) return Kind.Guid;
            return t == typeof(byte[]) ? Kind.VarBinary : Kind.NVarChar;
        }

        private static Kind KindOf(List<object> values)
        {
            if (values.Count == 0) return Kind.Int;
            if (values.All(v => v is long)) return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? Kind.Int : Kind.BigInt;
            if (values.All(v => v is long || v is double)) return Kind.Float;
            if (values.All(v => v is byte[])) return Kind.VarBinary;
            if (values.All(JetSql.IsDate)) return Kind.DateTime;
            return Kind.NVarChar;
        }

        /// <summary>A stored SQLite value as the CLR value of its column's kind.</summary>
        private static object Value(object v, Kind kind)
        {
            if (v is DBNull) return v;
            switch (kind)
            {
                case Kind.Guid: return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
                case Kind.DateTime:
                    if (v is DateTime) return v;
                    if (v is string)
                    {
                        DateTime d;
                        return DateTime.TryParseExact((string)v, JetSql.DateFormat, Inv, DateTimeStyles.None, out d) ? d : DateTime.Parse((string)v, Inv);
                    }
                    return DateTime.FromOADate(Convert.ToDouble(v));
                case Kind.NVarChar: return v is DateTime ? ((DateTime)v).ToString(JetSql.DateFormat, Inv) : Convert.ToString(v, Inv);
                case Kind.VarBinary: return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                case Kind.Bit: return v is bool ? v : v is string ? bool.Parse((string)v) : Convert.ToInt64(v) != 0;
                default: return v;
            }
        }

        private void Use(string database)
        {
            string file = _server.RequireFile(database);
            if (!_server.MayOpen(Login, database, file))
                throw new SqlError(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            SqliteConnection db = _server.Open(file, database);
            // The old connection is closed here, so a transaction open at USE ends without its
            // changes being committed. In SQL Server the transaction carries on across USE.
            Dispose();
            _db = db;
            _inTransaction = false;
            Database = _server.CanonicalName(database);
        }

        private void Raw(string sql)
        {
            SqlServerStandIn.Exec(_db, sql);
        }

        /// <summary>The login and user procedures the server offers, on the current database's users.</summary>
        private void Procedure(string name, Dictionary<string, object> a)
        {
            Func<string, int, string> arg = (key, position) =>
            {
                object v;
                if (!a.TryGetValue(key, out v) && !a.TryGetValue("#" + position, out v))
                    throw new SqlError(201, 16, "Procedure or function '" + name + "' expects parameter '" + key + "', which was not supplied.");
                return v is DBNull ? null : Convert.ToString(v, Inv);
            };
            switch (name.ToLowerInvariant())
            {
                // sp_addlogin's third parameter, @defdb, is ignored; the new login's default
                // database is always master.
                case "sp_addlogin": _server.AddLogin(arg("@loginame", 0), arg("@passwd", 1)); break;
                case "sp_droplogin": _server.DropLogin(arg("@loginame", 0)); break;
                case "sp_defaultdb": _server.DefaultDatabase(arg("@loginame", 0), arg("@defdb", 1)); break;
                case "sp_grantdbaccess":
                    {
                        string login = arg("@loginame", 0);
                        if (!_server.LoginExists(login)) throw new SqlError(15007, 16, "'" + login + "' is not a valid login or you do not have permission.");
                        string user = a.ContainsKey("@name_in_db") || a.ContainsKey("#1") ? arg("@name_in_db", 1) : login;
                        if (UserRole(user) != null) throw new SqlError(15023, 16, "User, group, or role '" + user + "' already exists in the current database.");
                        SqlServerStandIn.Exec(_db, "INSERT INTO main.sysusers (name, role) VALUES (@p1, '')", user);
                        break;
                    }
                case "sp_revokedbaccess":
                case "sp_dropuser":
                    {
                        string user = arg("@name_in_db", 0);
                        if (UserRole(user) == null) throw new SqlError(15008, 16, "User '" + user + "' does not exist in the current database.");
                        SqlServerStandIn.Exec(_db, "DELETE FROM main.sysusers WHERE name = @p1", user);
                        break;
                    }
                case "sp_addrolemember":
                case "sp_droprolemember":
                    {
                        string role = arg("@rolename", 0), user = arg("@membername", 1);
                        if (UserRole(user) == null) throw new SqlError(15410, 11, "User or role '" + user + "' does not exist in this database.");
                        // Each user keeps a single role. Adding a second role replaces the first,
                        // sp_droprolemember clears the role whichever role is named, and the
                        // role's existence is never checked. SQL Server keeps many roles per user
                        // and refuses an unknown role.
                        SqlServerStandIn.Exec(_db, "UPDATE main.sysusers SET role = @p2 WHERE name = @p1", user, name.ToLowerInvariant() == "sp_addrolemember" ? role : "");
                        break;
                    }
                default:
                    throw new SqlError(2812, 16, "Could not find stored procedure '" + name + "'.");
            }
        }

        private string UserRole(string user)
        {
            object v = SqlServerStandIn.Exec(_db, "SELECT role FROM main.sysusers WHERE name = @p1", user);
            return v == null ? null : Convert.ToString(v);
        }

        /// <summary>EXEC's arguments: "@name = value" by name, plain values as "#0", "#1" … by position.</summary>
        private static Dictionary<string, object> Arguments(List<string> t, int start, Dictionary<string, object> variables)
        {
            var a = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int position = 0;
            for (int i = start; i < t.Count; i++)
            {
                if (t[i] == ",") continue;
                if (i + 2 < t.Count && t[i].StartsWith("@", StringComparison.Ordinal) && t[i + 1] == "=")
                {
                    a[t[i]] = Literal(t[i + 2], variables);
                    i += 2;
                }
                else a["#" + position] = Literal(t[i], variables);
                position++;
            }
            return a;
        }

        private static object Literal(string token, Dictionary<string, object> variables)
        {
            if (token.StartsWith("'", StringComparison.Ordinal)) return token.Substring(1, token.Length - 2).Replace("''", "'");
            if (token.StartsWith("@", StringComparison.Ordinal))
            {
                object v;
                if (variables.TryGetValue(token, out v)) return v;
                throw new SqlError(137, 15, "Must declare the scalar variable \"" + token + "\".");
            }
            if (token.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            return token.Length > 0 && char.IsDigit(token[0]) ? (object)decimal.Parse(token, Inv) : Name(token);
        }

        /// <summary>A name without its brackets or quotes.</summary>
        private static string Name(string token)
        {
            if (token.StartsWith("[", StringComparison.Ordinal)) return token.Substring(1, token.Length - 2).Replace("]]", "]");
            if (token.StartsWith("\"", StringComparison.Ordinal) || token.StartsWith("'", StringComparison.Ordinal)) return token.Substring(1, token.Length - 2);
            return token;
        }

        private static List<string> Tokenize(string sql)
        {
            var t = new List<string>();
            foreach (Match m in TokenRx.Matches(sql))
            {
                string x = m.Value;
                if (char.IsWhiteSpace(x[0]) || x.StartsWith("--", StringComparison.Ordinal) || x.StartsWith("/*", StringComparison.Ordinal)) continue;
                t.Add(x.Length > 2 && (x[0] == 'N' || x[0] == 'n') && x[1] == '\'' ? x.Substring(1) : x);
            }
            return t;
        }

        /// <summary>
        /// A batch's statements: they end at semicolons, or where a word that begins a statement stands
        /// outside parentheses and outside the statement it would continue (INSERT … SELECT, UPDATE … SET,
        /// UNION SELECT, CREATE VIEW … AS SELECT, ALTER TABLE … DROP).
        /// </summary>
        private static List<List<string>> Statements(List<string> t)
        {
            var all = new List<List<string>>();
            var current = new List<string>();
            int depth = 0;
            foreach (string x in t)
            {
                string u = x.ToUpperInvariant();
                if (x == ";" && depth == 0)
                {
                    if (current.Count > 0) all.Add(current);
                    current = new List<string>();
                    continue;
                }
                if (current.Count > 0 && depth == 0 && Begins(current, u))
                {
                    all.Add(current);
                    current = new List<string>();
                }
                depth += x == "(" ? 1 : x == ")" ? -1 : 0;
                current.Add(x);
            }
            if (current.Count > 0) all.Add(current);
            return all;
        }

        private static bool Begins(List<string> current, string u)
        {
            string first = current[0].ToUpperInvariant(), before = current[current.Count - 1].ToUpperInvariant();
            switch (u)
            {
                case "USE": case "EXEC": case "EXECUTE": case "DECLARE": case "BACKUP": case "RESTORE": case "DBCC":
                case "COMMIT": case "BEGIN": case "CREATE":
                    return true;
                case "ROLLBACK":
                    return before != "ON";
                case "DROP":
                    return first != "ALTER";
                case "ALTER": case "INSERT": case "DELETE":
                    return true;
                case "UPDATE":
                    return before != "FOR";
                case "SET":
                    return !(first == "UPDATE" && !current.Any(x => x.Equals("SET", StringComparison.OrdinalIgnoreCase)));
                case "SELECT":
                    return first != "INSERT" && first != "CREATE" && before != "UNION" && before != "ALL" && before != "EXCEPT" && before != "INTERSECT";
                default:
                    return false;
            }
        }
    }
}
