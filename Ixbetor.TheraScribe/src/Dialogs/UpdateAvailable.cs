/*
 * Shows a modal notice that an update is available, with wording chosen by the update's priority.
 * Its Get Info button opens the update's web address with the system's default handler. The OK
 * button is hidden and Cancel reads Close. Get Info carries DialogResult OK, so clicking it also
 * closes the dialog. NewVersion must be set after construction, because the message text only
 * changes in its setter.
 */
using System;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Summary description for UpdateAvailable.
	/// </summary>
	using System.Windows.Forms;

	public class UpdateAvailable : FENRERA.Windows.Dialogs.OkCancelDialog
	{
		private System.ComponentModel.IContainer components;

		public UpdateAvailable()
		{
			InitializeComponent();					
		}

		private Ixbetor.TheraScribe.Registration.NewVersionInfo _newVersion;
		public Ixbetor.TheraScribe.Registration.NewVersionInfo NewVersion
		{
			get {	return  _newVersion;}
			set
			{
				_newVersion = value;
				
				// Priority 1 is important and 2 is recommended; any other value, including 0,
				// falls through to optional.
				if (_newVersion.Priority == 1)
				{
					this.messageLabel.Text = "There is an important update available for TheraScribe!  For more information and to download this update, please press the Get Info button.";
				}
				else
				{
					if (_newVersion.Priority == 2)
					{
						this.messageLabel.Text = "There is a recommended update available for TheraScribe.  For more information and to download this update, please press the Get Info button.";
					}
					else
					{
						this.messageLabel.Text = "There is an optional update available for TheraScribe.  For more information and to download this update, please press the Get Info button.";					
					}
				}
			}
		}

		/// <summary>
		/// Opens the address only when it parses as an absolute http or https URI; anything else,
		/// such as a file path, does nothing. The button's OK result closes the dialog either way.
		/// Launch failures are logged and shown together with the raw address.
		/// </summary>
		private void getButton_Click(object sender, System.EventArgs e)
		{
			Uri updateUri;
			if(this._newVersion.UpdateURL != null
				&& Uri.TryCreate(_newVersion.UpdateURL, UriKind.Absolute, out updateUri)
				&& (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps)) 
			{
				try 
				{ 
					System.Diagnostics.Process.Start(updateUri.AbsoluteUri); 
				} 
				catch (Exception ex) 
				{ 
					Common.LogAndDisplayError(ex, "An error occured while trying to run this:  " +  _newVersion.UpdateURL); 
				}
			}					
		}

		#region Windows Form Designer generated code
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

		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Button getButton;

		private void InitializeComponent()
		{
			this.messageLabel = new System.Windows.Forms.Label();
			this.getButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			this._okButton.Location = new System.Drawing.Point(163, 110);
			this._okButton.Visible = false;
			// 
			// _cancelButton
			// 
			this._cancelButton.Location = new System.Drawing.Point(244, 110);
			this._cancelButton.Text = "Close";
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(12, 24);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(307, 61);
			this.messageLabel.TabIndex = 2;
			this.messageLabel.Text = "An update to TheraScribe is available.";
			// 
			// getButton
			// 
			this.getButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.getButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.getButton.Location = new System.Drawing.Point(15, 110);
			this.getButton.Name = "getButton";
			this.getButton.Size = new System.Drawing.Size(75, 23);
			this.getButton.TabIndex = 5;
			this.getButton.Text = "Get Info";
			this.getButton.UseVisualStyleBackColor = true;
			this.getButton.Click += new System.EventHandler(this.getButton_Click);
			// 
			// UpdateAvailable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(331, 145);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.getButton);
			this.Name = "UpdateAvailable";
			this.Text = "TheraScribe";
			this.Controls.SetChildIndex(this.getButton, 0);
			this.Controls.SetChildIndex(this.messageLabel, 0);
			this.Controls.SetChildIndex(this._okButton, 0);
			this.Controls.SetChildIndex(this._cancelButton, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
