/*
 * Drives the program's start check, menus and dialogs against a Trial database copy made for each
 * test, with the settings profile pointed at that copy. Answering runs an action while a WinForms
 * timer answers or closes every modal window it opens, and it gathers the windows' texts for the
 * tests to search. Dispose removes the backups the start left beside the copy, the test's
 * temporary folder, and the copy itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FENRERA.Configuration;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>
    /// Care of the database on a copy of the Trial template: the start's update of an older
    /// database, the database password, system settings with the automatic backup, and the access log.
    /// </summary>
    public class DatabaseCareTests : IDisposable
    {
        private readonly TrialDatabase _db = new TrialDatabase();
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "DatabaseCareTests " + Guid.NewGuid().ToString("N"));

        public DatabaseCareTests()
        {
            // The program's error display logs through the application the start makes.
            FieldInfo app = typeof(MainForm).Assembly.GetType("Ixbetor.TheraScribe.Program").GetField("theraScribeApp");
            // The field is static, so only the first test creates the application. The string
            // array is wrapped in an object array so that it reaches the constructor as its one
            // argument instead of being spread out as the argument list.
            if (app.GetValue(null) == null) app.SetValue(null, Activator.CreateInstance(app.FieldType, new object[] { new string[0] }));
            Directory.CreateDirectory(_folder);
            // CheckDatabaseAtStart and the main window open the file named here.
            ConfigurationManager.LocalSettingsProfile.SetValue("Database", "MDBLocation", _db.File);
        }

        public void Dispose()
        {
            // Backups taken by the start's update sit beside the database and are named after it.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(_db.File), Path.GetFileName(_db.File) + " Backup *"))
            {
                File.Delete(file);
            }
            Directory.Delete(_folder, true);
            _db.Dispose();
        }

        /// <summary>The database as the step before the newest left it: SessionModality gone (when asked) and DBVersion set back.</summary>
        private static void MakeOneStepOlder(bool dropLastStepTable)
        {
            if (dropLastStepTable)
            {
                // Dropping the table lets the update's last step succeed by creating it again.
                Common.CurrentDataProvider.ExecuteCommand("DROP TABLE SessionModality");
            }
            DatabaseConnect.DatabaseVersion = "2013.03.12.0";
        }

        /// <summary>
        /// Runs action and answers each modal window it opens: a box with a text field gets the
        /// next answer and OK, any other window is closed. Returns the windows' texts.
        /// </summary>
        private static List<string> Answering(Action action, params string[] answers)
        {
            List<string> texts = new List<string>();
            Queue<string> queue = new Queue<string>(answers);
            // A WinForms timer ticks on the UI thread, and a modal dialog's own message loop keeps
            // dispatching its ticks. The handler therefore runs while the action is blocked inside
            // ShowDialog.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The ToList snapshot is needed because closing a form changes
                    // Application.OpenForms while it is being walked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        texts.Add(Ui.MessageText(form) + string.Join("\n", Ui.AllControls(form).Select(c => c.Text)));
                        TextBox box = Ui.AllControls(form).OfType<TextBox>().FirstOrDefault(t => !t.ReadOnly);
                        // Only the first editable text box is filled, so each dialog uses one
                        // answer. The answers are listed one per prompting dialog, in the order
                        // the dialogs appear.
                        if (box != null && queue.Count > 0)
                        {
                            box.Text = queue.Dequeue();
                            // Setting DialogResult on a modal form ends its ShowDialog with OK.
                            form.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Message boxes, and any text prompt once the answers run out, are
                            // closed unanswered.
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        private static void ClickMenu(MainForm form, string menu, string item)
        {
            MenuStrip strip = Ui.AllControls(form).OfType<MenuStrip>().First();
            ToolStripMenuItem top = strip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu);
            // Menu texts keep their & mnemonic marks, so the names passed in must include them.
            top.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == item).PerformClick();
        }

        [Fact]
        public void StartUpdatesADatabaseOneStepOlderAfterABackup()
        {
            MakeOneStepOlder(true);
            // The update first takes a backup, and its notice is the only window shown.
            List<string> texts = Answering(() => Assert.True(MainForm.CheckDatabaseAtStart()));

            Assert.Contains("backup copy", Assert.Single(texts));
            Assert.Equal(DatabaseUpdate.MinimumDBVersion, DatabaseConnect.DatabaseVersion);
            Assert.Equal(0, Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar("SELECT COUNT(*) FROM SessionModality", 0)));
            // The backup is the database as it was before the update.
            string backup = Path.Combine(Path.GetDirectoryName(_db.File), DatabaseBackup.BackupFileName);
            DatabaseConnect.CloseConnection();
            string results;
            Assert.True(DatabaseConnect.ConnectToFile(backup, DatabaseConnect.MDBPassword, out results), results);
            // The backup still carries the version the database had before the update.
            Assert.Equal("2013.03.12.0", DatabaseConnect.DatabaseVersion);
        }

        [Fact]
        public void AFailingUpdateStepReportsItsStatementAndLeavesTheDatabaseUnopened()
        {
            // The last step's table is still there, so creating it fails.
            MakeOneStepOlder(false);
            // With the table still present, the step that creates it fails and the check returns
            // false.
            List<string> texts = Answering(() => Assert.False(MainForm.CheckDatabaseAtStart()));

            Assert.Contains(texts, t => t.Contains("was caused by this statement") && t.Contains("CREATE TABLE SessionModality"));
            Assert.False(DatabaseConnect.ConnectedSuccessfully);
            // A failed update leaves no connection and no current provider.
            Assert.Null(Common.CurrentDataProvider);
        }

        [Fact]
        public void StartWarnsOfADatabaseNearTheSizeLimit()
        {
            string large = Path.Combine(_folder, "large.mdb");
            using (FileStream stream = File.Create(large))
            {
                // 1600 × 1024 × 1024 bytes is 1600 MiB, set without writing any data. That is
                // close to the 2 GB cap on Access files.
                stream.SetLength(1600L * 1024 * 1024);
            }
            ConfigurationManager.LocalSettingsProfile.SetValue("Database", "MDBLocation", large);
            List<string> texts = Answering(() => Assert.True(MainForm.CheckDatabaseAtStart()));

            // The size warning is the only window, and the start still goes on.
            Assert.Contains("size limit", Assert.Single(texts));
        }

        [Fact]
        public void ChangedDatabasePasswordOpensTheFileAndTheOldOneNoLonger()
        {
            MainForm form = new MainForm();
            form.Show();
            // The two answers are the new password and its repeat, one per prompt.
            Answering(() => ClickMenu(form, "&Tools", "Change &Database Password..."), "n3w pass", "n3w pass");
            form.Close();

            DatabaseConnect.CloseConnection();
            string results;
            Assert.False(DatabaseConnect.ConnectToFile(_db.File, Common.DefaultDatabasePassword, out results));
            // The default password no longer opens the file, and MDBPassword now holds the new
            // one.
            Assert.Equal(DatabaseConnect.PasswordInvalid, results);
            Assert.Equal("n3w pass", DatabaseConnect.MDBPassword);
            Assert.True(DatabaseConnect.ConnectToFile(_db.File, DatabaseConnect.MDBPassword, out results), results);
        }

        [Fact]
        public void AWrongOldAdministratorPasswordIsRefused()
        {
            Common.EditionMode = EditionMode.SmallPractice;
            MainForm form = new MainForm();
            form.Show();
            List<string> texts = Answering(() => ClickMenu(form, "&Tools", "Change &Administrator Password..."), "wrong", "new", "new");
            form.Close();
            // EditionMode is static, so Trial is put back for the tests that follow.
            Common.EditionMode = EditionMode.Trial;

            Assert.Contains(texts, t => t.Contains("not correct"));
            // The refused change leaves the old administrator password working.
            Assert.True(DatabaseConnect.IsAdminPassword("admin"));
        }

        [Fact]
        public void SystemSettingsBackupFolderAndFrequencyAreUsedByTheNextClose()
        {
            using (SystemSettings settings = new SystemSettings())
            {
                settings.Show();
                ((CheckBox)settings.Controls["backupEnabledCheck"]).Checked = true;
                ((NumericUpDown)settings.Controls["backupFrequencyNumber"]).Value = 3;
                // The backup goes to the test's own folder.
                settings.Controls["backupFolderText"].Text = _folder;
                ((Button)settings.Controls["_okButton"]).PerformClick();
            }
            Assert.Equal(3, DatabaseBackup.BackupFrequency);

            MainForm form = new MainForm();
            form.Show();
            form.Close();
            // Closing the main window takes the backup into the chosen folder, after which no
            // backup is due.
            Assert.True(File.Exists(Path.Combine(_folder, DatabaseBackup.BackupFileName)));
            Assert.False(DatabaseBackup.TimeForAutomaticBackup);
        }

        [Fact]
        public void AccessLogListsTheScreensThePanesLogged()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", DateTime.Today);
            episode.Save();
            // As an episode pane writes it: a log per opened episode, each visited screen added, saved on leaving.
            AccessLog log = new AccessLog();
            log.EpisodeID = episode.EpisodeID;
            log.WhenAccessed = DateTime.Now;
            log.Provider = "Administrator";
            log.VisitedScreen("Demographics");
            log.VisitedScreen("Sessions");
            // A second visit to the same screen is not listed again.
            log.VisitedScreen("Demographics");
            log.Save();

            using (AccessLogView view = new AccessLogView(episode))
            {
                ListViewItem item = Assert.Single(Ui.AllControls(view).OfType<ListView>().First().Items.Cast<ListViewItem>());
                Assert.Equal("Administrator", item.SubItems[0].Text);
                // Columns 0 and 2 hold the provider and the visited screens, in first-visit order
                // with duplicates dropped.
                Assert.Equal("Demographics, Sessions", item.SubItems[2].Text);
            }
        }
    }
}
