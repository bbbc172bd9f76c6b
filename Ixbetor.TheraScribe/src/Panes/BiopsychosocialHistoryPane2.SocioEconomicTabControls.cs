/*
 * Continues the pane's designer setup: it finishes the injury and chronic-health layout items,
 * then builds the Socio-Economic tab and binds each editor to
 * biopsychosocialSocioEconomicHistoryBindingSource.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ixbetor.TheraScribe.BLL;
using FENRERA.Data;
using FENRERA.BLL;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FENRERA.Configuration;
using DevExpress.XtraRichEdit;

namespace Ixbetor.TheraScribe.Panes
{
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        /// <summary>
        /// It only sets properties on existing fields, so those controls must already be
        /// constructed before this runs.
        /// </summary>
        private void InitializeComponentPart17()
        {
            //
            // layoutControlItem250 - "Significant Injuries"
            //
            this.layoutControlItem250.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem250.Text = "Significant Injuries";
            this.layoutControlItem250.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem250.TextToControlDistance = 0;
            this.layoutControlItem250.TextVisible = false;

            this.layoutControlItem251.Control = this.significantInjuriesDetailTextBox;
            this.layoutControlItem251.CustomizationFormText = "Significant Injuries Detail";
            this.layoutControlItem251.Location = new System.Drawing.Point(225, 168);
            this.layoutControlItem251.Name = "layoutControlItem251";
            this.layoutControlItem251.Size = new System.Drawing.Size(530, 24);
            this.layoutControlItem251.Text = "Significant Injuries Detail";
            this.layoutControlItem251.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem251.TextToControlDistance = 0;
            this.layoutControlItem251.TextVisible = false;

            this.layoutControlItem252.Control = this.chronicHealthProblemsCheckBox;
            this.layoutControlItem252.CustomizationFormText = "Chronic Health Problems";
            this.layoutControlItem252.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem252.Name = "layoutControlItem252";
            this.layoutControlItem252.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem252.Text = "Chronic Health Problems";
            this.layoutControlItem252.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem252.TextToControlDistance = 0;
            this.layoutControlItem252.TextVisible = false;

            this.layoutControlItem253.Control = this.chronicHealthProblemsDetailTextBox;
            this.layoutControlItem253.CustomizationFormText = "Chronic Health Problems Detail";
            this.layoutControlItem253.Location = new System.Drawing.Point(225, 192);
            this.layoutControlItem253.Name = "layoutControlItem253";
            this.layoutControlItem253.Size = new System.Drawing.Size(530, 24);
            this.layoutControlItem253.Text = "Chronic Health Problems Detail";
            this.layoutControlItem253.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem253.TextToControlDistance = 0;
            this.layoutControlItem253.TextVisible = false;

            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.AutoScroll = true;
            this.xtraTabPage8.Controls.Add(this.layoutControl7);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage8.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage8.Text = "Socio-Economic";
            // 
            // layoutControl7
            // 
            this.layoutControl7.AllowCustomizationMenu = false;
            this.layoutControl7.Controls.Add(this.militaryWithIncidentDetailMemoEdit);
            this.layoutControl7.Controls.Add(this.legalDifficultyDescriptionMemoEdit);
            this.layoutControl7.Controls.Add(this.spiritualActivitiesDetailTextBox);
            this.layoutControl7.Controls.Add(this.spiritualActivitiesCheckBox);
            this.layoutControl7.Controls.Add(this.hobbiesCheckBox);
            this.layoutControl7.Controls.Add(this.formerlyActiveInCommunityCheckBox);
            this.layoutControl7.Controls.Add(this.activeInCommunityCheckBox);
            this.layoutControl7.Controls.Add(this.culturalIssuesToProblemMemoEdit);
            this.layoutControl7.Controls.Add(this.culturalIdentityMemoEdit);
            this.layoutControl7.Controls.Add(this.totalTimeServedTextBox);
            this.layoutControl7.Controls.Add(this.jailPrisonTimesTextBox);
            this.layoutControl7.Controls.Add(this.jailPrisonCheckBox);
            this.layoutControl7.Controls.Add(this.courtOrderedTreatmentCheckBox);
            this.layoutControl7.Controls.Add(this.arrestSubstanceRelatedCheckBox);
            this.layoutControl7.Controls.Add(this.arrestNonSubstanceCheckBox);
            this.layoutControl7.Controls.Add(this.onParoleProbationCheckBox);
            this.layoutControl7.Controls.Add(this.noLegalProblemsCheckBox);
            this.layoutControl7.Controls.Add(this.fiananceConflictsCheckBox);
            this.layoutControl7.Controls.Add(this.impulsiveSpendingCheckBox);
            this.layoutControl7.Controls.Add(this.povertyIncomeCheckBox);
            this.layoutControl7.Controls.Add(this.largeIndebtednessCheckBox);
            this.layoutControl7.Controls.Add(this.noFinancialProblemsCheckBox);
            this.layoutControl7.Controls.Add(this.militaryWithIncidentCheckBox);
            this.layoutControl7.Controls.Add(this.militaryNoIncidentCheckBox);
            this.layoutControl7.Controls.Add(this.militaryNeverCheckBox);
            this.layoutControl7.Controls.Add(this.disabledDetailTextBox);
            this.layoutControl7.Controls.Add(this.disabledCheckBox);
            this.layoutControl7.Controls.Add(this.unstableWorkHistoryCheckBox);
            this.layoutControl7.Controls.Add(this.supervisorConflictsCheckBox);
            this.layoutControl7.Controls.Add(this.coworkerConflictsCheckBox);
            this.layoutControl7.Controls.Add(this.unemployedCheckBox);
            this.layoutControl7.Controls.Add(this.employedDissatisfiedCheckBox);
            this.layoutControl7.Controls.Add(this.employedSatisfiedCheckBox);
            this.layoutControl7.Controls.Add(this.sexualAdditionalInformationTextBox);
            this.layoutControl7.Controls.Add(this.unsafeSexAgeEndTextBox);
            this.layoutControl7.Controls.Add(this.unsafeSexAgeStartTextBox);
            this.layoutControl7.Controls.Add(this.promiscuityAgeEndTextBox);
            this.layoutControl7.Controls.Add(this.promiscuityAgeStartTextBox);
            this.layoutControl7.Controls.Add(this.firstPregnancyFatherhoodAgeTextBox);
            this.layoutControl7.Controls.Add(this.firstSexExperienceAgeTextBox);
            this.layoutControl7.Controls.Add(this.sexuallyDisatisfiedCheckBox);
            this.layoutControl7.Controls.Add(this.sexuallySatisfiedCheckBox);
            this.layoutControl7.Controls.Add(this.sexuallyActiveCheckBox);
            this.layoutControl7.Controls.Add(this.bisexualCheckBox);
            this.layoutControl7.Controls.Add(this.homosexualCheckBox);
            this.layoutControl7.Controls.Add(this.heterosexualCheckBox);
            this.layoutControl7.Controls.Add(this.distantFromFamilyCheckBox);
            this.layoutControl7.Controls.Add(this.noFriendsCheckBox);
            this.layoutControl7.Controls.Add(this.substanceUseBasedFriendsCheckBox);
            this.layoutControl7.Controls.Add(this.fewFriendsCheckBox);
            this.layoutControl7.Controls.Add(this.supportiveNetworkCheckBox);
            this.layoutControl7.Controls.Add(this.livingCompanionsDysfunctionalCheckBox);
            this.layoutControl7.Controls.Add(this.housingDangerousCheckBox);
            this.layoutControl7.Controls.Add(this.dependentOnOthersHousingCheckBox);
            this.layoutControl7.Controls.Add(this.housingOvercrowdedCheckBox);
            this.layoutControl7.Controls.Add(this.homelessCheckBox);
            this.layoutControl7.Controls.Add(this.housingAdequateCheckBox);
            this.layoutControl7.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Location = new System.Drawing.Point(4, 4);
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl7.Root = this.layoutControlGroup51;
            this.layoutControl7.Size = new System.Drawing.Size(832, 450);
            this.layoutControl7.TabIndex = 2;
            this.layoutControl7.Text = "layoutControl7";
            // 
            // militaryWithIncidentDetailMemoEdit
            // 
            this.militaryWithIncidentDetailMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialSocioEconomicHistoryBindingSource, "MilitaryWithIncidentDetail", true));
            this.militaryWithIncidentDetailMemoEdit.Location = new System.Drawing.Point(513, -556);
            this.militaryWithIncidentDetailMemoEdit.Name = "militaryWithIncidentDetailMemoEdit";
            this.militaryWithIncidentDetailMemoEdit.Size = new System.Drawing.Size(292, 66);
            this.militaryWithIncidentDetailMemoEdit.StyleController = this.layoutControl7;
            this.militaryWithIncidentDetailMemoEdit.TabIndex = 527;
            // 
            // legalDifficultyDescriptionMemoEdit
            // 
            this.legalDifficultyDescriptionMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialSocioEconomicHistoryBindingSource, "LegalDifficultyDescription", true));
            this.legalDifficultyDescriptionMemoEdit.Location = new System.Drawing.Point(513, -257);
            this.legalDifficultyDescriptionMemoEdit.Name = "legalDifficultyDescriptionMemoEdit";
            this.legalDifficultyDescriptionMemoEdit.Size = new System.Drawing.Size(292, 73);
            this.legalDifficultyDescriptionMemoEdit.StyleController = this.layoutControl7;
            this.legalDifficultyDescriptionMemoEdit.TabIndex = 526;
            // 
            // spiritualActivitiesDetailTextBox
            // 
            this.spiritualActivitiesDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "SpiritualActivitiesDetail", true));
            this.spiritualActivitiesDetailTextBox.Location = new System.Drawing.Point(14, 420);
            this.spiritualActivitiesDetailTextBox.Name = "spiritualActivitiesDetailTextBox";
            this.spiritualActivitiesDetailTextBox.Size = new System.Drawing.Size(791, 20);
            this.spiritualActivitiesDetailTextBox.TabIndex = 403;
            // 
            // spiritualActivitiesCheckBox
            // 
            this.spiritualActivitiesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SpiritualActivities", true));
            this.spiritualActivitiesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spiritualActivitiesCheckBox.Location = new System.Drawing.Point(14, 378);
            this.spiritualActivitiesCheckBox.Name = "spiritualActivitiesCheckBox";
            this.spiritualActivitiesCheckBox.Size = new System.Drawing.Size(791, 20);
            this.spiritualActivitiesCheckBox.TabIndex = 402;
            this.spiritualActivitiesCheckBox.Text = "Currently Participate in Spiritual Activities";
            this.spiritualActivitiesCheckBox.UseVisualStyleBackColor = true;
            // 
            // hobbiesCheckBox
            // 
            this.hobbiesCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Hobbies", true));
            this.hobbiesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hobbiesCheckBox.Location = new System.Drawing.Point(14, 354);
            this.hobbiesCheckBox.Name = "hobbiesCheckBox";
            this.hobbiesCheckBox.Size = new System.Drawing.Size(791, 20);
            this.hobbiesCheckBox.TabIndex = 401;
            this.hobbiesCheckBox.Text = "Currently Engaged in Hobbies";
            this.hobbiesCheckBox.UseVisualStyleBackColor = true;
            // 
            // formerlyActiveInCommunityCheckBox
            // 
            this.formerlyActiveInCommunityCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "FormerlyActiveInCommunity", true));
            this.formerlyActiveInCommunityCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formerlyActiveInCommunityCheckBox.Location = new System.Drawing.Point(14, 330);
            this.formerlyActiveInCommunityCheckBox.Name = "formerlyActiveInCommunityCheckBox";
            this.formerlyActiveInCommunityCheckBox.Size = new System.Drawing.Size(791, 20);
            this.formerlyActiveInCommunityCheckBox.TabIndex = 400;
            this.formerlyActiveInCommunityCheckBox.Text = "Formerly Active in Community/Recreational Activities";
            this.formerlyActiveInCommunityCheckBox.UseVisualStyleBackColor = true;
            // 
            // activeInCommunityCheckBox
            // 
            this.activeInCommunityCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "ActiveInCommunity", true));
            this.activeInCommunityCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activeInCommunityCheckBox.Location = new System.Drawing.Point(14, 306);
            this.activeInCommunityCheckBox.Name = "activeInCommunityCheckBox";
            this.activeInCommunityCheckBox.Size = new System.Drawing.Size(791, 20);
            this.activeInCommunityCheckBox.TabIndex = 399;
            this.activeInCommunityCheckBox.Text = "Currently Active in Community/Recreational Activities";
            this.activeInCommunityCheckBox.UseVisualStyleBackColor = true;
            // 
            // culturalIssuesToProblemMemoEdit
            // 
            this.culturalIssuesToProblemMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialSocioEconomicHistoryBindingSource, "CulturalIssuesToProblem", true));
            this.culturalIssuesToProblemMemoEdit.Location = new System.Drawing.Point(14, 227);
            this.culturalIssuesToProblemMemoEdit.Name = "culturalIssuesToProblemMemoEdit";
            this.culturalIssuesToProblemMemoEdit.Size = new System.Drawing.Size(791, 75);
            this.culturalIssuesToProblemMemoEdit.StyleController = this.layoutControl7;
            this.culturalIssuesToProblemMemoEdit.TabIndex = 398;
            // 
            // culturalIdentityMemoEdit
            // 
            this.culturalIdentityMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialSocioEconomicHistoryBindingSource, "CulturalIdentity", true));
            this.culturalIdentityMemoEdit.Location = new System.Drawing.Point(14, 124);
            this.culturalIdentityMemoEdit.Name = "culturalIdentityMemoEdit";
            this.culturalIdentityMemoEdit.Size = new System.Drawing.Size(791, 78);
            this.culturalIdentityMemoEdit.StyleController = this.layoutControl7;
            this.culturalIdentityMemoEdit.TabIndex = 397;
            // 
            // totalTimeServedTextBox
            // 
            this.totalTimeServedTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "TotalTimeServed", true));
            this.totalTimeServedTextBox.Location = new System.Drawing.Point(624, -304);
            this.totalTimeServedTextBox.MaxLength = 100;
            this.totalTimeServedTextBox.Name = "totalTimeServedTextBox";
            this.totalTimeServedTextBox.Size = new System.Drawing.Size(181, 20);
            this.totalTimeServedTextBox.TabIndex = 395;
            // 
            // jailPrisonTimesTextBox
            // 
            this.jailPrisonTimesTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "JailPrisonTimes", true));
            this.jailPrisonTimesTextBox.Location = new System.Drawing.Point(671, -328);
            this.jailPrisonTimesTextBox.MaxLength = 50;
            this.jailPrisonTimesTextBox.Name = "jailPrisonTimesTextBox";
            this.jailPrisonTimesTextBox.Size = new System.Drawing.Size(81, 20);
            this.jailPrisonTimesTextBox.TabIndex = 394;
            // 
            // jailPrisonCheckBox
            // 
            this.jailPrisonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "JailPrison", true));
            this.jailPrisonCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jailPrisonCheckBox.Location = new System.Drawing.Point(513, -328);
            this.jailPrisonCheckBox.Name = "jailPrisonCheckBox";
            this.jailPrisonCheckBox.Size = new System.Drawing.Size(154, 20);
            this.jailPrisonCheckBox.TabIndex = 393;
            this.jailPrisonCheckBox.Text = "Jail/Prison";
            this.jailPrisonCheckBox.UseVisualStyleBackColor = true;
            // 
            // courtOrderedTreatmentCheckBox
            // 
            this.courtOrderedTreatmentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "CourtOrderedTreatment", true));
            this.courtOrderedTreatmentCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.courtOrderedTreatmentCheckBox.Location = new System.Drawing.Point(513, -352);
            this.courtOrderedTreatmentCheckBox.Name = "courtOrderedTreatmentCheckBox";
            this.courtOrderedTreatmentCheckBox.Size = new System.Drawing.Size(292, 20);
            this.courtOrderedTreatmentCheckBox.TabIndex = 392;
            this.courtOrderedTreatmentCheckBox.Text = "Court Ordered This Treatment";
            this.courtOrderedTreatmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // arrestSubstanceRelatedCheckBox
            // 
            this.arrestSubstanceRelatedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "ArrestSubstanceRelated", true));
            this.arrestSubstanceRelatedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrestSubstanceRelatedCheckBox.Location = new System.Drawing.Point(513, -376);
            this.arrestSubstanceRelatedCheckBox.Name = "arrestSubstanceRelatedCheckBox";
            this.arrestSubstanceRelatedCheckBox.Size = new System.Drawing.Size(292, 20);
            this.arrestSubstanceRelatedCheckBox.TabIndex = 391;
            this.arrestSubstanceRelatedCheckBox.Text = "Arrest(s) Substance-related";
            this.arrestSubstanceRelatedCheckBox.UseVisualStyleBackColor = true;
            // 
            // arrestNonSubstanceCheckBox
            // 
            this.arrestNonSubstanceCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "ArrestNonSubstance", true));
            this.arrestNonSubstanceCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.arrestNonSubstanceCheckBox.Location = new System.Drawing.Point(513, -400);
            this.arrestNonSubstanceCheckBox.Name = "arrestNonSubstanceCheckBox";
            this.arrestNonSubstanceCheckBox.Size = new System.Drawing.Size(292, 20);
            this.arrestNonSubstanceCheckBox.TabIndex = 390;
            this.arrestNonSubstanceCheckBox.Text = "Arrest(s) Not Substance-related";
            this.arrestNonSubstanceCheckBox.UseVisualStyleBackColor = true;
            // 
            // onParoleProbationCheckBox
            // 
            this.onParoleProbationCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "OnParoleProbation", true));
            this.onParoleProbationCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onParoleProbationCheckBox.Location = new System.Drawing.Point(513, -424);
            this.onParoleProbationCheckBox.Name = "onParoleProbationCheckBox";
            this.onParoleProbationCheckBox.Size = new System.Drawing.Size(292, 20);
            this.onParoleProbationCheckBox.TabIndex = 389;
            this.onParoleProbationCheckBox.Text = "Now on Parole/Probation";
            this.onParoleProbationCheckBox.UseVisualStyleBackColor = true;
            // 
            // noLegalProblemsCheckBox
            // 
            this.noLegalProblemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "NoLegalProblems", true));
            this.noLegalProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noLegalProblemsCheckBox.Location = new System.Drawing.Point(513, -448);
            this.noLegalProblemsCheckBox.Name = "noLegalProblemsCheckBox";
            this.noLegalProblemsCheckBox.Size = new System.Drawing.Size(292, 20);
            this.noLegalProblemsCheckBox.TabIndex = 388;
            this.noLegalProblemsCheckBox.Text = "No Legal Problems";
            this.noLegalProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // fiananceConflictsCheckBox
            // 
            this.fiananceConflictsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "FiananceConflicts", true));
            this.fiananceConflictsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fiananceConflictsCheckBox.Location = new System.Drawing.Point(274, -352);
            this.fiananceConflictsCheckBox.Name = "fiananceConflictsCheckBox";
            this.fiananceConflictsCheckBox.Size = new System.Drawing.Size(215, 20);
            this.fiananceConflictsCheckBox.TabIndex = 387;
            this.fiananceConflictsCheckBox.Text = "Relationship Conflicts Over Finances";
            this.fiananceConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // impulsiveSpendingCheckBox
            // 
            this.impulsiveSpendingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "ImpulsiveSpending", true));
            this.impulsiveSpendingCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.impulsiveSpendingCheckBox.Location = new System.Drawing.Point(274, -376);
            this.impulsiveSpendingCheckBox.Name = "impulsiveSpendingCheckBox";
            this.impulsiveSpendingCheckBox.Size = new System.Drawing.Size(215, 20);
            this.impulsiveSpendingCheckBox.TabIndex = 386;
            this.impulsiveSpendingCheckBox.Text = "Impulsive Spending";
            this.impulsiveSpendingCheckBox.UseVisualStyleBackColor = true;
            // 
            // povertyIncomeCheckBox
            // 
            this.povertyIncomeCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "PovertyIncome", true));
            this.povertyIncomeCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.povertyIncomeCheckBox.Location = new System.Drawing.Point(274, -400);
            this.povertyIncomeCheckBox.Name = "povertyIncomeCheckBox";
            this.povertyIncomeCheckBox.Size = new System.Drawing.Size(215, 20);
            this.povertyIncomeCheckBox.TabIndex = 385;
            this.povertyIncomeCheckBox.Text = "Poverty or Below-poverty Income";
            this.povertyIncomeCheckBox.UseVisualStyleBackColor = true;
            // 
            // largeIndebtednessCheckBox
            // 
            this.largeIndebtednessCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "LargeIndebtedness", true));
            this.largeIndebtednessCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.largeIndebtednessCheckBox.Location = new System.Drawing.Point(274, -424);
            this.largeIndebtednessCheckBox.Name = "largeIndebtednessCheckBox";
            this.largeIndebtednessCheckBox.Size = new System.Drawing.Size(215, 20);
            this.largeIndebtednessCheckBox.TabIndex = 384;
            this.largeIndebtednessCheckBox.Text = "Large Indebtedness";
            this.largeIndebtednessCheckBox.UseVisualStyleBackColor = true;
            // 
            // noFinancialProblemsCheckBox
            // 
            this.noFinancialProblemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "NoFinancialProblems", true));
            this.noFinancialProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noFinancialProblemsCheckBox.Location = new System.Drawing.Point(274, -448);
            this.noFinancialProblemsCheckBox.Name = "noFinancialProblemsCheckBox";
            this.noFinancialProblemsCheckBox.Size = new System.Drawing.Size(215, 20);
            this.noFinancialProblemsCheckBox.TabIndex = 383;
            this.noFinancialProblemsCheckBox.Text = "No Current Financial Problems";
            this.noFinancialProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // militaryWithIncidentCheckBox
            // 
            this.militaryWithIncidentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "MilitaryWithIncident", true));
            this.militaryWithIncidentCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.militaryWithIncidentCheckBox.Location = new System.Drawing.Point(513, -580);
            this.militaryWithIncidentCheckBox.Name = "militaryWithIncidentCheckBox";
            this.militaryWithIncidentCheckBox.Size = new System.Drawing.Size(292, 20);
            this.militaryWithIncidentCheckBox.TabIndex = 381;
            this.militaryWithIncidentCheckBox.Text = "Served in Military With Incident";
            this.militaryWithIncidentCheckBox.UseVisualStyleBackColor = true;
            // 
            // militaryNoIncidentCheckBox
            // 
            this.militaryNoIncidentCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "MilitaryNoIncident", true));
            this.militaryNoIncidentCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.militaryNoIncidentCheckBox.Location = new System.Drawing.Point(513, -604);
            this.militaryNoIncidentCheckBox.Name = "militaryNoIncidentCheckBox";
            this.militaryNoIncidentCheckBox.Size = new System.Drawing.Size(292, 20);
            this.militaryNoIncidentCheckBox.TabIndex = 380;
            this.militaryNoIncidentCheckBox.Text = "Served in Military - No Incident";
            this.militaryNoIncidentCheckBox.UseVisualStyleBackColor = true;
            // 
            // militaryNeverCheckBox
            // 
            this.militaryNeverCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "MilitaryNever", true));
            this.militaryNeverCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.militaryNeverCheckBox.Location = new System.Drawing.Point(513, -628);
            this.militaryNeverCheckBox.Name = "militaryNeverCheckBox";
            this.militaryNeverCheckBox.Size = new System.Drawing.Size(292, 20);
            this.militaryNeverCheckBox.TabIndex = 379;
            this.militaryNeverCheckBox.Text = "Never in Military";
            this.militaryNeverCheckBox.UseVisualStyleBackColor = true;
            // 
            // disabledDetailTextBox
            // 
            this.disabledDetailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "DisabledDetail", true));
            this.disabledDetailTextBox.Location = new System.Drawing.Point(116, -304);
            this.disabledDetailTextBox.Name = "disabledDetailTextBox";
            this.disabledDetailTextBox.Size = new System.Drawing.Size(134, 20);
            this.disabledDetailTextBox.TabIndex = 378;
            // 
            // disabledCheckBox
            // 
            this.disabledCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Disabled", true));
            this.disabledCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disabledCheckBox.Location = new System.Drawing.Point(14, -304);
            this.disabledCheckBox.Name = "disabledCheckBox";
            this.disabledCheckBox.Size = new System.Drawing.Size(98, 20);
            this.disabledCheckBox.TabIndex = 377;
            this.disabledCheckBox.Text = "Disabled";
            this.disabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // unstableWorkHistoryCheckBox
            // 
            this.unstableWorkHistoryCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "UnstableWorkHistory", true));
            this.unstableWorkHistoryCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unstableWorkHistoryCheckBox.Location = new System.Drawing.Point(14, -328);
            this.unstableWorkHistoryCheckBox.Name = "unstableWorkHistoryCheckBox";
            this.unstableWorkHistoryCheckBox.Size = new System.Drawing.Size(236, 20);
            this.unstableWorkHistoryCheckBox.TabIndex = 376;
            this.unstableWorkHistoryCheckBox.Text = "Unstable Work History";
            this.unstableWorkHistoryCheckBox.UseVisualStyleBackColor = true;
            // 
            // supervisorConflictsCheckBox
            // 
            this.supervisorConflictsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SupervisorConflicts", true));
            this.supervisorConflictsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supervisorConflictsCheckBox.Location = new System.Drawing.Point(14, -352);
            this.supervisorConflictsCheckBox.Name = "supervisorConflictsCheckBox";
            this.supervisorConflictsCheckBox.Size = new System.Drawing.Size(236, 20);
            this.supervisorConflictsCheckBox.TabIndex = 375;
            this.supervisorConflictsCheckBox.Text = "Supervisor  Conflicts";
            this.supervisorConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // coworkerConflictsCheckBox
            // 
            this.coworkerConflictsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "CoworkerConflicts", true));
            this.coworkerConflictsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.coworkerConflictsCheckBox.Location = new System.Drawing.Point(14, -376);
            this.coworkerConflictsCheckBox.Name = "coworkerConflictsCheckBox";
            this.coworkerConflictsCheckBox.Size = new System.Drawing.Size(236, 20);
            this.coworkerConflictsCheckBox.TabIndex = 374;
            this.coworkerConflictsCheckBox.Text = "Coworker Conflicts";
            this.coworkerConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // unemployedCheckBox
            // 
            this.unemployedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Unemployed", true));
            this.unemployedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unemployedCheckBox.Location = new System.Drawing.Point(14, -400);
            this.unemployedCheckBox.Name = "unemployedCheckBox";
            this.unemployedCheckBox.Size = new System.Drawing.Size(236, 20);
            this.unemployedCheckBox.TabIndex = 373;
            this.unemployedCheckBox.Text = "Unemployed";
            this.unemployedCheckBox.UseVisualStyleBackColor = true;
            // 
            // employedDissatisfiedCheckBox
            // 
            this.employedDissatisfiedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "EmployedDissatisfied", true));
            this.employedDissatisfiedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.employedDissatisfiedCheckBox.Location = new System.Drawing.Point(14, -424);
            this.employedDissatisfiedCheckBox.Name = "employedDissatisfiedCheckBox";
            this.employedDissatisfiedCheckBox.Size = new System.Drawing.Size(236, 20);
            this.employedDissatisfiedCheckBox.TabIndex = 372;
            this.employedDissatisfiedCheckBox.Text = "Employed but Dissatisfied";
            this.employedDissatisfiedCheckBox.UseVisualStyleBackColor = true;
            // 
            // employedSatisfiedCheckBox
            // 
            this.employedSatisfiedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "EmployedSatisfied", true));
            this.employedSatisfiedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.employedSatisfiedCheckBox.Location = new System.Drawing.Point(14, -448);
            this.employedSatisfiedCheckBox.Name = "employedSatisfiedCheckBox";
            this.employedSatisfiedCheckBox.Size = new System.Drawing.Size(236, 20);
            this.employedSatisfiedCheckBox.TabIndex = 371;
            this.employedSatisfiedCheckBox.Text = "Employed and Satisfied";
            this.employedSatisfiedCheckBox.UseVisualStyleBackColor = true;
            // 
            // sexualAdditionalInformationTextBox
            // 
            this.sexualAdditionalInformationTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "SexualAdditionalInformation", true));
            this.sexualAdditionalInformationTextBox.Location = new System.Drawing.Point(14, 44);
            this.sexualAdditionalInformationTextBox.Name = "sexualAdditionalInformationTextBox";
            this.sexualAdditionalInformationTextBox.Size = new System.Drawing.Size(791, 20);
            this.sexualAdditionalInformationTextBox.TabIndex = 370;
            // 
            // unsafeSexAgeEndTextBox
            // 
            this.unsafeSexAgeEndTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "UnsafeSexAgeEnd", true));
            this.unsafeSexAgeEndTextBox.Location = new System.Drawing.Point(272, 2);
            this.unsafeSexAgeEndTextBox.MaxLength = 50;
            this.unsafeSexAgeEndTextBox.Name = "unsafeSexAgeEndTextBox";
            this.unsafeSexAgeEndTextBox.Size = new System.Drawing.Size(65, 20);
            this.unsafeSexAgeEndTextBox.TabIndex = 369;
            // 
            // unsafeSexAgeStartTextBox
            // 
            this.unsafeSexAgeStartTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "UnsafeSexAgeStart", true));
            this.unsafeSexAgeStartTextBox.Location = new System.Drawing.Point(187, 2);
            this.unsafeSexAgeStartTextBox.MaxLength = 50;
            this.unsafeSexAgeStartTextBox.Name = "unsafeSexAgeStartTextBox";
            this.unsafeSexAgeStartTextBox.Size = new System.Drawing.Size(64, 20);
            this.unsafeSexAgeStartTextBox.TabIndex = 368;
            // 
            // promiscuityAgeEndTextBox
            // 
            this.promiscuityAgeEndTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "PromiscuityAgeEnd", true));
            this.promiscuityAgeEndTextBox.Location = new System.Drawing.Point(272, -22);
            this.promiscuityAgeEndTextBox.MaxLength = 50;
            this.promiscuityAgeEndTextBox.Name = "promiscuityAgeEndTextBox";
            this.promiscuityAgeEndTextBox.Size = new System.Drawing.Size(65, 20);
            this.promiscuityAgeEndTextBox.TabIndex = 366;
            // 
            // promiscuityAgeStartTextBox
            // 
            this.promiscuityAgeStartTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "PromiscuityAgeStart", true));
            this.promiscuityAgeStartTextBox.Location = new System.Drawing.Point(187, -22);
            this.promiscuityAgeStartTextBox.MaxLength = 50;
            this.promiscuityAgeStartTextBox.Name = "promiscuityAgeStartTextBox";
            this.promiscuityAgeStartTextBox.Size = new System.Drawing.Size(64, 20);
            this.promiscuityAgeStartTextBox.TabIndex = 365;
            // 
            // firstPregnancyFatherhoodAgeTextBox
            // 
            this.firstPregnancyFatherhoodAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "FirstPregnancyFatherhoodAge", true));
            this.firstPregnancyFatherhoodAgeTextBox.Location = new System.Drawing.Point(187, -46);
            this.firstPregnancyFatherhoodAgeTextBox.MaxLength = 50;
            this.firstPregnancyFatherhoodAgeTextBox.Name = "firstPregnancyFatherhoodAgeTextBox";
            this.firstPregnancyFatherhoodAgeTextBox.Size = new System.Drawing.Size(64, 20);
            this.firstPregnancyFatherhoodAgeTextBox.TabIndex = 363;
            // 
            // firstSexExperienceAgeTextBox
            // 
            this.firstSexExperienceAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSocioEconomicHistoryBindingSource, "FirstSexExperienceAge", true));
            this.firstSexExperienceAgeTextBox.Location = new System.Drawing.Point(187, -70);
            this.firstSexExperienceAgeTextBox.MaxLength = 50;
            this.firstSexExperienceAgeTextBox.Name = "firstSexExperienceAgeTextBox";
            this.firstSexExperienceAgeTextBox.Size = new System.Drawing.Size(64, 20);
            this.firstSexExperienceAgeTextBox.TabIndex = 361;
            // 
            // sexuallyDisatisfiedCheckBox
            // 
            this.sexuallyDisatisfiedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SexuallyDisatisfied", true));
            this.sexuallyDisatisfiedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sexuallyDisatisfiedCheckBox.Location = new System.Drawing.Point(271, -94);
            this.sexuallyDisatisfiedCheckBox.Name = "sexuallyDisatisfiedCheckBox";
            this.sexuallyDisatisfiedCheckBox.Size = new System.Drawing.Size(534, 20);
            this.sexuallyDisatisfiedCheckBox.TabIndex = 359;
            this.sexuallyDisatisfiedCheckBox.Text = "Currently Sexually Dissatisfied";
            this.sexuallyDisatisfiedCheckBox.UseVisualStyleBackColor = true;
            // 
            // sexuallySatisfiedCheckBox
            // 
            this.sexuallySatisfiedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SexuallySatisfied", true));
            this.sexuallySatisfiedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sexuallySatisfiedCheckBox.Location = new System.Drawing.Point(271, -118);
            this.sexuallySatisfiedCheckBox.Name = "sexuallySatisfiedCheckBox";
            this.sexuallySatisfiedCheckBox.Size = new System.Drawing.Size(534, 20);
            this.sexuallySatisfiedCheckBox.TabIndex = 358;
            this.sexuallySatisfiedCheckBox.Text = "Currently Sexually  Satisfied";
            this.sexuallySatisfiedCheckBox.UseVisualStyleBackColor = true;
            // 
            // sexuallyActiveCheckBox
            // 
            this.sexuallyActiveCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SexuallyActive", true));
            this.sexuallyActiveCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sexuallyActiveCheckBox.Location = new System.Drawing.Point(271, -142);
            this.sexuallyActiveCheckBox.Name = "sexuallyActiveCheckBox";
            this.sexuallyActiveCheckBox.Size = new System.Drawing.Size(534, 20);
            this.sexuallyActiveCheckBox.TabIndex = 357;
            this.sexuallyActiveCheckBox.Text = "Currently Sexually Active";
            this.sexuallyActiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // bisexualCheckBox
            // 
            this.bisexualCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Bisexual", true));
            this.bisexualCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bisexualCheckBox.Location = new System.Drawing.Point(14, -94);
            this.bisexualCheckBox.Name = "bisexualCheckBox";
            this.bisexualCheckBox.Size = new System.Drawing.Size(253, 20);
            this.bisexualCheckBox.TabIndex = 356;
            this.bisexualCheckBox.Text = "Bisexual Orientation";
            this.bisexualCheckBox.UseVisualStyleBackColor = true;
            // 
            // homosexualCheckBox
            // 
            this.homosexualCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Homosexual", true));
            this.homosexualCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.homosexualCheckBox.Location = new System.Drawing.Point(14, -118);
            this.homosexualCheckBox.Name = "homosexualCheckBox";
            this.homosexualCheckBox.Size = new System.Drawing.Size(253, 20);
            this.homosexualCheckBox.TabIndex = 355;
            this.homosexualCheckBox.Text = "Homosexual Orientation";
            this.homosexualCheckBox.UseVisualStyleBackColor = true;
            // 
            // heterosexualCheckBox
            // 
            this.heterosexualCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Heterosexual", true));
            this.heterosexualCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.heterosexualCheckBox.Location = new System.Drawing.Point(14, -142);
            this.heterosexualCheckBox.Name = "heterosexualCheckBox";
            this.heterosexualCheckBox.Size = new System.Drawing.Size(253, 20);
            this.heterosexualCheckBox.TabIndex = 354;
            this.heterosexualCheckBox.Text = "Heterosexual Orientation";
            this.heterosexualCheckBox.UseVisualStyleBackColor = true;
            // 
            // distantFromFamilyCheckBox
            // 
            this.distantFromFamilyCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "DistantFromFamily", true));
            this.distantFromFamilyCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.distantFromFamilyCheckBox.Location = new System.Drawing.Point(274, -534);
            this.distantFromFamilyCheckBox.Name = "distantFromFamilyCheckBox";
            this.distantFromFamilyCheckBox.Size = new System.Drawing.Size(215, 20);
            this.distantFromFamilyCheckBox.TabIndex = 353;
            this.distantFromFamilyCheckBox.Text = "Distant From Family of Origin";
            this.distantFromFamilyCheckBox.UseVisualStyleBackColor = true;
            // 
            // noFriendsCheckBox
            // 
            this.noFriendsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "NoFriends", true));
            this.noFriendsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noFriendsCheckBox.Location = new System.Drawing.Point(274, -558);
            this.noFriendsCheckBox.Name = "noFriendsCheckBox";
            this.noFriendsCheckBox.Size = new System.Drawing.Size(215, 20);
            this.noFriendsCheckBox.TabIndex = 352;
            this.noFriendsCheckBox.Text = "No Friends";
            this.noFriendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // substanceUseBasedFriendsCheckBox
            // 
            this.substanceUseBasedFriendsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SubstanceUseBasedFriends", true));
            this.substanceUseBasedFriendsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseBasedFriendsCheckBox.Location = new System.Drawing.Point(274, -582);
            this.substanceUseBasedFriendsCheckBox.Name = "substanceUseBasedFriendsCheckBox";
            this.substanceUseBasedFriendsCheckBox.Size = new System.Drawing.Size(215, 20);
            this.substanceUseBasedFriendsCheckBox.TabIndex = 351;
            this.substanceUseBasedFriendsCheckBox.Text = "Substance-use-based  Friends";
            this.substanceUseBasedFriendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // fewFriendsCheckBox
            // 
            this.fewFriendsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "FewFriends", true));
            this.fewFriendsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fewFriendsCheckBox.Location = new System.Drawing.Point(274, -606);
            this.fewFriendsCheckBox.Name = "fewFriendsCheckBox";
            this.fewFriendsCheckBox.Size = new System.Drawing.Size(215, 20);
            this.fewFriendsCheckBox.TabIndex = 350;
            this.fewFriendsCheckBox.Text = "Few Friends";
            this.fewFriendsCheckBox.UseVisualStyleBackColor = true;
            // 
            // supportiveNetworkCheckBox
            // 
            this.supportiveNetworkCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "SupportiveNetwork", true));
            this.supportiveNetworkCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supportiveNetworkCheckBox.Location = new System.Drawing.Point(274, -630);
            this.supportiveNetworkCheckBox.Name = "supportiveNetworkCheckBox";
            this.supportiveNetworkCheckBox.Size = new System.Drawing.Size(215, 20);
            this.supportiveNetworkCheckBox.TabIndex = 349;
            this.supportiveNetworkCheckBox.Text = "Supportive  Network";
            this.supportiveNetworkCheckBox.UseVisualStyleBackColor = true;
            // 
            // livingCompanionsDysfunctionalCheckBox
            // 
            this.livingCompanionsDysfunctionalCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "LivingCompanionsDysfunctional", true));
            this.livingCompanionsDysfunctionalCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.livingCompanionsDysfunctionalCheckBox.Location = new System.Drawing.Point(14, -510);
            this.livingCompanionsDysfunctionalCheckBox.Name = "livingCompanionsDysfunctionalCheckBox";
            this.livingCompanionsDysfunctionalCheckBox.Size = new System.Drawing.Size(236, 20);
            this.livingCompanionsDysfunctionalCheckBox.TabIndex = 348;
            this.livingCompanionsDysfunctionalCheckBox.Text = "Living Companions Dysfunctional";
            this.livingCompanionsDysfunctionalCheckBox.UseVisualStyleBackColor = true;
            // 
            // housingDangerousCheckBox
            // 
            this.housingDangerousCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "HousingDangerous", true));
            this.housingDangerousCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingDangerousCheckBox.Location = new System.Drawing.Point(14, -534);
            this.housingDangerousCheckBox.Name = "housingDangerousCheckBox";
            this.housingDangerousCheckBox.Size = new System.Drawing.Size(236, 20);
            this.housingDangerousCheckBox.TabIndex = 347;
            this.housingDangerousCheckBox.Text = "Housing Dangerous/Deteriorating";
            this.housingDangerousCheckBox.UseVisualStyleBackColor = true;
            // 
            // dependentOnOthersHousingCheckBox
            // 
            this.dependentOnOthersHousingCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "DependentOnOthersHousing", true));
            this.dependentOnOthersHousingCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dependentOnOthersHousingCheckBox.Location = new System.Drawing.Point(14, -558);
            this.dependentOnOthersHousingCheckBox.Name = "dependentOnOthersHousingCheckBox";
            this.dependentOnOthersHousingCheckBox.Size = new System.Drawing.Size(236, 20);
            this.dependentOnOthersHousingCheckBox.TabIndex = 346;
            this.dependentOnOthersHousingCheckBox.Text = "Dependent on Others for Housing";
            this.dependentOnOthersHousingCheckBox.UseVisualStyleBackColor = true;
            // 
            // housingOvercrowdedCheckBox
            // 
            this.housingOvercrowdedCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "HousingOvercrowded", true));
            this.housingOvercrowdedCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingOvercrowdedCheckBox.Location = new System.Drawing.Point(14, -582);
            this.housingOvercrowdedCheckBox.Name = "housingOvercrowdedCheckBox";
            this.housingOvercrowdedCheckBox.Size = new System.Drawing.Size(236, 20);
            this.housingOvercrowdedCheckBox.TabIndex = 345;
            this.housingOvercrowdedCheckBox.Text = "Housing Overcrowded";
            this.housingOvercrowdedCheckBox.UseVisualStyleBackColor = true;
            // 
            // homelessCheckBox
            // 
            this.homelessCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "Homeless", true));
            this.homelessCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.homelessCheckBox.Location = new System.Drawing.Point(14, -606);
            this.homelessCheckBox.Name = "homelessCheckBox";
            this.homelessCheckBox.Size = new System.Drawing.Size(236, 20);
            this.homelessCheckBox.TabIndex = 344;
            this.homelessCheckBox.Text = "Homeless";
            this.homelessCheckBox.UseVisualStyleBackColor = true;
            // 
            // housingAdequateCheckBox
            // 
            this.housingAdequateCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSocioEconomicHistoryBindingSource, "HousingAdequate", true));
            this.housingAdequateCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.housingAdequateCheckBox.Location = new System.Drawing.Point(14, -630);
            this.housingAdequateCheckBox.Name = "housingAdequateCheckBox";
            this.housingAdequateCheckBox.Size = new System.Drawing.Size(236, 20);
            this.housingAdequateCheckBox.TabIndex = 343;
            this.housingAdequateCheckBox.Text = "Housing  Adequate";
            this.housingAdequateCheckBox.UseVisualStyleBackColor = true;
            // 
            // layoutControlGroup51
            // 
            this.layoutControlGroup51.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup51.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup51.GroupBordersVisible = false;
            this.layoutControlGroup51.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup61});
            this.layoutControlGroup51.Location = new System.Drawing.Point(0, -657);
            this.layoutControlGroup51.Name = "layoutControlGroup1";
            this.layoutControlGroup51.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup51.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup51.Size = new System.Drawing.Size(815, 1107);
            this.layoutControlGroup51.Text = "layoutControlGroup1";
            this.layoutControlGroup51.TextVisible = false;
            // 
            // layoutControlGroup61
            // 
            this.layoutControlGroup61.CustomizationFormText = "SOCIO-ECONOMIC HISTORY";
            this.layoutControlGroup61.GroupBordersVisible = false;
            this.layoutControlGroup61.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup62,
            this.layoutControlGroup63,
            this.layoutControlGroup65,
            this.layoutControlGroup67,
            this.layoutControlGroup68,
            this.layoutControlGroup66,
            this.layoutControlGroup64,
            this.layoutControlGroup69});
            this.layoutControlGroup61.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup61.Name = "layoutControlGroup61";
            this.layoutControlGroup61.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup61.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup61.Size = new System.Drawing.Size(815, 1107);
            this.layoutControlGroup61.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 9, 2);
            this.layoutControlGroup61.Text = "SOCIO-ECONOMIC HISTORY";
            // 
            // layoutControlGroup62
            // 
            this.layoutControlGroup62.CustomizationFormText = "Living Situation";
            this.layoutControlGroup62.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem327,
            this.layoutControlItem329,
            this.layoutControlItem328,
            this.layoutControlItem330,
            this.layoutControlItem331,
            this.layoutControlItem332});
            this.layoutControlGroup62.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup62.Name = "layoutControlGroup62";
            this.layoutControlGroup62.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup62.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup62.Size = new System.Drawing.Size(260, 177);
            this.layoutControlGroup62.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlGroup62.Text = "Living Situation";
            // 
            // layoutControlItem327
            // 
            this.layoutControlItem327.Control = this.housingAdequateCheckBox;
            this.layoutControlItem327.CustomizationFormText = "Housing Adequate";
            this.layoutControlItem327.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem327.Name = "layoutControlItem327";
            this.layoutControlItem327.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem327.Text = "Housing Adequate";
            this.layoutControlItem327.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem327.TextToControlDistance = 0;
            this.layoutControlItem327.TextVisible = false;
            // 
            // layoutControlItem329
            // 
            this.layoutControlItem329.Control = this.housingOvercrowdedCheckBox;
            this.layoutControlItem329.CustomizationFormText = "Housing Overcrowded";
            this.layoutControlItem329.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem329.Name = "layoutControlItem329";
            this.layoutControlItem329.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem329.Text = "Housing Overcrowded";
            this.layoutControlItem329.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem329.TextToControlDistance = 0;
            this.layoutControlItem329.TextVisible = false;
        }
    }
}
