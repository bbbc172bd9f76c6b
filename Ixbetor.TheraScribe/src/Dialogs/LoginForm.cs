/*
 * Builds a fixed login window. Cancel and Escape close it with Cancel, and Enter runs the same
 * check as the OK button. The OK button sets no DialogResult of its own, so only okButton_Click
 * decides whether the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Asks for a user name and password and logs in through DatabaseConnect.Login. It closes with
    /// OK only after a successful login; a refused login keeps it open with a message.
    /// </summary>
    public class LoginForm : Form
    {
        private TextBox userNameText = new TextBox();
        private TextBox passwordText = new TextBox();
        private Label messageLabel = new Label();
        /// <summary>
        /// It has no DialogResult, so a click alone never closes the form.
        /// </summary>
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        public LoginForm()
        {
            Text = "Login";
            ClientSize = new Size(300, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            AddLabel("User name:", 15);
            AddLabel("Password:", 45);
            userNameText.Name = "userNameText";
            userNameText.SetBounds(95, 12, 190, 20);
            passwordText.Name = "passwordText";
            passwordText.SetBounds(95, 42, 190, 20);
            passwordText.UseSystemPasswordChar = true;
            messageLabel.Name = "messageLabel";
            messageLabel.SetBounds(12, 70, 276, 30);
            messageLabel.ForeColor = Color.DarkRed;
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.SetBounds(129, 105, 75, 23);
            okButton.Click += okButton_Click;
            cancelButton.Text = "Cancel";
            cancelButton.SetBounds(210, 105, 75, 23);
            // Serves both the button and the Escape key, since it is also the form's CancelButton.
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { userNameText, passwordText, messageLabel, okButton, cancelButton });
            // Enter runs okButton_Click, the same check as clicking OK.
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void AddLabel(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, top, 80, 20);
            Controls.Add(label);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Provider provider;
            // Login reports success through its return value; only true sets the result and closes
            // the form.
            if (DatabaseConnect.Login(userNameText.Text, passwordText.Text, out provider))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // After a refusal the user name is kept, and the password is selected and focused so
            // typing replaces it.
            messageLabel.Text = "The user name or password is not correct.";
            passwordText.SelectAll();
            passwordText.Focus();
        }
    }
}
