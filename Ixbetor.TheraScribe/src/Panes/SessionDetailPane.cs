/*
 * Puts the current session's fields in a layout control inside the base pane's detailPanel, then
 * hands that control to BaseSessionPane, which handles layout customizing and editing from there.
 */
using System;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Panes
{
	/// <summary>
	/// Session Details: the session list, and below it a layout control with the fields of the
	/// current session. Which fields it shows is chosen with the layout editor (Edit Screen Layout),
	/// and the layout is stored under the pane's name, SessionDetailPane.
	/// </summary>
	public class SessionDetailPane : BaseSessionPane
	{
		#region Designer Code
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		#endregion

		public SessionDetailPane() : base()
		{
			InitializeComponent();
			// Set after InitializeComponent, because layoutControl is created there.
			LayoutControl = layoutControl;
			AllowLayoutCustomizing = true;
		}

		protected override void ChangeEditableState(bool canEdit)
		{
			// Editing of the fields is switched on or off by the editable state that the base
			// class passes in.
			AllowEdit = canEdit;
		}

		#region Designer Code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.detailPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			this.SuspendLayout();
			this.detailPanel.Controls.Add(this.layoutControl);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(774, 269);
			this.layoutControl.TabIndex = 0;
			this.layoutControl.Text = "layoutControl";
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
			this.Name = "SessionDetailPane";
			this.detailPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
