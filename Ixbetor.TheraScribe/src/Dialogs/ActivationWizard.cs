using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using FENRERA.Licensing;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Activation: shows this computer's key and takes the activation key issued for it. A key the
    /// licence provider accepts is stored in the licence file and the dialog closes with OK; a
    /// refused key keeps it open.
    /// </summary>
    public class ActivationWizard : OkCancelDialog
    {
        private TextBox keyText = new TextBox();
        private Label messageLabel = new Label();

        public ActivationWizard()
        {
            Text = "Activation";
            ClientSize = new Size(420, 175);
            StartPosition = FormStartPosition.CenterScreen;
            Label info = new Label();
            info.Text = "Give this computer key to your vendor to receive an activation key, then enter the activation key below.";
            info.SetBounds(12, 12, 396, 32);
            TextBox computerKeyText = new TextBox();
            computerKeyText.ReadOnly = true;
            computerKeyText.TabStop = false;
            computerKeyText.Text = EncryptedLicense.GetComputerKey();
            computerKeyText.SetBounds(120, 50, 288, 20);
            keyText.Name = "keyText";
            keyText.SetBounds(120, 80, 288, 20);
            messageLabel.ForeColor = Color.DarkRed;
            messageLabel.SetBounds(12, 108, 396, 28);
            _okButton.Text = "&Activate";
            _okButton.Location = new Point(252, 142);
            _okButton.Click += activateButton_Click;
            _cancelButton.Location = new Point(333, 142);
            Controls.AddRange(new Control[] { info, Caption("Computer key:", 53), computerKeyText, Caption("Activation key:", 83), keyText, messageLabel });
        }

        private static Label Caption(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(12, top, 105, 20);
            return label;
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            EncryptedLicense license = new EncryptedLicenseProvider().ValidateLicenseKey(keyText.Text.Trim());
            if (license == null)
            {
                messageLabel.Text = "This activation key is not valid for this computer.";
                DialogResult = DialogResult.None;
                return;
            }
            // The path is built with backslashes; other systems need their own separator.
            string path = BLL.Common.LicensePath.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, license.LicenseKey);
        }
    }
}
