/*
 * Shows a modal choice between opening an existing Access .mdb file and creating a new one, plus
 * an activation button in the trial edition. The chosen path is reported through DatabaseFile and
 * IsNew. Each Click handler runs before the form closes with the button's DialogResult. A handler
 * can set the result to None to keep the prompt open, or to Cancel to close it without a usable
 * file. Opening closes the current connection before storing the path. Creating delegates file
 * creation to DatabaseConnect.CreateNewFile and shows its error message on failure.
 */
namespace Ixbetor.TheraScribe.Dialogs
{
    using FENRERA.Windows.Dialogs;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Lets the user open or create an Access database file. The OK button is hidden. The open and
    /// create buttons both carry DialogResult.OK, so the form closes with OK unless a handler
    /// changes the result.
    /// </summary>
    public class DatabasePrompt : OkCancelDialog
    {
        private Button activateButton;
        /// <summary>
        /// Filled only by a successful open or create handler and left null otherwise, so callers
        /// should read it after an OK result.
        /// </summary>
        private string _databaseFile;
        /// <summary>
        /// Set to true only after CreateNewFile succeeds.
        /// </summary>
        private bool _isNew;
        private Button createButton;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Button openButton;

        public DatabasePrompt()
        {
            this.InitializeComponent();
            // Activation is offered only in the trial edition.
            if (Ixbetor.TheraScribe.BLL.Common.EditionMode != Ixbetor.TheraScribe.BLL.EditionMode.Trial)
            {
                this.activateButton.Visible = false;
            }
        }

        /// <summary>
        /// The activate button has no DialogResult of its own. If the wizard is cancelled the
        /// prompt stays open, and it closes only when activation succeeds.
        /// </summary>
        private void activateButton_Click(object sender, EventArgs e)
        {
            ActivationWizard wizard = new ActivationWizard();
            if (wizard.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Activation completed successfully.  Restart TheraScribe to continue.", Application.ProductName);
                // The form closes with Cancel after activation, so no database file is reported
                // and the program must restart.
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.Title = "New TheraScribe Database File";
                fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The default name is "TheraScribe5-", today's date formatted as yyyy-MM-dd, and
                // ".mdb".
                fd.FileName = "TheraScribe5-" + DateTime.Today.ToString("yyyy-MM-dd") + ".mdb";
                // Trial builds always use this fixed file name instead of the yyyy-MM-dd stamped
                // one.
                if (Ixbetor.TheraScribe.BLL.Common.EditionMode == Ixbetor.TheraScribe.BLL.EditionMode.Trial)
                {
                    fd.FileName = "TheraScribe5 Trial.mdb";
                }
                fd.Filter = "Microsoft Access Database (*.mdb)|*.mdb";
                string message = null;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    // Any answer but Yes keeps the prompt open and leaves the existing file
                    // untouched. With Yes, the existing path is passed on to CreateNewFile.
                    if (File.Exists(fd.FileName) && (MessageBox.Show("Are you sure you want to overwrite an existing database file?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) != DialogResult.Yes))
                    {
                        base.DialogResult = DialogResult.None;
                        return;
                    }
                    // On failure CreateNewFile returns false and fills message with the reason
                    // that is shown to the user.
                    if (!Ixbetor.TheraScribe.BLL.DatabaseConnect.CreateNewFile(fd.FileName, out message))
                    {
                        MessageBox.Show("The following error occured while creating a new data file:\r\n" + message, Application.ProductName);
                        // None overrides the button's OK and keeps the prompt open after a failed
                        // creation.
                        base.DialogResult = DialogResult.None;
                    }
                    else
                    {
                        this._databaseFile = fd.FileName;
                        this._isNew = true;
                    }
                }
                else
                {
                    // Dismissing the file dialog closes the prompt with Cancel instead of the
                    // button's OK.
                    base.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown, then the prompt closes with Cancel.
                Common.LogAndDisplayError(ex, null);
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer,
        /// and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the inherited OK button because the open and create buttons close the form with OK
        /// themselves. The inherited Cancel button stays visible. Sizes and points are pixels
        /// written in hex, so 0x1bb by 0xce is a 443 by 206 client area.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabasePrompt));
            this.label1 = new Label();
            this.openButton = new Button();
            this.createButton = new Button();
            this.activateButton = new Button();
            base.SuspendLayout();
            this._okButton.Location = new Point(0x113, 0xab);
            this._okButton.Visible = false;
            this._cancelButton.Location = new Point(0x164, 0xab);
            this.label1.Location = new Point(12, 0x12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x199, 0x48);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.openButton.DialogResult = DialogResult.OK;
            this.openButton.Image = Ixbetor.TheraScribe.Properties.Resources.Folder32;
            this.openButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.openButton.Location = new Point(0xe3, 0x65);
            this.openButton.Name = "openButton";
            this.openButton.Size = new Size(0xcc, 0x2c);
            this.openButton.TabIndex = 1;
            this.openButton.Text = "&Open an Existing Database File";
            this.openButton.TextAlign = ContentAlignment.MiddleLeft;
            this.openButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new EventHandler(this.openButton_Click);
            this.createButton.DialogResult = DialogResult.OK;
            this.createButton.Image = Ixbetor.TheraScribe.Properties.Resources.NewDatabase32;
            this.createButton.Location = new Point(15, 0x65);
            this.createButton.Name = "createButton";
            this.createButton.Size = new Size(0xcc, 0x2c);
            this.createButton.TabIndex = 2;
            this.createButton.Text = "Create a &New Database File";
            this.createButton.TextAlign = ContentAlignment.MiddleLeft;
            this.createButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new EventHandler(this.createButton_Click);
            this.activateButton.Location = new Point(15, 0xab);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new Size(0x83, 0x17);
            this.activateButton.TabIndex = 4;
            this.activateButton.Text = "Activate TheraScribe";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new EventHandler(this.activateButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(0x1bb, 0xce);
            base.Controls.Add(this.activateButton);
            base.Controls.Add(this.createButton);
            base.Controls.Add(this.openButton);
            base.Controls.Add(this.label1);
            base.Name = "DatabasePrompt";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Open Database File";
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this._okButton, 0);
            base.Controls.SetChildIndex(this.openButton, 0);
            base.Controls.SetChildIndex(this._cancelButton, 0);
            base.Controls.SetChildIndex(this.createButton, 0);
            base.Controls.SetChildIndex(this.activateButton, 0);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Choosing a file keeps the button's OK result, so the caller receives OK with
        /// DatabaseFile set and IsNew unchanged.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Locate the TheraScribe Database File";
            fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fd.FileName = "TheraScribe.mdb";
            fd.Filter = "Microsoft Access Database (*.mdb)|*.mdb";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The current connection is closed only after a file has been chosen. Cancelling
                // leaves it open.
                Ixbetor.TheraScribe.BLL.DatabaseConnect.CloseConnection();
                this._databaseFile = fd.FileName;
            }
            else
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Holds the full path picked in the open or save file dialog.
        /// </summary>
        public string DatabaseFile
        {
            get
            {
                return this._databaseFile;
            }
        }

        /// <summary>
        /// True only for a file created in this dialog, not for one that was opened.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this._isNew;
            }
        }
    }
}
