/*
 * Runs the Enterprise edition against a SQL Server that each test instance starts locally in its
 * own temp folder. The constructor starts the server, connects as administrator, creates the
 * Practice database with its login and loads TS5Empty.dat into it. Tests then connect as the new
 * login through DatabaseConnect, as the program does, and check login errors, saved data, backup
 * and restore, the connection dialog and bracketed names. Dispose undoes the setup step by step,
 * and the shared static state in Common, DatabaseConnect and ConfigurationManager is why
 * AssemblyInfo turns off test parallelization.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENRERA.Configuration;
using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Enterprise edition (set here, as only a test may) on the SQL Server stand-in, started on a
    /// free localhost port: the server configuration's steps make a database and its login, then
    /// DatabaseConnect connects to it as the connection dialog does.
    /// </summary>
    public class SqlServerTests : IDisposable
    {
        /// <summary>
        /// The wrong-password test rebuilds its expected error text from Login, so the two must
        /// agree.
        /// </summary>
        private const string Database = "Practice", Login = "PracticeUser", Password = "Pw-4711";
        /// <summary>
        /// Holds the server's files and the backup file, all removed in Dispose.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can restore it; the unique name set below gives each test its own local
        /// settings profile.
        /// </summary>
        private readonly string _savedAppName = ConfigurationManager.AppName;
        private readonly SqlServer.SqlServerStandIn _server;
        private readonly string _serverName;
        private readonly SQLServerDatabaseTools _tools = new SQLServerDatabaseTools();

        public SqlServerTests()
        {
            ConfigurationManager.AppName = "Tests " + Guid.NewGuid().ToString("N");
            _server = new SqlServer.SqlServerStandIn(_folder, "Sa-Secret1");
            // Start(0) returns the port it picked; "host,port" is the server-name form SQL Server
            // clients accept.
            _serverName = "127.0.0.1," + _server.Start(0);
            Jet.JetProviderFactory.Register();
            // Created once and reused by every later test class that sets up a connection.
            if (DatabaseConnect.TS5Application == null) DatabaseConnect.TS5Application = new WindowsFormsApplicationBase();
            // Drops any connection an earlier test left before the edition and provider are reset.
            DatabaseConnect.CloseConnection();
            Common.EditionMode = EditionMode.Enterprise;
            Common.CurrentProvider = null;

            string error;
            Assert.True(_tools.ConnectToServer(_serverName, "sa", "Sa-Secret1", out error), error);
            _tools.CreateDatabase(Database);
            _tools.CreateLogin(Database, Login, Password);
            // Loads the schema and seed rows into the new database, so it holds the same tables as
            // a new file database.
            _tools.PopulateData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TS5Empty.dat"));
        }

        public void Dispose()
        {
            DatabaseConnect.CloseConnection();
            Common.EditionMode = EditionMode.Trial;
            // Pooled connections stay open after Close, so they are cleared before the server
            // stops and its folder is deleted.
            SqlConnection.ClearAllPools();
            _server.Stop();
            Directory.Delete(_folder, true);
            // The settings folder is found from the profile file's path, which depends on the
            // unique AppName.
            string settings = Path.GetDirectoryName(ConfigurationManager.LocalSettingsProfile.FileName);
            if (Directory.Exists(settings)) Directory.Delete(settings, true);
            ConfigurationManager.AppName = _savedAppName;
        }

        /// <summary>A client "Ann" with an episode and one session of 5 March 2024, saved.</summary>
        private static Episode SaveEpisode(string lastName)
        {
            // Builds its objects without a connection of its own, so Save writes to whichever
            // database DatabaseConnect currently holds.
            Episode episode = TrialDatabase.NewEpisode(lastName, new DateTime(2024, 3, 4));
            episode.Sessions.Add(new Session { StartDateTime = new DateTime(2024, 3, 5, 9, 0, 0), EndDateTime = new DateTime(2024, 3, 5, 9, 50, 0), PsychotherapyNotes = "First visit." });
            episode.Save();
            return episode;
        }

        [Fact]
        public void ConnectToServerTakesTheNewLoginAndRefusesAWrongPassword()
        {
            string error;
            Assert.False(DatabaseConnect.ConnectToServer(_serverName, Database, Login, "wrong", out error));
            // The error starts with the server's login failure and ends with the program's hint
            // about an unconfigured database.
            Assert.StartsWith("Login failed for user '" + Login + "'.", error);
            Assert.EndsWith("This may be because the database was not configured on the specified server.", error);

            Assert.True(DatabaseConnect.ConnectToServer(_serverName, Database, Login, Password, out error), error);
            Assert.IsType<SqlDataProvider>(Common.CurrentDataProvider);
            // A freshly populated database reports exactly the minimum version the program
            // accepts.
            Assert.Equal(DatabaseUpdate.MinimumDBVersion, DatabaseConnect.DatabaseVersion);
        }

        [Fact]
        public void AClientWithEpisodeAndSessionIsSavedAndReadBackOnTheServer()
        {
            string error;
            Assert.True(DatabaseConnect.ConnectToServer(_serverName, Database, Login, Password, out error), error);
            Provider provider;
            // Signs in as the seeded administrator before any episode is saved.
            Assert.True(DatabaseConnect.Login("admin", "admin", out provider));

            Episode episode = SaveEpisode("Lee");
            Episode read = Episode.GetByID(episode.EpisodeID);
            Assert.Equal(episode.Patient.PatientID, read.Patient.PatientID);
            Assert.Equal(new[] { "Ann", "Lee" }, new[] { read.FirstName, read.LastName });
            Assert.Equal(episode.TreatmentStartDate, read.TreatmentStartDate);
            Session session = Assert.Single(read.Sessions);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 50, 0), session.EndDateTime);
            Assert.Equal("First visit.", session.PsychotherapyNotes);
        }

        [Fact]
        public void RestoreGivesBackTheDataOfTheBackup()
        {
            string error, file = Path.Combine(_folder, "practice.bak");
            Assert.True(DatabaseConnect.ConnectToServer(_serverName, Database, Login, Password, out error), error);
            // The backup is taken while Episode is still empty, so restoring it must take the
            // count from one back to zero.
            _tools.BackupDatabase(Database, "Before Lee", file);
            SaveEpisode("Lee");
            Assert.Equal(1, Common.CurrentDataProvider.ExecuteScalar("SELECT COUNT(*) FROM Episode"));

            _tools.RestoreDatabase(Database, file);
            Assert.Equal(0, Common.CurrentDataProvider.ExecuteScalar("SELECT COUNT(*) FROM Episode"));
            // Assert.Single also proves the restore did not add a second history entry.
            SQLServerDatabaseTools.BackupItem backup = Assert.Single(_tools.PreviousBackups(Database));
            Assert.Equal(new[] { "Before Lee", file }, new[] { backup.BackupName, backup.FileName });
        }

        [Fact]
        public void DatabaseConnectionWhileConnectedTellsWhyTheTypedDatabaseFailsAndKeepsTheOpenOne()
        {
            string error, message = null;
            Assert.True(DatabaseConnect.ConnectToServer(_serverName, Database, Login, Password, out error), error);
            SaveEpisode("Lee");
            // Stores the current connection in local settings so the dialog opens filled with it.
            foreach (string[] entry in new[] { new[] { "ServerName", _serverName }, new[] { "DatabaseName", Database }, new[] { "SQLLoginAccount", Login }, new[] { "SQLLoginPassword", Password } })
                ConfigurationManager.LocalSettingsProfile.SetValue("Database", entry[0], entry[1]);
            using (Ixbetor.TheraScribe.MainForm form = new Ixbetor.TheraScribe.MainForm())
            {
                form.Show();
                ToolStripMenuItem file = Ui.AllControls(form).OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().First(m => m.Text == "&File");
                // Waits for the connection dialog type only; inside, pressing accept opens a
                // message box that the nested WithDialog reads and closes.
                Ui.WithDialog<DatabaseConnectionSQLServer>(() => file.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "&Database Connection...").PerformClick(), dialog =>
                {
                    Ui.Find<TextBox>(dialog, "databaseText").Text = "Nowhere";
                    message = Ui.WithDialog(((Button)dialog.AcceptButton).PerformClick, box => box.Close());
                    dialog.Close();
                });
                form.Close();
            }
            // A failed connect must leave the saved settings and the open connection with its one
            // episode untouched.
            Assert.StartsWith("Database 'Nowhere' does not exist.", message);
            Assert.Equal(Database, ConfigurationManager.LocalSettingsProfile.GetValue("Database", "DatabaseName", ""));
            Assert.Equal(1, Common.CurrentDataProvider.ExecuteScalar("SELECT COUNT(*) FROM Episode"));
        }

        [Fact]
        public void ADatabaseNameWithABracketIsCreatedUnderThatName()
        {
            // The closing bracket must be escaped in the quoted identifier; DatabaseExists looks
            // the name up unescaped.
            _tools.CreateDatabase("North]Practice");
            Assert.True(_tools.DatabaseExists("North]Practice"));
        }
    }
}
