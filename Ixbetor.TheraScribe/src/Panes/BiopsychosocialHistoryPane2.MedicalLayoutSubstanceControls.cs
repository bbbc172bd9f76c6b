/*
 * Lays out the medical history fields, then builds the Substance Use tab. It fills that tab's
 * layout control and binds each substance field, by column name, to the substance abuse binding
 * source.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraLayout.Customization;

using FENRERA.Data;

#endregion

using Ixbetor.TheraScribe.Controls;
using System.ComponentModel.Design;

namespace Ixbetor.TheraScribe.Panes
{
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        #region Private Instance Methods

        #region Intialized Components

        /// <summary>
        /// Only assigns properties, so every field it touches must already be constructed, or a
        /// NullReferenceException follows.
        /// </summary>
        private void InitializeComponentPart8()
        {
            this.layoutControlItem138.TextToControlDistance = 5;
            this.layoutControlItem110.Control = this.label1;
            this.layoutControlItem110.CustomizationFormText = "layoutControlItem110";
            this.layoutControlItem110.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem110.Name = "layoutControlItem110";
            this.layoutControlItem110.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem110.Size = new System.Drawing.Size(693, 30);
            this.layoutControlItem110.Text = "layoutControlItem110";
            this.layoutControlItem110.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem110.TextToControlDistance = 0;
            this.layoutControlItem110.TextVisible = false;
            this.layoutControlItem139.Control = this.medicalHistoryPrimaryCarePhysicianTextBox;
            this.layoutControlItem139.CustomizationFormText = "Name";
            this.layoutControlItem139.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem139.Name = "layoutControlItem139";
            this.layoutControlItem139.Size = new System.Drawing.Size(431, 24);
            this.layoutControlItem139.Text = "Name";
            this.layoutControlItem139.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem139.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem139.TextToControlDistance = 5;
            this.layoutControlItem140.Control = this.medicalHistoryPrimaryCarePhoneTextBox;
            this.layoutControlItem140.CustomizationFormText = "Phone";
            this.layoutControlItem140.Location = new System.Drawing.Point(431, 78);
            this.layoutControlItem140.Name = "layoutControlItem140";
            this.layoutControlItem140.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem140.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItem140.Text = "Phone";
            this.layoutControlItem140.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem140.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem140.TextToControlDistance = 5;
            this.layoutControlItem143.Control = this.medicalHistoryPsychiatristTextBox;
            this.layoutControlItem143.CustomizationFormText = "Name";
            this.layoutControlItem143.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItem143.Name = "layoutControlItem143";
            this.layoutControlItem143.Size = new System.Drawing.Size(430, 24);
            this.layoutControlItem143.Text = "Name";
            this.layoutControlItem143.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem143.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem143.TextToControlDistance = 5;
            this.layoutControlItem141.Control = this.label2;
            this.layoutControlItem141.CustomizationFormText = "layoutControlItem141";
            this.layoutControlItem141.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItem141.Name = "layoutControlItem141";
            this.layoutControlItem141.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem141.Size = new System.Drawing.Size(693, 30);
            this.layoutControlItem141.Text = "layoutControlItem141";
            this.layoutControlItem141.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem141.TextToControlDistance = 0;
            this.layoutControlItem141.TextVisible = false;
            this.layoutControlItem144.Control = this.medicalHistoryPsychiatristPhoneTextBox;
            this.layoutControlItem144.CustomizationFormText = "Phone";
            this.layoutControlItem144.Location = new System.Drawing.Point(430, 132);
            this.layoutControlItem144.Name = "layoutControlItem144";
            this.layoutControlItem144.Size = new System.Drawing.Size(263, 24);
            this.layoutControlItem144.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItem144.Text = "Phone";
            this.layoutControlItem144.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem144.TextSize = new System.Drawing.Size(30, 13);
            this.layoutControlItem144.TextToControlDistance = 5;
            this.layoutControlItem433.Control = this.gridContainer2;
            this.layoutControlItem433.CustomizationFormText = "Describe any serious hospitalization or accidents";
            this.layoutControlItem433.Location = new System.Drawing.Point(0, 721);
            this.layoutControlItem433.MinSize = new System.Drawing.Size(336, 153);
            this.layoutControlItem433.Name = "layoutControlItem433";
            this.layoutControlItem433.Size = new System.Drawing.Size(804, 153);
            this.layoutControlItem433.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem433.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem433.Text = "Describe any serious hospitalization or accidents";
            this.layoutControlItem433.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem433.TextSize = new System.Drawing.Size(409, 13);
            this.layoutControlItem433.TextToControlDistance = 5;
            this.layoutControlItem434.Control = this.labResultGridContainer;
            this.layoutControlItem434.CustomizationFormText = "List any abnormal lab test results";
            this.layoutControlItem434.Location = new System.Drawing.Point(0, 874);
            this.layoutControlItem434.MinSize = new System.Drawing.Size(336, 125);
            this.layoutControlItem434.Name = "layoutControlItem434";
            this.layoutControlItem434.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem434.Size = new System.Drawing.Size(804, 125);
            this.layoutControlItem434.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem434.Text = "List any abnormal lab test results";
            this.layoutControlItem434.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem434.TextSize = new System.Drawing.Size(409, 13);
            this.layoutControlItem434.TextToControlDistance = 5;
            this.emptySpaceItem66.AllowHotTrack = false;
            this.emptySpaceItem66.CustomizationFormText = "emptySpaceItem66";
            this.emptySpaceItem66.Location = new System.Drawing.Point(804, 0);
            this.emptySpaceItem66.Name = "emptySpaceItem66";
            this.emptySpaceItem66.Size = new System.Drawing.Size(11, 999);
            this.emptySpaceItem66.Text = "emptySpaceItem66";
            this.emptySpaceItem66.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem71.AllowHotTrack = false;
            this.emptySpaceItem71.CustomizationFormText = "emptySpaceItem71";
            this.emptySpaceItem71.Location = new System.Drawing.Point(693, 0);
            this.emptySpaceItem71.Name = "emptySpaceItem71";
            this.emptySpaceItem71.Size = new System.Drawing.Size(111, 721);
            this.emptySpaceItem71.Text = "emptySpaceItem71";
            this.emptySpaceItem71.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem137.Control = this.medicalHistoryCurrentPhysicalHealthDetailTextBox;
            this.layoutControlItem137.CustomizationFormText = "Medical History Current Physical Health Detail";
            this.layoutControlItem137.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem137.Name = "layoutControlItem137";
            this.layoutControlItem137.Size = new System.Drawing.Size(693, 24);
            this.layoutControlItem137.Text = "Details of Health Condition";
            this.layoutControlItem137.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem137.TextSize = new System.Drawing.Size(127, 13);
            this.layoutControlItem137.TextToControlDistance = 5;
            this.layoutControlItem146.Control = this.medicalHistoryCurrentMedicationsMemoEdit;
            this.layoutControlItem146.CustomizationFormText = "List Any Non-Psychiatric Medications Currently Being Taken (give dosage and reason" +
                ")";
            this.layoutControlItem146.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem146.MinSize = new System.Drawing.Size(336, 158);
            this.layoutControlItem146.Name = "layoutControlItem146";
            this.layoutControlItem146.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 5);
            this.layoutControlItem146.Size = new System.Drawing.Size(470, 158);
            this.layoutControlItem146.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem146.Text = "List Any Non-Psychiatric Medications Currently Being Taken (give dosage and reason" +
                ")";
            this.layoutControlItem146.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem146.TextSize = new System.Drawing.Size(409, 13);
            this.layoutControlItem146.TextToControlDistance = 5;
            this.layoutControlGroup34.CustomizationFormText = "Is There a History of Any of the Following in the Family";
            this.layoutControlGroup34.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem161,
            this.layoutControlItem162,
            this.layoutControlItem149,
            this.layoutControlItem148,
            this.layoutControlItem145,
            this.layoutControlItem155,
            this.layoutControlItem154,
            this.layoutControlItem156,
            this.layoutControlItem157,
            this.layoutControlItem150,
            this.layoutControlItem151,
            this.layoutControlItem152,
            this.layoutControlItem153,
            this.layoutControlItem159,
            this.layoutControlItem158,
            this.layoutControlItem160});
            this.layoutControlGroup34.Location = new System.Drawing.Point(0, 439);
            this.layoutControlGroup34.Name = "layoutControlGroup34";
            this.layoutControlGroup34.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup34.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 5, 10, 5);
            this.layoutControlGroup34.Size = new System.Drawing.Size(693, 282);
            this.layoutControlGroup34.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 2, 0, 2);
            this.layoutControlGroup34.Text = "Is There a History of Any of the Following in the Family";
            this.layoutControlItem161.Control = this.medicalHistoryOtherCheckBox;
            this.layoutControlItem161.CustomizationFormText = "Medical History Other";
            this.layoutControlItem161.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem161.Name = "layoutControlItem161";
            this.layoutControlItem161.Size = new System.Drawing.Size(684, 24);
            this.layoutControlItem161.Text = "Medical History Other";
            this.layoutControlItem161.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem161.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem161.TextToControlDistance = 0;
            this.layoutControlItem161.TextVisible = false;
            this.layoutControlItem162.Control = this.medicalHistoryOtherDetailMemoEdit;
            this.layoutControlItem162.CustomizationFormText = "Medical History Other Detail";
            this.layoutControlItem162.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem162.MinSize = new System.Drawing.Size(37, 100);
            this.layoutControlItem162.Name = "layoutControlItem162";
            this.layoutControlItem162.Padding = new DevExpress.XtraLayout.Utils.Padding(25, 2, 2, 2);
            this.layoutControlItem162.Size = new System.Drawing.Size(684, 100);
            this.layoutControlItem162.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem162.Text = "Medical History Other Detail";
            this.layoutControlItem162.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem162.TextToControlDistance = 0;
            this.layoutControlItem162.TextVisible = false;
            this.layoutControlItem149.Control = this.medicalHistoryEmotionalProblemsCheckBox;
            this.layoutControlItem149.CustomizationFormText = "Medical History Emotional Problems";
            this.layoutControlItem149.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem149.Name = "layoutControlItem149";
            this.layoutControlItem149.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem149.Text = "Medical History Emotional Problems";
            this.layoutControlItem149.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem149.TextToControlDistance = 0;
            this.layoutControlItem149.TextVisible = false;
            this.layoutControlItem148.Control = this.medicalHistoryBirthDefectsCheckBox;
            this.layoutControlItem148.CustomizationFormText = "Medical History Birth Defects";
            this.layoutControlItem148.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem148.Name = "layoutControlItem148";
            this.layoutControlItem148.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem148.Text = "Medical History Birth Defects";
            this.layoutControlItem148.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem148.TextToControlDistance = 0;
            this.layoutControlItem148.TextVisible = false;
            this.layoutControlItem145.Control = this.medicalHistoryTuberculosisCheckBox;
            this.layoutControlItem145.CustomizationFormText = "Medical History Tuberculosis";
            this.layoutControlItem145.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem145.Name = "layoutControlItem145";
            this.layoutControlItem145.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem145.Text = "Medical History Tuberculosis";
            this.layoutControlItem145.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem145.TextToControlDistance = 0;
            this.layoutControlItem145.TextVisible = false;
            this.layoutControlItem155.Control = this.medicalHistoryHighBloodPressureCheckBox;
            this.layoutControlItem155.CustomizationFormText = "Medical History High Blood Pressure";
            this.layoutControlItem155.Location = new System.Drawing.Point(420, 24);
            this.layoutControlItem155.Name = "layoutControlItem155";
            this.layoutControlItem155.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem155.Text = "Medical History High Blood Pressure";
            this.layoutControlItem155.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem155.TextToControlDistance = 0;
            this.layoutControlItem155.TextVisible = false;
            this.layoutControlItem154.Control = this.medicalHistoryHeartDiseaseCheckBox;
            this.layoutControlItem154.CustomizationFormText = "Medical History Heart Disease";
            this.layoutControlItem154.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem154.Name = "layoutControlItem154";
            this.layoutControlItem154.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem154.Text = "Medical History Heart Disease";
            this.layoutControlItem154.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem154.TextToControlDistance = 0;
            this.layoutControlItem154.TextVisible = false;
            this.layoutControlItem156.Control = this.medicalHistoryAlcoholismCheckBox;
            this.layoutControlItem156.CustomizationFormText = "Medical History Alcoholism";
            this.layoutControlItem156.Location = new System.Drawing.Point(420, 48);
            this.layoutControlItem156.Name = "layoutControlItem156";
            this.layoutControlItem156.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem156.Text = "Medical History Alcoholism";
            this.layoutControlItem156.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem156.TextToControlDistance = 0;
            this.layoutControlItem156.TextVisible = false;
            this.layoutControlItem157.Control = this.medicalHistoryDrugAbuseCheckBox;
            this.layoutControlItem157.CustomizationFormText = "Medical History Drug Abuse";
            this.layoutControlItem157.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem157.Name = "layoutControlItem157";
            this.layoutControlItem157.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem157.Text = "Medical History Drug Abuse";
            this.layoutControlItem157.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem157.TextToControlDistance = 0;
            this.layoutControlItem157.TextVisible = false;
            this.layoutControlItem150.Control = this.medicalHistoryBehaviorProblemsCheckBox;
            this.layoutControlItem150.CustomizationFormText = "Medical History Behavior Problems";
            this.layoutControlItem150.Location = new System.Drawing.Point(209, 0);
            this.layoutControlItem150.Name = "layoutControlItem150";
            this.layoutControlItem150.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem150.Text = "Medical History Behavior Problems";
            this.layoutControlItem150.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem150.TextToControlDistance = 0;
            this.layoutControlItem150.TextVisible = false;
            this.layoutControlItem151.Control = this.medicalHistoryThyroidProblemsCheckBox;
            this.layoutControlItem151.CustomizationFormText = "Medical History Thyroid Problems";
            this.layoutControlItem151.Location = new System.Drawing.Point(209, 24);
            this.layoutControlItem151.Name = "layoutControlItem151";
            this.layoutControlItem151.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem151.Text = "Medical History Thyroid Problems";
            this.layoutControlItem151.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem151.TextToControlDistance = 0;
            this.layoutControlItem151.TextVisible = false;
            this.layoutControlItem152.Control = this.medicalHistoryCancerCheckBox;
            this.layoutControlItem152.CustomizationFormText = "Medical History Cancer";
            this.layoutControlItem152.Location = new System.Drawing.Point(209, 48);
            this.layoutControlItem152.Name = "layoutControlItem152";
            this.layoutControlItem152.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem152.Text = "Medical History Cancer";
            this.layoutControlItem152.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem152.TextToControlDistance = 0;
            this.layoutControlItem152.TextVisible = false;
            this.layoutControlItem153.Control = this.medicalHistoryMentalRetardationCheckBox;
            this.layoutControlItem153.CustomizationFormText = "Medical History Mental Retardation";
            this.layoutControlItem153.Location = new System.Drawing.Point(208, 72);
            this.layoutControlItem153.Name = "layoutControlItem153";
            this.layoutControlItem153.Size = new System.Drawing.Size(212, 24);
            this.layoutControlItem153.Text = "Medical History Mental Retardation";
            this.layoutControlItem153.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem153.TextToControlDistance = 0;
            this.layoutControlItem153.TextVisible = false;
            this.layoutControlItem159.Control = this.medicalHistoryAlzheimersDementiaCheckBox;
            this.layoutControlItem159.CustomizationFormText = "Medical History Alzheimers Dementia";
            this.layoutControlItem159.Location = new System.Drawing.Point(420, 72);
            this.layoutControlItem159.Name = "layoutControlItem159";
            this.layoutControlItem159.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem159.Text = "Medical History Alzheimers Dementia";
            this.layoutControlItem159.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem159.TextToControlDistance = 0;
            this.layoutControlItem159.TextVisible = false;
            this.layoutControlItem158.Control = this.medicalHistoryDiabetesCheckBox;
            this.layoutControlItem158.CustomizationFormText = "Medical History Diabetes";
            this.layoutControlItem158.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem158.Name = "layoutControlItem158";
            this.layoutControlItem158.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem158.Text = "Medical History Diabetes";
            this.layoutControlItem158.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem158.TextToControlDistance = 0;
            this.layoutControlItem158.TextVisible = false;
            this.layoutControlItem160.Control = this.medicalHistoryStrokeCheckBox;
            this.layoutControlItem160.CustomizationFormText = "Medical History Stroke";
            this.layoutControlItem160.Location = new System.Drawing.Point(208, 96);
            this.layoutControlItem160.Name = "layoutControlItem160";
            this.layoutControlItem160.Size = new System.Drawing.Size(476, 24);
            this.layoutControlItem160.Text = "Medical History Stroke";
            this.layoutControlItem160.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem160.TextToControlDistance = 0;
            this.layoutControlItem160.TextVisible = false;
            this.layoutControlItem147.Control = this.medicalHistoryKnownAllergiesMemoEdit;
            this.layoutControlItem147.CustomizationFormText = "List Any Known Allergies";
            this.layoutControlItem147.Location = new System.Drawing.Point(0, 314);
            this.layoutControlItem147.MinSize = new System.Drawing.Size(235, 125);
            this.layoutControlItem147.Name = "layoutControlItem147";
            this.layoutControlItem147.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem147.Size = new System.Drawing.Size(470, 125);
            this.layoutControlItem147.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem147.Text = "List Any Known Allergies";
            this.layoutControlItem147.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem147.TextSize = new System.Drawing.Size(409, 13);
            this.layoutControlItem147.TextToControlDistance = 5;
            this.emptySpaceItem21.AllowHotTrack = false;
            this.emptySpaceItem21.CustomizationFormText = "emptySpaceItem21";
            this.emptySpaceItem21.Location = new System.Drawing.Point(470, 156);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(223, 283);
            this.emptySpaceItem21.Text = "emptySpaceItem21";
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);

            //
            // xtraTabPage6
            //
            this.xtraTabPage6.AutoScroll = true;
            this.xtraTabPage6.Controls.Add(this.layoutControl5);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage6.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage6.Text = "Substance Use";
            //
            // layoutControl5
            //
            this.layoutControl5.AllowCustomizationMenu = false;
            this.layoutControl5.Controls.Add(this.opioidsAmountTextBox);
            this.layoutControl5.Controls.Add(this.opioidsFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.opioidsCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.opioidsLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.opioidsFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOpioidsCheckBox);
            this.layoutControl5.Controls.Add(this.checkBox1);
            this.layoutControl5.Controls.Add(this.otherAmountTextBox);
            this.layoutControl5.Controls.Add(this.prescriptionAmountTextBox);
            this.layoutControl5.Controls.Add(this.pCPAmountTextBox);
            this.layoutControl5.Controls.Add(this.marijuanaHashishAmountTextBox);
            this.layoutControl5.Controls.Add(this.inhalantsAmountTextBox);
            this.layoutControl5.Controls.Add(this.hallucinogensAmountTextBox);
            this.layoutControl5.Controls.Add(this.crackCocaineAmountTextBox);
            this.layoutControl5.Controls.Add(this.cocaineAmountTextBox);
            this.layoutControl5.Controls.Add(this.otherFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.prescriptionFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.pCPFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.marijuanaHashishFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.inhalantsFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.hallucinogensFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.crackCocaineFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.cocaineFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.inhalantsCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.otherCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.prescriptionCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.pCPCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.marijuanaHashishCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.hallucinogensCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.crackCocaineCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.cocaineCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.otherLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.prescriptionLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.pCPLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.marijuanaHashishLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.inhalantsLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.hallucinogensLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.crackCocaineLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.cocaineLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.otherFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.prescriptionFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.pCPFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.marijuanaHashishFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.inhalantsFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.hallucinogensFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.crackCocaineFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.cocaineFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.barbituratesOwnersAmountTextBox);
            this.layoutControl5.Controls.Add(this.barbituratesOwnersFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.barbituratesOwnersCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.barbituratesOwnersLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.barbituratesOwnersFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.labelControl8);
            this.layoutControl5.Controls.Add(this.labelControl7);
            this.layoutControl5.Controls.Add(this.labelControl6);
            this.layoutControl5.Controls.Add(this.labelControl5);
            this.layoutControl5.Controls.Add(this.labelControl4);
            this.layoutControl5.Controls.Add(this.amphetaminesSpeedAmountTextBox);
            this.layoutControl5.Controls.Add(this.amphetaminesSpeedFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.amphetaminesSpeedCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.amphetaminesSpeedLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.amphetaminesSpeedFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.alcoholAmountTextBox);
            this.layoutControl5.Controls.Add(this.alcoholFrequencyTextBox);
            this.layoutControl5.Controls.Add(this.alcoholCurrentUseCheckBox);
            this.layoutControl5.Controls.Add(this.alcoholLastUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.alcoholFirstUseAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherConsequenceDetailTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherConsequenceCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseArrestsCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseJobLossCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseBingesCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseRelationshipConflictsCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSuicideImpulseCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseAssultsCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSleepDisturbanceCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseLossOfControlCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseToleranceCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseMedicalCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseWithdrawalCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseOverdoseCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseBlackoutsCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSeizuresCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseHangoversCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUsePrescriptionDetailTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherSubstanceDetailTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherSubstanceCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUsePrescriptionCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUsePCPCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseMarijuanaCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseInhalantsCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseHallucinogensCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseCocainCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseBarbituratesCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseAmphetaminesCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseCrackCocainCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseAlcoholCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherTreatmentDetailTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherTreatmentAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherTreatmentCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseStoppedSelfAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseStoppedSelfCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUse12StepAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUse12StepCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseInpatientAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseInpatientCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseOutpatientAgeTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOutpatientCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSustainedPartialRemissionCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSustainedFullRemissionCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseEarlyPartialRemissionCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseEarlyFullRemissionCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseActiveAbuseCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseNoHistoryCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherFamilyDetailTextBox);
            this.layoutControl5.Controls.Add(this.substanceUseOtherFamilyCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseChildrenCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSpouseCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseUncleAuntCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseStepparentCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseSiblingCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseGrandparentCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseMotherCheckBox);
            this.layoutControl5.Controls.Add(this.substanceUseFatherCheckBox);
            this.layoutControl5.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(4, 4);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl5.Root = this.layoutControlGroup20;
            this.layoutControl5.Size = new System.Drawing.Size(832, 450);
            this.layoutControl5.TabIndex = 2;
            this.layoutControl5.Text = "layoutControl5";
            //
            // opioidsAmountTextBox
            //
            this.opioidsAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OpioidsAmount", true));
            this.opioidsAmountTextBox.Location = new System.Drawing.Point(616, 571);
            this.opioidsAmountTextBox.MaxLength = 50;
            this.opioidsAmountTextBox.Name = "opioidsAmountTextBox";
            this.opioidsAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.opioidsAmountTextBox.TabIndex = 523;
            //
            // opioidsFrequencyTextBox
            //
            this.opioidsFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OpioidsFrequency", true));
            this.opioidsFrequencyTextBox.Location = new System.Drawing.Point(487, 571);
            this.opioidsFrequencyTextBox.MaxLength = 50;
            this.opioidsFrequencyTextBox.Name = "opioidsFrequencyTextBox";
            this.opioidsFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.opioidsFrequencyTextBox.TabIndex = 513;
            //
            // opioidsCurrentUseCheckBox
            //
            this.opioidsCurrentUseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "OpioidsCurrentUse", true));
            this.opioidsCurrentUseCheckBox.Location = new System.Drawing.Point(423, 571);
            this.opioidsCurrentUseCheckBox.Name = "opioidsCurrentUseCheckBox";
            this.opioidsCurrentUseCheckBox.Size = new System.Drawing.Size(51, 20);
            this.opioidsCurrentUseCheckBox.TabIndex = 502;
            this.opioidsCurrentUseCheckBox.UseVisualStyleBackColor = true;
            //
            // opioidsLastUseAgeTextBox
            //
            this.opioidsLastUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OpioidsLastUseAge", true));
            this.opioidsLastUseAgeTextBox.Location = new System.Drawing.Point(344, 571);
            this.opioidsLastUseAgeTextBox.MaxLength = 50;
            this.opioidsLastUseAgeTextBox.Name = "opioidsLastUseAgeTextBox";
            this.opioidsLastUseAgeTextBox.Size = new System.Drawing.Size(20, 20);
            this.opioidsLastUseAgeTextBox.TabIndex = 493;
            //
            // opioidsFirstUseAgeTextBox
            //
            this.opioidsFirstUseAgeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OpioidsFirstUseAge", true));
            this.opioidsFirstUseAgeTextBox.Location = new System.Drawing.Point(244, 571);
            this.opioidsFirstUseAgeTextBox.MaxLength = 50;
            this.opioidsFirstUseAgeTextBox.Name = "opioidsFirstUseAgeTextBox";
            this.opioidsFirstUseAgeTextBox.Size = new System.Drawing.Size(21, 20);
            this.opioidsFirstUseAgeTextBox.TabIndex = 483;
            //
            // substanceUseOpioidsCheckBox
            //
            this.substanceUseOpioidsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "Opioids", true));
            this.substanceUseOpioidsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.substanceUseOpioidsCheckBox.Location = new System.Drawing.Point(14, 571);
            this.substanceUseOpioidsCheckBox.Name = "substanceUseOpioidsCheckBox";
            this.substanceUseOpioidsCheckBox.Size = new System.Drawing.Size(202, 20);
            this.substanceUseOpioidsCheckBox.TabIndex = 217;
            this.substanceUseOpioidsCheckBox.Text = "Opioids";
            this.substanceUseOpioidsCheckBox.UseVisualStyleBackColor = true;
            //
            // checkBox1
            //
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.biopsychosocialSubstanceAbuseBindingSource, "SuicideAttempts", true));
            this.checkBox1.Location = new System.Drawing.Point(483, 705);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(322, 20);
            this.checkBox1.TabIndex = 525;
            this.checkBox1.Text = "Suicide Attempts";
            this.checkBox1.UseVisualStyleBackColor = true;
            //
            // otherAmountTextBox
            //
            this.otherAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherAmount", true));
            this.otherAmountTextBox.Location = new System.Drawing.Point(616, 643);
            this.otherAmountTextBox.MaxLength = 50;
            this.otherAmountTextBox.Name = "otherAmountTextBox";
            this.otherAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.otherAmountTextBox.TabIndex = 524;
            //
            // prescriptionAmountTextBox
            //
            this.prescriptionAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionAmount", true));
            this.prescriptionAmountTextBox.Location = new System.Drawing.Point(616, 619);
            this.prescriptionAmountTextBox.MaxLength = 50;
            this.prescriptionAmountTextBox.Name = "prescriptionAmountTextBox";
            this.prescriptionAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.prescriptionAmountTextBox.TabIndex = 523;
            //
            // pCPAmountTextBox
            //
            this.pCPAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PCPAmount", true));
            this.pCPAmountTextBox.Location = new System.Drawing.Point(616, 595);
            this.pCPAmountTextBox.MaxLength = 50;
            this.pCPAmountTextBox.Name = "pCPAmountTextBox";
            this.pCPAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.pCPAmountTextBox.TabIndex = 522;
            //
            // marijuanaHashishAmountTextBox
            //
            this.marijuanaHashishAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "MarijuanaHashishAmount", true));
            this.marijuanaHashishAmountTextBox.Location = new System.Drawing.Point(616, 547);
            this.marijuanaHashishAmountTextBox.MaxLength = 50;
            this.marijuanaHashishAmountTextBox.Name = "marijuanaHashishAmountTextBox";
            this.marijuanaHashishAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.marijuanaHashishAmountTextBox.TabIndex = 520;
            //
            // inhalantsAmountTextBox
            //
            this.inhalantsAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "InhalantsAmount", true));
            this.inhalantsAmountTextBox.Location = new System.Drawing.Point(616, 523);
            this.inhalantsAmountTextBox.MaxLength = 50;
            this.inhalantsAmountTextBox.Name = "inhalantsAmountTextBox";
            this.inhalantsAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.inhalantsAmountTextBox.TabIndex = 519;
            //
            // hallucinogensAmountTextBox
            //
            this.hallucinogensAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "HallucinogensAmount", true));
            this.hallucinogensAmountTextBox.Location = new System.Drawing.Point(616, 499);
            this.hallucinogensAmountTextBox.MaxLength = 50;
            this.hallucinogensAmountTextBox.Name = "hallucinogensAmountTextBox";
            this.hallucinogensAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.hallucinogensAmountTextBox.TabIndex = 518;
            //
            // crackCocaineAmountTextBox
            //
            this.crackCocaineAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CrackCocaineAmount", true));
            this.crackCocaineAmountTextBox.Location = new System.Drawing.Point(616, 475);
            this.crackCocaineAmountTextBox.MaxLength = 50;
            this.crackCocaineAmountTextBox.Name = "crackCocaineAmountTextBox";
            this.crackCocaineAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.crackCocaineAmountTextBox.TabIndex = 517;
            //
            // cocaineAmountTextBox
            //
            this.cocaineAmountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "CocaineAmount", true));
            this.cocaineAmountTextBox.Location = new System.Drawing.Point(616, 451);
            this.cocaineAmountTextBox.MaxLength = 50;
            this.cocaineAmountTextBox.Name = "cocaineAmountTextBox";
            this.cocaineAmountTextBox.Size = new System.Drawing.Size(189, 20);
            this.cocaineAmountTextBox.TabIndex = 516;
            //
            // otherFrequencyTextBox
            //
            this.otherFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "OtherFrequency", true));
            this.otherFrequencyTextBox.Location = new System.Drawing.Point(487, 643);
            this.otherFrequencyTextBox.MaxLength = 50;
            this.otherFrequencyTextBox.Name = "otherFrequencyTextBox";
            this.otherFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.otherFrequencyTextBox.TabIndex = 514;
            //
            // prescriptionFrequencyTextBox
            //
            this.prescriptionFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PrescriptionFrequency", true));
            this.prescriptionFrequencyTextBox.Location = new System.Drawing.Point(487, 619);
            this.prescriptionFrequencyTextBox.MaxLength = 50;
            this.prescriptionFrequencyTextBox.Name = "prescriptionFrequencyTextBox";
            this.prescriptionFrequencyTextBox.Size = new System.Drawing.Size(116, 20);
            this.prescriptionFrequencyTextBox.TabIndex = 513;
            //
            // pCPFrequencyTextBox
            //
            this.pCPFrequencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.biopsychosocialSubstanceAbuseBindingSource, "PCPFrequency", true));
            this.pCPFrequencyTextBox.Location = new System.Drawing.Point(487, 595);
            this.pCPFrequencyTextBox.MaxLength = 50;
        }
        #endregion

        #endregion
    }
}
