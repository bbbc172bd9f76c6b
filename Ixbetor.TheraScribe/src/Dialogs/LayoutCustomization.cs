/*
 * Extends the DevExpress layout customization form for the main form's current layout pane,
 * replacing its stock button panel with Reset, Fields, Save and Cancel buttons. Reset, Save and
 * Cancel each record a CloseAction and close the form. Fields instead opens a field picker and
 * reloads the pane's controls with the chosen fields, leaving the form open. Callers read
 * LayoutCloseAction after the form closes to decide what to do with the edited layout.
 */
#region Namespaces

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Customization;

using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Panes;

using SystemDiag = System.Diagnostics;
#endregion

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Allows the USER to customize the Layout.
	/// </summary>
	public class LayoutCustomization : DevExpress.XtraLayout.Customization.CustomizationForm
	{
		#region ctor
		/// <summary>
		/// Ctor
		/// </summary>
		public LayoutCustomization()
			: base()
		{
			InitializeComponent();

			// The "as" cast yields null when the current pane is not a BaseLayoutPane, and the
			// check below then dereferences it, so this form expects to be opened only while a
			// layout pane is current.
			this._layoutPane = ((MainForm)MainForm.Instance).CurrentPane as BaseLayoutPane;
			// Controls are loaded only when both conditions hold; a pane with a saved layout, or
			// with zero selected fields, is left as it is.
			if( this._layoutPane.ScreenLayout.Layout == null
				&& this._layoutPane.ScreenLayout.SelectedFields.Count > 0 )
			{
                //Load the controls using the standard layout to allow the
                //user to quickly add any of the other fields to their layout.
                this._layoutPane.LoadLayoutControls();
			}

			this.Text = "Form Layout Customization";
		}
		#endregion

		#region Methods

		#region Private
		/// <summary>
		/// Event handler for when the fields button is clicked.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void fieldButton_Click(object sender, System.EventArgs e)
		{
			// The picker receives the same pane this form edits, so both dialogs work on one
			// ScreenLayout.
			LayoutFieldSelect form = new LayoutFieldSelect();
			form.LayoutPane = this._layoutPane;
			// Any result other than OK leaves the selected fields and the loaded controls
			// untouched.
			if( form.ShowDialog() == DialogResult.OK )
			{
				LayoutFieldCollection selectedFields = form.GetSelectedFields();

				//Set the selected fields onto the current pane.
				this._layoutPane.ScreenLayout.SelectedFields = selectedFields;

				// This must run after the assignment above so that the rebuilt controls reflect
				// the new field collection.
				this._layoutPane.LoadLayoutControls();
			}
		}

		/// <summary>
		/// Event handler for when the save button is clicked.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			// The action is stored before Close so that code reading LayoutCloseAction once the
			// form has closed sees Save.
			this._layoutCloseAction = CloseAction.Save;
			this.Close();
		}

		/// <summary>
		/// Exposes the CloseAction.
		/// </summary>
		public CloseAction LayoutCloseAction
		{
			// Stays Cancel unless Save or a confirmed Reset set it, so closing the window any
			// other way reports Cancel.
			get
			{
				return this._layoutCloseAction;
			}
		}

		/// <summary>
		/// Event handler for when the Cancel button is clicked.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void LoadLayoutButton_Click(object sender, System.EventArgs e)
		{
			// OnLoad wires this handler to the button labelled "Cancel".
			this._layoutCloseAction = CloseAction.Cancel;
			this.Close();
		}

		/// <summary>
		/// Event handler for when the Reset
		/// button is clicked.
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		private void SaveLayoutButton_Click(object sender, System.EventArgs e)
		{
			// OnLoad wires this handler to the button labelled "Reset"; answering No keeps the
			// form open and leaves the recorded action unchanged.
			DialogResult result = MessageBox.Show("Are you sure you want to reset this screen to the original layout?",
				Application.ProductName,
				MessageBoxButtons.YesNo);
			if( result == DialogResult.Yes )
			{
				this._layoutCloseAction = CloseAction.Reset;
				this.Close();
			}
		}
		#endregion

		#region Protected
		/// <summary>
		/// Used here to perform the customization controls
		/// setup.
		///  NOTE: we do this on Load because we need the
		///  _layoutControl actual size set to place our buttons
		///  in the right place.
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnLoad(EventArgs e)
		{
			// Base loading runs first, so the stock buttons panel item exists and is sized before
			// new items are placed relative to it.
			base.OnLoad (e);

			//Increase the size of the form a little
			//because we are adding buttons.
			this.Width += 60;

			//Setup new custom buttons panel.
			LayoutControlItem baseButtonLayoutItem = this
				.buttonsPanelItem;

			// Reset is inserted to the left of the stock panel item, while Fields, Save and Cancel
			// below are each inserted on top of that same item.
			SimpleButton resetButton = new SimpleButton();
			resetButton.Text = "Reset";
			resetButton.Click +=new EventHandler(SaveLayoutButton_Click);
			LayoutControlItem resetButtonLayout = this.layoutControlGroup1.AddItem(
				string.Empty,
				resetButton,
				baseButtonLayoutItem,
				DevExpress.XtraLayout.Utils.InsertType.Left);
			// Custom constraints with equal minimum and maximum sizes pin the button at 60 by 22,
			// matching the 60 pixels added to the form width.
			resetButtonLayout.SizeConstraintsType = SizeConstraintsType.Custom;
			// Padding and spacing are copied from the stock item so the new buttons line up with
			// the rest of the panel.
			resetButtonLayout.Padding = baseButtonLayoutItem.Padding;
			resetButtonLayout.Spacing = baseButtonLayoutItem.Spacing;
			resetButtonLayout.TextVisible = false;
			resetButtonLayout.ControlMinSize= new Size( 60, 22 );
			resetButtonLayout.ControlMaxSize= new Size( 60, 22 );

			SimpleButton fieldButton = new SimpleButton();
			fieldButton.Text = "Fields";
			fieldButton.Click += new EventHandler(fieldButton_Click);
			LayoutControlItem fieldButtonLayout = this.layoutControlGroup1.AddItem(
				string.Empty,
				fieldButton,
				baseButtonLayoutItem,
				DevExpress.XtraLayout.Utils.InsertType.Top);
			fieldButtonLayout.SizeConstraintsType = SizeConstraintsType.Custom;
			fieldButtonLayout.Padding = baseButtonLayoutItem.Padding;
			fieldButtonLayout.Spacing = baseButtonLayoutItem.Spacing;
			fieldButtonLayout.TextVisible = false;
			fieldButtonLayout.ControlMinSize= new Size( 60, 22 );
			fieldButtonLayout.ControlMaxSize= new Size( 60, 22 );

			SimpleButton saveButton = new SimpleButton();
			saveButton.Text = "Save";
			saveButton.Click +=new EventHandler(saveButton_Click);
			LayoutControlItem saveButtonLayouItem = this.layoutControlGroup1.AddItem(
				string.Empty,
				saveButton,
				baseButtonLayoutItem,
				DevExpress.XtraLayout.Utils.InsertType.Top);
			saveButtonLayouItem.SizeConstraintsType = SizeConstraintsType.Custom;
			saveButtonLayouItem.Padding = baseButtonLayoutItem.Padding;
			saveButtonLayouItem.Spacing = baseButtonLayoutItem.Spacing;
			saveButtonLayouItem.TextVisible = false;
			saveButtonLayouItem.ControlMinSize= new Size( 60, 22 );
			saveButtonLayouItem.ControlMaxSize= new Size( 60, 22 );

			SimpleButton loadButton = new SimpleButton();
			loadButton.Text = "Cancel";
			loadButton.Click +=new EventHandler(LoadLayoutButton_Click);
			LayoutControlItem loadButtonLayouItem = this.layoutControlGroup1.AddItem(
				string.Empty,
				loadButton,
				baseButtonLayoutItem,
				DevExpress.XtraLayout.Utils.InsertType.Top);
			loadButtonLayouItem.SizeConstraintsType = SizeConstraintsType.Custom;
			loadButtonLayouItem.Padding = baseButtonLayoutItem.Padding;
			loadButtonLayouItem.Spacing = baseButtonLayoutItem.Spacing;
			loadButtonLayouItem.TextVisible = false;
			loadButtonLayouItem.ControlMinSize= new Size( 60, 22 );
			loadButtonLayouItem.ControlMaxSize= new Size( 60, 22 );

			//Hide the base buttonpanel.
			baseButtonLayoutItem.HideToCustomization();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonsPanelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutTreeViewGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutTreeViewItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsListItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsGroup)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Size = new System.Drawing.Size(234, 316);
			this.layoutControl1.Controls.SetChildIndex(this.buttonsPanel1, 0);
			this.layoutControl1.Controls.SetChildIndex(this.layoutTreeView1, 0);
			this.layoutControl1.Controls.SetChildIndex(this.hiddenItemsList1, 0);
			this.layoutControl1.Controls.SetChildIndex(this.customizationPropertyGrid1, 0);
			// 
			// buttonsPanel1
			// 
			this.buttonsPanel1.Size = new System.Drawing.Size(110, 25);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Size = new System.Drawing.Size(234, 316);
			// 
			// buttonsPanelItem
			// 
			this.buttonsPanelItem.Size = new System.Drawing.Size(230, 35);
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 35);
			this.tabbedControlGroup1.Size = new System.Drawing.Size(114, 276);
			// 
			// layoutTreeViewGroup
			// 
			this.layoutTreeViewGroup.Size = new System.Drawing.Size(94, 236);
			// 
			// layoutTreeViewItem
			// 
			this.layoutTreeViewItem.Size = new System.Drawing.Size(94, 236);
			// 
			// hiddenItemsList1
			// 
			this.hiddenItemsList1.Location = new System.Drawing.Point(17, 72);
			this.hiddenItemsList1.Size = new System.Drawing.Size(84, 226);
			// 
			// hiddenItemsListItem
			// 
			this.hiddenItemsListItem.Size = new System.Drawing.Size(94, 236);
			// 
			// customizationPropertyGrid1
			// 
			this.customizationPropertyGrid1.Location = new System.Drawing.Point(127, 42);
			this.customizationPropertyGrid1.Size = new System.Drawing.Size(100, 266);
			// 
			// propertyGridItem
			// 
			this.propertyGridItem.Location = new System.Drawing.Point(120, 35);
			this.propertyGridItem.Size = new System.Drawing.Size(110, 276);
			// 
			// splitterItem1
			// 
			this.splitterItem1.Location = new System.Drawing.Point(114, 35);
			this.splitterItem1.Size = new System.Drawing.Size(6, 276);
			// 
			// hiddenItemsGroup
			// 
			this.hiddenItemsGroup.Size = new System.Drawing.Size(94, 236);
			// 
			// LayoutCustomization
			// 
			this.ClientSize = new System.Drawing.Size(234, 316);
			this.Name = "LayoutCustomization";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonsPanelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutTreeViewGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutTreeViewItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsListItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGridItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hiddenItemsGroup)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#endregion
		
		#region Data elements

		/// <summary>
		/// Captured once in the constructor; every button handler acts on this pane.
		/// </summary>
		private BaseLayoutPane	_layoutPane;
		/// <summary>
		/// Cancel is the default, so an unhandled close never reports Save or Reset.
		/// </summary>
		private CloseAction _layoutCloseAction = CloseAction.Cancel;

		private System.ComponentModel.IContainer components;
		#endregion
	}
}
