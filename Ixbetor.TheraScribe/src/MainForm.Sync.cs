/*
 * Adds a Tools item that syncs with the partner practice program. SyncProcess first loads and
 * analyzes against the current data provider. Its provider, client and session summaries are then
 * shown in one yes/no message, and UpdateData runs only after Yes. SyncSummary trims each summary
 * and puts "No changes" for an empty one. Any exception is shown as an error message.
 */
using System;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL.TheraSync;

namespace Ixbetor.TheraScribe
{
    /// <summary>The exchange of providers, clients and sessions with the partner practice program.</summary>
    public partial class MainForm
    {
        partial void AddSyncMenu()
        {
            AddMenuItem("&Tools", "Sync with &Practice Program...", null, SyncWithPracticeProgram, false);
        }

        /// <summary>
        /// Compares both sides, shows what the sync would change and, when the user agrees, makes the
        /// changes on both sides.
        /// </summary>
        private void SyncWithPracticeProgram(object sender, EventArgs e)
        {
            try
            {
                SyncProcess sync = new SyncProcess();
                Cursor = Cursors.WaitCursor;
                sync.LoadAndAnalyze(BLL.Common.CurrentDataProvider);
                Cursor = Cursors.Default;
                string summary = "Providers:\r\n" + SyncSummary(sync.ProviderSummary()) + "\r\nClients:\r\n" + SyncSummary(sync.PatientSummary())
                    + "\r\nSessions:\r\n" + SyncSummary(sync.SessionSummary()) + "\r\nDo you want to go on with the sync?";
                if (MessageBox.Show(this, summary, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                Cursor = Cursors.WaitCursor;
                sync.UpdateData();
                Cursor = Cursors.Default;
                MessageBox.Show(this, "The sync is complete.", Application.ProductName);
            }
            catch (Exception ex)
            {
                // The cursor is reset here because an exception from either long step skips the
                // reset that follows it.
                Cursor = Cursors.Default;
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string SyncSummary(string summary)
        {
            // A summary of "  \r\n" trims to empty and gives "No changes". Otherwise the trimmed
            // text gets exactly one line break, so the next heading starts on its own line.
            return summary.Trim().Length == 0 ? "No changes\r\n" : summary.Trim() + "\r\n";
        }
    }
}
