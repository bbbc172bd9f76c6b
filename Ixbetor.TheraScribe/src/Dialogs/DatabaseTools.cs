/*
 * Lets an administrator connect to the named SQL Server, pick one of its databases, back it up to
 * a chosen file, or restore one of its earlier backups. Connecting replaces _tools and refills the
 * database list. Selecting a database loads its history into _backups and the matching backup
 * list, and every change ends in EnableButtons. Backup and restore both go through Run, which
 * shows a wait cursor, reports success or logs the error, then reloads the history so a new backup
 * appears. The inherited OK button is hidden, leaving Close as the only exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// The databases of one SQL Server, reached with an administrator login (blank for Windows
    /// authentication): back up the selected database to a file, see its earlier backups and restore
    /// one. Backing up runs on the program's current connection, so it needs one.
    /// </summary>
    public class DatabaseTools : OkCancelDialog
    {
        private readonly string _serverName;
        /// <summary>
        /// Null until a connection succeeds. It is replaced only when connecting returns no error,
        /// so a failed attempt keeps the earlier connection.
        /// </summary>
        private SQLServerDatabaseTools _tools;
        /// <summary>
        /// Runs parallel to backupList: item i in the list box describes _backups[i].
        /// restoreButton_Click relies on that to look up a backup by index.
        /// </summary>
        private List<SQLServerDatabaseTools.BackupItem> _backups = new List<SQLServerDatabaseTools.BackupItem>();
        private TextBox adminText = new TextBox();
        private TextBox passwordText = new TextBox();
        private ListBox databaseList = new ListBox();
        private ListBox backupList = new ListBox();
        /// <summary>
        /// Both buttons are assigned in the constructor before the first EnableButtons call, which
        /// reads them.
        /// </summary>
        private Button backupButton;
        private Button restoreButton;

        public DatabaseTools(string serverName)
        {
            _serverName = serverName;
            Text = "Database Tools - " + serverName;
            ClientSize = new Size(520, 330);
            StartPosition = FormStartPosition.CenterParent;
            adminText.Text = "sa";
            adminText.SetBounds(130, 12, 120, 20);
            passwordText.UseSystemPasswordChar = true;
            passwordText.SetBounds(320, 12, 100, 20);
            Button connectButton = NewButton("&Connect", 430, 10, connectButton_Click);
            databaseList.SetBounds(12, 62, 160, 220);
            // Choosing another database reloads its backups, and that reload also refreshes the
            // buttons.
            databaseList.SelectedIndexChanged += delegate { LoadBackups(); };
            backupList.SetBounds(184, 62, 324, 220);
            backupList.SelectedIndexChanged += delegate { EnableButtons(); };
            backupButton = NewButton("&Back Up...", 12, 292, backupButton_Click);
            restoreButton = NewButton("&Restore", 97, 292, restoreButton_Click);
            _okButton.Visible = false;
            _cancelButton.Text = "Close";
            _cancelButton.Location = new Point(433, 292);
            Controls.AddRange(new Control[] { Caption("Administrator login", 12, 15), adminText, Caption("Password", 258, 15), passwordText, connectButton,
                Caption("Databases", 12, 44), databaseList, Caption("Earlier backups", 184, 44), backupList });
            // No database is listed yet, so both buttons start disabled.
            EnableButtons();
        }

        private Button NewButton(string text, int left, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(left, top, 75, 23);
            button.Click += click;
            // The button is added to Controls here, which is why the constructor's AddRange leaves
            // the buttons out.
            Controls.Add(button);
            return button;
        }

        private static Label Caption(string text, int left, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(left, top);
            return label;
        }

        private string SelectedDatabase
        {
            // The list holds only the strings added in connectButton_Click. The value is null
            // while nothing is selected.
            get { return databaseList.SelectedItem as string; }
        }

        private void EnableButtons()
        {
            // Back up also needs the program's current data provider; restore needs only a
            // selected database and a selected backup.
            backupButton.Enabled = SelectedDatabase != null && BLL.Common.CurrentDataProvider != null;
            restoreButton.Enabled = SelectedDatabase != null && backupList.SelectedItem != null;
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            SQLServerDatabaseTools tools = new SQLServerDatabaseTools();
            // Returns null on success or an error message on failure; the new tools object is kept
            // only on success.
            string error = ServerConfigWizard.ConnectAsAdministrator(tools, _serverName, adminText.Text, passwordText.Text);
            if (error != null)
            {
                MessageBox.Show(this, error, Application.ProductName);
                return;
            }
            _tools = tools;
            // Clearing the list removes the selection, so the LoadBackups that follows lists
            // nothing and disables both buttons until a database is picked.
            databaseList.Items.Clear();
            foreach (string database in _tools.DatabaseList())
            {
                databaseList.Items.Add(database);
            }
            LoadBackups();
        }

        private void LoadBackups()
        {
            backupList.Items.Clear();
            // With no database selected the history is an empty list; otherwise it comes from
            // _tools for that database.
            _backups = SelectedDatabase == null ? new List<SQLServerDatabaseTools.BackupItem>() : _tools.PreviousBackups(SelectedDatabase);
            foreach (SQLServerDatabaseTools.BackupItem item in _backups)
            {
                // Each line shows the backup time in short general format, the backup name, and
                // the file in parentheses.
                backupList.Items.Add(item.BackupDateTime.ToString("g") + "  " + item.BackupName + "  (" + item.FileName + ")");
            }
            EnableButtons();
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*";
            // Suggests a file name made of the database name, a space, today's date as yyyy-MM-dd,
            // and ".bak".
            dialog.FileName = SelectedDatabase + " " + DateTime.Now.ToString("yyyy-MM-dd") + ".bak";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The backup is named after the database plus the current time in "g" format, which is
            // the name later shown in the history.
            Run(delegate { _tools.BackupDatabase(SelectedDatabase, SelectedDatabase + " " + DateTime.Now.ToString("g"), dialog.FileName); }, "The backup is made.");
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            // The button is enabled only with a backup selected, so SelectedIndex is valid and
            // indexes the matching entry in _backups.
            SQLServerDatabaseTools.BackupItem item = _backups[backupList.SelectedIndex];
            // Any answer but Yes leaves the database untouched.
            if (MessageBox.Show(this, "Replace all data of " + SelectedDatabase + " with the backup of " + item.BackupDateTime.ToString("g") + "?",
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            // Restores from the file recorded for that backup in the server's history.
            Run(delegate { _tools.RestoreDatabase(SelectedDatabase, item.FileName); }, "The database is restored.");
        }

        private void Run(MethodInvoker action, string done)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                action();
                MessageBox.Show(this, done, Application.ProductName);
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the success message is skipped.
                Common.LogAndDisplayError(ex, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // Reloads after success or failure, so a new backup is listed and the buttons are
            // re-enabled to match.
            LoadBackups();
        }
    }
}
