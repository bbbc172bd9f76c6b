namespace Ixbetor.TheraScribe.Panes
{
    partial class BiopsychosocialHistoryPane2
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // familyHistoryParentsFatherRemarriedCheckBox
            // 
            this.familyHistoryParentsFatherRemarriedCheckBox.Location = new System.Drawing.Point(16, -557);
            this.familyHistoryParentsFatherRemarriedCheckBox.Name = "familyHistoryParentsFatherRemarriedCheckBox";
            this.familyHistoryParentsFatherRemarriedCheckBox.Size = new System.Drawing.Size(161, 20);
            this.familyHistoryParentsFatherRemarriedCheckBox.TabIndex = 88;
            this.familyHistoryParentsFatherRemarriedCheckBox.Text = "Father Remarried";
            this.familyHistoryParentsFatherRemarriedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsMotherRemarriedNumberTextBox
            // 
            this.familyHistoryParentsMotherRemarriedNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherRemarriedNumber", true));
            this.familyHistoryParentsMotherRemarriedNumberTextBox.Location = new System.Drawing.Point(180, -653);
            this.familyHistoryParentsMotherRemarriedNumberTextBox.MaxLength = 50;
            this.familyHistoryParentsMotherRemarriedNumberTextBox.Name = "familyHistoryParentsMotherRemarriedNumberTextBox";
            this.familyHistoryParentsMotherRemarriedNumberTextBox.Size = new System.Drawing.Size(21, 20);
            this.familyHistoryParentsMotherRemarriedNumberTextBox.TabIndex = 87;
            // 
            // familyHistoryParentsMotherRemarriedCheckBox
            // 
            this.familyHistoryParentsMotherRemarriedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherRemarried", true));
            this.familyHistoryParentsMotherRemarriedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsMotherRemarriedCheckBox.Location = new System.Drawing.Point(16, -653);
            this.familyHistoryParentsMotherRemarriedCheckBox.Name = "familyHistoryParentsMotherRemarriedCheckBox";
            this.familyHistoryParentsMotherRemarriedCheckBox.Size = new System.Drawing.Size(160, 20);
            this.familyHistoryParentsMotherRemarriedCheckBox.TabIndex = 86;
            this.familyHistoryParentsMotherRemarriedCheckBox.Text = "Mother Remarried ";
            this.familyHistoryParentsMotherRemarriedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsDivorcedCheckBox
            // 
            this.familyHistoryParentsDivorcedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsDivorced", true));
            this.familyHistoryParentsDivorcedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsDivorcedCheckBox.Location = new System.Drawing.Point(16, -677);
            this.familyHistoryParentsDivorcedCheckBox.Name = "familyHistoryParentsDivorcedCheckBox";
            this.familyHistoryParentsDivorcedCheckBox.Size = new System.Drawing.Size(160, 20);
            this.familyHistoryParentsDivorcedCheckBox.TabIndex = 85;
            this.familyHistoryParentsDivorcedCheckBox.Text = "Divorced for";
            this.familyHistoryParentsDivorcedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsSeparatedCheckBox
            // 
            this.familyHistoryParentsSeparatedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsSeparated", true));
            this.familyHistoryParentsSeparatedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsSeparatedCheckBox.Location = new System.Drawing.Point(16, -701);
            this.familyHistoryParentsSeparatedCheckBox.Name = "familyHistoryParentsSeparatedCheckBox";
            this.familyHistoryParentsSeparatedCheckBox.Size = new System.Drawing.Size(160, 20);
            this.familyHistoryParentsSeparatedCheckBox.TabIndex = 84;
            this.familyHistoryParentsSeparatedCheckBox.Text = "Separated for";
            this.familyHistoryParentsSeparatedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsMarriedToEachOtherCheckBox
            // 
            this.familyHistoryParentsMarriedToEachOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMarriedToEachOther", true));
            this.familyHistoryParentsMarriedToEachOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsMarriedToEachOtherCheckBox.Location = new System.Drawing.Point(16, -725);
            this.familyHistoryParentsMarriedToEachOtherCheckBox.Name = "familyHistoryParentsMarriedToEachOtherCheckBox";
            this.familyHistoryParentsMarriedToEachOtherCheckBox.Size = new System.Drawing.Size(217, 20);
            this.familyHistoryParentsMarriedToEachOtherCheckBox.TabIndex = 83;
            this.familyHistoryParentsMarriedToEachOtherCheckBox.Text = "Married to Each Other";
            this.familyHistoryParentsMarriedToEachOtherCheckBox.UseVisualStyleBackColor = true;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup13,
            this.layoutControlGroup19,
            this.emptySpaceItem56,
            this.emptySpaceItem57,
            this.layoutControlGroup11,
            this.emptySpaceItem58,
            this.layoutControlItem135,
            this.layoutControlItem136,
            this.layoutControlItem134,
            this.layoutControlGroup26,
            this.layoutControlGroup25,
            this.emptySpaceItem3,
            this.layoutControlGroup12,
            this.emptySpaceItem1,
            this.emptySpaceItem61,
            this.layoutControlGroup16,
            this.layoutControlItem101,
            this.layoutControlItem100,
            this.layoutControlGroup24});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, -1109);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(815, 1559);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.CustomizationFormText = "Parents\' current marital status";
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup79});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 350);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup13.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 0, 5, 5);
            this.layoutControlGroup13.Size = new System.Drawing.Size(262, 306);
            this.layoutControlGroup13.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlGroup13.Text = "Parents\' Current Marital Status";
            // 
            // layoutControlGroup79
            // 
            this.layoutControlGroup79.CustomizationFormText = "layoutControlGroup79";
            this.layoutControlGroup79.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup79.GroupBordersVisible = false;
            this.layoutControlGroup79.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem78,
            this.layoutControlItem79,
            this.layoutControlItem80,
            this.layoutControlItem72,
            this.layoutControlItem71,
            this.layoutControlItem81,
            this.layoutControlItem82,
            this.layoutControlItem86,
            this.layoutControlItem88,
            this.layoutControlItem89,
            this.layoutControlItem90,
            this.layoutControlItem83,
            this.layoutControlItem85,
            this.layoutControlItem87,
            this.layoutControlItem91,
            this.layoutControlItem92,
            this.layoutControlItem93,
            this.emptySpaceItem73});
            this.layoutControlGroup79.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup79.Name = "layoutControlGroup79";
            this.layoutControlGroup79.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup79.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup79.Size = new System.Drawing.Size(247, 268);
            this.layoutControlGroup79.Text = "layoutControlGroup79";
            // 
            // layoutControlItem78
            // 
            this.layoutControlItem78.Control = this.familyHistoryParentsMarriedToEachOtherCheckBox;
            this.layoutControlItem78.CustomizationFormText = "Family History Parents Married To Each Other";
            this.layoutControlItem78.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem78.Name = "layoutControlItem78";
            this.layoutControlItem78.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem78.Text = "Family History Parents Married To Each Other";
            this.layoutControlItem78.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem78.TextToControlDistance = 0;
            this.layoutControlItem78.TextVisible = false;
            // 
            // layoutControlItem79
            // 
            this.layoutControlItem79.Control = this.familyHistoryParentsSeparatedCheckBox;
            this.layoutControlItem79.CustomizationFormText = "Family History Parents Separated";
            this.layoutControlItem79.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem79.Name = "layoutControlItem79";
            this.layoutControlItem79.Size = new System.Drawing.Size(164, 24);
            this.layoutControlItem79.Text = "layoutControlItem79";
            this.layoutControlItem79.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem79.TextToControlDistance = 0;
            this.layoutControlItem79.TextVisible = false;
            // 
            // layoutControlItem80
            // 
            this.layoutControlItem80.Control = this.familyHistoryParentsDivorcedCheckBox;
            this.layoutControlItem80.CustomizationFormText = "Family History Parents Divorced";
            this.layoutControlItem80.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem80.Name = "layoutControlItem80";
            this.layoutControlItem80.Size = new System.Drawing.Size(164, 24);
            this.layoutControlItem80.Text = "Family History Parents Divorced";
            this.layoutControlItem80.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem80.TextToControlDistance = 0;
            this.layoutControlItem80.TextVisible = false;
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Control = this.familyHistoryParentsDivorcedYearsTextBox;
            this.layoutControlItem72.CustomizationFormText = "Years";
            this.layoutControlItem72.Location = new System.Drawing.Point(164, 48);
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Size = new System.Drawing.Size(57, 24);
            this.layoutControlItem72.Text = "Years";
            this.layoutControlItem72.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem72.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem72.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem72.TextToControlDistance = 5;
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.familyHistoryParentsSepartedYearsTextBox;
            this.layoutControlItem71.CustomizationFormText = "Years";
            this.layoutControlItem71.Location = new System.Drawing.Point(164, 24);
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Size = new System.Drawing.Size(57, 24);
            this.layoutControlItem71.Text = "Years";
            this.layoutControlItem71.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem71.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem71.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem71.TextToControlDistance = 5;
            // 
            // layoutControlItem81
            // 
            this.layoutControlItem81.Control = this.familyHistoryParentsMotherRemarriedCheckBox;
            this.layoutControlItem81.CustomizationFormText = "Family History Parents Mother Remarried";
            this.layoutControlItem81.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem81.Name = "layoutControlItem81";
            this.layoutControlItem81.Size = new System.Drawing.Size(164, 24);
            this.layoutControlItem81.Text = "Family History Parents Mother Remarried";
            this.layoutControlItem81.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem81.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem81.TextToControlDistance = 0;
            this.layoutControlItem81.TextVisible = false;
            // 
            // layoutControlItem82
            // 
            this.layoutControlItem82.Control = this.familyHistoryParentsMotherRemarriedNumberTextBox;
            this.layoutControlItem82.CustomizationFormText = "Family History Parents Mother Remarried Number";
            this.layoutControlItem82.Location = new System.Drawing.Point(164, 72);
            this.layoutControlItem82.Name = "layoutControlItem82";
            this.layoutControlItem82.Size = new System.Drawing.Size(57, 24);
            this.layoutControlItem82.Text = "Times";
            this.layoutControlItem82.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem82.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem82.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem82.TextToControlDistance = 5;
            // 
            // layoutControlItem86
            // 
            this.layoutControlItem86.Control = this.familyHistoryParentsMotherInvolvedCheckBox;
            this.layoutControlItem86.CustomizationFormText = "Family History Parents Mother Involved";
            this.layoutControlItem86.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem86.Name = "layoutControlItem86";
            this.layoutControlItem86.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem86.Text = "Family History Parents Mother Involved";
            this.layoutControlItem86.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem86.TextToControlDistance = 0;
            this.layoutControlItem86.TextVisible = false;
            // 
            // layoutControlItem88
            // 
            this.layoutControlItem88.Control = this.familyHistoryParentsMotherDeceasedCheckBox;
            this.layoutControlItem88.CustomizationFormText = "Family History Parents Mother Deceased";
            this.layoutControlItem88.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem88.Name = "layoutControlItem88";
            this.layoutControlItem88.Size = new System.Drawing.Size(164, 24);
            this.layoutControlItem88.Text = "Family History Parents Mother Deceased";
            this.layoutControlItem88.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem88.TextToControlDistance = 0;
            this.layoutControlItem88.TextVisible = false;
            // 
            // layoutControlItem89
            // 
            this.layoutControlItem89.Control = this.familyHistoryParentsMotherDeceasedYearsTextBox;
            this.layoutControlItem89.CustomizationFormText = "Family History Parents Mother Deceased Years";
            this.layoutControlItem89.Location = new System.Drawing.Point(164, 120);
            this.layoutControlItem89.Name = "layoutControlItem89";
            this.layoutControlItem89.Size = new System.Drawing.Size(57, 24);
            this.layoutControlItem89.Text = "Years";
            this.layoutControlItem89.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem89.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem89.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem89.TextToControlDistance = 5;
            // 
            // layoutControlItem90
            // 
            this.layoutControlItem90.Control = this.familyHistoryParentsMotherDeceasedPatientAgeTextBox;
            this.layoutControlItem90.CustomizationFormText = "Family History Parents Mother Deceased Patient Age";
            this.layoutControlItem90.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem90.Name = "layoutControlItem90";
            this.layoutControlItem90.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem90.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem90.Text = "Age of Patient at Mother\'s Death";
            this.layoutControlItem90.TextSize = new System.Drawing.Size(158, 13);
            this.layoutControlItem90.TextToControlDistance = 5;
            // 
            // layoutControlItem83
            // 
            this.layoutControlItem83.Control = this.familyHistoryParentsFatherRemarriedCheckBox;
            this.layoutControlItem83.CustomizationFormText = "Family History Parents Father Remarried";
            this.layoutControlItem83.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem83.Name = "layoutControlItem83";
            this.layoutControlItem83.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem83.Text = "Family History Parents Father Remarried";
            this.layoutControlItem83.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem83.TextToControlDistance = 0;
            this.layoutControlItem83.TextVisible = false;
            // 
            // layoutControlItem85
            // 
            this.layoutControlItem85.Control = this.familyHistoryParentsFatherRemarriedNumberTextBox;
            this.layoutControlItem85.CustomizationFormText = "Family History Parents Father Remarried Number";
            this.layoutControlItem85.Location = new System.Drawing.Point(165, 168);
            this.layoutControlItem85.Name = "layoutControlItem85";
            this.layoutControlItem85.Size = new System.Drawing.Size(56, 24);
            this.layoutControlItem85.Text = "Times";
            this.layoutControlItem85.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem85.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem85.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem85.TextToControlDistance = 5;
            // 
            // layoutControlItem87
            // 
            this.layoutControlItem87.Control = this.familyHistoryParentsFatherInvolvedCheckBox;
            this.layoutControlItem87.CustomizationFormText = "Family History Parents Father Involved";
            this.layoutControlItem87.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem87.Name = "layoutControlItem87";
            this.layoutControlItem87.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem87.Text = "Family History Parents Father Involved";
            this.layoutControlItem87.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem87.TextToControlDistance = 0;
            this.layoutControlItem87.TextVisible = false;
            // 
            // layoutControlItem91
            // 
            this.layoutControlItem91.Control = this.familyHistoryParentsFatherDeceasedCheckBox;
            this.layoutControlItem91.CustomizationFormText = "Family History Parents Father Deceased";
            this.layoutControlItem91.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem91.Name = "layoutControlItem91";
            this.layoutControlItem91.Size = new System.Drawing.Size(164, 24);
            this.layoutControlItem91.Text = "Family History Parents Father Deceased";
            this.layoutControlItem91.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem91.TextToControlDistance = 0;
            this.layoutControlItem91.TextVisible = false;
            // 
            // layoutControlItem92
            // 
            this.layoutControlItem92.Control = this.familyHistoryParentsFatherDeceasedYearsTextBox;
            this.layoutControlItem92.CustomizationFormText = "Family History Parents Father Deceased Years";
            this.layoutControlItem92.Location = new System.Drawing.Point(164, 216);
            this.layoutControlItem92.Name = "layoutControlItem92";
            this.layoutControlItem92.Size = new System.Drawing.Size(57, 24);
            this.layoutControlItem92.Text = "Years";
            this.layoutControlItem92.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem92.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem92.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem92.TextToControlDistance = 5;
            // 
            // layoutControlItem93
            // 
            this.layoutControlItem93.Control = this.familyHistoryParentsFatherDeceasedPatientAgeTextBox;
            this.layoutControlItem93.CustomizationFormText = "Family History Parents Father Deceased Patient Age";
            this.layoutControlItem93.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem93.Name = "layoutControlItem93";
            this.layoutControlItem93.Size = new System.Drawing.Size(221, 24);
            this.layoutControlItem93.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem93.Text = "Age of Patient at Father\'s Death";
            this.layoutControlItem93.TextSize = new System.Drawing.Size(158, 13);
            this.layoutControlItem93.TextToControlDistance = 5;
            // 
            // emptySpaceItem73
            // 
            this.emptySpaceItem73.AllowHotTrack = false;
            this.emptySpaceItem73.CustomizationFormText = "emptySpaceItem73";
            this.emptySpaceItem73.Location = new System.Drawing.Point(221, 0);
            this.emptySpaceItem73.Name = "emptySpaceItem73";
            this.emptySpaceItem73.Size = new System.Drawing.Size(22, 264);
            this.emptySpaceItem73.Text = "emptySpaceItem73";
            this.emptySpaceItem73.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup19
            // 
            this.layoutControlGroup19.CustomizationFormText = "Describe Childhood Family Experience";
            this.layoutControlGroup19.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem77,
            this.layoutControlItem76,
            this.layoutControlItem75,
            this.layoutControlItem73,
            this.layoutControlItem74,
            this.emptySpaceItem32});
            this.layoutControlGroup19.Location = new System.Drawing.Point(262, 350);
            this.layoutControlGroup19.Name = "layoutControlGroup19";
            this.layoutControlGroup19.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup19.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup19.Size = new System.Drawing.Size(346, 306);
            this.layoutControlGroup19.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlGroup19.Text = "Describe Childhood Family Experience";
            // 
            // layoutControlItem77
            // 
            this.layoutControlItem77.Control = this.familyHistoryExperienceExperiencedAbuseCheckBox;
            this.layoutControlItem77.CustomizationFormText = "Family History Experience Experienced Abuse";
            this.layoutControlItem77.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem77.Name = "layoutControlItem77";
            this.layoutControlItem77.Size = new System.Drawing.Size(326, 24);
            this.layoutControlItem77.Text = "Family History Experience Experienced Abuse";
            this.layoutControlItem77.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem77.TextToControlDistance = 0;
            this.layoutControlItem77.TextVisible = false;
            // 
            // layoutControlItem76
            // 
            this.layoutControlItem76.Control = this.familyHistoryExperienceWitnessAbuseCheckBox;
            this.layoutControlItem76.CustomizationFormText = "Family History Experience Witness Abuse";
            this.layoutControlItem76.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem76.Name = "layoutControlItem76";
            this.layoutControlItem76.Size = new System.Drawing.Size(326, 24);
            this.layoutControlItem76.Text = "Family History Experience Witness Abuse";
            this.layoutControlItem76.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem76.TextToControlDistance = 0;
            this.layoutControlItem76.TextVisible = false;
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Control = this.familyHistoryExperienceChaoticCheckBox;
            this.layoutControlItem75.CustomizationFormText = "Family History Experience Chaotic";
            this.layoutControlItem75.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Size = new System.Drawing.Size(326, 24);
            this.layoutControlItem75.Text = "Family History Experience Chaotic";
            this.layoutControlItem75.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem75.TextToControlDistance = 0;
            this.layoutControlItem75.TextVisible = false;
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.familyHistoryExperienceOutstandingCheckBox;
            this.layoutControlItem73.CustomizationFormText = "Family History Experience Outstanding";
            this.layoutControlItem73.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Size = new System.Drawing.Size(326, 24);
            this.layoutControlItem73.Text = "Family History Experience Outstanding";
            this.layoutControlItem73.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem73.TextToControlDistance = 0;
            this.layoutControlItem73.TextVisible = false;
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Control = this.familyHistoryExperienceNormalCheckBox;
            this.layoutControlItem74.CustomizationFormText = "Family History Experience Normal";
            this.layoutControlItem74.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Size = new System.Drawing.Size(326, 24);
            this.layoutControlItem74.Text = "Family History Experience Normal";
            this.layoutControlItem74.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem74.TextToControlDistance = 0;
            this.layoutControlItem74.TextVisible = false;
            // 
            // emptySpaceItem32
            // 
            this.emptySpaceItem32.AllowHotTrack = false;
            this.emptySpaceItem32.CustomizationFormText = "emptySpaceItem32";
            this.emptySpaceItem32.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem32.Name = "emptySpaceItem32";
            this.emptySpaceItem32.Size = new System.Drawing.Size(326, 148);
            this.emptySpaceItem32.Text = "emptySpaceItem32";
            this.emptySpaceItem32.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem56
            // 
            this.emptySpaceItem56.AllowHotTrack = false;
            this.emptySpaceItem56.CustomizationFormText = "emptySpaceItem56";
            this.emptySpaceItem56.Location = new System.Drawing.Point(608, 179);
            this.emptySpaceItem56.Name = "emptySpaceItem56";
            this.emptySpaceItem56.Size = new System.Drawing.Size(207, 477);
            this.emptySpaceItem56.Text = "emptySpaceItem56";
            this.emptySpaceItem56.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem57
            // 
            this.emptySpaceItem57.AllowHotTrack = false;
            this.emptySpaceItem57.CustomizationFormText = "emptySpaceItem57";
            this.emptySpaceItem57.Location = new System.Drawing.Point(486, 24);
            this.emptySpaceItem57.Name = "emptySpaceItem57";
            this.emptySpaceItem57.Size = new System.Drawing.Size(329, 155);
            this.emptySpaceItem57.Text = "emptySpaceItem57";
            this.emptySpaceItem57.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.CustomizationFormText = "Present during childhood";
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem69,
            this.layoutControlItem94,
            this.layoutControlItem96,
            this.layoutControlItem98,
            this.layoutControlItem70,
            this.layoutControlItem95,
            this.layoutControlItem97,
            this.emptySpaceItem12,
            this.layoutControlItem1});
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 5, 5);
            this.layoutControlGroup11.Size = new System.Drawing.Size(486, 155);
            this.layoutControlGroup11.Text = "Present During Childhood";
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.familyHistoryMotherPresentLookUpEdit;
            this.layoutControlItem69.CustomizationFormText = "Mother";
            this.layoutControlItem69.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem69.Text = "Mother";
            this.layoutControlItem69.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem69.TextToControlDistance = 5;
            // 
            // layoutControlItem94
            // 
            this.layoutControlItem94.Control = this.familyHistoryStepmotherPresentLookUpEdit;
            this.layoutControlItem94.CustomizationFormText = "Stepmother";
            this.layoutControlItem94.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem94.Name = "layoutControlItem94";
            this.layoutControlItem94.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem94.Text = "Stepmother";
            this.layoutControlItem94.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem94.TextToControlDistance = 5;
            // 
            // layoutControlItem96
            // 
            this.layoutControlItem96.Control = this.familyHistoryBrotherPresentLookUpEdit;
            this.layoutControlItem96.CustomizationFormText = "Brother(s)";
            this.layoutControlItem96.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem96.Name = "layoutControlItem96";
            this.layoutControlItem96.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem96.Text = "Brother(s)";
            this.layoutControlItem96.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem96.TextToControlDistance = 5;
            // 
            // layoutControlItem98
            // 
            this.layoutControlItem98.Control = this.familyHistoryOtherLookUpEdit;
            this.layoutControlItem98.CustomizationFormText = "Other";
            this.layoutControlItem98.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem98.Name = "layoutControlItem98";
            this.layoutControlItem98.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem98.Text = "Other";
            this.layoutControlItem98.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem98.TextToControlDistance = 5;
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.familyHistoryFatherPresentLookUpEdit;
            this.layoutControlItem70.CustomizationFormText = "Father";
            this.layoutControlItem70.Location = new System.Drawing.Point(224, 0);
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem70.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem70.Text = "Father";
            this.layoutControlItem70.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem70.TextToControlDistance = 5;
            // 
            // layoutControlItem95
            // 
            this.layoutControlItem95.Control = this.familyHistoryStepfatherPresentLookUpEdit;
            this.layoutControlItem95.CustomizationFormText = "Stepfather";
            this.layoutControlItem95.Location = new System.Drawing.Point(224, 24);
            this.layoutControlItem95.Name = "layoutControlItem95";
            this.layoutControlItem95.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem95.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem95.Text = "Stepfather";
            this.layoutControlItem95.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem95.TextToControlDistance = 5;
            // 
            // layoutControlItem97
            // 
            this.layoutControlItem97.Control = this.familyHistorySisterPresentLookUpEdit;
            this.layoutControlItem97.CustomizationFormText = "Sisters(s)";
            this.layoutControlItem97.Location = new System.Drawing.Point(224, 48);
            this.layoutControlItem97.Name = "layoutControlItem97";
            this.layoutControlItem97.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem97.Size = new System.Drawing.Size(246, 24);
            this.layoutControlItem97.Text = "Sisters(s)";
            this.layoutControlItem97.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem97.TextToControlDistance = 5;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.CustomizationFormText = "emptySpaceItem12";
            this.emptySpaceItem12.Location = new System.Drawing.Point(224, 72);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(246, 24);
            this.emptySpaceItem12.Text = "emptySpaceItem12";
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textBox1;
            this.layoutControlItem1.CustomizationFormText = "(explain)";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(470, 24);
            this.layoutControlItem1.Text = "Specify Other";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(66, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // emptySpaceItem58
            // 
            this.emptySpaceItem58.AllowHotTrack = false;
            this.emptySpaceItem58.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem58.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem58.CustomizationFormText = "Family of Origin";
            this.emptySpaceItem58.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem58.MinSize = new System.Drawing.Size(509, 24);
            this.emptySpaceItem58.Name = "emptySpaceItem58";
            this.emptySpaceItem58.Size = new System.Drawing.Size(815, 24);
            this.emptySpaceItem58.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem58.Text = "Family of Origin";
            this.emptySpaceItem58.TextSize = new System.Drawing.Size(405, 0);
            this.emptySpaceItem58.TextVisible = true;
            // 
            // layoutControlItem135
            // 
            this.layoutControlItem135.Control = this.familyHistoryIssuesIntimateRelationshipMemoEdit;
            this.layoutControlItem135.CustomizationFormText = "Describe any past or current significant issues in intimate relationships";
            this.layoutControlItem135.Location = new System.Drawing.Point(0, 1359);
            this.layoutControlItem135.MinSize = new System.Drawing.Size(409, 100);
            this.layoutControlItem135.Name = "layoutControlItem135";
            this.layoutControlItem135.Size = new System.Drawing.Size(815, 100);
            this.layoutControlItem135.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem135.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem135.Text = "Describe any past or current significant issues in intimate relationships";
            this.layoutControlItem135.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem135.TextSize = new System.Drawing.Size(405, 13);
            this.layoutControlItem135.TextToControlDistance = 5;
            // 
            // layoutControlItem136
            // 
            this.layoutControlItem136.Control = this.familyHistoryIssuesImmediateFamilyMemoEdit;
            this.layoutControlItem136.CustomizationFormText = "Describe any past or current significant issues in other immediate family relatio" +
                "nships";
            this.layoutControlItem136.Location = new System.Drawing.Point(0, 1459);
            this.layoutControlItem136.MinSize = new System.Drawing.Size(409, 100);
            this.layoutControlItem136.Name = "layoutControlItem136";
            this.layoutControlItem136.Size = new System.Drawing.Size(815, 100);
            this.layoutControlItem136.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem136.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem136.Text = "Describe any past or current significant issues in other immediate family relatio" +
                "nships";
            this.layoutControlItem136.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem136.TextSize = new System.Drawing.Size(405, 13);
            this.layoutControlItem136.TextToControlDistance = 5;
            // 
            // layoutControlItem134
            // 
            this.layoutControlItem134.Control = this.familyHistoryVisitationFrequencyTextBox;
            this.layoutControlItem134.CustomizationFormText = "Frequency of Visition of Above";
            this.layoutControlItem134.Location = new System.Drawing.Point(0, 1335);
            this.layoutControlItem134.Name = "layoutControlItem134";
            this.layoutControlItem134.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutControlItem134.Size = new System.Drawing.Size(350, 24);
            this.layoutControlItem134.Text = "Frequency of Visitation of Above";
            this.layoutControlItem134.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem134.TextSize = new System.Drawing.Size(157, 13);
            this.layoutControlItem134.TextToControlDistance = 5;
            // 
            // layoutControlGroup26
            // 
            this.layoutControlGroup26.CustomizationFormText = "List Biological/Adopted Children Not Living in the Same Household";
            this.layoutControlGroup26.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup26.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem432});
            this.layoutControlGroup26.Location = new System.Drawing.Point(0, 1172);
            this.layoutControlGroup26.Name = "layoutControlGroup26";
            this.layoutControlGroup26.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup26.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 5, 5);
            this.layoutControlGroup26.Size = new System.Drawing.Size(815, 163);
            this.layoutControlGroup26.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlGroup26.Text = "List Biological/Adopted Children Not Living in the Same Household";
            // 
            // layoutControlItem432
            // 
            this.layoutControlItem432.Control = this.familyOutOfHouseholdGridContainer;
            this.layoutControlItem432.CustomizationFormText = "layoutControlItem432";
            this.layoutControlItem432.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem432.MinSize = new System.Drawing.Size(104, 125);
            this.layoutControlItem432.Name = "layoutControlItem432";
            this.layoutControlItem432.Size = new System.Drawing.Size(791, 125);
            this.layoutControlItem432.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem432.Text = "layoutControlItem432";
            this.layoutControlItem432.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem432.TextToControlDistance = 0;
            this.layoutControlItem432.TextVisible = false;
            // 
            // layoutControlGroup25
            // 
            this.layoutControlGroup25.CustomizationFormText = "List All Persons Currently Living in Patient\'s Household";
            this.layoutControlGroup25.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem431});
            this.layoutControlGroup25.Location = new System.Drawing.Point(0, 1005);
            this.layoutControlGroup25.Name = "layoutControlGroup25";
            this.layoutControlGroup25.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup25.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 9, 5, 5);
            this.layoutControlGroup25.Size = new System.Drawing.Size(815, 167);
            this.layoutControlGroup25.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            this.layoutControlGroup25.Text = "List All Persons Currently Living in Patient\'s Household";
            // 
            // layoutControlItem431
            // 
            this.layoutControlItem431.Control = this.familyInHouseholdGridContainer;
            this.layoutControlItem431.CustomizationFormText = "layoutControlItem431";
            this.layoutControlItem431.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem431.MinSize = new System.Drawing.Size(104, 125);
            this.layoutControlItem431.Name = "layoutControlItem431";
            this.layoutControlItem431.Size = new System.Drawing.Size(791, 125);
            this.layoutControlItem431.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem431.Text = "layoutControlItem431";
            this.layoutControlItem431.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem431.TextToControlDistance = 0;
            this.layoutControlItem431.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.ImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.emptySpaceItem3.Location = new System.Drawing.Point(266, 933);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.emptySpaceItem3.Size = new System.Drawing.Size(549, 72);
            this.emptySpaceItem3.Text = "Detail additional notes in space provided below";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.CustomizationFormText = "layoutControlGroup12";
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem111,
            this.layoutControlItem126,
            this.layoutControlItem129});
            this.layoutControlGroup12.Location = new System.Drawing.Point(0, 933);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(266, 72);
            this.layoutControlGroup12.Text = "layoutControlGroup12";
            // 
            // layoutControlItem111
            // 
            this.layoutControlItem111.Control = this.pickListCombo1;
            this.layoutControlItem111.CustomizationFormText = "Marital Status";
            this.layoutControlItem111.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem111.Name = "layoutControlItem111";
            this.layoutControlItem111.Padding = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem111.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItem111.Text = "Marital Status";
            this.layoutControlItem111.TextSize = new System.Drawing.Size(117, 13);
            this.layoutControlItem111.TextToControlDistance = 5;
            // 
            // layoutControlItem126
            // 
            this.layoutControlItem126.Control = this.familyHistoryIntimateRelationshipLookUpEdit;
            this.layoutControlItem126.CustomizationFormText = "Never Been in a Serious Relationship";
            this.layoutControlItem126.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem126.Name = "layoutControlItem126";
            this.layoutControlItem126.Padding = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
            this.layoutControlItem126.Size = new System.Drawing.Size(266, 24);
            this.layoutControlItem126.Text = "Intimate Relationship";
            this.layoutControlItem126.TextSize = new System.Drawing.Size(117, 13);
            this.layoutControlItem126.TextToControlDistance = 5;
            // 
            // layoutControlItem129
            // 
            this.layoutControlItem129.Control = this.familyHistoryRelationshipSatisfactionLookUpEdit;
            this.layoutControlItem129.CustomizationFormText = "Very Satisfied";
            this.layoutControlItem129.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem129.Name = "layoutControlItem129";
        }

        #endregion
    }
}
