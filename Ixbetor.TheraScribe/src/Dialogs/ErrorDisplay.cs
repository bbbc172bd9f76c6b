/*
 * Builds a resizable error window whose message label and read-only details box are filled by one
 * of two methods before ShowDialog. DisplayException keeps both buttons and puts the version text
 * ahead of the details. DisplaySoftException hides Quit and moves the renamed OK button into its
 * place. The anchors let the details box grow with the window and keep the buttons pinned to the
 * bottom-right corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Shows an error with its details. ShowDialog returns OK when the user chooses to keep
    /// running; Quit returns Abort.
    /// </summary>
    public class ErrorDisplay : Form
    {
        private Label messageLabel = new Label();
        private TextBox detailsText = new TextBox();
        /// <summary>
        /// As the AcceptButton, it also answers Enter with OK.
        /// </summary>
        private Button okButton = new Button();
        private Button quitButton = new Button();

        public ErrorDisplay()
        {
            Text = Application.ProductName;
            ClientSize = new Size(500, 300);
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            messageLabel.SetBounds(12, 12, 476, 45);
            messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            detailsText.Multiline = true;
            detailsText.ReadOnly = true;
            detailsText.ScrollBars = ScrollBars.Both;
            detailsText.WordWrap = false;
            detailsText.SetBounds(12, 60, 476, 195);
            detailsText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            okButton.Text = "Continue";
            okButton.DialogResult = DialogResult.OK;
            okButton.SetBounds(332, 265, 75, 23);
            quitButton.Text = "Quit";
            quitButton.DialogResult = DialogResult.Abort;
            quitButton.SetBounds(413, 265, 75, 23);
            okButton.Anchor = quitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { messageLabel, detailsText, okButton, quitButton });
            // No CancelButton is set, so Escape does not close the window; only the two buttons or
            // the window frame do.
            AcceptButton = okButton;
            // Focus starts on Continue.
            ActiveControl = okButton;
        }

        /// <summary>An unexpected error: the user may keep running or quit.</summary>
        public void DisplayException(Exception ex, string versionText)
        {
            messageLabel.Text = "An unexpected error occurred: " + ex.Message + "\r\nYou can continue, or quit the program.";
            // The details are the version text, a blank line, then the exception's ToString with
            // its type, message and stack trace.
            detailsText.Text = versionText + "\r\n\r\n" + ex;
        }

        /// <summary>A handled error: the message (or the error's own) with details; OK only.</summary>
        public void DisplaySoftException(Exception ex, string message)
        {
            // A null message falls back to the exception's own message.
            messageLabel.Text = message ?? ex.Message;
            detailsText.Text = ex.ToString();
            quitButton.Visible = false;
            okButton.Text = "OK";
            // Moves OK into the right-hand slot that Quit held, at left 413.
            okButton.Left = quitButton.Left;
        }
    }
}
