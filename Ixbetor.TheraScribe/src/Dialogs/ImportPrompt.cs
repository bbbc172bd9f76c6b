/*
 * Lets the user choose one of two ways to import a file: add new sessions and new patients, or
 * overwrite existing patient data. The two radio buttons share the form as their container, so
 * checking one clears the other. newSessionRadio starts checked, and
 * InsertNewSessionsAndEpisodesOnly reports its state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Asks how a selected file should be imported.
	/// </summary>
	public class ImportPrompt : FENRERA.Windows.Dialogs.OkCancelDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private IContainer components;
        private Label label1;
        private RadioButton newSessionRadio;
        private RadioButton overwriteRadio;


		public ImportPrompt()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public Boolean InsertNewSessionsAndEpisodesOnly
        {
            get
            {
                // False means the overwrite option is selected, because these are the only two
                // radio buttons on the form.
                return this.newSessionRadio.Checked;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.newSessionRadio = new System.Windows.Forms.RadioButton();
            this.overwriteRadio = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(214, 110);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(295, 110);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select how you want to import the selected file:";
            // 
            // newSessionRadio
            // 
            this.newSessionRadio.AutoSize = true;
            this.newSessionRadio.Checked = true;
            this.newSessionRadio.Location = new System.Drawing.Point(15, 37);
            this.newSessionRadio.Name = "newSessionRadio";
            this.newSessionRadio.Size = new System.Drawing.Size(354, 17);
            this.newSessionRadio.TabIndex = 3;
            this.newSessionRadio.TabStop = true;
            this.newSessionRadio.Text = "Add new sessions for existing patients and add newly created patients";
            this.newSessionRadio.UseVisualStyleBackColor = true;
            // 
            // overwriteRadio
            // 
            this.overwriteRadio.AutoSize = true;
            this.overwriteRadio.Location = new System.Drawing.Point(15, 60);
            this.overwriteRadio.Name = "overwriteRadio";
            this.overwriteRadio.Size = new System.Drawing.Size(167, 17);
            this.overwriteRadio.TabIndex = 4;
            this.overwriteRadio.Text = "Overwrite existing patient data";
            this.overwriteRadio.UseVisualStyleBackColor = true;
            // 
            // ImportPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 145);
            this.Controls.Add(this.overwriteRadio);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.newSessionRadio);
            this.Name = "ImportPrompt";
            this.Text = "Import File";
            this.Controls.SetChildIndex(this.newSessionRadio, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this._okButton, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this.overwriteRadio, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
