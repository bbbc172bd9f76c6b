namespace Ixbetor.TheraScribe.Panes
{
    partial class BiopsychosocialHistoryPane2
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 674);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(338, 35);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(338, 35);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.layoutControlItem14.Size = new System.Drawing.Size(338, 35);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem14.Text = "Prior or current psychotropic medication usage? ";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(231, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            this.emptySpaceItem31.AllowHotTrack = false;
            this.emptySpaceItem31.CustomizationFormText = "emptySpaceItem31";
            this.emptySpaceItem31.Location = new System.Drawing.Point(338, 674);
            this.emptySpaceItem31.Name = "emptySpaceItem31";
            this.emptySpaceItem31.Size = new System.Drawing.Size(477, 35);
            this.emptySpaceItem31.Text = "emptySpaceItem31";
            this.emptySpaceItem31.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = this.radioGroup6;
            this.layoutControlItem15.CustomizationFormText = "Has any family member used psychotropic medications? ";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 834);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(373, 35);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(373, 35);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            this.layoutControlItem15.Size = new System.Drawing.Size(373, 35);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem15.Text = "Has any family member used psychotropic medications? ";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(268, 13);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // emptySpaceItem33
            // 
            this.emptySpaceItem33.AllowHotTrack = false;
            this.emptySpaceItem33.CustomizationFormText = "emptySpaceItem33";
            this.emptySpaceItem33.Location = new System.Drawing.Point(373, 834);
            this.emptySpaceItem33.Name = "emptySpaceItem33";
            this.emptySpaceItem33.Size = new System.Drawing.Size(442, 35);
            this.emptySpaceItem33.Text = "emptySpaceItem33";
            this.emptySpaceItem33.TextSize = new System.Drawing.Size(0, 0);
            this.xtraTabPage2.AutoScroll = true;
            this.xtraTabPage2.Controls.Add(this.layoutControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage2.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage2.Text = "Family";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.textBox1);
            this.layoutControl1.Controls.Add(this.pickListCombo1);
            this.layoutControl1.Controls.Add(this.familyOutOfHouseholdGridContainer);
            this.layoutControl1.Controls.Add(this.familyInHouseholdGridContainer);
            this.layoutControl1.Controls.Add(this.labelControl3);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.familyHistoryIssuesImmediateFamilyMemoEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryIssuesIntimateRelationshipMemoEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryVisitationFrequencyTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryRelationshipSatisfactionLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryIntimateRelationshipLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryMotherHealthTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryMotherEducationTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryMotherOccupationTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryMotherFullNameTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryFatherHealthTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryFatherEducationTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryFatherOccupationTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryFatherFullNameTextBox);
            this.layoutControl1.Controls.Add(this.familyHistorySpecialCircumstancesChildhoodMemoEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryCircumstancesMemoEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryAgeEmancipationTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryExperienceExperiencedAbuseCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryExperienceWitnessAbuseCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryExperienceChaoticCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryExperienceNormalCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryExperienceOutstandingCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsDivorcedYearsTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsSepartedYearsTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryOtherLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistorySisterPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryBrotherPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryStepfatherPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryStepmotherPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryFatherPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryMotherPresentLookUpEdit);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherDeceasedPatientAgeTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherDeceasedYearsTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherDeceasedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherDeceasedPatientAgeTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherDeceasedYearsTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherDeceasedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherInvolvedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherInvolvedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherRemarriedNumberTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsFatherRemarriedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherRemarriedNumberTextBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMotherRemarriedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsDivorcedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsSeparatedCheckBox);
            this.layoutControl1.Controls.Add(this.familyHistoryParentsMarriedToEachOtherCheckBox);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(832, 450);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryOtherDetail", true));
            this.textBox1.Location = new System.Drawing.Point(86, -960);
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(395, 20);
            this.textBox1.TabIndex = 528;
            // 
            // pickListCombo1
            // 
            this.pickListCombo1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.episodeBindingSource, "MaritalStatus", true));
            this.pickListCombo1.Location = new System.Drawing.Point(133, -174);
            this.pickListCombo1.Name = "pickListCombo1";
            this.pickListCombo1.PickListName = "Marital Status";
            this.pickListCombo1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pickListCombo1.Size = new System.Drawing.Size(131, 20);
            this.pickListCombo1.StyleController = this.layoutControl1;
            this.pickListCombo1.TabIndex = 452;
            // 
            // familyOutOfHouseholdGridContainer
            // 
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.familyOutOfHouseholdGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Location = new System.Drawing.Point(702, 0);
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.familyOutOfHouseholdGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 121);
            this.familyOutOfHouseholdGridContainer.ButtonPanel.TabIndex = 2;
            this.familyOutOfHouseholdGridContainer.Controls.Add(this.familyOutOfHouseholdGridControl);
            this.familyOutOfHouseholdGridContainer.Grid = this.familyOutOfHouseholdGridControl;
            this.familyOutOfHouseholdGridContainer.Location = new System.Drawing.Point(14, 95);
            this.familyOutOfHouseholdGridContainer.Name = "familyOutOfHouseholdGridContainer";
            this.familyOutOfHouseholdGridContainer.Size = new System.Drawing.Size(787, 121);
            this.familyOutOfHouseholdGridContainer.TabIndex = 7;
            this.familyOutOfHouseholdGridContainer.ValidateData = true;
            // 
            // familyOutOfHouseholdGridControl
            // 
            this.familyOutOfHouseholdGridControl.DataSource = this.familyMembersOutOfHouseholdBindingSource;
            this.familyOutOfHouseholdGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyOutOfHouseholdGridControl.Location = new System.Drawing.Point(0, 0);
            this.familyOutOfHouseholdGridControl.MainView = this.familyOutOfHouseholdGridView;
            this.familyOutOfHouseholdGridControl.Name = "familyOutOfHouseholdGridControl";
            this.familyOutOfHouseholdGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2});
            this.familyOutOfHouseholdGridControl.Size = new System.Drawing.Size(702, 121);
            this.familyOutOfHouseholdGridControl.TabIndex = 5;
            this.familyOutOfHouseholdGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.familyOutOfHouseholdGridView});
            // 
            // familyOutOfHouseholdGridView
            // 
            this.familyOutOfHouseholdGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.familyOutOfHouseholdGridView.GridControl = this.familyOutOfHouseholdGridControl;
            this.familyOutOfHouseholdGridView.Name = "familyOutOfHouseholdGridView";
            this.familyOutOfHouseholdGridView.OptionsCustomization.AllowFilter = false;
            this.familyOutOfHouseholdGridView.OptionsCustomization.AllowGroup = false;
            this.familyOutOfHouseholdGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.familyOutOfHouseholdGridView.OptionsView.ShowDetailButtons = false;
            this.familyOutOfHouseholdGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn8.FieldName = "Name";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 129;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.MaxLength = 50;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // gridColumn9
            // 
            this.gridColumn9.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn9.FieldName = "Age";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 80;
            // 
            // gridColumn10
            // 
            this.gridColumn10.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn10.FieldName = "Sex";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "Relationship";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 3;
            this.gridColumn11.Width = 227;
            // 
            // familyInHouseholdGridContainer
            // 
            this.familyInHouseholdGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.familyInHouseholdGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.familyInHouseholdGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.familyInHouseholdGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.familyInHouseholdGridContainer.ButtonPanel.Location = new System.Drawing.Point(702, 0);
            this.familyInHouseholdGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.familyInHouseholdGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 121);
            this.familyInHouseholdGridContainer.ButtonPanel.TabIndex = 2;
            this.familyInHouseholdGridContainer.Controls.Add(this.familyInHouseholdGridControl);
            this.familyInHouseholdGridContainer.Grid = this.familyInHouseholdGridControl;
            this.familyInHouseholdGridContainer.Location = new System.Drawing.Point(14, -68);
            this.familyInHouseholdGridContainer.Name = "familyInHouseholdGridContainer";
            this.familyInHouseholdGridContainer.Size = new System.Drawing.Size(787, 121);
            this.familyInHouseholdGridContainer.TabIndex = 6;
            this.familyInHouseholdGridContainer.ValidateData = true;
            // 
            // familyInHouseholdGridControl
            // 
            this.familyInHouseholdGridControl.DataSource = this.familyMembersInHouseholdBindingSource;
            this.familyInHouseholdGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyInHouseholdGridControl.Location = new System.Drawing.Point(0, 0);
            this.familyInHouseholdGridControl.MainView = this.familyInHouseholdGridView;
            this.familyInHouseholdGridControl.Name = "familyInHouseholdGridControl";
            this.familyInHouseholdGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.familyInHouseholdGridControl.Size = new System.Drawing.Size(702, 121);
            this.familyInHouseholdGridControl.TabIndex = 5;
            this.familyInHouseholdGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.familyInHouseholdGridView});
            // 
            // familyInHouseholdGridView
            // 
            this.familyInHouseholdGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName2,
            this.colAge,
            this.colSex,
            this.colRelationship});
            this.familyInHouseholdGridView.GridControl = this.familyInHouseholdGridControl;
            this.familyInHouseholdGridView.Name = "familyInHouseholdGridView";
            this.familyInHouseholdGridView.OptionsCustomization.AllowFilter = false;
            this.familyInHouseholdGridView.OptionsCustomization.AllowGroup = false;
            this.familyInHouseholdGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.familyInHouseholdGridView.OptionsView.ShowDetailButtons = false;
            this.familyInHouseholdGridView.OptionsView.ShowGroupPanel = false;
            // 
            // colName2
            // 
            this.colName2.ColumnEdit = this.repositoryItemTextEdit1;
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            this.colName2.Visible = true;
            this.colName2.VisibleIndex = 0;
            this.colName2.Width = 129;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 50;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colAge
            // 
            this.colAge.ColumnEdit = this.repositoryItemTextEdit1;
            this.colAge.FieldName = "Age";
            this.colAge.Name = "colAge";
            this.colAge.Visible = true;
            this.colAge.VisibleIndex = 1;
            this.colAge.Width = 80;
            // 
            // colSex
            // 
            this.colSex.ColumnEdit = this.repositoryItemTextEdit1;
            this.colSex.FieldName = "Sex";
            this.colSex.Name = "colSex";
            this.colSex.Visible = true;
            this.colSex.VisibleIndex = 2;
            this.colSex.Width = 80;
            // 
            // colRelationship
            // 
            this.colRelationship.FieldName = "Relationship";
            this.colRelationship.Name = "colRelationship";
            this.colRelationship.Visible = true;
            this.colRelationship.VisibleIndex = 3;
            this.colRelationship.Width = 227;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl3.Location = new System.Drawing.Point(286, -896);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(315, 29);
            this.labelControl3.StyleController = this.layoutControl1;
            this.labelControl3.TabIndex = 431;
            this.labelControl3.Text = "Mother";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl2.Location = new System.Drawing.Point(17, -896);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(252, 29);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 430;
            this.labelControl2.Text = "Father";
            // 
            // familyHistoryIssuesImmediateFamilyMemoEdit
            // 
            this.familyHistoryIssuesImmediateFamilyMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryIssuesImmediateFamily", true));
            this.familyHistoryIssuesImmediateFamilyMemoEdit.Location = new System.Drawing.Point(2, 380);
            this.familyHistoryIssuesImmediateFamilyMemoEdit.Name = "familyHistoryIssuesImmediateFamilyMemoEdit";
            this.familyHistoryIssuesImmediateFamilyMemoEdit.Size = new System.Drawing.Size(811, 68);
            this.familyHistoryIssuesImmediateFamilyMemoEdit.StyleController = this.layoutControl1;
            this.familyHistoryIssuesImmediateFamilyMemoEdit.TabIndex = 151;
            // 
            // familyHistoryIssuesIntimateRelationshipMemoEdit
            // 
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryIssuesIntimateRelationship", true));
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.Location = new System.Drawing.Point(2, 280);
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.Name = "familyHistoryIssuesIntimateRelationshipMemoEdit";
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.Size = new System.Drawing.Size(811, 68);
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.StyleController = this.layoutControl1;
            this.familyHistoryIssuesIntimateRelationshipMemoEdit.TabIndex = 150;
            // 
            // familyHistoryVisitationFrequencyTextBox
            // 
            this.familyHistoryVisitationFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryVisitationFrequency", true));
            this.familyHistoryVisitationFrequencyTextBox.Location = new System.Drawing.Point(172, 228);
            this.familyHistoryVisitationFrequencyTextBox.MaxLength = 50;
            this.familyHistoryVisitationFrequencyTextBox.Name = "familyHistoryVisitationFrequencyTextBox";
            this.familyHistoryVisitationFrequencyTextBox.Size = new System.Drawing.Size(176, 20);
            this.familyHistoryVisitationFrequencyTextBox.TabIndex = 149;
            // 
            // familyHistoryRelationshipSatisfactionLookUpEdit
            // 
            this.familyHistoryRelationshipSatisfactionLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryRelationshipSatisfaction", true));
            this.familyHistoryRelationshipSatisfactionLookUpEdit.Location = new System.Drawing.Point(133, -126);
            this.familyHistoryRelationshipSatisfactionLookUpEdit.Name = "familyHistoryRelationshipSatisfactionLookUpEdit";
            this.familyHistoryRelationshipSatisfactionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryRelationshipSatisfactionLookUpEdit.Size = new System.Drawing.Size(131, 20);
            this.familyHistoryRelationshipSatisfactionLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryRelationshipSatisfactionLookUpEdit.TabIndex = 144;
            // 
            // familyHistoryIntimateRelationshipLookUpEdit
            // 
            this.familyHistoryIntimateRelationshipLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryIntimateRelationship", true));
            this.familyHistoryIntimateRelationshipLookUpEdit.Location = new System.Drawing.Point(133, -150);
            this.familyHistoryIntimateRelationshipLookUpEdit.Name = "familyHistoryIntimateRelationshipLookUpEdit";
            this.familyHistoryIntimateRelationshipLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryIntimateRelationshipLookUpEdit.Size = new System.Drawing.Size(131, 20);
            this.familyHistoryIntimateRelationshipLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryIntimateRelationshipLookUpEdit.TabIndex = 141;
            // 
            // familyHistoryMotherHealthTextBox
            // 
            this.familyHistoryMotherHealthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryMotherHealth", true));
            this.familyHistoryMotherHealthTextBox.Location = new System.Drawing.Point(345, -791);
            this.familyHistoryMotherHealthTextBox.MaxLength = 50;
            this.familyHistoryMotherHealthTextBox.Name = "familyHistoryMotherHealthTextBox";
            this.familyHistoryMotherHealthTextBox.Size = new System.Drawing.Size(256, 20);
            this.familyHistoryMotherHealthTextBox.TabIndex = 124;
            // 
            // familyHistoryMotherEducationTextBox
            // 
            this.familyHistoryMotherEducationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryMotherEducation", true));
            this.familyHistoryMotherEducationTextBox.Location = new System.Drawing.Point(345, -815);
            this.familyHistoryMotherEducationTextBox.MaxLength = 100;
            this.familyHistoryMotherEducationTextBox.Name = "familyHistoryMotherEducationTextBox";
            this.familyHistoryMotherEducationTextBox.Size = new System.Drawing.Size(256, 20);
            this.familyHistoryMotherEducationTextBox.TabIndex = 123;
            // 
            // familyHistoryMotherOccupationTextBox
            // 
            this.familyHistoryMotherOccupationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryMotherOccupation", true));
            this.familyHistoryMotherOccupationTextBox.Location = new System.Drawing.Point(345, -839);
            this.familyHistoryMotherOccupationTextBox.MaxLength = 100;
            this.familyHistoryMotherOccupationTextBox.Name = "familyHistoryMotherOccupationTextBox";
            this.familyHistoryMotherOccupationTextBox.Size = new System.Drawing.Size(256, 20);
            this.familyHistoryMotherOccupationTextBox.TabIndex = 122;
            // 
            // familyHistoryMotherFullNameTextBox
            // 
            this.familyHistoryMotherFullNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryMotherFullName", true));
            this.familyHistoryMotherFullNameTextBox.Location = new System.Drawing.Point(345, -863);
            this.familyHistoryMotherFullNameTextBox.MaxLength = 100;
            this.familyHistoryMotherFullNameTextBox.Name = "familyHistoryMotherFullNameTextBox";
            this.familyHistoryMotherFullNameTextBox.Size = new System.Drawing.Size(256, 20);
            this.familyHistoryMotherFullNameTextBox.TabIndex = 121;
            // 
            // familyHistoryFatherHealthTextBox
            // 
            this.familyHistoryFatherHealthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryFatherHealth", true));
            this.familyHistoryFatherHealthTextBox.Location = new System.Drawing.Point(76, -791);
            this.familyHistoryFatherHealthTextBox.MaxLength = 50;
            this.familyHistoryFatherHealthTextBox.Name = "familyHistoryFatherHealthTextBox";
            this.familyHistoryFatherHealthTextBox.Size = new System.Drawing.Size(193, 20);
            this.familyHistoryFatherHealthTextBox.TabIndex = 120;
            // 
            // familyHistoryFatherEducationTextBox
            // 
            this.familyHistoryFatherEducationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryFatherEducation", true));
            this.familyHistoryFatherEducationTextBox.Location = new System.Drawing.Point(76, -815);
            this.familyHistoryFatherEducationTextBox.MaxLength = 100;
            this.familyHistoryFatherEducationTextBox.Name = "familyHistoryFatherEducationTextBox";
            this.familyHistoryFatherEducationTextBox.Size = new System.Drawing.Size(193, 20);
            this.familyHistoryFatherEducationTextBox.TabIndex = 119;
            // 
            // familyHistoryFatherOccupationTextBox
            // 
            this.familyHistoryFatherOccupationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryFatherOccupation", true));
            this.familyHistoryFatherOccupationTextBox.Location = new System.Drawing.Point(76, -839);
            this.familyHistoryFatherOccupationTextBox.MaxLength = 100;
            this.familyHistoryFatherOccupationTextBox.Name = "familyHistoryFatherOccupationTextBox";
            this.familyHistoryFatherOccupationTextBox.Size = new System.Drawing.Size(193, 20);
            this.familyHistoryFatherOccupationTextBox.TabIndex = 118;
            // 
            // familyHistoryFatherFullNameTextBox
            // 
            this.familyHistoryFatherFullNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryFatherFullName", true));
            this.familyHistoryFatherFullNameTextBox.Location = new System.Drawing.Point(76, -863);
            this.familyHistoryFatherFullNameTextBox.MaxLength = 100;
            this.familyHistoryFatherFullNameTextBox.Name = "familyHistoryFatherFullNameTextBox";
            this.familyHistoryFatherFullNameTextBox.Size = new System.Drawing.Size(193, 20);
            this.familyHistoryFatherFullNameTextBox.TabIndex = 117;
            // 
            // familyHistorySpecialCircumstancesChildhoodMemoEdit
            // 
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistorySpecialCircumstancesChildhood", true));
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.Location = new System.Drawing.Point(2, -284);
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.Name = "familyHistorySpecialCircumstancesChildhoodMemoEdit";
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.Size = new System.Drawing.Size(811, 70);
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.StyleController = this.layoutControl1;
            this.familyHistorySpecialCircumstancesChildhoodMemoEdit.TabIndex = 116;
            // 
            // familyHistoryCircumstancesMemoEdit
            // 
            this.familyHistoryCircumstancesMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryCircumstances", true));
            this.familyHistoryCircumstancesMemoEdit.Location = new System.Drawing.Point(2, -384);
            this.familyHistoryCircumstancesMemoEdit.Name = "familyHistoryCircumstancesMemoEdit";
            this.familyHistoryCircumstancesMemoEdit.Size = new System.Drawing.Size(811, 70);
            this.familyHistoryCircumstancesMemoEdit.StyleController = this.layoutControl1;
            this.familyHistoryCircumstancesMemoEdit.TabIndex = 115;
            // 
            // familyHistoryAgeEmancipationTextBox
            // 
            this.familyHistoryAgeEmancipationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryAgeEmancipation", true));
            this.familyHistoryAgeEmancipationTextBox.Location = new System.Drawing.Point(164, -441);
            this.familyHistoryAgeEmancipationTextBox.MaxLength = 50;
            this.familyHistoryAgeEmancipationTextBox.Name = "familyHistoryAgeEmancipationTextBox";
            this.familyHistoryAgeEmancipationTextBox.Size = new System.Drawing.Size(33, 20);
            this.familyHistoryAgeEmancipationTextBox.TabIndex = 114;
            // 
            // familyHistoryExperienceExperiencedAbuseCheckBox
            // 
            this.familyHistoryExperienceExperiencedAbuseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryExperienceExperiencedAbuse", true));
            this.familyHistoryExperienceExperiencedAbuseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryExperienceExperiencedAbuseCheckBox.Location = new System.Drawing.Point(276, -631);
            this.familyHistoryExperienceExperiencedAbuseCheckBox.Name = "familyHistoryExperienceExperiencedAbuseCheckBox";
            this.familyHistoryExperienceExperiencedAbuseCheckBox.Size = new System.Drawing.Size(322, 20);
            this.familyHistoryExperienceExperiencedAbuseCheckBox.TabIndex = 113;
            this.familyHistoryExperienceExperiencedAbuseCheckBox.Text = "Experienced Physical/Verbal/Sexual Abuse";
            this.familyHistoryExperienceExperiencedAbuseCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryExperienceWitnessAbuseCheckBox
            // 
            this.familyHistoryExperienceWitnessAbuseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryExperienceWitnessAbuse", true));
            this.familyHistoryExperienceWitnessAbuseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryExperienceWitnessAbuseCheckBox.Location = new System.Drawing.Point(276, -655);
            this.familyHistoryExperienceWitnessAbuseCheckBox.Name = "familyHistoryExperienceWitnessAbuseCheckBox";
            this.familyHistoryExperienceWitnessAbuseCheckBox.Size = new System.Drawing.Size(322, 20);
            this.familyHistoryExperienceWitnessAbuseCheckBox.TabIndex = 112;
            this.familyHistoryExperienceWitnessAbuseCheckBox.Text = "Witnessed Physical/Verbal/Sexual Abuse Toward Others";
            this.familyHistoryExperienceWitnessAbuseCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryExperienceChaoticCheckBox
            // 
            this.familyHistoryExperienceChaoticCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryExperienceChaotic", true));
            this.familyHistoryExperienceChaoticCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryExperienceChaoticCheckBox.Location = new System.Drawing.Point(276, -679);
            this.familyHistoryExperienceChaoticCheckBox.Name = "familyHistoryExperienceChaoticCheckBox";
            this.familyHistoryExperienceChaoticCheckBox.Size = new System.Drawing.Size(322, 20);
            this.familyHistoryExperienceChaoticCheckBox.TabIndex = 111;
            this.familyHistoryExperienceChaoticCheckBox.Text = "Chaotic Home Environment";
            this.familyHistoryExperienceChaoticCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryExperienceNormalCheckBox
            // 
            this.familyHistoryExperienceNormalCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryExperienceNormal", true));
            this.familyHistoryExperienceNormalCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryExperienceNormalCheckBox.Location = new System.Drawing.Point(276, -703);
            this.familyHistoryExperienceNormalCheckBox.Name = "familyHistoryExperienceNormalCheckBox";
            this.familyHistoryExperienceNormalCheckBox.Size = new System.Drawing.Size(322, 20);
            this.familyHistoryExperienceNormalCheckBox.TabIndex = 110;
            this.familyHistoryExperienceNormalCheckBox.Text = "Normal Home Environment";
            this.familyHistoryExperienceNormalCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryExperienceOutstandingCheckBox
            // 
            this.familyHistoryExperienceOutstandingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryExperienceOutstanding", true));
            this.familyHistoryExperienceOutstandingCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryExperienceOutstandingCheckBox.Location = new System.Drawing.Point(276, -727);
            this.familyHistoryExperienceOutstandingCheckBox.Name = "familyHistoryExperienceOutstandingCheckBox";
            this.familyHistoryExperienceOutstandingCheckBox.Size = new System.Drawing.Size(322, 20);
            this.familyHistoryExperienceOutstandingCheckBox.TabIndex = 109;
            this.familyHistoryExperienceOutstandingCheckBox.Text = "Outstanding Home Environment";
            this.familyHistoryExperienceOutstandingCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsDivorcedYearsTextBox
            // 
            this.familyHistoryParentsDivorcedYearsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsDivorcedYears", true));
            this.familyHistoryParentsDivorcedYearsTextBox.Location = new System.Drawing.Point(180, -677);
            this.familyHistoryParentsDivorcedYearsTextBox.MaxLength = 50;
            this.familyHistoryParentsDivorcedYearsTextBox.Name = "familyHistoryParentsDivorcedYearsTextBox";
            this.familyHistoryParentsDivorcedYearsTextBox.Size = new System.Drawing.Size(21, 20);
            this.familyHistoryParentsDivorcedYearsTextBox.TabIndex = 108;
            // 
            // familyHistoryParentsSepartedYearsTextBox
            // 
            this.familyHistoryParentsSepartedYearsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsSepartedYears", true));
            this.familyHistoryParentsSepartedYearsTextBox.Location = new System.Drawing.Point(180, -701);
            this.familyHistoryParentsSepartedYearsTextBox.MaxLength = 50;
            this.familyHistoryParentsSepartedYearsTextBox.Name = "familyHistoryParentsSepartedYearsTextBox";
            this.familyHistoryParentsSepartedYearsTextBox.Size = new System.Drawing.Size(21, 20);
            this.familyHistoryParentsSepartedYearsTextBox.TabIndex = 107;
            // 
            // familyHistoryOtherLookUpEdit
            // 
            this.familyHistoryOtherLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryOther", true));
            this.familyHistoryOtherLookUpEdit.Location = new System.Drawing.Point(86, -984);
            this.familyHistoryOtherLookUpEdit.Name = "familyHistoryOtherLookUpEdit";
            this.familyHistoryOtherLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryOtherLookUpEdit.Size = new System.Drawing.Size(149, 20);
            this.familyHistoryOtherLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryOtherLookUpEdit.TabIndex = 105;
            // 
            // familyHistorySisterPresentLookUpEdit
            // 
            this.familyHistorySisterPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistorySisterPresent", true));
            this.familyHistorySisterPresentLookUpEdit.Location = new System.Drawing.Point(317, -1008);
            this.familyHistorySisterPresentLookUpEdit.Name = "familyHistorySisterPresentLookUpEdit";
            this.familyHistorySisterPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistorySisterPresentLookUpEdit.Size = new System.Drawing.Size(164, 20);
            this.familyHistorySisterPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistorySisterPresentLookUpEdit.TabIndex = 104;
            // 
            // familyHistoryBrotherPresentLookUpEdit
            // 
            this.familyHistoryBrotherPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryBrotherPresent", true));
            this.familyHistoryBrotherPresentLookUpEdit.Location = new System.Drawing.Point(86, -1008);
            this.familyHistoryBrotherPresentLookUpEdit.Name = "familyHistoryBrotherPresentLookUpEdit";
            this.familyHistoryBrotherPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryBrotherPresentLookUpEdit.Size = new System.Drawing.Size(149, 20);
            this.familyHistoryBrotherPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryBrotherPresentLookUpEdit.TabIndex = 103;
            // 
            // familyHistoryStepfatherPresentLookUpEdit
            // 
            this.familyHistoryStepfatherPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryStepfatherPresent", true));
            this.familyHistoryStepfatherPresentLookUpEdit.Location = new System.Drawing.Point(317, -1032);
            this.familyHistoryStepfatherPresentLookUpEdit.Name = "familyHistoryStepfatherPresentLookUpEdit";
            this.familyHistoryStepfatherPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryStepfatherPresentLookUpEdit.Size = new System.Drawing.Size(164, 20);
            this.familyHistoryStepfatherPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryStepfatherPresentLookUpEdit.TabIndex = 102;
            // 
            // familyHistoryStepmotherPresentLookUpEdit
            // 
            this.familyHistoryStepmotherPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryStepmotherPresent", true));
            this.familyHistoryStepmotherPresentLookUpEdit.Location = new System.Drawing.Point(86, -1032);
            this.familyHistoryStepmotherPresentLookUpEdit.Name = "familyHistoryStepmotherPresentLookUpEdit";
            this.familyHistoryStepmotherPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryStepmotherPresentLookUpEdit.Size = new System.Drawing.Size(149, 20);
            this.familyHistoryStepmotherPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryStepmotherPresentLookUpEdit.TabIndex = 101;
            // 
            // familyHistoryFatherPresentLookUpEdit
            // 
            this.familyHistoryFatherPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryFatherPresent", true));
            this.familyHistoryFatherPresentLookUpEdit.Location = new System.Drawing.Point(317, -1056);
            this.familyHistoryFatherPresentLookUpEdit.Name = "familyHistoryFatherPresentLookUpEdit";
            this.familyHistoryFatherPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryFatherPresentLookUpEdit.Size = new System.Drawing.Size(164, 20);
            this.familyHistoryFatherPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryFatherPresentLookUpEdit.TabIndex = 100;
            // 
            // familyHistoryMotherPresentLookUpEdit
            // 
            this.familyHistoryMotherPresentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "FamilyHistoryMotherPresent", true));
            this.familyHistoryMotherPresentLookUpEdit.Location = new System.Drawing.Point(86, -1056);
            this.familyHistoryMotherPresentLookUpEdit.Name = "familyHistoryMotherPresentLookUpEdit";
            this.familyHistoryMotherPresentLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.familyHistoryMotherPresentLookUpEdit.Size = new System.Drawing.Size(149, 20);
            this.familyHistoryMotherPresentLookUpEdit.StyleController = this.layoutControl1;
            this.familyHistoryMotherPresentLookUpEdit.TabIndex = 99;
            // 
            // familyHistoryParentsFatherDeceasedPatientAgeTextBox
            // 
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherDeceasedPatientAge", true));
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.Location = new System.Drawing.Point(199, -485);
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.MaxLength = 50;
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.Name = "familyHistoryParentsFatherDeceasedPatientAgeTextBox";
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.Size = new System.Drawing.Size(34, 20);
            this.familyHistoryParentsFatherDeceasedPatientAgeTextBox.TabIndex = 98;
            // 
            // familyHistoryParentsFatherDeceasedYearsTextBox
            // 
            this.familyHistoryParentsFatherDeceasedYearsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherDeceasedYears", true));
            this.familyHistoryParentsFatherDeceasedYearsTextBox.Location = new System.Drawing.Point(180, -509);
            this.familyHistoryParentsFatherDeceasedYearsTextBox.MaxLength = 50;
            this.familyHistoryParentsFatherDeceasedYearsTextBox.Name = "familyHistoryParentsFatherDeceasedYearsTextBox";
            this.familyHistoryParentsFatherDeceasedYearsTextBox.Size = new System.Drawing.Size(21, 20);
            this.familyHistoryParentsFatherDeceasedYearsTextBox.TabIndex = 97;
            // 
            // familyHistoryParentsFatherDeceasedCheckBox
            // 
            this.familyHistoryParentsFatherDeceasedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherDeceased", true));
            this.familyHistoryParentsFatherDeceasedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsFatherDeceasedCheckBox.Location = new System.Drawing.Point(16, -509);
            this.familyHistoryParentsFatherDeceasedCheckBox.Name = "familyHistoryParentsFatherDeceasedCheckBox";
            this.familyHistoryParentsFatherDeceasedCheckBox.Size = new System.Drawing.Size(160, 20);
            this.familyHistoryParentsFatherDeceasedCheckBox.TabIndex = 96;
            this.familyHistoryParentsFatherDeceasedCheckBox.Text = "Father Deceased for";
            this.familyHistoryParentsFatherDeceasedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsMotherDeceasedPatientAgeTextBox
            // 
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherDeceasedPatientAge", true));
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.Location = new System.Drawing.Point(199, -581);
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.MaxLength = 50;
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.Name = "familyHistoryParentsMotherDeceasedPatientAgeTextBox";
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.Size = new System.Drawing.Size(34, 20);
            this.familyHistoryParentsMotherDeceasedPatientAgeTextBox.TabIndex = 95;
            // 
            // familyHistoryParentsMotherDeceasedYearsTextBox
            // 
            this.familyHistoryParentsMotherDeceasedYearsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherDeceasedYears", true));
            this.familyHistoryParentsMotherDeceasedYearsTextBox.Location = new System.Drawing.Point(180, -605);
            this.familyHistoryParentsMotherDeceasedYearsTextBox.MaxLength = 50;
            this.familyHistoryParentsMotherDeceasedYearsTextBox.Name = "familyHistoryParentsMotherDeceasedYearsTextBox";
            this.familyHistoryParentsMotherDeceasedYearsTextBox.Size = new System.Drawing.Size(21, 20);
            this.familyHistoryParentsMotherDeceasedYearsTextBox.TabIndex = 94;
            // 
            // familyHistoryParentsMotherDeceasedCheckBox
            // 
            this.familyHistoryParentsMotherDeceasedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherDeceased", true));
            this.familyHistoryParentsMotherDeceasedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsMotherDeceasedCheckBox.Location = new System.Drawing.Point(16, -605);
            this.familyHistoryParentsMotherDeceasedCheckBox.Name = "familyHistoryParentsMotherDeceasedCheckBox";
            this.familyHistoryParentsMotherDeceasedCheckBox.Size = new System.Drawing.Size(160, 20);
            this.familyHistoryParentsMotherDeceasedCheckBox.TabIndex = 93;
            this.familyHistoryParentsMotherDeceasedCheckBox.Text = "Mother Deceased for";
            this.familyHistoryParentsMotherDeceasedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsFatherInvolvedCheckBox
            // 
            this.familyHistoryParentsFatherInvolvedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherInvolved", true));
            this.familyHistoryParentsFatherInvolvedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsFatherInvolvedCheckBox.Location = new System.Drawing.Point(16, -533);
            this.familyHistoryParentsFatherInvolvedCheckBox.Name = "familyHistoryParentsFatherInvolvedCheckBox";
            this.familyHistoryParentsFatherInvolvedCheckBox.Size = new System.Drawing.Size(217, 20);
            this.familyHistoryParentsFatherInvolvedCheckBox.TabIndex = 92;
            this.familyHistoryParentsFatherInvolvedCheckBox.Text = "Father Involved w/Someone";
            this.familyHistoryParentsFatherInvolvedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsMotherInvolvedCheckBox
            // 
            this.familyHistoryParentsMotherInvolvedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsMotherInvolved", true));
            this.familyHistoryParentsMotherInvolvedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.familyHistoryParentsMotherInvolvedCheckBox.Location = new System.Drawing.Point(16, -629);
            this.familyHistoryParentsMotherInvolvedCheckBox.Name = "familyHistoryParentsMotherInvolvedCheckBox";
            this.familyHistoryParentsMotherInvolvedCheckBox.Size = new System.Drawing.Size(217, 20);
            this.familyHistoryParentsMotherInvolvedCheckBox.TabIndex = 91;
            this.familyHistoryParentsMotherInvolvedCheckBox.Text = "Mother Involved w/Someone";
            this.familyHistoryParentsMotherInvolvedCheckBox.UseVisualStyleBackColor = true;
            // 
            // familyHistoryParentsFatherRemarriedNumberTextBox
            // 
            this.familyHistoryParentsFatherRemarriedNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherRemarriedNumber", true));
            this.familyHistoryParentsFatherRemarriedNumberTextBox.Location = new System.Drawing.Point(181, -557);
            this.familyHistoryParentsFatherRemarriedNumberTextBox.MaxLength = 50;
            this.familyHistoryParentsFatherRemarriedNumberTextBox.Name = "familyHistoryParentsFatherRemarriedNumberTextBox";
            this.familyHistoryParentsFatherRemarriedNumberTextBox.Size = new System.Drawing.Size(20, 20);
            this.familyHistoryParentsFatherRemarriedNumberTextBox.TabIndex = 90;
            // 
            // familyHistoryParentsFatherRemarriedCheckBox
            // 
            this.familyHistoryParentsFatherRemarriedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "FamilyHistoryParentsFatherRemarried", true));
            this.familyHistoryParentsFatherRemarriedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
