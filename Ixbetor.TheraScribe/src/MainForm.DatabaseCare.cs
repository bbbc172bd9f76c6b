using System;
using System.IO;
using System.Windows.Forms;
using FENRERA.Configuration;
using Ixbetor.Common.Dialogs;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe
{
    /// <summary>
    /// Care of the database: the update of an older database and the size warning at the start,
    /// manual backup, system settings, the database and administrator passwords, the access log
    /// and deactivation.
    /// </summary>
    public partial class MainForm
    {
        partial void AddDatabaseCareMenus()
        {
            // The manual backup copies the database file, so it is offered for a file database only.
            if (BLL.Common.DatabaseType == DatabaseType.Access)
            {
                AddMenuItem("&Tools", "&Backup Database...", null, BackupDatabase, false);
            }
            AddMenuItem("&Tools", "System &Settings...", null, delegate { using (SystemSettings settings = new SystemSettings()) { settings.ShowDialog(this); } }, false);
            AddMenuItem("&Tools", "Change &Database Password...", null, ChangeDatabasePassword, false);
            AddMenuItem("&Tools", "Change &Administrator Password...", null, ChangeAdministratorPassword, false);
            AddMenuItem("&Tools", "Access &Log...", null, ShowAccessLog, false);
            // Deactivating removes the licence, so it is offered only while one is in force.
            if (BLL.Common.EditionMode != EditionMode.Trial)
            {
                AddMenuItem("&Help", "&Deactivate...", null, Deactivate, false);
            }
        }

        /// <summary>
        /// Run by the start once connected. An older database is updated after a backup copy of its
        /// file is made next to it; when the update fails the error is shown, the connection is
        /// closed and false is returned. Then a database near the file size limit is warned of.
        /// </summary>
        public static bool CheckDatabaseAtStart()
        {
            if (DatabaseUpdate.UpdateRequired)
            {
                // The backup copies the database file, so a server database is updated without one.
                string backupFile = null;
                if (BLL.Common.DatabaseType == DatabaseType.Access)
                {
                    string databaseFile = ConfigurationManager.LocalSettingsProfile.GetValue("Database", "MDBLocation", "");
                    backupFile = Path.Combine(Path.GetDirectoryName(databaseFile), DatabaseBackup.BackupFileName);
                }
                MessageBox.Show("Your database must be updated to work with this version of " + Application.ProductName + "." +
                    (backupFile == null ? "" : " A backup copy will first be saved as " + backupFile + "."), Application.ProductName);
                try
                {
                    if (backupFile != null)
                    {
                        DatabaseBackup.DoBackup(backupFile);
                    }
                    DatabaseUpdate.UpdateDatabase();
                }
                catch (Exception ex)
                {
                    Common.LogAndDisplayError(ex, "Your database could not be updated, so it was not opened." +
                        (backupFile == null ? "" : " The backup copy is " + backupFile + "."));
                    DatabaseConnect.CloseConnection();
                    return false;
                }
            }
            if (BLL.Common.DatabaseApproachingSizeLimit)
            {
                MessageBox.Show("Your database file is approaching its size limit of 2 GB.", Application.ProductName);
            }
            return true;
        }

        private void BackupDatabase(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Backup Database";
                dialog.Filter = "Database files (*.mdb)|*.mdb|All files (*.*)|*.*";
                dialog.FileName = DatabaseBackup.BackupFileName;
                dialog.InitialDirectory = DatabaseBackup.BackupFolder;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // DoBackup closes the connection for the copy; the next query opens it again.
                    DatabaseBackup.DoBackup(dialog.FileName);
                    MessageBox.Show(this, "The database was backed up to " + dialog.FileName + ".", Application.ProductName);
                }
                catch (Exception ex)
                {
                    Common.LogAndDisplayError(ex, "The database could not be backed up.");
                }
            }
        }

        private bool AdministratorCheck()
        {
            if (BLL.Common.CurrentProviderSecurityLevel != SecurityLevel.Administrator)
            {
                MessageBox.Show(this, "Only an administrator can change this.", Application.ProductName);
                return false;
            }
            return true;
        }

        private void ChangeDatabasePassword(object sender, EventArgs e)
        {
            string password;
            if (!AdministratorCheck() || !AskNewPassword("database", out password))
            {
                return;
            }
            try
            {
                DatabaseConnect.ChangeMDBPassword(password);
                MessageBox.Show(this, "The database password was changed.", Application.ProductName);
            }
            catch (Exception ex)
            {
                Common.LogAndDisplayError(ex, "The database password could not be changed.");
            }
        }

        private void ChangeAdministratorPassword(object sender, EventArgs e)
        {
            // The administrator login exists only in the editions where Login takes "admin".
            if (BLL.Common.EditionMode == EditionMode.Trial || BLL.Common.EditionMode == EditionMode.Essential)
            {
                MessageBox.Show(this, "The administrator login is not used in the " + BLL.Common.EditionDescription + ".", Application.ProductName);
                return;
            }
            string oldPassword = null;
            string password;
            if (!AdministratorCheck() ||
                !InputBox.Display("Please enter the current administrator password.", Application.ProductName, "", ref oldPassword, true))
            {
                return;
            }
            if (!DatabaseConnect.IsAdminPassword(oldPassword))
            {
                MessageBox.Show(this, "The administrator password is not correct.", Application.ProductName);
                return;
            }
            if (AskNewPassword("administrator", out password))
            {
                DatabaseConnect.ChangeAdminPassword(password);
                MessageBox.Show(this, "The administrator password was changed.", Application.ProductName);
            }
        }

        /// <summary>Asks for the new password twice; false when cancelled or the two differ.</summary>
        private bool AskNewPassword(string which, out string password)
        {
            password = null;
            string again = null;
            if (!InputBox.Display("Please enter the new " + which + " password.", Application.ProductName, "", ref password, true) ||
                !InputBox.Display("Please enter the new " + which + " password again.", Application.ProductName, "", ref again, true))
            {
                return false;
            }
            if (password != again)
            {
                MessageBox.Show(this, "The two passwords differ; the " + which + " password was not changed.", Application.ProductName);
                return false;
            }
            return true;
        }

        private void ShowAccessLog(object sender, EventArgs e)
        {
            if (CurrentEpisode == null)
            {
                MessageBox.Show(this, "Please select a client first.", Application.ProductName);
                return;
            }
            using (AccessLogView view = new AccessLogView(CurrentEpisode))
            {
                view.ShowDialog(this);
            }
        }

        private void Deactivate(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Deactivating removes the licence from this computer; " + Application.ProductName +
                " then runs as the Trial Edition after a restart. Do you want to deactivate?", Application.ProductName,
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                BLL.Common.DeactivateTherascribe();
                MessageBox.Show(this, "The licence was removed. Please restart " + Application.ProductName + ".", Application.ProductName);
            }
        }
    }
}
