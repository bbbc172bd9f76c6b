/*
 * Lets the user choose the SQL Server and database the application connects to. The constructor
 * fills the server and database boxes, plus the login account and password fields, from the
 * Database section of the local settings profile, using defaults where values are absent. The
 * Configure wizard and the Database Login dialog can replace these values, and the Tools dialog
 * receives the current server text. Pressing OK tries a connection with the current values; only
 * on success are all four written back to the profile, and on failure the dialog stays open.
 */
namespace Ixbetor.TheraScribe.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FENRERA.Windows.Dialogs;

    public class DatabaseConnectionSQLServer : OkCancelDialog
    {
        private System.ComponentModel.IContainer components;
        private Button configureButton;
        private Button connectionButton;
        private TextBox databaseText;
        private Label label1;
        private Label label2;
        /// <summary>
        /// The login account and password live in fields rather than controls; they change only in
        /// the constructor, after the wizard returns OK, or after the login dialog returns OK.
        /// </summary>
        private string _loginAccount;
        private string _loginPassword;
        private TextBox serverText;
        private Button toolsButton;

        public DatabaseConnectionSQLServer()
        {
            this.InitializeComponent();
            this.serverText.Text = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "ServerName", "");
            this.databaseText.Text = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "DatabaseName", "Therascribe5");
            this._loginAccount = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "SQLLoginAccount", "Therascribe5User");
            this._loginPassword = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "SQLLoginPassword", "YOUR_SQL_LOGIN_PASSWORD");
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string message = null;
            // Tests a connection with the values as they stand now; on failure, message receives
            // the text shown to the user.
            if (!Ixbetor.TheraScribe.BLL.DatabaseConnect.ConnectToServer(this.serverText.Text, this.databaseText.Text, this._loginAccount, this._loginPassword, out message))
            {
                MessageBox.Show(message, Application.ProductName);
                // None keeps the dialog open, so the user can correct the values and press OK
                // again.
                base.DialogResult = DialogResult.None;
            }
            else
            {
                // Compares against the stored server name before it is overwritten below; if the
                // name is unchanged the result becomes Cancel, yet all four values are still
                // saved.
                if (this.serverText.Text == FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "ServerName", ""))
                {
                    base.DialogResult = DialogResult.Cancel;
                }
                FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.SetValue("Database", "ServerName", this.serverText.Text);
                FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.SetValue("Database", "DatabaseName", this.databaseText.Text);
                FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.SetValue("Database", "SQLLoginAccount", this._loginAccount);
                FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.SetValue("Database", "SQLLoginPassword", this._loginPassword);
            }
            this.Cursor = Cursors.Default;
        }

        private void configureButton_Click(object sender, EventArgs e)
        {
            ServerConfigWizard wizard = new ServerConfigWizard();
            // Values are copied back only when the wizard returns OK; cancelling leaves the
            // current ones untouched.
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                this.serverText.Text = wizard.ServerName;
                this.databaseText.Text = wizard.DatabaseName;
                this._loginAccount = wizard.LoginAccountName;
                this._loginPassword = wizard.LoginAccountPassword;
            }
        }

        private void connectionButton_Click(object sender, EventArgs e)
        {
            DatabaseLogin login = new DatabaseLogin();
            login.LoginAccount = this._loginAccount;
            login.LoginPassword = this._loginPassword;
            // The login dialog is seeded with the current credentials, so pressing OK without
            // edits keeps them as they were.
            if (login.ShowDialog() == DialogResult.OK)
            {
                this._loginAccount = login.LoginAccount;
                this._loginPassword = login.LoginPassword;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.serverText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.configureButton = new System.Windows.Forms.Button();
            this.connectionButton = new System.Windows.Forms.Button();
            this.toolsButton = new System.Windows.Forms.Button();
            this.databaseText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this._okButton.Location = new System.Drawing.Point(0xae, 0x7e);
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            this._cancelButton.Location = new System.Drawing.Point(0xff, 0x7e);
            this.serverText.Location = new System.Drawing.Point(0x48, 12);
            this.serverText.Name = "serverText";
            this.serverText.Size = new System.Drawing.Size(0x102, 20);
            this.serverText.TabIndex = 20;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x1c, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x26, 13);
            this.label1.TabIndex = 0x13;
            this.label1.Text = "Server";
            this.configureButton.Location = new System.Drawing.Point(0xae, 0x42);
            this.configureButton.Name = "configureButton";
            this.configureButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.configureButton.TabIndex = 0x15;
            this.configureButton.Text = "Configure";
            this.configureButton.Click += new System.EventHandler(this.configureButton_Click);
            this.connectionButton.Location = new System.Drawing.Point(0x48, 0x42);
            this.connectionButton.Name = "connectionButton";
            this.connectionButton.Size = new System.Drawing.Size(0x60, 0x17);
            this.connectionButton.TabIndex = 0x16;
            this.connectionButton.Text = "Database Login";
            this.connectionButton.Click += new System.EventHandler(this.connectionButton_Click);
            this.toolsButton.Location = new System.Drawing.Point(0xff, 0x42);
            this.toolsButton.Name = "toolsButton";
            this.toolsButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.toolsButton.TabIndex = 0x17;
            this.toolsButton.Text = "Tools";
            this.toolsButton.Click += new System.EventHandler(this.toolsButton_Click);
            this.databaseText.Location = new System.Drawing.Point(0x48, 40);
            this.databaseText.Name = "databaseText";
            this.databaseText.Size = new System.Drawing.Size(0x102, 20);
            this.databaseText.TabIndex = 0x19;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 0x2b);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x35, 13);
            this.label2.TabIndex = 0x18;
            this.label2.Text = "Database";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x156, 0xa1);
            base.Controls.Add(this.databaseText);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.toolsButton);
            base.Controls.Add(this.connectionButton);
            base.Controls.Add(this.configureButton);
            base.Controls.Add(this.serverText);
            base.Controls.Add(this.label1);
            base.Name = "DatabaseConnectionSQLServer";
            this.Text = "Database Connection";
            base.Controls.SetChildIndex(this._okButton, 0);
            base.Controls.SetChildIndex(this._cancelButton, 0);
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.serverText, 0);
            base.Controls.SetChildIndex(this.configureButton, 0);
            base.Controls.SetChildIndex(this.connectionButton, 0);
            base.Controls.SetChildIndex(this.toolsButton, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.databaseText, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Opens the tools dialog for the server name as typed, even if it has not yet been tested
        /// or saved.
        /// </summary>
        private void toolsButton_Click(object sender, EventArgs e)
        {
            DatabaseTools tools = new DatabaseTools(this.serverText.Text);
            tools.ShowDialog();
        }
    }
}
