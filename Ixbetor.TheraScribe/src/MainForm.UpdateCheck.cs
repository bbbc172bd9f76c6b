using System;
using System.Threading;
using System.Windows.Forms;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Registration;

namespace Ixbetor.TheraScribe
{
    /// <summary>
    /// The update check: once the main window is open when UpdateCheck.TimeToCheck() says so, and
    /// at once from Help, Check for Updates.
    /// </summary>
    public partial class MainForm
    {
        partial void AddUpdateCheck()
        {
            AddMenuItem("&Help", "Check for &Updates...", null, checkForUpdatesMenuItem_Click, false);
            Shown += delegate
            {
                UpdateCheck updateCheck = new UpdateCheck();
                if (!updateCheck.TimeToCheck())
                    return;
                // The window stays usable while the service is asked; only a newer version is shown.
                string version = Application.ProductVersion;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    NewVersionInfo newVersion = updateCheck.CheckForNewVersion(version);
                    try
                    {
                        BeginInvoke((MethodInvoker)delegate { ShowUpdateCheckResult(newVersion, false); });
                    }
                    catch (InvalidOperationException)
                    {
                        // The window was closed meanwhile.
                    }
                });
            };
        }

        private void checkForUpdatesMenuItem_Click(object sender, EventArgs e)
        {
            NewVersionInfo newVersion;
            Cursor = Cursors.WaitCursor;
            try
            {
                newVersion = new UpdateCheck().CheckForNewVersion(Application.ProductVersion);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ShowUpdateCheckResult(newVersion, true);
        }

        /// <summary>
        /// Opens UpdateAvailable for a newer version (one with an address to get it from); when
        /// asked, says too that the service can't be reached, its error, or that the version is current.
        /// </summary>
        private void ShowUpdateCheckResult(NewVersionInfo newVersion, bool asked)
        {
            if (newVersion != null && string.IsNullOrEmpty(newVersion.ErrorMessage) && !string.IsNullOrEmpty(newVersion.UpdateURL))
            {
                using (UpdateAvailable dialog = new UpdateAvailable())
                {
                    dialog.NewVersion = newVersion;
                    dialog.ShowDialog(this);
                }
            }
            else if (asked)
            {
                string message;
                if (newVersion == null)
                    message = "The update service could not be reached. Please check your Internet connection and try again later.";
                else if (!string.IsNullOrEmpty(newVersion.ErrorMessage))
                    message = "The update service could not check your version:  " + newVersion.ErrorMessage;
                else
                    message = "Your version of " + Application.ProductName + " is current.";
                MessageBox.Show(this, message, "Check for Updates", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
