/*
 * Places check boxes and their age or detail text boxes in fixed 24-pixel rows within the
 * emotional, social and childhood-health layout groups.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using FENRERA.BLL;

namespace Ixbetor.TheraScribe.Panes
{
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        /// <summary>
        /// Locations are relative to the parent group, so moving a group shifts all of its items
        /// together.
        /// </summary>
        private void InitializeComponentPart16()
        {
            // 
            // layoutControlItem309
            // 
            this.layoutControlItem309.Name = "layoutControlItem309";
            this.layoutControlItem309.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem309.Text = "Impulsive";
            this.layoutControlItem309.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem309.TextToControlDistance = 0;
            this.layoutControlItem309.TextVisible = false;
            // 
            // layoutControlItem311
            // 
            this.layoutControlItem311.Control = this.poorConcentrationCheckBox;
            this.layoutControlItem311.CustomizationFormText = "Poor Concentration";
            this.layoutControlItem311.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem311.Name = "layoutControlItem311";
            this.layoutControlItem311.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem311.Text = "Poor Concentration";
            this.layoutControlItem311.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem311.TextToControlDistance = 0;
            this.layoutControlItem311.TextVisible = false;
            // 
            // layoutControlItem306
            // 
            this.layoutControlItem306.Control = this.distrustfulCheckBox;
            this.layoutControlItem306.CustomizationFormText = "Distrustful";
            this.layoutControlItem306.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem306.Name = "layoutControlItem306";
            this.layoutControlItem306.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem306.Text = "Distrustful";
            this.layoutControlItem306.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem306.TextToControlDistance = 0;
            this.layoutControlItem306.TextVisible = false;
            // 
            // layoutControlItem313
            // 
            this.layoutControlItem313.Control = this.breakThingsCheckBox;
            this.layoutControlItem313.CustomizationFormText = "Break Things";
            this.layoutControlItem313.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem313.Name = "layoutControlItem313";
            this.layoutControlItem313.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem313.Text = "Break Things";
            this.layoutControlItem313.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem313.TextToControlDistance = 0;
            this.layoutControlItem313.TextVisible = false;
            // 
            // layoutControlItem310
            // 
            this.layoutControlItem310.Control = this.easilyDistractedCheckBox;
            this.layoutControlItem310.CustomizationFormText = "Easily Distracted";
            this.layoutControlItem310.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem310.Name = "layoutControlItem310";
            this.layoutControlItem310.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem310.Text = "Easily Distracted";
            this.layoutControlItem310.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem310.TextToControlDistance = 0;
            this.layoutControlItem310.TextVisible = false;
            // 
            // layoutControlItem308
            // 
            this.layoutControlItem308.Control = this.selfInjuriousActsCheckBox1;
            this.layoutControlItem308.CustomizationFormText = "Self Injurious Acts";
            this.layoutControlItem308.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem308.Name = "layoutControlItem308";
            this.layoutControlItem308.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem308.Text = "Self Injurious Acts";
            this.layoutControlItem308.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem308.TextToControlDistance = 0;
            this.layoutControlItem308.TextVisible = false;
            // 
            // layoutControlItem304
            // 
            this.layoutControlItem304.Control = this.frequentlyDaydreamsCheckBox;
            this.layoutControlItem304.CustomizationFormText = "Frequently Daydreams";
            this.layoutControlItem304.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem304.Name = "layoutControlItem304";
            this.layoutControlItem304.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem304.Text = "Frequently Daydreams";
            this.layoutControlItem304.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem304.TextToControlDistance = 0;
            this.layoutControlItem304.TextVisible = false;
            // 
            // layoutControlItem312
            // 
            this.layoutControlItem312.Control = this.oftenSadCheckBox;
            this.layoutControlItem312.CustomizationFormText = "Often Sad";
            this.layoutControlItem312.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem312.Name = "layoutControlItem312";
            this.layoutControlItem312.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem312.Text = "Often Sad";
            this.layoutControlItem312.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem312.TextToControlDistance = 0;
            this.layoutControlItem312.TextVisible = false;
            // 
            // layoutControlItem307
            // 
            this.layoutControlItem307.Control = this.extremeWorrierCheckBox;
            this.layoutControlItem307.CustomizationFormText = "Extreme Worrier";
            this.layoutControlItem307.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem307.Name = "layoutControlItem307";
            this.layoutControlItem307.Size = new System.Drawing.Size(217, 24);
            this.layoutControlItem307.Text = "Extreme Worrier";
            this.layoutControlItem307.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem307.TextToControlDistance = 0;
            this.layoutControlItem307.TextVisible = false;
            // 
            // layoutControlItem314
            // 
            this.layoutControlItem314.Control = this.otherEmotionalProblemsCheckBox;
            this.layoutControlItem314.CustomizationFormText = "Other Emotional Problems";
            this.layoutControlItem314.Location = new System.Drawing.Point(263, 244);
            this.layoutControlItem314.Name = "layoutControlItem314";
            this.layoutControlItem314.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 2, 2, 2);
            this.layoutControlItem314.Size = new System.Drawing.Size(89, 24);
            this.layoutControlItem314.Text = "Other Emotional Problems";
            this.layoutControlItem314.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem314.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem314.TextToControlDistance = 0;
            this.layoutControlItem314.TextVisible = false;
            // 
            // layoutControlItem315
            // 
            this.layoutControlItem315.Control = this.otherEmotionalProblemsDetailTextBox;
            this.layoutControlItem315.CustomizationFormText = "Other Emotional Problems Detail";
            this.layoutControlItem315.FillControlToClientArea = false;
            this.layoutControlItem315.Location = new System.Drawing.Point(352, 244);
            this.layoutControlItem315.Name = "layoutControlItem315";
            this.layoutControlItem315.Size = new System.Drawing.Size(401, 24);
            this.layoutControlItem315.Text = "Specify Other";
            this.layoutControlItem315.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem315.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem315.TextToControlDistance = 0;
            this.layoutControlItem315.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkBox2;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem43
            // 
            this.emptySpaceItem43.AllowHotTrack = false;
            this.emptySpaceItem43.CustomizationFormText = "emptySpaceItem43";
            this.emptySpaceItem43.Location = new System.Drawing.Point(773, 0);
            this.emptySpaceItem43.Name = "emptySpaceItem43";
            this.emptySpaceItem43.Size = new System.Drawing.Size(42, 1393);
            this.emptySpaceItem43.Text = "emptySpaceItem43";
            this.emptySpaceItem43.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem69
            // 
            this.emptySpaceItem69.AllowHotTrack = false;
            this.emptySpaceItem69.CustomizationFormText = "emptySpaceItem69";
            this.emptySpaceItem69.Location = new System.Drawing.Point(576, 1001);
            this.emptySpaceItem69.Name = "emptySpaceItem69";
            this.emptySpaceItem69.Size = new System.Drawing.Size(197, 158);
            this.emptySpaceItem69.Text = "emptySpaceItem69";
            this.emptySpaceItem69.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup52
            // 
            this.layoutControlGroup52.CustomizationFormText = "Social Interaction";
            this.layoutControlGroup52.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem284,
            this.layoutControlItem283,
            this.layoutControlItem281,
            this.layoutControlItem280,
            this.layoutControlItem276,
            this.layoutControlItem278,
            this.layoutControlItem277,
            this.layoutControlItem282,
            this.layoutControlItem279});
            this.layoutControlGroup52.Location = new System.Drawing.Point(0, 1001);
            this.layoutControlGroup52.Name = "layoutControlGroup52";
            this.layoutControlGroup52.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup52.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 0, 5, 5);
            this.layoutControlGroup52.Size = new System.Drawing.Size(576, 158);
            this.layoutControlGroup52.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlGroup52.Text = "Social Interaction";
            // 
            // layoutControlItem284
            // 
            this.layoutControlItem284.Control = this.otherSocialInteractionDetailTextBox;
            this.layoutControlItem284.CustomizationFormText = "Other Social Interaction Detail";
            this.layoutControlItem284.Location = new System.Drawing.Point(138, 96);
            this.layoutControlItem284.Name = "layoutControlItem284";
            this.layoutControlItem284.Size = new System.Drawing.Size(423, 24);
            this.layoutControlItem284.Text = "Other Social Interaction Detail";
            this.layoutControlItem284.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem284.TextToControlDistance = 0;
            this.layoutControlItem284.TextVisible = false;
            // 
            // layoutControlItem283
            // 
            this.layoutControlItem283.Control = this.otherSocialInteractionCheckBox;
            this.layoutControlItem283.CustomizationFormText = "Other Social Interaction";
            this.layoutControlItem283.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem283.Name = "layoutControlItem283";
            this.layoutControlItem283.Size = new System.Drawing.Size(138, 24);
            this.layoutControlItem283.Text = "Other Social Interaction";
            this.layoutControlItem283.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem283.TextToControlDistance = 0;
            this.layoutControlItem283.TextVisible = false;
            // 
            // layoutControlItem281
            // 
            this.layoutControlItem281.Control = this.dominatesOthersCheckBox;
            this.layoutControlItem281.CustomizationFormText = "Dominates Others";
            this.layoutControlItem281.Location = new System.Drawing.Point(346, 24);
            this.layoutControlItem281.Name = "layoutControlItem281";
            this.layoutControlItem281.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem281.Text = "Dominates Others";
            this.layoutControlItem281.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem281.TextToControlDistance = 0;
            this.layoutControlItem281.TextVisible = false;
            // 
            // layoutControlItem280
            // 
            this.layoutControlItem280.Control = this.inappropriateSexPlayCheckBox;
            this.layoutControlItem280.CustomizationFormText = "Inappropriate Sex Play";
            this.layoutControlItem280.Location = new System.Drawing.Point(346, 0);
            this.layoutControlItem280.Name = "layoutControlItem280";
            this.layoutControlItem280.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem280.Text = "Inappropriate Sex Play";
            this.layoutControlItem280.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem280.TextToControlDistance = 0;
            this.layoutControlItem280.TextVisible = false;
            // 
            // layoutControlItem276
            // 
            this.layoutControlItem276.Control = this.normalSocialCheckBox;
            this.layoutControlItem276.CustomizationFormText = "Normal Social";
            this.layoutControlItem276.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem276.Name = "layoutControlItem276";
            this.layoutControlItem276.Size = new System.Drawing.Size(346, 24);
            this.layoutControlItem276.Text = "Normal Social";
            this.layoutControlItem276.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem276.TextToControlDistance = 0;
            this.layoutControlItem276.TextVisible = false;
            // 
            // layoutControlItem278
            // 
            this.layoutControlItem278.Control = this.veryShyCheckBox;
            this.layoutControlItem278.CustomizationFormText = "Very Shy";
            this.layoutControlItem278.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem278.Name = "layoutControlItem278";
            this.layoutControlItem278.Size = new System.Drawing.Size(346, 24);
            this.layoutControlItem278.Text = "Very Shy";
            this.layoutControlItem278.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem278.TextToControlDistance = 0;
            this.layoutControlItem278.TextVisible = false;
            // 
            // layoutControlItem277
            // 
            this.layoutControlItem277.Control = this.isolatesSelfCheckBox;
            this.layoutControlItem277.CustomizationFormText = "Isolates Self";
            this.layoutControlItem277.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem277.Name = "layoutControlItem277";
            this.layoutControlItem277.Size = new System.Drawing.Size(346, 24);
            this.layoutControlItem277.Text = "Isolates Self";
            this.layoutControlItem277.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem277.TextToControlDistance = 0;
            this.layoutControlItem277.TextVisible = false;
            // 
            // layoutControlItem282
            // 
            this.layoutControlItem282.Control = this.associatesWIthActingOutPeersCheckBox;
            this.layoutControlItem282.CustomizationFormText = "Associates WIth Acting Out Peers";
            this.layoutControlItem282.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem282.Name = "layoutControlItem282";
            this.layoutControlItem282.Size = new System.Drawing.Size(561, 24);
            this.layoutControlItem282.Text = "Associates WIth Acting Out Peers";
            this.layoutControlItem282.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem282.TextToControlDistance = 0;
            this.layoutControlItem282.TextVisible = false;
            // 
            // layoutControlItem279
            // 
            this.layoutControlItem279.Control = this.alienatesSelfCheckBox;
            this.layoutControlItem279.CustomizationFormText = "Alienates Self";
            this.layoutControlItem279.Location = new System.Drawing.Point(346, 48);
            this.layoutControlItem279.Name = "layoutControlItem279";
            this.layoutControlItem279.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem279.Text = "Alienates Self";
            this.layoutControlItem279.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem279.TextToControlDistance = 0;
            this.layoutControlItem279.TextVisible = false;
            // 
            // layoutControlGroup45
            // 
            this.layoutControlGroup45.CustomizationFormText = "Childhood Health";
            this.layoutControlGroup45.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup46,
            this.layoutControlGroup47,
            this.layoutControlGroup50,
            this.layoutControlItem248,
            this.layoutControlItem249,
            this.layoutControlItem250,
            this.layoutControlItem251,
            this.layoutControlItem252,
            this.layoutControlItem253});
            this.layoutControlGroup45.Location = new System.Drawing.Point(0, 271);
            this.layoutControlGroup45.Name = "layoutControlGroup45";
            this.layoutControlGroup45.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup45.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 5, 5, 5);
            this.layoutControlGroup45.Size = new System.Drawing.Size(773, 252);
            this.layoutControlGroup45.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 5, 0);
            this.layoutControlGroup45.Text = "Childhood Health";
            // 
            // layoutControlGroup46
            // 
            this.layoutControlGroup46.CustomizationFormText = "layoutControlGroup46";
            this.layoutControlGroup46.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup46.GroupBordersVisible = false;
            this.layoutControlGroup46.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem220,
            this.layoutControlItem222,
            this.layoutControlItem224,
            this.layoutControlItem232,
            this.layoutControlItem225,
            this.layoutControlItem223,
            this.layoutControlItem221,
            this.layoutControlItem228,
            this.layoutControlItem229,
            this.layoutControlItem245});
            this.layoutControlGroup46.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup46.Name = "layoutControlGroup46";
            this.layoutControlGroup46.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup46.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup46.Size = new System.Drawing.Size(260, 144);
            this.layoutControlGroup46.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup46.Text = "layoutControlGroup46";
            this.layoutControlGroup46.TextVisible = false;
            // 
            // layoutControlItem220
            // 
            this.layoutControlItem220.Control = this.chickenpoxCheckBox;
            this.layoutControlItem220.CustomizationFormText = "Chickenpox";
            this.layoutControlItem220.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem220.Name = "layoutControlItem220";
            this.layoutControlItem220.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem220.Text = "Chickenpox";
            this.layoutControlItem220.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem220.TextToControlDistance = 0;
            this.layoutControlItem220.TextVisible = false;
            // 
            // layoutControlItem222
            // 
            this.layoutControlItem222.Control = this.germanMeaslesChildhoodCheckBox;
            this.layoutControlItem222.CustomizationFormText = "German Measles Childhood";
            this.layoutControlItem222.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem222.Name = "layoutControlItem222";
            this.layoutControlItem222.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem222.Text = "German Measles Childhood";
            this.layoutControlItem222.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem222.TextToControlDistance = 0;
            this.layoutControlItem222.TextVisible = false;
            // 
            // layoutControlItem224
            // 
            this.layoutControlItem224.Control = this.redMeaslesCheckBox;
            this.layoutControlItem224.CustomizationFormText = "Red Measles";
            this.layoutControlItem224.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem224.Name = "layoutControlItem224";
            this.layoutControlItem224.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem224.Text = "Red Measles";
            this.layoutControlItem224.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem224.TextToControlDistance = 0;
            this.layoutControlItem224.TextVisible = false;
            // 
            // layoutControlItem232
            // 
            this.layoutControlItem232.Control = this.autismCheckBox;
            this.layoutControlItem232.CustomizationFormText = "Autism";
            this.layoutControlItem232.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem232.Name = "layoutControlItem232";
            this.layoutControlItem232.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem232.Text = "Autism";
            this.layoutControlItem232.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem232.TextToControlDistance = 0;
            this.layoutControlItem232.TextVisible = false;
            // 
            // layoutControlItem225
            // 
            this.layoutControlItem225.Control = this.redMeaslesAgeTextBox;
            this.layoutControlItem225.CustomizationFormText = "(Age)";
            this.layoutControlItem225.Location = new System.Drawing.Point(200, 48);
            this.layoutControlItem225.Name = "layoutControlItem225";
            this.layoutControlItem225.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem225.Text = "(Age)";
            this.layoutControlItem225.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem225.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem225.TextToControlDistance = 5;
            // 
            // layoutControlItem223
            // 
            this.layoutControlItem223.Control = this.germanMeaslesAgeChildhoodTextBox;
            this.layoutControlItem223.CustomizationFormText = "(Age)";
            this.layoutControlItem223.Location = new System.Drawing.Point(200, 24);
            this.layoutControlItem223.Name = "layoutControlItem223";
            this.layoutControlItem223.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem223.Text = "(Age)";
            this.layoutControlItem223.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem223.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem223.TextToControlDistance = 5;
            // 
            // layoutControlItem221
            // 
            this.layoutControlItem221.Control = this.chickenpoxAgeTextBox;
            this.layoutControlItem221.CustomizationFormText = "(Age)";
            this.layoutControlItem221.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem221.Name = "layoutControlItem221";
            this.layoutControlItem221.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem221.Text = "(Age)";
            this.layoutControlItem221.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem221.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem221.TextToControlDistance = 5;
            // 
            // layoutControlItem228
            // 
            this.layoutControlItem228.Control = this.whoopingCoughCheckBox;
            this.layoutControlItem228.CustomizationFormText = "Whooping Cough";
            this.layoutControlItem228.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem228.Name = "layoutControlItem228";
            this.layoutControlItem228.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem228.Text = "Whooping Cough";
            this.layoutControlItem228.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem228.TextToControlDistance = 0;
            this.layoutControlItem228.TextVisible = false;
            // 
            // layoutControlItem229
            // 
            this.layoutControlItem229.Control = this.whoopingCoughAgeTextBox;
            this.layoutControlItem229.CustomizationFormText = "(Age)";
            this.layoutControlItem229.Location = new System.Drawing.Point(200, 72);
            this.layoutControlItem229.Name = "layoutControlItem229";
            this.layoutControlItem229.Size = new System.Drawing.Size(60, 24);
            this.layoutControlItem229.Text = "(Age)";
            this.layoutControlItem229.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem229.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem229.TextToControlDistance = 5;
            // 
            // layoutControlItem245
            // 
            this.layoutControlItem245.Control = this.asthmaCheckBox;
            this.layoutControlItem245.CustomizationFormText = "Asthma";
            this.layoutControlItem245.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem245.Name = "layoutControlItem245";
            this.layoutControlItem245.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem245.Text = "Asthma";
            this.layoutControlItem245.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem245.TextToControlDistance = 0;
            this.layoutControlItem245.TextVisible = false;
            // 
            // layoutControlGroup47
            // 
            this.layoutControlGroup47.CustomizationFormText = "layoutControlGroup7";
            this.layoutControlGroup47.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup47.GroupBordersVisible = false;
            this.layoutControlGroup47.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem242,
            this.layoutControlItem243,
            this.layoutControlItem240,
            this.layoutControlItem241,
            this.layoutControlItem226,
            this.layoutControlItem227,
            this.layoutControlItem233,
            this.layoutControlItem246,
            this.layoutControlItem247,
            this.emptySpaceItem70});
            this.layoutControlGroup47.Location = new System.Drawing.Point(517, 0);
            this.layoutControlGroup47.Name = "layoutControlGroup7";
            this.layoutControlGroup47.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup47.Size = new System.Drawing.Size(238, 144);
            this.layoutControlGroup47.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlGroup47.Text = "layoutControlGroup7";
            // 
            // layoutControlItem242
            // 
            this.layoutControlItem242.Control = this.tuberculosisCheckBox;
            this.layoutControlItem242.CustomizationFormText = "Tuberculosis";
            this.layoutControlItem242.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem242.Name = "layoutControlItem242";
            this.layoutControlItem242.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem242.Text = "Tuberculosis";
            this.layoutControlItem242.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem242.TextToControlDistance = 0;
            this.layoutControlItem242.TextVisible = false;
            // 
            // layoutControlItem243
            // 
            this.layoutControlItem243.Control = this.tuberculosisAgeTextBox;
            this.layoutControlItem243.CustomizationFormText = "(Age)";
            this.layoutControlItem243.Location = new System.Drawing.Point(172, 0);
            this.layoutControlItem243.Name = "layoutControlItem243";
            this.layoutControlItem243.Size = new System.Drawing.Size(61, 24);
            this.layoutControlItem243.Text = "(Age)";
            this.layoutControlItem243.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem243.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem243.TextToControlDistance = 5;
            // 
            // layoutControlItem240
            // 
            this.layoutControlItem240.Control = this.poliomyelitisCheckBox;
            this.layoutControlItem240.CustomizationFormText = "Poliomyelitis";
            this.layoutControlItem240.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem240.Name = "layoutControlItem240";
            this.layoutControlItem240.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem240.Text = "Poliomyelitis";
            this.layoutControlItem240.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem240.TextToControlDistance = 0;
            this.layoutControlItem240.TextVisible = false;
            // 
            // layoutControlItem241
            // 
            this.layoutControlItem241.Control = this.poliomyelitisAgeTextBox;
            this.layoutControlItem241.CustomizationFormText = "(Age)";
            this.layoutControlItem241.Location = new System.Drawing.Point(172, 24);
            this.layoutControlItem241.Name = "layoutControlItem241";
            this.layoutControlItem241.Size = new System.Drawing.Size(61, 24);
            this.layoutControlItem241.Text = "(Age)";
            this.layoutControlItem241.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem241.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem241.TextToControlDistance = 5;
            // 
            // layoutControlItem226
            // 
            this.layoutControlItem226.Control = this.rheumaticFeverCheckBox;
            this.layoutControlItem226.CustomizationFormText = "Rheumatic Fever";
            this.layoutControlItem226.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem226.Name = "layoutControlItem226";
            this.layoutControlItem226.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem226.Text = "Rheumatic Fever";
            this.layoutControlItem226.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem226.TextToControlDistance = 0;
            this.layoutControlItem226.TextVisible = false;
            // 
            // layoutControlItem227
            // 
            this.layoutControlItem227.Control = this.rheumaticFeverAgeTextBox;
            this.layoutControlItem227.CustomizationFormText = "(Age)";
            this.layoutControlItem227.Location = new System.Drawing.Point(172, 48);
            this.layoutControlItem227.Name = "layoutControlItem227";
            this.layoutControlItem227.Size = new System.Drawing.Size(61, 24);
            this.layoutControlItem227.Text = "(Age)";
            this.layoutControlItem227.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem227.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem227.TextToControlDistance = 5;
            // 
            // layoutControlItem233
            // 
            this.layoutControlItem233.Control = this.earInfectionsCheckBox;
            this.layoutControlItem233.CustomizationFormText = "Ear Infections";
            this.layoutControlItem233.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem233.Name = "layoutControlItem233";
            this.layoutControlItem233.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem233.Text = "Ear Infections";
            this.layoutControlItem233.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem233.TextToControlDistance = 0;
            this.layoutControlItem233.TextVisible = false;
            // 
            // layoutControlItem246
            // 
            this.layoutControlItem246.Control = this.pneumoniaCheckBox;
            this.layoutControlItem246.CustomizationFormText = "Pneumonia";
            this.layoutControlItem246.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem246.Name = "layoutControlItem246";
            this.layoutControlItem246.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem246.Text = "Pneumonia";
            this.layoutControlItem246.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem246.TextToControlDistance = 0;
            this.layoutControlItem246.TextVisible = false;
            // 
            // layoutControlItem247
            // 
            this.layoutControlItem247.Control = this.pneumoniaAgeTextBox;
            this.layoutControlItem247.CustomizationFormText = "(Age)";
            this.layoutControlItem247.Location = new System.Drawing.Point(172, 72);
            this.layoutControlItem247.Name = "layoutControlItem247";
            this.layoutControlItem247.Size = new System.Drawing.Size(61, 24);
            this.layoutControlItem247.Text = "(Age)";
            this.layoutControlItem247.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem247.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem247.TextToControlDistance = 5;
            // 
            // emptySpaceItem70
            // 
            this.emptySpaceItem70.AllowHotTrack = false;
            this.emptySpaceItem70.CustomizationFormText = "emptySpaceItem70";
            this.emptySpaceItem70.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem70.Name = "emptySpaceItem70";
            this.emptySpaceItem70.Size = new System.Drawing.Size(233, 24);
            this.emptySpaceItem70.Text = "emptySpaceItem70";
            this.emptySpaceItem70.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup50
            // 
            this.layoutControlGroup50.CustomizationFormText = "layoutControlGroup47";
            this.layoutControlGroup50.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup50.GroupBordersVisible = false;
            this.layoutControlGroup50.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem238,
            this.layoutControlItem236,
            this.layoutControlItem244,
            this.layoutControlItem234,
            this.layoutControlItem235,
            this.layoutControlItem237,
            this.layoutControlItem239,
            this.layoutControlItem230,
            this.layoutControlItem231,
            this.emptySpaceItem65});
            this.layoutControlGroup50.Location = new System.Drawing.Point(260, 0);
            this.layoutControlGroup50.Name = "layoutControlGroup47";
            this.layoutControlGroup50.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup50.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup50.Size = new System.Drawing.Size(257, 144);
            this.layoutControlGroup50.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlGroup50.Text = "layoutControlGroup47";
            this.layoutControlGroup50.TextVisible = false;
            // 
            // layoutControlItem238
            // 
            this.layoutControlItem238.Control = this.diphtheriaCheckBox;
            this.layoutControlItem238.CustomizationFormText = "Diphtheria";
            this.layoutControlItem238.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem238.Name = "layoutControlItem238";
            this.layoutControlItem238.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem238.Text = "Diphtheria";
            this.layoutControlItem238.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem238.TextToControlDistance = 0;
            this.layoutControlItem238.TextVisible = false;
            // 
            // layoutControlItem236
            // 
            this.layoutControlItem236.Control = this.mumpsCheckBox;
            this.layoutControlItem236.CustomizationFormText = "Mumps";
            this.layoutControlItem236.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem236.Name = "layoutControlItem236";
            this.layoutControlItem236.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem236.Text = "Mumps";
            this.layoutControlItem236.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem236.TextToControlDistance = 0;
            this.layoutControlItem236.TextVisible = false;
            // 
            // layoutControlItem244
            // 
            this.layoutControlItem244.Control = this.mentalRetardationCheckBox;
            this.layoutControlItem244.CustomizationFormText = "Mental Retardation";
            this.layoutControlItem244.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem244.Name = "layoutControlItem244";
            this.layoutControlItem244.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem244.Text = "Mental Retardation";
            this.layoutControlItem244.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem244.TextToControlDistance = 0;
            this.layoutControlItem244.TextVisible = false;
            // 
            // layoutControlItem234
            // 
            this.layoutControlItem234.Control = this.leadPoisoningCheckBox;
            this.layoutControlItem234.CustomizationFormText = "Lead Poisoning";
            this.layoutControlItem234.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem234.Name = "layoutControlItem234";
            this.layoutControlItem234.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem234.Text = "Lead Poisoning";
            this.layoutControlItem234.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem234.TextToControlDistance = 0;
            this.layoutControlItem234.TextVisible = false;
            // 
            // layoutControlItem235
            // 
            this.layoutControlItem235.Control = this.leadPoisoningAgeTextBox;
            this.layoutControlItem235.CustomizationFormText = "(Age)";
            this.layoutControlItem235.Location = new System.Drawing.Point(184, 0);
            this.layoutControlItem235.Name = "layoutControlItem235";
            this.layoutControlItem235.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem235.Text = "(Age)";
            this.layoutControlItem235.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem235.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem235.TextToControlDistance = 5;
            // 
            // layoutControlItem237
            // 
            this.layoutControlItem237.Control = this.mumpsAgeTextBox;
            this.layoutControlItem237.CustomizationFormText = "(Age)";
            this.layoutControlItem237.Location = new System.Drawing.Point(184, 24);
            this.layoutControlItem237.Name = "layoutControlItem237";
            this.layoutControlItem237.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem237.Text = "(Age)";
            this.layoutControlItem237.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem237.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem237.TextToControlDistance = 5;
            // 
            // layoutControlItem239
            // 
            this.layoutControlItem239.Control = this.diphtheriaAgeTextBox;
            this.layoutControlItem239.CustomizationFormText = "(Age)";
            this.layoutControlItem239.Location = new System.Drawing.Point(184, 48);
            this.layoutControlItem239.Name = "layoutControlItem239";
            this.layoutControlItem239.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem239.Text = "(Age)";
            this.layoutControlItem239.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem239.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem239.TextToControlDistance = 5;
            // 
            // layoutControlItem230
            // 
            this.layoutControlItem230.Control = this.scarletFeverCheckBox;
            this.layoutControlItem230.CustomizationFormText = "Scarlet Fever";
            this.layoutControlItem230.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem230.Name = "layoutControlItem230";
            this.layoutControlItem230.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem230.Text = "Scarlet Fever";
            this.layoutControlItem230.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem230.TextToControlDistance = 0;
            this.layoutControlItem230.TextVisible = false;
            // 
            // layoutControlItem231
            // 
            this.layoutControlItem231.Control = this.scarletFeverAgeTextBox;
            this.layoutControlItem231.CustomizationFormText = "(Age)";
            this.layoutControlItem231.Location = new System.Drawing.Point(184, 72);
            this.layoutControlItem231.Name = "layoutControlItem231";
            this.layoutControlItem231.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem231.Text = "(Age)";
            this.layoutControlItem231.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem231.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem231.TextToControlDistance = 5;
            // 
            // emptySpaceItem65
            // 
            this.emptySpaceItem65.AllowHotTrack = false;
            this.emptySpaceItem65.CustomizationFormText = "emptySpaceItem65";
            this.emptySpaceItem65.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem65.Name = "emptySpaceItem65";
            this.emptySpaceItem65.Size = new System.Drawing.Size(252, 24);
            this.emptySpaceItem65.Text = "emptySpaceItem65";
            this.emptySpaceItem65.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem248
            // 
            this.layoutControlItem248.Control = this.allergiesCheckBox;
            this.layoutControlItem248.CustomizationFormText = "Allergies";
            this.layoutControlItem248.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem248.Name = "layoutControlItem248";
            this.layoutControlItem248.Size = new System.Drawing.Size(225, 24);
            this.layoutControlItem248.Text = "Allergies";
            this.layoutControlItem248.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem248.TextToControlDistance = 0;
            this.layoutControlItem248.TextVisible = false;
            // 
            // layoutControlItem249
            // 
            this.layoutControlItem249.Control = this.allergiesDetailTextBox;
            this.layoutControlItem249.CustomizationFormText = "Allergies Detail";
            this.layoutControlItem249.Location = new System.Drawing.Point(225, 144);
            this.layoutControlItem249.Name = "layoutControlItem249";
            this.layoutControlItem249.Size = new System.Drawing.Size(530, 24);
            this.layoutControlItem249.Text = "Allergies Detail";
            this.layoutControlItem249.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem249.TextToControlDistance = 0;
            this.layoutControlItem249.TextVisible = false;
            // 
            // layoutControlItem250
            // 
            this.layoutControlItem250.Control = this.significantInjuriesCheckBox;
            this.layoutControlItem250.CustomizationFormText = "Significant Injuries";
            this.layoutControlItem250.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem250.Name = "layoutControlItem250";
        }
    }
}
