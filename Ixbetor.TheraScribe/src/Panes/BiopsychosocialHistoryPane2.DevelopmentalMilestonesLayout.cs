namespace Ixbetor.TheraScribe.Panes
{
    using System.Windows.Forms;

    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        private void InitializeComponentPart15()
        {
            this.layoutControlGroup44.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem219,
             this.layoutControlItem218,
             this.layoutControlItem217,
             this.layoutControlItem216,
             this.layoutControlItem215,
             this.layoutControlItem112,
             this.emptySpaceItem68,
             this.layoutControlItem113,
             this.emptySpaceItem19});
            this.layoutControlGroup44.Location = new System.Drawing.Point(262, 0);
            this.layoutControlGroup44.Name = "layoutControlGroup44";
            this.layoutControlGroup44.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup44.Padding = new DevExpress.XtraLayout.Utils.Padding(9,5,5,5);
            this.layoutControlGroup44.Size = new System.Drawing.Size(275, 271);
            this.layoutControlGroup44.Spacing = new DevExpress.XtraLayout.Utils.Padding(2,2,0,2);
            this.layoutControlGroup44.Text = "Birth";

            this.layoutControlItem219.Control = this.complicationsDetailMemoEdit;
            this.layoutControlItem219.CustomizationFormText = "Complications Detail";
            this.layoutControlItem219.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem219.Name = "layoutControlItem219";
            this.layoutControlItem219.Padding = new DevExpress.XtraLayout.Utils.Padding(20,2,2,2);
            this.layoutControlItem219.Size = new System.Drawing.Size(255, 60);
            this.layoutControlItem219.Text = "Complications Detail";
            this.layoutControlItem219.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem219.TextToControlDistance = 0;
            this.layoutControlItem219.TextVisible = false;
            this.layoutControlItem218.Control = this.complicationsCheckBox;
            this.layoutControlItem218.CustomizationFormText = "Complications";
            this.layoutControlItem218.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem218.Name = "layoutControlItem218";
            this.layoutControlItem218.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem218.Text = "Complications";
            this.layoutControlItem218.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem218.TextToControlDistance = 0;
            this.layoutControlItem218.TextVisible = false;
            this.layoutControlItem217.Control = this.cesareanDeliveryCheckBox;
            this.layoutControlItem217.CustomizationFormText = "Cesarean Delivery";
            this.layoutControlItem217.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem217.Name = "layoutControlItem217";
            this.layoutControlItem217.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem217.Text = "Cesarean Delivery";
            this.layoutControlItem217.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem217.TextToControlDistance = 0;
            this.layoutControlItem217.TextVisible = false;
            this.layoutControlItem216.Control = this.difficultDeliveryCheckBox;
            this.layoutControlItem216.CustomizationFormText = "Difficult Delivery";
            this.layoutControlItem216.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem216.Name = "layoutControlItem216";
            this.layoutControlItem216.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem216.Text = "Difficult Delivery";
            this.layoutControlItem216.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem216.TextToControlDistance = 0;
            this.layoutControlItem216.TextVisible = false;
            this.layoutControlItem215.Control = this.normalDeliveryCheckBox;
            this.layoutControlItem215.CustomizationFormText = "Normal Delivery";
            this.layoutControlItem215.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem215.Name = "layoutControlItem215";
            this.layoutControlItem215.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem215.Text = "Normal Delivery";
            this.layoutControlItem215.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem215.TextToControlDistance = 0;
            this.layoutControlItem215.TextVisible = false;
            this.layoutControlItem112.Control = this.birthWeightLbsTextBox;
            this.layoutControlItem112.CustomizationFormText = "Birth Weight Lbs:";
            this.layoutControlItem112.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem112.Name = "layoutControlItem112";
            this.layoutControlItem112.Size = new System.Drawing.Size(122, 24);
            this.layoutControlItem112.Text = "Birth Weight Lbs:";
            this.layoutControlItem112.TextSize = new System.Drawing.Size(82,13);
            this.layoutControlItem112.TextToControlDistance = 5;
            this.emptySpaceItem68.AllowHotTrack = false;
            this.emptySpaceItem68.CustomizationFormText = "emptySpaceItem68";
            this.emptySpaceItem68.Location = new System.Drawing.Point(0, 180);
            this.emptySpaceItem68.Name = "emptySpaceItem68";
            this.emptySpaceItem68.Size = new System.Drawing.Size(255, 58);
            this.emptySpaceItem68.Text = "emptySpaceItem68";
            this.emptySpaceItem68.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem113.Control = this.birthWeightOzTextBox;
            this.layoutControlItem113.CustomizationFormText = "Birth Weight Oz:";
            this.layoutControlItem113.Location = new System.Drawing.Point(122, 156);
            this.layoutControlItem113.Name = "layoutControlItem113";
            this.layoutControlItem113.Size = new System.Drawing.Size(59, 24);
            this.layoutControlItem113.Spacing = new DevExpress.XtraLayout.Utils.Padding(5,0,0,0);
            this.layoutControlItem113.Text = "Oz:";
            this.layoutControlItem113.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem113.TextSize = new System.Drawing.Size(17,13);
            this.layoutControlItem113.TextToControlDistance = 5;
            this.emptySpaceItem19.AllowHotTrack = false;
            this.emptySpaceItem19.CustomizationFormText = "emptySpaceItem19";
            this.emptySpaceItem19.Location = new System.Drawing.Point(181, 156);
            this.emptySpaceItem19.Name = "emptySpaceItem19";
            this.emptySpaceItem19.Size = new System.Drawing.Size(74, 24);
            this.emptySpaceItem19.Text = "emptySpaceItem19";
            this.emptySpaceItem19.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlGroup48.CustomizationFormText = "Infancy Problems";
            this.layoutControlGroup48.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem254,
             this.layoutControlItem255,
             this.layoutControlItem256,
             this.emptySpaceItem26,
             this.layoutControlItem9});
            this.layoutControlGroup48.Location = new System.Drawing.Point(537, 0);
            this.layoutControlGroup48.Name = "layoutControlGroup48";
            this.layoutControlGroup48.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup48.Padding = new DevExpress.XtraLayout.Utils.Padding(9,5,5,5);
            this.layoutControlGroup48.Size = new System.Drawing.Size(236, 271);
            this.layoutControlGroup48.Spacing = new DevExpress.XtraLayout.Utils.Padding(2,2,0,0);
            this.layoutControlGroup48.Text = "Infancy Problems";
            
            this.layoutControlItem254.Control = this.feedingProblemsCheckBox;
            this.layoutControlItem254.CustomizationFormText = "Feeding Problems";
            this.layoutControlItem254.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem254.Name = "layoutControlItem254";
            this.layoutControlItem254.Size = new System.Drawing.Size(216, 24);
            this.layoutControlItem254.Text = "Feeding Problems";
            this.layoutControlItem254.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem254.TextToControlDistance = 0;
            this.layoutControlItem254.TextVisible = false;
            this.layoutControlItem255.Control = this.sleepProblemsCheckBox;
            this.layoutControlItem255.CustomizationFormText = "Sleep Problems";
            this.layoutControlItem255.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem255.Name = "layoutControlItem255";
            this.layoutControlItem255.Size = new System.Drawing.Size(216, 24);
            this.layoutControlItem255.Text = "Sleep Problems";
            this.layoutControlItem255.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem255.TextToControlDistance = 0;
            this.layoutControlItem255.TextVisible = false;
            this.layoutControlItem256.Control = this.toiletTrainingProblemsCheckBox;
            this.layoutControlItem256.CustomizationFormText = "Toilet Training Problems";
            this.layoutControlItem256.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem256.Name = "layoutControlItem256";
            this.layoutControlItem256.Size = new System.Drawing.Size(216, 24);
            this.layoutControlItem256.Text = "Toilet Training Problems";
            this.layoutControlItem256.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem256.TextToControlDistance = 0;
            this.layoutControlItem256.TextVisible = false;
            this.emptySpaceItem26.AllowHotTrack = false;
            this.emptySpaceItem26.CustomizationFormText = "emptySpaceItem26";
            this.emptySpaceItem26.FillControlToClientArea = false;
            this.emptySpaceItem26.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem26.Name = "emptySpaceItem26";
            this.emptySpaceItem26.Size = new System.Drawing.Size(216, 144);
            this.emptySpaceItem26.Text = "emptySpaceItem26";
            this.emptySpaceItem26.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem9.Control = this.checkBox3;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(216, 24);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlGroup49.CustomizationFormText = "Delayed Developmental Milestones";
            this.layoutControlGroup49.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem142,
             this.layoutControlItem274,
             this.layoutControlItem275,
             this.layoutControlItem260,
             this.layoutControlItem259,
             this.layoutControlItem258,
             this.layoutControlItem257,
             this.layoutControlItem268,
             this.layoutControlItem269,
             this.layoutControlItem264,
             this.layoutControlItem273,
             this.layoutControlItem270,
             this.layoutControlItem272,
             this.layoutControlItem261,
             this.layoutControlItem266,
             this.layoutControlItem271,
             this.layoutControlItem267,
             this.layoutControlItem262,
             this.layoutControlItem263});
            this.layoutControlGroup49.Location = new System.Drawing.Point(0, 523);
            this.layoutControlGroup49.Name = "layoutControlGroup49";
            this.layoutControlGroup49.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup49.Padding = new DevExpress.XtraLayout.Utils.Padding(9,5,0,5);
            this.layoutControlGroup49.Size = new System.Drawing.Size(773, 177);
            this.layoutControlGroup49.Spacing = new DevExpress.XtraLayout.Utils.Padding(2,2,5,2);
            this.layoutControlGroup49.Text = "Delayed Developmental Milestones";
            
            this.layoutControlItem142.Control = this.label3;
            this.layoutControlItem142.CustomizationFormText = "layoutControlItem142";
            this.layoutControlItem142.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem142.Name = "layoutControlItem142";
            this.layoutControlItem142.Size = new System.Drawing.Size(753, 24);
            this.layoutControlItem142.Text = "layoutControlItem142";
            this.layoutControlItem142.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem142.TextToControlDistance = 0;
            this.layoutControlItem142.TextVisible = false;
            this.layoutControlItem274.Control = this.otherDelayedMilestonesCheckBox;
            this.layoutControlItem274.CustomizationFormText = "Other Delayed Milestones";
            this.layoutControlItem274.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem274.Name = "layoutControlItem274";
            this.layoutControlItem274.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem274.Text = "Other Delayed Milestones";
            this.layoutControlItem274.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem274.TextToControlDistance = 0;
            this.layoutControlItem274.TextVisible = false;
            this.layoutControlItem275.Control = this.otherDelayedMilestonesDetailTextBox;
            this.layoutControlItem275.CustomizationFormText = "Other Delayed Milestones Detail";
            this.layoutControlItem275.Location = new System.Drawing.Point(157, 120);
            this.layoutControlItem275.Name = "layoutControlItem275";
            this.layoutControlItem275.Size = new System.Drawing.Size(596, 24);
            this.layoutControlItem275.Text = "Specify Other";
            this.layoutControlItem275.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem275.TextToControlDistance = 0;
            this.layoutControlItem275.TextVisible = false;
            this.layoutControlItem260.Control = this.walkingCheckBox;
            this.layoutControlItem260.CustomizationFormText = "Walking";
            this.layoutControlItem260.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem260.Name = "layoutControlItem260";
            this.layoutControlItem260.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem260.Text = "Walking";
            this.layoutControlItem260.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem260.TextToControlDistance = 0;
            this.layoutControlItem260.TextVisible = false;
            this.layoutControlItem259.Control = this.standingCheckBox;
            this.layoutControlItem259.CustomizationFormText = "Standing";
            this.layoutControlItem259.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem259.Name = "layoutControlItem259";
            this.layoutControlItem259.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem259.Text = "Standing";
            this.layoutControlItem259.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem259.TextToControlDistance = 0;
            this.layoutControlItem259.TextVisible = false;
            this.layoutControlItem258.Control = this.rollingOverCheckBox;
            this.layoutControlItem258.CustomizationFormText = "Rolling Over";
            this.layoutControlItem258.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem258.Name = "layoutControlItem258";
            this.layoutControlItem258.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem258.Text = "Rolling Over";
            this.layoutControlItem258.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem258.TextToControlDistance = 0;
            this.layoutControlItem258.TextVisible = false;
            this.layoutControlItem257.Control = this.sittingCheckBox;
            this.layoutControlItem257.CustomizationFormText = "Sitting";
            this.layoutControlItem257.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem257.Name = "layoutControlItem257";
            this.layoutControlItem257.Size = new System.Drawing.Size(157, 24);
            this.layoutControlItem257.Text = "Sitting";
            this.layoutControlItem257.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem257.TextToControlDistance = 0;
            this.layoutControlItem257.TextVisible = false;
            this.layoutControlItem268.Control = this.dressingSelfCheckBox;
            this.layoutControlItem268.CustomizationFormText = "Dressing Self";
            this.layoutControlItem268.Location = new System.Drawing.Point(157, 72);
            this.layoutControlItem268.Name = "layoutControlItem268";
            this.layoutControlItem268.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem268.Text = "Dressing Self";
            this.layoutControlItem268.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem268.TextToControlDistance = 0;
            this.layoutControlItem268.TextVisible = false;
            this.layoutControlItem269.Control = this.engagingPeersCheckBox;
            this.layoutControlItem269.CustomizationFormText = "Engaging Peers";
            this.layoutControlItem269.Location = new System.Drawing.Point(157, 96);
            this.layoutControlItem269.Name = "layoutControlItem269";
            this.layoutControlItem269.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem269.Text = "Engaging Peers";
            this.layoutControlItem269.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem269.TextToControlDistance = 0;
            this.layoutControlItem269.TextVisible = false;
            this.layoutControlItem264.Control = this.controllingBladderCheckBox;
            this.layoutControlItem264.CustomizationFormText = "Controlling Bladder";
            this.layoutControlItem264.Location = new System.Drawing.Point(157, 24);
            this.layoutControlItem264.Name = "layoutControlItem264";
            this.layoutControlItem264.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem264.Text = "Controlling Bladder";
            this.layoutControlItem264.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem264.TextToControlDistance = 0;
            this.layoutControlItem264.TextVisible = false;
            this.layoutControlItem273.Control = this.ridingBicycleCheckBox;
            this.layoutControlItem273.CustomizationFormText = "Riding Bicycle";
            this.layoutControlItem273.Location = new System.Drawing.Point(157, 48);
            this.layoutControlItem273.Name = "layoutControlItem273";
            this.layoutControlItem273.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem273.Text = "Riding Bicycle";
            this.layoutControlItem273.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem273.TextToControlDistance = 0;
            this.layoutControlItem273.TextVisible = false;
            this.layoutControlItem270.Control = this.toleratingSeparationCheckBox;
            this.layoutControlItem270.CustomizationFormText = "Tolerating Separation";
            this.layoutControlItem270.Location = new System.Drawing.Point(352, 96);
            this.layoutControlItem270.Name = "layoutControlItem270";
            this.layoutControlItem270.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem270.Text = "Tolerating Separation";
            this.layoutControlItem270.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem270.TextToControlDistance = 0;
            this.layoutControlItem270.TextVisible = false;
            this.layoutControlItem272.Control = this.ridingTricycleCheckBox;
            this.layoutControlItem272.CustomizationFormText = "Riding Tricycle";
            this.layoutControlItem272.Location = new System.Drawing.Point(352, 48);
            this.layoutControlItem272.Name = "layoutControlItem272";
            this.layoutControlItem272.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem272.Text = "Riding Tricycle";
            this.layoutControlItem272.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem272.TextToControlDistance = 0;
            this.layoutControlItem272.TextVisible = false;
            this.layoutControlItem261.Control = this.feedingSelfCheckBox;
            this.layoutControlItem261.CustomizationFormText = "Feeding Self";
            this.layoutControlItem261.Location = new System.Drawing.Point(352, 72);
            this.layoutControlItem261.Name = "layoutControlItem261";
            this.layoutControlItem261.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem261.Text = "Feeding Self";
            this.layoutControlItem261.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem261.TextToControlDistance = 0;
            this.layoutControlItem261.TextVisible = false;
            this.layoutControlItem266.Control = this.controllingBowelsCheckBox;
            this.layoutControlItem266.CustomizationFormText = "Controlling Bowels";
            this.layoutControlItem266.Location = new System.Drawing.Point(352, 24);
            this.layoutControlItem266.Name = "layoutControlItem266";
            this.layoutControlItem266.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem266.Text = "Controlling Bowels";
            this.layoutControlItem266.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem266.TextToControlDistance = 0;
            this.layoutControlItem266.TextVisible = false;
            this.layoutControlItem271.Control = this.playingCooperativelyCheckBox;
            this.layoutControlItem271.CustomizationFormText = "Playing Cooperatively";
            this.layoutControlItem271.Location = new System.Drawing.Point(557, 24);
            this.layoutControlItem271.Name = "layoutControlItem271";
            this.layoutControlItem271.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem271.Text = "Playing Cooperatively";
            this.layoutControlItem271.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem271.TextToControlDistance = 0;
            this.layoutControlItem271.TextVisible = false;
            this.layoutControlItem267.Control = this.sleepingAloneCheckBox;
            this.layoutControlItem267.CustomizationFormText = "Sleeping Alone";
            this.layoutControlItem267.Location = new System.Drawing.Point(557, 48);
            this.layoutControlItem267.Name = "layoutControlItem267";
            this.layoutControlItem267.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem267.Text = "Sleeping Alone";
            this.layoutControlItem267.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem267.TextToControlDistance = 0;
            this.layoutControlItem267.TextVisible = false;
            this.layoutControlItem262.Control = this.speakingWordsCheckBox;
            this.layoutControlItem262.CustomizationFormText = "Speaking Words";
            this.layoutControlItem262.Location = new System.Drawing.Point(557, 72);
            this.layoutControlItem262.Name = "layoutControlItem262";
            this.layoutControlItem262.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem262.Text = "Speaking Words";
            this.layoutControlItem262.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem262.TextToControlDistance = 0;
            this.layoutControlItem262.TextVisible = false;
            this.layoutControlItem263.Control = this.speakingSentencesCheckBox;
            this.layoutControlItem263.CustomizationFormText = "Speaking Sentences";
            this.layoutControlItem263.Location = new System.Drawing.Point(557, 96);
            this.layoutControlItem263.Name = "layoutControlItem263";
            this.layoutControlItem263.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem263.Text = "Speaking Sentences";
            this.layoutControlItem263.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem263.TextToControlDistance = 0;
            this.layoutControlItem263.TextVisible = false;
            this.layoutControlGroup55.CustomizationFormText = "Emotional / Behavior Problem";
            this.layoutControlGroup55.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlGroup29,
             this.layoutControlGroup37,
             this.layoutControlGroup42,
             this.layoutControlItem314,
             this.layoutControlItem315,
             this.layoutControlItem4});
            this.layoutControlGroup55.Location = new System.Drawing.Point(0, 700);
            this.layoutControlGroup55.Name = "layoutControlGroup55";
            this.layoutControlGroup55.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup55.Padding = new DevExpress.XtraLayout.Utils.Padding(9,5,0,5);
            this.layoutControlGroup55.Size = new System.Drawing.Size(773, 301);
            this.layoutControlGroup55.Spacing = new DevExpress.XtraLayout.Utils.Padding(2,2,5,2);
            this.layoutControlGroup55.Text = "Emotional / Behavior Problems";
            
            this.layoutControlGroup29.CustomizationFormText = "layoutControlGroup15";
            this.layoutControlGroup29.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup29.GroupBordersVisible = false;
            this.layoutControlGroup29.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem286,
             this.layoutControlItem285,
             this.layoutControlItem288,
             this.layoutControlItem287,
             this.layoutControlItem290,
             this.layoutControlItem289,
             this.layoutControlItem291,
             this.layoutControlItem292,
             this.layoutControlItem293,
             this.layoutControlItem294});
            this.layoutControlGroup29.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup29.Name = "layoutControlGroup15";
            this.layoutControlGroup29.Padding = new DevExpress.XtraLayout.Utils.Padding(0,0,0,0);
            this.layoutControlGroup29.Size = new System.Drawing.Size(263, 244);
            this.layoutControlGroup29.Spacing = new DevExpress.XtraLayout.Utils.Padding(0,2,2,2);
            this.layoutControlGroup29.Text = "layoutControlGroup15";
            
            this.layoutControlItem286.Control = this.alchoholAbuseCheckBox1;
            this.layoutControlItem286.CustomizationFormText = "Alchohol Abuse";
            this.layoutControlItem286.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem286.Name = "layoutControlItem286";
            this.layoutControlItem286.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem286.Text = "Alchohol Abuse";
            this.layoutControlItem286.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem286.TextToControlDistance = 0;
            this.layoutControlItem286.TextVisible = false;
            this.layoutControlItem285.Control = this.drugUseCheckBox1;
            this.layoutControlItem285.CustomizationFormText = "Drug Use";
            this.layoutControlItem285.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem285.Name = "layoutControlItem285";
            this.layoutControlItem285.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem285.Text = "Drug Use";
            this.layoutControlItem285.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem285.TextToControlDistance = 0;
            this.layoutControlItem285.TextVisible = false;
            this.layoutControlItem288.Control = this.stealingCheckBox;
            this.layoutControlItem288.CustomizationFormText = "Stealing";
            this.layoutControlItem288.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem288.Name = "layoutControlItem288";
            this.layoutControlItem288.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem288.Text = "Stealing";
            this.layoutControlItem288.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem288.TextToControlDistance = 0;
            this.layoutControlItem288.TextVisible = false;
            this.layoutControlItem287.Control = this.chronicLyingCheckBox;
            this.layoutControlItem287.CustomizationFormText = "Chronic Lying";
            this.layoutControlItem287.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem287.Name = "layoutControlItem287";
            this.layoutControlItem287.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem287.Text = "Chronic Lying";
            this.layoutControlItem287.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem287.TextToControlDistance = 0;
            this.layoutControlItem287.TextVisible = false;
            this.layoutControlItem290.Control = this.fireSettingCheckBox;
            this.layoutControlItem290.CustomizationFormText = "Fire Setting";
            this.layoutControlItem290.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem290.Name = "layoutControlItem290";
            this.layoutControlItem290.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem290.Text = "Fire Setting";
            this.layoutControlItem290.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem290.TextToControlDistance = 0;
            this.layoutControlItem290.TextVisible = false;
            this.layoutControlItem289.Control = this.violentTemperCheckBox;
            this.layoutControlItem289.CustomizationFormText = "Violent Temper";
            this.layoutControlItem289.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem289.Name = "layoutControlItem289";
            this.layoutControlItem289.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem289.Text = "Violent Temper";
            this.layoutControlItem289.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem289.TextToControlDistance = 0;
            this.layoutControlItem289.TextVisible = false;
            this.layoutControlItem291.Control = this.hyperactiveCheckBox;
            this.layoutControlItem291.CustomizationFormText = "Hyperactive";
            this.layoutControlItem291.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem291.Name = "layoutControlItem291";
            this.layoutControlItem291.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem291.Text = "Hyperactive";
            this.layoutControlItem291.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem291.TextToControlDistance = 0;
            this.layoutControlItem291.TextVisible = false;
            this.layoutControlItem292.Control = this.animalCrueltyCheckBox;
            this.layoutControlItem292.CustomizationFormText = "Animal Cruelty";
            this.layoutControlItem292.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem292.Name = "layoutControlItem292";
            this.layoutControlItem292.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem292.Text = "Animal Cruelty";
            this.layoutControlItem292.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem292.TextToControlDistance = 0;
            this.layoutControlItem292.TextVisible = false;
            this.layoutControlItem293.Control = this.assaultsOthersCheckBox;
            this.layoutControlItem293.CustomizationFormText = "Assaults Others";
            this.layoutControlItem293.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem293.Name = "layoutControlItem293";
            this.layoutControlItem293.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem293.Text = "Assaults Others";
            this.layoutControlItem293.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem293.TextToControlDistance = 0;
            this.layoutControlItem293.TextVisible = false;
            this.layoutControlItem294.Control = this.disobediantCheckBox;
            this.layoutControlItem294.CustomizationFormText = "Disobediant";
            this.layoutControlItem294.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem294.Name = "layoutControlItem294";
            this.layoutControlItem294.Size = new System.Drawing.Size(261, 24);
            this.layoutControlItem294.Text = "Disobediant";
            this.layoutControlItem294.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem294.TextToControlDistance = 0;
            this.layoutControlItem294.TextVisible = false;
            this.layoutControlGroup37.CustomizationFormText = "layoutControlGroup18";
            this.layoutControlGroup37.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup37.GroupBordersVisible = false;
            this.layoutControlGroup37.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem305,
             this.layoutControlItem303,
             this.layoutControlItem302,
             this.layoutControlItem301,
             this.layoutControlItem300,
             this.layoutControlItem299,
             this.layoutControlItem298,
             this.layoutControlItem297,
             this.layoutControlItem296});
            this.layoutControlGroup37.Location = new System.Drawing.Point(263, 24);
            this.layoutControlGroup37.Name = "layoutControlGroup18";
            this.layoutControlGroup37.Padding = new DevExpress.XtraLayout.Utils.Padding(5,0,0,0);
            this.layoutControlGroup37.Size = new System.Drawing.Size(264, 220);
            this.layoutControlGroup37.Text = "layoutControlGroup18";
            
            this.layoutControlItem305.Control = this.lackOfAttachmentCheckBox;
            this.layoutControlItem305.CustomizationFormText = "Lack Of Attachment";
            this.layoutControlItem305.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem305.Name = "layoutControlItem305";
            this.layoutControlItem305.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem305.Text = "Lack Of Attachment";
            this.layoutControlItem305.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem305.TextToControlDistance = 0;
            this.layoutControlItem305.TextVisible = false;
            this.layoutControlItem303.Control = this.frequentlyTearfulCheckBox;
            this.layoutControlItem303.CustomizationFormText = "Frequently Tearful";
            this.layoutControlItem303.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem303.Name = "layoutControlItem303";
            this.layoutControlItem303.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem303.Text = "Frequently Tearful";
            this.layoutControlItem303.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem303.TextToControlDistance = 0;
            this.layoutControlItem303.TextVisible = false;
            this.layoutControlItem302.Control = this.selfInjuriousActsCheckBox;
            this.layoutControlItem302.CustomizationFormText = "Self Injurious Acts";
            this.layoutControlItem302.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem302.Name = "layoutControlItem302";
            this.layoutControlItem302.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem302.Text = "Self Injurious Acts";
            this.layoutControlItem302.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem302.TextToControlDistance = 0;
            this.layoutControlItem302.TextVisible = false;
            this.layoutControlItem301.Control = this.bizarreBehaviorCheckBox;
            this.layoutControlItem301.CustomizationFormText = "Bizarre Behavior";
            this.layoutControlItem301.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem301.Name = "layoutControlItem301";
            this.layoutControlItem301.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem301.Text = "Bizarre Behavior";
            this.layoutControlItem301.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem301.TextToControlDistance = 0;
            this.layoutControlItem301.TextVisible = false;
            this.layoutControlItem300.Control = this.immatureCheckBox;
            this.layoutControlItem300.CustomizationFormText = "Immature";
            this.layoutControlItem300.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem300.Name = "layoutControlItem300";
            this.layoutControlItem300.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem300.Text = "Immature";
            this.layoutControlItem300.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem300.TextToControlDistance = 0;
            this.layoutControlItem300.TextVisible = false;
            this.layoutControlItem299.Control = this.indecisiveCheckBox;
            this.layoutControlItem299.CustomizationFormText = "Indecisive";
            this.layoutControlItem299.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem299.Name = "layoutControlItem299";
            this.layoutControlItem299.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem299.Text = "Indecisive";
            this.layoutControlItem299.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem299.TextToControlDistance = 0;
            this.layoutControlItem299.TextVisible = false;
            this.layoutControlItem298.Control = this.hostileAngryCheckBox;
            this.layoutControlItem298.CustomizationFormText = "Hostile Angry";
            this.layoutControlItem298.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem298.Name = "layoutControlItem298";
            this.layoutControlItem298.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem298.Text = "Hostile Angry";
            this.layoutControlItem298.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem298.TextToControlDistance = 0;
            this.layoutControlItem298.TextVisible = false;
            this.layoutControlItem297.Control = this.notTrustworthyCheckBox;
            this.layoutControlItem297.CustomizationFormText = "Not Trustworthy";
            this.layoutControlItem297.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem297.Name = "layoutControlItem297";
            this.layoutControlItem297.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem297.Text = "Not Trustworthy";
            this.layoutControlItem297.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem297.TextToControlDistance = 0;
            this.layoutControlItem297.TextVisible = false;
            this.layoutControlItem296.Control = this.repeatsWordsOfOthersCheckBox;
            this.layoutControlItem296.CustomizationFormText = "Repeats Words Of Others";
            this.layoutControlItem296.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem296.Name = "layoutControlItem296";
            this.layoutControlItem296.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem296.Text = "Repeats Words Of Others";
            this.layoutControlItem296.TextSize = new System.Drawing.Size(0,0);
            this.layoutControlItem296.TextToControlDistance = 0;
            this.layoutControlItem296.TextVisible = false;
            this.layoutControlGroup42.CustomizationFormText = "layoutControlGroup20";
            this.layoutControlGroup42.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup42.GroupBordersVisible = false;
            this.layoutControlGroup42.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
             this.layoutControlItem309,
             this.layoutControlItem311,
             this.layoutControlItem306,
             this.layoutControlItem313,
             this.layoutControlItem310,
             this.layoutControlItem308,
             this.layoutControlItem304,
             this.layoutControlItem312,
             this.layoutControlItem307});
            this.layoutControlGroup42.Location = new System.Drawing.Point(527, 24);
            this.layoutControlGroup42.Name = "layoutControlGroup20";
            this.layoutControlGroup42.Padding = new DevExpress.XtraLayout.Utils.Padding(5,0,0,0);
            this.layoutControlGroup42.Size = new System.Drawing.Size(226, 220);
            this.layoutControlGroup42.Text = "layoutControlGroup20";
            
            this.layoutControlItem309.Control = this.impulsiveCheckBox;
            this.layoutControlItem309.CustomizationFormText = "Impulsive";
            this.layoutControlItem309.Location = new System.Drawing.Point(0, 24);
        }
    }
}
