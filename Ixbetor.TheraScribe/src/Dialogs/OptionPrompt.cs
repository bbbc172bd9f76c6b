/*
 * Lays out a fixed-size modal prompt: a message above three buttons, each of which closes the form
 * with its own DialogResult when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Asks a question with two named choices and Cancel. The first choice answers Yes, the second
	/// No, and Cancel or closing the window Cancel.
	/// </summary>
	public class OptionPrompt : Form
	{
		private Label _messageLabel = new Label();
		private Button _firstButton = new Button();
		private Button _secondButton = new Button();
		private Button _cancelButton = new Button();

		public OptionPrompt(string title, string message, string firstOption, string secondOption)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 130);

			_messageLabel.Text = message;
			// The label ends at 78, above the buttons at 92, so a long message wraps inside it
			// rather than running under them.
			_messageLabel.SetBounds(12, 12, 396, 66);

			_firstButton.Text = firstOption;
			// Clicking a button that has a DialogResult closes a modal form with that value, so no
			// Click handlers are needed.
			_firstButton.DialogResult = DialogResult.Yes;
			_firstButton.SetBounds(96, 92, 100, 25);
			_secondButton.Text = secondOption;
			_secondButton.DialogResult = DialogResult.No;
			_secondButton.SetBounds(202, 92, 100, 25);
			_cancelButton.Text = "Cancel";
			_cancelButton.DialogResult = DialogResult.Cancel;
			_cancelButton.SetBounds(308, 92, 100, 25);

			Controls.AddRange(new Control[] { _messageLabel, _firstButton, _secondButton, _cancelButton });
			// Enter picks the first option and Escape answers Cancel.
			AcceptButton = _firstButton;
			CancelButton = _cancelButton;
		}
	}
}
