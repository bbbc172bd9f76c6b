    /*
     * Adds the developmental-history editors to layoutControl6 and binds each one to a field of
     * biopsychosocialDevelopmentalHistoryBindingSource.
     */
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using Ixbetor.TheraScribe.BLL;

    namespace Ixbetor.TheraScribe.Panes
    {

        partial class BiopsychosocialHistoryPane2
        {
        /// <summary>
        /// Each Binding passes true to enable formatting, so field values convert to and from
        /// CheckState, Text or EditValue.
        /// </summary>
        private void InitializeComponentPart13() 
        {
            layoutControl6.Controls.Add(scarletFeverAgeTextBox);
            layoutControl6.Controls.Add(scarletFeverCheckBox);
            layoutControl6.Controls.Add(whoopingCoughAgeTextBox);
            layoutControl6.Controls.Add(whoopingCoughCheckBox);
            layoutControl6.Controls.Add(rheumaticFeverAgeTextBox);
            layoutControl6.Controls.Add(rheumaticFeverCheckBox);
            layoutControl6.Controls.Add(redMeaslesAgeTextBox);
            layoutControl6.Controls.Add(redMeaslesCheckBox);
            layoutControl6.Controls.Add(germanMeaslesAgeChildhoodTextBox);
            layoutControl6.Controls.Add(germanMeaslesChildhoodCheckBox);
            layoutControl6.Controls.Add(chickenpoxAgeTextBox);
            layoutControl6.Controls.Add(chickenpoxCheckBox);
            layoutControl6.Controls.Add(complicationsDetailMemoEdit);
            layoutControl6.Controls.Add(complicationsCheckBox);
            layoutControl6.Controls.Add(cesareanDeliveryCheckBox);
            layoutControl6.Controls.Add(difficultDeliveryCheckBox);
            layoutControl6.Controls.Add(normalDeliveryCheckBox);
            layoutControl6.Controls.Add(otherPregnancyProblemCheckBox);
            layoutControl6.Controls.Add(cigaretteCheckBox);
            layoutControl6.Controls.Add(drugUseCheckBox);
            layoutControl6.Controls.Add(alchoholAbuseCheckBox);
            layoutControl6.Controls.Add(bleedingCheckBox);
            layoutControl6.Controls.Add(emotionalStressCheckBox);
            layoutControl6.Controls.Add(germanMeaslesCheckBox);
            layoutControl6.Controls.Add(kidneyInfectionCheckBox);
            layoutControl6.Controls.Add(highBloodPressureCheckBox);
            layoutControl6.Controls.Add(pregnancyProblemNoneCheckBox);
            layoutControl6.Cursor = Cursors.Default;
            layoutControl6.Dock = DockStyle.Fill;
            layoutControl6.Location = new Point(4, 4);
            layoutControl6.Name = "layoutControl6";
            layoutControl6.OptionsItemText.TextAlignMode = TextAlignMode.AlignInGroups;
            layoutControl6.Root = layoutControlGroup27;
            layoutControl6.Size = new Size(832, 450);
            layoutControl6.TabIndex = 2;
            layoutControl6.Text = "layoutControl6";
            // 
            // checkBox3
            // 
            checkBox3.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NoInfancyProblems", true));
            checkBox3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            checkBox3.Location = new Point(551, -873);
            checkBox3.Name = "checkBox3";
            checkBox3.Size = new Size(212, 20);
            checkBox3.TabIndex = 271;
            checkBox3.Text = "None";
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            checkBox2.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NoEmotionalProblems", true));
            checkBox2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            checkBox2.Location = new Point(14, -173);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(749, 20);
            checkBox2.TabIndex = 526;
            checkBox2.Text = "None   Or check all that apply";
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // describeOtherProblemsMemoEdit
            // 
            describeOtherProblemsMemoEdit.DataBindings.Add(new Binding("EditValue", biopsychosocialDevelopmentalHistoryBindingSource, "DescribeOtherProblems", true));
            describeOtherProblemsMemoEdit.Location = new Point(2, 423);
            describeOtherProblemsMemoEdit.Name = "describeOtherProblemsMemoEdit";
            describeOtherProblemsMemoEdit.Size = new Size(769, 68);
            describeOtherProblemsMemoEdit.StyleController = layoutControl6;
            describeOtherProblemsMemoEdit.TabIndex = 525;
            // 
            // birthWeightOzTextBox
            // 
            birthWeightOzTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "BirthWeightOz", true));
            birthWeightOzTextBox.Location = new Point(425, -717);
            birthWeightOzTextBox.Name = "birthWeightOzTextBox";
            birthWeightOzTextBox.Size = new Size(28, 20);
            birthWeightOzTextBox.TabIndex = 454;
            // 
            // birthWeightLbsTextBox
            // 
            birthWeightLbsTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "BirthWeightLbs", true));
            birthWeightLbsTextBox.Location = new Point(363, -717);
            birthWeightLbsTextBox.Name = "birthWeightLbsTextBox";
            birthWeightLbsTextBox.Size = new Size(31, 20);
            birthWeightLbsTextBox.TabIndex = 453;
            // 
            // otherPregnancyProblemDetailTextBox
            // 
            otherPregnancyProblemDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "OtherPregnancyProblemDetail", true));
            otherPregnancyProblemDetailTextBox.Location = new Point(86, -657);
            otherPregnancyProblemDetailTextBox.Name = "otherPregnancyProblemDetailTextBox";
            otherPregnancyProblemDetailTextBox.Size = new Size(166, 20);
            otherPregnancyProblemDetailTextBox.TabIndex = 449;
            // 
            // currentHighestEducationLevelTextBox
            // 
            currentHighestEducationLevelTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "CurrentHighestEducationLevel", true));
            currentHighestEducationLevelTextBox.Location = new Point(186, 363);
            currentHighestEducationLevelTextBox.Name = "currentHighestEducationLevelTextBox";
            currentHighestEducationLevelTextBox.Size = new Size(362, 20);
            currentHighestEducationLevelTextBox.TabIndex = 341;
            // 
            // severeRetardationCheckBox
            // 
            severeRetardationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SevereRetardation", true));
            severeRetardationCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            severeRetardationCheckBox.Location = new Point(558, 339);
            severeRetardationCheckBox.Name = "severeRetardationCheckBox";
            severeRetardationCheckBox.Size = new Size(205, 20);
            severeRetardationCheckBox.TabIndex = 340;
            severeRetardationCheckBox.Text = "Severe Retardation";
            severeRetardationCheckBox.UseVisualStyleBackColor = true;
            // 
            // mildRetardationCheckBox
            // 
            mildRetardationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "MildRetardation", true));
            mildRetardationCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            mildRetardationCheckBox.Location = new Point(558, 291);
            mildRetardationCheckBox.Name = "mildRetardationCheckBox";
            mildRetardationCheckBox.Size = new Size(205, 20);
            mildRetardationCheckBox.TabIndex = 338;
            mildRetardationCheckBox.Text = "Mild Retardation";
            mildRetardationCheckBox.UseVisualStyleBackColor = true;
            // 
            // underachievingCheckBox
            // 
            underachievingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Underachieving", true));
            underachievingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            underachievingCheckBox.Location = new Point(305, 339);
            underachievingCheckBox.Name = "underachievingCheckBox";
            underachievingCheckBox.Size = new Size(249, 20);
            underachievingCheckBox.TabIndex = 337;
            underachievingCheckBox.Text = "Underachieving";
            underachievingCheckBox.UseVisualStyleBackColor = true;
            // 
            // attentionProblemsCheckBox
            // 
            attentionProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AttentionProblems", true));
            attentionProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            attentionProblemsCheckBox.Location = new Point(305, 315);
            attentionProblemsCheckBox.Name = "attentionProblemsCheckBox";
            attentionProblemsCheckBox.Size = new Size(249, 20);
            attentionProblemsCheckBox.TabIndex = 336;
            attentionProblemsCheckBox.Text = "Attention Problems";
            attentionProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // authorityConflictsCheckBox
            // 
            authorityConflictsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AuthorityConflicts", true));
            authorityConflictsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            authorityConflictsCheckBox.Location = new Point(305, 291);
            authorityConflictsCheckBox.Name = "authorityConflictsCheckBox";
            authorityConflictsCheckBox.Size = new Size(249, 20);
            authorityConflictsCheckBox.TabIndex = 335;
            authorityConflictsCheckBox.Text = "Authority Conflicts";
            authorityConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // moderateRetardationCheckBox
            // 
            moderateRetardationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ModerateRetardation", true));
            moderateRetardationCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            moderateRetardationCheckBox.Location = new Point(558, 315);
            moderateRetardationCheckBox.Name = "moderateRetardationCheckBox";
            moderateRetardationCheckBox.Size = new Size(205, 20);
            moderateRetardationCheckBox.TabIndex = 339;
            moderateRetardationCheckBox.Text = "Moderate Retardation";
            moderateRetardationCheckBox.UseVisualStyleBackColor = true;
            // 
            // learningProblemsCheckBox
            // 
            learningProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "LearningProblems", true));
            learningProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            learningProblemsCheckBox.Location = new Point(14, 339);
            learningProblemsCheckBox.Name = "learningProblemsCheckBox";
            learningProblemsCheckBox.Size = new Size(282, 20);
            learningProblemsCheckBox.TabIndex = 334;
            learningProblemsCheckBox.Text = "Learning Problems";
            learningProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // highIntelligenceCheckBox
            // 
            highIntelligenceCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "HighIntelligence", true));
            highIntelligenceCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            highIntelligenceCheckBox.Location = new Point(14, 315);
            highIntelligenceCheckBox.Name = "highIntelligenceCheckBox";
            highIntelligenceCheckBox.Size = new Size(282, 20);
            highIntelligenceCheckBox.TabIndex = 333;
            highIntelligenceCheckBox.Text = "High Intelligence";
            highIntelligenceCheckBox.UseVisualStyleBackColor = true;
            // 
            // normalIntelligenceCheckBox
            // 
            normalIntelligenceCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NormalIntelligence", true));
            normalIntelligenceCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            normalIntelligenceCheckBox.Location = new Point(14, 291);
            normalIntelligenceCheckBox.Name = "normalIntelligenceCheckBox";
            normalIntelligenceCheckBox.Size = new Size(282, 20);
            normalIntelligenceCheckBox.TabIndex = 332;
            normalIntelligenceCheckBox.Text = "Normal Intelligence";
            normalIntelligenceCheckBox.UseVisualStyleBackColor = true;
            // 
            // otherEmotionalProblemsDetailTextBox
            // 
            otherEmotionalProblemsDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "OtherEmotionalProblemsDetail", true));
            otherEmotionalProblemsDetailTextBox.Location = new Point(366, 71);
            otherEmotionalProblemsDetailTextBox.Name = "otherEmotionalProblemsDetailTextBox";
            otherEmotionalProblemsDetailTextBox.Size = new Size(397, 20);
            otherEmotionalProblemsDetailTextBox.TabIndex = 331;
            // 
            // otherEmotionalProblemsCheckBox
            // 
            otherEmotionalProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "OtherEmotionalProblems", true));
            otherEmotionalProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            otherEmotionalProblemsCheckBox.Location = new Point(284, 71);
            otherEmotionalProblemsCheckBox.Name = "otherEmotionalProblemsCheckBox";
            otherEmotionalProblemsCheckBox.Size = new Size(78, 20);
            otherEmotionalProblemsCheckBox.TabIndex = 330;
            otherEmotionalProblemsCheckBox.Text = "Other";
            otherEmotionalProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // breakThingsCheckBox
            // 
            breakThingsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "BreakThings", true));
            breakThingsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            breakThingsCheckBox.Location = new Point(548, -75);
            breakThingsCheckBox.Name = "breakThingsCheckBox";
            breakThingsCheckBox.Size = new Size(213, 20);
            breakThingsCheckBox.TabIndex = 329;
            breakThingsCheckBox.Text = "Breaks Things in Anger";
            breakThingsCheckBox.UseVisualStyleBackColor = true;
            // 
            // oftenSadCheckBox
            // 
            oftenSadCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "OftenSad", true));
            oftenSadCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            oftenSadCheckBox.Location = new Point(548, 21);
            oftenSadCheckBox.Name = "oftenSadCheckBox";
            oftenSadCheckBox.Size = new Size(213, 20);
            oftenSadCheckBox.TabIndex = 328;
            oftenSadCheckBox.Text = "Often Sad";
            oftenSadCheckBox.UseVisualStyleBackColor = true;
            // 
            // poorConcentrationCheckBox
            // 
            poorConcentrationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "PoorConcentration", true));
            poorConcentrationCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            poorConcentrationCheckBox.Location = new Point(548, -99);
            poorConcentrationCheckBox.Name = "poorConcentrationCheckBox";
            poorConcentrationCheckBox.Size = new Size(213, 20);
            poorConcentrationCheckBox.TabIndex = 327;
            poorConcentrationCheckBox.Text = "Poor Concentration";
            poorConcentrationCheckBox.UseVisualStyleBackColor = true;
            // 
            // easilyDistractedCheckBox
            // 
            easilyDistractedCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "EasilyDistracted", true));
            easilyDistractedCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            easilyDistractedCheckBox.Location = new Point(548, -3);
            easilyDistractedCheckBox.Name = "easilyDistractedCheckBox";
            easilyDistractedCheckBox.Size = new Size(213, 20);
            easilyDistractedCheckBox.TabIndex = 326;
            easilyDistractedCheckBox.Text = "Easily Distracted";
            easilyDistractedCheckBox.UseVisualStyleBackColor = true;
            // 
            // impulsiveCheckBox
            // 
            impulsiveCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Impulsive", true));
            impulsiveCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            impulsiveCheckBox.Location = new Point(548, -123);
            impulsiveCheckBox.Name = "impulsiveCheckBox";
            impulsiveCheckBox.Size = new Size(213, 20);
            impulsiveCheckBox.TabIndex = 325;
            impulsiveCheckBox.Text = "Impulsive";
            impulsiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // selfInjuriousActsCheckBox1
            // 
            selfInjuriousActsCheckBox1.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SelfInjuriousActs", true));
            selfInjuriousActsCheckBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            selfInjuriousActsCheckBox1.Location = new Point(548, -27);
            selfInjuriousActsCheckBox1.Name = "selfInjuriousActsCheckBox1";
            selfInjuriousActsCheckBox1.Size = new Size(213, 20);
            selfInjuriousActsCheckBox1.TabIndex = 324;
            selfInjuriousActsCheckBox1.Text = "Self-injurious Acts";
            selfInjuriousActsCheckBox1.UseVisualStyleBackColor = true;
            // 
            // extremeWorrierCheckBox
            // 
            extremeWorrierCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ExtremeWorrier", true));
            extremeWorrierCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            extremeWorrierCheckBox.Location = new Point(548, -147);
            extremeWorrierCheckBox.Name = "extremeWorrierCheckBox";
            extremeWorrierCheckBox.Size = new Size(213, 20);
            extremeWorrierCheckBox.TabIndex = 323;
            extremeWorrierCheckBox.Text = "Extreme Worrier";
            extremeWorrierCheckBox.UseVisualStyleBackColor = true;
            // 
            // distrustfulCheckBox
            // 
            distrustfulCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Distrustful", true));
            distrustfulCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            distrustfulCheckBox.Location = new Point(548, -51);
            distrustfulCheckBox.Name = "distrustfulCheckBox";
            distrustfulCheckBox.Size = new Size(213, 20);
            distrustfulCheckBox.TabIndex = 322;
            distrustfulCheckBox.Text = "Distrustful";
            distrustfulCheckBox.UseVisualStyleBackColor = true;
            // 
            // lackOfAttachmentCheckBox
            // 
            lackOfAttachmentCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "LackOfAttachment", true));
            lackOfAttachmentCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            lackOfAttachmentCheckBox.Location = new Point(284, 45);
            lackOfAttachmentCheckBox.Name = "lackOfAttachmentCheckBox";
            lackOfAttachmentCheckBox.Size = new Size(251, 20);
            lackOfAttachmentCheckBox.TabIndex = 321;
            lackOfAttachmentCheckBox.Text = "Lack of Attachment";
            lackOfAttachmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // frequentlyDaydreamsCheckBox
            // 
            frequentlyDaydreamsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "FrequentlyDaydreams", true));
            frequentlyDaydreamsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            frequentlyDaydreamsCheckBox.Location = new Point(548, 45);
            frequentlyDaydreamsCheckBox.Name = "frequentlyDaydreamsCheckBox";
            frequentlyDaydreamsCheckBox.Size = new Size(213, 20);
            frequentlyDaydreamsCheckBox.TabIndex = 320;
            frequentlyDaydreamsCheckBox.Text = "Frequently Daydreams";
            frequentlyDaydreamsCheckBox.UseVisualStyleBackColor = true;
            // 
            // frequentlyTearfulCheckBox
            // 
            frequentlyTearfulCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "FrequentlyTearful", true));
            frequentlyTearfulCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            frequentlyTearfulCheckBox.Location = new Point(284, 21);
            frequentlyTearfulCheckBox.Name = "frequentlyTearfulCheckBox";
            frequentlyTearfulCheckBox.Size = new Size(251, 20);
            frequentlyTearfulCheckBox.TabIndex = 319;
            frequentlyTearfulCheckBox.Text = "Frequently Tearful";
            frequentlyTearfulCheckBox.UseVisualStyleBackColor = true;
            // 
            // selfInjuriousActsCheckBox
            // 
            selfInjuriousActsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SelfInjuriousThreats", true));
            selfInjuriousActsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            selfInjuriousActsCheckBox.Location = new Point(284, -3);
            selfInjuriousActsCheckBox.Name = "selfInjuriousActsCheckBox";
            selfInjuriousActsCheckBox.Size = new Size(251, 20);
            selfInjuriousActsCheckBox.TabIndex = 318;
            selfInjuriousActsCheckBox.Text = "Self-injurious Threats";
            selfInjuriousActsCheckBox.UseVisualStyleBackColor = true;
            // 
            // bizarreBehaviorCheckBox
            // 
            bizarreBehaviorCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "BizarreBehavior", true));
            bizarreBehaviorCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            bizarreBehaviorCheckBox.Location = new Point(284, -27);
            bizarreBehaviorCheckBox.Name = "bizarreBehaviorCheckBox";
            bizarreBehaviorCheckBox.Size = new Size(251, 20);
            bizarreBehaviorCheckBox.TabIndex = 317;
            bizarreBehaviorCheckBox.Text = "Bizarre Behavior";
            bizarreBehaviorCheckBox.UseVisualStyleBackColor = true;
            // 
            // immatureCheckBox
            // 
            immatureCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Immature", true));
            immatureCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            immatureCheckBox.Location = new Point(284, -51);
            immatureCheckBox.Name = "immatureCheckBox";
            immatureCheckBox.Size = new Size(251, 20);
            immatureCheckBox.TabIndex = 316;
            immatureCheckBox.Text = "Immature";
            immatureCheckBox.UseVisualStyleBackColor = true;
            // 
            // indecisiveCheckBox
            // 
            indecisiveCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Indecisive", true));
            indecisiveCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            indecisiveCheckBox.Location = new Point(284, -75);
            indecisiveCheckBox.Name = "indecisiveCheckBox";
            indecisiveCheckBox.Size = new Size(251, 20);
            indecisiveCheckBox.TabIndex = 315;
            indecisiveCheckBox.Text = "Indecisive";
            indecisiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // hostileAngryCheckBox
            // 
            hostileAngryCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "HostileAngry", true));
            hostileAngryCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            hostileAngryCheckBox.Location = new Point(284, -99);
            hostileAngryCheckBox.Name = "hostileAngryCheckBox";
            hostileAngryCheckBox.Size = new Size(251, 20);
            hostileAngryCheckBox.TabIndex = 314;
            hostileAngryCheckBox.Text = "Hostile/Angry Mood";
            hostileAngryCheckBox.UseVisualStyleBackColor = true;
            // 
            // notTrustworthyCheckBox
            // 
            notTrustworthyCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NotTrustworthy", true));
            notTrustworthyCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            notTrustworthyCheckBox.Location = new Point(284, -123);
            notTrustworthyCheckBox.Name = "notTrustworthyCheckBox";
            notTrustworthyCheckBox.Size = new Size(251, 20);
            notTrustworthyCheckBox.TabIndex = 313;
            notTrustworthyCheckBox.Text = "Not Trustworthy";
            notTrustworthyCheckBox.UseVisualStyleBackColor = true;
            // 
            // repeatsWordsOfOthersCheckBox
            // 
            repeatsWordsOfOthersCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RepeatsWordsOfOthers", true));
            repeatsWordsOfOthersCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            repeatsWordsOfOthersCheckBox.Location = new Point(284, -147);
            repeatsWordsOfOthersCheckBox.Name = "repeatsWordsOfOthersCheckBox";
            repeatsWordsOfOthersCheckBox.Size = new Size(251, 20);
            repeatsWordsOfOthersCheckBox.TabIndex = 312;
            repeatsWordsOfOthersCheckBox.Text = "Repeats Words of Others";
            repeatsWordsOfOthersCheckBox.UseVisualStyleBackColor = true;
            // 
            // disobediantCheckBox
            // 
            disobediantCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Disobediant", true));
            disobediantCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            disobediantCheckBox.Location = new Point(14, 69);
            disobediantCheckBox.Name = "disobediantCheckBox";
            disobediantCheckBox.Size = new Size(257, 20);
            disobediantCheckBox.TabIndex = 310;
            disobediantCheckBox.Text = "Disobedient";
            disobediantCheckBox.UseVisualStyleBackColor = true;
            // 
            // assaultsOthersCheckBox
            // 
            assaultsOthersCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AssaultsOthers", true));
            assaultsOthersCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            assaultsOthersCheckBox.Location = new Point(14, 45);
            assaultsOthersCheckBox.Name = "assaultsOthersCheckBox";
            assaultsOthersCheckBox.Size = new Size(257, 20);
            assaultsOthersCheckBox.TabIndex = 309;
            assaultsOthersCheckBox.Text = "Assaults Others";
            assaultsOthersCheckBox.UseVisualStyleBackColor = true;
            // 
            // animalCrueltyCheckBox
            // 
            animalCrueltyCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AnimalCruelty", true));
            animalCrueltyCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            animalCrueltyCheckBox.Location = new Point(14, 21);
            animalCrueltyCheckBox.Name = "animalCrueltyCheckBox";
            animalCrueltyCheckBox.Size = new Size(257, 20);
            animalCrueltyCheckBox.TabIndex = 308;
            animalCrueltyCheckBox.Text = "Animal Cruelty";
            animalCrueltyCheckBox.UseVisualStyleBackColor = true;
            // 
            // hyperactiveCheckBox
            // 
            hyperactiveCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Hyperactive", true));
            hyperactiveCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            hyperactiveCheckBox.Location = new Point(14, -3);
            hyperactiveCheckBox.Name = "hyperactiveCheckBox";
            hyperactiveCheckBox.Size = new Size(257, 20);
            hyperactiveCheckBox.TabIndex = 307;
            hyperactiveCheckBox.Text = "Hyperactive";
            hyperactiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // fireSettingCheckBox
            // 
            fireSettingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "FireSetting", true));
            fireSettingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            fireSettingCheckBox.Location = new Point(14, -27);
            fireSettingCheckBox.Name = "fireSettingCheckBox";
            fireSettingCheckBox.Size = new Size(257, 20);
            fireSettingCheckBox.TabIndex = 306;
            fireSettingCheckBox.Text = "Fire-Setting";
            fireSettingCheckBox.UseVisualStyleBackColor = true;
            // 
            // violentTemperCheckBox
            // 
            violentTemperCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ViolentTemper", true));
            violentTemperCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            violentTemperCheckBox.Location = new Point(14, -51);
            violentTemperCheckBox.Name = "violentTemperCheckBox";
            violentTemperCheckBox.Size = new Size(257, 20);
            violentTemperCheckBox.TabIndex = 305;
            violentTemperCheckBox.Text = "Violent Temper";
            violentTemperCheckBox.UseVisualStyleBackColor = true;
            // 
            // stealingCheckBox
            // 
            stealingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Stealing", true));
            stealingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            stealingCheckBox.Location = new Point(14, -75);
            stealingCheckBox.Name = "stealingCheckBox";
            stealingCheckBox.Size = new Size(257, 20);
            stealingCheckBox.TabIndex = 304;
            stealingCheckBox.Text = "Stealing";
            stealingCheckBox.UseVisualStyleBackColor = true;
            // 
            // chronicLyingCheckBox
            // 
            chronicLyingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ChronicLying", true));
            chronicLyingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            chronicLyingCheckBox.Location = new Point(14, -99);
            chronicLyingCheckBox.Name = "chronicLyingCheckBox";
            chronicLyingCheckBox.Size = new Size(257, 20);
            chronicLyingCheckBox.TabIndex = 303;
            chronicLyingCheckBox.Text = "Chronic Lying";
            chronicLyingCheckBox.UseVisualStyleBackColor = true;
            // 
            // alchoholAbuseCheckBox1
            // 
            alchoholAbuseCheckBox1.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AlchoholAbuse", true));
            alchoholAbuseCheckBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            alchoholAbuseCheckBox1.Location = new Point(14, -123);
            alchoholAbuseCheckBox1.Name = "alchoholAbuseCheckBox1";
            alchoholAbuseCheckBox1.Size = new Size(257, 20);
            alchoholAbuseCheckBox1.TabIndex = 302;
            alchoholAbuseCheckBox1.Text = "Alcohol Abuse";
            alchoholAbuseCheckBox1.UseVisualStyleBackColor = true;
            // 
            // drugUseCheckBox1
            // 
            drugUseCheckBox1.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "DrugUse", true));
            drugUseCheckBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            drugUseCheckBox1.Location = new Point(14, -147);
            drugUseCheckBox1.Name = "drugUseCheckBox1";
            drugUseCheckBox1.Size = new Size(257, 20);
            drugUseCheckBox1.TabIndex = 301;
            drugUseCheckBox1.Text = "Drug Use";
            drugUseCheckBox1.UseVisualStyleBackColor = true;
            // 
            // otherSocialInteractionDetailTextBox
            // 
            otherSocialInteractionDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "OtherSocialInteractionDetail", true));
            otherSocialInteractionDetailTextBox.Location = new Point(152, 229);
            otherSocialInteractionDetailTextBox.Name = "otherSocialInteractionDetailTextBox";
            otherSocialInteractionDetailTextBox.Size = new Size(419, 20);
            otherSocialInteractionDetailTextBox.TabIndex = 300;
            // 
            // otherSocialInteractionCheckBox
            // 
            otherSocialInteractionCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "OtherSocialInteraction", true));
            otherSocialInteractionCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            otherSocialInteractionCheckBox.Location = new Point(14, 229);
            otherSocialInteractionCheckBox.Name = "otherSocialInteractionCheckBox";
            otherSocialInteractionCheckBox.Size = new Size(134, 20);
            otherSocialInteractionCheckBox.TabIndex = 299;
            otherSocialInteractionCheckBox.Text = "Other";
            otherSocialInteractionCheckBox.UseVisualStyleBackColor = true;
            // 
            // associatesWIthActingOutPeersCheckBox
            // 
            associatesWIthActingOutPeersCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AssociatesWIthActingOutPeers", true));
            associatesWIthActingOutPeersCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            associatesWIthActingOutPeersCheckBox.Location = new Point(14, 205);
            associatesWIthActingOutPeersCheckBox.Name = "associatesWIthActingOutPeersCheckBox";
            associatesWIthActingOutPeersCheckBox.Size = new Size(557, 20);
            associatesWIthActingOutPeersCheckBox.TabIndex = 298;
            associatesWIthActingOutPeersCheckBox.Text = "Associates With Acting-Out Peers";
            associatesWIthActingOutPeersCheckBox.UseVisualStyleBackColor = true;
            // 
            // dominatesOthersCheckBox
            // 
            dominatesOthersCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "DominatesOthers", true));
            dominatesOthersCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            dominatesOthersCheckBox.Location = new Point(360, 157);
            dominatesOthersCheckBox.Name = "dominatesOthersCheckBox";
            dominatesOthersCheckBox.Size = new Size(211, 20);
            dominatesOthersCheckBox.TabIndex = 297;
            dominatesOthersCheckBox.Text = "Dominates Others";
            dominatesOthersCheckBox.UseVisualStyleBackColor = true;
            // 
            // inappropriateSexPlayCheckBox
            // 
            inappropriateSexPlayCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "InappropriateSexPlay", true));
            inappropriateSexPlayCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            inappropriateSexPlayCheckBox.Location = new Point(360, 133);
            inappropriateSexPlayCheckBox.Name = "inappropriateSexPlayCheckBox";
            inappropriateSexPlayCheckBox.Size = new Size(211, 20);
            inappropriateSexPlayCheckBox.TabIndex = 296;
            inappropriateSexPlayCheckBox.Text = "Inappropriate Sex Play";
            inappropriateSexPlayCheckBox.UseVisualStyleBackColor = true;
            // 
            // alienatesSelfCheckBox
            // 
            alienatesSelfCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "AlienatesSelf", true));
            alienatesSelfCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            alienatesSelfCheckBox.Location = new Point(360, 181);
            alienatesSelfCheckBox.Name = "alienatesSelfCheckBox";
            alienatesSelfCheckBox.Size = new Size(211, 20);
            alienatesSelfCheckBox.TabIndex = 295;
            alienatesSelfCheckBox.Text = "Alienates Self";
            alienatesSelfCheckBox.UseVisualStyleBackColor = true;
            // 
            // veryShyCheckBox
            // 
            veryShyCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "VeryShy", true));
            veryShyCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            veryShyCheckBox.Location = new Point(14, 181);
            veryShyCheckBox.Name = "veryShyCheckBox";
            veryShyCheckBox.Size = new Size(342, 20);
            veryShyCheckBox.TabIndex = 294;
            veryShyCheckBox.Text = "Very Shy";
            veryShyCheckBox.UseVisualStyleBackColor = true;
            // 
            // isolatesSelfCheckBox
            // 
            isolatesSelfCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "IsolatesSelf", true));
            isolatesSelfCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            isolatesSelfCheckBox.Location = new Point(14, 157);
            isolatesSelfCheckBox.Name = "isolatesSelfCheckBox";
            isolatesSelfCheckBox.Size = new Size(342, 20);
            isolatesSelfCheckBox.TabIndex = 293;
            isolatesSelfCheckBox.Text = "Isolates Self";
            isolatesSelfCheckBox.UseVisualStyleBackColor = true;
            // 
            // normalSocialCheckBox
            // 
            normalSocialCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NormalSocial", true));
            normalSocialCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            normalSocialCheckBox.Location = new Point(14, 133);
            normalSocialCheckBox.Name = "normalSocialCheckBox";
            normalSocialCheckBox.Size = new Size(342, 20);
            normalSocialCheckBox.TabIndex = 292;
            normalSocialCheckBox.Text = "Normal Social Interaction";
            normalSocialCheckBox.UseVisualStyleBackColor = true;
            // 
            // otherDelayedMilestonesDetailTextBox
            // 
            otherDelayedMilestonesDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "OtherDelayedMilestonesDetail", true));
            otherDelayedMilestonesDetailTextBox.Location = new Point(171, -230);
            otherDelayedMilestonesDetailTextBox.Name = "otherDelayedMilestonesDetailTextBox";
            otherDelayedMilestonesDetailTextBox.Size = new Size(592, 20);
            otherDelayedMilestonesDetailTextBox.TabIndex = 291;
            // 
            // otherDelayedMilestonesCheckBox
            // 
            otherDelayedMilestonesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "OtherDelayedMilestones", true));
            otherDelayedMilestonesCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            otherDelayedMilestonesCheckBox.Location = new Point(14, -230);
            otherDelayedMilestonesCheckBox.Name = "otherDelayedMilestonesCheckBox";
            otherDelayedMilestonesCheckBox.Size = new Size(153, 20);
            otherDelayedMilestonesCheckBox.TabIndex = 290;
            otherDelayedMilestonesCheckBox.Text = "Other";
            otherDelayedMilestonesCheckBox.UseVisualStyleBackColor = true;
            // 
            // ridingBicycleCheckBox
            // 
            ridingBicycleCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RidingBicycle", true));
            ridingBicycleCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            ridingBicycleCheckBox.Location = new Point(171, -302);
            ridingBicycleCheckBox.Name = "ridingBicycleCheckBox";
            ridingBicycleCheckBox.Size = new Size(191, 20);
            ridingBicycleCheckBox.TabIndex = 289;
            ridingBicycleCheckBox.Text = "Riding Bicycle";
            ridingBicycleCheckBox.UseVisualStyleBackColor = true;
            // 
            // ridingTricycleCheckBox
            // 
            ridingTricycleCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RidingTricycle", true));
            ridingTricycleCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            ridingTricycleCheckBox.Location = new Point(366, -302);
            ridingTricycleCheckBox.Name = "ridingTricycleCheckBox";
            ridingTricycleCheckBox.Size = new Size(201, 20);
            ridingTricycleCheckBox.TabIndex = 288;
            ridingTricycleCheckBox.Text = "Riding Tricycle";
            ridingTricycleCheckBox.UseVisualStyleBackColor = true;
            // 
            // engagingPeersCheckBox
            // 
            engagingPeersCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "EngagingPeers", true));
            engagingPeersCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            engagingPeersCheckBox.Location = new Point(171, -254);
            engagingPeersCheckBox.Name = "engagingPeersCheckBox";
            engagingPeersCheckBox.Size = new Size(191, 20);
            engagingPeersCheckBox.TabIndex = 285;
            engagingPeersCheckBox.Text = "Engaging Peers";
            engagingPeersCheckBox.UseVisualStyleBackColor = true;
            // 
            // dressingSelfCheckBox
            // 
            dressingSelfCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "DressingSelf", true));
            dressingSelfCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            dressingSelfCheckBox.Location = new Point(171, -278);
            dressingSelfCheckBox.Name = "dressingSelfCheckBox";
            dressingSelfCheckBox.Size = new Size(191, 20);
            dressingSelfCheckBox.TabIndex = 284;
            dressingSelfCheckBox.Text = "Dressing Self";
            dressingSelfCheckBox.UseVisualStyleBackColor = true;
            // 
            // sleepingAloneCheckBox
            // 
            sleepingAloneCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SleepingAlone", true));
            sleepingAloneCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            sleepingAloneCheckBox.Location = new Point(571, -302);
            sleepingAloneCheckBox.Name = "sleepingAloneCheckBox";
            sleepingAloneCheckBox.Size = new Size(192, 20);
            sleepingAloneCheckBox.TabIndex = 283;
            sleepingAloneCheckBox.Text = "Sleeping Alone";
            sleepingAloneCheckBox.UseVisualStyleBackColor = true;
            // 
            // controllingBowelsCheckBox
            // 
            controllingBowelsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ControllingBowels", true));
            controllingBowelsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            controllingBowelsCheckBox.Location = new Point(366, -326);
            controllingBowelsCheckBox.Name = "controllingBowelsCheckBox";
            controllingBowelsCheckBox.Size = new Size(201, 20);
            controllingBowelsCheckBox.TabIndex = 282;
            controllingBowelsCheckBox.Text = "Contolling Bowels";
            controllingBowelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // playingCooperativelyCheckBox
            // 
            playingCooperativelyCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "PlayingCooperatively", true));
            playingCooperativelyCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            playingCooperativelyCheckBox.Location = new Point(571, -326);
            playingCooperativelyCheckBox.Name = "playingCooperativelyCheckBox";
            playingCooperativelyCheckBox.Size = new Size(192, 20);
            playingCooperativelyCheckBox.TabIndex = 287;
            playingCooperativelyCheckBox.Text = "Playing Cooperatively";
            playingCooperativelyCheckBox.UseVisualStyleBackColor = true;
            // 
            // toleratingSeparationCheckBox
            // 
            toleratingSeparationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ToleratingSeparation", true));
            toleratingSeparationCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            toleratingSeparationCheckBox.Location = new Point(366, -254);
            toleratingSeparationCheckBox.Name = "toleratingSeparationCheckBox";
            toleratingSeparationCheckBox.Size = new Size(201, 20);
            toleratingSeparationCheckBox.TabIndex = 286;
            toleratingSeparationCheckBox.Text = "Tolerating Separation";
            toleratingSeparationCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            label3.Location = new Point(14, -350);
            label3.Margin = new System.Windows.Forms.Padding(0);
            label3.Name = "label3";
            label3.Size = new Size(749, 20);
            label3.TabIndex = 281;
            label3.Text = "Check only those milestones that did not occur at expected age";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // controllingBladderCheckBox
            // 
            controllingBladderCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ControllingBladder", true));
            controllingBladderCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            controllingBladderCheckBox.Location = new Point(171, -326);
            controllingBladderCheckBox.Name = "controllingBladderCheckBox";
            controllingBladderCheckBox.Size = new Size(191, 20);
            controllingBladderCheckBox.TabIndex = 280;
            controllingBladderCheckBox.Text = "Controlling Bladder";
            controllingBladderCheckBox.UseVisualStyleBackColor = true;
            // 
            // speakingSentencesCheckBox
            // 
            speakingSentencesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SpeakingSentences", true));
            speakingSentencesCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            speakingSentencesCheckBox.Location = new Point(571, -254);
            speakingSentencesCheckBox.Name = "speakingSentencesCheckBox";
            speakingSentencesCheckBox.Size = new Size(192, 20);
            speakingSentencesCheckBox.TabIndex = 279;
            speakingSentencesCheckBox.Text = "Speaking Sentences";
            speakingSentencesCheckBox.UseVisualStyleBackColor = true;
            // 
            // speakingWordsCheckBox
            // 
            speakingWordsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SpeakingWords", true));
            speakingWordsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            speakingWordsCheckBox.Location = new Point(571, -278);
            speakingWordsCheckBox.Name = "speakingWordsCheckBox";
            speakingWordsCheckBox.Size = new Size(192, 20);
            speakingWordsCheckBox.TabIndex = 278;
            speakingWordsCheckBox.Text = "Speaking Words";
            speakingWordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // feedingSelfCheckBox
            // 
            feedingSelfCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "FeedingSelf", true));
            feedingSelfCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            feedingSelfCheckBox.Location = new Point(366, -278);
            feedingSelfCheckBox.Name = "feedingSelfCheckBox";
            feedingSelfCheckBox.Size = new Size(201, 20);
            feedingSelfCheckBox.TabIndex = 277;
            feedingSelfCheckBox.Text = "Feeding Self";
            feedingSelfCheckBox.UseVisualStyleBackColor = true;
            // 
            // walkingCheckBox
            // 
            walkingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Walking", true));
            walkingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            walkingCheckBox.Location = new Point(14, -254);
            walkingCheckBox.Name = "walkingCheckBox";
            walkingCheckBox.Size = new Size(153, 20);
            walkingCheckBox.TabIndex = 276;
            walkingCheckBox.Text = "Walking";
            walkingCheckBox.UseVisualStyleBackColor = true;
            // 
            // standingCheckBox
            // 
            standingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Standing", true));
            standingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            standingCheckBox.Location = new Point(14, -278);
            standingCheckBox.Name = "standingCheckBox";
            standingCheckBox.Size = new Size(153, 20);
            standingCheckBox.TabIndex = 275;
            standingCheckBox.Text = "Standing";
            standingCheckBox.UseVisualStyleBackColor = true;
            // 
            // rollingOverCheckBox
            // 
            rollingOverCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RollingOver", true));
            rollingOverCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            rollingOverCheckBox.Location = new Point(14, -302);
            rollingOverCheckBox.Name = "rollingOverCheckBox";
            rollingOverCheckBox.Size = new Size(153, 20);
            rollingOverCheckBox.TabIndex = 274;
            rollingOverCheckBox.Text = "Rolling Over";
            rollingOverCheckBox.UseVisualStyleBackColor = true;
            // 
            // sittingCheckBox
            // 
            sittingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Sitting", true));
            sittingCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            sittingCheckBox.Location = new Point(14, -326);
            sittingCheckBox.Name = "sittingCheckBox";
            sittingCheckBox.Size = new Size(153, 20);
            sittingCheckBox.TabIndex = 273;
            sittingCheckBox.Text = "Sitting";
            sittingCheckBox.UseVisualStyleBackColor = true;
            // 
            // toiletTrainingProblemsCheckBox
            // 
            toiletTrainingProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ToiletTrainingProblems", true));
            toiletTrainingProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            toiletTrainingProblemsCheckBox.Location = new Point(551, -801);
            toiletTrainingProblemsCheckBox.Name = "toiletTrainingProblemsCheckBox";
            toiletTrainingProblemsCheckBox.Size = new Size(212, 20);
            toiletTrainingProblemsCheckBox.TabIndex = 272;
            toiletTrainingProblemsCheckBox.Text = "Toilet Training Problems";
            toiletTrainingProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // sleepProblemsCheckBox
            // 
            sleepProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SleepProblems", true));
            sleepProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            sleepProblemsCheckBox.Location = new Point(551, -825);
            sleepProblemsCheckBox.Name = "sleepProblemsCheckBox";
            sleepProblemsCheckBox.Size = new Size(212, 20);
            sleepProblemsCheckBox.TabIndex = 271;
            sleepProblemsCheckBox.Text = "Sleep Problems";
            sleepProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // feedingProblemsCheckBox
            // 
            feedingProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "FeedingProblems", true));
            feedingProblemsCheckBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            feedingProblemsCheckBox.Location = new Point(551, -849);
            feedingProblemsCheckBox.Name = "feedingProblemsCheckBox";
            feedingProblemsCheckBox.Size = new Size(212, 20);
            feedingProblemsCheckBox.TabIndex = 270;
            feedingProblemsCheckBox.Text = "Feeding Problems";
            feedingProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // chronicHealthProblemsDetailTextBox
            // 
            chronicHealthProblemsDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "ChronicHealthProblemsDetail",true));
            chronicHealthProblemsDetailTextBox.Location = new Point(239, -405);
        }
        }
    }
