/*
 * Shows an episode's access log entries in a resizable list that stretches with the form; the
 * entries are loaded once, when the dialog is built.
 */
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// The episode's access log, newest first: who opened the record, when, which screens were
    /// visited, and any comment. Read-only.
    /// </summary>
    public class AccessLogView : OkCancelDialog
    {
        private ListView logList = new ListView();

        public AccessLogView(Episode episode)
        {
            Text = "Access Log - " + episode.FullName;
            ClientSize = new Size(640, 360);
            FormBorderStyle = FormBorderStyle.Sizable;
            logList.Name = "logList";
            logList.View = View.Details;
            logList.FullRowSelect = true;
            logList.Columns.Add("Who", 140);
            logList.Columns.Add("When", 130);
            logList.Columns.Add("Screens Visited", 220);
            logList.Columns.Add("Comment", 140);
            logList.SetBounds(12, 12, 616, 307);
            logList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(logList);
            // The OK button becomes Close and Cancel is hidden, because there is nothing to
            // accept.
            _okButton.Text = "Close";
            _okButton.Location = new Point(553, 327);
            _cancelButton.Visible = false;

            foreach (AccessLog log in AccessLog.GetByEpisode(episode.EpisodeID))
            {
                // Adds one row per entry, with columns in header order. An access with no time
                // shows an empty When; otherwise the "g" format gives the short date and short
                // time of the current culture.
                logList.Items.Add(new ListViewItem(new string[] { log.Provider,
                    log.WhenAccessed.HasValue ? log.WhenAccessed.Value.ToString("g") : "", log.ScreensVisited, log.Comment }));
            }
        }
    }
}
