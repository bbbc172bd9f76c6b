/*
 * Manages SQL Server databases through a private data provider connected to the master database.
 * ConnectToServer must run first, because every other method uses the provider it creates. With
 * that connection the class checks for and lists databases, backs up and restores them, builds a
 * new database from a resource script, sets up a login that owns it, and copies starting data into
 * it from an Access file. CreateDatabase and PopulateData report progress through InitializeMeter,
 * which gives the total step count, and then SetMeter after each step.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Specialized;
using FENRERA.Data.DataProviders;
using System.Collections.Generic;

namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    /// Each instance keeps its own connection, so databases can be created, dropped or restored
    /// without using the application's current data provider. That provider is still used for the
    /// BACKUP command.
    /// </summary>
    public class SQLServerDatabaseTools {
        #region Fields

        // Have a separate DataProvider to be able to create and drop database
        private SqlDataProvider _provider;

        #endregion Fields

        /// <summary>
        ///   Indicate the name and size of the progress bar (to be implemented by client)
        /// </summary>
        public delegate void InitializeMeterEventHandler(object sender, int max, string description);
        /// <summary>
        ///   Move the progress bar (to be implemented by client)
        /// </summary>
        public delegate void SetMeterEventHandler(object sender, int position);
        /// <summary>
        ///   Indicate the name and size of the progress bar (to be implemented by client)
        /// </summary>
        public virtual event InitializeMeterEventHandler InitializeMeter;
        /// <summary>
        ///   Move the progress bar (to be implemented by client)
        /// </summary>
        public virtual event SetMeterEventHandler SetMeter;

        #region Public methods after login authenticated

        /// <summary>
        /// Uses Windows authentication against master. Each call replaces the earlier provider. The
        /// result and errorMessage come from TestConnection, so a false result still leaves the new
        /// provider in place.
        /// </summary>
        public bool ConnectToServer(string serverName, out string errorMessage) {
            // Connect with integrated security
            string connString = "Integrated Security=SSPI;" +
              "Persist Security Info=False;" +
              "Data Source=" + serverName +
              ";Initial Catalog=master";
            _provider = new SqlDataProvider(connString);
            return _provider.TestConnection(out errorMessage);
        }

        /// <summary>
        /// Same as the Windows version, but uses SQL Server authentication, with the login and
        /// password placed directly in the connection string.
        /// </summary>
        public bool ConnectToServer(string serverName, string login, string password, out string errorMessage) {
            string connString = "User ID=" + login +
              ";Password=" + password +
              ";Persist Security Info=False" +
              ";Data Source=" + serverName +
              ";Initial Catalog=master";
            _provider = new SqlDataProvider(connString);
            return _provider.TestConnection(out errorMessage);
        }

        public bool DatabaseExists(string databaseName) {
            // The name is escaped, so a quote in it is doubled rather than ending the literal.
            string sql = "SELECT COUNT(*) as DBCount FROM sysdatabases WHERE name = '" + EscapeLiteral(databaseName) + "' Group BY Filename";
            // The scalar is the count from the first group row, and it is read as an int.
            int count = (int)_provider.ExecuteScalar(sql, 0);
            return count != 0;
        }

        /// <summary>
        /// Ids 1 to 4 belong to SQL Server's system databases (master, tempdb, model, msdb), so
        /// only user databases are listed, sorted by name.
        /// </summary>
        public StringCollection DatabaseList() {
            // get a list of databases on server
            string sql = "SELECT name FROM sysdatabases WHERE dbid > 4 ORDER BY name";
            DbDataReader dr = _provider.ExecuteReader(System.Data.CommandType.Text, sql);
            StringCollection databases = new StringCollection();
            while (dr.Read())
                databases.Add(dr.GetString(0));
            dr.Close();
            return databases;
        }

        public void BackupDatabase(string databaseName, string backupName, string fileName) {
            // Shrinks the database with TRUNCATEONLY before the backup, which releases free space
            // at the end of the files without moving data.
            _provider.ExecuteCommand("DBCC SHRINKDATABASE ('" + EscapeLiteral(databaseName) + "', 0,TRUNCATEONLY)");
            // The backup runs on the application's current provider, not _provider, so it can be
            // given its own 300 second timeout.
            var backupCommand = Common.CurrentDataProvider.Factory.CreateCommand();
            // INIT overwrites any backup sets already in the file, and SKIP with NOFORMAT keeps
            // the existing media header. The name is bracket-quoted and the file and backup names
            // are escaped as literals.
            backupCommand.CommandText = "BACKUP DATABASE " + QuoteIdentifier(databaseName) + " TO DISK = '" + EscapeLiteral(fileName) + "' WITH  INIT , NAME = '" + EscapeLiteral(backupName) + "' , SKIP , NOFORMAT";
            backupCommand.CommandTimeout = 300;
            Common.CurrentDataProvider.ExecuteCommand(backupCommand);
        }

        public void RestoreDatabase(string databaseName, string fileName) {
            // Runs on the master connection. Restoring onto a database that is in use would fail,
            // which is one reason this connection is separate.
            _provider.ExecuteCommand("RESTORE DATABASE " + QuoteIdentifier(databaseName) + " FROM DISK = '" + EscapeLiteral(fileName) + "'");
        }

        /// <summary>
        /// A value type, so items copied out of the list are independent copies.
        /// </summary>
        public struct BackupItem {
            private string _backupName;
            private DateTime _backupDateTime;
            private string _fileName;
            public string BackupName { get { return _backupName; } set { _backupName = value; } }
            public DateTime BackupDateTime { get { return _backupDateTime; } set { _backupDateTime = value; } }
            public string FileName { get { return _fileName; } set { _fileName = value; } }
        }

        /// <summary>
        /// Returns one item per backup file, newest first. The date is the latest start date of the
        /// backups in that file. The name is the alphabetically greatest backup set name in that
        /// file, which need not be the name of the latest backup. The list is empty when the
        /// database has no named backups.
        /// </summary>
        public List<BackupItem> PreviousBackups(string databaseName) {
            List<BackupItem> items = new List<BackupItem>();
            // get a list of previous backups of the database
            string sql = @"SELECT Max(msdb.dbo.backupset.name) AS BackupName, Max(msdb.dbo.backupset.backup_start_date) AS BackupDate, physical_device_name 
        FROM msdb.dbo.backupset INNER JOIN msdb.dbo.backupmediafamily on msdb.dbo.backupset.media_set_id = msdb.dbo.backupmediafamily.media_set_id
        WHERE msdb.dbo.backupset.database_name = '" + EscapeLiteral(databaseName) + @"' AND msdb.dbo.backupset.name Is Not Null
        GROUP BY physical_device_name 
        ORDER BY Max(msdb.dbo.backupset.backup_start_date) DESC";
            DbDataReader dr = _provider.ExecuteReader(System.Data.CommandType.Text, sql);
            while (dr.Read()) {
                BackupItem item = new BackupItem();
                item.BackupName = dr.GetString(0);
                item.BackupDateTime = dr.GetDateTime(1);
                item.FileName = dr.GetString(2);
                items.Add(item);
            }
            dr.Close();
            return items;
        }

        public void CreateDatabase(string databaseName) {
            string script = Properties.Resource.DBCreate;
            // The script's [#DBName#] placeholder becomes the bracket-quoted name, so "My]DB"
            // becomes "[My]]DB]".
            script = script.Replace("[#DBName#]", QuoteIdentifier(databaseName));
            // Splits the script into batches at lines that hold only GO, because GO separates
            // batches for client tools and is not a T-SQL statement. Empty pieces are dropped.
            string[] commands = script.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (InitializeMeter != null)
                InitializeMeter(this, commands.Length, "Creating database structure");
            int index = 0;
            foreach (string command in commands) {
                _provider.ExecuteCommand(command);
                // The position is the index before it is incremented. With 3 batches the meter
                // gets max 3 and then positions 0, 1 and 2.
                if (SetMeter != null)
                    SetMeter(this, index);
                index++;
            }
        }

        public string CreateLogin(string databaseName, string login, string password) {
            string sql = "";
            // Removes any earlier role membership, database access, login and user with this name.
            // All errors are ignored, so a login that does not exist yet does not stop the setup.
            try {
                sql = "USE " + QuoteIdentifier(databaseName) + @"
            EXEC sp_droprolemember 'db_owner', '" + EscapeLiteral(login) + @"';
            EXEC sp_revokedbaccess @name_in_db = '" + EscapeLiteral(login) + @"';
            EXEC sp_droplogin @loginame = '" + EscapeLiteral(login) + @"';
            EXEC sp_dropuser '" + EscapeLiteral(login) + "';";
                _provider.ExecuteCommand(sql);
            } catch { }
            // Creates the server login with the given password, with both values escaped as
            // literals.
            sql = "EXEC sp_addlogin @loginame = '" + EscapeLiteral(login) + "', @passwd = '" + EscapeLiteral(password) + "'";
            try {
                _provider.ExecuteCommand(sql);
            } catch (Exception ex) {
                // These two messages mean the login already exists. The message text is compared
                // against the unescaped login name.
                if (ex.Message.StartsWith("The login '" + login + "' already exists")
                  || ex.Message.StartsWith("The server principal '" + login + "' already exists.")) {
                    // In that case the existing login is kept, the event is logged and
                    // ConnectedSuccessfully is cleared. Execution then goes on to grant access
                    // again. Any other error is rethrown.
                    DatabaseConnect.TS5Application.Log.WriteEntry("The login account was not deleted and recreated but was added for the new database");
                    DatabaseConnect.ConnectedSuccessfully = false;
                    // Continue - redefine permissions for this login
                } else
                    throw ex;
            }
            // Maps the login to a database user of the same name, makes that user db_owner and
            // makes this database the login's default.
            sql = @"EXEC sp_grantdbaccess '" + EscapeLiteral(login) + "', '" + EscapeLiteral(login) + @"';
         EXEC sp_addrolemember 'db_owner', '" + EscapeLiteral(login) + @"';
         EXEC sp_defaultdb '" + EscapeLiteral(login) + "', '" + EscapeLiteral(databaseName) + "'";
            _provider.ExecuteCommand(sql);

            // The method returns an empty string whenever it finishes without an exception.
            return "";
        }

        public void PopulateData(string accessFile) {
            // Opens the Access source with the Jet 4.0 provider, using the application's default
            // database password.
            string accessConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + accessFile + ";Persist Security Info=False";
            accessConnString += ";Jet OLEDB:Database Password=" + Common.DefaultDatabasePassword;
            AccessDataProvider sourceProvider = new AccessDataProvider(accessConnString);
            // The key is the table name. The value says whether the table has an identity column
            // whose source values must be kept.
            Dictionary<string, bool> tables = new Dictionary<string, bool>();
            tables.Add("PickList", true);
            tables.Add("PickListValue", true);
            tables.Add("Patient", true);
            tables.Add("Provider", true);
            tables.Add("Appointment", true);
            tables.Add("Team", true);
            tables.Add("ProviderTeam", false);
            tables.Add("Episode", true);
            tables.Add("EpisodeFile", true);
            tables.Add("EpisodeEvaluation", true);
            tables.Add("EpisodeModality", true);
            tables.Add("EpisodeItem", true);
            tables.Add("EpisodeInsurance", true);
            tables.Add("InsuranceAuthorization", true);
            tables.Add("EpisodeMedication", true);
            tables.Add("CareLevel", true);
            tables.Add("AccessLog", true);
            tables.Add("InstrumentGroup", true);
            tables.Add("AssessmentInstrument", true);
            tables.Add("AssessmentResult", true);
            tables.Add("AddictionAssessment", true);
            tables.Add("EpisodeDisclosure", true);
            tables.Add("RequestedAmendment", true);
            tables.Add("AddictionStage", true);
            tables.Add("PlanDiagnosis", true);
            tables.Add("PlanProblem", true);
            tables.Add("PlanDefinition", true);
            tables.Add("PlanGoal", true);
            tables.Add("PlanObjective", true);
            tables.Add("PlanHomework", true);
            tables.Add("PlanIntervention", true);
            tables.Add("Session", true);
            tables.Add("SessionProblem", true);
            tables.Add("SessionAmendment", true);
            tables.Add("SessionInterventionNote", true);
            tables.Add("SessionPresentationNote", true);
            tables.Add("ObjectiveRating", true);
            tables.Add("FieldCategory", true);
            tables.Add("Field", true);
            tables.Add("FieldValue", true);
            tables.Add("Planner", false);
            tables.Add("ProblemGroup", false);
            tables.Add("Problem", false);
            tables.Add("BehavioralDefinition", false);
            tables.Add("PresentationGroup", false);
            tables.Add("PresentationNote", false);
            tables.Add("Goal", false);
            tables.Add("Diagnosis", false);
            tables.Add("Objective", false);
            tables.Add("Intervention", false);
            tables.Add("ObjectiveIntervention", false);
            tables.Add("InterventionNote", false);
            tables.Add("Homework", false);
            tables.Add("HomeworkProblem", false);
            // ICD9 Diagnosis must be after Episode
            tables.Add("ICD9Diagnosis", true);
            tables.Add("Insurance", true);
            tables.Add("Medication", true);
            tables.Add("Modality", true);
            tables.Add("OutcomeCriteria", true);
            tables.Add("OutcomeCriteriaEpisode", true);
            tables.Add("PatientFilter", true);
            tables.Add("FilterItem", true);
            tables.Add("Report", true);
            tables.Add("Setting", false);
            if (InitializeMeter != null)
                InitializeMeter(this, tables.Count, "Loading default data");
            int index = 0;
            // Tables are copied in the dictionary's enumeration order. For a dictionary filled
            // only by Add, this matches the order of the Add calls, and the ICD9Diagnosis note
            // depends on that. A source table that has rows referring to another table must come
            // after it.
            foreach (KeyValuePair<string, bool> table in tables) {
                TransferTable(sourceProvider, table.Key, table.Value);
                if (SetMeter != null)
                    SetMeter(this, index);
                index++;
            }

            // Update the reports in the Report table
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID IN (1, 4, 5, 6, 17, 18)", _provider.CreateParameter("@DataSource", Properties.Resource.ClinicalReportDataSource));
            // Each report's DataSource is replaced with query text from the resources. Passing the
            // text as a parameter means quotes in it need no escaping.
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID = 7", _provider.CreateParameter("@DataSource", Properties.Resource.SessionReportDataSource));
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID = 16", _provider.CreateParameter("@DataSource", Properties.Resource.BiopsychosocialHistoryDataSourceSQL));
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID = 11", _provider.CreateParameter("@DataSource", Properties.Resource.DiagnosisBreakdownDataSourceSQL));
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID = 12", _provider.CreateParameter("@DataSource", Properties.Resource.TimeInTreatmentDataSourceSQL));
            _provider.ExecuteCommand("UPDATE Report SET DataSource = @DataSource WHERE ReportID = 13", _provider.CreateParameter("@DataSource", Properties.Resource.DocumentationTimelineDataSourceSQL));
            // Writes the version string to the General/DBVersion entry of the Setting table that
            // was just filled.
            _provider.ExecuteCommand("UPDATE [Setting] SET [Value] = @Version WHERE Section = 'General' AND Entry = 'DBVersion'", _provider.CreateParameter("@Version", "2013.05.02.0"));
        }
        #endregion Public methods after login authenticated


        #region Private Methods

        private void TransferTable(AccessDataProvider sourceProvider, string tableName, bool hasAutoincrement) {
            string sourceSql = "SELECT * FROM [" + tableName + "]";
            // Setting is read with only these three columns, so any other column in the source is
            // not copied.
            if (tableName == "Setting")
                sourceSql = "SELECT [Section], [Entry], [Value] FROM [Setting]";
            DbDataReader sourceData = sourceProvider.ExecuteReader(System.Data.CommandType.Text, sourceSql);
            StringCollection columnNames = new StringCollection();
            for (int i = 0; i < sourceData.FieldCount; i++)
                columnNames.Add(sourceData.GetName(i));
            // Builds one insert statement from the source column names. Columns A and B give
            // "INSERT INTO [T] ([A], [B]) VALUES (@A, @B)". The two Substring calls cut off the
            // trailing ", " before the closing bracket.
            string destinationSql = "INSERT INTO [" + tableName + "] (";
            string destinationValues = " VALUES (";
            foreach (string columnName in columnNames) {
                destinationSql += "[" + columnName + "], ";
                destinationValues += "@" + columnName + ", ";
            }
            destinationSql = destinationSql.Substring(0, destinationSql.Length - 2) + ")";
            destinationValues = destinationValues.Substring(0, destinationValues.Length - 2) + ")";
            if (hasAutoincrement) {
                // IDENTITY_INSERT lets the rows keep their source key values, so references
                // between tables still match after the copy.
                _provider.ExecuteCommand("SET IDENTITY_INSERT " + tableName + " ON");
            }
            // Each source row is inserted by a separate command, with one parameter per column
            // taken from that row. An empty table builds the statement but inserts nothing.
            while (sourceData.Read()) {
                List<SqlParameter> parameters = new List<SqlParameter>();
                foreach (string columnName in columnNames)
                    parameters.Add(new SqlParameter(columnName, sourceData[columnName]));
                _provider.ExecuteCommand(destinationSql + destinationValues, parameters.ToArray());
            }
            if (hasAutoincrement) {
                // SQL Server allows only one table per session to have IDENTITY_INSERT on, so it
                // must be turned off before the next table is copied.
                _provider.ExecuteCommand("SET IDENTITY_INSERT " + tableName + " OFF");
            }
            sourceData.Close();
            sourceData.Dispose();
        }

        /// <summary>
        /// Doubles single quotes for use inside a T-SQL string literal, so O'Brien becomes
        /// O''Brien. A null value stays null.
        /// </summary>
        private static string EscapeLiteral(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the value in brackets and doubles any closing bracket, so a]b becomes [a]]b]. A
        /// null value gives [].
        /// </summary>
        private static string QuoteIdentifier(string value) {
            return "[" + (value == null ? "" : value.Replace("]", "]]")) + "]";
        }
        #endregion Private Methods
    }
}
