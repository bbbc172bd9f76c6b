// Stand-in for the Jet OLE DB provider ("System.Data.OleDb" over Microsoft.Jet.OLEDB.4.0), which Mono
// cannot supply: a DbProviderFactory with its connection, command, data reader and transaction, handing
// the work on to SQLite through Mono.Data.Sqlite. A database file is an SQLite file that keeps its
// password in the table MSysDatabase. Parameters are Mono.Data.Sqlite's own; the SQL is translated by JetSql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Jet
{
    public sealed class JetProviderFactory : DbProviderFactory
    {
        public static readonly JetProviderFactory Instance = new JetProviderFactory();

        /// <summary>Makes DbProviderFactories.GetFactory("System.Data.OleDb") return this factory.</summary>
        public static void Register()
        {
            DbProviderFactories.GetFactoryClasses(); // builds the provider table
            var table = (DataTable)typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            DataRow row = table.Rows.Find("System.Data.OleDb") ?? table.Rows.Add("OleDb Data Provider", "Jet over SQLite", "System.Data.OleDb", "");
            DataColumn col = table.Columns["AssemblyQualifiedName"];
            col.ReadOnly = false;
            row[col] = typeof(JetProviderFactory).AssemblyQualifiedName;
            col.ReadOnly = true;
        }

        /// <summary>Creates an empty database file, as ADOX's Catalog.Create does.</summary>
        public static void CreateDatabase(string connectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = (string)b["Data Source"];
            if (File.Exists(file)) throw new IOException("Database already exists.");
            using (var db = JetConnection.Sqlite(file))
                JetConnection.Exec(db, "CREATE TABLE MSysDatabase (Password TEXT); INSERT INTO MSysDatabase VALUES (@p1)", Password(b));
        }

        internal static string Password(DbConnectionStringBuilder b)
        {
            object p;
            return b.TryGetValue("Jet OLEDB:Database Password", out p) ? Convert.ToString(p) : "";
        }

        public override DbConnection CreateConnection() { return new JetConnection(); }
        public override DbCommand CreateCommand() { return new JetCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new JetDataAdapter(); }
    }

    /// <summary>
    /// An empty body, so it lacks the OleDbCommand-typed command properties and the RowUpdating and
    /// RowUpdated events that OleDbDataAdapter adds.
    /// </summary>
    public sealed class JetDataAdapter : DbDataAdapter { }

    public sealed class JetConnection : DbConnection
    {
        private SqliteConnection _db;
        private string _connectionString = "";
        internal int Depth; // open transaction levels
        internal readonly List<JetDataReader> Readers = new List<JetDataReader>(); // closed with the connection, as OleDb does

        internal SqliteConnection Db { get { return _db ?? throw new InvalidOperationException("The connection is closed."); } }
        public override string ConnectionString { get { return _connectionString; } set { _connectionString = value ?? ""; } }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return (string)Builder()["Data Source"]; } }
        /// <summary>
        /// A fixed value, given even while the connection is closed, whereas OleDbConnection throws
        /// InvalidOperationException then.
        /// </summary>
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return _db == null ? ConnectionState.Closed : ConnectionState.Open; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        private DbConnectionStringBuilder Builder() { return new DbConnectionStringBuilder { ConnectionString = _connectionString }; }

        public override void Open()
        {
            if (_db != null) throw new InvalidOperationException("The connection is already open.");
            var b = Builder();
            string file = (string)b["Data Source"];
            if (!File.Exists(file)) throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            object mode;
            bool exclusive = b.TryGetValue("Mode", out mode) && Convert.ToString(mode).IndexOf("Exclusive", StringComparison.OrdinalIgnoreCase) >= 0;
            SqliteConnection db = null;
            try
            {
                db = Sqlite(file);
                if (exclusive) Exec(db, "PRAGMA locking_mode = EXCLUSIVE");
                object stored = Exec(db, "SELECT Password FROM MSysDatabase");
                if (Convert.ToString(stored) != JetProviderFactory.Password(b)) throw new JetException("Not a valid password.");
                if (exclusive) Exec(db, "BEGIN EXCLUSIVE; COMMIT"); // the lock stays until Close
            }
            catch (SqliteException ex)
            {
                db?.Dispose();
                bool busy = ex.ErrorCode == SQLiteErrorCode.Busy || ex.ErrorCode == SQLiteErrorCode.Locked;
                throw new JetException(busy ? "Could not use '" + file + "'; file already in use." : "Unrecognized database format '" + file + "'.");
            }
            catch { db?.Dispose(); throw; }
            _db = db;
        }

        public override void Close()
        {
            foreach (JetDataReader reader in Readers.ToArray()) reader.Close();
            if (_db != null) _db.Dispose();
            _db = null;
            Depth = 0;
        }

        /// <summary>
        /// Ignores the isolation level. A call made while a transaction is open nests as a
        /// savepoint, whereas OleDbConnection throws InvalidOperationException for a parallel
        /// transaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new JetTransaction(this); }
        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        internal static SqliteConnection Sqlite(string file)
        {
            JetSql.RegisterFunctions();
            file = file.Replace('\\', Path.DirectorySeparatorChar); // SQLite takes the path as it is
            // No waiting for a file in use: opening it fails at once.
            var db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 0 }.ConnectionString);
            db.Open();
            return db;
        }

        /// <summary>Runs raw SQLite text.</summary>
        internal static object Exec(SqliteConnection db, string sql, object p1 = null)
        {
            using (var c = db.CreateCommand())
            {
                c.CommandText = sql;
                if (p1 != null) c.Parameters.Add(new SqliteParameter("@p1", p1));
                return c.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Carries only a message, with no Errors collection of provider errors as OleDbException has.
    /// </summary>
    public sealed class JetException : DbException
    {
        public JetException(string message) : base(message) { }
    }

    /// <summary>The outermost level is a transaction, inner levels are savepoints.</summary>
    public sealed class JetTransaction : DbTransaction
    {
        private readonly JetConnection _connection;
        private readonly int _level;
        private bool _done;

        internal JetTransaction(JetConnection connection)
        {
            _connection = connection;
            _level = connection.Depth + 1;
            JetConnection.Exec(connection.Db, _level == 1 ? "BEGIN" : "SAVEPOINT jet" + _level);
            connection.Depth = _level;
        }

        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override void Commit() { End(_level == 1 ? "COMMIT" : "RELEASE jet" + _level); }
        public override void Rollback() { End(_level == 1 ? "ROLLBACK" : "ROLLBACK TO jet" + _level + "; RELEASE jet" + _level); }

        private void End(string sql)
        {
            if (_done || _connection.Depth != _level) throw new InvalidOperationException("The transaction is not the innermost one open.");
            JetConnection.Exec(_connection.Db, sql);
            _connection.Depth = _level - 1;
            _done = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_done && _connection.State == ConnectionState.Open && _connection.Depth == _level) Rollback();
            base.Dispose(disposing);
        }
    }

    public sealed class JetCommand : DbCommand
    {
        private readonly SqliteCommand _parameters = new SqliteCommand();

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        /// <summary>
        /// Stored but never read, because Build always runs the text as SQL, unlike OleDbCommand,
        /// which also handles StoredProcedure and TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        /// <summary>
        /// Stored but never checked against the connection's open transaction, whereas OleDbCommand
        /// throws InvalidOperationException when the connection has a pending local transaction
        /// that the command was not given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters.Parameters; } }
        /// <summary>
        /// An empty body: a running command is never stopped, unlike OleDbCommand.Cancel, which
        /// asks the provider to stop it.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build()) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand c = Build();
            try { return new JetDataReader(c.ExecuteReader(), c, Owner); }
            catch { c.Dispose(); throw; }
        }

        private JetConnection Owner
        {
            get { return (JetConnection)(Connection ?? Transaction?.Connection) ?? throw new InvalidOperationException("The command has no connection."); }
        }

        /// <summary>Translates the text and binds the values by position, a repeated name sharing one.</summary>
        private SqliteCommand Build()
        {
            int count;
            string sql = JetSql.Translate(CommandText, out count);
            if (count > Parameters.Count) throw new JetException("No value given for one or more required parameters.");
            SqliteCommand c = Owner.Db.CreateCommand();
            c.CommandText = sql;
            c.CommandTimeout = CommandTimeout;
            for (int i = 0; i < count; i++)
                c.Parameters.Add(new SqliteParameter("@p" + (i + 1), JetSql.ToSqlite(Parameters[i])));
            return c;
        }
    }
}
