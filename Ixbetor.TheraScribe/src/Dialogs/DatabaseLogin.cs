/*
 * Modal dialog for editing a SQL Server login account and password. The LoginAccount and
 * LoginPassword properties read and write the two text boxes directly, so a caller sets them
 * before ShowDialog and reads them after OK. The Default button refills both boxes with fixed
 * values.
 */
namespace Ixbetor.TheraScribe.Dialogs
{
    using FENRERA.Windows.Dialogs;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DatabaseLogin : OkCancelDialog
    {
        private Button defaultButton;
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label label3;
        private TextBox loginText;
        private TextBox passwordText;

        public DatabaseLogin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This only fills the boxes; nothing is kept unless the caller reads the properties after
        /// OK.
        /// </summary>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            this.loginText.Text = "Therascribe5User";
            this.passwordText.Text = "YOUR_SQL_LOGIN_PASSWORD";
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
            this.loginText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.passwordText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.defaultButton = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.loginText.Location = new System.Drawing.Point(0x99, 0x15);
            this.loginText.Name = "loginText";
            this.loginText.Size = new System.Drawing.Size(160, 20);
            this.loginText.TabIndex = 0x18;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x86, 13);
            this.label2.TabIndex = 0x17;
            this.label2.Text = "SQL Server Login Account";
            this.passwordText.Location = new System.Drawing.Point(0x99, 0x2f);
            this.passwordText.Name = "passwordText";
            this.passwordText.Size = new System.Drawing.Size(160, 20);
            this.passwordText.TabIndex = 0x1a;
            this.passwordText.UseSystemPasswordChar = true;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x35, 13);
            this.label3.TabIndex = 0x19;
            this.label3.Text = "Password";
            this.defaultButton.Location = new System.Drawing.Point(12, 0x73);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.defaultButton.TabIndex = 0x1b;
            this.defaultButton.Text = "Default";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x145, 150);
            base.Controls.Add(this.defaultButton);
            base.Controls.Add(this.passwordText);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.loginText);
            base.Controls.Add(this.label2);
            base.Name = "DatabaseLogin";
            this.Text = "SQL Server Database Login";
            base.Controls.SetChildIndex(this._okButton, 0);
            base.Controls.SetChildIndex(this._cancelButton, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.loginText, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            base.Controls.SetChildIndex(this.passwordText, 0);
            base.Controls.SetChildIndex(this.defaultButton, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string LoginAccount
        {
            get
            {
                return this.loginText.Text;
            }
            set
            {
                this.loginText.Text = value;
            }
        }

        /// <summary>
        /// The password box masks input with the system password character, but this property
        /// returns the unmasked text.
        /// </summary>
        public string LoginPassword
        {
            get
            {
                return this.passwordText.Text;
            }
            set
            {
                this.passwordText.Text = value;
            }
        }
    }
}
