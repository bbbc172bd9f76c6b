/*
 * Collects what is needed to create a treatment planner: a name, and the ID of an existing planner
 * to copy unless the blank option is chosen. The constructor fills the combo from
 * PlannerMaintenance.GetTreatmentPlanners(), showing each item's Description and using its GroupID
 * as the value. Callers then read PlannerID and PlannerName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs.Customizations
{
	/// <summary>
	/// Creates a treatment planner, either blank or as a copy of an existing one.
	/// </summary>
	public class PlannerCreate : FENRERA.Windows.Dialogs.OkCancelDialog
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox plannerCombo;
		private System.Windows.Forms.RadioButton copyOption;
		private System.Windows.Forms.RadioButton blankOption;
        private Label label1;
        private TextBox nameTextBox;

        public PlannerCreate()
        { 
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            PlannerMaintenance planMaint = new PlannerMaintenance();

            this.plannerCombo.DataSource = planMaint.GetTreatmentPlanners();
        }

        public short? PlannerID
        {
            get
            {
                if (this.blankOption.Checked)
                    return null;

                // This relies on the combo having a selection whose GroupID is boxed as a short,
                // because the unboxing cast accepts neither null nor another numeric type.
                return (short)this.plannerCombo.SelectedValue;
            }
        }

        public String PlannerName
        {
            get
            {
                // The name is returned as typed, with no trimming or validation.
                return this.nameTextBox.Text;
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
            this.plannerCombo = new System.Windows.Forms.ComboBox();
            this.copyOption = new System.Windows.Forms.RadioButton();
            this.blankOption = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(109, 145);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(190, 145);
            // 
            // plannerCombo
            // 
            this.plannerCombo.DisplayMember = "Description";
            this.plannerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.plannerCombo.FormattingEnabled = true;
            this.plannerCombo.Location = new System.Drawing.Point(53, 65);
            this.plannerCombo.Name = "plannerCombo";
            this.plannerCombo.Size = new System.Drawing.Size(186, 21);
            this.plannerCombo.TabIndex = 5;
            this.plannerCombo.ValueMember = "GroupID";
            // 
            // copyOption
            // 
            this.copyOption.AutoSize = true;
            this.copyOption.Checked = true;
            this.copyOption.Location = new System.Drawing.Point(34, 42);
            this.copyOption.Name = "copyOption";
            this.copyOption.Size = new System.Drawing.Size(127, 17);
            this.copyOption.TabIndex = 4;
            this.copyOption.TabStop = true;
            this.copyOption.Text = "Copy Existing Planner";
            this.copyOption.UseVisualStyleBackColor = true;
            // 
            // blankOption
            // 
            this.blankOption.AutoSize = true;
            this.blankOption.Location = new System.Drawing.Point(34, 19);
            this.blankOption.Name = "blankOption";
            this.blankOption.Size = new System.Drawing.Size(91, 17);
            this.blankOption.TabIndex = 3;
            this.blankOption.TabStop = true;
            this.blankOption.Text = "Blank Planner";
            this.blankOption.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Name";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(53, 105);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(212, 20);
            this.nameTextBox.TabIndex = 7;
            // 
            // PlannerCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 180);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.plannerCombo);
            this.Controls.Add(this.copyOption);
            this.Controls.Add(this.blankOption);
            this.Name = "PlannerCreate";
            this.Text = "Create a Treatment Planner";
            this.Controls.SetChildIndex(this._okButton, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this.blankOption, 0);
            this.Controls.SetChildIndex(this.copyOption, 0);
            this.Controls.SetChildIndex(this.plannerCombo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nameTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

    }
}
