/*
 * Binds each checkbox's CheckState and each text box's Text to one binding source, then places
 * them in layout groups.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;

namespace Ixbetor.TheraScribe.Panes
{
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        private void InitializeComponentPart14()
        {

            // 
            // chronicHealthProblemsDetailTextBox
            // 
            this.chronicHealthProblemsDetailTextBox.Name = "chronicHealthProblemsDetailTextBox";
            this.chronicHealthProblemsDetailTextBox.Size = new System.Drawing.Size(526, 20);
            this.chronicHealthProblemsDetailTextBox.TabIndex = 269;
            // 
            // chronicHealthProblemsCheckBox
            // 
            this.chronicHealthProblemsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource,"ChronicHealthProblems",true){});
            this.chronicHealthProblemsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chronicHealthProblemsCheckBox.Location = new System.Drawing.Point(14, -405);
            this.chronicHealthProblemsCheckBox.Name = "chronicHealthProblemsCheckBox";
            this.chronicHealthProblemsCheckBox.Size = new System.Drawing.Size(221, 20);
            this.chronicHealthProblemsCheckBox.TabIndex = 268;
            this.chronicHealthProblemsCheckBox.Text = "Chronic, Serious Health Problems";
            this.chronicHealthProblemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // significantInjuriesDetailTextBox
            // 
            this.significantInjuriesDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "SignificantInjuriesDetail", true) { });
            this.significantInjuriesDetailTextBox.Location = new System.Drawing.Point(239, -429);
            this.significantInjuriesDetailTextBox.Name = "significantInjuriesDetailTextBox";
            this.significantInjuriesDetailTextBox.Size = new System.Drawing.Size(526, 20);
            this.significantInjuriesDetailTextBox.TabIndex = 267;
            // 
            // significantInjuriesCheckBox
            // 
            this.significantInjuriesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "SignificantInjuries", true) { });
            this.significantInjuriesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.significantInjuriesCheckBox.Location = new System.Drawing.Point(14, -429);
            this.significantInjuriesCheckBox.Name = "significantInjuriesCheckBox";
            this.significantInjuriesCheckBox.Size = new System.Drawing.Size(221, 20);
            this.significantInjuriesCheckBox.TabIndex = 266;
            this.significantInjuriesCheckBox.Text = "Significant Injuries";
            this.significantInjuriesCheckBox.UseVisualStyleBackColor = true;
            // 
            // allergiesDetailTextBox
            // 
            this.allergiesDetailTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "AllergiesDetail", true) { });
            this.allergiesDetailTextBox.Location = new System.Drawing.Point(239, -453);
            this.allergiesDetailTextBox.Name = "allergiesDetailTextBox";
            this.allergiesDetailTextBox.Size = new System.Drawing.Size(526, 20);
            this.allergiesDetailTextBox.TabIndex = 265;
            // 
            // allergiesCheckBox
            // 
            this.allergiesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Allergies", true) { });
            this.allergiesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allergiesCheckBox.Location = new System.Drawing.Point(14, -453);
            this.allergiesCheckBox.Name = "allergiesCheckBox";
            this.allergiesCheckBox.Size = new System.Drawing.Size(221, 20);
            this.allergiesCheckBox.TabIndex = 264;
            this.allergiesCheckBox.Text = "Allergies to";
            this.allergiesCheckBox.UseVisualStyleBackColor = true;
            // 
            // pneumoniaAgeTextBox
            // 
            this.pneumoniaAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "PneumoniaAge", true) { });
            this.pneumoniaAgeTextBox.Location = new System.Drawing.Point(740, -525);
            this.pneumoniaAgeTextBox.Name = "pneumoniaAgeTextBox";
            this.pneumoniaAgeTextBox.Size = new System.Drawing.Size(25, 20);
            this.pneumoniaAgeTextBox.TabIndex = 263;
            // 
            // pneumoniaCheckBox
            // 
            this.pneumoniaCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Pneumonia", true) { });
            this.pneumoniaCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pneumoniaCheckBox.Location = new System.Drawing.Point(536, -525);
            this.pneumoniaCheckBox.Name = "pneumoniaCheckBox";
            this.pneumoniaCheckBox.Size = new System.Drawing.Size(168, 20);
            this.pneumoniaCheckBox.TabIndex = 262;
            this.pneumoniaCheckBox.Text = "Pneumonia";
            this.pneumoniaCheckBox.UseVisualStyleBackColor = true;
            // 
            // asthmaCheckBox
            // 
            this.asthmaCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Asthma", true) { });
            this.asthmaCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.asthmaCheckBox.Location = new System.Drawing.Point(14, -477);
            this.asthmaCheckBox.Name = "asthmaCheckBox";
            this.asthmaCheckBox.Size = new System.Drawing.Size(256, 20);
            this.asthmaCheckBox.TabIndex = 261;
            this.asthmaCheckBox.Text = "Asthma";
            this.asthmaCheckBox.UseVisualStyleBackColor = true;
            // 
            // mentalRetardationCheckBox
            // 
            this.mentalRetardationCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "MentalRetardation", true) { });
            this.mentalRetardationCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mentalRetardationCheckBox.Location = new System.Drawing.Point(279, -501);
            this.mentalRetardationCheckBox.Name = "mentalRetardationCheckBox";
            this.mentalRetardationCheckBox.Size = new System.Drawing.Size(248, 20);
            this.mentalRetardationCheckBox.TabIndex = 260;
            this.mentalRetardationCheckBox.Text = "Mental Retardation";
            this.mentalRetardationCheckBox.UseVisualStyleBackColor = true;
            // 
            // tuberculosisAgeTextBox
            // 
            this.tuberculosisAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "TuberculosisAge", true) { });
            this.tuberculosisAgeTextBox.Location = new System.Drawing.Point(740, -597);
            this.tuberculosisAgeTextBox.Name = "tuberculosisAgeTextBox";
            this.tuberculosisAgeTextBox.Size = new System.Drawing.Size(25, 20);
            this.tuberculosisAgeTextBox.TabIndex = 259;
            // 
            // tuberculosisCheckBox
            // 
            this.tuberculosisCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Tuberculosis", true) { });
            this.tuberculosisCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tuberculosisCheckBox.Location = new System.Drawing.Point(536, -597);
            this.tuberculosisCheckBox.Name = "tuberculosisCheckBox";
            this.tuberculosisCheckBox.Size = new System.Drawing.Size(168, 20);
            this.tuberculosisCheckBox.TabIndex = 258;
            this.tuberculosisCheckBox.Text = "Tuberculosis";
            this.tuberculosisCheckBox.UseVisualStyleBackColor = true;
            // 
            // poliomyelitisAgeTextBox
            // 
            this.poliomyelitisAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "PoliomyelitisAge", true) { });
            this.poliomyelitisAgeTextBox.Location = new System.Drawing.Point(740, -573);
            this.poliomyelitisAgeTextBox.Name = "poliomyelitisAgeTextBox";
            this.poliomyelitisAgeTextBox.Size = new System.Drawing.Size(25, 20);
            this.poliomyelitisAgeTextBox.TabIndex = 257;
            // 
            // poliomyelitisCheckBox
            // 
            this.poliomyelitisCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Poliomyelitis", true) { });
            this.poliomyelitisCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.poliomyelitisCheckBox.Location = new System.Drawing.Point(536, -573);
            this.poliomyelitisCheckBox.Name = "poliomyelitisCheckBox";
            this.poliomyelitisCheckBox.Size = new System.Drawing.Size(168, 20);
            this.poliomyelitisCheckBox.TabIndex = 256;
            this.poliomyelitisCheckBox.Text = "Poliomyelitis";
            this.poliomyelitisCheckBox.UseVisualStyleBackColor = true;
            // 
            // diphtheriaAgeTextBox
            // 
            this.diphtheriaAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "DiphtheriaAge", true) { });
            this.diphtheriaAgeTextBox.Location = new System.Drawing.Point(495, -549);
            this.diphtheriaAgeTextBox.Name = "diphtheriaAgeTextBox";
            this.diphtheriaAgeTextBox.Size = new System.Drawing.Size(32, 20);
            this.diphtheriaAgeTextBox.TabIndex = 255;
            // 
            // diphtheriaCheckBox
            // 
            this.diphtheriaCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Diphtheria", true) { });
            this.diphtheriaCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diphtheriaCheckBox.Location = new System.Drawing.Point(279, -549);
            this.diphtheriaCheckBox.Name = "diphtheriaCheckBox";
            this.diphtheriaCheckBox.Size = new System.Drawing.Size(180, 20);
            this.diphtheriaCheckBox.TabIndex = 254;
            this.diphtheriaCheckBox.Text = "Diphtheria";
            this.diphtheriaCheckBox.UseVisualStyleBackColor = true;
            // 
            // mumpsAgeTextBox
            // 
            this.mumpsAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "MumpsAge", true) { });
            this.mumpsAgeTextBox.Location = new System.Drawing.Point(495, -573);
            this.mumpsAgeTextBox.Name = "mumpsAgeTextBox";
            this.mumpsAgeTextBox.Size = new System.Drawing.Size(32, 20);
            this.mumpsAgeTextBox.TabIndex = 253;
            // 
            // mumpsCheckBox
            // 
            this.mumpsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Mumps", true) { });
            this.mumpsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mumpsCheckBox.Location = new System.Drawing.Point(279, -573);
            this.mumpsCheckBox.Name = "mumpsCheckBox";
            this.mumpsCheckBox.Size = new System.Drawing.Size(180, 20);
            this.mumpsCheckBox.TabIndex = 252;
            this.mumpsCheckBox.Text = "Mumps";
            this.mumpsCheckBox.UseVisualStyleBackColor = true;
            // 
            // leadPoisoningAgeTextBox
            // 
            this.leadPoisoningAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "LeadPoisoningAge", true) { });
            this.leadPoisoningAgeTextBox.Location = new System.Drawing.Point(495, -597);
            this.leadPoisoningAgeTextBox.Name = "leadPoisoningAgeTextBox";
            this.leadPoisoningAgeTextBox.Size = new System.Drawing.Size(32, 20);
            this.leadPoisoningAgeTextBox.TabIndex = 251;
            // 
            // leadPoisoningCheckBox
            // 
            this.leadPoisoningCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "LeadPoisoning", true) { });
            this.leadPoisoningCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leadPoisoningCheckBox.Location = new System.Drawing.Point(279, -597);
            this.leadPoisoningCheckBox.Name = "leadPoisoningCheckBox";
            this.leadPoisoningCheckBox.Size = new System.Drawing.Size(180, 20);
            this.leadPoisoningCheckBox.TabIndex = 250;
            this.leadPoisoningCheckBox.Text = "Lead Poisoning";
            this.leadPoisoningCheckBox.UseVisualStyleBackColor = true;
            // 
            // earInfectionsCheckBox
            // 
            this.earInfectionsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "EarInfections", true) { });
            this.earInfectionsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.earInfectionsCheckBox.Location = new System.Drawing.Point(536, -501);
            this.earInfectionsCheckBox.Name = "earInfectionsCheckBox";
            this.earInfectionsCheckBox.Size = new System.Drawing.Size(229, 20);
            this.earInfectionsCheckBox.TabIndex = 249;
            this.earInfectionsCheckBox.Text = "Ear Infections";
            this.earInfectionsCheckBox.UseVisualStyleBackColor = true;
            // 
            // autismCheckBox
            // 
            this.autismCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Autism", true) { });
            this.autismCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autismCheckBox.Location = new System.Drawing.Point(14, -501);
            this.autismCheckBox.Name = "autismCheckBox";
            this.autismCheckBox.Size = new System.Drawing.Size(256, 20);
            this.autismCheckBox.TabIndex = 248;
            this.autismCheckBox.Text = "Autism";
            this.autismCheckBox.UseVisualStyleBackColor = true;
            // 
            // scarletFeverAgeTextBox
            // 
            this.scarletFeverAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "ScarletFeverAge", true) { });
            this.scarletFeverAgeTextBox.Location = new System.Drawing.Point(495, -525);
            this.scarletFeverAgeTextBox.Name = "scarletFeverAgeTextBox";
            this.scarletFeverAgeTextBox.Size = new System.Drawing.Size(32, 20);
            this.scarletFeverAgeTextBox.TabIndex = 247;
            // 
            // scarletFeverCheckBox
            // 
            this.scarletFeverCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "ScarletFever", true) { });
            this.scarletFeverCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scarletFeverCheckBox.Location = new System.Drawing.Point(279, -525);
            this.scarletFeverCheckBox.Name = "scarletFeverCheckBox";
            this.scarletFeverCheckBox.Size = new System.Drawing.Size(180, 20);
            this.scarletFeverCheckBox.TabIndex = 246;
            this.scarletFeverCheckBox.Text = "Scarlet Fever";
            this.scarletFeverCheckBox.UseVisualStyleBackColor = true;
            // 
            // whoopingCoughAgeTextBox
            // 
            this.whoopingCoughAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "WhoopingCoughAge", true) { });
            this.whoopingCoughAgeTextBox.Location = new System.Drawing.Point(246, -525);
            this.whoopingCoughAgeTextBox.Name = "whoopingCoughAgeTextBox";
            this.whoopingCoughAgeTextBox.Size = new System.Drawing.Size(24, 20);
            this.whoopingCoughAgeTextBox.TabIndex = 245;
            // 
            // whoopingCoughCheckBox
            // 
            this.whoopingCoughCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "WhoopingCough", true) { });
            this.whoopingCoughCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whoopingCoughCheckBox.Location = new System.Drawing.Point(14, -525);
            this.whoopingCoughCheckBox.Name = "whoopingCoughCheckBox";
            this.whoopingCoughCheckBox.Size = new System.Drawing.Size(196, 20);
            this.whoopingCoughCheckBox.TabIndex = 244;
            this.whoopingCoughCheckBox.Text = "Whooping Cough";
            this.whoopingCoughCheckBox.UseVisualStyleBackColor = true;
            // 
            // rheumaticFeverAgeTextBox
            // 
            this.rheumaticFeverAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "RheumaticFeverAge", true) { });
            this.rheumaticFeverAgeTextBox.Location = new System.Drawing.Point(740, -549);
            this.rheumaticFeverAgeTextBox.Name = "rheumaticFeverAgeTextBox";
            this.rheumaticFeverAgeTextBox.Size = new System.Drawing.Size(25, 20);
            this.rheumaticFeverAgeTextBox.TabIndex = 243;
            // 
            // rheumaticFeverCheckBox
            // 
            this.rheumaticFeverCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RheumaticFever", true) { });
            this.rheumaticFeverCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rheumaticFeverCheckBox.Location = new System.Drawing.Point(536, -549);
            this.rheumaticFeverCheckBox.Name = "rheumaticFeverCheckBox";
            this.rheumaticFeverCheckBox.Size = new System.Drawing.Size(168, 20);
            this.rheumaticFeverCheckBox.TabIndex = 242;
            this.rheumaticFeverCheckBox.Text = "Rheumatic Fever";
            this.rheumaticFeverCheckBox.UseVisualStyleBackColor = true;
            // 
            // redMeaslesAgeTextBox
            // 
            this.redMeaslesAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "RedMeaslesAge", true) { });
            this.redMeaslesAgeTextBox.Location = new System.Drawing.Point(246, -549);
            this.redMeaslesAgeTextBox.Name = "redMeaslesAgeTextBox";
            this.redMeaslesAgeTextBox.Size = new System.Drawing.Size(24, 20);
            this.redMeaslesAgeTextBox.TabIndex = 241;
            // 
            // redMeaslesCheckBox
            // 
            this.redMeaslesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "RedMeasles", true) { });
            this.redMeaslesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.redMeaslesCheckBox.Location = new System.Drawing.Point(14, -549);
            this.redMeaslesCheckBox.Name = "redMeaslesCheckBox";
            this.redMeaslesCheckBox.Size = new System.Drawing.Size(196, 20);
            this.redMeaslesCheckBox.TabIndex = 240;
            this.redMeaslesCheckBox.Text = "Red Measles";
            this.redMeaslesCheckBox.UseVisualStyleBackColor = true;
            // 
            // germanMeaslesAgeChildhoodTextBox
            // 
            this.germanMeaslesAgeChildhoodTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "GermanMeaslesAgeChildhood", true) { });
            this.germanMeaslesAgeChildhoodTextBox.Location = new System.Drawing.Point(246, -573);
            this.germanMeaslesAgeChildhoodTextBox.Name = "germanMeaslesAgeChildhoodTextBox";
            this.germanMeaslesAgeChildhoodTextBox.Size = new System.Drawing.Size(24, 20);
            this.germanMeaslesAgeChildhoodTextBox.TabIndex = 239;
            // 
            // germanMeaslesChildhoodCheckBox
            // 
            this.germanMeaslesChildhoodCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "GermanMeaslesChildhood", true) { });
            this.germanMeaslesChildhoodCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.germanMeaslesChildhoodCheckBox.Location = new System.Drawing.Point(14, -573);
            this.germanMeaslesChildhoodCheckBox.Name = "germanMeaslesChildhoodCheckBox";
            this.germanMeaslesChildhoodCheckBox.Size = new System.Drawing.Size(196, 20);
            this.germanMeaslesChildhoodCheckBox.TabIndex = 238;
            this.germanMeaslesChildhoodCheckBox.Text = "German Measles";
            this.germanMeaslesChildhoodCheckBox.UseVisualStyleBackColor = true;
            // 
            // chickenpoxAgeTextBox
            // 
            this.chickenpoxAgeTextBox.DataBindings.Add(new Binding("Text", biopsychosocialDevelopmentalHistoryBindingSource, "ChickenpoxAge", true) { });
            this.chickenpoxAgeTextBox.Location = new System.Drawing.Point(246, -597);
            this.chickenpoxAgeTextBox.Name = "chickenpoxAgeTextBox";
            this.chickenpoxAgeTextBox.Size = new System.Drawing.Size(24, 20);
            this.chickenpoxAgeTextBox.TabIndex = 237;
            // 
            // chickenpoxCheckBox
            // 
            this.chickenpoxCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Chickenpox", true) { });
            this.chickenpoxCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chickenpoxCheckBox.Location = new System.Drawing.Point(14, -597);
            this.chickenpoxCheckBox.Name = "chickenpoxCheckBox";
            this.chickenpoxCheckBox.Size = new System.Drawing.Size(196, 20);
            this.chickenpoxCheckBox.TabIndex = 236;
            this.chickenpoxCheckBox.Text = "Chickenpox";
            this.chickenpoxCheckBox.UseVisualStyleBackColor = true;
            // 
            // complicationsDetailMemoEdit
            // 
            this.complicationsDetailMemoEdit.DataBindings.Add(new Binding("EditValue", biopsychosocialDevelopmentalHistoryBindingSource, "ComplicationsDetail", true) { });
            this.complicationsDetailMemoEdit.Location = new System.Drawing.Point(294, -777);
            this.complicationsDetailMemoEdit.Name = "complicationsDetailMemoEdit";
            this.complicationsDetailMemoEdit.Size = new System.Drawing.Size(233, 56);
            this.complicationsDetailMemoEdit.StyleController = this.layoutControl6;
            this.complicationsDetailMemoEdit.TabIndex = 235;
            // 
            // complicationsCheckBox
            // 
            this.complicationsCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Complications", true) { });
            this.complicationsCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.complicationsCheckBox.Location = new System.Drawing.Point(276, -801);
            this.complicationsCheckBox.Name = "complicationsCheckBox";
            this.complicationsCheckBox.Size = new System.Drawing.Size(251, 20);
            this.complicationsCheckBox.TabIndex = 234;
            this.complicationsCheckBox.Text = "Complications";
            this.complicationsCheckBox.UseVisualStyleBackColor = true;
            // 
            // cesareanDeliveryCheckBox
            // 
            this.cesareanDeliveryCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "CesareanDelivery", true) { });
            this.cesareanDeliveryCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cesareanDeliveryCheckBox.Location = new System.Drawing.Point(276, -825);
            this.cesareanDeliveryCheckBox.Name = "cesareanDeliveryCheckBox";
            this.cesareanDeliveryCheckBox.Size = new System.Drawing.Size(251, 20);
            this.cesareanDeliveryCheckBox.TabIndex = 233;
            this.cesareanDeliveryCheckBox.Text = "Cesarean Delivery";
            this.cesareanDeliveryCheckBox.UseVisualStyleBackColor = true;
            // 
            // difficultDeliveryCheckBox
            // 
            this.difficultDeliveryCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "DifficultDelivery", true) { });
            this.difficultDeliveryCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.difficultDeliveryCheckBox.Location = new System.Drawing.Point(276, -849);
            this.difficultDeliveryCheckBox.Name = "difficultDeliveryCheckBox";
            this.difficultDeliveryCheckBox.Size = new System.Drawing.Size(251, 20);
            this.difficultDeliveryCheckBox.TabIndex = 232;
            this.difficultDeliveryCheckBox.Text = "Difficult Delivery";
            this.difficultDeliveryCheckBox.UseVisualStyleBackColor = true;
            // 
            // normalDeliveryCheckBox
            // 
            this.normalDeliveryCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "NormalDelivery", true) { });
            this.normalDeliveryCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.normalDeliveryCheckBox.Location = new System.Drawing.Point(276, -873);
            this.normalDeliveryCheckBox.Name = "normalDeliveryCheckBox";
            this.normalDeliveryCheckBox.Size = new System.Drawing.Size(251, 20);
            this.normalDeliveryCheckBox.TabIndex = 231;
            this.normalDeliveryCheckBox.Text = "Normal Delivery";
            this.normalDeliveryCheckBox.UseVisualStyleBackColor = true;
            // 
            // otherPregnancyProblemCheckBox
            // 
            this.otherPregnancyProblemCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "OtherPregnancyProblem", true) { });
            this.otherPregnancyProblemCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.otherPregnancyProblemCheckBox.Location = new System.Drawing.Point(14, -657);
            this.otherPregnancyProblemCheckBox.Name = "otherPregnancyProblemCheckBox";
            this.otherPregnancyProblemCheckBox.Size = new System.Drawing.Size(68, 20);
            this.otherPregnancyProblemCheckBox.TabIndex = 230;
            this.otherPregnancyProblemCheckBox.Text = "Other";
            this.otherPregnancyProblemCheckBox.UseVisualStyleBackColor = true;
            // 
            // cigaretteCheckBox
            // 
            this.cigaretteCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Cigarette", true) { });
            this.cigaretteCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cigaretteCheckBox.Location = new System.Drawing.Point(14, -681);
            this.cigaretteCheckBox.Name = "cigaretteCheckBox";
            this.cigaretteCheckBox.Size = new System.Drawing.Size(238, 20);
            this.cigaretteCheckBox.TabIndex = 229;
            this.cigaretteCheckBox.Text = "Cigarette Use";
            this.cigaretteCheckBox.UseVisualStyleBackColor = true;
            // 
            // drugUseCheckBox
            // 
            this.drugUseCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Drug", true) { });
            this.drugUseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.drugUseCheckBox.Location = new System.Drawing.Point(14, -705);
            this.drugUseCheckBox.Name = "drugUseCheckBox";
            this.drugUseCheckBox.Size = new System.Drawing.Size(238, 20);
            this.drugUseCheckBox.TabIndex = 228;
            this.drugUseCheckBox.Text = "Drug Use";
            this.drugUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // alchoholAbuseCheckBox
            // 
            this.alchoholAbuseCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Alcohol", true) { });
            this.alchoholAbuseCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alchoholAbuseCheckBox.Location = new System.Drawing.Point(14, -729);
            this.alchoholAbuseCheckBox.Name = "alchoholAbuseCheckBox";
            this.alchoholAbuseCheckBox.Size = new System.Drawing.Size(238, 20);
            this.alchoholAbuseCheckBox.TabIndex = 227;
            this.alchoholAbuseCheckBox.Text = "Alcohol Use";
            this.alchoholAbuseCheckBox.UseVisualStyleBackColor = true;
            // 
            // bleedingCheckBox
            // 
            this.bleedingCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "Bleeding", true) { });
            this.bleedingCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bleedingCheckBox.Location = new System.Drawing.Point(14, -753);
            this.bleedingCheckBox.Name = "bleedingCheckBox";
            this.bleedingCheckBox.Size = new System.Drawing.Size(238, 20);
            this.bleedingCheckBox.TabIndex = 226;
            this.bleedingCheckBox.Text = "Bleeding";
            this.bleedingCheckBox.UseVisualStyleBackColor = true;
            // 
            // emotionalStressCheckBox
            // 
            this.emotionalStressCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "EmotionalStress", true) { });
            this.emotionalStressCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emotionalStressCheckBox.Location = new System.Drawing.Point(14, -777);
            this.emotionalStressCheckBox.Name = "emotionalStressCheckBox";
            this.emotionalStressCheckBox.Size = new System.Drawing.Size(238, 20);
            this.emotionalStressCheckBox.TabIndex = 225;
            this.emotionalStressCheckBox.Text = "Emotional Stress";
            this.emotionalStressCheckBox.UseVisualStyleBackColor = true;
            // 
            // germanMeaslesCheckBox
            // 
            this.germanMeaslesCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "GermanMeasles", true) { });
            this.germanMeaslesCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.germanMeaslesCheckBox.Location = new System.Drawing.Point(14, -801);
            this.germanMeaslesCheckBox.Name = "germanMeaslesCheckBox";
            this.germanMeaslesCheckBox.Size = new System.Drawing.Size(238, 20);
            this.germanMeaslesCheckBox.TabIndex = 224;
            this.germanMeaslesCheckBox.Text = "German Measles";
            this.germanMeaslesCheckBox.UseVisualStyleBackColor = true;
            // 
            // kidneyInfectionCheckBox
            // 
            this.kidneyInfectionCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "KidneyInfection", true) { });
            this.kidneyInfectionCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kidneyInfectionCheckBox.Location = new System.Drawing.Point(14, -825);
            this.kidneyInfectionCheckBox.Name = "kidneyInfectionCheckBox";
            this.kidneyInfectionCheckBox.Size = new System.Drawing.Size(238, 20);
            this.kidneyInfectionCheckBox.TabIndex = 223;
            this.kidneyInfectionCheckBox.Text = "Kidney Infection";
            this.kidneyInfectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // highBloodPressureCheckBox
            // 
            this.highBloodPressureCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "HighBloodPressure", true) { });
            this.highBloodPressureCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highBloodPressureCheckBox.Location = new System.Drawing.Point(14, -849);
            this.highBloodPressureCheckBox.Name = "highBloodPressureCheckBox";
            this.highBloodPressureCheckBox.Size = new System.Drawing.Size(238, 20);
            this.highBloodPressureCheckBox.TabIndex = 222;
            this.highBloodPressureCheckBox.Text = "High Blood Pressure";
            this.highBloodPressureCheckBox.UseVisualStyleBackColor = true;
            // 
            // pregnancyProblemNoneCheckBox
            // 
            this.pregnancyProblemNoneCheckBox.DataBindings.Add(new Binding("CheckState", biopsychosocialDevelopmentalHistoryBindingSource, "PregnancyProblemNone", true) { });
            this.pregnancyProblemNoneCheckBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pregnancyProblemNoneCheckBox.Location = new System.Drawing.Point(14, -873);
            this.pregnancyProblemNoneCheckBox.Name = "pregnancyProblemNoneCheckBox";
            this.pregnancyProblemNoneCheckBox.Size = new System.Drawing.Size(238, 20);
            this.pregnancyProblemNoneCheckBox.TabIndex = 221;
            this.pregnancyProblemNoneCheckBox.Text = "None";
            this.pregnancyProblemNoneCheckBox.UseVisualStyleBackColor = true;
            // 
            // layoutControlGroup27
            // 
            this.layoutControlGroup27.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup27.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup27.GroupBordersVisible = false;
            this.layoutControlGroup27.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup59,
            this.layoutControlItem492,
            this.layoutControlGroup43,
            this.layoutControlGroup44,
            this.layoutControlGroup48,
            this.layoutControlGroup49,
            this.layoutControlGroup55,
            this.emptySpaceItem43,
            this.emptySpaceItem69,
            this.layoutControlGroup52,
            this.layoutControlGroup45});
            this.layoutControlGroup27.Location = new System.Drawing.Point(0, -900);
            this.layoutControlGroup27.Name = "layoutControlGroup1";
            this.layoutControlGroup27.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup27.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup27.Size = new System.Drawing.Size(815, 1393);
            this.layoutControlGroup27.Text = "layoutControlGroup1";
            this.layoutControlGroup27.TextVisible = false;
            // 
            // layoutControlGroup59
            // 
            this.layoutControlGroup59.CustomizationFormText = "Intellectual / Academic Functioning";
            this.layoutControlGroup59.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem316,
            this.layoutControlItem317,
            this.layoutControlItem318,
            this.layoutControlItem295,
            this.layoutControlItem319,
            this.layoutControlItem320,
            this.layoutControlItem325,
            this.emptySpaceItem64,
            this.layoutControlItem322,
            this.layoutControlItem323,
            this.layoutControlItem324});
            this.layoutControlGroup59.Location = new System.Drawing.Point(0, 1159);
            this.layoutControlGroup59.Name = "layoutControlGroup59";
            this.layoutControlGroup59.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup59.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup59.Size = new System.Drawing.Size(773, 134);
            this.layoutControlGroup59.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlGroup59.Text = "Intellectual / Academic Functioning";
            // 
            // layoutControlItem316
            // 
            this.layoutControlItem316.Control = this.normalIntelligenceCheckBox;
            this.layoutControlItem316.CustomizationFormText = "Normal Intelligence";
            this.layoutControlItem316.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem316.Name = "layoutControlItem316";
            this.layoutControlItem316.Size = new System.Drawing.Size(286, 24);
            this.layoutControlItem316.Text = "Normal Intelligence";
            this.layoutControlItem316.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem316.TextToControlDistance = 0;
            this.layoutControlItem316.TextVisible = false;
            // 
            // layoutControlItem317
            // 
            this.layoutControlItem317.Control = this.highIntelligenceCheckBox;
            this.layoutControlItem317.CustomizationFormText = "High Intelligence";
            this.layoutControlItem317.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem317.Name = "layoutControlItem317";
            this.layoutControlItem317.Size = new System.Drawing.Size(286, 24);
            this.layoutControlItem317.Text = "High Intelligence";
            this.layoutControlItem317.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem317.TextToControlDistance = 0;
            this.layoutControlItem317.TextVisible = false;
            // 
            // layoutControlItem318
            // 
            this.layoutControlItem318.Control = this.learningProblemsCheckBox;
            this.layoutControlItem318.CustomizationFormText = "Learning Problems";
            this.layoutControlItem318.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem318.Name = "layoutControlItem318";
            this.layoutControlItem318.Size = new System.Drawing.Size(286, 24);
            this.layoutControlItem318.Text = "Learning Problems";
            this.layoutControlItem318.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem318.TextToControlDistance = 0;
            this.layoutControlItem318.TextVisible = false;
            // 
            // layoutControlItem295
            // 
            this.layoutControlItem295.Control = this.authorityConflictsCheckBox;
            this.layoutControlItem295.CustomizationFormText = "Authority Conflicts";
            this.layoutControlItem295.Location = new System.Drawing.Point(286, 0);
            this.layoutControlItem295.Name = "layoutControlItem295";
            this.layoutControlItem295.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem295.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItem295.Text = "Authority Conflicts";
            this.layoutControlItem295.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem295.TextToControlDistance = 0;
            this.layoutControlItem295.TextVisible = false;
            // 
            // layoutControlItem319
            // 
            this.layoutControlItem319.Control = this.attentionProblemsCheckBox;
            this.layoutControlItem319.CustomizationFormText = "Attention Problems";
            this.layoutControlItem319.Location = new System.Drawing.Point(286, 24);
            this.layoutControlItem319.Name = "layoutControlItem319";
            this.layoutControlItem319.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem319.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItem319.Text = "Attention Problems";
            this.layoutControlItem319.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem319.TextToControlDistance = 0;
            this.layoutControlItem319.TextVisible = false;
            // 
            // layoutControlItem320
            // 
            this.layoutControlItem320.Control = this.underachievingCheckBox;
            this.layoutControlItem320.CustomizationFormText = "Underachieving";
            this.layoutControlItem320.Location = new System.Drawing.Point(286, 48);
            this.layoutControlItem320.Name = "layoutControlItem320";
            this.layoutControlItem320.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem320.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItem320.Text = "Underachieving";
            this.layoutControlItem320.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem320.TextToControlDistance = 0;
            this.layoutControlItem320.TextVisible = false;
            // 
            // layoutControlItem325
            // 
            this.layoutControlItem325.Control = this.currentHighestEducationLevelTextBox;
            this.layoutControlItem325.CustomizationFormText = "Current Highest Education Level";
            this.layoutControlItem325.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem325.Name = "layoutControlItem325";
            this.layoutControlItem325.Size = new System.Drawing.Size(538, 24);
            this.layoutControlItem325.Text = "Current or Highest Education Level";
            this.layoutControlItem325.TextSize = new System.Drawing.Size(167, 13);
            this.layoutControlItem325.TextToControlDistance = 5;
            // 
            // emptySpaceItem64
            // 
            this.emptySpaceItem64.AllowHotTrack = false;
            this.emptySpaceItem64.CustomizationFormText = "emptySpaceItem64";
            this.emptySpaceItem64.Location = new System.Drawing.Point(538, 72);
            this.emptySpaceItem64.Name = "emptySpaceItem64";
            this.emptySpaceItem64.Size = new System.Drawing.Size(215, 24);
            this.emptySpaceItem64.Text = "emptySpaceItem64";
            this.emptySpaceItem64.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem322
            // 
            this.layoutControlItem322.Control = this.mildRetardationCheckBox;
            this.layoutControlItem322.CustomizationFormText = "Mild Retardation";
            this.layoutControlItem322.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem322.Name = "layoutControlItem322";
            this.layoutControlItem322.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem322.Text = "Mild Retardation";
            this.layoutControlItem322.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem322.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem322.TextToControlDistance = 0;
            this.layoutControlItem322.TextVisible = false;
            // 
            // layoutControlItem323
            // 
            this.layoutControlItem323.Control = this.moderateRetardationCheckBox;
            this.layoutControlItem323.CustomizationFormText = "Moderate Retardation";
            this.layoutControlItem323.Location = new System.Drawing.Point(544, 24);
            this.layoutControlItem323.Name = "layoutControlItem323";
            this.layoutControlItem323.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem323.Text = "Moderate Retardation";
            this.layoutControlItem323.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem323.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem323.TextToControlDistance = 0;
            this.layoutControlItem323.TextVisible = false;
            // 
            // layoutControlItem324
            // 
            this.layoutControlItem324.Control = this.severeRetardationCheckBox;
            this.layoutControlItem324.CustomizationFormText = "Severe Retardation";
            this.layoutControlItem324.FillControlToClientArea = false;
            this.layoutControlItem324.Location = new System.Drawing.Point(544, 48);
            this.layoutControlItem324.Name = "layoutControlItem324";
            this.layoutControlItem324.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem324.Text = "Severe Retardation";
            this.layoutControlItem324.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem324.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem324.TextToControlDistance = 0;
            this.layoutControlItem324.TextVisible = false;
            // 
            // layoutControlItem492
            // 
            this.layoutControlItem492.Control = this.describeOtherProblemsMemoEdit;
            this.layoutControlItem492.CustomizationFormText = "Describe any other development problems or issues";
            this.layoutControlItem492.Location = new System.Drawing.Point(0, 1293);
            this.layoutControlItem492.MinSize = new System.Drawing.Size(251, 100);
            this.layoutControlItem492.Name = "layoutControlItem492";
            this.layoutControlItem492.Size = new System.Drawing.Size(773, 100);
            this.layoutControlItem492.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem492.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem492.Text = "Describe any other development problems or issues";
            this.layoutControlItem492.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem492.TextSize = new System.Drawing.Size(247, 13);
            this.layoutControlItem492.TextToControlDistance = 5;
            // 
            // layoutControlGroup43
            // 
            this.layoutControlGroup43.CustomizationFormText = "Problems During Mother\'s Pregnancy";
            this.layoutControlGroup43.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem214,
            this.layoutControlItem213,
            this.layoutControlItem212,
            this.layoutControlItem211,
            this.layoutControlItem210,
            this.layoutControlItem209,
            this.layoutControlItem208,
            this.layoutControlItem207,
            this.layoutControlItem206,
            this.layoutControlItem205,
            this.layoutControlItem427});
            this.layoutControlGroup43.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup43.Name = "layoutControlGroup43";
            this.layoutControlGroup43.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup43.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup43.Size = new System.Drawing.Size(262, 271);
            this.layoutControlGroup43.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 0);
            this.layoutControlGroup43.Text = "Problems During Mother\'s Pregnancy";
            // 
            // layoutControlItem214
            // 
            this.layoutControlItem214.Control = this.otherPregnancyProblemCheckBox;
            this.layoutControlItem214.CustomizationFormText = "Other Pregnancy Problem";
            this.layoutControlItem214.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem214.Name = "layoutControlItem214";
            this.layoutControlItem214.Size = new System.Drawing.Size(72, 24);
            this.layoutControlItem214.Text = "Other Pregnancy Problem";
            this.layoutControlItem214.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem214.TextToControlDistance = 0;
            this.layoutControlItem214.TextVisible = false;
            // 
            // layoutControlItem213
            // 
            this.layoutControlItem213.Control = this.cigaretteCheckBox;
            this.layoutControlItem213.CustomizationFormText = "Cigarette";
            this.layoutControlItem213.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem213.Name = "layoutControlItem213";
            this.layoutControlItem213.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem213.Text = "Cigarette";
            this.layoutControlItem213.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem213.TextToControlDistance = 0;
            this.layoutControlItem213.TextVisible = false;
            // 
            // layoutControlItem212
            // 
            this.layoutControlItem212.Control = this.drugUseCheckBox;
            this.layoutControlItem212.CustomizationFormText = "Drug Use";
            this.layoutControlItem212.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem212.Name = "layoutControlItem212";
            this.layoutControlItem212.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem212.Text = "Drug Use";
            this.layoutControlItem212.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem212.TextToControlDistance = 0;
            this.layoutControlItem212.TextVisible = false;
            // 
            // layoutControlItem211
            // 
            this.layoutControlItem211.Control = this.alchoholAbuseCheckBox;
            this.layoutControlItem211.CustomizationFormText = "Alchohol Abuse";
            this.layoutControlItem211.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem211.Name = "layoutControlItem211";
            this.layoutControlItem211.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem211.Text = "Alchohol Abuse";
            this.layoutControlItem211.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem211.TextToControlDistance = 0;
            this.layoutControlItem211.TextVisible = false;
            // 
            // layoutControlItem210
            // 
            this.layoutControlItem210.Control = this.bleedingCheckBox;
            this.layoutControlItem210.CustomizationFormText = "Bleeding";
            this.layoutControlItem210.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem210.Name = "layoutControlItem210";
            this.layoutControlItem210.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem210.Text = "Bleeding";
            this.layoutControlItem210.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem210.TextToControlDistance = 0;
            this.layoutControlItem210.TextVisible = false;
            // 
            // layoutControlItem209
            // 
            this.layoutControlItem209.Control = this.emotionalStressCheckBox;
            this.layoutControlItem209.CustomizationFormText = "Emotional Stress";
            this.layoutControlItem209.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem209.Name = "layoutControlItem209";
            this.layoutControlItem209.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem209.Text = "Emotional Stress";
            this.layoutControlItem209.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem209.TextToControlDistance = 0;
            this.layoutControlItem209.TextVisible = false;
            // 
            // layoutControlItem208
            // 
            this.layoutControlItem208.Control = this.germanMeaslesCheckBox;
            this.layoutControlItem208.CustomizationFormText = "German Measles";
            this.layoutControlItem208.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem208.Name = "layoutControlItem208";
            this.layoutControlItem208.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem208.Text = "German Measles";
            this.layoutControlItem208.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem208.TextToControlDistance = 0;
            this.layoutControlItem208.TextVisible = false;
            // 
            // layoutControlItem207
            // 
            this.layoutControlItem207.Control = this.kidneyInfectionCheckBox;
            this.layoutControlItem207.CustomizationFormText = "Kidney Infection";
            this.layoutControlItem207.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem207.Name = "layoutControlItem207";
            this.layoutControlItem207.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem207.Text = "Kidney Infection";
            this.layoutControlItem207.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem207.TextToControlDistance = 0;
            this.layoutControlItem207.TextVisible = false;
            // 
            // layoutControlItem206
            // 
            this.layoutControlItem206.Control = this.highBloodPressureCheckBox;
            this.layoutControlItem206.CustomizationFormText = "High Blood Pressure";
            this.layoutControlItem206.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem206.Name = "layoutControlItem206";
            this.layoutControlItem206.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem206.Text = "High Blood Pressure";
            this.layoutControlItem206.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem206.TextToControlDistance = 0;
            this.layoutControlItem206.TextVisible = false;
            // 
            // layoutControlItem205
            // 
            this.layoutControlItem205.Control = this.pregnancyProblemNoneCheckBox;
            this.layoutControlItem205.CustomizationFormText = "Pregnancy Problem None";
            this.layoutControlItem205.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem205.Name = "layoutControlItem205";
            this.layoutControlItem205.Size = new System.Drawing.Size(242, 24);
            this.layoutControlItem205.Text = "Pregnancy Problem None";
            this.layoutControlItem205.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem205.TextToControlDistance = 0;
            this.layoutControlItem205.TextVisible = false;
            // 
            // layoutControlItem427
            // 
            this.layoutControlItem427.Control = this.otherPregnancyProblemDetailTextBox;
            this.layoutControlItem427.CustomizationFormText = "Other Pregnancy Problem Detail";
            this.layoutControlItem427.FillControlToClientArea = false;
            this.layoutControlItem427.Location = new System.Drawing.Point(72, 216);
            this.layoutControlItem427.Name = "layoutControlItem427";
            this.layoutControlItem427.Size = new System.Drawing.Size(170, 24);
            this.layoutControlItem427.Text = "Specify Other";
            this.layoutControlItem427.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem427.TextToControlDistance = 0;
            this.layoutControlItem427.TextVisible = false;
            // 
            // layoutControlGroup44
            // 
            this.layoutControlGroup44.CustomizationFormText = "Birth";
        }

        
    }
}
