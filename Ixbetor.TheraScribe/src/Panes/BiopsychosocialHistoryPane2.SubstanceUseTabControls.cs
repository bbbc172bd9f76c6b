namespace Ixbetor.TheraScribe.Panes {
    /// <summary>
    /// BiopsychosocialHistoryPane2  class defnition. This class implement the standard BaseEpisodePane which is custom user control for showing the user control UI on panel.
    /// </summary>	
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane {
        #region [ InitializeComponent ]
        private void InitializeComponentPart9() {
            this.pCPFrequencyTextBox.Name = "pCPFrequencyTextBox";
            this.pCPFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.pCPFrequencyTextBox.TabIndex = 512;
            // 
            // marijuanaHashishFrequencyTextBox
            // 
            this.marijuanaHashishFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "MarijuanaHashishFrequency", true));
            this.marijuanaHashishFrequencyTextBox.Location = new System.Drawing.Point(487, 547);
            this.marijuanaHashishFrequencyTextBox.MaxLength = 50;
            this.marijuanaHashishFrequencyTextBox.Name = "marijuanaHashishFrequencyTextBox";
            this.marijuanaHashishFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.marijuanaHashishFrequencyTextBox.TabIndex = 510;
            // 
            // inhalantsFrequencyTextBox
            // 
            this.inhalantsFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "InhalantsFrequency", true));
            this.inhalantsFrequencyTextBox.Location = new System.Drawing.Point(487, 523);
            this.inhalantsFrequencyTextBox.MaxLength = 50;
            this.inhalantsFrequencyTextBox.Name = "inhalantsFrequencyTextBox";
            this.inhalantsFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.inhalantsFrequencyTextBox.TabIndex = 509;
            // 
            // hallucinogensFrequencyTextBox
            // 
            this.hallucinogensFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "HallucinogensFrequency", true));
            this.hallucinogensFrequencyTextBox.Location = new System.Drawing.Point(487, 499);
            this.hallucinogensFrequencyTextBox.MaxLength = 50;
            this.hallucinogensFrequencyTextBox.Name = "hallucinogensFrequencyTextBox";
            this.hallucinogensFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.hallucinogensFrequencyTextBox.TabIndex = 508;
            // 
            // crackCocaineFrequencyTextBox
            // 
            this.crackCocaineFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaineFrequency", true));
            this.crackCocaineFrequencyTextBox.Location = new System.Drawing.Point(487, 475);
            this.crackCocaineFrequencyTextBox.MaxLength = 50;
            this.crackCocaineFrequencyTextBox.Name = "crackCocaineFrequencyTextBox";
            this.crackCocaineFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.crackCocaineFrequencyTextBox.TabIndex = 507;
            // 
            // cocaineFrequencyTextBox
            // 
            this.cocaineFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CocaineFrequency", true));
            this.cocaineFrequencyTextBox.Location = new System.Drawing.Point(487, 451);
            this.cocaineFrequencyTextBox.MaxLength = 50;
            this.cocaineFrequencyTextBox.Name = "cocaineFrequencyTextBox";
            this.cocaineFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.cocaineFrequencyTextBox.TabIndex = 506;
            // 
            // inhalantsCurrentUseCheckBox
            // 
            this.inhalantsCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "InhalantsCurrentUse", true));
            this.inhalantsCurrentUseCheckBox.Location = new System.Drawing.Point(423, 523);
            this.inhalantsCurrentUseCheckBox.Name = "inhalantsCurrentUseCheckBox";
            this.inhalantsCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.inhalantsCurrentUseCheckBox.TabIndex = 504;
            this.inhalantsCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // otherCurrentUseCheckBox
            // 
            this.otherCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "OtherCurrentUse", true));
            this.otherCurrentUseCheckBox.Location = new System.Drawing.Point(423, 643);
            this.otherCurrentUseCheckBox.Name = "otherCurrentUseCheckBox";
            this.otherCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.otherCurrentUseCheckBox.TabIndex = 503;
            this.otherCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // prescriptionCurrentUseCheckBox
            // 
            this.prescriptionCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionCurrentUse", true));
            this.prescriptionCurrentUseCheckBox.Location = new System.Drawing.Point(423, 619);
            this.prescriptionCurrentUseCheckBox.Name = "prescriptionCurrentUseCheckBox";
            this.prescriptionCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.prescriptionCurrentUseCheckBox.TabIndex = 502;
            this.prescriptionCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // pCPCurrentUseCheckBox
            // 
            this.pCPCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "PCPCurrentUse", true));
            this.pCPCurrentUseCheckBox.Location = new System.Drawing.Point(423, 595);
            this.pCPCurrentUseCheckBox.Name = "pCPCurrentUseCheckBox";
            this.pCPCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.pCPCurrentUseCheckBox.TabIndex = 501;
            this.pCPCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // marijuanaHashishCurrentUseCheckBox
            // 
            this.marijuanaHashishCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "MarijuanaHashishCurrentUse", true));
            this.marijuanaHashishCurrentUseCheckBox.Location = new System.Drawing.Point(423, 547);
            this.marijuanaHashishCurrentUseCheckBox.Name = "marijuanaHashishCurrentUseCheckBox";
            this.marijuanaHashishCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.marijuanaHashishCurrentUseCheckBox.TabIndex = 499;
            this.marijuanaHashishCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // hallucinogensCurrentUseCheckBox
            // 
            this.hallucinogensCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "HallucinogensCurrentUse", true));
            this.hallucinogensCurrentUseCheckBox.Location = new System.Drawing.Point(423, 499);
            this.hallucinogensCurrentUseCheckBox.Name = "hallucinogensCurrentUseCheckBox";
            this.hallucinogensCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.hallucinogensCurrentUseCheckBox.TabIndex = 498;
            this.hallucinogensCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // crackCocaineCurrentUseCheckBox
            // 
            this.crackCocaineCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaineCurrentUse", true));
            this.crackCocaineCurrentUseCheckBox.Location = new System.Drawing.Point(423, 475);
            this.crackCocaineCurrentUseCheckBox.Name = "crackCocaineCurrentUseCheckBox";
            this.crackCocaineCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.crackCocaineCurrentUseCheckBox.TabIndex = 497;
            this.crackCocaineCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // cocaineCurrentUseCheckBox
            // 
            this.cocaineCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "CocaineCurrentUse", true));
            this.cocaineCurrentUseCheckBox.Location = new System.Drawing.Point(423, 451);
            this.cocaineCurrentUseCheckBox.Name = "cocaineCurrentUseCheckBox";
            this.cocaineCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.cocaineCurrentUseCheckBox.TabIndex = 496;
            this.cocaineCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // otherLastUseAgeTextBox
            // 
            this.otherLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherLastUseAge", true));
            this.otherLastUseAgeTextBox.Location = new System.Drawing.Point(344, 643);
            this.otherLastUseAgeTextBox.MaxLength = 50;
            this.otherLastUseAgeTextBox.Name = "otherLastUseAgeTextBox";
            this.otherLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.otherLastUseAgeTextBox.TabIndex = 494;
            // 
            // prescriptionLastUseAgeTextBox
            // 
            this.prescriptionLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionLastUseAge", true));
            this.prescriptionLastUseAgeTextBox.Location = new System.Drawing.Point(344, 619);
            this.prescriptionLastUseAgeTextBox.MaxLength = 50;
            this.prescriptionLastUseAgeTextBox.Name = "prescriptionLastUseAgeTextBox";
            this.prescriptionLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.prescriptionLastUseAgeTextBox.TabIndex = 493;
            // 
            // pCPLastUseAgeTextBox
            // 
            this.pCPLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PCPLastUseAge", true));
            this.pCPLastUseAgeTextBox.Location = new System.Drawing.Point(344, 595);
            this.pCPLastUseAgeTextBox.MaxLength = 50;
            this.pCPLastUseAgeTextBox.Name = "pCPLastUseAgeTextBox";
            this.pCPLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.pCPLastUseAgeTextBox.TabIndex = 492;
            // 
            // marijuanaHashishLastUseAgeTextBox
            // 
            this.marijuanaHashishLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "MarijuanaHashishLastUseAge", true));
            this.marijuanaHashishLastUseAgeTextBox.Location = new System.Drawing.Point(344, 547);
            this.marijuanaHashishLastUseAgeTextBox.MaxLength = 50;
            this.marijuanaHashishLastUseAgeTextBox.Name = "marijuanaHashishLastUseAgeTextBox";
            this.marijuanaHashishLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.marijuanaHashishLastUseAgeTextBox.TabIndex = 490;
            // 
            // inhalantsLastUseAgeTextBox
            // 
            this.inhalantsLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "InhalantsLastUseAge", true));
            this.inhalantsLastUseAgeTextBox.Location = new System.Drawing.Point(344, 523);
            this.inhalantsLastUseAgeTextBox.MaxLength = 50;
            this.inhalantsLastUseAgeTextBox.Name = "inhalantsLastUseAgeTextBox";
            this.inhalantsLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.inhalantsLastUseAgeTextBox.TabIndex = 489;
            // 
            // hallucinogensLastUseAgeTextBox
            // 
            this.hallucinogensLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "HallucinogensLastUseAge", true));
            this.hallucinogensLastUseAgeTextBox.Location = new System.Drawing.Point(344, 499);
            this.hallucinogensLastUseAgeTextBox.MaxLength = 50;
            this.hallucinogensLastUseAgeTextBox.Name = "hallucinogensLastUseAgeTextBox";
            this.hallucinogensLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.hallucinogensLastUseAgeTextBox.TabIndex = 488;
            // 
            // crackCocaineLastUseAgeTextBox
            // 
            this.crackCocaineLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaineLastUseAge", true));
            this.crackCocaineLastUseAgeTextBox.Location = new System.Drawing.Point(344, 475);
            this.crackCocaineLastUseAgeTextBox.MaxLength = 50;
            this.crackCocaineLastUseAgeTextBox.Name = "crackCocaineLastUseAgeTextBox";
            this.crackCocaineLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.crackCocaineLastUseAgeTextBox.TabIndex = 487;
            // 
            // cocaineLastUseAgeTextBox
            // 
            this.cocaineLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CocaineLastUseAge", true));
            this.cocaineLastUseAgeTextBox.Location = new System.Drawing.Point(344, 451);
            this.cocaineLastUseAgeTextBox.MaxLength = 50;
            this.cocaineLastUseAgeTextBox.Name = "cocaineLastUseAgeTextBox";
            this.cocaineLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.cocaineLastUseAgeTextBox.TabIndex = 486;
            // 
            // otherFirstUseAgeTextBox
            // 
            this.otherFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherFirstUseAge", true));
            this.otherFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 643);
            this.otherFirstUseAgeTextBox.MaxLength = 50;
            this.otherFirstUseAgeTextBox.Name = "otherFirstUseAgeTextBox";
            this.otherFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.otherFirstUseAgeTextBox.TabIndex = 484;
            // 
            // prescriptionFirstUseAgeTextBox
            // 
            this.prescriptionFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionFirstUseAge", true));
            this.prescriptionFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 619);
            this.prescriptionFirstUseAgeTextBox.MaxLength = 50;
            this.prescriptionFirstUseAgeTextBox.Name = "prescriptionFirstUseAgeTextBox";
            this.prescriptionFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.prescriptionFirstUseAgeTextBox.TabIndex = 483;
            // 
            // pCPFirstUseAgeTextBox
            // 
            this.pCPFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PCPFirstUseAge", true));
            this.pCPFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 595);
            this.pCPFirstUseAgeTextBox.MaxLength = 50;
            this.pCPFirstUseAgeTextBox.Name = "pCPFirstUseAgeTextBox";
            this.pCPFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.pCPFirstUseAgeTextBox.TabIndex = 482;
            // 
            // marijuanaHashishFirstUseAgeTextBox
            // 
            this.marijuanaHashishFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "MarijuanaHashishFirstUseAge", true));
            this.marijuanaHashishFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 547);
            this.marijuanaHashishFirstUseAgeTextBox.MaxLength = 50;
            this.marijuanaHashishFirstUseAgeTextBox.Name = "marijuanaHashishFirstUseAgeTextBox";
            this.marijuanaHashishFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.marijuanaHashishFirstUseAgeTextBox.TabIndex = 480;
            // 
            // inhalantsFirstUseAgeTextBox
            // 
            this.inhalantsFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "InhalantsFirstUseAge", true));
            this.inhalantsFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 523);
            this.inhalantsFirstUseAgeTextBox.MaxLength = 50;
            this.inhalantsFirstUseAgeTextBox.Name = "inhalantsFirstUseAgeTextBox";
            this.inhalantsFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.inhalantsFirstUseAgeTextBox.TabIndex = 479;
            // 
            // hallucinogensFirstUseAgeTextBox
            // 
            this.hallucinogensFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "HallucinogensFirstUseAge", true));
            this.hallucinogensFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 499);
            this.hallucinogensFirstUseAgeTextBox.MaxLength = 50;
            this.hallucinogensFirstUseAgeTextBox.Name = "hallucinogensFirstUseAgeTextBox";
            this.hallucinogensFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.hallucinogensFirstUseAgeTextBox.TabIndex = 478;
            // 
            // crackCocaineFirstUseAgeTextBox
            // 
            this.crackCocaineFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaineFirstUseAge", true));
            this.crackCocaineFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 475);
            this.crackCocaineFirstUseAgeTextBox.MaxLength = 50;
            this.crackCocaineFirstUseAgeTextBox.Name = "crackCocaineFirstUseAgeTextBox";
            this.crackCocaineFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.crackCocaineFirstUseAgeTextBox.TabIndex = 477;
            // 
            // cocaineFirstUseAgeTextBox
            // 
            this.cocaineFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CocaineFirstUseAge", true));
            this.cocaineFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 451);
            this.cocaineFirstUseAgeTextBox.MaxLength = 50;
            this.cocaineFirstUseAgeTextBox.Name = "cocaineFirstUseAgeTextBox";
            this.cocaineFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.cocaineFirstUseAgeTextBox.TabIndex = 476;
            // 
            // barbituratesOwnersAmountTextBox
            // 
            this.barbituratesOwnersAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "BarbituratesOwnersAmount", true));
            this.barbituratesOwnersAmountTextBox.Location = new System.Drawing.Point(616, 427);
            this.barbituratesOwnersAmountTextBox.MaxLength = 50;
            this.barbituratesOwnersAmountTextBox.Name = "barbituratesOwnersAmountTextBox";
            this.barbituratesOwnersAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.barbituratesOwnersAmountTextBox.TabIndex = 474;
            // 
            // barbituratesOwnersFrequencyTextBox
            // 
            this.barbituratesOwnersFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "BarbituratesOwnersFrequency", true));
            this.barbituratesOwnersFrequencyTextBox.Location = new System.Drawing.Point(487, 427);
            this.barbituratesOwnersFrequencyTextBox.MaxLength = 50;
            this.barbituratesOwnersFrequencyTextBox.Name = "barbituratesOwnersFrequencyTextBox";
            this.barbituratesOwnersFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.barbituratesOwnersFrequencyTextBox.TabIndex = 473;
            // 
            // barbituratesOwnersCurrentUseCheckBox
            // 
            this.barbituratesOwnersCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "BarbituratesOwnersCurrentUse", true));
            this.barbituratesOwnersCurrentUseCheckBox.Location = new System.Drawing.Point(423, 427);
            this.barbituratesOwnersCurrentUseCheckBox.Name = "barbituratesOwnersCurrentUseCheckBox";
            this.barbituratesOwnersCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.barbituratesOwnersCurrentUseCheckBox.TabIndex = 472;
            this.barbituratesOwnersCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // barbituratesOwnersLastUseAgeTextBox
            // 
            this.barbituratesOwnersLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "BarbituratesOwnersLastUseAge", true));
            this.barbituratesOwnersLastUseAgeTextBox.Location = new System.Drawing.Point(344, 427);
            this.barbituratesOwnersLastUseAgeTextBox.MaxLength = 50;
            this.barbituratesOwnersLastUseAgeTextBox.Name = "barbituratesOwnersLastUseAgeTextBox";
            this.barbituratesOwnersLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.barbituratesOwnersLastUseAgeTextBox.TabIndex = 471;
            // 
            // barbituratesOwnersFirstUseAgeTextBox
            // 
            this.barbituratesOwnersFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "BarbituratesOwnersFirstUseAge", true));
            this.barbituratesOwnersFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 427);
            this.barbituratesOwnersFirstUseAgeTextBox.MaxLength = 50;
            this.barbituratesOwnersFirstUseAgeTextBox.Name = "barbituratesOwnersFirstUseAgeTextBox";
            this.barbituratesOwnersFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.barbituratesOwnersFirstUseAgeTextBox.TabIndex = 470;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(616, 342);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(120, 33);
            this.labelControl8.StyleController = this.layoutControl5;
            this.labelControl8.TabIndex = 469;
            this.labelControl8.Text = "Amount";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(487, 342);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(116, 33);
            this.labelControl7.StyleController = this.layoutControl5;
            this.labelControl7.TabIndex = 468;
            this.labelControl7.Text = "Frequency";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(401, 342);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(73, 33);
            this.labelControl6.StyleController = this.layoutControl5;
            this.labelControl6.TabIndex = 467;
            this.labelControl6.Text = "Current Use";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(317, 342);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(71, 33);
            this.labelControl5.StyleController = this.layoutControl5;
            this.labelControl5.TabIndex = 466;
            this.labelControl5.Text = "Last Use Age";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(229, 342);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(75, 33);
            this.labelControl4.StyleController = this.layoutControl5;
            this.labelControl4.TabIndex = 465;
            this.labelControl4.Text = "First Use Age";
            // 
            // amphetaminesSpeedAmountTextBox
            // 
            this.amphetaminesSpeedAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AmphetaminesSpeedAmount", true));
            this.amphetaminesSpeedAmountTextBox.Location = new System.Drawing.Point(616, 403);
            this.amphetaminesSpeedAmountTextBox.MaxLength = 50;
            this.amphetaminesSpeedAmountTextBox.Name = "amphetaminesSpeedAmountTextBox";
            this.amphetaminesSpeedAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.amphetaminesSpeedAmountTextBox.TabIndex = 464;
            // 
            // amphetaminesSpeedFrequencyTextBox
            // 
            this.amphetaminesSpeedFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AmphetaminesSpeedFrequency", true));
            this.amphetaminesSpeedFrequencyTextBox.Location = new System.Drawing.Point(487, 403);
            this.amphetaminesSpeedFrequencyTextBox.MaxLength = 50;
            this.amphetaminesSpeedFrequencyTextBox.Name = "amphetaminesSpeedFrequencyTextBox";
            this.amphetaminesSpeedFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.amphetaminesSpeedFrequencyTextBox.TabIndex = 463;
            // 
            // amphetaminesSpeedCurrentUseCheckBox
            // 
            this.amphetaminesSpeedCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "AmphetaminesSpeedCurrentUse", true));
            this.amphetaminesSpeedCurrentUseCheckBox.Location = new System.Drawing.Point(423, 403);
            this.amphetaminesSpeedCurrentUseCheckBox.Name = "amphetaminesSpeedCurrentUseCheckBox";
            this.amphetaminesSpeedCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.amphetaminesSpeedCurrentUseCheckBox.TabIndex = 462;
            this.amphetaminesSpeedCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // amphetaminesSpeedLastUseAgeTextBox
            // 
            this.amphetaminesSpeedLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AmphetaminesSpeedLastUseAge", true));
            this.amphetaminesSpeedLastUseAgeTextBox.Location = new System.Drawing.Point(344, 403);
            this.amphetaminesSpeedLastUseAgeTextBox.MaxLength = 50;
            this.amphetaminesSpeedLastUseAgeTextBox.Name = "amphetaminesSpeedLastUseAgeTextBox";
            this.amphetaminesSpeedLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.amphetaminesSpeedLastUseAgeTextBox.TabIndex = 461;
            // 
            // amphetaminesSpeedFirstUseAgeTextBox
            // 
            this.amphetaminesSpeedFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AmphetaminesSpeedFirstUseAge", true));
            this.amphetaminesSpeedFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 403);
            this.amphetaminesSpeedFirstUseAgeTextBox.MaxLength = 50;
            this.amphetaminesSpeedFirstUseAgeTextBox.Name = "amphetaminesSpeedFirstUseAgeTextBox";
            this.amphetaminesSpeedFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.amphetaminesSpeedFirstUseAgeTextBox.TabIndex = 460;
            // 
            // alcoholAmountTextBox
            // 
            this.alcoholAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AlcoholAmount", true));
            this.alcoholAmountTextBox.Location = new System.Drawing.Point(616, 379);
            this.alcoholAmountTextBox.MaxLength = 50;
            this.alcoholAmountTextBox.Name = "alcoholAmountTextBox";
            this.alcoholAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.alcoholAmountTextBox.TabIndex = 459;
            // 
            // alcoholFrequencyTextBox
            // 
            this.alcoholFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AlcoholFrequency", true));
            this.alcoholFrequencyTextBox.Location = new System.Drawing.Point(487, 379);
            this.alcoholFrequencyTextBox.MaxLength = 50;
            this.alcoholFrequencyTextBox.Name = "alcoholFrequencyTextBox";
            this.alcoholFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.alcoholFrequencyTextBox.TabIndex = 458;
            // 
            // alcoholCurrentUseCheckBox
            // 
            this.alcoholCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "AlcoholCurrentUse", true));
            this.alcoholCurrentUseCheckBox.Location = new System.Drawing.Point(423, 379);
            this.alcoholCurrentUseCheckBox.Name = "alcoholCurrentUseCheckBox";
            this.alcoholCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.alcoholCurrentUseCheckBox.TabIndex = 457;
            this.alcoholCurrentUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // alcoholLastUseAgeTextBox
            // 
            this.alcoholLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AlcoholLastUseAge", true));
            this.alcoholLastUseAgeTextBox.Location = new System.Drawing.Point(344, 379);
            this.alcoholLastUseAgeTextBox.MaxLength = 50;
            this.alcoholLastUseAgeTextBox.Name = "alcoholLastUseAgeTextBox";
            this.alcoholLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.alcoholLastUseAgeTextBox.TabIndex = 456;
            // 
            // alcoholFirstUseAgeTextBox
            // 
            this.alcoholFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "AlcoholFirstUseAge", true));
            this.alcoholFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 379);
            this.alcoholFirstUseAgeTextBox.MaxLength = 50;
            this.alcoholFirstUseAgeTextBox.Name = "alcoholFirstUseAgeTextBox";
            this.alcoholFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.alcoholFirstUseAgeTextBox.TabIndex = 455;
            // 
            // substanceUseOtherConsequenceDetailTextBox
            // 
            this.substanceUseOtherConsequenceDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherConsequenceDetail", true));
            this.substanceUseOtherConsequenceDetailTextBox.Location = new System.Drawing.Point(90, 849);
            this.substanceUseOtherConsequenceDetailTextBox.Name = "substanceUseOtherConsequenceDetailTextBox";
            this.substanceUseOtherConsequenceDetailTextBox.Size = new System.Drawing.Size(715, 20);
            this.substanceUseOtherConsequenceDetailTextBox.TabIndex = 448;
            // 
            // substanceUseOtherConsequenceCheckBox
            // 
            this.substanceUseOtherConsequenceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "OtherConsequence", true));
            this.substanceUseOtherConsequenceCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseOtherConsequenceCheckBox.Location = new System.Drawing.Point(14, 849);
            this.substanceUseOtherConsequenceCheckBox.Name = "substanceUseOtherConsequenceCheckBox";
            this.substanceUseOtherConsequenceCheckBox.Size = new System.Drawing.Size(72, 20);
            this.substanceUseOtherConsequenceCheckBox.TabIndex = 447;
            this.substanceUseOtherConsequenceCheckBox.Text = "Other";
            this.substanceUseOtherConsequenceCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseArrestsCheckBox
            // 
            this.substanceUseArrestsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Arrests", true));
            this.substanceUseArrestsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseArrestsCheckBox.Location = new System.Drawing.Point(483, 777);
            this.substanceUseArrestsCheckBox.Name = "substanceUseArrestsCheckBox";
            this.substanceUseArrestsCheckBox.Size = new System.Drawing.Size(322, 20);
            this.substanceUseArrestsCheckBox.TabIndex = 446;
            this.substanceUseArrestsCheckBox.Text = "Arrests";
            this.substanceUseArrestsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseJobLossCheckBox
            // 
            this.substanceUseJobLossCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "JobLoss", true));
            this.substanceUseJobLossCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseJobLossCheckBox.Location = new System.Drawing.Point(219, 777);
            this.substanceUseJobLossCheckBox.Name = "substanceUseJobLossCheckBox";
            this.substanceUseJobLossCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseJobLossCheckBox.TabIndex = 445;
            this.substanceUseJobLossCheckBox.Text = "Job Loss";
            this.substanceUseJobLossCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseBingesCheckBox
            // 
            this.substanceUseBingesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Binges", true));
            this.substanceUseBingesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseBingesCheckBox.Location = new System.Drawing.Point(14, 801);
            this.substanceUseBingesCheckBox.Name = "substanceUseBingesCheckBox";
            this.substanceUseBingesCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseBingesCheckBox.TabIndex = 444;
            this.substanceUseBingesCheckBox.Text = "Binges";
            this.substanceUseBingesCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseRelationshipConflictsCheckBox
            // 
            this.substanceUseRelationshipConflictsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "RelationshipConflicts", true));
            this.substanceUseRelationshipConflictsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseRelationshipConflictsCheckBox.Location = new System.Drawing.Point(483, 753);
            this.substanceUseRelationshipConflictsCheckBox.Name = "substanceUseRelationshipConflictsCheckBox";
            this.substanceUseRelationshipConflictsCheckBox.Size = new System.Drawing.Size(322, 20);
            this.substanceUseRelationshipConflictsCheckBox.TabIndex = 443;
            this.substanceUseRelationshipConflictsCheckBox.Text = "Relationship Conflicts";
            this.substanceUseRelationshipConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseSuicideImpulseCheckBox
            // 
            this.substanceUseSuicideImpulseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "SuicideImpulse", true));
            this.substanceUseSuicideImpulseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseSuicideImpulseCheckBox.Location = new System.Drawing.Point(483, 729);
            this.substanceUseSuicideImpulseCheckBox.Name = "substanceUseSuicideImpulseCheckBox";
            this.substanceUseSuicideImpulseCheckBox.Size = new System.Drawing.Size(322, 20);
            this.substanceUseSuicideImpulseCheckBox.TabIndex = 442;
            this.substanceUseSuicideImpulseCheckBox.Text = "Suicidal Impulses/Thoughts";
            this.substanceUseSuicideImpulseCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseAssultsCheckBox
            // 
            this.substanceUseAssultsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Assults", true));
            this.substanceUseAssultsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseAssultsCheckBox.Location = new System.Drawing.Point(219, 825);
            this.substanceUseAssultsCheckBox.Name = "substanceUseAssultsCheckBox";
            this.substanceUseAssultsCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseAssultsCheckBox.TabIndex = 441;
            this.substanceUseAssultsCheckBox.Text = "Assaults";
            this.substanceUseAssultsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseSleepDisturbanceCheckBox
            // 
            this.substanceUseSleepDisturbanceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "SleepDisturbance", true));
            this.substanceUseSleepDisturbanceCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseSleepDisturbanceCheckBox.Location = new System.Drawing.Point(219, 801);
            this.substanceUseSleepDisturbanceCheckBox.Name = "substanceUseSleepDisturbanceCheckBox";
            this.substanceUseSleepDisturbanceCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseSleepDisturbanceCheckBox.TabIndex = 440;
            this.substanceUseSleepDisturbanceCheckBox.Text = "Sleep Disturbance";
            this.substanceUseSleepDisturbanceCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseLossOfControlCheckBox
            // 
            this.substanceUseLossOfControlCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "LossOfControl", true));
            this.substanceUseLossOfControlCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseLossOfControlCheckBox.Location = new System.Drawing.Point(219, 753);
            this.substanceUseLossOfControlCheckBox.Name = "substanceUseLossOfControlCheckBox";
            this.substanceUseLossOfControlCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseLossOfControlCheckBox.TabIndex = 439;
            this.substanceUseLossOfControlCheckBox.Text = "Loss of Control Over Amount Used";
            this.substanceUseLossOfControlCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseToleranceCheckBox
            // 
            this.substanceUseToleranceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Tolerance", true));
            this.substanceUseToleranceCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseToleranceCheckBox.Location = new System.Drawing.Point(219, 729);
            this.substanceUseToleranceCheckBox.Name = "substanceUseToleranceCheckBox";
            this.substanceUseToleranceCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseToleranceCheckBox.TabIndex = 438;
            this.substanceUseToleranceCheckBox.Text = "Increase in Tolerance";
            this.substanceUseToleranceCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseMedicalCheckBox
            // 
            this.substanceUseMedicalCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Medical", true));
            this.substanceUseMedicalCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseMedicalCheckBox.Location = new System.Drawing.Point(219, 705);
            this.substanceUseMedicalCheckBox.Name = "substanceUseMedicalCheckBox";
            this.substanceUseMedicalCheckBox.Size = new System.Drawing.Size(251, 20);
            this.substanceUseMedicalCheckBox.TabIndex = 437;
            this.substanceUseMedicalCheckBox.Text = "Medical Conditions";
            this.substanceUseMedicalCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseWithdrawalCheckBox
            // 
            this.substanceUseWithdrawalCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Withdrawal", true));
            this.substanceUseWithdrawalCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseWithdrawalCheckBox.Location = new System.Drawing.Point(14, 825);
            this.substanceUseWithdrawalCheckBox.Name = "substanceUseWithdrawalCheckBox";
            this.substanceUseWithdrawalCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseWithdrawalCheckBox.TabIndex = 436;
            this.substanceUseWithdrawalCheckBox.Text = "Withdrawal Symptoms";
            this.substanceUseWithdrawalCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseOverdoseCheckBox
            // 
            this.substanceUseOverdoseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Overdose", true));
            this.substanceUseOverdoseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseOverdoseCheckBox.Location = new System.Drawing.Point(14, 777);
            this.substanceUseOverdoseCheckBox.Name = "substanceUseOverdoseCheckBox";
            this.substanceUseOverdoseCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseOverdoseCheckBox.TabIndex = 435;
            this.substanceUseOverdoseCheckBox.Text = "Accidental Overdose";
            this.substanceUseOverdoseCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseBlackoutsCheckBox
            // 
            this.substanceUseBlackoutsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Blackouts", true));
            this.substanceUseBlackoutsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseBlackoutsCheckBox.Location = new System.Drawing.Point(14, 753);
            this.substanceUseBlackoutsCheckBox.Name = "substanceUseBlackoutsCheckBox";
            this.substanceUseBlackoutsCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseBlackoutsCheckBox.TabIndex = 434;
            this.substanceUseBlackoutsCheckBox.Text = "Blackouts";
            this.substanceUseBlackoutsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseSeizuresCheckBox
            // 
            this.substanceUseSeizuresCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Seizures", true));
            this.substanceUseSeizuresCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseSeizuresCheckBox.Location = new System.Drawing.Point(14, 729);
            this.substanceUseSeizuresCheckBox.Name = "substanceUseSeizuresCheckBox";
            this.substanceUseSeizuresCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseSeizuresCheckBox.TabIndex = 433;
            this.substanceUseSeizuresCheckBox.Text = "Seizures";
            this.substanceUseSeizuresCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseHangoversCheckBox
            // 
            this.substanceUseHangoversCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Hangovers", true));
            this.substanceUseHangoversCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.substanceUseHangoversCheckBox.Location = new System.Drawing.Point(14, 705);
            this.substanceUseHangoversCheckBox.Name = "substanceUseHangoversCheckBox";
            this.substanceUseHangoversCheckBox.Size = new System.Drawing.Size(192, 20);
            this.substanceUseHangoversCheckBox.TabIndex = 432;
            this.substanceUseHangoversCheckBox.Text = "Hangovers";
            this.substanceUseHangoversCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUsePrescriptionDetailTextBox
            // 
            this.substanceUsePrescriptionDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionDetail", true));
            this.substanceUsePrescriptionDetailTextBox.Location = new System.Drawing.Point(107, 619);
            this.substanceUsePrescriptionDetailTextBox.Name = "substanceUsePrescriptionDetailTextBox";
            this.substanceUsePrescriptionDetailTextBox.Size = new System.Drawing.Size(109, 20);
            this.substanceUsePrescriptionDetailTextBox.TabIndex = 220;
            // 
            // substanceUseOtherSubstanceDetailTextBox
            // 
            this.substanceUseOtherSubstanceDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherSubstanceDetail", true));
            this.substanceUseOtherSubstanceDetailTextBox.Location = new System.Drawing.Point(107, 643);
            this.substanceUseOtherSubstanceDetailTextBox.Name = "substanceUseOtherSubstanceDetailTextBox";
            this.substanceUseOtherSubstanceDetailTextBox.Size = new System.Drawing.Size(109, 20);
            this.substanceUseOtherSubstanceDetailTextBox.TabIndex = 219;
            // 
            // substanceUseOtherSubstanceCheckBox
            // 
            this.substanceUseOtherSubstanceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "OtherSubstance", true));
            this.substanceUseOtherSubstanceCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseOtherSubstanceCheckBox.Location = new System.Drawing.Point(14, 643);
            this.substanceUseOtherSubstanceCheckBox.Name = "substanceUseOtherSubstanceCheckBox";
            this.substanceUseOtherSubstanceCheckBox.Size = new System.Drawing.Size(89, 20);
            this.substanceUseOtherSubstanceCheckBox.TabIndex = 218;
            this.substanceUseOtherSubstanceCheckBox.Text = "Other";
            this.substanceUseOtherSubstanceCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUsePrescriptionCheckBox
            // 
            this.substanceUsePrescriptionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Prescription", true));
            this.substanceUsePrescriptionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUsePrescriptionCheckBox.Location = new System.Drawing.Point(14, 619);
            this.substanceUsePrescriptionCheckBox.Name = "substanceUsePrescriptionCheckBox";
            this.substanceUsePrescriptionCheckBox.Size = new System.Drawing.Size(89, 20);
            this.substanceUsePrescriptionCheckBox.TabIndex = 217;
            this.substanceUsePrescriptionCheckBox.Text = "Prescription";
            this.substanceUsePrescriptionCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUsePCPCheckBox
            // 
            this.substanceUsePCPCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "PCP", true));
            this.substanceUsePCPCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUsePCPCheckBox.Location = new System.Drawing.Point(14, 595);
            this.substanceUsePCPCheckBox.Name = "substanceUsePCPCheckBox";
            this.substanceUsePCPCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUsePCPCheckBox.TabIndex = 216;
            this.substanceUsePCPCheckBox.Text = "PCP";
            this.substanceUsePCPCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseMarijuanaCheckBox
            // 
            this.substanceUseMarijuanaCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Marijuana", true));
            this.substanceUseMarijuanaCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseMarijuanaCheckBox.Location = new System.Drawing.Point(14, 547);
            this.substanceUseMarijuanaCheckBox.Name = "substanceUseMarijuanaCheckBox";
            this.substanceUseMarijuanaCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseMarijuanaCheckBox.TabIndex = 214;
            this.substanceUseMarijuanaCheckBox.Text = "Marijuana or Hashish";
            this.substanceUseMarijuanaCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseInhalantsCheckBox
            // 
            this.substanceUseInhalantsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Inhalants", true));
            this.substanceUseInhalantsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseInhalantsCheckBox.Location = new System.Drawing.Point(14, 523);
            this.substanceUseInhalantsCheckBox.Name = "substanceUseInhalantsCheckBox";
            this.substanceUseInhalantsCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseInhalantsCheckBox.TabIndex = 213;
            this.substanceUseInhalantsCheckBox.Text = "Inhalants (e.g., glue, gas)";
            this.substanceUseInhalantsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseHallucinogensCheckBox
            // 
            this.substanceUseHallucinogensCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Hallucinogens", true));
            this.substanceUseHallucinogensCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseHallucinogensCheckBox.Location = new System.Drawing.Point(14, 499);
            this.substanceUseHallucinogensCheckBox.Name = "substanceUseHallucinogensCheckBox";
            this.substanceUseHallucinogensCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseHallucinogensCheckBox.TabIndex = 212;
            this.substanceUseHallucinogensCheckBox.Text = "Hallucinogens (e.g., LSD)";
            this.substanceUseHallucinogensCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseCocainCheckBox
            // 
            this.substanceUseCocainCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Cocaine", true));
            this.substanceUseCocainCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseCocainCheckBox.Location = new System.Drawing.Point(14, 451);
            this.substanceUseCocainCheckBox.Name = "substanceUseCocainCheckBox";
            this.substanceUseCocainCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseCocainCheckBox.TabIndex = 210;
            this.substanceUseCocainCheckBox.Text = "Cocaine";
            this.substanceUseCocainCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseBarbituratesCheckBox
            // 
            this.substanceUseBarbituratesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Barbiturates", true));
            this.substanceUseBarbituratesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseBarbituratesCheckBox.Location = new System.Drawing.Point(14, 427);
            this.substanceUseBarbituratesCheckBox.Name = "substanceUseBarbituratesCheckBox";
            this.substanceUseBarbituratesCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseBarbituratesCheckBox.TabIndex = 208;
            this.substanceUseBarbituratesCheckBox.Text = "Barbiturates/Owners";
            this.substanceUseBarbituratesCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseAmphetaminesCheckBox
            // 
            this.substanceUseAmphetaminesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Amphetamines", true));
            this.substanceUseAmphetaminesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseAmphetaminesCheckBox.Location = new System.Drawing.Point(14, 403);
            this.substanceUseAmphetaminesCheckBox.Name = "substanceUseAmphetaminesCheckBox";
            this.substanceUseAmphetaminesCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseAmphetaminesCheckBox.TabIndex = 207;
            this.substanceUseAmphetaminesCheckBox.Text = "Amphetamines/Speed";
            this.substanceUseAmphetaminesCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseCrackCocainCheckBox
            // 
            this.substanceUseCrackCocainCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaine", true));
            this.substanceUseCrackCocainCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseCrackCocainCheckBox.Location = new System.Drawing.Point(14, 475);
            this.substanceUseCrackCocainCheckBox.Name = "substanceUseCrackCocainCheckBox";
            this.substanceUseCrackCocainCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseCrackCocainCheckBox.TabIndex = 211;
            this.substanceUseCrackCocainCheckBox.Text = "Crack Cocaine";
            this.substanceUseCrackCocainCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseAlcoholCheckBox
            // 
            this.substanceUseAlcoholCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Alcohol", true));
            this.substanceUseAlcoholCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseAlcoholCheckBox.Location = new System.Drawing.Point(14, 379);
            this.substanceUseAlcoholCheckBox.Name = "substanceUseAlcoholCheckBox";
            this.substanceUseAlcoholCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseAlcoholCheckBox.TabIndex = 206;
            this.substanceUseAlcoholCheckBox.Text = "Alcohol";
            this.substanceUseAlcoholCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseOtherTreatmentDetailTextBox
            // 
            this.substanceUseOtherTreatmentDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherTreatmentDetail", true));
            this.substanceUseOtherTreatmentDetailTextBox.Location = new System.Drawing.Point(410, 280);
            this.substanceUseOtherTreatmentDetailTextBox.Name = "substanceUseOtherTreatmentDetailTextBox";
            this.substanceUseOtherTreatmentDetailTextBox.Size = new System.Drawing.Size(136, 20);
            this.substanceUseOtherTreatmentDetailTextBox.TabIndex = 205;
            // 
            // substanceUseOtherTreatmentAgeTextBox
            // 
            this.substanceUseOtherTreatmentAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherTreatmentAge", true));
            this.substanceUseOtherTreatmentAgeTextBox.Location = new System.Drawing.Point(598, 280);
            this.substanceUseOtherTreatmentAgeTextBox.MaxLength = 50;
            this.substanceUseOtherTreatmentAgeTextBox.Name = "substanceUseOtherTreatmentAgeTextBox";
            this.substanceUseOtherTreatmentAgeTextBox.Size = new System.Drawing.Size(52, 20);
            this.substanceUseOtherTreatmentAgeTextBox.TabIndex = 204;
            // 
            // substanceUseOtherTreatmentCheckBox
            // 
            this.substanceUseOtherTreatmentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "OtherTreatment", true));
            this.substanceUseOtherTreatmentCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseOtherTreatmentCheckBox.Location = new System.Drawing.Point(386, 280);
            this.substanceUseOtherTreatmentCheckBox.Name = "substanceUseOtherTreatmentCheckBox";
            this.substanceUseOtherTreatmentCheckBox.Size = new System.Drawing.Size(20, 20);
            this.substanceUseOtherTreatmentCheckBox.TabIndex = 203;
            this.substanceUseOtherTreatmentCheckBox.Text = "Other";
            this.substanceUseOtherTreatmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseStoppedSelfAgeTextBox
            // 
            this.substanceUseStoppedSelfAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "StoppedSelfAge", true));
            this.substanceUseStoppedSelfAgeTextBox.Location = new System.Drawing.Point(598, 256);
            this.substanceUseStoppedSelfAgeTextBox.MaxLength = 50;
            this.substanceUseStoppedSelfAgeTextBox.Name = "substanceUseStoppedSelfAgeTextBox";
            this.substanceUseStoppedSelfAgeTextBox.Size = new System.Drawing.Size(52, 20);
            this.substanceUseStoppedSelfAgeTextBox.TabIndex = 202;
            // 
            // substanceUseStoppedSelfCheckBox
            // 
            this.substanceUseStoppedSelfCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "StoppedSelf", true));
            this.substanceUseStoppedSelfCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseStoppedSelfCheckBox.Location = new System.Drawing.Point(386, 256);
            this.substanceUseStoppedSelfCheckBox.Name = "substanceUseStoppedSelfCheckBox";
            this.substanceUseStoppedSelfCheckBox.Size = new System.Drawing.Size(160, 20);
            this.substanceUseStoppedSelfCheckBox.TabIndex = 201;
            this.substanceUseStoppedSelfCheckBox.Text = "Stopped on Own";
            this.substanceUseStoppedSelfCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUse12StepAgeTextBox
            // 
            this.substanceUse12StepAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "TwelveStepAge", true));
            this.substanceUse12StepAgeTextBox.Location = new System.Drawing.Point(598, 232);
            this.substanceUse12StepAgeTextBox.MaxLength = 50;
            this.substanceUse12StepAgeTextBox.Name = "substanceUse12StepAgeTextBox";
            this.substanceUse12StepAgeTextBox.Size = new System.Drawing.Size(52, 20);
            this.substanceUse12StepAgeTextBox.TabIndex = 200;
            // 
            // substanceUse12StepCheckBox
            // 
            this.substanceUse12StepCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "TwelveStep", true));
            this.substanceUse12StepCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUse12StepCheckBox.Location = new System.Drawing.Point(386, 232);
            this.substanceUse12StepCheckBox.Name = "substanceUse12StepCheckBox";
            this.substanceUse12StepCheckBox.Size = new System.Drawing.Size(160, 20);
            this.substanceUse12StepCheckBox.TabIndex = 199;
            this.substanceUse12StepCheckBox.Text = "12 Step Program";
            this.substanceUse12StepCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseInpatientAgeTextBox
            // 
            this.substanceUseInpatientAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "InpatientAge", true));
            this.substanceUseInpatientAgeTextBox.Location = new System.Drawing.Point(598, 208);
            this.substanceUseInpatientAgeTextBox.MaxLength = 50;
            this.substanceUseInpatientAgeTextBox.Name = "substanceUseInpatientAgeTextBox";
            this.substanceUseInpatientAgeTextBox.Size = new System.Drawing.Size(52, 20);
            this.substanceUseInpatientAgeTextBox.TabIndex = 198;
            // 
            // substanceUseInpatientCheckBox
            // 
            this.substanceUseInpatientCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Inpatient", true));
            this.substanceUseInpatientCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseInpatientCheckBox.Location = new System.Drawing.Point(386, 208);
            this.substanceUseInpatientCheckBox.Name = "substanceUseInpatientCheckBox";
            this.substanceUseInpatientCheckBox.Size = new System.Drawing.Size(160, 20);
            this.substanceUseInpatientCheckBox.TabIndex = 197;
            this.substanceUseInpatientCheckBox.Text = "Inpatient";
            this.substanceUseInpatientCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseOutpatientAgeTextBox
            // 
            this.substanceUseOutpatientAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OutpatientAge", true));
            this.substanceUseOutpatientAgeTextBox.Location = new System.Drawing.Point(598, 184);
            this.substanceUseOutpatientAgeTextBox.MaxLength = 50;
            this.substanceUseOutpatientAgeTextBox.Name = "substanceUseOutpatientAgeTextBox";
            this.substanceUseOutpatientAgeTextBox.Size = new System.Drawing.Size(52, 20);
            this.substanceUseOutpatientAgeTextBox.TabIndex = 196;
            // 
            // substanceUseOutpatientCheckBox
            // 
            this.substanceUseOutpatientCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Outpatient", true));
            this.substanceUseOutpatientCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseOutpatientCheckBox.Location = new System.Drawing.Point(386, 184);
            this.substanceUseOutpatientCheckBox.Name = "substanceUseOutpatientCheckBox";
            this.substanceUseOutpatientCheckBox.Size = new System.Drawing.Size(160, 20);
            this.substanceUseOutpatientCheckBox.TabIndex = 195;
            this.substanceUseOutpatientCheckBox.Text = "Outpatient";
            this.substanceUseOutpatientCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseSustainedPartialRemissionCheckBox
            // 
            this.substanceUseSustainedPartialRemissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "SustainedPartialRemission", true));
            this.substanceUseSustainedPartialRemissionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseSustainedPartialRemissionCheckBox.Location = new System.Drawing.Point(188, 227);
            this.substanceUseSustainedPartialRemissionCheckBox.Name = "substanceUseSustainedPartialRemissionCheckBox";
            this.substanceUseSustainedPartialRemissionCheckBox.Size = new System.Drawing.Size(179, 20);
            this.substanceUseSustainedPartialRemissionCheckBox.TabIndex = 194;
            this.substanceUseSustainedPartialRemissionCheckBox.Text = "Sustained Partial Remission";
            this.substanceUseSustainedPartialRemissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseSustainedFullRemissionCheckBox
            // 
            this.substanceUseSustainedFullRemissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "SustainedFullRemission", true));
            this.substanceUseSustainedFullRemissionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseSustainedFullRemissionCheckBox.Location = new System.Drawing.Point(14, 227);
            this.substanceUseSustainedFullRemissionCheckBox.Name = "substanceUseSustainedFullRemissionCheckBox";
            this.substanceUseSustainedFullRemissionCheckBox.Size = new System.Drawing.Size(170, 20);
            this.substanceUseSustainedFullRemissionCheckBox.TabIndex = 193;
            this.substanceUseSustainedFullRemissionCheckBox.Text = "Sustained Full Remission";
            this.substanceUseSustainedFullRemissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseEarlyPartialRemissionCheckBox
            // 
            this.substanceUseEarlyPartialRemissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "EarlyPartialRemission", true));
            this.substanceUseEarlyPartialRemissionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseEarlyPartialRemissionCheckBox.Location = new System.Drawing.Point(188, 203);
            this.substanceUseEarlyPartialRemissionCheckBox.Name = "substanceUseEarlyPartialRemissionCheckBox";
            this.substanceUseEarlyPartialRemissionCheckBox.Size = new System.Drawing.Size(179, 20);
            this.substanceUseEarlyPartialRemissionCheckBox.TabIndex = 192;
            this.substanceUseEarlyPartialRemissionCheckBox.Text = "Early Partial Remission";
            this.substanceUseEarlyPartialRemissionCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseEarlyFullRemissionCheckBox
            // 
            this.substanceUseEarlyFullRemissionCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "EarlyFullRemission", true));
            this.substanceUseEarlyFullRemissionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseEarlyFullRemissionCheckBox.Location = new System.Drawing.Point(14, 203);
        }
        #endregion

    }
}
