namespace Ixbetor.TheraScribe.Panes
{
    public partial class BiopsychosocialHistoryPane2
    {
        /// <summary>
        /// The slice between Part18 and Part20: the rest of the Socio-Economic tab's Sexual History
        /// group and its last group (cultural, community and spiritual), and the Sources tab: its
        /// layout, the data source choice and the self-report, parent/guardian and other check boxes
        /// of each section, bound to the history.
        /// </summary>
        private void InitializeComponentPart19()
        {
            this.layoutControlItem341.Name = "layoutControlItem341";
            this.layoutControlItem341.Size = new System.Drawing.Size(538, 24);
            this.layoutControlItem341.Text = "Sexually Active";
            this.layoutControlItem341.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem341.TextToControlDistance = 0;
            this.layoutControlItem341.TextVisible = false;
            // 
            // layoutControlItem342
            // 
            this.layoutControlItem342.Control = this.sexuallySatisfiedCheckBox;
            this.layoutControlItem342.CustomizationFormText = "Sexually Satisfied";
            this.layoutControlItem342.Location = new System.Drawing.Point(257, 24);
            this.layoutControlItem342.Name = "layoutControlItem342";
            this.layoutControlItem342.Size = new System.Drawing.Size(538, 24);
            this.layoutControlItem342.Text = "Sexually Satisfied";
            this.layoutControlItem342.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem342.TextToControlDistance = 0;
            this.layoutControlItem342.TextVisible = false;
            // 
            // layoutControlItem343
            // 
            this.layoutControlItem343.Control = this.sexuallyDisatisfiedCheckBox;
            this.layoutControlItem343.CustomizationFormText = "Sexually Dissatisfied";
            this.layoutControlItem343.Location = new System.Drawing.Point(257, 48);
            this.layoutControlItem343.Name = "layoutControlItem343";
            this.layoutControlItem343.Size = new System.Drawing.Size(538, 24);
            this.layoutControlItem343.Text = "Sexually Dissatisfied";
            this.layoutControlItem343.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem343.TextToControlDistance = 0;
            this.layoutControlItem343.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "Age First Sex Experience";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 72);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(173, 24);
            this.emptySpaceItem10.Text = "Age First Sex Experience";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem10.TextVisible = true;
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.CustomizationFormText = "Age First Pregnancy/Fatherhood";
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(173, 24);
            this.emptySpaceItem14.Text = "Age First Pregnancy/Fatherhood";
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem14.TextVisible = true;
            // 
            // emptySpaceItem16
            // 
            this.emptySpaceItem16.AllowHotTrack = false;
            this.emptySpaceItem16.CustomizationFormText = "History of Promiscuity Age";
            this.emptySpaceItem16.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(173, 24);
            this.emptySpaceItem16.Text = "History of Promiscuity Age";
            this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem16.TextVisible = true;
            // 
            // emptySpaceItem17
            // 
            this.emptySpaceItem17.AllowHotTrack = false;
            this.emptySpaceItem17.CustomizationFormText = "History of Unsafe Sex Age";
            this.emptySpaceItem17.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(173, 24);
            this.emptySpaceItem17.Text = "History of Unsafe Sex Age";
            this.emptySpaceItem17.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem17.TextVisible = true;
            // 
            // emptySpaceItem18
            // 
            this.emptySpaceItem18.AllowHotTrack = false;
            this.emptySpaceItem18.CustomizationFormText = "emptySpaceItem18";
            this.emptySpaceItem18.Location = new System.Drawing.Point(327, 120);
            this.emptySpaceItem18.Name = "emptySpaceItem18";
            this.emptySpaceItem18.Size = new System.Drawing.Size(468, 48);
            this.emptySpaceItem18.Text = "emptySpaceItem18";
            this.emptySpaceItem18.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup69
            // 
            this.layoutControlGroup69.CustomizationFormText = "Cultural, Community and Spiritual";
            this.layoutControlGroup69.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem381,
            this.layoutControlItem382,
            this.layoutControlItem383,
            this.layoutControlItem384,
            this.layoutControlItem385,
            this.layoutControlItem386,
            this.layoutControlItem387});
            this.layoutControlGroup69.Location = new System.Drawing.Point(0, 731);
            this.layoutControlGroup69.Name = "layoutControlGroup69";
            this.layoutControlGroup69.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup69.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup69.Size = new System.Drawing.Size(815, 376);
            this.layoutControlGroup69.Text = "Cultural, Community and Spiritual";
            // 
            // layoutControlItem381
            // 
            this.layoutControlItem381.Control = this.culturalIdentityMemoEdit;
            this.layoutControlItem381.CustomizationFormText = "Cultural Identity";
            this.layoutControlItem381.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem381.Name = "layoutControlItem381";
            this.layoutControlItem381.Size = new System.Drawing.Size(795, 96);
            this.layoutControlItem381.Text = "Cultural Identity";
            this.layoutControlItem381.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem381.TextSize = new System.Drawing.Size(106, 13);
            this.layoutControlItem381.TextToControlDistance = 5;
            // 
            // layoutControlItem382
            // 
            this.layoutControlItem382.Control = this.culturalIssuesToProblemMemoEdit;
            this.layoutControlItem382.CustomizationFormText = "Cultural Issues Related to Problem";
            this.layoutControlItem382.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem382.Name = "layoutControlItem382";
            this.layoutControlItem382.Size = new System.Drawing.Size(795, 93);
            this.layoutControlItem382.Text = "Cultural Issues Related to Problem";
            this.layoutControlItem382.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem382.TextSize = new System.Drawing.Size(106, 13);
            this.layoutControlItem382.TextToControlDistance = 5;
            // 
            // layoutControlItem383
            // 
            this.layoutControlItem383.Control = this.activeInCommunityCheckBox;
            this.layoutControlItem383.CustomizationFormText = "Active In Community";
            this.layoutControlItem383.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItem383.Name = "layoutControlItem383";
            this.layoutControlItem383.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem383.Text = "Active In Community";
            this.layoutControlItem383.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem383.TextToControlDistance = 0;
            this.layoutControlItem383.TextVisible = false;
            // 
            // layoutControlItem384
            // 
            this.layoutControlItem384.Control = this.formerlyActiveInCommunityCheckBox;
            this.layoutControlItem384.CustomizationFormText = "Formerly Active In Community";
            this.layoutControlItem384.Location = new System.Drawing.Point(0, 213);
            this.layoutControlItem384.Name = "layoutControlItem384";
            this.layoutControlItem384.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem384.Text = "Formerly Active In Community";
            this.layoutControlItem384.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem384.TextToControlDistance = 0;
            this.layoutControlItem384.TextVisible = false;
            // 
            // layoutControlItem385
            // 
            this.layoutControlItem385.Control = this.hobbiesCheckBox;
            this.layoutControlItem385.CustomizationFormText = "Hobbies";
            this.layoutControlItem385.Location = new System.Drawing.Point(0, 237);
            this.layoutControlItem385.Name = "layoutControlItem385";
            this.layoutControlItem385.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem385.Text = "Hobbies";
            this.layoutControlItem385.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem385.TextToControlDistance = 0;
            this.layoutControlItem385.TextVisible = false;
            // 
            // layoutControlItem386
            // 
            this.layoutControlItem386.Control = this.spiritualActivitiesCheckBox;
            this.layoutControlItem386.CustomizationFormText = "Spiritual Activities";
            this.layoutControlItem386.Location = new System.Drawing.Point(0, 261);
            this.layoutControlItem386.Name = "layoutControlItem386";
            this.layoutControlItem386.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem386.Text = "Spiritual Activities";
            this.layoutControlItem386.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem386.TextToControlDistance = 0;
            this.layoutControlItem386.TextVisible = false;
            // 
            // layoutControlItem387
            // 
            this.layoutControlItem387.Control = this.spiritualActivitiesDetailTextBox;
            this.layoutControlItem387.CustomizationFormText = "Spiritual Activities Detail";
            this.layoutControlItem387.Location = new System.Drawing.Point(0, 285);
            this.layoutControlItem387.Name = "layoutControlItem387";
            this.layoutControlItem387.Size = new System.Drawing.Size(795, 24);
            this.layoutControlItem387.Text = "Spiritual Activities Detail";
            this.layoutControlItem387.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem387.TextToControlDistance = 0;
            this.layoutControlItem387.TextVisible = false;
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.AutoScroll = true;
            this.xtraTabPage9.Controls.Add(this.layoutControl8);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage9.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage9.Text = "Sources";
            // 
            // layoutControl8
            // 
            this.layoutControl8.AllowCustomizationMenu = false;
            this.layoutControl8.Controls.Add(this.dataSourceRadioGroup);
            this.layoutControl8.Controls.Add(this.sourcesSymptomPatientSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSymptomPatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSymptomOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSymptomOtherDetailTextBox);
            this.layoutControl8.Controls.Add(this.sourcesEmotionalPatientSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesEmotionalPatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesEmotionalOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesEmotionalOtherDetailTextBox);
            this.layoutControl8.Controls.Add(this.sourcesFamilyPatientSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesFamilyPatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesFamilyOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesFamilyOtherDetailTextBox);
            this.layoutControl8.Controls.Add(this.sourcesMedicalSubstancePatientSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesMedicalSubstancePatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesMedicalSubstanceOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesMedicalSubstanceOtherDetailTextBox);
            this.layoutControl8.Controls.Add(this.sourcesDevelopmentalPatientSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesDevelopmentalPatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesDevelopmentalOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesDevelopmentalOtherDetailTextBox);
            this.layoutControl8.Controls.Add(this.sourcesSocioEconomicSelfReportCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSocioEconomicPatientsParentGuardianCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSocioEconomicOtherCheckBox);
            this.layoutControl8.Controls.Add(this.sourcesSocioEconomicOtherDetailTextBox);
            this.layoutControl8.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Location = new System.Drawing.Point(4, 4);
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl8.Root = this.layoutControlGroup53;
            this.layoutControl8.Size = new System.Drawing.Size(832, 450);
            this.layoutControl8.TabIndex = 2;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // dataSourceRadioGroup
            // 
            this.dataSourceRadioGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "SourcesDataSource", true));
            this.dataSourceRadioGroup.Location = new System.Drawing.Point(2, 2);
            this.dataSourceRadioGroup.Name = "dataSourceRadioGroup";
            this.dataSourceRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dataSourceRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "All information obtained by patient self-report"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Information obtained from the sources marked below")});
            this.dataSourceRadioGroup.Size = new System.Drawing.Size(403, 55);
            this.dataSourceRadioGroup.StyleController = this.layoutControl8;
            this.dataSourceRadioGroup.TabIndex = 4;
            this.dataSourceRadioGroup.EditValueChanged += new System.EventHandler(this.dataSourceRadioGroup_EditValueChanged);
            // 
            // sourcesSymptomPatientSelfReportCheckBox
            // 
            this.sourcesSymptomPatientSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSymptomPatientSelfReport", true));
            this.sourcesSymptomPatientSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSymptomPatientSelfReportCheckBox.Name = "sourcesSymptomPatientSelfReportCheckBox";
            this.sourcesSymptomPatientSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesSymptomPatientSelfReportCheckBox.TabIndex = 5;
            this.sourcesSymptomPatientSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesSymptomPatientsParentGuardianCheckBox
            // 
            this.sourcesSymptomPatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSymptomPatientsParentGuardian", true));
            this.sourcesSymptomPatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSymptomPatientsParentGuardianCheckBox.Name = "sourcesSymptomPatientsParentGuardianCheckBox";
            this.sourcesSymptomPatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesSymptomPatientsParentGuardianCheckBox.TabIndex = 6;
            this.sourcesSymptomPatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesSymptomOtherCheckBox
            // 
            this.sourcesSymptomOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSymptomOther", true));
            this.sourcesSymptomOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSymptomOtherCheckBox.Name = "sourcesSymptomOtherCheckBox";
            this.sourcesSymptomOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesSymptomOtherCheckBox.TabIndex = 7;
            this.sourcesSymptomOtherCheckBox.Text = "Other:";
            // 
            // sourcesSymptomOtherDetailTextBox
            // 
            this.sourcesSymptomOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesSymptomOtherDetail", true));
            this.sourcesSymptomOtherDetailTextBox.Name = "sourcesSymptomOtherDetailTextBox";
            this.sourcesSymptomOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesSymptomOtherDetailTextBox.TabIndex = 8;
            // 
            // sourcesEmotionalPatientSelfReportCheckBox
            // 
            this.sourcesEmotionalPatientSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesEmotionalPatientSelfReport", true));
            this.sourcesEmotionalPatientSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesEmotionalPatientSelfReportCheckBox.Name = "sourcesEmotionalPatientSelfReportCheckBox";
            this.sourcesEmotionalPatientSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesEmotionalPatientSelfReportCheckBox.TabIndex = 9;
            this.sourcesEmotionalPatientSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesEmotionalPatientsParentGuardianCheckBox
            // 
            this.sourcesEmotionalPatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesEmotionalPatientsParentGuardian", true));
            this.sourcesEmotionalPatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesEmotionalPatientsParentGuardianCheckBox.Name = "sourcesEmotionalPatientsParentGuardianCheckBox";
            this.sourcesEmotionalPatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesEmotionalPatientsParentGuardianCheckBox.TabIndex = 10;
            this.sourcesEmotionalPatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesEmotionalOtherCheckBox
            // 
            this.sourcesEmotionalOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesEmotionalOther", true));
            this.sourcesEmotionalOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesEmotionalOtherCheckBox.Name = "sourcesEmotionalOtherCheckBox";
            this.sourcesEmotionalOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesEmotionalOtherCheckBox.TabIndex = 11;
            this.sourcesEmotionalOtherCheckBox.Text = "Other:";
            // 
            // sourcesEmotionalOtherDetailTextBox
            // 
            this.sourcesEmotionalOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesEmotionalOtherDetail", true));
            this.sourcesEmotionalOtherDetailTextBox.Name = "sourcesEmotionalOtherDetailTextBox";
            this.sourcesEmotionalOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesEmotionalOtherDetailTextBox.TabIndex = 12;
            // 
            // sourcesFamilyPatientSelfReportCheckBox
            // 
            this.sourcesFamilyPatientSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesFamilyPatientSelfReport", true));
            this.sourcesFamilyPatientSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesFamilyPatientSelfReportCheckBox.Name = "sourcesFamilyPatientSelfReportCheckBox";
            this.sourcesFamilyPatientSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesFamilyPatientSelfReportCheckBox.TabIndex = 13;
            this.sourcesFamilyPatientSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesFamilyPatientsParentGuardianCheckBox
            // 
            this.sourcesFamilyPatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesFamilyPatientsParentGuardian", true));
            this.sourcesFamilyPatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesFamilyPatientsParentGuardianCheckBox.Name = "sourcesFamilyPatientsParentGuardianCheckBox";
            this.sourcesFamilyPatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesFamilyPatientsParentGuardianCheckBox.TabIndex = 14;
            this.sourcesFamilyPatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesFamilyOtherCheckBox
            // 
            this.sourcesFamilyOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesFamilyOther", true));
            this.sourcesFamilyOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesFamilyOtherCheckBox.Name = "sourcesFamilyOtherCheckBox";
            this.sourcesFamilyOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesFamilyOtherCheckBox.TabIndex = 15;
            this.sourcesFamilyOtherCheckBox.Text = "Other:";
            // 
            // sourcesFamilyOtherDetailTextBox
            // 
            this.sourcesFamilyOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesFamilyOtherDetail", true));
            this.sourcesFamilyOtherDetailTextBox.Name = "sourcesFamilyOtherDetailTextBox";
            this.sourcesFamilyOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesFamilyOtherDetailTextBox.TabIndex = 16;
            // 
            // sourcesMedicalSubstancePatientSelfReportCheckBox
            // 
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesMedicalSubstancePatientSelfReport", true));
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.Name = "sourcesMedicalSubstancePatientSelfReportCheckBox";
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.TabIndex = 17;
            this.sourcesMedicalSubstancePatientSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesMedicalSubstancePatientsParentGuardianCheckBox
            // 
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesMedicalSubstancePatientsParentGuardian", true));
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.Name = "sourcesMedicalSubstancePatientsParentGuardianCheckBox";
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.TabIndex = 18;
            this.sourcesMedicalSubstancePatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesMedicalSubstanceOtherCheckBox
            // 
            this.sourcesMedicalSubstanceOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesMedicalSubstanceOther", true));
            this.sourcesMedicalSubstanceOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesMedicalSubstanceOtherCheckBox.Name = "sourcesMedicalSubstanceOtherCheckBox";
            this.sourcesMedicalSubstanceOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesMedicalSubstanceOtherCheckBox.TabIndex = 19;
            this.sourcesMedicalSubstanceOtherCheckBox.Text = "Other:";
            // 
            // sourcesMedicalSubstanceOtherDetailTextBox
            // 
            this.sourcesMedicalSubstanceOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesMedicalSubstanceOtherDetail", true));
            this.sourcesMedicalSubstanceOtherDetailTextBox.Name = "sourcesMedicalSubstanceOtherDetailTextBox";
            this.sourcesMedicalSubstanceOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesMedicalSubstanceOtherDetailTextBox.TabIndex = 20;
            // 
            // sourcesDevelopmentalPatientSelfReportCheckBox
            // 
            this.sourcesDevelopmentalPatientSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesDevelopmentalPatientSelfReport", true));
            this.sourcesDevelopmentalPatientSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesDevelopmentalPatientSelfReportCheckBox.Name = "sourcesDevelopmentalPatientSelfReportCheckBox";
            this.sourcesDevelopmentalPatientSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesDevelopmentalPatientSelfReportCheckBox.TabIndex = 21;
            this.sourcesDevelopmentalPatientSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesDevelopmentalPatientsParentGuardianCheckBox
            // 
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesDevelopmentalPatientsParentGuardian", true));
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.Name = "sourcesDevelopmentalPatientsParentGuardianCheckBox";
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.TabIndex = 22;
            this.sourcesDevelopmentalPatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesDevelopmentalOtherCheckBox
            // 
            this.sourcesDevelopmentalOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesDevelopmentalOther", true));
            this.sourcesDevelopmentalOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesDevelopmentalOtherCheckBox.Name = "sourcesDevelopmentalOtherCheckBox";
            this.sourcesDevelopmentalOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesDevelopmentalOtherCheckBox.TabIndex = 23;
            this.sourcesDevelopmentalOtherCheckBox.Text = "Other:";
            // 
            // sourcesDevelopmentalOtherDetailTextBox
            // 
            this.sourcesDevelopmentalOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesDevelopmentalOtherDetail", true));
            this.sourcesDevelopmentalOtherDetailTextBox.Name = "sourcesDevelopmentalOtherDetailTextBox";
            this.sourcesDevelopmentalOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesDevelopmentalOtherDetailTextBox.TabIndex = 24;
            // 
            // sourcesSocioEconomicSelfReportCheckBox
            // 
            this.sourcesSocioEconomicSelfReportCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSocioEconomicSelfReport", true));
            this.sourcesSocioEconomicSelfReportCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSocioEconomicSelfReportCheckBox.Name = "sourcesSocioEconomicSelfReportCheckBox";
            this.sourcesSocioEconomicSelfReportCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesSocioEconomicSelfReportCheckBox.TabIndex = 25;
            this.sourcesSocioEconomicSelfReportCheckBox.Text = "Patient Self-Report";
            // 
            // sourcesSocioEconomicPatientsParentGuardianCheckBox
            // 
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSocioEconomicPatientsParentGuardian", true));
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.Name = "sourcesSocioEconomicPatientsParentGuardianCheckBox";
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.Size = new System.Drawing.Size(380, 20);
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.TabIndex = 26;
            this.sourcesSocioEconomicPatientsParentGuardianCheckBox.Text = "Patient's Parent/Guardian";
            // 
            // sourcesSocioEconomicOtherCheckBox
            // 
            this.sourcesSocioEconomicOtherCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialHistoryBindingSource, "SourcesSocioEconomicOther", true));
            this.sourcesSocioEconomicOtherCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourcesSocioEconomicOtherCheckBox.Name = "sourcesSocioEconomicOtherCheckBox";
            this.sourcesSocioEconomicOtherCheckBox.Size = new System.Drawing.Size(111, 20);
            this.sourcesSocioEconomicOtherCheckBox.TabIndex = 27;
            this.sourcesSocioEconomicOtherCheckBox.Text = "Other:";
            // 
            // sourcesSocioEconomicOtherDetailTextBox
            // 
            this.sourcesSocioEconomicOtherDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialHistoryBindingSource, "SourcesSocioEconomicOtherDetail", true));
            this.sourcesSocioEconomicOtherDetailTextBox.Name = "sourcesSocioEconomicOtherDetailTextBox";
            this.sourcesSocioEconomicOtherDetailTextBox.Size = new System.Drawing.Size(265, 20);
            this.sourcesSocioEconomicOtherDetailTextBox.TabIndex = 28;
            // 
            // layoutControlGroup53
            // 
            this.layoutControlGroup53.CustomizationFormText = "layoutControlGroup53";
            this.layoutControlGroup53.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup53.GroupBordersVisible = false;
            this.layoutControlGroup53.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem435,
            this.emptySpaceItem29,
            this.emptySpaceItem27,
            this.layoutControlGroup71,
            this.layoutControlGroup72,
            this.layoutControlGroup75,
            this.layoutControlGroup74,
            this.layoutControlGroup73,
            this.layoutControlGroup76});
            this.layoutControlGroup53.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup53.Name = "layoutControlGroup53";
            this.layoutControlGroup53.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup53.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup53.Size = new System.Drawing.Size(832, 450);
            this.layoutControlGroup53.Text = "layoutControlGroup53";
            this.layoutControlGroup53.TextVisible = false;
            // 
            // layoutControlGroup71
            // 
            this.layoutControlGroup71.CustomizationFormText = "Current Symptoms";
            this.layoutControlGroup71.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem391,
            this.layoutControlItem390,
            this.layoutControlItem389,
            this.layoutControlItem388});
            this.layoutControlGroup71.Location = new System.Drawing.Point(0, 59);
            this.layoutControlGroup71.Name = "layoutControlGroup71";
            this.layoutControlGroup71.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup71.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup71.Size = new System.Drawing.Size(404, 107);
            this.layoutControlGroup71.Text = "Current Symptoms";
            // 
            // layoutControlItem388
            // 
            this.layoutControlItem388.Control = this.sourcesSymptomPatientSelfReportCheckBox;
            this.layoutControlItem388.CustomizationFormText = "Sources Symptom Patient Self Report";
            this.layoutControlItem388.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem388.Name = "layoutControlItem388";
            this.layoutControlItem388.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem388.Text = "Sources Symptom Patient Self Report";
            this.layoutControlItem388.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem388.TextToControlDistance = 0;
            this.layoutControlItem388.TextVisible = false;
            // 
            // layoutControlItem389
            // 
            this.layoutControlItem389.Control = this.sourcesSymptomPatientsParentGuardianCheckBox;
            this.layoutControlItem389.CustomizationFormText = "Sources Symptom Patients Parent Guardian";
            this.layoutControlItem389.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem389.Name = "layoutControlItem389";
            this.layoutControlItem389.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem389.Text = "Sources Symptom Patients Parent Guardian";
            this.layoutControlItem389.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem389.TextToControlDistance = 0;
            this.layoutControlItem389.TextVisible = false;
            // 
            // layoutControlItem390
            // 
            this.layoutControlItem390.Control = this.sourcesSymptomOtherCheckBox;
            this.layoutControlItem390.CustomizationFormText = "Sources Symptom Other";
            this.layoutControlItem390.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem390.MaxSize = new System.Drawing.Size(115, 24);
            this.layoutControlItem390.MinSize = new System.Drawing.Size(115, 24);
            this.layoutControlItem390.Name = "layoutControlItem390";
            this.layoutControlItem390.Size = new System.Drawing.Size(115, 24);
            this.layoutControlItem390.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem390.Text = "Sources Symptom Other";
            this.layoutControlItem390.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem390.TextToControlDistance = 0;
            this.layoutControlItem390.TextVisible = false;
            // 
            // layoutControlItem391
            // 
            this.layoutControlItem391.Control = this.sourcesSymptomOtherDetailTextBox;
            this.layoutControlItem391.CustomizationFormText = "Sources Symptom Other Detail";
            this.layoutControlItem391.Location = new System.Drawing.Point(115, 48);
            this.layoutControlItem391.Name = "layoutControlItem391";
            this.layoutControlItem391.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem391.Text = "Sources Symptom Other Detail";
            this.layoutControlItem391.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem391.TextToControlDistance = 0;
            this.layoutControlItem391.TextVisible = false;
            // 
            // layoutControlGroup75
            // 
            this.layoutControlGroup75.CustomizationFormText = "Medical / Substance Use History";
            this.layoutControlGroup75.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem409,
            this.layoutControlItem408,
            this.layoutControlItem407,
            this.layoutControlItem406});
            this.layoutControlGroup75.Location = new System.Drawing.Point(0, 166);
            this.layoutControlGroup75.Name = "layoutControlGroup75";
            this.layoutControlGroup75.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup75.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup75.Size = new System.Drawing.Size(404, 107);
            this.layoutControlGroup75.Text = "Medical / Substance Use History";
            // 
            // layoutControlItem406
            // 
            this.layoutControlItem406.Control = this.sourcesMedicalSubstancePatientSelfReportCheckBox;
            this.layoutControlItem406.CustomizationFormText = "Sources Medical Substance Patient Self Report";
            this.layoutControlItem406.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem406.Name = "layoutControlItem406";
            this.layoutControlItem406.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem406.Text = "Sources Medical Substance Patient Self Report";
            this.layoutControlItem406.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem406.TextToControlDistance = 0;
            this.layoutControlItem406.TextVisible = false;
            // 
            // layoutControlItem407
            // 
            this.layoutControlItem407.Control = this.sourcesMedicalSubstancePatientsParentGuardianCheckBox;
            this.layoutControlItem407.CustomizationFormText = "Sources Medical Substance Patients Parent Guardian";
            this.layoutControlItem407.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem407.Name = "layoutControlItem407";
            this.layoutControlItem407.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem407.Text = "Sources Medical Substance Patients Parent Guardian";
            this.layoutControlItem407.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem407.TextToControlDistance = 0;
            this.layoutControlItem407.TextVisible = false;
            // 
            // layoutControlItem408
            // 
            this.layoutControlItem408.Control = this.sourcesMedicalSubstanceOtherCheckBox;
            this.layoutControlItem408.CustomizationFormText = "Sources Medical Substance Other";
            this.layoutControlItem408.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem408.MaxSize = new System.Drawing.Size(115, 24);
            this.layoutControlItem408.MinSize = new System.Drawing.Size(115, 24);
            this.layoutControlItem408.Name = "layoutControlItem408";
            this.layoutControlItem408.Size = new System.Drawing.Size(115, 24);
            this.layoutControlItem408.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem408.Text = "Sources Medical Substance Other";
            this.layoutControlItem408.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem408.TextToControlDistance = 0;
            this.layoutControlItem408.TextVisible = false;
            // 
            // layoutControlItem409
            // 
            this.layoutControlItem409.Control = this.sourcesMedicalSubstanceOtherDetailTextBox;
            this.layoutControlItem409.CustomizationFormText = "Sources Medical Substance Other Detail";
            this.layoutControlItem409.Location = new System.Drawing.Point(115, 48);
            this.layoutControlItem409.Name = "layoutControlItem409";
            this.layoutControlItem409.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem409.Text = "Sources Medical Substance Other Detail";
            this.layoutControlItem409.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem409.TextToControlDistance = 0;
            this.layoutControlItem409.TextVisible = false;
            // 
            // layoutControlGroup73
            // 
            this.layoutControlGroup73.CustomizationFormText = "Developmental History";
            this.layoutControlGroup73.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem401,
            this.layoutControlItem400,
            this.layoutControlItem399,
            this.layoutControlItem398});
            this.layoutControlGroup73.Location = new System.Drawing.Point(0, 273);
            this.layoutControlGroup73.Name = "layoutControlGroup73";
            this.layoutControlGroup73.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup73.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup73.Size = new System.Drawing.Size(404, 177);
            this.layoutControlGroup73.Text = "Developmental History";
            // 
            // layoutControlItem401
            // 
            this.layoutControlItem401.Control = this.sourcesDevelopmentalOtherDetailTextBox;
            this.layoutControlItem401.CustomizationFormText = "Sources Developmental Other Detail";
            this.layoutControlItem401.Location = new System.Drawing.Point(115, 48);
            this.layoutControlItem401.Name = "layoutControlItem401";
            this.layoutControlItem401.Size = new System.Drawing.Size(269, 94);
            this.layoutControlItem401.Text = "Sources Developmental Other Detail";
            this.layoutControlItem401.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem401.TextToControlDistance = 0;
            this.layoutControlItem401.TextVisible = false;
            // 
            // layoutControlItem400
            // 
            this.layoutControlItem400.Control = this.sourcesDevelopmentalOtherCheckBox;
            this.layoutControlItem400.CustomizationFormText = "Sources Developmental Other";
            this.layoutControlItem400.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem400.MaxSize = new System.Drawing.Size(115, 24);
        }
    }
}
