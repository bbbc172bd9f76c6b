using System;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Configuration;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// The settings the program reads: automatic backup (on or off, days between backups, folder)
    /// and the update check, kept on this computer, and the HIPAA options (disclosure prompt, note
    /// locking, progress note access), kept in the database.
    /// OK writes them.
    /// </summary>
    public class SystemSettings : OkCancelDialog
    {
        private CheckBox backupEnabledCheck = new CheckBox();
        private NumericUpDown backupFrequencyNumber = new NumericUpDown();
        private TextBox backupFolderText = new TextBox();
        private Button browseButton = new Button();
        private ComboBox updateFrequencyCombo = new ComboBox();
        private CheckBox disclosurePromptCheck = new CheckBox();
        private ComboBox lockingOptionCombo = new ComboBox();
        private CheckBox limitAccessCheck = new CheckBox();

        public SystemSettings()
        {
            Text = "System Settings";
            backupEnabledCheck.Name = "backupEnabledCheck";
            backupFrequencyNumber.Name = "backupFrequencyNumber";
            backupFolderText.Name = "backupFolderText";
            lockingOptionCombo.Name = "lockingOptionCombo";
            limitAccessCheck.Name = "limitAccessCheck";
            ClientSize = new Size(420, 275);
            backupEnabledCheck.Text = "Back up the database automatically when closing";
            backupEnabledCheck.SetBounds(12, 12, 396, 20);
            AddLabel("Days between backups:", 42);
            backupFrequencyNumber.Minimum = 1;
            backupFrequencyNumber.Maximum = 365;
            backupFrequencyNumber.SetBounds(160, 40, 60, 20);
            AddLabel("Backup folder:", 72);
            backupFolderText.SetBounds(160, 70, 167, 20);
            browseButton.Text = "Browse...";
            browseButton.SetBounds(333, 69, 75, 23);
            browseButton.Click += browseButton_Click;
            AddLabel("Check for updates:", 112);
            updateFrequencyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (BLL.Common.CheckFrequency frequency in Enum.GetValues(typeof(BLL.Common.CheckFrequency)))
            {
                updateFrequencyCombo.Items.Add(frequency);
            }
            updateFrequencyCombo.SetBounds(160, 110, 120, 20);
            disclosurePromptCheck.Text = "Ask to record a disclosure before client information is printed";
            disclosurePromptCheck.SetBounds(12, 145, 396, 20);
            AddLabel("Lock progress notes:", 177);
            lockingOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            lockingOptionCombo.Items.AddRange(new object[] { "Never", "When leaving the note", "When leaving the episode" });
            lockingOptionCombo.SetBounds(160, 175, 200, 20);
            limitAccessCheck.Text = "Limit progress note access to the client's providers and team";
            limitAccessCheck.SetBounds(12, 205, 396, 20);
            Controls.AddRange(new Control[] { backupEnabledCheck, backupFrequencyNumber, backupFolderText, browseButton, updateFrequencyCombo, disclosurePromptCheck, lockingOptionCombo, limitAccessCheck });
            _okButton.Location = new Point(252, 240);
            _okButton.Click += okButton_Click;
            _cancelButton.Location = new Point(333, 240);

            backupEnabledCheck.Checked = DatabaseBackup.BackupEnabled;
            backupFrequencyNumber.Value = Math.Max(1, Math.Min(365, DatabaseBackup.BackupFrequency));
            backupFolderText.Text = DatabaseBackup.BackupFolder;
            updateFrequencyCombo.SelectedItem = BLL.Common.UpdateCheckFrequency;
            disclosurePromptCheck.Checked = new Setting("Setting").GetValue("HIPAA", "Prompt Disclosure Request", true);
            lockingOptionCombo.SelectedIndex = (int)Session.LockingOption;
            limitAccessCheck.Checked = new Setting("Setting").GetValue("HIPAA", "Limit Progress Note Access", true);
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, top, 145, 20);
            Controls.Add(label);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = backupFolderText.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    backupFolderText.Text = dialog.SelectedPath;
                }
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DatabaseBackup.BackupEnabled = backupEnabledCheck.Checked;
            DatabaseBackup.BackupFrequency = (int)backupFrequencyNumber.Value;
            DatabaseBackup.BackupFolder = backupFolderText.Text;
            BLL.Common.UpdateCheckFrequency = (BLL.Common.CheckFrequency)updateFrequencyCombo.SelectedItem;
            new Setting("Setting").SetValue("HIPAA", "Prompt Disclosure Request", disclosurePromptCheck.Checked);
            new Setting("Setting").SetValue("HIPAA", "Note Locking Option", lockingOptionCombo.SelectedIndex);
            new Setting("Setting").SetValue("HIPAA", "Limit Progress Note Access", limitAccessCheck.Checked);
        }
    }
}
