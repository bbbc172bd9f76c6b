namespace Ixbetor.TheraScribe.Panes {
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiopsychosocialHistoryPane2));
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem422)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem415)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem416)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem417)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem423)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem418)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem419)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem420)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem421)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem424)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem344)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem425)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem426)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem184)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem188)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem186)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem182)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem179)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem183)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem181)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem185)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem187)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem189)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.describeOtherProblemsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.complicationsDetailMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem316)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem317)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem318)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem295)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem319)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem320)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem325)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem322)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem323)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem324)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem492)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem214)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem213)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem212)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem211)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem210)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem209)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem208)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem207)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem206)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem205)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem427)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem219)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem218)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem217)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem216)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem215)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem254)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem255)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem256)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem274)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem275)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem260)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem259)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem258)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem257)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem268)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem269)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem264)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem273)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem270)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem272)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem261)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem266)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem271)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem267)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem262)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem263)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem286)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem285)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem288)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem287)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem290)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem289)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem291)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem292)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem293)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem294)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem305)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem303)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem302)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem301)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem300)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem299)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem298)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem297)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem296)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem309)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem311)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem306)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem313)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem310)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem308)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem304)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem312)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem307)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem314)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem315)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem284)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem283)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem281)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem280)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem276)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem278)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem277)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem282)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem279)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem220)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem222)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem224)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem232)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem225)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem221)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem228)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem229)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem245)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem242)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem243)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem240)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem241)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem226)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem227)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem233)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem246)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem247)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem238)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem236)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem244)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem234)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem235)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem237)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem239)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem230)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem231)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem248)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem249)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem250)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem251)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem252)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem253)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
            this.layoutControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.militaryWithIncidentDetailMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legalDifficultyDescriptionMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.culturalIssuesToProblemMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.culturalIdentityMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem327)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem329)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem328)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem330)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem331)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem332)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem337)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem336)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem335)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem334)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem333)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem361)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem360)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem359)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem358)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem357)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem356)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem355)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem362)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem368)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem367)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem370)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem369)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem371)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem379)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem378)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem377)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem376)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem375)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem374)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem373)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem372)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem436)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem365)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem364)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem363)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem326)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem354)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem353)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem350)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem352)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem349)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem347)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem345)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem340)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem339)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem338)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem341)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem342)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem343)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem387)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem386)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem385)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem384)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem383)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem382)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem381)).BeginInit();
            this.xtraTabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
            this.layoutControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem390)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem391)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem389)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem388)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem409)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem408)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem407)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem406)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem401)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem400)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem399)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem398)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem396)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem397)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem395)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem394)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem435)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem413)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem412)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem411)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem410)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem405)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem404)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem403)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem402)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            this.SuspendLayout();
            // 
            // biopsychosocialHistoryBindingSource
            // 
            this.biopsychosocialHistoryBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.BiopsychosocialHistory);
            // 
            // biopsychosocialDevelopmentalHistoryBindingSource
            // 
            this.biopsychosocialDevelopmentalHistoryBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.BiopsychosocialDevelopmentalHistory);
            // 
            // biopsychosocialSocioEconomicHistoryBindingSource
            // 
            this.biopsychosocialSocioEconomicHistoryBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.BiopsychosocialSocioEconomicHistory);
            // 
            // biopsychosocialSubstanceAbuseBindingSource
            // 
            this.biopsychosocialSubstanceAbuseBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.BiopsychosocialSubstanceUseHistory);
            // 
            // labTestsBindingSource
            // 
            // Each source below is given its data source before its member: under Mono a member
            // set first is lost while the sources initialize.
            this.labTestsBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.labTestsBindingSource.DataMember = "LabTests";
            // 
            // hospitalizationsBindingSource
            // 
            this.hospitalizationsBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.hospitalizationsBindingSource.DataMember = "Hospitalizations";
            // 
            // familyMembersOutOfHouseholdBindingSource
            // 
            this.familyMembersOutOfHouseholdBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.familyMembersOutOfHouseholdBindingSource.DataMember = "FamilyMembersOutOfHousehold";
            // 
            // familyMembersInHouseholdBindingSource
            // 
            this.familyMembersInHouseholdBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.familyMembersInHouseholdBindingSource.DataMember = "FamilyMembersInHousehold";
            // 
            // medicationsBindingSource
            // 
            this.medicationsBindingSource.DataSource = this.episodeBindingSource;
            this.medicationsBindingSource.DataMember = "Medications";
            // 
            // priorInpatientHistoriesBindingSource
            // 
            this.priorInpatientHistoriesBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.priorInpatientHistoriesBindingSource.DataMember = "PriorInpatientHistories";
            // 
            // priorOutpatientHistoriesBindingSource
            // 
            this.priorOutpatientHistoriesBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.priorOutpatientHistoriesBindingSource.DataMember = "PriorOutpatientHistories";
            this.layoutControlGroup8.CustomizationFormText = "layoutControlGroup8";
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 490);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup8.Size = new System.Drawing.Size(856, 224);
            this.layoutControlGroup8.Text = "layoutControlGroup8";
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 450);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(1352, 272);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem35.AllowHotTrack = false;
            this.emptySpaceItem35.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem35.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem35.CustomizationFormText = "Lisy any abnormal lab test results";
            this.emptySpaceItem35.Location = new System.Drawing.Point(0, 242);
            this.emptySpaceItem35.Name = "emptySpaceItem31";
            this.emptySpaceItem35.Size = new System.Drawing.Size(395, 24);
            this.emptySpaceItem35.Text = "Lisy any abnormal lab test results";
            this.emptySpaceItem35.TextSize = new System.Drawing.Size(137, 20);
            this.emptySpaceItem35.TextVisible = true;
            this.emptySpaceItem36.AllowHotTrack = false;
            this.emptySpaceItem36.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem36.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem36.CustomizationFormText = "Lisy any abnormal lab test results";
            this.emptySpaceItem36.Location = new System.Drawing.Point(0, 242);
            this.emptySpaceItem36.Name = "emptySpaceItem31";
            this.emptySpaceItem36.Size = new System.Drawing.Size(395, 24);
            this.emptySpaceItem36.Text = "Lisy any abnormal lab test results";
            this.emptySpaceItem36.TextSize = new System.Drawing.Size(137, 20);
            this.emptySpaceItem36.TextVisible = true;
            this.emptySpaceItem28.AllowHotTrack = false;
            this.emptySpaceItem28.CustomizationFormText = "emptySpaceItem28";
            this.emptySpaceItem28.Location = new System.Drawing.Point(0, 5855);
            this.emptySpaceItem28.Name = "emptySpaceItem28";
            this.emptySpaceItem28.Size = new System.Drawing.Size(926, 10);
            this.emptySpaceItem28.Text = "emptySpaceItem28";
            this.emptySpaceItem28.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem37.AllowHotTrack = false;
            this.emptySpaceItem37.CustomizationFormText = "emptySpaceItem37";
            this.emptySpaceItem37.Location = new System.Drawing.Point(0, 419);
            this.emptySpaceItem37.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem37.Name = "emptySpaceItem37";
            this.emptySpaceItem37.Size = new System.Drawing.Size(896, 24);
            this.emptySpaceItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem37.Text = "emptySpaceItem37";
            this.emptySpaceItem37.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem59.AllowHotTrack = false;
            this.emptySpaceItem59.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem59.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem59.CustomizationFormText = "Family of Origin";
            this.emptySpaceItem59.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem59.MaxSize = new System.Drawing.Size(0, 31);
            this.emptySpaceItem59.MinSize = new System.Drawing.Size(10, 31);
            this.emptySpaceItem59.Name = "emptySpaceItem58";
            this.emptySpaceItem59.Size = new System.Drawing.Size(790, 31);
            this.emptySpaceItem59.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem59.Text = "Family of Origin";
            this.emptySpaceItem59.TextSize = new System.Drawing.Size(405, 20);
            this.emptySpaceItem59.TextVisible = true;
            this.emptySpaceItem60.AllowHotTrack = false;
            this.emptySpaceItem60.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem60.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem60.CustomizationFormText = "Family of Origin";
            this.emptySpaceItem60.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem60.MaxSize = new System.Drawing.Size(0, 31);
            this.emptySpaceItem60.MinSize = new System.Drawing.Size(10, 31);
            this.emptySpaceItem60.Name = "emptySpaceItem58";
            this.emptySpaceItem60.Size = new System.Drawing.Size(790, 31);
            this.emptySpaceItem60.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem60.Text = "Family of Origin";
            this.emptySpaceItem60.TextSize = new System.Drawing.Size(405, 20);
            this.emptySpaceItem60.TextVisible = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(5, 5);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.problemTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(846, 486);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.problemTabPage,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage2,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9});
            // 
            // problemTabPage
            // 
            this.problemTabPage.AutoScroll = true;
            this.problemTabPage.Name = "problemTabPage";
            this.problemTabPage.Size = new System.Drawing.Size(840, 458);
            this.problemTabPage.Text = "Presenting Problems";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.AutoScroll = true;
            this.xtraTabPage3.Controls.Add(this.layoutControl2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage3.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage3.Text = "Current Symptoms";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AllowCustomizationMenu = false;
            this.layoutControl2.Controls.Add(this.symptomGridContainer);
            this.layoutControl2.Controls.Add(this.label5);
            this.layoutControl2.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(4, 4);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(832, 450);
            this.layoutControl2.TabIndex = 2;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // symptomGridContainer
            // 
            this.symptomGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.symptomGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.symptomGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.symptomGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.symptomGridContainer.ButtonPanel.Location = new System.Drawing.Point(743, 0);
            this.symptomGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.symptomGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 379);
            this.symptomGridContainer.ButtonPanel.TabIndex = 2;
            this.symptomGridContainer.Controls.Add(this.symptomGridControl);
            this.symptomGridContainer.Grid = this.symptomGridControl;
            this.symptomGridContainer.Location = new System.Drawing.Point(2, 69);
            this.symptomGridContainer.Name = "symptomGridContainer";
            this.symptomGridContainer.Size = new System.Drawing.Size(828, 379);
            this.symptomGridContainer.TabIndex = 6;
            this.symptomGridContainer.ValidateData = true;
            // 
            // symptomGridControl
            // 
            this.symptomGridControl.DataSource = this.symptomBindingSource;
            this.symptomGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symptomGridControl.Location = new System.Drawing.Point(0, 0);
            this.symptomGridControl.MainView = this.symptomGridView;
            this.symptomGridControl.Name = "symptomGridControl";
            this.symptomGridControl.Size = new System.Drawing.Size(743, 379);
            this.symptomGridControl.TabIndex = 5;
            this.symptomGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.symptomGridView});
            // 
            // symptomBindingSource
            // 
            this.symptomBindingSource.DataSource = this.biopsychosocialHistoryBindingSource;
            this.symptomBindingSource.DataMember = "Symptoms";
            // 
            // symptomGridView
            // 
            this.symptomGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSymptom,
            this.colImpact});
            this.symptomGridView.GridControl = this.symptomGridControl;
            this.symptomGridView.Name = "symptomGridView";
            this.symptomGridView.OptionsCustomization.AllowFilter = false;
            this.symptomGridView.OptionsCustomization.AllowGroup = false;
            this.symptomGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.symptomGridView.OptionsView.ShowDetailButtons = false;
            this.symptomGridView.OptionsView.ShowGroupPanel = false;
            // 
            // colSymptom
            // 
            this.colSymptom.FieldName = "Symptom";
            this.colSymptom.Name = "colSymptom";
            this.colSymptom.Visible = true;
            this.colSymptom.VisibleIndex = 0;
            // 
            // colImpact
            // 
            this.colImpact.FieldName = "Impact";
            this.colImpact.Name = "colImpact";
            this.colImpact.Visible = true;
            this.colImpact.VisibleIndex = 1;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(828, 39);
            this.label5.TabIndex = 7;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem40,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(832, 450);
            this.layoutControlGroup2.Text = "layoutControlGroup1";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // emptySpaceItem40
            // 
            this.emptySpaceItem40.AllowHotTrack = false;
            this.emptySpaceItem40.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.emptySpaceItem40.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItem40.CustomizationFormText = "emptySpaceItem40";
            this.emptySpaceItem40.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem40.MinSize = new System.Drawing.Size(177, 24);
            this.emptySpaceItem40.Name = "emptySpaceItem40";
            this.emptySpaceItem40.Size = new System.Drawing.Size(832, 24);
            this.emptySpaceItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem40.Text = "CURRENT SYMPTOM CHECKLIST (Rate intensity of symptoms currently present)";
            this.emptySpaceItem40.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem40.TextVisible = true;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.symptomGridContainer;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 67);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(832, 383);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.label5;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(832, 43);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.AutoScroll = true;
            this.xtraTabPage4.Controls.Add(this.layoutControl3);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Padding = new System.Windows.Forms.Padding(4);
            this.xtraTabPage4.Size = new System.Drawing.Size(840, 458);
            this.xtraTabPage4.Text = "Emotional/Psychiatric";
            // 
            // layoutControl3
            // 
            this.layoutControl3.AllowCustomizationMenu = false;
            this.layoutControl3.Controls.Add(this.radioGroup6);
            this.layoutControl3.Controls.Add(this.radioGroup5);
            this.layoutControl3.Controls.Add(this.radioGroup4);
            this.layoutControl3.Controls.Add(this.radioGroup3);
            this.layoutControl3.Controls.Add(this.radioGroup2);
            this.layoutControl3.Controls.Add(this.radioGroup1);
            this.layoutControl3.Controls.Add(this.dateEdit3);
            this.layoutControl3.Controls.Add(this.dateEdit2);
            this.layoutControl3.Controls.Add(this.dateEdit1);
            this.layoutControl3.Controls.Add(this.treatmentStartDateDateEdit);
            this.layoutControl3.Controls.Add(this.gridContainer1);
            this.layoutControl3.Controls.Add(this.priorInpatientGridContainer);
            this.layoutControl3.Controls.Add(this.priorOutpatientGridContainer);
            this.layoutControl3.Controls.Add(this.priorPsychotropicMedicationFamilyUsageDetailMemoEdit);
            this.layoutControl3.Controls.Add(this.priorOutpatientPsychotherapyFamilyDetailMemoEdit);
            this.layoutControl3.Controls.Add(this.priorInpatientFamilyDetailMemoEdit);
            this.layoutControl3.Controls.Add(this.priorInpatientFacilityNameTextBox);
            this.layoutControl3.Controls.Add(this.priorInpatientOccasionNumberTextBox1);
            this.layoutControl3.Controls.Add(this.priorOutpatientPsychotherapyProviderNameTextBox);
            this.layoutControl3.Controls.Add(this.priorInpatientOccasionNumberTextBox);
            this.layoutControl3.Controls.Add(this.priorOutpatientPsychotherapySessionsTextBox);
            this.layoutControl3.Cursor = System.Windows.Forms.Cursors.Default;
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(4, 4);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl3.Root = this.layoutControlGroup6;
            this.layoutControl3.Size = new System.Drawing.Size(832, 450);
            this.layoutControl3.TabIndex = 2;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // radioGroup6
            // 
            this.radioGroup6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorPsychotropicMedicationFamilyUsage", true));
            this.radioGroup6.Location = new System.Drawing.Point(275, 315);
            this.radioGroup6.Name = "radioGroup6";
            this.radioGroup6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup6.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup6.Size = new System.Drawing.Size(96, 23);
            this.radioGroup6.StyleController = this.layoutControl3;
            this.radioGroup6.TabIndex = 83;
            // 
            // radioGroup5
            // 
            this.radioGroup5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorPsychotropicMedicationUsage", true));
            this.radioGroup5.Location = new System.Drawing.Point(238, 155);
            this.radioGroup5.Name = "radioGroup5";
            this.radioGroup5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup5.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup5.Size = new System.Drawing.Size(98, 23);
            this.radioGroup5.StyleController = this.layoutControl3;
            this.radioGroup5.TabIndex = 82;
            // 
            // radioGroup4
            // 
            this.radioGroup4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorInpatientFamilyMember", true));
            this.radioGroup4.Location = new System.Drawing.Point(504, -3);
            this.radioGroup4.Name = "radioGroup4";
            this.radioGroup4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup4.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup4.Size = new System.Drawing.Size(96, 23);
            this.radioGroup4.StyleController = this.layoutControl3;
            this.radioGroup4.TabIndex = 81;
            // 
            // radioGroup3
            // 
            this.radioGroup3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorInpatientPsychotherapy", true));
            this.radioGroup3.Location = new System.Drawing.Point(394, -187);
            this.radioGroup3.Name = "radioGroup3";
            this.radioGroup3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup3.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup3.Size = new System.Drawing.Size(102, 23);
            this.radioGroup3.StyleController = this.layoutControl3;
            this.radioGroup3.TabIndex = 80;
            // 
            // radioGroup2
            // 
            this.radioGroup2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.biopsychosocialHistoryBindingSource, "PriorOutpatientPsychotherapyFamilyMember", true));
            this.radioGroup2.Location = new System.Drawing.Point(275, -345);
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Yes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "No")});
            this.radioGroup2.Size = new System.Drawing.Size(96, 23);
            this.radioGroup2.StyleController = this.layoutControl3;
            this.radioGroup2.TabIndex = 79;
        }
    }
}
