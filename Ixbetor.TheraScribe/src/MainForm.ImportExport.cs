using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Ixbetor.Common.Dialogs;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe
{
    /// <summary>
    /// The File menu's client export and import through a file, and the import of a previous-version
    /// database.
    /// </summary>
    public partial class MainForm
    {
        private const string ExportFileFilter = "Client Export File (*.xml)|*.xml|All Files (*.*)|*.*";

        partial void AddImportExportMenus()
        {
            // Inserted at the top in reverse, so they stand in this order above the other File items.
            AddMenuItem("&File", new ToolStripSeparator(), true);
            AddMenuItem("&File", "Import from &Previous Version...", null, delegate { ImportFromPreviousVersion(); }, true);
            AddMenuItem("&File", "&Import Clients...", null, delegate { ImportClients(); }, true);
            AddMenuItem("&File", "&Export Clients...", null, delegate { ExportSelectedClients(); }, true);
        }

        /// <summary>The clients to export are ticked in ListSelect among the episodes the user may see.</summary>
        private void ExportSelectedClients()
        {
            using (ListSelect list = new ListSelect())
            {
                list.Text = "Select Clients to Export";
                list.SetSelectionGrid(EpisodeInfo.GetAll(false, false, BLL.Common.CurrentProvider), "FullName", "Name");
                if (list.ShowDialog(this) != DialogResult.OK || list.SelectedItems.Count == 0)
                {
                    return;
                }
                EpisodeInfoCollection episodes = new EpisodeInfoCollection();
                foreach (EpisodeInfo episode in list.SelectedItems)
                {
                    episodes.Add(episode);
                }
                ExportClients(episodes);
            }
        }

        /// <summary>Writes the episodes, with their clients and what they refer to, to a file the user names.</summary>
        public void ExportClients(EpisodeInfoCollection episodes)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Export Clients";
                dialog.Filter = ExportFileFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (RunWithWaitCursor(delegate { new FileImportExport().ExportData(episodes, dialog.FileName); }, "export"))
                {
                    MessageBox.Show(this, episodes.Count + " client episode(s) were exported.", Application.ProductName);
                }
            }
        }

        /// <summary>
        /// Reads a client export file. ImportData replaces an episode it already holds (matched by GUID)
        /// with the file's copy, so ImportPrompt's choice between adding and overwriting has nothing in
        /// the business layer to select; the prompt is shown as the program has it.
        /// </summary>
        private void ImportClients()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Import Clients";
                dialog.Filter = ExportFileFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (ImportPrompt prompt = new ImportPrompt())
                {
                    if (prompt.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
                // The open client is saved and closed first and opened again afterwards from its active row:
                // the import replaces an episode's row, and the closed copy has nothing to save back over it.
                Episode open = CurrentEpisode;
                if (open != null)
                {
                    if (!CurrentPane.CanChange())
                    {
                        return;
                    }
                    open.MarkAsClosed();
                }
                MethodInvoker import = delegate
                {
                    // A file that is no XML at all is told apart as ImportData tells a wrong XML file.
                    try { new FileImportExport().ImportData(dialog.FileName); }
                    catch (XmlException exc) { throw new ApplicationException("An Invalid file format was selected.", exc); }
                };
                bool imported = RunWithWaitCursor(import, "import");
                if (open != null)
                {
                    SelectEpisode(Episode.GetActiveEpisodeID(open.EpisodeID) ?? open.EpisodeID);
                }
                if (imported)
                {
                    MessageBox.Show(this, "The clients were imported.", Application.ProductName);
                }
            }
        }

        /// <summary>
        /// Copies a previous-version database file into the current database after a login valid in
        /// that file, showing the import's meter as progress.
        /// </summary>
        private void ImportFromPreviousVersion()
        {
            string fileName;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Import from Previous Version";
                dialog.Filter = "Microsoft Access Database (*.mdb)|*.mdb|All Files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                fileName = dialog.FileName;
            }
            ImportPreviousVersion import = new ImportPreviousVersion();
            string message;
            if (!import.ConnectToMDB(fileName, out message))
            {
                MessageBox.Show(this, message, Application.ProductName);
                return;
            }
            string userName = null, password = null;
            if (!InputBox.Display("User name in the previous version:", "Previous Version Login", "admin", ref userName, false)
                || !InputBox.Display("Password of " + userName + ":", "Previous Version Login", "", ref password, true))
            {
                return;
            }
            if (!import.Login(userName, password))
            {
                MessageBox.Show(this, "The user name or password is not valid for that database.", Application.ProductName);
                return;
            }
            using (Form progressForm = new Form())
            {
                ProgressBar bar = new ProgressBar();
                Label label = new Label();
                progressForm.Text = "Import from Previous Version";
                progressForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                progressForm.StartPosition = FormStartPosition.CenterParent;
                progressForm.ControlBox = progressForm.ShowInTaskbar = false;
                progressForm.ClientSize = new Size(360, 70);
                label.SetBounds(10, 8, 340, 20);
                bar.SetBounds(10, 34, 340, 22);
                bar.Maximum = import.MeterMax;
                progressForm.Controls.AddRange(new Control[] { label, bar });
                import.SetMeter += delegate(object sender, int position, string currentAction)
                {
                    bar.Value = Math.Min(position, bar.Maximum);
                    label.Text = currentAction;
                    Application.DoEvents();
                };
                // The main window takes no input while the import runs between the meter's steps.
                Enabled = false;
                progressForm.Show(this);
                bool imported = RunWithWaitCursor(import.ImportData, "import");
                progressForm.Close();
                Enabled = true;
                if (imported)
                {
                    MessageBox.Show(this, "The previous version's data were imported.", Application.ProductName);
                }
            }
        }

        /// <summary>Runs the work, telling the user of an error; true when it finished.</summary>
        private bool RunWithWaitCursor(MethodInvoker work, string action)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                work();
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "The " + action + " failed:\r\n" + exc.Message, Application.ProductName);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
