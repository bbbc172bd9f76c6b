/*
 * Lays out the parent, emancipation and childhood fields, then builds the Medical tab: checkboxes
 * and memos bind to biopsychosocialHistoryBindingSource, and two grids bind to the hospitalization
 * and lab-test sources.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FENRERA.Windows;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Panes
{
  public partial class BiopsychosocialHistoryPane2
  {
    /// <summary>
    /// The physician and psychiatrist name boxes bind to episodeBindingSource instead of the
    /// history source.
    /// </summary>
    private void InitializeComponentPart7()
    {
      (this.layoutControlItem129)
    .Padding = new DevExpress.XtraLayout.Utils.Padding(11, 2, 2, 2);
      (this.layoutControlItem129)
          .Size = new System.Drawing.Size(266, 24);
      (this.layoutControlItem129)
          .Text = "Relationship Satisfaction";
      (this.layoutControlItem129)
          .TextSize = new System.Drawing.Size(117, 13);
      (this.layoutControlItem129)
          .TextToControlDistance = 5;
      (this.emptySpaceItem1)
          .AllowHotTrack = false;
      (this.emptySpaceItem1)
          .CustomizationFormText = "emptySpaceItem1";
      (this.emptySpaceItem1)
          .Location = new System.Drawing.Point(350, 1335);
      (this.emptySpaceItem1)
          .Name = "emptySpaceItem1";
      (this.emptySpaceItem1)
          .Size = new System.Drawing.Size(465, 24);
      (this.emptySpaceItem1)
          .Text = "emptySpaceItem1";
      (this.emptySpaceItem1)
          .TextSize = new System.Drawing.Size(0, 0);
      (this.emptySpaceItem61)
          .AllowHotTrack = false;
      (this.emptySpaceItem61)
          .AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      (this.emptySpaceItem61)
          .AppearanceItemCaption.Options.UseFont = true;
      (this.emptySpaceItem61)
          .CustomizationFormText = "Immediate Family";
      (this.emptySpaceItem61)
          .Location = new System.Drawing.Point(0, 897);
      (this.emptySpaceItem61)
          .MaxSize = new System.Drawing.Size(0, 36);
      (this.emptySpaceItem61)
          .MinSize = new System.Drawing.Size(10, 36);
      (this.emptySpaceItem61)
          .Name = "emptySpaceItem61";
      (this.emptySpaceItem61)
          .Size = new System.Drawing.Size(815, 36);
      (this.emptySpaceItem61)
          .SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      (this.emptySpaceItem61)
          .Text = "Immediate Family";
      (this.emptySpaceItem61)
          .TextSize = new System.Drawing.Size(405, 0);
      (this.emptySpaceItem61)
          .TextVisible = true;
      (this.layoutControlGroup16)
          .CustomizationFormText = "Describe Parents";
      (this.layoutControlGroup16)
          .Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup17,
            this.layoutControlGroup4});
      (this.layoutControlGroup16)
          .Location = new System.Drawing.Point(0, 179);
      (this.layoutControlGroup16)
          .Name = "layoutControlGroup16";
      (this.layoutControlGroup16)
          .OptionsItemText.TextToControlDistance = 5;
      (this.layoutControlGroup16)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
      (this.layoutControlGroup16)
          .Size = new System.Drawing.Size(608, 171);
      (this.layoutControlGroup16)
          .Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
      (this.layoutControlGroup16)
          .Text = "Describe Parents";
      (this.layoutControlGroup17)
          .CustomizationFormText = "Mother";
      (this.layoutControlGroup17)
          .EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      (this.layoutControlGroup17)
          .GroupBordersVisible = false;
      (this.layoutControlGroup17)
          .Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem106,
            this.layoutControlItem107,
            this.layoutControlItem108,
            this.layoutControlItem109,
            this.layoutControlItem414});
      (this.layoutControlGroup17)
          .Location = new System.Drawing.Point(270, 0);
      (this.layoutControlGroup17)
          .Name = "layoutControlGroup17";
      (this.layoutControlGroup17)
          .OptionsItemText.TextToControlDistance = 5;
      (this.layoutControlGroup17)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(9, 0, 0, 0);
      (this.layoutControlGroup17)
          .Size = new System.Drawing.Size(332, 133);
      (this.layoutControlGroup17)
          .Text = "Mother";
      (this.layoutControlItem106)
          .Control = this.familyHistoryMotherFullNameTextBox;
      (this.layoutControlItem106)
          .CustomizationFormText = "Family History Mother Full Name";
      (this.layoutControlItem106)
          .Location = new System.Drawing.Point(0, 33);
      (this.layoutControlItem106)
          .Name = "layoutControlItem106";
      (this.layoutControlItem106)
          .Size = new System.Drawing.Size(319, 24);
      (this.layoutControlItem106)
          .Text = "Full Name";
      (this.layoutControlItem106)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem106)
          .TextToControlDistance = 5;
      (this.layoutControlItem107)
          .Control = this.familyHistoryMotherOccupationTextBox;
      (this.layoutControlItem107)
          .CustomizationFormText = "Family History Mother Occupation";
      (this.layoutControlItem107)
          .Location = new System.Drawing.Point(0, 57);
      (this.layoutControlItem107)
          .Name = "layoutControlItem107";
      (this.layoutControlItem107)
          .Size = new System.Drawing.Size(319, 24);
      (this.layoutControlItem107)
          .Text = "Occupation";
      (this.layoutControlItem107)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem107)
          .TextToControlDistance = 5;
      (this.layoutControlItem108)
          .Control = this.familyHistoryMotherEducationTextBox;
      (this.layoutControlItem108)
          .CustomizationFormText = "Family History Mother Education";
      (this.layoutControlItem108)
          .Location = new System.Drawing.Point(0, 81);
      (this.layoutControlItem108)
          .Name = "layoutControlItem108";
      (this.layoutControlItem108)
          .Size = new System.Drawing.Size(319, 24);
      (this.layoutControlItem108)
          .Text = "Education";
      (this.layoutControlItem108)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem108)
          .TextToControlDistance = 5;
      (this.layoutControlItem109)
          .Control = this.familyHistoryMotherHealthTextBox;
      (this.layoutControlItem109)
          .CustomizationFormText = "Family History Mother Health";
      (this.layoutControlItem109)
          .Location = new System.Drawing.Point(0, 105);
      (this.layoutControlItem109)
          .Name = "layoutControlItem109";
      (this.layoutControlItem109)
          .Size = new System.Drawing.Size(319, 24);
      (this.layoutControlItem109)
          .Text = "Health";
      (this.layoutControlItem109)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem109)
          .TextToControlDistance = 5;
      (this.layoutControlItem414)
          .Control = this.labelControl3;
      (this.layoutControlItem414)
          .CustomizationFormText = "layoutControlItem414";
      (this.layoutControlItem414)
          .Location = new System.Drawing.Point(0, 0);
      (this.layoutControlItem414)
          .MaxSize = new System.Drawing.Size(319, 33);
      (this.layoutControlItem414)
          .MinSize = new System.Drawing.Size(319, 33);
      (this.layoutControlItem414)
          .Name = "layoutControlItem414";
      (this.layoutControlItem414)
          .Size = new System.Drawing.Size(319, 33);
      (this.layoutControlItem414)
          .SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      (this.layoutControlItem414)
          .Text = "layoutControlItem414";
      (this.layoutControlItem414)
          .TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      (this.layoutControlItem414)
          .TextSize = new System.Drawing.Size(0, 0);
      (this.layoutControlItem414)
          .TextToControlDistance = 0;
      (this.layoutControlItem414)
          .TextVisible = false;
      (this.layoutControlGroup4)
          .CustomizationFormText = "layoutControlGroup4";
      (this.layoutControlGroup4)
          .EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      (this.layoutControlGroup4)
          .GroupBordersVisible = false;
      (this.layoutControlGroup4)
          .Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem321,
            this.layoutControlItem102,
            this.layoutControlItem103,
            this.layoutControlItem104,
            this.layoutControlItem105});
      (this.layoutControlGroup4)
          .Location = new System.Drawing.Point(0, 0);
      (this.layoutControlGroup4)
          .Name = "layoutControlGroup4";
      (this.layoutControlGroup4)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
      (this.layoutControlGroup4)
          .Size = new System.Drawing.Size(270, 133);
      (this.layoutControlGroup4)
          .Text = "layoutControlGroup4";
      (this.layoutControlItem321)
          .Control = this.labelControl2;
      (this.layoutControlItem321)
          .CustomizationFormText = "layoutControlItem321";
      (this.layoutControlItem321)
          .Location = new System.Drawing.Point(0, 0);
      (this.layoutControlItem321)
          .MaxSize = new System.Drawing.Size(256, 33);
      (this.layoutControlItem321)
          .MinSize = new System.Drawing.Size(256, 33);
      (this.layoutControlItem321)
          .Name = "layoutControlItem321";
      (this.layoutControlItem321)
          .Size = new System.Drawing.Size(256, 33);
      (this.layoutControlItem321)
          .SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      (this.layoutControlItem321)
          .Text = "layoutControlItem321";
      (this.layoutControlItem321)
          .TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      (this.layoutControlItem321)
          .TextSize = new System.Drawing.Size(0, 0);
      (this.layoutControlItem321)
          .TextToControlDistance = 0;
      (this.layoutControlItem321)
          .TextVisible = false;
      (this.layoutControlItem102)
          .Control = this.familyHistoryFatherFullNameTextBox;
      (this.layoutControlItem102)
          .CustomizationFormText = "Family History Father Full Name";
      (this.layoutControlItem102)
          .Location = new System.Drawing.Point(0, 33);
      (this.layoutControlItem102)
          .Name = "layoutControlItem102";
      (this.layoutControlItem102)
          .Size = new System.Drawing.Size(256, 24);
      (this.layoutControlItem102)
          .Text = "Full Name";
      (this.layoutControlItem102)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem102)
          .TextToControlDistance = 5;
      (this.layoutControlItem103)
          .Control = this.familyHistoryFatherOccupationTextBox;
      (this.layoutControlItem103)
          .CustomizationFormText = "Family History Father Occupation";
      (this.layoutControlItem103)
          .Location = new System.Drawing.Point(0, 57);
      (this.layoutControlItem103)
          .Name = "layoutControlItem103";
      (this.layoutControlItem103)
          .Size = new System.Drawing.Size(256, 24);
      (this.layoutControlItem103)
          .Text = "Occupation";
      (this.layoutControlItem103)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem103)
          .TextToControlDistance = 5;
      (this.layoutControlItem104)
          .Control = this.familyHistoryFatherEducationTextBox;
      (this.layoutControlItem104)
          .CustomizationFormText = "Family History Father Education";
      (this.layoutControlItem104)
          .Location = new System.Drawing.Point(0, 81);
      (this.layoutControlItem104)
          .Name = "layoutControlItem104";
      (this.layoutControlItem104)
          .Size = new System.Drawing.Size(256, 24);
      (this.layoutControlItem104)
          .Text = "Education";
      (this.layoutControlItem104)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem104)
          .TextToControlDistance = 5;
      (this.layoutControlItem105)
          .Control = this.familyHistoryFatherHealthTextBox;
      (this.layoutControlItem105)
          .CustomizationFormText = "Family History Father Health";
      (this.layoutControlItem105)
          .Location = new System.Drawing.Point(0, 105);
      (this.layoutControlItem105)
          .Name = "layoutControlItem105";
      (this.layoutControlItem105)
          .Size = new System.Drawing.Size(256, 24);
      (this.layoutControlItem105)
          .Text = "Health";
      (this.layoutControlItem105)
          .TextSize = new System.Drawing.Size(54, 13);
      (this.layoutControlItem105)
          .TextToControlDistance = 5;
      (this.layoutControlItem101)
          .Control = this.familyHistorySpecialCircumstancesChildhoodMemoEdit;
      (this.layoutControlItem101)
          .CustomizationFormText = "Special Circumstances in Childhood";
      (this.layoutControlItem101)
          .Location = new System.Drawing.Point(0, 797);
      (this.layoutControlItem101)
          .MinSize = new System.Drawing.Size(170, 100);
      (this.layoutControlItem101)
          .Name = "layoutControlItem101";
      (this.layoutControlItem101)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
      (this.layoutControlItem101)
          .Size = new System.Drawing.Size(815, 100);
      (this.layoutControlItem101)
          .SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      (this.layoutControlItem101)
          .Text = "Special Circumstances in Childhood";
      (this.layoutControlItem101)
          .TextLocation = DevExpress.Utils.Locations.Top;
      (this.layoutControlItem101)
          .TextSize = new System.Drawing.Size(405, 13);
      (this.layoutControlItem101)
          .TextToControlDistance = 5;
      (this.layoutControlItem100)
          .Control = this.familyHistoryCircumstancesMemoEdit;
      (this.layoutControlItem100)
          .CustomizationFormText = "Circumstances";
      (this.layoutControlItem100)
          .Location = new System.Drawing.Point(0, 697);
      (this.layoutControlItem100)
          .MinSize = new System.Drawing.Size(170, 100);
      (this.layoutControlItem100)
          .Name = "layoutControlItem100";
      (this.layoutControlItem100)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
      (this.layoutControlItem100)
          .Size = new System.Drawing.Size(815, 100);
      (this.layoutControlItem100)
          .SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      (this.layoutControlItem100)
          .Text = "Circumstances That Contribute to Emancipation";
      (this.layoutControlItem100)
          .TextLocation = DevExpress.Utils.Locations.Top;
      (this.layoutControlItem100)
          .TextSize = new System.Drawing.Size(405, 13);
      (this.layoutControlItem100)
          .TextToControlDistance = 5;
      (this.layoutControlGroup24)
          .CustomizationFormText = "layoutControlGroup24";
      (this.layoutControlGroup24)
          .EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      (this.layoutControlGroup24)
          .GroupBordersVisible = false;
      (this.layoutControlGroup24)
          .Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem84,
            this.emptySpaceItem47});
      (this.layoutControlGroup24)
          .Location = new System.Drawing.Point(0, 656);
      (this.layoutControlGroup24)
          .Name = "layoutControlGroup24";
      (this.layoutControlGroup24)
          .Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
      (this.layoutControlGroup24)
          .Size = new System.Drawing.Size(815, 41);
      (this.layoutControlGroup24)
          .Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
      (this.layoutControlGroup24)
          .Text = "layoutControlGroup24";
      (this.layoutControlGroup24)
          .TextVisible = false;
      (this.layoutControlItem84)
          .Control = this.familyHistoryAgeEmancipationTextBox;
      (this.layoutControlItem84)
          .CustomizationFormText = "Age of Emancipation From Home";
      (this.layoutControlItem84)
          .Location = new System.Drawing.Point(0, 0);
      (this.layoutControlItem84)
          .Name = "layoutControlItem84";
      (this.layoutControlItem84)
          .Size = new System.Drawing.Size(197, 24);
      (this.layoutControlItem84)
          .Text = "Age of Emancipation From Home";
      (this.layoutControlItem84)
          .TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      (this.layoutControlItem84)
          .TextSize = new System.Drawing.Size(155, 13);
      (this.layoutControlItem84)
          .TextToControlDistance = 5;
      (this.emptySpaceItem47)
          .AllowHotTrack = false;
      (this.emptySpaceItem47)
          .CustomizationFormText = "emptySpaceItem47";
      (this.emptySpaceItem47)
          .Location = new System.Drawing.Point(197, 0);
      (this.emptySpaceItem47)
          .Name = "emptySpaceItem47";
      (this.emptySpaceItem47)
          .Size = new System.Drawing.Size(614, 24);
      (this.emptySpaceItem47)
          .Text = "emptySpaceItem47";
      (this.emptySpaceItem47)
          .TextSize = new System.Drawing.Size(0, 0);
      this.xtraTabPage5.AutoScroll = true;
      this.xtraTabPage5.Controls.Add(this.layoutControl4);
      this.xtraTabPage5.Name = "xtraTabPage5";
      this.xtraTabPage5.Padding = new System.Windows.Forms.Padding(4);
      this.xtraTabPage5.Size = new System.Drawing.Size(840, 458);
      this.xtraTabPage5.Text = "Medical";
      this.layoutControl4.AllowCustomizationMenu = false;
      this.layoutControl4.Controls.Add(this.labResultGridContainer);
      this.layoutControl4.Controls.Add(this.gridContainer2);
      this.layoutControl4.Controls.Add(this.medicalHistoryOtherCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryStrokeCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryAlzheimersDementiaCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryOtherDetailMemoEdit);
      this.layoutControl4.Controls.Add(this.medicalHistoryDiabetesCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryDrugAbuseCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryAlcoholismCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryHighBloodPressureCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryHeartDiseaseCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryMentalRetardationCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryCancerCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryThyroidProblemsCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryBehaviorProblemsCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryEmotionalProblemsCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryBirthDefectsCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryTuberculosisCheckBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryKnownAllergiesMemoEdit);
      this.layoutControl4.Controls.Add(this.medicalHistoryCurrentMedicationsMemoEdit);
      this.layoutControl4.Controls.Add(this.medicalHistoryPsychiatristPhoneTextBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryPsychiatristTextBox);
      this.layoutControl4.Controls.Add(this.label2);
      this.layoutControl4.Controls.Add(this.label1);
      this.layoutControl4.Controls.Add(this.medicalHistoryPrimaryCarePhoneTextBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryPrimaryCarePhysicianTextBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryCurrentPhysicalHealthDetailTextBox);
      this.layoutControl4.Controls.Add(this.medicalHistoryCurrentPhysicalHealthLookUpEdit);
      this.layoutControl4.Cursor = System.Windows.Forms.Cursors.Default;
      this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl4.Location = new System.Drawing.Point(4, 4);
      this.layoutControl4.Name = "layoutControl4";
      this.layoutControl4.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
      this.layoutControl4.Root = this.layoutControlGroup18;
      this.layoutControl4.Size = new System.Drawing.Size(832, 450);
      this.layoutControl4.TabIndex = 2;
      this.layoutControl4.Text = "layoutControl4";
      // 
      // labResultGridContainer
      // 
      this.labResultGridContainer.AutoAdd = true;
      this.labResultGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.labResultGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
      this.labResultGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.labResultGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.labResultGridContainer.ButtonPanel.Location = new System.Drawing.Point(715, 0);
      this.labResultGridContainer.ButtonPanel.Name = "ButtonPanel";
      this.labResultGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 95);
      this.labResultGridContainer.ButtonPanel.TabIndex = 2;
      this.labResultGridContainer.Controls.Add(this.labResultGridControl);
      this.labResultGridContainer.Grid = this.labResultGridControl;
      this.labResultGridContainer.Location = new System.Drawing.Point(2, 353);
      this.labResultGridContainer.Name = "labResultGridContainer";
      this.labResultGridContainer.Size = new System.Drawing.Size(800, 95);
      this.labResultGridContainer.TabIndex = 6;
      this.labResultGridContainer.ValidateData = true;
      // 
      // labResultGridControl
      // 
      this.labResultGridControl.DataSource = this.labTestsBindingSource;
      this.labResultGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labResultGridControl.Location = new System.Drawing.Point(0, 0);
      this.labResultGridControl.MainView = this.gridView8;
      this.labResultGridControl.Name = "labResultGridControl";
      this.labResultGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit7,
            this.repositoryItemTextEdit8});
      this.labResultGridControl.Size = new System.Drawing.Size(715, 95);
      this.labResultGridControl.TabIndex = 5;
      this.labResultGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView8});
      // 
      // gridView8
      // 
      this.gridView8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDate1,
            this.colResult});
      this.gridView8.GridControl = this.labResultGridControl;
      this.gridView8.Name = "gridView8";
      this.gridView8.OptionsCustomization.AllowFilter = false;
      this.gridView8.OptionsCustomization.AllowGroup = false;
      this.gridView8.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gridView8.OptionsView.ShowDetailButtons = false;
      this.gridView8.OptionsView.ShowGroupPanel = false;
      // 
      // colDate1
      // 
      this.colDate1.Caption = "Year";
      this.colDate1.ColumnEdit = this.repositoryItemTextEdit7;
      this.colDate1.FieldName = "Date";
      this.colDate1.Name = "colDate1";
      this.colDate1.Visible = true;
      this.colDate1.VisibleIndex = 0;
      this.colDate1.Width = 155;
      // 
      // colResult
      // 
      this.colResult.ColumnEdit = this.repositoryItemTextEdit8;
      this.colResult.FieldName = "Result";
      this.colResult.Name = "colResult";
      this.colResult.Visible = true;
      this.colResult.VisibleIndex = 1;
      this.colResult.Width = 528;
      // 
      // gridContainer2
      // 
      this.gridContainer2.AutoAdd = true;
      this.gridContainer2.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.gridContainer2.ButtonPanel.Appearance.Options.UseBackColor = true;
      this.gridContainer2.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gridContainer2.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.gridContainer2.ButtonPanel.Location = new System.Drawing.Point(715, 0);
      this.gridContainer2.ButtonPanel.Name = "ButtonPanel";
      this.gridContainer2.ButtonPanel.Size = new System.Drawing.Size(85, 121);
      this.gridContainer2.ButtonPanel.TabIndex = 2;
      this.gridContainer2.Controls.Add(this.gridControl2);
      this.gridContainer2.Grid = this.gridControl2;
      this.gridContainer2.Location = new System.Drawing.Point(2, 202);
      this.gridContainer2.Name = "gridContainer2";
      this.gridContainer2.Size = new System.Drawing.Size(800, 121);
      this.gridContainer2.TabIndex = 5;
      this.gridContainer2.ValidateData = true;
      // 
      // gridControl2
      // 
      this.gridControl2.DataSource = this.hospitalizationsBindingSource;
      this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl2.Location = new System.Drawing.Point(0, 0);
      this.gridControl2.MainView = this.gridView7;
      this.gridControl2.Name = "gridControl2";
      this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit5,
            this.repositoryItemTextEdit6});
      this.gridControl2.Size = new System.Drawing.Size(715, 121);
      this.gridControl2.TabIndex = 5;
      this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView7});
      // 
      // gridView7
      // 
      this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDate,
            this.colAge1,
            this.colReason});
      this.gridView7.GridControl = this.gridControl2;
      this.gridView7.Name = "gridView7";
      this.gridView7.OptionsCustomization.AllowFilter = false;
      this.gridView7.OptionsCustomization.AllowGroup = false;
      this.gridView7.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gridView7.OptionsView.ShowDetailButtons = false;
      this.gridView7.OptionsView.ShowGroupPanel = false;
      // 
      // colDate
      // 
      this.colDate.Caption = "Year";
      this.colDate.ColumnEdit = this.repositoryItemTextEdit5;
      this.colDate.FieldName = "Date";
      this.colDate.Name = "colDate";
      this.colDate.Visible = true;
      this.colDate.VisibleIndex = 0;
      this.colDate.Width = 157;
      // 
      // colAge1
      // 
      this.colAge1.ColumnEdit = this.repositoryItemTextEdit5;
      this.colAge1.FieldName = "Age";
      this.colAge1.Name = "colAge1";
      this.colAge1.Visible = true;
      this.colAge1.VisibleIndex = 1;
      this.colAge1.Width = 79;
      // 
      // colReason
      // 
      this.colReason.ColumnEdit = this.repositoryItemTextEdit6;
      this.colReason.FieldName = "Reason";
      this.colReason.Name = "colReason";
      this.colReason.Visible = true;
      this.colReason.VisibleIndex = 2;
      this.colReason.Width = 447;
      // 
      // medicalHistoryOtherCheckBox
      // 
      this.medicalHistoryOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryOther", true));
      this.medicalHistoryOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryOtherCheckBox.Location = new System.Drawing.Point(3, 42);
      this.medicalHistoryOtherCheckBox.Name = "medicalHistoryOtherCheckBox";
      this.medicalHistoryOtherCheckBox.Size = new System.Drawing.Size(680, 20);
      this.medicalHistoryOtherCheckBox.TabIndex = 177;
      this.medicalHistoryOtherCheckBox.Text = "Other Chronic or Serious Health Problems in Family Members";
      this.medicalHistoryOtherCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryStrokeCheckBox
      // 
      this.medicalHistoryStrokeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryStroke", true));
      this.medicalHistoryStrokeCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryStrokeCheckBox.Location = new System.Drawing.Point(211, 18);
      this.medicalHistoryStrokeCheckBox.Name = "medicalHistoryStrokeCheckBox";
      this.medicalHistoryStrokeCheckBox.Size = new System.Drawing.Size(472, 20);
      this.medicalHistoryStrokeCheckBox.TabIndex = 176;
      this.medicalHistoryStrokeCheckBox.Text = "Stroke";
      this.medicalHistoryStrokeCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryAlzheimersDementiaCheckBox
      // 
      this.medicalHistoryAlzheimersDementiaCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryAlzheimersDementia", true));
      this.medicalHistoryAlzheimersDementiaCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryAlzheimersDementiaCheckBox.Location = new System.Drawing.Point(423, -6);
      this.medicalHistoryAlzheimersDementiaCheckBox.Name = "medicalHistoryAlzheimersDementiaCheckBox";
      this.medicalHistoryAlzheimersDementiaCheckBox.Size = new System.Drawing.Size(260, 20);
      this.medicalHistoryAlzheimersDementiaCheckBox.TabIndex = 175;
      this.medicalHistoryAlzheimersDementiaCheckBox.Text = "Alzheimer\'s Disease/Dementia";
      this.medicalHistoryAlzheimersDementiaCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryOtherDetailMemoEdit
      // 
      this.medicalHistoryOtherDetailMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "MedicalHistoryOtherDetail", true));
      this.medicalHistoryOtherDetailMemoEdit.Location = new System.Drawing.Point(26, 66);
      this.medicalHistoryOtherDetailMemoEdit.Name = "medicalHistoryOtherDetailMemoEdit";
      this.medicalHistoryOtherDetailMemoEdit.Size = new System.Drawing.Size(657, 96);
      this.medicalHistoryOtherDetailMemoEdit.StyleController = this.layoutControl4;
      this.medicalHistoryOtherDetailMemoEdit.TabIndex = 178;
      // 
      // medicalHistoryDiabetesCheckBox
      // 
      this.medicalHistoryDiabetesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryDiabetes", true));
      this.medicalHistoryDiabetesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryDiabetesCheckBox.Location = new System.Drawing.Point(3, 18);
      this.medicalHistoryDiabetesCheckBox.Name = "medicalHistoryDiabetesCheckBox";
      this.medicalHistoryDiabetesCheckBox.Size = new System.Drawing.Size(204, 20);
      this.medicalHistoryDiabetesCheckBox.TabIndex = 174;
      this.medicalHistoryDiabetesCheckBox.Text = "Diabetes";
      this.medicalHistoryDiabetesCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryDrugAbuseCheckBox
      // 
      this.medicalHistoryDrugAbuseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryDrugAbuse", true));
      this.medicalHistoryDrugAbuseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryDrugAbuseCheckBox.Location = new System.Drawing.Point(3, -6);
      this.medicalHistoryDrugAbuseCheckBox.Name = "medicalHistoryDrugAbuseCheckBox";
      this.medicalHistoryDrugAbuseCheckBox.Size = new System.Drawing.Size(204, 20);
      this.medicalHistoryDrugAbuseCheckBox.TabIndex = 173;
      this.medicalHistoryDrugAbuseCheckBox.Text = "Drug Abuse";
      this.medicalHistoryDrugAbuseCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryAlcoholismCheckBox
      // 
      this.medicalHistoryAlcoholismCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryAlcoholism", true));
      this.medicalHistoryAlcoholismCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryAlcoholismCheckBox.Location = new System.Drawing.Point(423, -30);
      this.medicalHistoryAlcoholismCheckBox.Name = "medicalHistoryAlcoholismCheckBox";
      this.medicalHistoryAlcoholismCheckBox.Size = new System.Drawing.Size(260, 20);
      this.medicalHistoryAlcoholismCheckBox.TabIndex = 172;
      this.medicalHistoryAlcoholismCheckBox.Text = "Alcoholism";
      this.medicalHistoryAlcoholismCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryHighBloodPressureCheckBox
      // 
      this.medicalHistoryHighBloodPressureCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryHighBloodPressure", true));
      this.medicalHistoryHighBloodPressureCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryHighBloodPressureCheckBox.Location = new System.Drawing.Point(423, -54);
      this.medicalHistoryHighBloodPressureCheckBox.Name = "medicalHistoryHighBloodPressureCheckBox";
      this.medicalHistoryHighBloodPressureCheckBox.Size = new System.Drawing.Size(260, 20);
      this.medicalHistoryHighBloodPressureCheckBox.TabIndex = 171;
      this.medicalHistoryHighBloodPressureCheckBox.Text = "High Blood Pressure";
      this.medicalHistoryHighBloodPressureCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryHeartDiseaseCheckBox
      // 
      this.medicalHistoryHeartDiseaseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryHeartDisease", true));
      this.medicalHistoryHeartDiseaseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryHeartDiseaseCheckBox.Location = new System.Drawing.Point(423, -78);
      this.medicalHistoryHeartDiseaseCheckBox.Name = "medicalHistoryHeartDiseaseCheckBox";
      this.medicalHistoryHeartDiseaseCheckBox.Size = new System.Drawing.Size(260, 20);
      this.medicalHistoryHeartDiseaseCheckBox.TabIndex = 170;
      this.medicalHistoryHeartDiseaseCheckBox.Text = "Heart Disease";
      this.medicalHistoryHeartDiseaseCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryMentalRetardationCheckBox
      // 
      this.medicalHistoryMentalRetardationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryMentalRetardation", true));
      this.medicalHistoryMentalRetardationCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryMentalRetardationCheckBox.Location = new System.Drawing.Point(211, -6);
      this.medicalHistoryMentalRetardationCheckBox.Name = "medicalHistoryMentalRetardationCheckBox";
      this.medicalHistoryMentalRetardationCheckBox.Size = new System.Drawing.Size(208, 20);
      this.medicalHistoryMentalRetardationCheckBox.TabIndex = 169;
      this.medicalHistoryMentalRetardationCheckBox.Text = "Mental Retardation";
      this.medicalHistoryMentalRetardationCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryCancerCheckBox
      // 
      this.medicalHistoryCancerCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryCancer", true));
      this.medicalHistoryCancerCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryCancerCheckBox.Location = new System.Drawing.Point(212, -30);
      this.medicalHistoryCancerCheckBox.Name = "medicalHistoryCancerCheckBox";
      this.medicalHistoryCancerCheckBox.Size = new System.Drawing.Size(207, 20);
      this.medicalHistoryCancerCheckBox.TabIndex = 168;
      this.medicalHistoryCancerCheckBox.Text = "Cancer";
      this.medicalHistoryCancerCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryThyroidProblemsCheckBox
      // 
      this.medicalHistoryThyroidProblemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryThyroidProblems", true));
      this.medicalHistoryThyroidProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryThyroidProblemsCheckBox.Location = new System.Drawing.Point(212, -54);
      this.medicalHistoryThyroidProblemsCheckBox.Name = "medicalHistoryThyroidProblemsCheckBox";
      this.medicalHistoryThyroidProblemsCheckBox.Size = new System.Drawing.Size(207, 20);
      this.medicalHistoryThyroidProblemsCheckBox.TabIndex = 167;
      this.medicalHistoryThyroidProblemsCheckBox.Text = "Thyroid Problems";
      this.medicalHistoryThyroidProblemsCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryBehaviorProblemsCheckBox
      // 
      this.medicalHistoryBehaviorProblemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryBehaviorProblems", true));
      this.medicalHistoryBehaviorProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryBehaviorProblemsCheckBox.Location = new System.Drawing.Point(212, -78);
      this.medicalHistoryBehaviorProblemsCheckBox.Name = "medicalHistoryBehaviorProblemsCheckBox";
      this.medicalHistoryBehaviorProblemsCheckBox.Size = new System.Drawing.Size(207, 20);
      this.medicalHistoryBehaviorProblemsCheckBox.TabIndex = 166;
      this.medicalHistoryBehaviorProblemsCheckBox.Text = "Behavior Problems";
      this.medicalHistoryBehaviorProblemsCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryEmotionalProblemsCheckBox
      // 
      this.medicalHistoryEmotionalProblemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryEmotionalProblems", true));
      this.medicalHistoryEmotionalProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryEmotionalProblemsCheckBox.Location = new System.Drawing.Point(3, -30);
      this.medicalHistoryEmotionalProblemsCheckBox.Name = "medicalHistoryEmotionalProblemsCheckBox";
      this.medicalHistoryEmotionalProblemsCheckBox.Size = new System.Drawing.Size(205, 20);
      this.medicalHistoryEmotionalProblemsCheckBox.TabIndex = 165;
      this.medicalHistoryEmotionalProblemsCheckBox.Text = "Emotional Problems";
      this.medicalHistoryEmotionalProblemsCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryBirthDefectsCheckBox
      // 
      this.medicalHistoryBirthDefectsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryBirthDefects", true));
      this.medicalHistoryBirthDefectsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryBirthDefectsCheckBox.Location = new System.Drawing.Point(3, -54);
      this.medicalHistoryBirthDefectsCheckBox.Name = "medicalHistoryBirthDefectsCheckBox";
      this.medicalHistoryBirthDefectsCheckBox.Size = new System.Drawing.Size(205, 20);
      this.medicalHistoryBirthDefectsCheckBox.TabIndex = 164;
      this.medicalHistoryBirthDefectsCheckBox.Text = "Birth Defects";
      this.medicalHistoryBirthDefectsCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryTuberculosisCheckBox
      // 
      this.medicalHistoryTuberculosisCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "MedicalHistoryTuberculosis", true));
      this.medicalHistoryTuberculosisCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.medicalHistoryTuberculosisCheckBox.Location = new System.Drawing.Point(3, -78);
      this.medicalHistoryTuberculosisCheckBox.Name = "medicalHistoryTuberculosisCheckBox";
      this.medicalHistoryTuberculosisCheckBox.Size = new System.Drawing.Size(205, 20);
      this.medicalHistoryTuberculosisCheckBox.TabIndex = 163;
      this.medicalHistoryTuberculosisCheckBox.Text = "Tuberculosis";
      this.medicalHistoryTuberculosisCheckBox.UseVisualStyleBackColor = true;
      // 
      // medicalHistoryKnownAllergiesMemoEdit
      // 
      this.medicalHistoryKnownAllergiesMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "MedicalHistoryKnownAllergies", true));
      this.medicalHistoryKnownAllergiesMemoEdit.Location = new System.Drawing.Point(2, -207);
      this.medicalHistoryKnownAllergiesMemoEdit.Name = "medicalHistoryKnownAllergiesMemoEdit";
      this.medicalHistoryKnownAllergiesMemoEdit.Size = new System.Drawing.Size(466, 95);
      this.medicalHistoryKnownAllergiesMemoEdit.StyleController = this.layoutControl4;
      this.medicalHistoryKnownAllergiesMemoEdit.TabIndex = 162;
      // 
      // medicalHistoryCurrentMedicationsMemoEdit
      // 
      this.medicalHistoryCurrentMedicationsMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "MedicalHistoryCurrentMedications", true));
      this.medicalHistoryCurrentMedicationsMemoEdit.Location = new System.Drawing.Point(2, -365);
      this.medicalHistoryCurrentMedicationsMemoEdit.Name = "medicalHistoryCurrentMedicationsMemoEdit";
      this.medicalHistoryCurrentMedicationsMemoEdit.Size = new System.Drawing.Size(466, 125);
      this.medicalHistoryCurrentMedicationsMemoEdit.StyleController = this.layoutControl4;
      this.medicalHistoryCurrentMedicationsMemoEdit.TabIndex = 161;
      // 
      // medicalHistoryPsychiatristPhoneTextBox
      // 
      this.medicalHistoryPsychiatristPhoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "MedicalHistoryPsychiatristPhone", true));
      this.medicalHistoryPsychiatristPhoneTextBox.Location = new System.Drawing.Point(472, -415);
      this.medicalHistoryPsychiatristPhoneTextBox.MaxLength = 50;
      this.medicalHistoryPsychiatristPhoneTextBox.Name = "medicalHistoryPsychiatristPhoneTextBox";
      this.medicalHistoryPsychiatristPhoneTextBox.Size = new System.Drawing.Size(219, 20);
      this.medicalHistoryPsychiatristPhoneTextBox.TabIndex = 159;
      // 
      // medicalHistoryPsychiatristTextBox
      // 
      this.medicalHistoryPsychiatristTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.episodeBindingSource, "Psychiatrist", true));
      this.medicalHistoryPsychiatristTextBox.Location = new System.Drawing.Point(34, -415);
      this.medicalHistoryPsychiatristTextBox.Name = "medicalHistoryPsychiatristTextBox";
      this.medicalHistoryPsychiatristTextBox.Size = new System.Drawing.Size(394, 20);
      this.medicalHistoryPsychiatristTextBox.TabIndex = 158;
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(0, -437);
      this.label2.Margin = new System.Windows.Forms.Padding(0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(693, 20);
      this.label2.TabIndex = 157;
      this.label2.Text = "List Name of Psychiatrist (if any)";
      // 
      // label1
      // 
      this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(0, -491);
      this.label1.Margin = new System.Windows.Forms.Padding(0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(693, 20);
      this.label1.TabIndex = 156;
      this.label1.Text = "List Name of Primary Care Physician";
      // 
      // medicalHistoryPrimaryCarePhoneTextBox
      // 
      this.medicalHistoryPrimaryCarePhoneTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "MedicalHistoryPrimaryCarePhone", true));
      this.medicalHistoryPrimaryCarePhoneTextBox.Location = new System.Drawing.Point(473, -469);
      this.medicalHistoryPrimaryCarePhoneTextBox.MaxLength = 50;
      this.medicalHistoryPrimaryCarePhoneTextBox.Name = "medicalHistoryPrimaryCarePhoneTextBox";
      this.medicalHistoryPrimaryCarePhoneTextBox.Size = new System.Drawing.Size(218, 20);
      this.medicalHistoryPrimaryCarePhoneTextBox.TabIndex = 155;
      // 
      // medicalHistoryPrimaryCarePhysicianTextBox
      // 
      this.medicalHistoryPrimaryCarePhysicianTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.episodeBindingSource, "Physician", true));
      this.medicalHistoryPrimaryCarePhysicianTextBox.Location = new System.Drawing.Point(34, -469);
      this.medicalHistoryPrimaryCarePhysicianTextBox.Name = "medicalHistoryPrimaryCarePhysicianTextBox";
      this.medicalHistoryPrimaryCarePhysicianTextBox.Size = new System.Drawing.Size(395, 20);
      this.medicalHistoryPrimaryCarePhysicianTextBox.TabIndex = 154;
      // 
      // medicalHistoryCurrentPhysicalHealthDetailTextBox
      // 
      this.medicalHistoryCurrentPhysicalHealthDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "MedicalHistoryCurrentPhysicalHealthDetail", true));
      this.medicalHistoryCurrentPhysicalHealthDetailTextBox.Location = new System.Drawing.Point(134, -523);
      this.medicalHistoryCurrentPhysicalHealthDetailTextBox.Name = "medicalHistoryCurrentPhysicalHealthDetailTextBox";
      this.medicalHistoryCurrentPhysicalHealthDetailTextBox.Size = new System.Drawing.Size(557, 20);
      this.medicalHistoryCurrentPhysicalHealthDetailTextBox.TabIndex = 153;
      // 
      // medicalHistoryCurrentPhysicalHealthLookUpEdit
      // 
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "MedicalHistoryCurrentPhysicalHealth", true));
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.Location = new System.Drawing.Point(163, -547);
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.Name = "medicalHistoryCurrentPhysicalHealthLookUpEdit";
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.Size = new System.Drawing.Size(528, 20);
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.StyleController = this.layoutControl4;
      this.medicalHistoryCurrentPhysicalHealthLookUpEdit.TabIndex = 152;
      // 
      // layoutControlGroup18
      // 
      this.layoutControlGroup18.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup18.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup18.GroupBordersVisible = false;
      this.layoutControlGroup18.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup28});
      this.layoutControlGroup18.Location = new System.Drawing.Point(0, -549);
      this.layoutControlGroup18.Name = "layoutControlGroup1";
      this.layoutControlGroup18.OptionsItemText.TextToControlDistance = 5;
      this.layoutControlGroup18.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup18.Size = new System.Drawing.Size(815, 999);
      this.layoutControlGroup18.Text = "layoutControlGroup1";
      this.layoutControlGroup18.TextVisible = false;
      // 
      // layoutControlGroup28
      // 
      this.layoutControlGroup28.CustomizationFormText = "MEDICAL HISTORY";
      this.layoutControlGroup28.GroupBordersVisible = false;
      this.layoutControlGroup28.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem138,
            this.layoutControlItem110,
            this.layoutControlItem139,
            this.layoutControlItem140,
            this.layoutControlItem143,
            this.layoutControlItem141,
            this.layoutControlItem144,
            this.layoutControlItem433,
            this.layoutControlItem434,
            this.emptySpaceItem66,
            this.emptySpaceItem71,
            this.layoutControlItem137,
            this.layoutControlItem146,
            this.layoutControlGroup34,
            this.layoutControlItem147,
            this.emptySpaceItem21});
      this.layoutControlGroup28.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup28.Name = "layoutControlGroup28";
      this.layoutControlGroup28.OptionsItemText.TextToControlDistance = 5;
      this.layoutControlGroup28.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
      this.layoutControlGroup28.Size = new System.Drawing.Size(815, 999);
      this.layoutControlGroup28.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 0);
      this.layoutControlGroup28.Text = "MEDICAL HISTORY";
      // 
      // layoutControlItem138
      // 
      this.layoutControlItem138.Control = this.medicalHistoryCurrentPhysicalHealthLookUpEdit;
      this.layoutControlItem138.CustomizationFormText = "Describe Current Physical Health";
      this.layoutControlItem138.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem138.Name = "layoutControlItem138";
      this.layoutControlItem138.Size = new System.Drawing.Size(693, 24);
      this.layoutControlItem138.Text = "Describe Current Physical Health";
      this.layoutControlItem138.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
      this.layoutControlItem138.TextSize = new System.Drawing.Size(156, 13);
    }
  }
}
