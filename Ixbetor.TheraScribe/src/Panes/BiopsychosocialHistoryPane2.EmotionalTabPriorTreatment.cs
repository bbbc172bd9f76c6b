/*
 * Binds prior-treatment yes/no answers, dates, notes and medication/provider grids to history
 * records.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Panes
{
	public partial class BiopsychosocialHistoryPane2
	{
        private void InitializeComponentPart4()
        {
            ((System.Windows.Forms.Control)this.radioGroup1).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", 
                this.biopsychosocialHistoryBindingSource, "PriorOutpatientPsychotherapy", true));
            ((System.Windows.Forms.Control)this.radioGroup1).Location = new System.Drawing.Point(161, -530);
            ((System.Windows.Forms.Control)this.radioGroup1).Name = "radioGroup1";
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"), 
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            ((System.Windows.Forms.Control)this.radioGroup1).Size = new System.Drawing.Size(102, 23);
            ((DevExpress.XtraEditors.BaseControl)this.radioGroup1).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.radioGroup1).TabIndex = 78;
            ((System.Windows.Forms.Control)this.dateEdit3).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorInpatientEndDate",
                                                                             true));
            ((DevExpress.XtraEditors.BaseEdit)this.dateEdit3).EditValue = null;
            ((System.Windows.Forms.Control)this.dateEdit3).Location = new System.Drawing.Point(699, -162);
            ((System.Windows.Forms.Control)this.dateEdit3).Name = "dateEdit3";
            this.dateEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((System.Windows.Forms.Control)this.dateEdit3).Size = new System.Drawing.Size(114, 20);
            ((DevExpress.XtraEditors.BaseControl)this.dateEdit3).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.dateEdit3).TabIndex = 77;
            ((System.Windows.Forms.Control)this.dateEdit2).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, 
                "PriorInpatientStartDate", true));
            ((DevExpress.XtraEditors.BaseEdit)this.dateEdit2).EditValue = null;
            ((System.Windows.Forms.Control)this.dateEdit2).Location = new System.Drawing.Point(541, -162);
            ((System.Windows.Forms.Control)this.dateEdit2).Name = "dateEdit2";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.dateEdit2.Properties).Buttons.AddRange(
                        new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((System.Windows.Forms.Control)this.dateEdit2).Size = new System.Drawing.Size(127, 20);
            ((DevExpress.XtraEditors.BaseControl)this.dateEdit2).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.dateEdit2).TabIndex = 76;
            ((System.Windows.Forms.Control)this.dateEdit1).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, 
                "PriorOutpatientPsychotherapyEndDate", true));
            ((DevExpress.XtraEditors.BaseEdit)this.dateEdit1).EditValue = null;
            ((System.Windows.Forms.Control)this.dateEdit1).Location = new System.Drawing.Point(694, -504);
            ((System.Windows.Forms.Control)this.dateEdit1).Name = "dateEdit1";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.dateEdit1.Properties).Buttons.AddRange(
                        new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((System.Windows.Forms.Control)this.dateEdit1).Size = new System.Drawing.Size(119, 20);
            ((DevExpress.XtraEditors.BaseControl)this.dateEdit1).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.dateEdit1).TabIndex = 76;
            ((System.Windows.Forms.Control)this.treatmentStartDateDateEdit).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, 
                "PriorOutpatientPsychotherapyStartDate", true));
            ((DevExpress.XtraEditors.BaseEdit)this.treatmentStartDateDateEdit).EditValue = null;
            ((System.Windows.Forms.Control)this.treatmentStartDateDateEdit).Location = new System.Drawing.Point(556, -504);
            ((System.Windows.Forms.Control)this.treatmentStartDateDateEdit).Name = "treatmentStartDateDateEdit";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.treatmentStartDateDateEdit.Properties).Buttons.AddRange(
                        new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.treatmentStartDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((System.Windows.Forms.Control)this.treatmentStartDateDateEdit).Size = new System.Drawing.Size(119, 20);
            ((DevExpress.XtraEditors.BaseControl)this.treatmentStartDateDateEdit).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.treatmentStartDateDateEdit).TabIndex = 75;
            this.gridContainer1.AutoAdd = true;
            this.gridContainer1.ButtonPanel.Appearance.BackColor = Color.Transparent;
            this.gridContainer1.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.gridContainer1.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((System.Windows.Forms.Control)this.gridContainer1.ButtonPanel).Dock = System.Windows.Forms.DockStyle.Right;
            ((System.Windows.Forms.Control)this.gridContainer1.ButtonPanel).Location = new System.Drawing.Point(726, 0);
            ((System.Windows.Forms.Control)this.gridContainer1.ButtonPanel).Name = "ButtonPanel";
            ((System.Windows.Forms.Control)this.gridContainer1.ButtonPanel).Size = new System.Drawing.Size(85, 121);
            ((System.Windows.Forms.Control)this.gridContainer1.ButtonPanel).TabIndex = 2;
            ((System.Windows.Forms.Control)this.gridContainer1).Controls.Add((System.Windows.Forms.Control)this.gridControl1);
            this.gridContainer1.Grid = this.gridControl1;
            ((System.Windows.Forms.Control)this.gridContainer1).Location = new System.Drawing.Point(2, 180);
            ((System.Windows.Forms.Control)this.gridContainer1).Name = "gridContainer1";
            ((System.Windows.Forms.Control)this.gridContainer1).Size = new System.Drawing.Size(811, 121);
            ((System.Windows.Forms.Control)this.gridContainer1).TabIndex = 5;
            this.gridContainer1.ValidateData = true;
            this.gridControl1.DataSource = this.medicationsBindingSource;
            ((System.Windows.Forms.Control)this.gridControl1).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.gridControl1).Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView4;
            ((System.Windows.Forms.Control)this.gridControl1).Name = "gridControl1";
            ((System.Windows.Forms.Control)this.gridControl1).Size = new System.Drawing.Size(726, 121);
            ((System.Windows.Forms.Control)this.gridControl1).TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName1, 
            this.colStartDate, 
            this.colEndDate, 
            this.colDosage, 
            this.colFrequency, 
            this.colPrescribingPhysician});
            this.gridView4.GridControl = this.gridControl1;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView4).Name = "gridView4";
            this.gridView4.OptionsCustomization.AllowFilter = false;
            this.gridView4.OptionsCustomization.AllowGroup = false;
            this.gridView4.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView4.OptionsView.ShowDetailButtons = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.colName1.Caption = "Medication";
            this.colName1.FieldName = "Name";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName1).Name = "colName1";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName1).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName1).VisibleIndex = 0;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName1).Width = 115;
            this.colStartDate.FieldName = "StartDate";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colStartDate).Name = "colStartDate";
            this.colStartDate.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colStartDate).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colStartDate).VisibleIndex = 1;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colStartDate).Width = 80;
            this.colEndDate.FieldName = "EndDate";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colEndDate).Name = "colEndDate";
            this.colEndDate.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colEndDate).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colEndDate).VisibleIndex = 2;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colEndDate).Width = 80;
            this.colDosage.FieldName = "Dosage";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDosage).Name = "colDosage";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDosage).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDosage).VisibleIndex = 3;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDosage).Width = 100;
            this.colFrequency.FieldName = "Frequency";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colFrequency).Name = "colFrequency";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colFrequency).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colFrequency).VisibleIndex = 4;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colFrequency).Width = 100;
            this.colPrescribingPhysician.FieldName = "PrescribingPhysician";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colPrescribingPhysician).Name = "colPrescribingPhysician";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colPrescribingPhysician).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colPrescribingPhysician).VisibleIndex = 5;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colPrescribingPhysician).Width = 160;
            this.priorInpatientGridContainer.ButtonPanel.Appearance.BackColor = Color.Transparent;
            this.priorInpatientGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.priorInpatientGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer.ButtonPanel).Dock = System.Windows.Forms.DockStyle.Right;
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer.ButtonPanel).Location = new System.Drawing.Point(726, 0);
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer.ButtonPanel).Name = "ButtonPanel";
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer.ButtonPanel).Size = new System.Drawing.Size(85, 121);
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer.ButtonPanel).TabIndex = 2;
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer).Controls.Add((System.Windows.Forms.Control)this.priorInpatientGridControl);
            this.priorInpatientGridContainer.Grid = this.priorInpatientGridControl;
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer).Location = new System.Drawing.Point(2, -138);
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer).Name = "priorInpatientGridContainer";
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer).Size = new System.Drawing.Size(811, 121);
            ((System.Windows.Forms.Control)this.priorInpatientGridContainer).TabIndex = 6;
            this.priorInpatientGridContainer.ValidateData = true;
            this.priorInpatientGridControl.DataSource = this.priorInpatientHistoriesBindingSource;
            ((System.Windows.Forms.Control)this.priorInpatientGridControl).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.priorInpatientGridControl).Location = new System.Drawing.Point(0, 0);
            this.priorInpatientGridControl.MainView = this.gridView3;
            ((System.Windows.Forms.Control)this.priorInpatientGridControl).Name = "priorInpatientGridControl";
            ((DevExpress.XtraEditors.Container.EditorContainer)this.priorInpatientGridControl).RepositoryItems.AddRange(
                        new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.repositoryItemTextEdit4});
            ((System.Windows.Forms.Control)this.priorInpatientGridControl).Size = new System.Drawing.Size(726, 121);
            ((System.Windows.Forms.Control)this.priorInpatientGridControl).TabIndex = 5;
            this.priorInpatientGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1, 
            this.gridColumn2, 
            this.gridColumn3, 
            this.gridColumn5, 
            this.gridColumn6, 
            this.gridColumn7});
            this.gridView3.GridControl = this.priorInpatientGridControl;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView3).Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView3.OptionsView.ShowDetailButtons = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn1).Caption = "Inpatient Facility Name";
            this.gridColumn1.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn1.FieldName = "Name";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn1).Name = "gridColumn1";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn1).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn1).VisibleIndex = 0;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn1).Width = 150;
            this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn2.FieldName = "City";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn2).Name = "gridColumn2";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn2).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn2).VisibleIndex = 1;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn2).Width = 100;
            this.gridColumn3.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn3.FieldName = "State";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn3).Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn3).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn3).VisibleIndex = 2;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn3).Width = 66;
            this.gridColumn5.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn5.FieldName = "Diagnosis";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn5).Name = "gridColumn5";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn5).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn5).VisibleIndex = 3;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn5).Width = 164;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn6).Caption = "Intervention / Modality";
            this.gridColumn6.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn6.FieldName = "InterventionModality";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn6).Name = "gridColumn6";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn6).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn6).VisibleIndex = 4;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn6).Width = 164;
            this.gridColumn7.ColumnEdit = this.repositoryItemTextEdit4;
            this.gridColumn7.FieldName = "WasBeneficial";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn7).Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn7).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn7).VisibleIndex = 5;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.gridColumn7).Width = 83;
            this.priorOutpatientGridContainer.ButtonPanel.Appearance.BackColor = Color.Transparent;
            this.priorOutpatientGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.priorOutpatientGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer.ButtonPanel).Dock = System.Windows.Forms.DockStyle.Right;
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer.ButtonPanel).Location = new System.Drawing.Point(726, 0);
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer.ButtonPanel).Name = "ButtonPanel";
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer.ButtonPanel).Size = new System.Drawing.Size(85, 121);
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer.ButtonPanel).TabIndex = 2;
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer).Controls.Add((System.Windows.Forms.Control)this.priorOutpatientGridControl);
            this.priorOutpatientGridContainer.Grid = this.priorOutpatientGridControl;
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer).Location = new System.Drawing.Point(2, -480);
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer).Name = "priorOutpatientGridContainer";
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer).Size = new System.Drawing.Size(811, 121);
            ((System.Windows.Forms.Control)this.priorOutpatientGridContainer).TabIndex = 5;
            this.priorOutpatientGridContainer.ValidateData = true;
            this.priorOutpatientGridControl.DataSource = this.priorOutpatientHistoriesBindingSource;
            ((System.Windows.Forms.Control)this.priorOutpatientGridControl).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.priorOutpatientGridControl).Location = new System.Drawing.Point(0, 0);
            this.priorOutpatientGridControl.MainView = this.gridView2;
            ((System.Windows.Forms.Control)this.priorOutpatientGridControl).Name = "priorOutpatientGridControl";
            ((DevExpress.XtraEditors.Container.EditorContainer)this.priorOutpatientGridControl).RepositoryItems.AddRange(
                        new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.repositoryItemTextEdit3});
            ((System.Windows.Forms.Control)this.priorOutpatientGridControl).Size = new System.Drawing.Size(726, 121);
            ((System.Windows.Forms.Control)this.priorOutpatientGridControl).TabIndex = 5;
            this.priorOutpatientGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName, 
            this.colCity, 
            this.colState, 
            this.colDiagnosis, 
            this.colInterventionModality, 
            this.colWasBeneficial});
            this.gridView2.GridControl = this.priorOutpatientGridControl;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView2).Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.colName.Caption = "Prior Provider Name";
            this.colName.ColumnEdit = this.repositoryItemTextEdit3;
            this.colName.FieldName = "Name";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName).Name = "colName";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName).VisibleIndex = 0;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colName).Width = 150;
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.MaxLength = 50;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemTextEdit3).Name = "repositoryItemTextEdit3";
            this.colCity.ColumnEdit = this.repositoryItemTextEdit3;
            this.colCity.FieldName = "City";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colCity).Name = "colCity";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colCity).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colCity).VisibleIndex = 1;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colCity).Width = 100;
            this.colState.ColumnEdit = this.repositoryItemTextEdit3;
            this.colState.FieldName = "State";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colState).Name = "colState";
            this.colState.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colState).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colState).VisibleIndex = 2;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colState).Width = 66;
            this.colDiagnosis.ColumnEdit = this.repositoryItemTextEdit3;
            this.colDiagnosis.FieldName = "Diagnosis";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDiagnosis).Name = "colDiagnosis";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDiagnosis).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDiagnosis).VisibleIndex = 3;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colDiagnosis).Width = 164;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colInterventionModality).Caption = "Intervention / Modality";
            this.colInterventionModality.ColumnEdit = this.repositoryItemTextEdit3;
            this.colInterventionModality.FieldName = "InterventionModality";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colInterventionModality).Name = "colInterventionModality";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colInterventionModality).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colInterventionModality).VisibleIndex = 4;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colInterventionModality).Width = 164;
            this.colWasBeneficial.ColumnEdit = this.repositoryItemTextEdit3;
            this.colWasBeneficial.FieldName = "WasBeneficial";
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colWasBeneficial).Name = "colWasBeneficial";
            this.colWasBeneficial.OptionsColumn.FixedWidth = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colWasBeneficial).Visible = true;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colWasBeneficial).VisibleIndex = 5;
            ((DevExpress.XtraGrid.Columns.GridColumn)this.colWasBeneficial).Width = 83;
            ((System.Windows.Forms.Control)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, 
                "PriorPsychotropicMedicationFamilyUsageDetail", true));
            ((System.Windows.Forms.Control)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).Location = new System.Drawing.Point(2, 358);
            ((System.Windows.Forms.Control)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).Name = "priorPsychotropicMedicationFamilyUsageDetailMemoEdit";
            ((System.Windows.Forms.Control)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).Size = new System.Drawing.Size(811, 96);
            ((DevExpress.XtraEditors.BaseControl)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit).TabIndex = 74;
            ((System.Windows.Forms.Control)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).DataBindings.Add(
                new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, 
                "PriorOutpatientPsychotherapyFamilyDetail", true));
            ((System.Windows.Forms.Control)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).Location = new System.Drawing.Point(2, -302);
            ((System.Windows.Forms.Control)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).Name = "priorOutpatientPsychotherapyFamilyDetailMemoEdit";
            ((System.Windows.Forms.Control)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).Size = new System.Drawing.Size(811, 96);
            ((DevExpress.XtraEditors.BaseControl)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.priorOutpatientPsychotherapyFamilyDetailMemoEdit).TabIndex = 71;
            ((System.Windows.Forms.Control)this.priorInpatientFamilyDetailMemoEdit).DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorInpatientFamilyDetail", true));
            ((System.Windows.Forms.Control)this.priorInpatientFamilyDetailMemoEdit).Location = new System.Drawing.Point(2, 40);
            ((System.Windows.Forms.Control)this.priorInpatientFamilyDetailMemoEdit).Name = "priorInpatientFamilyDetailMemoEdit";
            ((System.Windows.Forms.Control)this.priorInpatientFamilyDetailMemoEdit).Size = new System.Drawing.Size(811, 96);
            ((DevExpress.XtraEditors.BaseControl)this.priorInpatientFamilyDetailMemoEdit).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)this.priorInpatientFamilyDetailMemoEdit).TabIndex = 70;
            this.priorInpatientFacilityNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "PriorInpatientFacilityName", true));
            this.priorInpatientFacilityNameTextBox.Location = new System.Drawing.Point(287, -162);
            this.priorInpatientFacilityNameTextBox.MaxLength = 50;
            this.priorInpatientFacilityNameTextBox.Name = "priorInpatientFacilityNameTextBox";
            this.priorInpatientFacilityNameTextBox.Size = new System.Drawing.Size(223, 20);
            this.priorInpatientFacilityNameTextBox.TabIndex = 66;
            this.priorInpatientOccasionNumberTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "PriorInpatientOccasionNumber", true));
            this.priorInpatientOccasionNumberTextBox1.Location = new System.Drawing.Point(57, -162);
            this.priorInpatientOccasionNumberTextBox1.MaxLength = 50;
            this.priorInpatientOccasionNumberTextBox1.Name = "priorInpatientOccasionNumberTextBox1";
            this.priorInpatientOccasionNumberTextBox1.Size = new System.Drawing.Size(33, 20);
            this.priorInpatientOccasionNumberTextBox1.TabIndex = 65;
            this.priorOutpatientPsychotherapyProviderNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "PriorOutpatientPsychotherapyProviderName", true));
            this.priorOutpatientPsychotherapyProviderNameTextBox.Location = new System.Drawing.Point(282, -504);
            this.priorOutpatientPsychotherapyProviderNameTextBox.MaxLength = 50;
            this.priorOutpatientPsychotherapyProviderNameTextBox.Name = "priorOutpatientPsychotherapyProviderNameTextBox";
            this.priorOutpatientPsychotherapyProviderNameTextBox.Size = new System.Drawing.Size(119, 20);
            this.priorOutpatientPsychotherapyProviderNameTextBox.TabIndex = 56;
            this.priorInpatientOccasionNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "PriorOutpatientPsychotherapyOccasionNumber", true));
            this.priorInpatientOccasionNumberTextBox.Location = new System.Drawing.Point(57, -504);
            this.priorInpatientOccasionNumberTextBox.MaxLength = 50;
            this.priorInpatientOccasionNumberTextBox.Name = "priorInpatientOccasionNumberTextBox";
            this.priorInpatientOccasionNumberTextBox.Size = new System.Drawing.Size(33, 20);
            this.priorInpatientOccasionNumberTextBox.TabIndex = 55;
            this.priorOutpatientPsychotherapySessionsTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "PriorOutpatientPsychotherapySessions", true));
            this.priorOutpatientPsychotherapySessionsTextBox.Location = new System.Drawing.Point(424, -504);
            this.priorOutpatientPsychotherapySessionsTextBox.MaxLength = 50;
            this.priorOutpatientPsychotherapySessionsTextBox.Name = "priorOutpatientPsychotherapySessionsTextBox";
            this.priorOutpatientPsychotherapySessionsTextBox.Size = new System.Drawing.Size(58, 20);
            this.priorOutpatientPsychotherapySessionsTextBox.TabIndex = 59;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup6.GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup6.Items).AddRange(
                new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlGroup7, 
                this.layoutControlGroup10, 
                this.layoutControlItem65, 
                this.layoutControlItem55, 
                this.layoutControlItem68, 
                this.layoutControlItem428, 
                this.layoutControlItem430, 
                this.layoutControlItem429, 
                this.layoutControlItem10, 
                this.emptySpaceItem2, 
                this.layoutControlItem11, 
                this.emptySpaceItem5, 
                this.layoutControlItem12, 
                this.emptySpaceItem6, 
                this.layoutControlItem13, 
                this.emptySpaceItem25, 
                this.layoutControlItem14, 
                this.emptySpaceItem31, 
                this.layoutControlItem15, 
                this.emptySpaceItem33});
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Location = new System.Drawing.Point(0, -531);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Name = "layoutControlGroup1";
            this.layoutControlGroup6.OptionsItemText.TextToControlDistance = 5;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Size = new System.Drawing.Size(815, 992);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).Text = "layoutControlGroup1";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup6).TextVisible = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup7.GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup7.Items).AddRange(
                new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem52, 
                this.emptySpaceItem8, 
                this.layoutControlItem53, 
                this.layoutControlItem56, 
                this.layoutControlItem5, 
                this.layoutControlItem6});
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Location = new System.Drawing.Point(0, 25);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Name = "layoutControlGroup6";
            this.layoutControlGroup7.OptionsItemText.TextToControlDistance = 5;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Size = new System.Drawing.Size(815, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).Text = "layoutControlGroup6";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup7).TextVisible = false;
            this.layoutControlItem52.Control = this.priorInpatientOccasionNumberTextBox;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).CustomizationFormText = "If yes, on ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Name = "layoutControlItem52";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Size = new System.Drawing.Size(92, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).Text = "If yes, on ";
            this.layoutControlItem52.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).TextSize = new System.Drawing.Size(50, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem52).TextToControlDistance = 5;
            this.emptySpaceItem8.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).CustomizationFormText = "occasions.";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).Location = new System.Drawing.Point(92, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).Name = "emptySpaceItem8";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).Size = new System.Drawing.Size(76, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).Text = "occasions.";
            this.emptySpaceItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem8).TextVisible = true;
            this.layoutControlItem53.Control = this.priorOutpatientPsychotherapyProviderNameTextBox;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).CustomizationFormText = "Longest treatment by ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).Location = new System.Drawing.Point(168, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).Name = "layoutControlItem53";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).Size = new System.Drawing.Size(235, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).Text = "Longest treatment by ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).TextSize = new System.Drawing.Size(107, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem53).TextToControlDistance = 5;
            this.layoutControlItem56.Control = this.priorOutpatientPsychotherapySessionsTextBox;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).CustomizationFormText = "for";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).Location = new System.Drawing.Point(403, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).Name = "layoutControlItem56";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).Size = new System.Drawing.Size(81, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).Text = "for";
            this.layoutControlItem56.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).TextSize = new System.Drawing.Size(14, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem56).TextToControlDistance = 5;
            this.layoutControlItem5.Control = this.treatmentStartDateDateEdit;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).CustomizationFormText = "sessions from";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Location = new System.Drawing.Point(484, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Name = "layoutControlItem5";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Size = new System.Drawing.Size(193, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).Text = "sessions from";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).TextSize = new System.Drawing.Size(65, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem5).TextToControlDistance = 5;
            this.layoutControlItem6.Control = this.dateEdit1;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).CustomizationFormText = "to";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Location = new System.Drawing.Point(677, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Name = "layoutControlItem6";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Size = new System.Drawing.Size(138, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).Text = "to";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).TextSize = new System.Drawing.Size(10, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem6).TextToControlDistance = 5;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).CustomizationFormText = "layoutControlGroup10";
            this.layoutControlGroup10.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup10.GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)this.layoutControlGroup10.Items).AddRange(
                new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem60, 
                this.emptySpaceItem7, 
                this.layoutControlItem61, 
                this.layoutControlItem7, 
                this.layoutControlItem8});
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Location = new System.Drawing.Point(0, 367);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Name = "layoutControlGroup10";
            this.layoutControlGroup10.OptionsItemText.TextToControlDistance = 5;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Size = new System.Drawing.Size(815, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).Text = "layoutControlGroup10";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlGroup10).TextVisible = false;
            this.layoutControlItem60.Control = this.priorInpatientOccasionNumberTextBox1;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).CustomizationFormText = "If yes, on ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).Name = "layoutControlItem60";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).Size = new System.Drawing.Size(92, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).Text = "If yes, on ";
            this.layoutControlItem60.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).TextSize = new System.Drawing.Size(50, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem60).TextToControlDistance = 5;
            this.emptySpaceItem7.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).CustomizationFormText = "occasions.";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).Location = new System.Drawing.Point(92, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).Name = "emptySpaceItem4";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).Size = new System.Drawing.Size(83, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).Text = "occasions.";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).TextSize = new System.Drawing.Size(22, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem7).TextVisible = true;
            this.layoutControlItem61.Control = this.priorInpatientFacilityNameTextBox;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).CustomizationFormText = "Longest treatment at ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).Location = new System.Drawing.Point(175, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).Name = "layoutControlItem61";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).Size = new System.Drawing.Size(337, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).Text = "Longest treatment at ";
            this.layoutControlItem61.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).TextSize = new System.Drawing.Size(105, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem61).TextToControlDistance = 5;
            this.layoutControlItem7.Control = this.dateEdit2;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).CustomizationFormText = "from";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).Location = new System.Drawing.Point(512, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).Name = "layoutControlItem7";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).Size = new System.Drawing.Size(158, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).Text = "from";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).TextSize = new System.Drawing.Size(22, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem7).TextToControlDistance = 5;
            this.layoutControlItem8.Control = this.dateEdit3;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).CustomizationFormText = "to";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).Location = new System.Drawing.Point(670, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).Name = "layoutControlItem8";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).Size = new System.Drawing.Size(145, 24);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).Text = "to";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).TextSize = new System.Drawing.Size(22, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem8).TextToControlDistance = 5;
            this.layoutControlItem65.Control = this.priorInpatientFamilyDetailMemoEdit;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).CustomizationFormText = "If yes, who/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).Location = new System.Drawing.Point(0, 551);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).MinSize = new System.Drawing.Size(166, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).Name = "layoutControlItem65";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).Size = new System.Drawing.Size(815, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).Text = "If yes, who/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).TextLocation = DevExpress.Utils.Locations.Top;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).TextSize = new System.Drawing.Size(144, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem65).TextToControlDistance = 5;
            this.layoutControlItem55.Control = this.priorOutpatientPsychotherapyFamilyDetailMemoEdit;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).CustomizationFormText = "If yes, who/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).Location = new System.Drawing.Point(0, 209);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).MinSize = new System.Drawing.Size(168, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).Name = "layoutControlItem55";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).Size = new System.Drawing.Size(815, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).Text = "If yes, who/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).TextLocation = DevExpress.Utils.Locations.Top;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).TextSize = new System.Drawing.Size(144, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem55).TextToControlDistance = 5;
            this.layoutControlItem68.Control = this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).CustomizationFormText = "If yes, who/what/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).Location = new System.Drawing.Point(0, 869);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).MinSize = new System.Drawing.Size(168, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).Name = "layoutControlItem68";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).Size = new System.Drawing.Size(815, 123);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 5);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).Text = "If yes, who/what/why (list all)";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).TextLocation = DevExpress.Utils.Locations.Top;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).TextSize = new System.Drawing.Size(144, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem68).TextToControlDistance = 5;
            this.layoutControlItem428.Control = this.priorOutpatientGridContainer;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).CustomizationFormText = "layoutControlItem428";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).Location = new System.Drawing.Point(0, 49);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).MinSize = new System.Drawing.Size(122, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).Name = "layoutControlItem428";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).Size = new System.Drawing.Size(815, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).Text = "layoutControlItem428";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).TextToControlDistance = 0;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem428).TextVisible = false;
            this.layoutControlItem430.Control = this.gridContainer1;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).CustomizationFormText = "layoutControlItem430";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).Location = new System.Drawing.Point(0, 709);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).MinSize = new System.Drawing.Size(122, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).Name = "layoutControlItem430";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).Size = new System.Drawing.Size(815, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).Text = "layoutControlItem430";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).TextToControlDistance = 0;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem430).TextVisible = false;
            this.layoutControlItem429.Control = this.priorInpatientGridContainer;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).CustomizationFormText = "layoutControlItem429";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).Location = new System.Drawing.Point(0, 391);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).MinSize = new System.Drawing.Size(122, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).Name = "layoutControlItem429";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).Size = new System.Drawing.Size(815, 125);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).Text = "layoutControlItem429";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).TextToControlDistance = 0;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem429).TextVisible = false;
            this.layoutControlItem10.Control = this.radioGroup1;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).CustomizationFormText = "Prior outpatient psychotherapy?";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).MaxSize = new System.Drawing.Size(264, 25);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).MinSize = new System.Drawing.Size(264, 25);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).Name = "layoutControlItem10";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).Size = new System.Drawing.Size(264, 25);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).Text = "Prior outpatient psychotherapy?";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).TextSize = new System.Drawing.Size(155, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem10).TextToControlDistance = 5;
            this.emptySpaceItem2.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).CustomizationFormText = "emptySpaceItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Location = new System.Drawing.Point(264, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Name = "emptySpaceItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Size = new System.Drawing.Size(551, 25);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).Text = "emptySpaceItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem2).TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.Control = this.radioGroup2;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).CustomizationFormText = "Has any family member had outpatient psychotherapy? ";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Location = new System.Drawing.Point(0, 174);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).MaxSize = new System.Drawing.Size(373, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).MinSize = new System.Drawing.Size(373, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Name = "layoutControlItem11";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Size = new System.Drawing.Size(373, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).Text = "Has any family member had outpatient psychotherapy? ";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).TextSize = new System.Drawing.Size(268, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem11).TextToControlDistance = 5;
            this.emptySpaceItem5.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).CustomizationFormText = "emptySpaceItem5";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Location = new System.Drawing.Point(373, 174);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Name = "emptySpaceItem5";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Size = new System.Drawing.Size(442, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).Text = "emptySpaceItem5";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem5).TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.Control = this.radioGroup3;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).CustomizationFormText = "Prior inpatient treatment for a psychiatric, emotional, or substance use disor" +
                "der?";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Location = new System.Drawing.Point(0, 332);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).MaxSize = new System.Drawing.Size(498, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).MinSize = new System.Drawing.Size(498, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Name = "layoutControlItem12";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Size = new System.Drawing.Size(498, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).Text = "Prior inpatient treatment for a psychiatric, emotional, or substance use disorde" +
                "r?";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).TextSize = new System.Drawing.Size(387, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem12).TextToControlDistance = 5;
            this.emptySpaceItem6.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).CustomizationFormText = "emptySpaceItem6";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).Location = new System.Drawing.Point(498, 332);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).Name = "emptySpaceItem6";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).Size = new System.Drawing.Size(317, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).Text = "emptySpaceItem6";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem6).TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.Control = this.radioGroup4;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).CustomizationFormText = "Has any family member had inpatient treatment for a psychiatric, emotional, or " +
                "substance use disorder?";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Location = new System.Drawing.Point(0, 516);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).MaxSize = new System.Drawing.Size(602, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).MinSize = new System.Drawing.Size(602, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Name = "layoutControlItem13";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Size = new System.Drawing.Size(602, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).Text = "Has any family member had inpatient treatment for a psychiatric, emotional, or s" +
                "ubstance use disorder?";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).TextSize = new System.Drawing.Size(497, 13);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem13).TextToControlDistance = 5;
            this.emptySpaceItem25.AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).CustomizationFormText = "emptySpaceItem25";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).Location = new System.Drawing.Point(602, 516);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).Name = "emptySpaceItem25";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).Size = new System.Drawing.Size(213, 35);
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).Text = "emptySpaceItem25";
            ((DevExpress.XtraLayout.BaseLayoutItem)this.emptySpaceItem25).TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.Control = this.radioGroup5;
            ((DevExpress.XtraLayout.BaseLayoutItem)this.layoutControlItem14).CustomizationFormText = "Prior or current psychotropic medication usage? ";
        }
    }
}
