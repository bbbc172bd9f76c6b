/*
 * Exercises moving clients between databases: exporting the episodes of one trial database to a
 * file and importing it into a fresh one, importing twice without duplicates, refusing a file that
 * is no export, and importing a database in the older layout built on the spot. The tests rely on
 * each TrialDatabase being the current database only inside its using block, so an export reads
 * the source and an import writes the target. AddClient and Count are small helpers over the
 * current data provider. PreviousVersionDatabase creates the older-layout file from a compact
 * schema text and formatted insert statements, encrypting passwords the way the import decrypts
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>
    /// Client export to a file and import into another database, and the import of a
    /// previous-version database, each on copies of the Trial template.
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so the field always names an existing file for
        /// Dispose to remove, even in tests that never write to it.
        /// </summary>
        private readonly string _exportFile = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_exportFile);
        }

        private static Episode AddClient(string lastName, int sessions)
        {
            Episode episode = TrialDatabase.NewEpisode(lastName, new DateTime(2024, 3, 4));
            // Example: sessions = 2 adds sessions on two days in a row, each from 9:00 to 9:50,
            // with notes ending in "visit 0" and "visit 1".
            for (int i = 0; i < sessions; i++)
            {
                Session session = new Session();
                session.StartDateTime = new DateTime(2024, 3, 5 + i, 9, 0, 0);
                session.EndDateTime = new DateTime(2024, 3, 5 + i, 9, 50, 0);
                session.PsychotherapyNotes = lastName + " visit " + i;
                episode.Sessions.Add(session);
            }
            // A single Save stores the episode together with the sessions added to it, as the
            // session counts after import confirm.
            episode.Save();
            return episode;
        }

        private static int Count(string sql)
        {
            // Convert.ToInt32 accepts the scalar in whatever numeric type the provider returns for
            // Count(*).
            return Convert.ToInt32(Common.CurrentDataProvider.ExecuteScalar(sql, -1));
        }

        [Fact]
        public void ExportedClientsImportIntoAnotherDatabaseOnce()
        {
            using (TrialDatabase source = new TrialDatabase())
            {
                // The history record is fetched by the new episode's ID and a field is set on it,
                // to show that child records travel with the export.
                BiopsychosocialHistory history = BiopsychosocialHistory.GetByEpisodeID(AddClient("Lee", 2).EpisodeID);
                history.FamilyHistoryFatherFullName = "Bo Lee";
                history.Save();
                AddClient("Moss", 1);
                // The same query lists the episodes after import, and the index checks below
                // expect it to return them ordered by last name.
                new FileImportExport().ExportData(EpisodeInfo.GetAll(false, false, null), _exportFile);
            }
            using (TrialDatabase target = new TrialDatabase())
            {
                new FileImportExport().ImportData(_exportFile);
                EpisodeInfoCollection episodes = EpisodeInfo.GetAll(false, false, null);
                Assert.Equal(2, episodes.Count);
                Assert.Equal(new[] { "Lee", "Moss" }, new[] { episodes[0].LastName, episodes[1].LastName });
                Assert.Equal(2, Episode.GetByID(episodes[0].EpisodeID).Sessions.Count);
                Assert.Equal("Bo Lee", BiopsychosocialHistory.GetByEpisodeID(episodes[0].EpisodeID).FamilyHistoryFatherFullName);
                Assert.Equal("Moss visit 0", Episode.GetByID(episodes[1].EpisodeID).Sessions[0].PsychotherapyNotes);

                // Importing the same file again must leave the two clients as they are; the count
                // of non-template Patient rows checks that no duplicate rows were added
                // underneath.
                new FileImportExport().ImportData(_exportFile);
                Assert.Equal(2, EpisodeInfo.GetAll(false, false, null).Count);
                Assert.Equal(2, Count("SELECT Count(*) FROM Patient WHERE IsTemplate = 0"));
            }
        }

        [Fact]
        public void ATeamAfterOneTheDatabaseHoldsIsImported()
        {
            // A second temporary file holds the later export and is deleted in finally whatever
            // the outcome.
            string later = Path.GetTempFileName();
            try
            {
                using (TrialDatabase source = new TrialDatabase())
                {
                    AddClient("Lee", 0);
                    new Team { Description = "Day" }.Save();
                    // The first export is taken with one team saved and the second after another
                    // is added, so the second file carries a team the first lacks.
                    new FileImportExport().ExportData(EpisodeInfo.GetAll(false, false, null), _exportFile);
                    new Team { Description = "Night" }.Save();
                    new FileImportExport().ExportData(EpisodeInfo.GetAll(false, false, null), later);
                }
                using (TrialDatabase target = new TrialDatabase())
                {
                    new FileImportExport().ImportData(_exportFile);
                    new FileImportExport().ImportData(later);
                    // Both teams must be present after importing the older export and then the
                    // newer one; sorting makes the check independent of storage order.
                    Assert.Equal(new[] { "Day", "Night" }, Team.GetAll().Cast<Team>().Select(t => t.Description).OrderBy(d => d));
                }
            }
            finally
            {
                File.Delete(later);
            }
        }

        [Fact]
        public void ImportRefusesAFileThatIsNoExportAndChangesNothing()
        {
            // Well-formed XML with a Patient element but not an export's layout; the import must
            // refuse it before writing anything, which the zero count of non-template patients
            // confirms.
            File.WriteAllText(_exportFile, "<Clients><Patient PatientGUID=\"" + Guid.NewGuid() + "\" /></Clients>");
            using (TrialDatabase target = new TrialDatabase())
            {
                ApplicationException error = Assert.Throws<ApplicationException>(() => new FileImportExport().ImportData(_exportFile));
                Assert.Equal("An Invalid file format was selected.", error.Message);
                Assert.Equal(0, Count("SELECT Count(*) FROM Patient WHERE IsTemplate = 0"));
            }
        }

        [Fact]
        public void PreviousVersionImportBringsItsPatientsAndRefusesAWrongLogin()
        {
            // Create returns the path of a newly built database file, which the finally block
            // deletes.
            string file = PreviousVersionDatabase.Create();
            try
            {
                using (TrialDatabase target = new TrialDatabase())
                {
                    ImportPreviousVersion import = new ImportPreviousVersion();
                    string error;
                    // ConnectToMDB reports failure through its out message, which becomes the
                    // assertion's message.
                    Assert.True(import.ConnectToMDB(file, out error), error);
                    Assert.False(import.Login("pmoore", "wrong"));
                    // An import before a successful login must throw; Assert.Throws matches the
                    // exact type, so only a plain Exception passes.
                    Assert.Throws<Exception>(() => import.ImportData());
                    Assert.True(import.Login("pmoore", "secret"));
                    int meter = 0;
                    import.SetMeter += delegate(object sender, int position, string action) { meter = position; };
                    import.ImportData();
                    Assert.InRange(meter, 1, import.MeterMax);

                    EpisodeInfoCollection episodes = EpisodeInfo.GetAll(false, false, null);
                    // The two patients of the older database, listed in last-name order.
                    Assert.Equal(new[] { "Gray", "Hart" }, episodes.Cast<EpisodeInfo>().Select(e => e.LastName));
                    Episode gray = Episode.GetByID(episodes[0].EpisodeID);
                    Assert.Equal("Moore", gray.Provider.LastName);
                    // The older database keeps the session day and the time of day in separate
                    // columns; the imported start times are expected to combine each session's day
                    // with its stored time.
                    Assert.Equal(new[] { new DateTime(2024, 3, 5, 9, 0, 0), new DateTime(2024, 3, 12, 9, 0, 0) },
                        gray.Sessions.Cast<Session>().Select(x => x.StartDateTime).OrderBy(d => d));
                    // The imported provider can log in to the new database with the password that
                    // was encrypted into the older one.
                    Assert.NotNull(Provider.LoginProvider("pmoore", "secret"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportWithItsClientOpenLeavesEachClientOnceAndTheWindowOnTheImport()
        {
            using (TrialDatabase target = new TrialDatabase())
            {
                Episode lee = AddClient("Lee", 1);
                new FileImportExport().ExportData(EpisodeInfo.GetAll(false, false, null), _exportFile);
                MainForm form = TrialDatabase.OpenInMainForm(lee);
                // Opening a pane keeps the client in use in the window while the import runs, the
                // case this test covers.
                Assert.True(form.RunNavigationItem("Session Details"));
                // Mono's file dialog opens on the Desktop folder and first reports it missing, if it is.
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
                // The file dialog gets the file, the prompt OK, the closing message is closed.
                Queue<Action<Form>> answers = new Queue<Action<Form>>(new Action<Form>[]
                {
                    files =>
                    {
                        Ui.AllControls(files).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = _exportFile;
                        Ui.Press(files, "Open");
                    },
                    prompt => ((Button)prompt.AcceptButton).PerformClick(),
                    done => done.Close()
                });
                // Remembers the form last answered so a later tick does not answer it again while
                // it is still closing.
                Form answered = null;
                // A Windows Forms timer ticks on the UI thread, so it keeps running inside the
                // modal loops the menu click starts; PerformClick below returns only after those
                // dialogs are gone.
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        // Takes the last visible modal form other than the one just answered; the
                        // answers are used in order: file dialog, prompt, closing message.
                        Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != answered);
                        if (modal != null && answers.Count > 0) answers.Dequeue()(answered = modal);
                    };
                    timer.Start();
                    ToolStripMenuItem file = Ui.AllControls(form).OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().First(m => m.Text == "&File");
                    file.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "&Import Clients...").PerformClick();
                }

                // An empty queue shows that all three dialogs appeared and were answered.
                Assert.Empty(answers);
                // GetActiveEpisodeID gives the episode that is active for the original one after
                // the import, and the window must be showing it.
                Assert.Equal(Episode.GetActiveEpisodeID(lee.EpisodeID), form.CurrentEpisode.EpisodeID);
                form.Close();
                // Counted after the form is closed: the import left exactly one client, not a copy
                // next to the original.
                Assert.Equal(1, EpisodeInfo.GetAll(false, false, null).Count);
            }
        }
    }

    /// <summary>
    /// A previous-version database made through the Jet stand-in: the tables and columns the import's
    /// queries read (without the optional HIPAA and sync parts), with a provider, two patients and their
    /// sessions. Passwords are stored Blowfish-encrypted as hexadecimal digits, as the import reads them.
    /// </summary>
    internal static class PreviousVersionDatabase
    {
        /// <summary>
        /// Each line is a table name followed by its columns in parentheses; Create gives a column
        /// without a type TEXT(255) and keeps a typed one as written. Example: Config(Item,
        /// ItemValue) becomes CREATE TABLE Config (Item TEXT(255), ItemValue TEXT(255)).
        /// </summary>
        private const string Schema = @"Config(Item, ItemValue)
Provider(ProviderID COUNTER, ProviderGUID GUID, FirstName, LastName, Password, MiddleInitial, Degree, Title, License, UserID, IsActive BIT, SecurityLevel BYTE)
Team(TeamID COUNTER, Description, TeamGUID GUID)
ProviderTeam(ProviderID INT, TeamID INT)
InstrumentGroup(InstrumentGroupID COUNTER, Description, ShortDescription, IsCustom BIT)
AssessmentInstrument(AssessmentInstrumentID COUNTER, InstrumentGroupID INT, ScaleDescription, ShortDescription, OrderNumber SMALLINT)
Patient(PatientID COUNTER, IsActive BIT, IsTemplate BIT, PatientGUID GUID)
Episode(EpisodeID COUNTER, PatientID INT, TeamID INT, ProviderID INT, SupervisorID INT, IntakeInterviewID INT, EpisodeGUID GUID, IDNumber, FirstName, LastName, MiddleInitial, TreatmentStartDate DATETIME, TreatmentEndDate DATETIME, LastReviewDate DATETIME, HadPreviousTreatment BIT, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, BirthDay DATETIME, Gender, SocialSecurity, MaritalStatus, Race, Employer, ReferalSource, Psychiatrist, Physician, MilitaryRank, InterviewDate DATETIME, SourceOfData, ClinicalNotes, PrognosisRating, PrognosisRationale, Axis3, CurrentAxis5ID INT, PriorAxis5ID INT, StressSeverityID INT, ModalityNote, ApproachNote, InterpretationNote, Department, Setting, FamilyHistory, DevelopmentalHistory, SubstanceHistory, EconomicHistory, PsychiatricHistory, MedicalHistory, DischargePlan, ProjectedSessions SMALLINT, CompetentFinancial, CompetentSelfCare, FollowUpCare, ReferralMadeTo, PlacementRecommendation, VocationalPlan, ProjectedResolutionDate DATETIME, DischargePercent, PatientResponse, SignificantOtherResponse, AssessmentSummary, IsDeleted BIT)
EpisodeEvaluation(EpisodeID INT, EvaluationDate, MentalSummary, Appearance, Mood, Attitude, Affect, Speech, MotorActivity, Orientation, SimpleCalculations, SerialSevens, ImmediateMemory, RemoteMemory, GeneralKnowledge, ProverbInterpretations, SimilaritiesDifferences, Judgement, Insight, Intelligence, IsLogicalAndOrganized, IsIllogical, IsLooseAssociations, IsTangential, IsDisorganized, IsFlightOfIdeas, IsBlocking, IsObsessive, HasHalNone, HasHalAuditory, HasHalVisual, HasHalOlfactory, HasDelNone, HasDelPersecutory, HasDelActionsControlled, HasDelThoughtsControlled, HasDelGrandiosity, HasDelBizarre, HasDelSomatic, HasDelInfidelity, SuicideRiskID, ViolenceRiskID, ChildAbuseRiskID, PartnerAbuseRiskID, ElderAbuseRiskID, SuicideLastDate, ViolenceLastDate, ChildAbuseLastDate, PartnerAbuseLastDate, ElderAbuseLastDate, SuicideRiskNote, ViolenceRiskNote, ChildAbuseRiskNote, PartnerAbuseRiskNote, ElderAbuseRiskNote)
EpisodeModality(EpisodeID INT, ProviderID INT, Modality, CPTCode, Frequency, FrequencyUnit)
PatientInsurance(PatientInsuranceID COUNTER, EpisodeID INT, Name, Gatekeeper, Phone, IsActive BIT)
EpisodeItem(EpisodeID INT, ItemType, Description)
EpisodeFile(EpisodeID INT, Description, FileName, FileObject IMAGE, FileExtension)
EpisodeMedication(EpisodeID INT, Name, StartDate, EndDate, Dosage, Frequency, PrescribingPhysician, MedicationNote)
CareLevel(EpisodeID INT, CareLevelDate, RecommendedCareLevel, IsLeastRestrictive, DoesPatientAgree, IsCareLevelAvailable)
AssessmentResult(EpisodeID INT, AssessmentInstrumentID INT, DateTested, ScoreValue, TreatmentPhaseCode, AssessmentDataSourceCode, TestingDetails)
EpisodeProblem(EpisodeProblemID COUNTER, EpisodeID INT, GroupID SMALLINT, ProblemNumber SMALLINT, ProblemTypeID INT, ProblemDescription)
PlanDiagnosis(EpisodeProblemID INT, DiagnosisTypeID INT, Description, LegalCode)
PlanObjective(PlanObjectiveID COUNTER, EpisodeProblemID INT, PlanObjectiveGUID GUID)
PatientSession(SessionID COUNTER, EpisodeID INT, ProviderID INT, SessionDate DATETIME, StartTime DATETIME, EndTime DATETIME, ProgressRatingID INT, ProgressNote, Modality, CPTCode, IsBillableContact BIT)
ObjectiveRating(SessionID INT, PlanObjectiveID INT, ProgressRatingID INT)
SessionProblem(SessionProblemID COUNTER, SessionID INT, GroupID SMALLINT, ProblemNumber SMALLINT, ProblemDescription)
ProblemGroup(GroupID SMALLINT, Description)
Planner(PlannerNumber SMALLINT, Type, GroupID SMALLINT, Description)
HomeworkProblem(GroupID SMALLINT, HomeworkNumber SMALLINT, ProblemNumber SMALLINT, PlannerNumber SMALLINT, IsPrimaryProblem BIT)
LookupItem(LookupTypeCode, ItemValue, OrderNumber SMALLINT, IsCustom BIT)
Insurance(Name, DefaultGatekeeper, DefaultPhone)
Medication(Type, Name, IsCustom BIT)
Modality(Modality, CPTCode)
PatientFilter(PatientFilterID COUNTER, FilterName)
Property(PropertyID COUNTER, PropertyName, Description, OrderNumber SMALLINT, PropertyTypeCode, Choices)";

        /// <summary>
        /// One INSERT per line, with slots filled in Create: {0} and {2} to {5} new GUIDs, {1} and
        /// {6} encrypted values. Times sit on Jet's zero date so only their time of day counts, and
        /// the literal PatientID and EpisodeID values rely on the COUNTER columns of the new file
        /// starting at 1.
        /// </summary>
        private const string Rows = @"INSERT INTO Provider (ProviderGUID, FirstName, LastName, Password, UserID, IsActive, SecurityLevel) VALUES ('{0}', 'Pat', 'Moore', '{1}', 'pmoore', 1, 1)
INSERT INTO Patient (IsActive, IsTemplate, PatientGUID) VALUES (1, 0, '{2}')
INSERT INTO Patient (IsActive, IsTemplate, PatientGUID) VALUES (1, 0, '{3}')
INSERT INTO Episode (PatientID, ProviderID, EpisodeGUID, FirstName, LastName, TreatmentStartDate, HadPreviousTreatment, IsDeleted) VALUES (1, 1, '{4}', 'Kim', 'Gray', #2024-03-01#, 0, 0)
INSERT INTO Episode (PatientID, ProviderID, EpisodeGUID, FirstName, LastName, TreatmentStartDate, HadPreviousTreatment, IsDeleted) VALUES (2, 1, '{5}', 'Lou', 'Hart', #2024-03-02#, 0, 0)
INSERT INTO PatientSession (EpisodeID, ProviderID, SessionDate, StartTime, EndTime, ProgressNote, IsBillableContact) VALUES (1, 1, #2024-03-05#, #1899-12-30 09:00:00#, #1899-12-30 09:50:00#, 'First', 1)
INSERT INTO PatientSession (EpisodeID, ProviderID, SessionDate, StartTime, EndTime, ProgressNote, IsBillableContact) VALUES (1, 1, #2024-03-12#, #1899-12-30 09:00:00#, #1899-12-30 09:50:00#, 'Second', 1)
INSERT INTO PatientSession (EpisodeID, ProviderID, SessionDate, StartTime, EndTime, ProgressNote, IsBillableContact) VALUES (2, 1, #2024-03-06#, #1899-12-30 10:00:00#, #1899-12-30 10:50:00#, 'First', 1)
INSERT INTO Config (Item, ItemValue) VALUES ('AdminPwd', '{6}')";

        public static string Create()
        {
            // GetTempFileName creates the file, and deleting it frees the name for CreateDatabase
            // to make the database there.
            string file = Path.GetTempFileName();
            File.Delete(file);
            // The database is protected with the password the import class exposes as
            // AccessPassword, so the import can open it.
            string connectionString = "Data Source=" + file + ";Jet OLEDB:Database Password=" + new ImportPreviousVersion().AccessPassword;
            Jet.JetProviderFactory.Register();
            Jet.JetProviderFactory.CreateDatabase(connectionString);
            // The key is read by reflection from the import's private constant, so the test
            // encrypts with the key the import decrypts with; GetRawConstantValue works because
            // the field is a const.
            string key = (string)typeof(ImportPreviousVersion).GetField("TS4Key", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue();
            // The argument order must match the numbered slots in Rows.
            string rows = string.Format(Rows, Guid.NewGuid(), Encrypt("secret", key), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Encrypt("admin4", key));
            AccessDataProvider provider = new AccessDataProvider(connectionString);
            foreach (string table in Schema.Split('\n'))
            {
                int open = table.IndexOf('(');
                // Substring after '(' drops the table name, and TrimEnd removes the ')' and the
                // '\r' that CRLF line ends leave; a column containing a space already carries its
                // type.
                string columns = string.Join(", ", table.Substring(open + 1).TrimEnd(')', '\r').Split(',').Select(c => c.Trim().Contains(" ") ? c : c + " TEXT(255)"));
                provider.ExecuteCommand("CREATE TABLE " + table.Substring(0, open) + " (" + columns + ")");
            }
            // Each statement runs as a command of its own, since Jet takes one statement per
            // command.
            foreach (string sql in rows.Split('\n'))
                provider.ExecuteCommand(sql);
            // Clearing the connection string closes the connection so the file is not held open
            // when the import opens it.
            provider.ConnectionString = "";
            return file;
        }

        /// <summary>Blowfish (ECB) of the text padded with zero bytes to whole blocks, as hexadecimal digits.</summary>
        private static string Encrypt(string text, string key)
        {
            // Rounds the length up to whole 8-byte blocks: 6 characters give (6 + 7) / 8 * 8 = 8
            // bytes with the last two left zero, 8 characters stay 8, and an empty text gives 0
            // bytes and an empty string.
            byte[] data = new byte[(text.Length + 7) / 8 * 8];
            Encoding.ASCII.GetBytes(text, 0, text.Length, data, 0);
            BlowfishEngine engine = new BlowfishEngine();
            engine.Init(true, new KeyParameter(Encoding.ASCII.GetBytes(key)));
            // Each 8-byte block is encrypted in place on its own, with no chaining between blocks,
            // which is what makes this ECB.
            for (int offset = 0; offset < data.Length; offset += 8) engine.ProcessBlock(data, offset, data, offset);
            // X2 writes each byte as two uppercase hexadecimal digits, so 8 padded bytes give 16
            // digits.
            return string.Concat(data.Select(b => b.ToString("X2")));
        }
    }
}
