/*
 * Shows the inherited session grid with a layout control docked to fill detailPanel. The
 * constructor passes that control to the inherited LayoutControl member after InitializeComponent
 * creates it, and ChangeEditableState forwards the base pane's edit decision to AllowEdit.
 */
using System;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Panes
{
	/// <summary>
	/// Session pane whose detail area holds a layout control filling detailPanel.
	/// </summary>
	public class OutcomeMeasuresPane : BaseSessionPane
	{
		#region Designer Code
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		#endregion

		public OutcomeMeasuresPane(): base()
		{
			InitializeComponent();
			// Set after InitializeComponent, because layoutControl is created there and is null
			// before it.
			LayoutControl = layoutControl;
		}

		protected override void ChangeEditableState(bool canEdit)
		{
			// The base pane calls this when the current session changes or the data reloads, and
			// with false from LoadPane when the episode has no sessions.
			AllowEdit = canEdit;
		}

		#region Designer Code
		private void button_Click(object sender, EventArgs e)
		{
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.detailPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sessionsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridContainer.ButtonPanel)).BeginInit();
			this.sessionGridContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			this.SuspendLayout();
			this.detailPanel.Controls.Add(this.layoutControl);
			this.sessionGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.sessionGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(774, 269);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl1";
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(774, 269);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "OutcomeMeasuresPane";
			this.detailPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sessionsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridContainer.ButtonPanel)).EndInit();
			this.sessionGridContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
