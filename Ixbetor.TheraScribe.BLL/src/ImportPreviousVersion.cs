/*
 * Copies a previous-version database, in Microsoft Access or SQL Server form, into the current
 * database through the current data provider. A caller first calls ConnectToMDB or
 * ConnectToServer, which set the inherited _sourceProvider and probe the schema to set the HIPAA,
 * ExternalID and ChoicesMemo flags. The caller then calls Login, which must succeed before
 * ImportData will run. ImportData copies in a fixed order: providers, teams, instruments, patients
 * and episodes; then library planners; then lookup and permanent data; then custom fields, whose
 * values attach to episodes by GUID. Progress goes out through the SetMeter event, and MeterMax
 * gives the caller an estimated total.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data;
using FENRERA.Data.DataProviders;
using System.Data.Common;
using TS4Encryption;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// This class imports the data from TheraScribe 4 tables into the current 
    /// TheraScribe 5 database.
    /// </summary>
    public class ImportPreviousVersion : DataCopier
    {
        /// <summary>
        /// Password used for the Access connection string in ConnectToMDB; it can be replaced
        /// through AccessPassword before connecting, and an empty or null value leaves the password
        /// clause out.
        /// </summary>
        private string _accessPassword = "<TS4_ACCESS_PASSWORD>";
        /// <summary>
        /// The three schema flags start true and are only ever cleared, by the probes in
        /// ConnectionToDatabase; later queries add or drop optional columns according to them.
        /// </summary>
        private bool _isHIPAA = true;
        private bool _hasTheraSync = true;
        private bool _hasChoicesMemo = true;
        /// <summary>
        /// Holds one target Provider for each source provider row read in CopyEpisodeData, so
        /// GetProvider can resolve provider GUIDs on episodes, sessions, plans and teams.
        /// </summary>
        private ProviderCollection _providers = new ProviderCollection();
        /// <summary>
        /// Key passed to BlowFishHelperClass.get_DecryptString whenever a stored source password is
        /// decrypted, both in Login and when providers are copied.
        /// </summary>
        private const string TS4Key = "<TS4_DECRYPTION_KEY>";
        /// <summary>
        /// Set only by Login; ImportData refuses to run while this is false.
        /// </summary>
        private bool _loggedIn = false;
        /// <summary>
        /// Running count of IncrementMeter calls, reported to SetMeter listeners so a progress bar
        /// sized by MeterMax can advance.
        /// </summary>
        private int _meterPosition = 0;

        /// <summary>
        /// Listeners receive the new meter position and an action text prefixed with "Importing ".
        /// </summary>
        public delegate void SetMeterEventHandler(object sender, int position, string currentAction);
        public virtual event SetMeterEventHandler SetMeter;

        /// <summary>
        /// The Microsoft Access database password.
        /// </summary>
        public string AccessPassword
        {
            get { return _accessPassword; }
            set { _accessPassword = value; }
        }

        /// <summary>
        /// Opens the connection to a TS4 Microsoft Access database.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>Returns true if the connection succeeds.</returns>
        public bool ConnectToMDB(string fileName, out string errorMessage)
        {
            // Builds a Jet 4.0 OLE DB connection string for the given file; the file name is
            // inserted as is.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Persist Security Info=False";
            // The database password clause is added only when a password is set, so an unprotected
            // file can be opened by clearing AccessPassword.
            if (!string.IsNullOrEmpty(_accessPassword))
                connString += ";Jet OLEDB:Database Password=" + _accessPassword;
            // Replacing _sourceProvider points every later query in this class at the new source.
            AccessDataProvider dp = new AccessDataProvider(connString);
            _sourceProvider = dp;
            // A successful TestConnection is not enough; ConnectionToDatabase also checks that the
            // schema looks like the expected source format.
            return ConnectionToDatabase(out errorMessage);
        }

        /// <summary>
        /// Opens the connection to a TS4 SQL Server database.
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns>Returns true if the connection succeeds.</returns>
        public bool ConnectToServer(string serverName, out string errorMessage)
        {
            // Connects with a fixed SQL login to a fixed catalog on the server name the caller
            // passes in.
            string connString = "User ID=TherascribeSA;Password=<TS4_SQL_PASSWORD>;Persist Security Info=False;Data Source="
                + serverName
                + ";Initial Catalog=Therascribe";
            // Both connect methods share ConnectionToDatabase, so Access and SQL Server sources
            // are validated and probed the same way.
            SqlDataProvider dp = new SqlDataProvider(connString);
            _sourceProvider = dp;
            return ConnectionToDatabase(out errorMessage);
        }

        /// <summary>
        /// Tests the connection, then rejects a database with no PatientSession table or an
        /// unreadable Config table. On success it probes optional parts of the schema to set the
        /// flags. errorMessage comes from TestConnection on a connection failure, and is
        /// overwritten with a fixed message on a schema failure.
        /// </summary>
        private bool ConnectionToDatabase(out string errorMessage)
        {
            // When TestConnection fails, the method returns false and keeps whatever message
            // TestConnection put in errorMessage.
            if (_sourceProvider.TestConnection(out errorMessage))
            {
                // A reachable database without a PatientSession table is treated as the wrong kind
                // of database.
                if (!TableExists("PatientSession"))
                {
                    errorMessage = "This is not a valid TheraScribe 4 Database.";
                    return false;
                }

                //Try to access a table.
                try
                {
                    // Reads the AdminPwd row that Login later needs; any exception here, such as a
                    // missing table or column, is reported as an invalid database rather than
                    // thrown.
                    _sourceProvider.ExecuteScalar("SELECT ItemValue FROM Config WHERE Item = 'AdminPwd'", "");
                }
                catch
                {
                    errorMessage = "This is not a valid TheraScribe 4 Database.";
                    return false;
                }

                //Determine if this is TS4 HIPAA.
                _isHIPAA = TableExists("LookupGroups");

                //Determine if this is TS4 TheraSync.
                try { _sourceProvider.ExecuteReader(CommandType.Text, "SELECT TOP 1 ExternalID FROM Episode"); }
                catch { _hasTheraSync = false; }

                //Determine if the Property table has the ChoicesMemo column.
                try { _sourceProvider.ExecuteReader(CommandType.Text, "SELECT TOP 1 ChoicesMemo FROM Property"); }
                catch { _hasChoicesMemo = false; }

                // By this point _isHIPAA reflects whether a LookupGroups table exists. The
                // ExternalID and ChoicesMemo flags were cleared if their probe query threw. Each
                // probe uses TOP 1, which both Access and SQL Server accept.
                return true; //Successful connection
            }
            else
                return false;
        }

        /// <summary>
        /// Checks the password entered by the user against the Config table.
        /// </summary>
        /// <param name="password">The password to check.</param>
        /// <returns>Returns true if the password matches the config table.</returns>
        public bool Login(string userName, string password)
        {
            // Cleared first so that a failed attempt also withdraws an earlier successful login.
            _loggedIn = false;
            // The user name "admin" matches in any letter case and is checked against the Config
            // table instead of the Provider table.
            if (userName.ToLower() == "admin")
            {
                // The stored admin password is encrypted; it is read as text, then decrypted with
                // TS4Key before the exact, case-sensitive comparison.
                string adminPwd = _sourceProvider.ExecuteScalar("SELECT ItemValue FROM Config WHERE Item = 'AdminPwd'", "").ToString();
                //Decrypt the password stored in the Confing database table.
                BlowFishHelperClass blowfish = new BlowFishHelperClass();
                adminPwd = blowfish.get_DecryptString(adminPwd, TS4Key);

                _loggedIn = password == adminPwd;
            }
            else
            {
                // Other users are looked up in Provider by UserID through a parameter; an unknown
                // user leaves the reader empty and the result false.
                DbParameter[] prms = new DbParameter[]{
                    _sourceProvider.CreateParameter("@UserID", userName)};
                IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, 
                    "SELECT UserID, Password, SecurityLevel FROM Provider WHERE UserID = @UserID", prms);
                // Only the first matching row is examined, so duplicate UserIDs resolve to
                // whichever row the database returns first.
                if (reader.Read())
                {
                    // A provider with no stored password is let in when the supplied password is
                    // empty or null; the security level is not checked on this branch.
                    if (string.IsNullOrEmpty(password) && reader.IsDBNull(1))
                        _loggedIn = true;
                    else if (!reader.IsDBNull(1))
                    {
                        // Otherwise the stored password is decrypted and must match exactly, and
                        // SecurityLevel (read as a byte) must be present and equal to 1; any other
                        // level refuses the login.
                        BlowFishHelperClass blowfish = new BlowFishHelperClass();
                        string providerPwd = blowfish.get_DecryptString(reader.GetString(1), TS4Key);

                        if (password == providerPwd && !reader.IsDBNull(2) && reader.GetByte(2) == 1)
                            _loggedIn = true;
                    }
                }
                // The reader is closed on both branches of the row check before the result is
                // returned.
                reader.Close();
                reader.Dispose();
            }

            // Also stored in _loggedIn, which ImportData checks.
            return _loggedIn;
        }

        /// <summary>
        /// Runs the whole import. The order matters: CopyMiscTables resolves access-log rows, and
        /// CopyCustomFields resolves property values, through Episode.GetIDByGuid, so episodes must
        /// already be saved by CopyEpisodeData.
        /// </summary>
        public void ImportData()
        {
            // Guards the required call order: connect first, then Login, then ImportData.
            if (_sourceProvider == null)
                throw new Exception("Have not connected to the database yet.");
            if (!_loggedIn)
                throw new Exception("You must login to the database first.");

            CopyEpisodeData(); //Now copy the episode data.
            CopyLibraryData(); //Copy the planner and problem group data.
            CopyMiscTables(); //Copy the persmanent data.
            CopyCustomFields();
        }

        /// <summary>
        /// The estimated number of progress bar chunks to use.
        /// </summary>
        public int MeterMax
        {
            // Runs three count queries against the source each time it is read, so it needs a
            // connection and should be read once, before ImportData, to size a progress bar.
            get
            {
                int max = 0;
                // One meter step per non-deleted episode, matching the per-row IncrementMeter in
                // the episode loop.
                string sql = "SELECT Count(*) FROM Episode WHERE IsDeleted = 0";
                max += Convert.ToInt32(_sourceProvider.ExecuteScalar(sql, 0));

                // Problem groups add one step each, since CopyLibraryData increments for every
                // source group; planners add one each, although only newly copied planners
                // increment.
                max += Convert.ToInt32(_sourceProvider.ExecuteScalar("SELECT Count(*) FROM ProblemGroup", 0));
                max += Convert.ToInt32(_sourceProvider.ExecuteScalar("SELECT Count(*) FROM Planner", 0));

                // The 12 covers the fixed calls: four in CopyEpisodeData, one at the start of
                // CopyLibraryData, six in CopyMiscTables (Access Log only when HIPAA), and one in
                // CopyCustomFields. For example, 40 episodes, 5 groups and 3 planners give 60.
                return max + 12; //The max plus the number of other places that call the meter.
            }
        }

        /// <summary>
        /// Advances the position before raising the event, so the first call reports 1; with no
        /// subscribers only the counter changes.
        /// </summary>
        private void IncrementMeter(string action)
        {
            _meterPosition++;
            // Checking for subscribers first avoids invoking a null delegate when nobody has
            // subscribed.
            if (SetMeter != null)
                SetMeter(this, _meterPosition, "Importing " + action);
        }

        /// <summary>
        /// Copies providers, teams, instrument groups and patients, then each new episode with its
        /// child records. Each stage looks up existing target rows by GUID or description, so rows
        /// already present are reused rather than duplicated. The collections built here
        /// (_providers, teams, newGroups, patients) are the lookups that the episode loop uses to
        /// wire up references.
        /// </summary>
        private void CopyEpisodeData()
        {
            // Providers and teams are imported only outside Essential edition; in Essential mode
            // GetProvider maps every reference to the single provider instead.
            IncrementMeter("Providers");
            string sql;

            //Copy the providers
            if (Common.EditionMode != EditionMode.Essential)
            {
                // SecurityLevel is aliased to SecurityLevelID, and ExternalID is appended only
                // when the source has it. Ordinals 0 to 3 (GUID, first name, last name, password)
                // stay fixed because optional columns always go at the end.
                sql = "SELECT ProviderGUID, FirstName, LastName, Password, MiddleInitial, Degree, Title, License, UserID, IsActive, SecurityLevel AS SecurityLevelID";
                if (_hasTheraSync) sql += ", ExternalID";
                // Abs(IsActive) turns both Access's -1 and SQL Server's 1 for true into 1, so
                // sorting descending lists active providers first.
                sql += " FROM Provider WHERE FirstName Is Not Null AND LastName Is Not Null\r\n"
                    + "         ORDER BY Abs(IsActive) DESC";

                // Existing target providers, including inactive ones judging by the false
                // argument, are loaded once and grown as new providers are saved, so later source
                // rows can match providers created earlier in this loop.
                ProviderCollection providers = Provider.GetAll(false);
                IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                while (reader.Read())
                {
                    //Check to see if the provider already exists in the database.
                    Provider newProvider = providers.FindBy("ProviderGUID", reader.GetGuid(0));
                    // Matching falls back from GUID to first and last name; a name match records
                    // the source GUID in the existing provider's AlternateGUIDs instead of
                    // creating a duplicate.
                    if (newProvider == null)
                    {
                        newProvider = providers.FindByName(reader.GetString(1), reader.GetString(2));
                        if (newProvider != null)
                            newProvider.AlternateGUIDs.Add(reader.GetGuid(0));
                        else
                        {
                            // A new provider is filled from the row, then flagged new so that Save
                            // inserts it.
                            newProvider = new Provider();
                            newProvider.Fill(reader);
                            newProvider.IsNew = true;
                            // This branch sits inside the non-Essential block, so in practice
                            // IsActive keeps the value filled from the source.
                            if (Common.EditionMode == EditionMode.Essential)
                                newProvider.IsActive = false;

                            // A missing UserID is built from the names; for example FirstName
                            // "Ann" and LastName "Lee" give "AnnLee".
                            if (string.IsNullOrEmpty(newProvider.UserID))
                                newProvider.UserID = newProvider.FirstName + newProvider.LastName;

                            // Source passwords are stored encrypted and are decrypted with TS4Key;
                            // a provider with no password gets its UserID as the password.
                            if (!reader.IsDBNull(3))
                            {
                                BlowFishHelperClass blowfish = new BlowFishHelperClass();
                                newProvider.Password = blowfish.get_DecryptString(reader.GetString(3), TS4Key);
                            }
                            else
                                newProvider.Password = newProvider.UserID;

                            // Saved immediately and added to the lookup, so a second source row
                            // with the same name finds this provider instead of inserting another.
                            newProvider.Save();
                            providers.Add(newProvider);
                        }
                    }
                    // Every source row adds its resolved provider here, whether it was matched by
                    // GUID, matched by name or newly created, so GetProvider can resolve it later.
                    _providers.Add(newProvider);
                }
                reader.Close();
                reader.Dispose();

                // Resets the provider cache after the inserts so later reads see the new
                // providers.
                Provider.ResetCache();
            }

            //Copy the teams.
            IncrementMeter("Teams");
            // Stays empty in Essential edition, which is why the episode loop sets Team only
            // outside Essential mode.
            TeamCollection teams = new TeamCollection();
            if (Common.EditionMode != EditionMode.Essential)
            {
                sql = "SELECT TeamID, Description, TeamGUID FROM Team";
                IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                // Teams are matched by TeamGUID only; an existing team keeps its current members
                // and is not altered.
                TeamCollection newTeams = Team.GetAll();
                while (reader.Read())
                {
                    Team newTeam = newTeams.FindBy("TeamGUID", reader.GetGuid(2));
                    if (newTeam == null)
                    {
                        newTeam = new Team();
                        newTeam.Description = reader.GetString(1);
                        newTeam.TeamGUID = reader.GetGuid(2);

                        // Members of a new team come from the ProviderTeam link table by source
                        // TeamID and are resolved through GetProvider, so only providers imported
                        // above can be added.
                        IDataReader readerProvider = _sourceProvider.ExecuteReader(CommandType.Text,
                            "SELECT Provider.ProviderGUID\r\n"
                            + "              FROM Provider INNER JOIN ProviderTeam ON Provider.ProviderID = ProviderTeam.ProviderID\r\n"
                            + "              WHERE ProviderTeam.TeamID = " + reader.GetInt32(0));
                        while (readerProvider.Read())
                        {
                            Provider provider = GetProvider(readerProvider.GetGuid(0));
                            // Unresolved providers are skipped, and a provider reached through two
                            // source rows, for example by GUID and by name match, is added only
                            // once.
                            if (provider != null && !newTeam.Providers.Contains(provider))
                                newTeam.Providers.Add(provider);
                        }
                        readerProvider.Close();
                        readerProvider.Dispose();

                        // Only new teams are saved; matched and new teams both go into teams for
                        // the episode lookup below.
                        newTeam.Save();
                    }

                    teams.Add(newTeam);
                }
                reader.Close();
                reader.Dispose();
            }

            //Copy the instrument groups
            IncrementMeter("Instrument Groups");
            // Groups without a Description are excluded because groups and their scales are
            // matched by description text, not by ID.
            IDataReader readerInst = _sourceProvider.ExecuteReader(CommandType.Text,
                "SELECT InstrumentGroupID, Description, ShortDescription, IsCustom FROM InstrumentGroup WHERE Description Is Not Null");
            // Existing groups are loaded with their instruments so that scale lookups below can
            // see instruments already in the target.
            InstrumentGroupCollection newGroups = InstrumentGroup.GetAllWithInstruments();
            while (readerInst.Read())
            {
                InstrumentGroup newGroup = newGroups.FindBy("Description", readerInst.GetString(1));
                // A new group is added to newGroups unsaved; newGroups.Save after the loop writes
                // new groups and new scales together.
                if (newGroup == null)
                {
                    newGroup = new InstrumentGroup();
                    newGroup.Fill(readerInst);
                    newGroup.IsNew = true;
                    newGroups.Add(newGroup);
                }

                // Scales are read per source group by source InstrumentGroupID, but matched within
                // the target group by ScaleDescription, so existing scales are not duplicated.
                sql = "SELECT ScaleDescription, ShortDescription, OrderNumber FROM AssessmentInstrument WHERE ScaleDescription Is Not Null AND InstrumentGroupID = "
                    + readerInst.GetInt32(0);
                IDataReader readerScale = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                while (readerScale.Read())
                {
                    AssessmentInstrument newScale = newGroup.AssessmentInstruments.FindBy("ScaleDescription", readerScale.GetString(0));
                    if (newScale == null)
                    {
                        newScale = new AssessmentInstrument();
                        newScale.Fill(readerScale);
                        newScale.IsNew = true;
                        newGroup.AssessmentInstruments.Add(newScale);
                    }
                }
                readerScale.Close();
                readerScale.Dispose();
            }
            readerInst.Close();
            readerInst.Dispose();
            // newGroups stays in scope and is reused by the episode loop to match assessment
            // results by group description and scale description.
            newGroups.Save();

            //Copy the patients
            IncrementMeter("Patients");
            // Patient rows carry only flags and a GUID; names and contact details come in on the
            // episode rows below.
            sql = "SELECT IsActive, IsTemplate, PatientGUID FROM Patient";
            IDataReader readerPatient = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            PatientCollection patients = new PatientCollection();
            while (readerPatient.Read())
            {
                // A patient already in the target with the same GUID is reused without being
                // updated.
                Patient patient = Patient.GetByGuid(readerPatient.GetGuid(2));
                if (patient == null)
                {
                    patient = FENRERA.Data.BusinessObjects.BusinessObject<Patient, int>.CreateNew();
                    patient.Fill(readerPatient);
                    patient.IsNew = true; //The constructor resets the isNew flag after the data is filled.
                    // Saved immediately so episodes can reference the patient; existing and new
                    // patients both go into patients for the GUID lookup.
                    patient.Save();
                }
                patients.Add(patient);
            }
            readerPatient.Close();
            readerPatient.Dispose();

            //Copy the episodes
            sql = "SELECT EpisodeID, Patient.PatientGUID, Team.TeamGUID, Provider.ProviderGUID, Provider_1.ProviderGUID AS SupervisorGUID, Provider_2.ProviderGUID AS IntakeInterviewGUID, EpisodeGUID, \r\n"
                + "        IDNumber, Episode.FirstName, Episode.LastName, Episode.MiddleInitial, TreatmentStartDate, TreatmentEndDate, LastReviewDate, HadPreviousTreatment, Address1, Address2, City, State, Zip, \r\n"
                + "        HomePhone, WorkPhone, BirthDay, Gender, SocialSecurity, MaritalStatus, Race, Employer, ReferalSource, Psychiatrist, Physician, MilitaryRank, InterviewDate, SourceOfData AS PersonInterviewed, \r\n"
                + "        ClinicalNotes AS GeneralNotes, PrognosisRating, PrognosisRationale, Axis3, (Episode.CurrentAxis5ID * 10) - 9 AS CurrentAxis5ID, (Episode.PriorAxis5ID * 10) - 9 AS PriorAxis5ID, StressSeverityID, \r\n"
                + "        ModalityNote, ApproachNote, InterpretationNote, Department, Setting, FamilyHistory, DevelopmentalHistory, SubstanceHistory, EconomicHistory AS SocioEconomicHistory, PsychiatricHistory, \r\n"
                + "        MedicalHistory, DischargePlan AS AftercarePlanDischargeSummary, ProjectedSessions, CompetentFinancial, CompetentSelfCare, FollowUpCare, ReferralMadeTo, PlacementRecommendation, \r\n"
                + "        VocationalPlan, ProjectedResolutionDate, DischargePercent, PatientResponse, SignificantOtherResponse, AssessmentSummary, IsDeleted AS Deleted";
            // Optional columns go after the fixed list, so the ordinals read below (0 = EpisodeID,
            // 1 to 5 = related GUIDs, 6 = EpisodeGUID) do not move. Aliases such as ClinicalNotes
            // AS GeneralNotes match the field renames used for patient filters in CopyMiscTables.
            if (_isHIPAA)
                sql += ", PatientProvidedNotice, PatientSignedAcknowledgement, ReceiptFormWitnessed";
            if (_hasTheraSync)
                sql += ", Episode.ExternalID";
            // Nested joins keep every episode that has a patient. Team, provider, supervisor and
            // intake interviewer are outer-joined, so their GUIDs may be null and are checked
            // before use. The Axis5 IDs in the select list are rescaled as n*10-9; for example 1
            // stays 1, 2 becomes 11 and 3 becomes 21.
            sql += " FROM ((Provider RIGHT JOIN (Patient INNER JOIN (Team RIGHT JOIN Episode ON Team.TeamID = Episode.TeamID) ON Patient.PatientID = Episode.PatientID) ON \r\n"
                + "        Provider.ProviderID = Episode.ProviderID) LEFT JOIN Provider AS Provider_1 ON Episode.SupervisorID = Provider_1.ProviderID) LEFT JOIN Provider AS Provider_2 ON \r\n"
                + "        Episode.IntakeInterviewID = Provider_2.ProviderID\r\n"
                + "        WHERE IsDeleted = 0 AND Episode.LastName Is Not Null";

            // Reuses the instrument-group reader variable, which was closed above, for the episode
            // rows.
            readerInst = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (readerInst.Read())
            {
                // The meter advances for every episode row, including ones skipped because they
                // already exist, so the count agrees with MeterMax.
                IncrementMeter("Episodes");
                // An episode already present by GUID is skipped entirely; none of its child
                // records are imported again.
                Episode episode = Episode.GetByGuid(readerInst.GetGuid(6));
                if (episode == null)
                {
                    // The source integer ID keys every child query below; children are attached to
                    // the unsaved episode and written by the single episode.Save at the end.
                    int episodeID = readerInst.GetInt32(0);

                    episode = new Episode();
                    episode.Fill(readerInst);
                    episode.IsNew = true;

                    // Patients are found by GUID in the collection built above, so every episode's
                    // patient was imported or matched earlier.
                    episode.Patient = patients.FindBy("PatientGUID", readerInst.GetGuid(1));
                    // Team GUID is checked for null before GetGuid because the team join is an
                    // outer join; Essential edition has no teams to match.
                    if (Common.EditionMode != EditionMode.Essential && !readerInst.IsDBNull(2))
                        episode.Team = teams.FindBy("TeamGUID", readerInst.GetGuid(2));
                    if (!readerInst.IsDBNull(3))
                        episode.Provider = GetProvider(readerInst.GetGuid(3));
                    if (!readerInst.IsDBNull(4))
                        episode.Supervisor = GetProvider(readerInst.GetGuid(4));
                    if (!readerInst.IsDBNull(5))
                        episode.IntakeInterview = GetProvider(readerInst.GetGuid(5));

                    // Evaluation columns are aliased where the new names differ (MentalSummary AS
                    // ImpressionSummary) and are loaded through CollectionInsert.
                    sql = "SELECT EvaluationDate, MentalSummary AS ImpressionSummary, Appearance, Mood, Attitude, Affect, Speech, MotorActivity, Orientation, SimpleCalculations, SerialSevens, \r\n"
                    + "          ImmediateMemory, RemoteMemory, GeneralKnowledge, ProverbInterpretations, SimilaritiesDifferences, Judgement, Insight, Intelligence, IsLogicalAndOrganized, IsIllogical, IsLooseAssociations, \r\n"
                    + "          IsTangential, IsDisorganized, IsFlightOfIdeas, IsBlocking, IsObsessive, HasHalNone, HasHalAuditory, HasHalVisual, HasHalOlfactory, HasDelNone, HasDelPersecutory, HasDelActionsControlled, \r\n"
                    + "          HasDelThoughtsControlled, HasDelGrandiosity, HasDelBizarre, HasDelSomatic, HasDelInfidelity, SuicideRiskID, ViolenceRiskID, ChildAbuseRiskID, PartnerAbuseRiskID, ElderAbuseRiskID, \r\n"
                    + "          SuicideLastDate, ViolenceLastDate, ChildAbuseLastDate, PartnerAbuseLastDate, ElderAbuseLastDate, SuicideRiskNote, ViolenceRiskNote, ChildAbuseRiskNote, PartnerAbuseRiskNote, \r\n"
                    + "          ElderAbuseRiskNote\r\n"
                    + "          FROM EpisodeEvaluation WHERE EpisodeID = " + episodeID;
                    // CollectionInsert fills the collection from the query and flags each item new
                    // so the episode save inserts it.
                    CollectionInsert(episode.Evaluations, sql);

                    //Modalities
                    sql = "SELECT Provider.ProviderGUID, Modality, CPTCode, Frequency, FrequencyUnit\r\n"
                    + "          FROM EpisodeModality LEFT JOIN Provider ON EpisodeModality.ProviderID = Provider.ProviderID\r\n"
                    + "          WHERE EpisodeID = " + episodeID;
                    // The left join leaves ProviderGUID null when a modality has no provider, so
                    // the provider is set only when column 0 is not null.
                    IDataReader readerMod = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                    while (readerMod.Read())
                    {
                        EpisodeModality mod = new EpisodeModality();
                        mod.Fill(readerMod);
                        mod.IsNew = true;
                        if (!readerMod.IsDBNull(0))
                            mod.Provider = GetProvider(readerMod.GetGuid(0));
                        episode.Modalities.Add(mod);
                    }
                    readerMod.Close();
                    readerMod.Dispose();

                    //Insurance
                    IDataReader readerIns = _sourceProvider.ExecuteReader(CommandType.Text,
                        "SELECT PatientInsuranceID, Name, Gatekeeper, Phone, IsActive FROM PatientInsurance WHERE EpisodeID = "
                        + episodeID);
                    // Each insurance row is added first and then gets its authorizations by source
                    // PatientInsuranceID, so authorizations stay under the correct policy.
                    while (readerIns.Read())
                    {
                        EpisodeInsurance insur = new EpisodeInsurance();
                        insur.Fill(readerIns);
                        insur.IsNew = true;
                        episode.Insurances.Add(insur);

                        CollectionInsert(insur.InsuranceAuthorizations,
                            "SELECT AuthorizationDate, NumberSessionsAuthorized, StartDate, EndDate, AuthorizationNumber FROM InsuranceAuthorization \r\n"
                            + "            WHERE PatientInsuranceID = " + readerIns.GetInt32(0));
                    }
                    readerIns.Close();
                    readerIns.Dispose();

                    // The constant PickListID in each query equals the pick-list ID for the same
                    // item code in CopyMiscTables' typeID map: apr 10, ax4 12, dch 13, str 39, wkn
                    // 41.
                    CollectionInsert(episode.Approaches,
                        "SELECT 10 AS PickListID, Description FROM EpisodeItem WHERE ItemType = 'apr' AND EpisodeID = " + episodeID);
                    CollectionInsert(episode.Axis4Stressors,
                        "SELECT 12 AS PickListID, Description FROM EpisodeItem WHERE ItemType = 'ax4' AND EpisodeID = " + episodeID);
                    CollectionInsert(episode.DischargeCriteria,
                        "SELECT 13 AS PickListID, Description FROM EpisodeItem WHERE ItemType = 'dch' AND EpisodeID = " + episodeID);
                    CollectionInsert(episode.Strengths,
                        "SELECT 39 AS PickListID, Description FROM EpisodeItem WHERE ItemType = 'str' AND EpisodeID = " + episodeID);
                    CollectionInsert(episode.Weaknesses,
                        "SELECT 41 AS PickListID, Description FROM EpisodeItem WHERE ItemType = 'wkn' AND EpisodeID = " + episodeID);

                    //Treatment Files
                    IDataReader readerTreatFile = _sourceProvider.ExecuteReader(CommandType.Text,
                        "SELECT Description, FileName, FileObject, FileExtension FROM EpisodeFile WHERE EpisodeID = " + episodeID);
                    while (readerTreatFile.Read())
                    {
                        // Column 2 holds the file bytes; it is read as a byte array and handed to
                        // StoreBytes, and a null column leaves the file without content.
                        EpisodeFile file = BusinessObject<EpisodeFile, int>.CreateNew();
                        file.Fill(readerTreatFile);
                        if (!readerTreatFile.IsDBNull(2))
                        {
                            byte[] content = (byte[])readerTreatFile[2];
                            file.StoreBytes(content);
                        }
                        file.IsNew = true;
                        episode.Files.Add(file);
                    }
                    readerTreatFile.Close();
                    readerTreatFile.Dispose();

                    // Medications and care levels copy straight across through CollectionInsert.
                    CollectionInsert(episode.Medications, "SELECT Name, StartDate, EndDate, Dosage, Frequency, PrescribingPhysician, MedicationNote FROM EpisodeMedication WHERE EpisodeID = " + episodeID);
                    CollectionInsert(episode.CareLevels, "SELECT CareLevelDate, RecommendedCareLevel, IsLeastRestrictive, DoesPatientAgree, IsCareLevelAvailable FROM CareLevel WHERE EpisodeID = " + episodeID);

                    // The same assessment query is written twice: nested IIf for Access and CASE
                    // for SQL Server. Both map treatment phase codes A, B, D, F to 1 to 4 and data
                    // source codes F, G, O, P, R, S, T to 1 to 7; any other code becomes null.
                    if (_sourceProvider is AccessDataProvider)
                        sql = "SELECT InstrumentGroup.Description, AssessmentInstrument.ScaleDescription, AssessmentResult.DateTested, AssessmentResult.ScoreValue AS Score, \r\n"
                        + "            IIf([TreatmentPhaseCode]='A',1,IIf([TreatmentPhaseCode]='B',2,IIf([TreatmentPhaseCode]='D',3,IIf([TreatmentPhaseCode]='F',4,Null)))) AS TreatmentPhaseID, \r\n"
                        + "            IIf([AssessmentDataSourceCode]='F',1,IIf([AssessmentDataSourceCode]='G',2,IIf([AssessmentDataSourceCode]='O',3,IIf([AssessmentDataSourceCode]='P',4,\r\n"
                        + "            IIf([AssessmentDataSourceCode]='R',5,IIf([AssessmentDataSourceCode]='S',6,IIf([AssessmentDataSourceCode]='T',7,Null))))))) AS AssessmentDataSourceID, AssessmentResult.TestingDetails\r\n"
                        + "            FROM InstrumentGroup INNER JOIN (AssessmentInstrument INNER JOIN AssessmentResult ON AssessmentInstrument.AssessmentInstrumentID = AssessmentResult.AssessmentInstrumentID) \r\n"
                        + "            ON InstrumentGroup.InstrumentGroupID = AssessmentInstrument.InstrumentGroupID\r\n"
                        + "            WHERE EpisodeID = " + episodeID;
                    else
                        sql = "SELECT InstrumentGroup.Description, AssessmentInstrument.ScaleDescription, AssessmentResult.DateTested, AssessmentResult.ScoreValue AS Score, \r\n"
                        + "              CASE AssessmentResult.TreatmentPhaseCode WHEN 'A' THEN 1 WHEN 'B' THEN 2 WHEN 'D' THEN 3 WHEN 'F' THEN 4 ELSE NULL END AS TreatmentPhaseID, \r\n"
                        + "              CASE AssessmentResult.AssessmentDataSourceCode WHEN 'F' THEN 1 WHEN 'G' THEN 2 WHEN 'O' THEN 3 WHEN 'P' THEN 4 WHEN 'R' THEN 5 WHEN\r\n"
                        + "               'S' THEN 6 WHEN 'T' THEN 7 ELSE NULL END AS AssessmentDataSourceID, AssessmentResult.TestingDetails\r\n"
                        + "            FROM InstrumentGroup INNER JOIN AssessmentInstrument INNER JOIN\r\n"
                        + "              AssessmentResult ON AssessmentInstrument.AssessmentInstrumentID = AssessmentResult.AssessmentInstrumentID ON \r\n"
                        + "              InstrumentGroup.InstrumentGroupID = AssessmentInstrument.InstrumentGroupID\r\n"
                        + "            WHERE EpisodeID = " + episodeID;
                    // Results are resolved against newGroups by group description and scale
                    // description; rows whose group or scale is not found, or whose scale is null,
                    // are dropped.
                    IDataReader readerScale = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                    while (readerScale.Read())
                    {
                        InstrumentGroup group = newGroups.FindBy("Description", readerScale.GetString(0));
                        if (group != null && !readerScale.IsDBNull(1))
                        {
                            AssessmentInstrument inst = group.AssessmentInstruments.FindBy("ScaleDescription", readerScale.GetString(1));
                            if (inst != null)
                            {
                                AssessmentResult res = new AssessmentResult();
                                res.Fill(readerScale);
                                // The source score is read as a double and converted to decimal,
                                // so 12.5 becomes 12.5m; a null score keeps whatever Fill set.
                                if (!readerScale.IsDBNull(3))
                                    res.ScoreValue = Convert.ToDecimal(readerScale.GetDouble(3));
                                // Links the result to the target instrument object rather than to
                                // any source ID.
                                res.AssessmentInstrument = inst;
                                res.IsNew = true;

                                episode.AssessmentResults.Add(res);
                            }
                        }
                    }
                    readerScale.Close();
                    readerScale.Dispose();

                    // Amendments and disclosures exist only in HIPAA sources, which
                    // ConnectionToDatabase detected by the LookupGroups table.
                    if (_isHIPAA)
                    {
                        CollectionInsert(episode.RequestedAmendments, "SELECT RequestDate, DataSection, Amendment, IsApproved, DenialReason, PersonRequesting, "
                            + "PersonApprovingDenying, ApproveDenyDate FROM RequestedAmendment WHERE EpisodeID = " + episodeID);

                        // Disclosure providers are outer-joined and resolved only when present, as
                        // with modalities.
                        sql = "SELECT Provider.ProviderGUID, DisclosureDate, Purpose, WhatDisclosed, IsAuthorizationOnFile, ToWhom, AgencyName, Address, City, State, Zip\r\n"
                            + "            FROM EpisodeDisclosure LEFT JOIN Provider ON EpisodeDisclosure.ProviderID = Provider.ProviderID WHERE EpisodeID = " + episodeID;
                        IDataReader readerDis = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                        while (readerDis.Read())
                        {
                            EpisodeDisclosure disclosure = new EpisodeDisclosure();
                            disclosure.Fill(readerDis);
                            disclosure.IsNew = true;
                            if (!readerDis.IsDBNull(0))
                                disclosure.Provider = GetProvider(readerDis.GetGuid(0));
                            episode.Disclosures.Add(disclosure);
                        }
                        readerDis.Close();
                        readerDis.Dispose();
                    }

                    //Treatment Plan Diagnoses.

                    sql = "SELECT DiagnosisTypeID, Description, LegalCode FROM EpisodeProblem INNER JOIN PlanDiagnosis ON EpisodeProblem.EpisodeProblemID = PlanDiagnosis.EpisodeProblemID\r\n"
                        + "          WHERE DiagnosisTypeID = 1 AND EpisodeID = " + episodeID;
                    // Diagnoses are split by DiagnosisTypeID: type 1 fills the Axis 1 collection
                    // and type 2 the Axis 2 collection; other types are not imported.
                    CollectionInsert(episode.PlanAxis1Diagnoses, sql);
                    sql = "SELECT DiagnosisTypeID, Description, LegalCode FROM EpisodeProblem INNER JOIN PlanDiagnosis ON EpisodeProblem.EpisodeProblemID = PlanDiagnosis.EpisodeProblemID\r\n"
                        + "          WHERE DiagnosisTypeID = 2 AND EpisodeID = " + episodeID;
                    CollectionInsert(episode.PlanAxis2Diagnoses, sql);

                    //Problems, Objectives, Interventions, Definitions and Goals
                    PlanObjectiveCollection episodeObjectives = new PlanObjectiveCollection();

                    // Builds the plan tree problem by problem: goals and definitions, then
                    // objectives, each with interventions and homework. Every objective is also
                    // collected in episodeObjectives so session ratings can find it by GUID.
                    sql = "SELECT EpisodeProblemID, GroupID, ProblemNumber, ProblemTypeID, ProblemDescription FROM EpisodeProblem WHERE EpisodeID = " + episodeID;
                    IDataReader readerProblem = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                    while (readerProblem.Read())
                    {
                        // The source ID is kept because the child queries are keyed by
                        // EpisodeProblemID, while the new problem has no database ID until the
                        // episode is saved.
                        int problemID = readerProblem.GetInt32(0);
                        PlanProblem problem = new PlanProblem();
                        problem.Fill(readerProblem);
                        problem.IsNew = true;
                        episode.PlanProblems.Add(problem);

                        CollectionInsert(problem.PlanGoals, "SELECT GoalDescription FROM PlanGoal WHERE EpisodeProblemID = " + problemID);
                        CollectionInsert(problem.PlanDefinitions, "SELECT DefinitionDescription, DefinitionNumber FROM PlanDefinition WHERE EpisodeProblemID = " + problemID);

                        // PlanObjectiveGUID is read along with the objective so that
                        // ObjectiveRating rows can be matched to it later.
                        sql = "SELECT PlanObjectiveID, ObjectiveNumber, ObjectiveDescription, EntryDate, TargetDate, NumberOfSessions, IsCritical, PlanObjectiveGUID FROM PlanObjective WHERE EpisodeProblemID = " + problemID;
                        IDataReader readerObjective = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                        while (readerObjective.Read())
                        {
                            int objectiveID = readerObjective.GetInt32(0);
                            PlanObjective objective = new PlanObjective();
                            objective.Fill(readerObjective);
                            objective.IsNew = true;
                            problem.PlanObjectives.Add(objective);
                            // Kept in a flat, episode-wide collection because ratings reference
                            // objectives directly, not through their problem.
                            episodeObjectives.Add(objective);

                            // Interventions use a left join and homework a right join from
                            // Provider, so in both cases every plan row is kept and a missing
                            // provider leaves the GUID null.
                            sql = "SELECT Provider.ProviderGUID, InterventionNumber, InterventionDescription, EntryDate, NumberOfSessions\r\n"
                                + "              FROM PlanIntervention LEFT JOIN Provider ON PlanIntervention.ProviderID = Provider.ProviderID\r\n"
                                + "              WHERE PlanObjectiveID = " + objectiveID;
                            IDataReader readerIntervention = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                            while (readerIntervention.Read())
                            {
                                PlanIntervention inter = new PlanIntervention();
                                inter.Fill(readerIntervention);
                                inter.IsNew = true;
                                if (!readerIntervention.IsDBNull(0))
                                    inter.Provider = GetProvider(readerIntervention.GetGuid(0));
                                objective.Interventions.Add(inter);
                            }
                            readerIntervention.Close();
                            readerIntervention.Dispose();

                            sql = "SELECT Provider.ProviderGUID, PlannerNumber, HomeworkNumber, PlanHomework.Title, DateAssigned\r\n"
                                + "             FROM Provider RIGHT JOIN PlanHomework ON Provider.ProviderID = PlanHomework.ProviderID\r\n"
                                + "             WHERE PlanObjectiveID = " + objectiveID;
                            IDataReader readerHomework = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                            while (readerHomework.Read())
                            {
                                PlanHomework hw = new PlanHomework();
                                hw.Fill(readerHomework);
                                hw.IsNew = true;
                                if (!readerHomework.IsDBNull(0))
                                    hw.Provider = GetProvider(readerHomework.GetGuid(0));
                                objective.Homework.Add(hw);
                            }
                            readerHomework.Close();
                            readerHomework.Dispose();
                        }
                        readerObjective.Close();
                        readerObjective.Dispose();
                    }
                    readerProblem.Close();
                    readerProblem.Dispose();

                    //Sessions and their associated data
                    string el = "";
                    // The session start and end are each built from a date plus a time. In Access,
                    // a null date becomes today and a null time adds 0, giving midnight. In SQL
                    // Server, the date is formatted with style 111 and joined to the time in style
                    // 114, an empty string when null, then converted back; for example a date with
                    // StartTime 14:30 gives that date at 14:30.
                    if (_sourceProvider is AccessDataProvider)
                        sql = "SELECT SessionID, Provider.ProviderGUID, IIf(IsNull(SessionDate),Date(),SessionDate)+IIf(IsNull(StartTime),0,StartTime) AS StartDateTime, IIf(IsNull(SessionDate),Date(),SessionDate)+IIf(IsNull(EndTime),0,EndTime) AS EndDateTime";
                    else
                        sql = "SELECT SessionID, Provider.ProviderGUID, CONVERT(datetime, CONVERT(varchar(20), SessionDate, 111) + ' ' + IsNull(CONVERT(varchar(50), StartTime, 114), '')) AS StartDateTime, \r\n"
                          + "                      CONVERT(datetime, CONVERT(varchar(20), SessionDate, 111) + ' ' + IsNull(CONVERT(varchar(50), EndTime, 114), '')) AS EndDateTime";
                    // Common columns are appended after the engine-specific date columns, so
                    // ordinals 0 (SessionID) and 1 (ProviderGUID) hold in both branches.
                    sql += ", ProgressRatingID, ProgressNote AS PsychotherapyNotes, Modality, CPTCode, IsBillableContact";
                    // ExternalID goes in el so it lands just before FROM in both branches: after
                    // the lock columns in HIPAA sources, directly after the common columns
                    // otherwise.
                    if (_hasTheraSync)
                        el = ", PatientSession.ExternalID";
                    // HIPAA sources add the lock date and the locking provider's GUID through a
                    // second outer join on Provider.
                    if (_isHIPAA)
                        sql += ", LockDate, Provider_1.ProviderGUID AS LockingProviderGUID" + el + " FROM (PatientSession LEFT JOIN Provider ON PatientSession.ProviderID = Provider.ProviderID) LEFT JOIN Provider AS Provider_1 ON PatientSession.LockingProviderID = Provider_1.ProviderID";
                    else
                        sql += el + " FROM PatientSession LEFT JOIN Provider ON PatientSession.ProviderID = Provider.ProviderID";
                    sql += " WHERE EpisodeID = " + episodeID;
                    IDataReader readerSession = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                    while (readerSession.Read())
                    {
                        // The source SessionID keys the amendment, rating and problem queries for
                        // this session.
                        int sessionID = readerSession.GetInt32(0);
                        Session sess = new Session();
                        sess.Fill(readerSession);
                        sess.IsNew = true;

                        if (!readerSession.IsDBNull(1))
                            sess.Provider = GetProvider(readerSession.GetGuid(1));

                        episode.Sessions.Add(sess);

                        // Session amendments exist only in HIPAA sources.
                        if (_isHIPAA)
                            CollectionInsert(sess.SessionAmendments, "SELECT DateEntered, Amendment FROM SessionAmendment WHERE SessionID = " + sessionID);

                        // Ratings without a ProgressRatingID are filtered out in the query; each
                        // remaining rating is linked to an objective of this episode through
                        // episodeObjectives.
                        sql = "SELECT ObjectiveRating.ProgressRatingID, PlanObjective.PlanObjectiveGUID\r\n"
                            + "            FROM PlanObjective INNER JOIN ObjectiveRating ON PlanObjective.PlanObjectiveID = ObjectiveRating.PlanObjectiveID\r\n"
                            + "            WHERE (ObjectiveRating.ProgressRatingID Is Not Null) AND ObjectiveRating.SessionID = " + sessionID;
                        IDataReader readerRate = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                        while (readerRate.Read())
                        {
                            ObjectiveRating rating = new ObjectiveRating();
                            rating.Fill(readerRate);
                            rating.IsNew = true;
                            if (!readerRate.IsDBNull(1))
                                rating.PlanObjective = episodeObjectives.FindBy("PlanObjectiveGUID", readerRate.GetGuid(1));
                            // A rating whose objective GUID does not match an objective imported
                            // for this episode is discarded.
                            if (rating.PlanObjective != null)
                                sess.ObjectiveRatings.Add(rating);
                        }
                        readerRate.Close();
                        readerRate.Dispose();

                        // Session problems keep their GroupID and problem number, and get
                        // presentation and intervention notes by source SessionProblemID.
                        sql = "SELECT SessionProblemID, GroupID, ProblemNumber, ProblemDescription FROM SessionProblem WHERE SessionID = " + sessionID;
                        IDataReader readerSessProb = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                        while (readerSessProb.Read())
                        {
                            int sessProbID = readerSessProb.GetInt32(0);
                            SessionProblem sessProb = new SessionProblem();
                            sessProb.Fill(readerSessProb);
                            sessProb.IsNew = true;
                            sess.SessionProblems.Add(sessProb);

                            CollectionInsert(sessProb.SessionPresentationNotes, "SELECT Description FROM SessionPresentationNote WHERE SessionProblemID = " + sessProbID);
                            CollectionInsert(sessProb.SessionInterventionNotes, "SELECT Description FROM SessionInterventionNote WHERE SessionProblemID = " + sessProbID);
                        }
                        readerSessProb.Close();
                        readerSessProb.Dispose();
                    }
                    readerSession.Close();
                    readerSession.Dispose();

                    // One save writes the episode and every child collection built above.
                    try
                    {
                        episode.Save();
                    }
                    catch (Exception exc)
                    {
                        // A SqlDateTime overflow is rethrown as an ApplicationException that names
                        // the patient. Any other exception is rethrown unchanged, which stops the
                        // import with earlier episodes already saved.
                        if (exc.Message.StartsWith("SqlDateTime overflow"))
                            throw new ApplicationException("The patient " + episode.FullName + " has an invalid date.  Any date before the year 1800 is invalid and needs to be corrected.");
                        else
                            throw;
                    }
                }
            }
            readerInst.Close();
            readerInst.Dispose();
        }

        /// <summary>
        /// Resolves a source provider GUID to a target provider. In Essential edition every
        /// reference goes to the single provider whatever the GUID.
        /// </summary>
        private Provider GetProvider(Guid guid)
        {
            if (Common.EditionMode == EditionMode.Essential)
                return Provider.GetSingleProvider();
            // Otherwise the lookup searches only providers imported or matched in this run; an
            // unknown GUID returns whatever FindByGUID gives for a miss, and callers above test
            // for null.
            return _providers.FindByGUID(guid);
        }

        /// <summary>
        /// Runs the query on the source, fills the target collection from the reader, and closes
        /// the reader before marking items. Used for child lists whose columns map directly onto
        /// the business objects.
        /// </summary>
        private void CollectionInsert(IBusinessCollection collection, string sql)
        {
            IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            collection.Fill(reader);
            reader.Close();
            reader.Dispose();

            // Filling alone does not flag the items as new; this step does, so that saving the
            // parent inserts them.
            MarkAsNew(collection);
        }

        /// <summary>
        /// Flags every object currently in the collection, including any it held before the fill.
        /// </summary>
        private void MarkAsNew(IBusinessCollection collection)
        {
            foreach (BaseBusinessObject bo in collection)
                bo.IsNew = true;
        }

        /// <summary>
        /// Copies problem groups and planners that the target library lacks, one transaction per
        /// group or planner, then the homework-to-problem links. Target rows are read through typed
        /// table adapters on the current provider's connection, and source rows go through
        /// CopyTable or the interventions and objectives helpers.
        /// </summary>
        private void CopyLibraryData()
        {
            // This step is one of the fixed meter calls counted in MeterMax.
            IncrementMeter("Planner Libraries");

            //Copy the new problem groups first.
            PlannerLibrary.ProblemGroupDataTable groups = new ProblemGroupTableAdapter()
            {
                Connection = Common.CurrentDataProvider.GetConnection()
            }.GetData();

            // GroupID is read as a 16-bit integer here and in the helpers, so the source column
            // must hold a short.
            IDataReader readerG = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT GroupID, Description FROM ProblemGroup");
            while (readerG.Read())
            {
                PlannerLibrary.ProblemGroupRow ngRow = groups.FindByGroupID(readerG.GetInt16(0));
                // Only groups missing from the target are copied; an existing group is left
                // untouched, including its problems and interventions.
                if (ngRow == null)
                {
                    // Every group-level table below uses the same GroupID filter.
                    string whereClause = "GroupID = " + readerG.GetInt16(0);

                    // The copies run parent tables first (group, problems, definitions, goals,
                    // interventions, objectives), then the ObjectiveIntervention links that join
                    // them, then diagnoses, all in one transaction.
                    Common.CurrentDataProvider.BeginTransaction();

                    CopyTable("ProblemGroup", new string[] { "GroupID", "Description" }, whereClause);
                    CopyTable("Problem", new string[] { "GroupID", "ProblemNumber", "Description", "IsCustom" }, whereClause);
                    CopyTable("BehavioralDefinition", new string[] { "GroupID", "ProblemNumber", "DefinitionNumber", "Description", "IsCustom" }, whereClause);
                    CopyTable("Goal", new string[] { "GroupID", "ProblemNumber", "GoalNumber", "Description", "IsCustom" }, whereClause);

                    // Interventions and objectives go through helpers because some groups need
                    // extra columns or [eb] marker handling that a plain table copy cannot do.
                    CopyInterventions(readerG.GetInt16(0));
                    CopyObjectives(readerG.GetInt16(0));

                    CopyTable("ObjectiveIntervention", new string[] { "GroupID", "ProblemNumber", "ObjectiveNumber", "InterventionNumber" }, whereClause, true);
                    CopyTable("Diagnosis", new string[] { "GroupID", "ProblemNumber", "DiagnosisTypeID", "DiagnosisNumber", "OrderNumber", "Description", 
                        "LegalCode", "IsCustom" }, whereClause);

                    Common.CurrentDataProvider.CommitTransaction();
                }
                // Runs for every source group, copied or not, matching the per-group count in
                // MeterMax.
                IncrementMeter("Treatment Planners");
            }
            readerG.Close();
            readerG.Dispose();

            //Copy the new planners.
            PlannerLibrary.PlannerDataTable planners = new PlannerTableAdapter()
            {
                Connection = Common.CurrentDataProvider.GetConnection()
            }.GetData();

            // Planners are identified by the pair PlannerNumber and Type, and only pairs missing
            // from the target are copied.
            IDataReader readerP = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT PlannerNumber, Type, GroupID, Description FROM Planner");
            while (readerP.Read())
            {
                string type = readerP.GetString(1);
                short pn = readerP.GetInt16(0);
                PlannerLibrary.PlannerRow pRow = planners.FindByPlannerNumberType(pn, type);
                if (pRow == null)
                {
                    // Any failure inside this block aborts the transaction and rethrows, so a
                    // planner and its content are written together or not at all.
                    Common.CurrentDataProvider.BeginTransaction();
                    try
                    {
                        // The type text goes into the filter as a quoted literal taken from the
                        // source row.
                        CopyTable("Planner", new string[] { "PlannerNumber", "Type", "GroupID", "Description" }, "PlannerNumber = " + pn + " AND Type = '" + type + "'");

                        // Type "hmw" copies homework by planner number; type "prn" copies
                        // intervention notes, presentation groups and presentation notes for the
                        // planner's GroupID. Other types copy only the Planner row.
                        if (type == "hmw")
                            CopyTable("Homework", new string[] { "PlannerNumber", "HomeworkNumber", "Title", "Goals", "Suggestions", "FileName", "FileObject" }
                                , "PlannerNumber = " + pn);
                        else if (type == "prn")
                        {
                            string whereClause = "GroupID = " + readerP.GetInt16(2);

                            CopyTable("InterventionNote", new string[] { "GroupID", "ProblemNumber", "InterventionNumber", "InterventionNoteNumber", "Description", "IsCustom" }
                                , whereClause, true);
                            CopyTable("PresentationGroup", new string[] { "GroupID", "ProblemNumber", "DefinitionNumber", "PresentationGroupNumber", "Description", "IsCustom" }
                                , whereClause, true);
                            CopyTable("PresentationNote", new string[] { "GroupID", "ProblemNumber", "DefinitionNumber", "PresentationGroupNumber", "PresentationNoteNumber", "Description", "IsCustom" }
                                , whereClause);
                        }
                    }
                    catch { Common.CurrentDataProvider.AbortTransaction(); throw; }
                    Common.CurrentDataProvider.CommitTransaction();

                    // Unlike problem groups, the meter advances here only for planners that were
                    // actually copied.
                    IncrementMeter("Homework Planners");
                }
            }
            readerP.Close();
            readerP.Dispose();

            // An empty filter copies HomeworkProblem with no WHERE restriction, in its own
            // transaction, after all planners exist.
            Common.CurrentDataProvider.BeginTransaction();
            CopyTable("HomeworkProblem", new string[] { "GroupID", "HomeworkNumber", "ProblemNumber", "PlannerNumber", "IsPrimaryProblem" }, "", true);
            Common.CurrentDataProvider.CommitTransaction();

            // The cached short-intervention data set is disposed once the library copy is done.
            if (_shortIntDataSet != null)
                _shortIntDataSet.Dispose();
        }

        /// <summary>
        /// Static, so the XML resource is parsed once and shared by all instances until disposed at
        /// the end of CopyLibraryData.
        /// </summary>
        private static DataSet _shortIntDataSet;

        /// <summary>
        /// Copies the Intervention rows for one group. A plain CopyTable is used unless the group
        /// has short descriptions in the resource or is in the evidence-based range. Those groups
        /// get a row-by-row parameterised insert with the extra columns.
        /// </summary>
        private void CopyInterventions(short groupID)
        {
            #region Load and Check Short Interventions

            // The resource XML is loaded on first use; only its first table, keyed by GroupID,
            // ProblemNumber and InterventionNumber, is consulted.
            if (_shortIntDataSet == null)
            {
                _shortIntDataSet = new DataSet();
                string xmlContent = Properties.Resource.ShortInterventions;
                _shortIntDataSet.ReadXml(new System.IO.StringReader(xmlContent));
            }
            // A group counts as short when the resource lists at least one row for it.
            bool isShort = _shortIntDataSet.Tables[0].Select("GroupID = " + groupID).Length != 0;
            // Group IDs of 380 and above are treated as evidence-based; CopyObjectives uses the
            // same threshold.
            bool hasEvidenceBased = groupID >= 380;

            #endregion

            // The plain path copies the standard five columns; the custom path below also skips
            // rows with a null Description.
            if (!isShort && !hasEvidenceBased)
                CopyTable("Intervention", new string[] { "GroupID", "ProblemNumber", "InterventionNumber", "Description", "IsCustom" }, "GroupID = " + groupID);
            else //An Evidence Based or Short where needed Intervention
            {
                //Get the column names and values.
                string fields = "GroupID, ProblemNumber, InterventionNumber, Description, IsCustom";
                string sql = "SELECT " + fields + " FROM Intervention WHERE Description Is Not Null AND GroupID = " + groupID;
                // The column list and the VALUES placeholders grow in step, so each added column
                // has a matching parameter.
                string insertStatement = "@GroupID, @ProblemNumber, @InterventionNumber, @Description, @IsCustom";

                if (isShort)
                {
                    fields += ", ShortDescription";
                    insertStatement += ", @ShortDescription";
                }
                if (hasEvidenceBased)
                {
                    fields += ", IsEvidenceBased";
                    insertStatement += ", @IsEvidenceBased";
                }

                // With both flags the statement becomes INSERT INTO Intervention (GroupID,
                // ProblemNumber, InterventionNumber, Description, IsCustom, ShortDescription,
                // IsEvidenceBased) VALUES (@GroupID, ..., @ShortDescription, @IsEvidenceBased).
                string insertCommand = "INSERT INTO Intervention (" + fields + ") VALUES (" + insertStatement + ")";

                IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                while (reader.Read())
                {
                    string intDesc = reader.GetString(3);
                    bool evidenceBased = false;
                    // The [eb] marker is honoured only for evidence-based groups; in a group that
                    // is only short, the text is kept as written.
                    if (hasEvidenceBased && intDesc.Contains("[eb]"))
                    {
                        evidenceBased = true;
                        // For example "Teach relaxation [eb]" becomes "Teach relaxation" with the
                        // evidence-based flag set; every occurrence of the marker is removed.
                        intDesc = intDesc.Replace("[eb]", "").TrimEnd(); //Remove [eb] symbol and any training whitespace.
                    }

                    //Prepare the parameters.
                    List<DbParameter> prms = new List<DbParameter>();
                    // Parameters are created by the current (target) provider, while the values
                    // come from the source reader.
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", groupID));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@ProblemNumber", reader[1]));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@InterventionNumber", reader[2]));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@Description", intDesc));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@IsCustom", reader[4]));

                    if (hasEvidenceBased)
                        prms.Add(Common.CurrentDataProvider.CreateParameter("@IsEvidenceBased", evidenceBased));
                    
                    // The short description is looked up by the full key of group, problem number
                    // and intervention number; a missing entry inserts null.
                    if (isShort)
                    {
                        string shortInt = null;
                        // Problem and intervention numbers are read as 16-bit integers to build
                        // the filter for the resource table.
                        DataRow[] r = _shortIntDataSet.Tables[0].Select("GroupID = " + groupID + " AND ProblemNumber = " + reader.GetInt16(1)
                              + " AND InterventionNumber = " + reader.GetInt16(2));
                        if (r.Length != 0)
                            shortInt = r[0]["ShortDescription"].ToString();
                        prms.Add(Common.CurrentDataProvider.CreateParameter("@ShortDescription", shortInt));
                    }

                    //Execute the insert using the parameters saved above.
                    Common.CurrentDataProvider.ExecuteCommand(insertCommand, prms.ToArray());
                }
                reader.Close();
                reader.Dispose();
            }
        }

        /// <summary>
        /// Copies the Objective rows for one group. Groups below 380 use a plain table copy; groups
        /// at or above it are inserted row by row with an IsEvidenceBased flag taken from the [eb]
        /// marker.
        /// </summary>
        private void CopyObjectives(short groupID)
        {
            if (groupID < 380)
                CopyTable("Objective", new string[] { "GroupID", "ProblemNumber", "ObjectiveNumber", "Description", "IsCustom" }, "GroupID = " + groupID);
            else //An Evidence Based Objective
            {
                string fields = "GroupID, ProblemNumber, ObjectiveNumber, Description, IsCustom";
                // Rows with a null Description are skipped here, since the description is read as
                // a string and searched for the marker.
                string sql = "SELECT " + fields + " FROM Objective WHERE Description Is Not Null AND GroupID = " + groupID;
                string insertCommand = "INSERT INTO Objective (" + fields + ", IsEvidenceBased) VALUES (@GroupID, @ProblemNumber, @ObjectiveNumber, @Description, @IsCustom, @IsEvidenceBased)";

                IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                while (reader.Read())
                {
                    string objDesc = reader.GetString(3);
                    bool evidenceBased = false;
                    // Any objective in these groups containing [eb] is flagged and has every
                    // marker stripped; all others are inserted with the flag false.
                    if(objDesc.Contains("[eb]"))
                    {
                        evidenceBased = true;
                        objDesc = objDesc.Replace("[eb]","").TrimEnd(); //Remove [eb] symbol and any training whitespace.
                    }

                    //Prepare the parameters.
                    List<DbParameter> prms = new List<DbParameter>();
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", groupID));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@ProblemNumber", reader[1]));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@ObjectiveNumber", reader[2]));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@Description", objDesc));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@IsCustom", reader[4]));
                    prms.Add(Common.CurrentDataProvider.CreateParameter("@IsEvidenceBased", evidenceBased));

                    //Execute the insert using the parameters saved above.
                    Common.CurrentDataProvider.ExecuteCommand(insertCommand, prms.ToArray());
                }
                reader.Close();
                reader.Dispose();
            }
        }

        /// <summary>
        /// Copies shared reference data: custom lookup values into pick lists, insurers, custom
        /// medications, modalities, saved patient filters and, for HIPAA sources, the access log.
        /// Each section matches existing target rows by name or description where the target has a
        /// lookup. Access-log rows resolve episodes by GUID, so they rely on CopyEpisodeData having
        /// run.
        /// </summary>
        private void CopyMiscTables()
        {
            IncrementMeter("Lookup Data");

            #region Lookup tables

            // Maps each source LookupTypeCode to a target pick-list ID; codes not listed here are
            // skipped. The same IDs appear as constants in the episode item queries.
            Dictionary<string, int> typeID = new Dictionary<string, int>();
            typeID.Add("aff", 8);
            typeID.Add("app", 9);
            typeID.Add("apr", 10);
            typeID.Add("att", 11);
            typeID.Add("ax4", 12);
            typeID.Add("dch", 13);
            typeID.Add("dis", 14);
            typeID.Add("dnl", 15);
            typeID.Add("fin", 16);
            typeID.Add("fol", 17);
            typeID.Add("gen", 18);
            typeID.Add("imm", 19);
            typeID.Add("ins", 20);
            typeID.Add("int", 21);
            typeID.Add("jud", 22);
            typeID.Add("mar", 23);
            typeID.Add("moo", 24);
            typeID.Add("mot", 25);
            typeID.Add("ori", 26);
            typeID.Add("pla", 27);
            typeID.Add("pro", 28);
            typeID.Add("pur", 29);
            typeID.Add("rac", 30);
            typeID.Add("rem", 31);
            typeID.Add("rlc", 32);
            typeID.Add("sdf", 33);
            typeID.Add("sel", 34);
            typeID.Add("ser", 35);
            typeID.Add("set", 36);
            typeID.Add("sim", 37);
            typeID.Add("spe", 38);
            typeID.Add("str", 39);
            typeID.Add("voc", 40);
            typeID.Add("wkn", 41);

            // Only custom lookup items with both a type code and a value are read; IsCustom <> 0
            // accepts both -1 and 1 as true.
            string sql = "SELECT LookupItem.LookupTypeCode, LookupItem.ItemValue, LookupItem.OrderNumber FROM LookupItem\r\n"
                + "        WHERE LookupItem.ItemValue Is Not Null AND LookupItem.LookupTypeCode Is Not Null AND LookupItem.IsCustom <> 0";
            IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (reader.Read())
            {
                if (typeID.ContainsKey(reader.GetString(0)))
                {
                    int id = typeID[reader.GetString(0)];
                    // The pick list is fetched and saved once per row, so each value is written as
                    // soon as it is read.
                    PickList pl = PickList.GetPickList(id);

                    PickListValue val = new PickListValue();
                    val.DisplayText = reader.GetString(1);
                    if (!reader.IsDBNull(2))
                        val.DisplayOrder = reader.GetInt16(2);
                    pl.Values.Add(val);
                    // No duplicate check is made against values already in the pick list.
                    pl.Save();
                }
            }
            reader.Close();
            reader.Dispose();

            #endregion

            #region Insurers

            IncrementMeter("Insurers");
            // Insurers are matched by Name; a match is updated rather than duplicated.
            InsuranceCollection insurers = Insurance.GetAll();

            sql = "SELECT Name, DefaultGatekeeper, DefaultPhone FROM Insurance WHERE Name Is Not Null";
            reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (reader.Read())
            {
                Insurance ins = insurers.FindBy("Name", reader.GetString(0));
                if (ins == null)
                {
                    ins = new Insurance();
                    ins.Name = reader.GetString(0);
                }
                // Source defaults overwrite the target's gatekeeper and phone only when the source
                // column is not null.
                if (!reader.IsDBNull(1))
                    ins.DefaultGatekeeper = reader.GetString(1);
                if (!reader.IsDBNull(2))
                    ins.DefaultPhone = reader.GetString(2);

                // Saved for both new and matched insurers, so matched ones pick up the new
                // defaults.
                ins.Save();
            }
            reader.Close();
            reader.Dispose();

            #endregion

            #region Medication

            IncrementMeter("Medication");

            // Only custom medications with both a type and a name are read.
            sql = "SELECT Type, Name FROM Medication WHERE IsCustom <> 0 AND Name Is Not Null AND Type Is Not Null";
            reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            // The type text must match a value in the target's "Medication Type" pick list; a
            // medication whose type is not found is dropped.
            PickList typePL = PickList.GetPickList("Medication Type");
            while (reader.Read())
            {
                PickListValue plv = typePL.Find(reader.GetString(0));
                if (plv != null)
                {
                    // Each match creates a new custom Medication; no lookup of existing
                    // medications is made.
                    Medication med = new Medication();
                    med.MedicationType = plv;
                    med.Name = reader.GetString(1);
                    med.IsCustom = true;
                    med.Save();
                }
            }
            reader.Close();
            reader.Dispose();

            #endregion

            #region Modalities

            IncrementMeter("Modalities");

            // Modalities are matched by Description; matched ones are left unchanged and only new
            // ones are inserted, marked custom.
            ModalityCollection mods = Modality.GetAll();

            sql = "SELECT Modality.Modality, CPTCode FROM Modality WHERE Modality.Modality Is Not Null";
            reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (reader.Read())
            {
                Modality mod = mods.FindBy("Description", reader.GetString(0));
                if (mod == null)
                {
                    mod = new Modality();
                    mod.Description = reader.GetString(0);
                    if (!reader.IsDBNull(1))
                        mod.CPTCode = reader.GetString(1);
                    mod.IsCustom = true;
                    mod.Save();
                }
            }
            reader.Close();
            reader.Dispose();

            #endregion

            #region Patient Filters

            IncrementMeter("Patient Filters");

            // Renames old filter field names to the new episode field names, the same renames the
            // episode query applies with AS aliases; names not listed pass through unchanged.
            Dictionary<string, string> conv = new Dictionary<string, string>();
            conv.Add("Axis4Diagnosis", "Axis4Diagnoses");
            conv.Add("ClinicalNotes", "GeneralNotes");
            conv.Add("DischargePlan", "AftercarePlanDischargeSummary");
            conv.Add("EconomicHistory", "SocioEconomicHistory");
            conv.Add("MentalSummary", "ImpressionSummary");
            conv.Add("SourceOfData", "PersonInterviewed");

            // New filters are added to this collection and written together by filts.Save after
            // the loop.
            PatientFilterCollection filts = PatientFilter.GetAll();

            sql = "SELECT PatientFilterID, FilterName FROM PatientFilter WHERE FilterName Is Not Null";
            reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (reader.Read())
            {
                PatientFilter filter = filts.FindBy("Description", reader.GetString(1));
                // A filter whose name already exists is skipped along with all its items.
                if (filter == null)
                {
                    filter = new PatientFilter();
                    filter.Description = reader.GetString(1);
                    filts.Add(filter);

                    // Items are read by the source PatientFilterID and keep their order number,
                    // operator, value and conjunction when present.
                    string sql2 = "SELECT OrderNumber, FieldName, Operator, FilterValue, Conjunction FROM FilterItem WHERE FieldName Is Not Null AND PatientFilterID = "
                        + reader.GetInt32(0);
                    IDataReader reader2 = _sourceProvider.ExecuteReader(CommandType.Text, sql2);
                    while (reader2.Read())
                    {
                        string fieldName;
                        // TryGetValue leaves fieldName unset on a miss, so the source name is used
                        // as is.
                        if (!conv.TryGetValue(reader2.GetString(1), out fieldName))
                            fieldName = reader2.GetString(1);

                        FilterItem fi = new FilterItem();
                        fi.FieldName = fieldName;
                        if (!reader2.IsDBNull(0))
                            fi.OrderNumber = reader2.GetInt16(0);
                        if (!reader2.IsDBNull(2))
                            fi.Operator = reader2.GetString(2);
                        if (!reader2.IsDBNull(3))
                            fi.FilterValue = reader2.GetString(3);
                        if (!reader2.IsDBNull(4))
                            fi.Conjunction = reader2.GetString(4);

                        filter.FilterItems.Add(fi);
                    }
                    reader2.Close();
                    reader2.Dispose();
                }
            }
            reader.Close();
            reader.Dispose();

            // Writes every new filter and its items.
            filts.Save();

            #endregion

            #region Access Log

            // The access log exists only in HIPAA sources; this meter call is the one counted in
            // MeterMax's 12 only for such sources.
            if (_isHIPAA)
            {
                IncrementMeter("Access Log");

                // The inner join limits rows to log entries that have a source episode.
                sql = "SELECT Episode.EpisodeGUID, AccessLog.Provider, AccessLog.WhenAccessed, AccessLog.Comment, AccessLog.ScreensVisited\r\n"
                    + "        FROM Episode INNER JOIN AccessLog ON Episode.EpisodeID = AccessLog.EpisodeID";
                reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                while (reader.Read())
                {
                    // The target episode ID is looked up by GUID; entries for episodes that were
                    // not imported (deleted or nameless ones) are skipped.
                    int? episodeID = Episode.GetIDByGuid(reader.GetGuid(0));
                    if (episodeID.HasValue)
                    {
                        AccessLog log = new AccessLog();
                        log.EpisodeID = episodeID.Value;
                        if (!reader.IsDBNull(1))
                            log.Provider = reader.GetString(1);
                        if (!reader.IsDBNull(2))
                            log.WhenAccessed = reader.GetDateTime(2);
                        // Every imported entry gets a fixed prefix, followed by two spaces and the
                        // source comment when one exists.
                        log.Comment = "From TheraScribe 4.";
                        if (!reader.IsDBNull(3))
                            log.Comment += "  " + reader.GetString(3);
                        if (!reader.IsDBNull(4))
                            log.ScreensVisited = reader.GetString(4);
                        log.Save();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Copies custom property definitions into Field rows and their per-episode values into
        /// FieldValue rows. Values attach to target episodes through EpisodeGUID, so this runs
        /// after episodes are saved.
        /// </summary>
        private void CopyCustomFields()
        {
            IncrementMeter("Custom Fields");

            #region Custom Fields

            string sql;
            // Picks the ChoicesMemo column when the probe in ConnectionToDatabase found it, and
            // the Choices column otherwise; both sit at ordinal 5.
            if (_hasChoicesMemo)
                sql = "SELECT PropertyID, PropertyName, Description, OrderNumber, PropertyTypeCode, ChoicesMemo FROM Property \r\n"
                      + "          WHERE PropertyName Is Not Null AND PropertyTypeCode Is Not Null";
            else
                sql = "SELECT PropertyID, PropertyName, Description, OrderNumber, PropertyTypeCode, Choices FROM Property \r\n"
                      + "          WHERE PropertyName Is Not Null AND PropertyTypeCode Is Not Null";
            IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sql);
            while (reader.Read())
            {
                // The source type code is converted to a target FieldType; a property whose type
                // cannot be converted is skipped together with its values.
                FieldType? typ = Field.ConvertTS4Type(reader.GetString(4));
                if (typ.HasValue)
                {
                    // The lookup uses the name as stored in the source, while a newly created
                    // field gets its name with dots removed.
                    Field field = Field.GetByName(reader.GetString(1)); //Lookup the field by name.
                    bool newField = false;
                    // A missing field is created, e.g. "Ref.No" becomes "RefNo".
                    if (field == null) //Doesn't exist.  Create new field.
                    {
                        field = new Field();
                        field.Name = reader.GetString(1).Replace(".", "");
                        newField = true;
                    }
                    else if (field.FieldType != typ.Value && typ.HasValue)
                    {
                        // A name clash with a different type creates a second field with " 2"
                        // appended, e.g. "RefNo 2", rather than changing the existing one.
                        field = new Field(); //Field exists but is a different type.
                        field.Name = reader.GetString(1).Replace(".", "") + " 2";
                        newField = true;
                    }
                    if (newField)
                    {
                        // New fields go into the category with this fixed GUID.
                        field.FieldCategory = FieldCategory.GetByGuid(new Guid("EBADDCE1-7EEF-4928-8252-17E612C09317"));
                        field.FieldType = typ.Value;
                        if (!reader.IsDBNull(2)) field.Description = reader.GetString(2);

                        if (!reader.IsDBNull(5))
                        {
                            // Semicolon-separated choices become one item per line: "Red;
                            // Blue;Green" gives Red, Blue and Green on separate lines. "; " is
                            // replaced first so the space does not start the next item.
                            string pv = reader.GetString(5).Replace("; ", "\r\n");
                            pv = pv.Replace(";", "\r\n");
                            field.PickListItems = pv;
                        }

                        field.Save();
                    }

                    //Read property values.
                    sql = "SELECT PropertyValue.PropertyValue, PropertyValue.PropertyMemo, Episode.EpisodeGUID\r\n"
                        + "          FROM PropertyValue INNER JOIN Episode ON PropertyValue.LinkID = Episode.EpisodeID\r\n"
                        + "          WHERE PropertyValue.PropertyID = " + reader.GetInt32(0);
                    // Values are gathered per property and saved together after the loop.
                    FieldValueCollection newVals = new FieldValueCollection();
                    IDataReader readerVals = _sourceProvider.ExecuteReader(CommandType.Text, sql);
                    while (readerVals.Read())
                    {
                        // Long text values come from PropertyMemo (ordinal 1) and all others from
                        // PropertyValue (ordinal 0); a row whose relevant column is null is
                        // skipped.
                        if ((typ.Value == FieldType.LongText && !readerVals.IsDBNull(1)) || (typ.Value != FieldType.LongText && !readerVals.IsDBNull(0)))
                        {
                            // Values for episodes that were not imported have no target ID and are
                            // dropped.
                            int? episodeID = Episode.GetIDByGuid(readerVals.GetGuid(2));
                            if (episodeID.HasValue)
                            {
                                // An existing value for this field and episode is reused and
                                // overwritten, so re-running the import does not add duplicates.
                                FieldValue val = FieldValue.GetItem(field, episodeID.Value);
                                if (val == null)
                                {
                                    val = BusinessObject<FieldValue, int>.CreateNew();
                                    val.Field = field;
                                    val.ObjectID = episodeID.Value;
                                }

                                if (typ.Value == FieldType.LongText)
                                    val.SetValue(readerVals[1]);
                                else if (typ.Value == FieldType.YesNo) //This needs to be converted to a boolean.
                                {
                                    // Yes/No values are compared in lower case: "Yes" or "YES"
                                    // give true, and any other text gives false.
                                    string b = readerVals.GetString(0);
                                    val.SetValue(b.ToLower() == "yes");
                                }
                                else
                                {
                                    // If the text does not fit the field type, the values
                                    // collected so far are saved, the field is changed to a string
                                    // type, and SetValue is tried again.
                                    try { val.SetValue(readerVals[0]); }
                                    catch //The value doesn't fit the field type.  Need to make the field a string.
                                    {
                                        // Saving before the type change writes the earlier values
                                        // while the field still has its original type.
                                        newVals.Save(); //Save what has been collected so far.
                                        field.ChangeTypeToString();

                                        //Now try again.
                                        val.SetValue(readerVals[0]);
                                    }
                                }

                                // Both new and reused values are added to the collection for the
                                // save below.
                                newVals.Add(val);
                            }
                        }
                    }
                    readerVals.Close();
                    readerVals.Dispose();

                    // One save per property writes all of its collected values.
                    newVals.Save();
                }
            }
            reader.Close();
            reader.Dispose();

            #endregion
        }
    }
}
