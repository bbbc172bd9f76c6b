// Stand-in for SQL Server, server side: listens on localhost for TDS clients and keeps the server's
// catalog. Each database is an SQLite file in the data folder; master.db holds the databases and the
// logins (sa with the password given at the start), msdb.db the backup history. Startable in-process
// (new SqlServerStandIn(folder, saPassword).Start(port)) or as a console program (Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Jet;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public sealed class SqlServerStandIn : IDisposable
    {
        private readonly string _folder;
        private readonly object _catalogLock = new object();
        private readonly List<TdsConnection> _connections = new List<TdsConnection>();
        private TcpListener _listener;
        private Thread _accept;

        public const string ServerName = "SQLSTANDIN";

        public SqlServerStandIn(string folder, string saPassword)
        {
            _folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(_folder);
            JetSql.RegisterFunctions();
            // tempdb and model get an empty filename here, so FileOf treats them as missing and
            // USE tempdb or USE model fails with error 911, while SQL Server always has both
            // databases.
            Catalog("CREATE TABLE IF NOT EXISTS sysdatabases (name TEXT COLLATE NOCASE PRIMARY KEY, dbid INTEGER, filename TEXT);" +
                "CREATE TABLE IF NOT EXISTS syslogins (name TEXT COLLATE NOCASE PRIMARY KEY, password TEXT, dbname TEXT);" +
                "CREATE TABLE IF NOT EXISTS sysusers (name TEXT COLLATE NOCASE PRIMARY KEY, role TEXT);" +
                "INSERT OR IGNORE INTO sysdatabases VALUES ('master', 1, @p1), ('tempdb', 2, ''), ('model', 3, ''), ('msdb', 4, @p2);" +
                "INSERT OR REPLACE INTO syslogins VALUES ('sa', @p3, 'master')", Path.Combine(_folder, "master.db"), Path.Combine(_folder, "msdb.db"), saPassword);
            using (SqliteConnection msdb = Sqlite(Path.Combine(_folder, "msdb.db")))
                Exec(msdb, "CREATE TABLE IF NOT EXISTS backupset (backup_set_id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, backup_start_date datetime, " +
                    "database_name TEXT COLLATE NOCASE, media_set_id INTEGER);" +
                    "CREATE TABLE IF NOT EXISTS backupmediafamily (media_set_id INTEGER, physical_device_name TEXT)");
        }

        /// <summary>Listens on 127.0.0.1 (port 0 takes a free one) and gives the port.</summary>
        public int Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            _accept = new Thread(Accept) { IsBackground = true, Name = "SQL stand-in" };
            _accept.Start();
            return ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                var connection = new TdsConnection(this, client);
                lock (_connections) _connections.Add(connection);
                new Thread(() =>
                {
                    connection.Run();
                    lock (_connections) _connections.Remove(connection);
                }) { IsBackground = true }.Start();
            }
        }

        public void Stop()
        {
            if (_listener == null) return;
            _listener.Stop();
            _listener = null;
            _accept.Join();
            TdsConnection[] open;
            lock (_connections) open = _connections.ToArray();
            foreach (TdsConnection c in open) c.Close();
        }

        public void Dispose() { Stop(); }

        // ---- catalog ----

        internal SqliteConnection Open(string file, string database)
        {
            SqliteConnection db = Sqlite(file);
            if (!database.Equals("master", StringComparison.OrdinalIgnoreCase))
                Exec(db, "ATTACH DATABASE @p1 AS master", Path.Combine(_folder, "master.db"));
            if (!database.Equals("msdb", StringComparison.OrdinalIgnoreCase))
                Exec(db, "ATTACH DATABASE @p1 AS msdb", Path.Combine(_folder, "msdb.db"));
            return db;
        }

        internal static SqliteConnection Sqlite(string file)
        {
            var db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 10 }.ConnectionString);
            db.Open();
            return db;
        }

        internal static object Exec(SqliteConnection db, string sql, params object[] values)
        {
            using (SqliteCommand c = db.CreateCommand())
            {
                c.CommandText = sql;
                for (int i = 0; i < values.Length; i++) c.Parameters.Add(new SqliteParameter("@p" + (i + 1), values[i] ?? DBNull.Value));
                return c.ExecuteScalar();
            }
        }

        private object Catalog(string sql, params object[] values)
        {
            lock (_catalogLock)
                using (SqliteConnection master = Sqlite(Path.Combine(_folder, "master.db")))
                    return Exec(master, sql, values);
        }

        internal string FileOf(string database)
        {
            object file = Catalog("SELECT filename FROM sysdatabases WHERE name = @p1", database);
            return string.IsNullOrEmpty(file as string) ? null : (string)file;
        }

        /// <summary>The database's file; a database that does not exist is error 911.</summary>
        internal string RequireFile(string database)
        {
            string file = FileOf(database);
            if (file == null) throw new SqlError(911, 16, "Database '" + database + "' does not exist. Make sure that the name is entered correctly.");
            return file;
        }

        internal string CanonicalName(string database)
        {
            return (string)Catalog("SELECT name FROM sysdatabases WHERE name = @p1", database);
        }

        internal bool CheckLogin(string login, string password, out string defaultDatabase)
        {
            defaultDatabase = (string)Catalog("SELECT dbname FROM syslogins WHERE name = @p1 AND password = @p2", login, password);
            return defaultDatabase != null;
        }

        internal bool LoginExists(string login)
        {
            return Catalog("SELECT name FROM syslogins WHERE name = @p1", login) != null;
        }

        /// <summary>sa opens every database; another login the databases where it is a user.</summary>
        internal bool MayOpen(string login, string database, string file)
        {
            if (login.Equals("sa", StringComparison.OrdinalIgnoreCase)) return true;
            if (database.Equals("master", StringComparison.OrdinalIgnoreCase) || database.Equals("msdb", StringComparison.OrdinalIgnoreCase)) return true;
            // Access is decided by a sysusers row whose name equals the login name. SQL Server
            // maps a login to its database user by SID, so there a user given another name through
            // sp_grantdbaccess @name_in_db still lets the login in; here it does not.
            using (SqliteConnection db = Sqlite(file))
                return Exec(db, "SELECT name FROM sysusers WHERE name = @p1", login) != null;
        }

        internal void CreateDatabase(string name)
        {
            lock (_catalogLock)
            {
                if (Catalog("SELECT name FROM sysdatabases WHERE name = @p1", name) != null)
                    throw new SqlError(1801, 16, "Database '" + name + "' already exists. Choose a different database name.");
                // A new database here is an SQLite file holding only sysusers, while SQL Server
                // builds every new database as a copy of model.
                string file = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".db");
                using (SqliteConnection db = Sqlite(file))
                    Exec(db, "CREATE TABLE sysusers (name TEXT COLLATE NOCASE PRIMARY KEY, role TEXT)");
                Catalog("INSERT INTO sysdatabases VALUES (@p1, (SELECT MAX(dbid) + 1 FROM sysdatabases), @p2)", name, file);
            }
        }

        internal void AddLogin(string login, string password)
        {
            if (LoginExists(login)) throw new SqlError(15025, 16, "The server principal '" + login + "' already exists.");
            Catalog("INSERT INTO syslogins VALUES (@p1, @p2, 'master')", login, password ?? "");
        }

        internal void DropLogin(string login)
        {
            if (!LoginExists(login)) throw new SqlError(15151, 16, "Cannot drop the login '" + login + "', because it does not exist or you do not have permission.");
            Catalog("DELETE FROM syslogins WHERE name = @p1", login);
        }

        internal void DefaultDatabase(string login, string database)
        {
            if (!LoginExists(login)) throw new SqlError(15007, 16, "'" + login + "' is not a valid login or you do not have permission.");
            if (FileOf(database) == null) throw new SqlError(15010, 16, "The database '" + database + "' does not exist. Supply a valid database name.");
            Catalog("UPDATE syslogins SET dbname = @p2 WHERE name = @p1", login, database);
        }

        /// <summary>BACKUP DATABASE … TO DISK: a copy of the file (SQLite's online backup), recorded in msdb.</summary>
        internal void Backup(string database, string disk, string name)
        {
            string file = RequireFile(database);
            string target = disk.Replace('\\', Path.DirectorySeparatorChar);
            // The target is deleted first, so every backup overwrites the file. SQL Server,
            // without INIT, appends a new backup set to the existing media instead. The file
            // written is an SQLite database, not a SQL Server backup.
            try { File.Delete(target); }
            catch (Exception ex) { throw new SqlError(3201, 16, "Cannot open backup device '" + disk + "'. Operating system error: " + ex.Message); }
            using (SqliteConnection source = Sqlite(file))
                Exec(source, "VACUUM main INTO @p1", target);
            using (SqliteConnection msdb = Sqlite(Path.Combine(_folder, "msdb.db")))
            {
                long media = Convert.ToInt64(Exec(msdb, "SELECT IFNULL(MAX(media_set_id), 0) + 1 FROM backupmediafamily"));
                Exec(msdb, "INSERT INTO backupmediafamily VALUES (@p1, @p2); INSERT INTO backupset (name, backup_start_date, database_name, media_set_id) VALUES (@p3, @p4, @p5, @p1)",
                    media, disk, name, JetSql.ToSqlite(DateTime.Now), CanonicalName(database));
            }
        }

        /// <summary>RESTORE DATABASE … FROM DISK: the backup copied over the database, which is made when missing.</summary>
        internal void Restore(string database, string disk)
        {
            string source = disk.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(source))
                throw new SqlError(3201, 16, "Cannot open backup device '" + disk + "'. Operating system error 2(The system cannot find the file specified.).");
            string file = FileOf(database);
            if (file == null)
            {
                CreateDatabase(database);
                file = FileOf(database);
            }
            using (SqliteConnection db = Sqlite(file))
            {
                Exec(db, "ATTACH DATABASE @p1 AS backup", source);
                using (SqliteTransaction t = db.BeginTransaction())
                {
                    // The database's objects replaced by the backup's, in one transaction.
                    foreach (object[] o in Objects(db, "main", "type IN ('table', 'view')"))
                        Exec(db, "DROP " + o[0] + " main.[" + o[1] + "]");
                    List<object[]> tables = Objects(db, "backup", "type = 'table'");
                    foreach (object[] o in tables.Concat(Objects(db, "backup", "type = 'view'")))
                        Exec(db, (string)o[2]);
                    foreach (object[] o in tables)
                        Exec(db, "INSERT INTO main.[" + o[1] + "] SELECT * FROM backup.[" + o[1] + "]");
                    // Only tables, views and indexes come back from the backup. The database's own
                    // triggers go with its dropped tables, and the backup's triggers are not
                    // recreated, while a SQL Server restore brings back every object.
                    foreach (object[] o in Objects(db, "backup", "type = 'index' AND sql IS NOT NULL"))
                        Exec(db, (string)o[2]);
                    if (Exec(db, "SELECT name FROM backup.sqlite_master WHERE name = 'sqlite_sequence'") != null)
                        Exec(db, "DELETE FROM main.sqlite_sequence; INSERT INTO main.sqlite_sequence SELECT * FROM backup.sqlite_sequence");
                    t.Commit();
                }
                Exec(db, "DETACH DATABASE backup");
            }
        }

        private static List<object[]> Objects(SqliteConnection db, string schema, string where)
        {
            var list = new List<object[]>();
            using (SqliteCommand c = db.CreateCommand())
            {
                c.CommandText = "SELECT type, name, sql FROM " + schema + ".sqlite_master WHERE " + where + " AND name NOT LIKE 'sqlite_%' ORDER BY type DESC";
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read()) list.Add(new object[] { r.GetString(0), r.GetString(1), r.IsDBNull(2) ? null : r.GetString(2) });
            }
            return list;
        }

        /// <summary>DBCC SHRINKDATABASE: SQLite's VACUUM on the database file.</summary>
        internal void Shrink(string database)
        {
            using (SqliteConnection db = Sqlite(RequireFile(database))) Exec(db, "VACUUM");
        }
    }
}
