#pragma warning disable 1591
using System;
using System.Data;
using Ixbetor.Common;
using Ixbetor.TheraScribe.BLL.Properties;
using System.Data.Common;

namespace Ixbetor.TheraScribe.BLL
{
   /// <summary>
   /// Holds the schema update steps and the minimum database version this program requires.
   /// </summary>
   public static class DatabaseUpdate
   {
      /// <summary>
      /// If the existing database is less then MinimumDBVersion, UpdateRequired returns true
      /// </summary>
      public const string MinimumDBVersion = "2013.05.02.0";

      /// <summary>
      /// Same as MinimumDBVersion at present.
      /// </summary>
      public static string DBUpgradeVersion
      {
         get
         {
            // Returning the constant keeps UpdateRecommended tied to MinimumDBVersion. If this
            // getter returned a later version instead, a database at MinimumDBVersion would make
            // UpdateRecommended true while UpdateRequired stayed false, which is the only way the
            // two properties can differ.
            return MinimumDBVersion;
         }
      }

      /// <summary>
      /// The answer is computed from DatabaseConnect.DatabaseVersion on every access, so reading it
      /// again after UpdateDatabase has assigned the final version gives the new result. For
      /// example, a stored "2013.03.12.0" against MinimumDBVersion "2013.05.02.0" compares as older
      /// and gives true, while "2013.05.02.0" itself gives false.
      /// </summary>
      public static bool UpdateRequired
      {
         get
         {
            // CompareVersion returning -1 means strictly older. An equal or newer database needs
            // no update.
            return DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, MinimumDBVersion) == -1;
         }
      }

      /// <summary>
      /// Computed on each access like UpdateRequired, but against DBUpgradeVersion. A caller can
      /// use it to tell a database that must be updated from one that only should be, once
      /// DBUpgradeVersion is set above MinimumDBVersion.
      /// </summary>
      public static bool UpdateRecommended
      {
         get
         {
            // DBUpgradeVersion returns MinimumDBVersion, so this currently gives the same answer
            // as UpdateRequired.
            return DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, DBUpgradeVersion) == -1;
         }
      }

      /// <summary>
      /// Applies each version step in ascending order. A step runs only while the stored version is
      /// below its target, and it records that target when it finishes. A step's changes must be
      /// complete before its version is written, and steps must stay in date order, because later
      /// steps assume the schema of earlier ones. Returns true, or throws with the failing
      /// statement appended.
      /// </summary>
      public static bool UpdateDatabase()
      {
         // Declared outside the try so the catch can append it to the error message. It stays null
         // until the first step assigns a statement, and string concatenation treats null as
         // empty, so a failure before any statement is assigned reports an empty tail.
         string sql = null;
         // "dbo." is added only on SQL Server. Some statements below name tables without it and
         // rely on the connection's default schema.
         string tablePrefix = "";
         // Any database type other than SQLServer, Access included, gets an empty prefix, and
         // every statement that concatenates tablePrefix then names the bare table.
         if (Common.DatabaseType == DatabaseType.SQLServer)
            tablePrefix = "dbo.";
         // All steps sit inside this one try, so the first failure stops the run. Steps that
         // committed earlier keep their recorded version, and the next call to UpdateDatabase
         // skips them and starts again at the first step whose target is still above the stored
         // version.
         try
         {
            // Every dated step uses this pattern: the block runs only while the stored version
            // compares below its target. A database already at or past MinimumDBVersion skips
            // every version-guarded block, because no guarded target in this method is above
            // MinimumDBVersion.
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.01.23.0") < 0)
            {
               //Correct Objective Rating Duplicates
               sql = @"DELETE FROM ObjectiveRating
          WHERE (SELECT TOP 1 ObjectiveRatingID FROM ObjectiveRating as qrySub WHERE ObjectiveRating.SessionID = qrySub.SessionID AND ObjectiveRating.PlanObjectiveID = qrySub.PlanObjectiveID AND ObjectiveRating.ObjectiveRatingID < qrySub.ObjectiveRatingID) Is Not Null";
               // Duplicates must go before the unique index below is built, or the CREATE UNIQUE
               // INDEX fails. For each SessionID and PlanObjectiveID pair, a row is deleted when a
               // row with a higher ObjectiveRatingID exists for the same pair, so only the highest
               // ID survives. For example, IDs 5 and 9 on the same pair leave only 9. This delete
               // runs before BeginTransaction, so it is not rolled back if the index creation
               // fails.
               Common.CurrentDataProvider.ExecuteCommand(sql);
               Common.CurrentDataProvider.BeginTransaction();
               // The index key is SessionID then PlanObjectiveID. Once it exists, inserting a
               // second ObjectiveRating with the same session and plan objective pair fails in the
               // database itself, whichever code performs the insert.
               sql = "CREATE UNIQUE INDEX [IX_SessionObjective] ON " +
                     tablePrefix + "[ObjectiveRating] \r\n        (\r\n\t        [SessionID] ASC,\r\n\t        [PlanObjectiveID] ASC\r\n        )"
                     ;
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // The minimum program version is written in the same transaction as the database
               // version, so the two advance together or not at all.
               string updateVersion = "2007.01.23.0";
               // Assigning DatabaseVersion before CommitTransaction is the pattern every
               // transactional step follows. If the commit is not reached, the catch aborts the
               // transaction and the stored version stays below this step's target, so the step is
               // attempted again on the next run. The duplicate delete is harmless to repeat
               // because it finds nothing left to remove.
               DatabaseConnect.DatabaseVersion = updateVersion;
               DatabaseConnect.DbMinEXEVersion = "5.0.61323.0";
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.02.19.0") < 0)
            {
               // Only SQL Server receives the replacement from the resource. Access databases get
               // only the pick-list text fixes.
               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // Whatever statement text this resource holds runs as a single command. Because
                  // this step never calls BeginTransaction, the resource's statement and the two
                  // updates below each take effect on their own.
                  sql = Resource.GetConcatenatedItemsUpdate;
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               // Rows are matched on the old misspelled text, so a rerun changes nothing. This
               // step opens no transaction.
               sql = "UPDATE PickListValue SET DisplayText = 'Domiciliary/Boarding Home' WHERE DisplayText = 'Domicilary/Boarding Home'";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE PickListValue SET DisplayText = 'Poor Judgment' WHERE DisplayText = 'Poor Judgement'";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // With no transaction open, this version write stands alone. If it fails after the
               // two updates ran, the step repeats on the next call and the updates then match no
               // rows, because the misspelled text is already gone.
               string updateVersion = "2007.02.19.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.04.05.0") < 0)
            {
               // The reader is opened before BeginTransaction and closed only after the commit, so
               // the updates run while it is still open. Only episodes whose EpisodeGUID is Null
               // are selected, so a rerun skips rows already filled.
               IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,
                     "SELECT EpisodeID FROM Episode WHERE EpisodeGUID Is Null");
               // ExecuteReader runs before BeginTransaction, so the SELECT itself is outside the
               // transaction while every UPDATE issued in the loop and the version write are
               // inside it.
               Common.CurrentDataProvider.BeginTransaction();
               while (reader.Read())
               {
                  // The same parameterized text is reused for each episode; only the two parameter
                  // values change between iterations, and each iteration builds its own
                  // two-element array.
                  sql = "UPDATE Episode SET EpisodeGUID = @EpisodeGUID WHERE EpisodeID = @EpisodeID";
                  DbParameter[] DbParams = new DbParameter[2];
                  // A new GUID is generated for each episode, so no two episodes share a value.
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", Guid.NewGuid());
                  // GetInt32(0) reads the first and only selected column, EpisodeID, as a 32-bit
                  // integer. When no episode lacks a GUID the loop body never runs, and the step
                  // commits only the version change.
                  DbParams[1] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", reader.GetInt32(0));
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               }
               string updateVersion = "2007.04.05.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
               reader.Close();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.07.02.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // 'Session Data' gets its own data source in the next statement. Custom reports are
               // never overwritten.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name <> 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               // DataSource holds query text, as the later steps that store SELECT statements
               // show, so Access and SQL Server each get a resource written in their own dialect.
               // The same resource pair is chosen this way in several later steps.
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               // Only built-in reports (IsCustom = 0) of ReportTypeID 1 other than Session Data
               // change here. With no matching rows the update affects nothing and the step still
               // advances the version.
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // The second update touches only the built-in Session Data report of type 1 and
               // gives it the session-specific resource, so the two statements together cover
               // every built-in type-1 report exactly once.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams2 = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams2[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSourceAccessUpdate);
               else
                  DbParams2[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams2);

               string updateVersion = "2007.07.02.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.09.21.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Replaces the stored report object of the built-in Session Data report with
               // Resource.SessionData. The 2008.10.01.0 step repeats the same update with the same
               // resource, so both steps load whatever that resource holds in the running build.
               sql = "UPDATE Report SET ReportObject = @ReportObject WHERE Report.Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams = new DbParameter[1];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Resource.SessionData);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2007.09.21.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.10.04.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // DeletedEvent starts empty. IDENTITY (1, 1) numbers rows from 1 upward in steps of
               // 1, and ProviderID is required while OutlookLinkID may be Null.
               sql = "CREATE TABLE " + tablePrefix + "DeletedEvent (DeletedEventID int NOT NULL IDENTITY (1, 1), ProviderID int NOT NULL, OutlookLinkID varchar(255) NULL)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // The primary key is added as a separate statement after the CREATE TABLE, a
               // pattern repeated for every table this file creates. If this statement fails, the
               // catch aborts the open transaction.
               sql = "ALTER TABLE DeletedEvent ADD CONSTRAINT PK_DeletedEvent PRIMARY KEY CLUSTERED (DeletedEventID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2007.10.04.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2007.11.26.0") < 0)
            {
               // These probes run before BeginTransaction, and each flag makes its block safe to
               // skip on a database that already has that part of the schema.
               bool addEvents = !FieldExists("Appointment", "LastChanged");
               bool dropEpisodeEpisodeOutlookLinks = FieldExists("EpisodeOutlookLink", "EpisodeID");
               bool addPatientOutlookLinks = !FieldExists("PatientOutlookLink", "PatientOutlookLinkID");
               Common.CurrentDataProvider.BeginTransaction();

               // Appointment.LastChanged alone decides for all three tables, so the columns on
               // Appointment, Session and Episode are expected to be either all present or all
               // absent when this step runs.
               if (addEvents)
               {
                  sql = "ALTER TABLE Appointment ADD LastChanged datetime NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  // One ALTER adds two columns to Session at once, so both are added together or
                  // the statement fails as a whole.
                  sql = "ALTER TABLE [Session] ADD OutlookLinkID varchar(255) NULL, LastChanged datetime NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "ALTER TABLE [Episode] ADD LastChanged datetime NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               if (dropEpisodeEpisodeOutlookLinks)
               {
                  // Both foreign keys are dropped first, because the table cannot be dropped while
                  // its constraints are in place.
                  sql = "ALTER TABLE [EpisodeOutlookLink] DROP CONSTRAINT [FK_EpisodeOutlookLink_Episode]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "ALTER TABLE [EpisodeOutlookLink] DROP CONSTRAINT [FK_EpisodeOutlookLink_Provider]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "DROP TABLE [EpisodeOutlookLink]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               // The new table gets foreign keys to Patient and Provider, so any PatientID and
               // ProviderID later stored in it must already exist in those tables. The probe above
               // checks for PatientOutlookLinkID only, so the four statements run as a group.
               if (addPatientOutlookLinks)
               {
                  sql = "CREATE TABLE " + tablePrefix + "PatientOutlookLink (PatientOutlookLinkID int NOT NULL IDENTITY (1, 1), PatientID int NOT NULL, ProviderID int NOT NULL, OutlookLinkID varchar(255) NULL)";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "ALTER TABLE PatientOutlookLink ADD CONSTRAINT PK_PatientOutlookLink PRIMARY KEY CLUSTERED (PatientOutlookLinkID)";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "ALTER TABLE PatientOutlookLink ADD CONSTRAINT FK_PatientOutlookLink_Patient FOREIGN KEY (PatientID) REFERENCES Patient (PatientID)";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "ALTER TABLE PatientOutlookLink ADD CONSTRAINT FK_PatientOutlookLink_Provider FOREIGN KEY (ProviderID) REFERENCES Provider (ProviderID)";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               string updateVersion = "2007.11.26.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2008.04.16.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Repeats the 2007.07.02.0 report update with the same resource names, so a
               // database that ran that earlier step receives the texts again from the current
               // build.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name <> 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               // IsCustom 0 marks these as built-in rows. The deletes that follow, and later
               // code-set changes, remove only built-in rows, so user-made entries with the same
               // code stay.
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Psychological Testing, Interpretation and Reporting Per Hour by a Psychologist', '96101', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Psychological Testing Per Hour by a Technician', '96102', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Psychological Testing by a Computer', '96103', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Neuropsychological Testing, Interpretation and Reporting Per Hour by a Psychologist', '96118', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Neuropsychological Testing Per Hour by a Technician', '96119', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (Description, CPTCode, IsCustom) VALUES ('Neuropsychological Testing by a Computer', '96120', 0)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // Codes 96100 and 96117 are not among the six inserted above, so running the
               // deletes after the inserts cannot remove any of the new rows.
               sql = "DELETE FROM Modality WHERE CPTCode = '96100' AND IsCustom = 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "DELETE FROM Modality WHERE CPTCode = '96117' AND IsCustom = 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2008.04.16.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2008.10.01.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Identical to the 2007.09.21.0 update. A database below both targets runs it twice
               // in one call with the same resource, and the second run leaves the same value in
               // place.
               sql = "UPDATE Report SET ReportObject = @ReportObject WHERE Report.Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams = new DbParameter[1];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Resource.SessionData);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2008.10.01.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            // This step is not tied to a version and runs on every update. It recreates
            // DeletedEvent whenever the table is missing, even on a database that already passed
            // the 2007.10.04.0 step.
            if (!TableExists("DeletedEvent"))
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Uses the same definition as the 2007.10.04.0 step, so DeletedEvent has the same
               // columns and key whichever path created it. No version is written here.
               sql = "CREATE TABLE " + tablePrefix + "DeletedEvent (DeletedEventID int NOT NULL IDENTITY (1, 1), ProviderID int NOT NULL, OutlookLinkID varchar(255) NULL)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE DeletedEvent ADD CONSTRAINT PK_DeletedEvent PRIMARY KEY CLUSTERED (DeletedEventID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2009.09.11.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               if (Common.DatabaseType == DatabaseType.Access)
               {
                  // The existing External index is dropped first because an index of that name
                  // cannot be created while it exists. The DROP fails if no such index is present,
                  // which ends the update with this statement in the message.
                  sql = "DROP INDEX [External] ON [Session]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  // WITH IGNORE NULL leaves rows with a Null ExternalID out of the index. Many
                  // sessions in one episode may have no ExternalID, but non-null ExternalIDs must
                  // be unique within the episode.
                  sql = "   CREATE UNIQUE INDEX [External] \r\n" +
              @"               ON [Session]
               (
                  EpisodeID ASC,
                  ExternalID ASC
               ) WITH IGNORE NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               else
               {
                  // This is the SQL Server counterpart of the Access index. An insert or update is
                  // rolled back when another session in the same episode has the same non-null
                  // ExternalID. It is an ALTER, so the trigger must already exist.
                  sql = @"ALTER TRIGGER [dbo].[trig_PatientSession] ON [dbo].[Session]
              FOR UPDATE , INSERT AS DECLARE @rows int
                                        SELECT     @rows = COUNT(*)
                                         FROM         [Session] INNER JOIN
                                                                inserted ON [Session].ExternalID = inserted.ExternalID AND [Session].EpisodeId = inserted.EpisodeID
                                         WHERE     [Session].SessionID <> inserted.SessionID AND inserted.ExternalID IS NOT NULL 
              IF (@rows <> 0) 
              BEGIN 
	              ROLLBACK RAISERROR ('External IDs must be unique in Session', 16, 1) 
              END";

                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               string updateVersion = "2009.09.11.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2010.03.24.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               DbParameter[] DbParams = new DbParameter[1];
               // One client-side timestamp, in local time, is stamped on every session that has no
               // LastChanged. Sessions that already have a value are left alone.
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@Current", DateTime.Now);
               // Every Null LastChanged receives the same @Current value. For example, three
               // sessions of which one already has a date get two updated rows sharing one
               // timestamp.
               sql = "UPDATE " + tablePrefix + "[Session] SET LastChanged = @Current WHERE LastChanged Is Null";
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2010.03.24.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2010.06.28.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // TeamID is nullable, so existing sessions keep Null and still satisfy the foreign
               // key added next; only non-null TeamID values must match a Team row.
               sql = "ALTER TABLE " + tablePrefix + "[Session] ADD TeamID int NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // Requires that the Team table already exists.
               sql = "ALTER TABLE " + tablePrefix + "[Session] ADD CONSTRAINT FK_Session_Team FOREIGN KEY (TeamID) REFERENCES " + tablePrefix + "Team (TeamID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2010.06.28.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            // Access databases skip this step, and their version is advanced by later steps
            // instead.
            if (Common.DatabaseType == DatabaseType.SQLServer)
            {
               if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2010.11.24.0") < 0)
               {
                  Common.CurrentDataProvider.BeginTransaction();

                  // ProviderName is first name, then the middle initial with a period when it is
                  // neither Null nor empty, then last name, then ', ' and Degree. ISNULL works
                  // because ', ' + Null yields Null. For example, FirstName A, MiddleInitial B,
                  // LastName C and Degree D give "A B. C, D"; with Degree Null the result is "A B.
                  // C".
                  sql = @"ALTER VIEW [dbo].[qryProviderName]
AS
SELECT     ProviderID, FirstName + ' ' + CASE WHEN MiddleInitial IS NULL OR
                      MiddleInitial = '' THEN '' ELSE MiddleInitial + '. ' END + LastName + ISNULL(', ' + Degree, '') AS ProviderName, FirstName, LastName, Title, License, Degree, 
                      MiddleInitial
FROM         dbo.Provider";
                  Common.CurrentDataProvider.ExecuteCommand(sql);

                  string updateVersion = "2010.11.24.0";
                  DatabaseConnect.DatabaseVersion = updateVersion;
                  Common.CurrentDataProvider.CommitTransaction();
               }
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.04.07.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // SignatureImage is added to Provider before the view is rebuilt, because both view
               // definitions below select that column and would fail without it.
               sql = "ALTER TABLE " + tablePrefix + "Provider ADD SignatureImage image NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               if (Common.DatabaseType == DatabaseType.Access)
               {
                  // On Access the existing view is dropped first, since CREATE VIEW fails while a
                  // view of that name exists. The drop and the create run in the same transaction.
                  sql = "DROP VIEW qryProviderName";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  // The Access branch drops and re-creates the view. The SQL Server branch alters
                  // it in place. Both must expose the same columns, including SignatureImage.
                  sql = "CREATE VIEW " + tablePrefix + @"qryProviderName
AS 
SELECT ProviderID, FirstName+' '+IIf(IsNull(MiddleInitial),'',MiddleInitial+'. ')+LastName+IIf(IsNull(Degree),'',', '+Degree) AS ProviderName, 
FirstName, LastName, Title, License, Degree, MiddleInitial, SignatureImage
FROM Provider";
               }
               else
               {
                  sql = @"ALTER VIEW " + tablePrefix + @"qryProviderName
AS
SELECT     ProviderID, FirstName + ' ' + CASE WHEN MiddleInitial IS NULL OR
                      MiddleInitial = '' THEN '' ELSE MiddleInitial + '. ' END + LastName + ISNULL(', ' + Degree, '') AS ProviderName, FirstName, LastName, Title, License, Degree, 
                      MiddleInitial, SignatureImage
FROM         dbo.Provider";
               }
               // One ExecuteCommand runs whichever view statement the branch above left in sql.
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2011.04.07.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.11.07.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Each column is probed separately, so a database that already has one of them
               // still gets the other and advances the version.
               if (FieldExists("Appointment", "RecurrenceType") == false)
               {
                  // Existing appointments get RecurrenceType 0 so the new column is never Null for
                  // old rows. The 2012.05.17.0 step repeats this for rows added since.
                  sql = "ALTER TABLE " + tablePrefix + "Appointment ADD Recurrence text NULL, RecurrenceType int NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "UPDATE Appointment SET RecurrenceType = 0";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               if (FieldExists("Session", "RecurrenceID") == false)
               {
                  // RecurrenceID is added without a foreign key and stays Null on every existing
                  // session.
                  sql = "ALTER TABLE " + tablePrefix + "[Session] ADD RecurrenceID int NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               string updateVersion = "2011.11.07.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.11.11.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Setting gains a nullable image column, and then the whole set of biopsychosocial
               // tables is created in the same transaction, so this step expects none of them to
               // exist yet.
               sql = "ALTER TABLE " + tablePrefix + "Setting ADD ImageValue image NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // Runs inside the caller's transaction and reports its statements through sql.
               CreateBiopsychosocialTables(tablePrefix, ref sql);

               string updateVersion = "2011.11.11.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.11.22.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // The same built-in type-1 report update as in earlier steps, run again so these
               // reports take the current resource text.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name <> 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // This row is added with IsCustom 1. The 2011.12.14.0 step adds another row with
               // the same name and IsCustom 0, and the 2012.01.09.0 step deletes both by name and
               // type.
               sql = "INSERT INTO Report (ReportObject, Name, IsCustom, ReportTypeID) VALUES (@ReportObject, 'Biopsychosocial History', 1, 3)";
               DbParameter[] DbParams2 = new DbParameter[1];
               DbParams2[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Properties.Resource.BiopsychosocialHistoryReport);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams2);

               string updateVersion = "2011.11.22.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.12.06.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();
               // Runs inside the caller's transaction and reports its statements through sql.
               UpdateBiopsychosocialHistory(tablePrefix, ref sql);

               // UpdateBiopsychosocialHistory creates BiopsychosocialSubstanceUseHistory, so the
               // 2012.02.06.0 and 2012.06.05.0 steps, which alter that table, depend on this step
               // having run first.
               string updateVersion = "2011.12.06.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.12.09.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // GroupSessionID on Session has no foreign key. SessionProvider links providers to
               // a group session through the same value.
               sql = "ALTER TABLE [Session] ADD GroupSessionID int NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // GroupSessionID here has no foreign key either; only ProviderID is constrained, to
               // Provider. IDENTITY (1, 1) numbers the link rows.
               sql = "CREATE TABLE " + tablePrefix + "SessionProvider (SessionProviderID int NOT NULL IDENTITY (1, 1), GroupSessionID int NOT NULL, ProviderID int NOT NULL)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE " + tablePrefix + "SessionProvider ADD CONSTRAINT PK_SessionProvider PRIMARY KEY CLUSTERED (SessionProviderID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE " + tablePrefix + "SessionProvider ADD CONSTRAINT FK_SessionProvider_Provider FOREIGN KEY (ProviderID) REFERENCES " + tablePrefix + "Provider (ProviderID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2011.12.09.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.12.13.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Access syntax. FemaleCount and MaleCount hold the EpisodeID or Null, so counting
               // the column counts only matching episodes. On SQL Server this text is replaced in
               // the 2012.01.26.0 step.
               string dataSource = "SELECT Provider.LastName+', '+Provider.FirstName AS ProviderName, PlanDiagnosis.LegalCode, PlanDiagnosis.Description, (IIf([Episode].[Gender]='Female',Episode.EpisodeID,Null)) AS FemaleCount, (IIf([Episode].[Gender]='Male',Episode.EpisodeID,Null)) AS MaleCount, Episode.EpisodeID, Provider.ProviderID \r\n" +
                  "FROM (Provider INNER JOIN Episode ON Provider.ProviderID = Episode.ProviderID) INNER JOIN PlanDiagnosis ON Episode.EpisodeID = PlanDiagnosis.EpisodeID\r\n" +
                  "WHERE (((PlanDiagnosis.DiagnosisTypeID)=1) AND ((Episode.TreatmentStartDate) Between @StartDate And @EndDate))";
               // ReportTypeID 2, built in. The @StartDate and @EndDate markers are stored as part
               // of the DataSource text and are not bound by this INSERT; only @ReportObject and
               // @DataSource are parameters of this command.
               sql = "INSERT INTO Report (Name, ReportObject, IsCustom, ReportTypeID, DataSource) VALUES ('Provider Diagnosis Breakdown', @ReportObject, 0, 2, @DataSource)";
               DbParameter[] DbParams = new DbParameter[2];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Properties.Resource.DiagnosisBreakdown);
               DbParams[1] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // DateDiff 'm' counts month boundaries crossed, not full months. A start of Jan 31
               // and a current date of Apr 1 count as 3 months and fall in ThreeMonth.
               dataSource = "SELECT Provider.LastName + ', ' +  Provider.FirstName AS ProviderName, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=3,1,0)) AS ThreeMonth, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=3 And [Gender]='Male',1,0)) AS ThreeMonthMale, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=3 And [Gender]='Female',1,0)) AS ThreeMonthFemale, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=6,1,0)) AS SixMonth, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=6 And [Gender]='Male',1,0)) AS SixMonthMale, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=6 And [Gender]='Female',1,0)) AS SixMonthFemale, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=12,1,0)) AS TwelveMonth, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=12 And [Gender]='Male',1,0)) AS TwelveMonthMale, Sum(IIf(DateDiff('m',[Episode].[TreatmentStartDate],Date())>=12 And [Gender]='Female',1,0)) AS TwelveMonthFemale\r\n" +
                  "FROM Provider INNER JOIN Episode ON Provider.ProviderID = Episode.ProviderID\r\n" +
                  "WHERE (((Episode.TreatmentEndDate) Is Null) AND ((Episode.Deleted)=False))\r\n" +
                  "GROUP BY Provider.LastName, Provider.FirstName, Provider.ProviderID";
               sql = "INSERT INTO Report (Name, ReportObject, IsCustom, ReportTypeID, DataSource) VALUES ('Time in Treatment', @ReportObject, 0, 2, @DataSource)";
               // A fresh two-element array is built for each insert, and dataSource was reassigned
               // above, so each report receives its own query text.
               DbParams = new DbParameter[2];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Properties.Resource.TimeInTreatment);
               DbParams[1] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // DaysInTreatment runs to the current date while TreatmentEndDate is Null, and to
               // the end date after that.
               dataSource = "SELECT [Provider].[LastName]+', '+[Provider].[FirstName] AS ProviderName, [Episode].[LastName]+', '+[Episode].[FirstName] AS PatientName, Episode.TreatmentStartDate, Episode.InterviewDate, DateDiff('d',[TreatmentStartDate],[InterviewDate]) AS DayCount, DateDiff('d',[TreatmentStartDate],IIf([TreatmentEndDate] Is Null,Date(),[TreatmentEndDate])) AS DaysInTreatment, (SELECT Count(*) FROM [Session] WHERE EpisodeID = Episode.EpisodeID) AS SessionCount, Episode.TreatmentEndDate\r\n" +
                  "FROM Provider INNER JOIN (Patient INNER JOIN Episode ON Patient.PatientID = Episode.PatientID) ON Provider.ProviderID = Episode.ProviderID\r\n" +
                  "WHERE (((Episode.Deleted)=False) AND ((Patient.IsTemplate)=False))\r\n" +
                  "ORDER BY [Provider].[LastName]+', '+[Provider].[FirstName], [Episode].[LastName]+', '+[Episode].[FirstName]";
               // Third of the three type-2 reports this step adds; all three are later given their
               // name in ReportObject by the 2012.01.26.0 step.
               sql = "INSERT INTO Report (Name, ReportObject, IsCustom, ReportTypeID, DataSource) VALUES ('Clinical Documentation Timeline', @ReportObject, 0, 2, @DataSource)";
               DbParams = new DbParameter[2];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Properties.Resource.DocumentationTimeline);
               DbParams[1] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2011.12.13.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.12.14.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // ReportObject holds the report's name as text here, not the report resource stored
               // by the 2011.11.22.0 step.
               sql = "INSERT INTO Report (Name, IsCustom, ReportTypeID, ReportObject) VALUES ('Biopsychosocial History', 0, 3, 'BiopsychosocialHistory')";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2011.12.14.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            // The guard includes the database type, so Access databases skip this step without
            // recording its version. An Access database at 2011.12.14.0 passes straight to the
            // 2012.01.09.0 step, which then records its own version.
            if (Common.DatabaseType == DatabaseType.SQLServer && DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2011.12.28.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name <> 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               DbParameter[] DbParams = new DbParameter[1];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2011.12.28.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.01.09.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Dropping and re-adding changes the column type to varchar(200). Every existing
               // Reason value is discarded, and the same applies to Result below.
               sql = "ALTER TABLE BiopsychosocialHospitalization DROP COLUMN Reason";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // Re-adding Reason as varchar(200) also leaves it at the end of the column order.
               // On tables created by CreateBiopsychosocialTables the type was already
               // varchar(200), but the drop still discards existing values.
               sql = "ALTER TABLE BiopsychosocialHospitalization ADD	Reason varchar(200) NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialLabTest DROP COLUMN Result";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialLabTest ADD	Result varchar(200) NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // The report is deleted and inserted again, not updated, so its ReportID changes.
               // It is re-added with IsCustom 0 and a DataSource for the current database type.
               sql = "DELETE FROM Report WHERE Name = 'Biopsychosocial History' AND ReportTypeID = 3";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // A rerun first deletes by name and type, so at most one built-in row of this name
               // and type remains after this INSERT, whatever earlier steps added.
               sql = "INSERT INTO Report (Name, IsCustom, ReportTypeID, ReportObject, DataSource) VALUES ('Biopsychosocial History', 0, 3, 'BiopsychosocialHistory', @DataSource)";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.BiopsychosocialHistoryDataSourceAccess);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.BiopsychosocialHistoryDataSourceSQL);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               // These four built-in reports move from type 1 to type 3 and get their own name
               // copied into ReportObject. Matching on ReportTypeID = 1 means that once they have
               // moved, running the statements again changes nothing.
               sql = "UPDATE Report SET ReportObject = 'Lightly Formatted', ReportTypeID = 3 WHERE Report.Name = 'Lightly Formatted' AND IsCustom = 0 AND ReportTypeID = 1";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE Report SET ReportObject = 'Lightly Formatted Concise', ReportTypeID = 3 WHERE Report.Name = 'Lightly Formatted Concise' AND IsCustom = 0 AND ReportTypeID = 1";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE Report SET ReportObject = 'Richly Formatted', ReportTypeID = 3 WHERE Report.Name = 'Richly Formatted' AND IsCustom = 0 AND ReportTypeID = 1";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE Report SET ReportObject = 'Richly Formatted Concise', ReportTypeID = 3 WHERE Report.Name = 'Richly Formatted Concise' AND IsCustom = 0 AND ReportTypeID = 1";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.01.09.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.01.26.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               string dataSource;
               if (Common.DatabaseType == DatabaseType.Access)
               {
                  // Adds the DateDeleted Is Null filter so that removed diagnoses drop out of the
                  // breakdown. The Access and SQL Server texts must stay equivalent.
                  dataSource = "SELECT Provider.LastName+', '+Provider.FirstName AS ProviderName, PlanDiagnosis.LegalCode, " +
                        "PlanDiagnosis.Description, (IIf([Episode].[Gender]='Female',Episode.EpisodeID,Null)) AS " +
                        "FemaleCount, (IIf([Episode].[Gender]='Male',Episode.EpisodeID,Null)) AS MaleCount, Episode.EpisodeID, " +
                        "Provider.ProviderID\r\nFROM (Provider INNER JOIN Episode ON Provider.ProviderID = Episode.ProviderID) INNER " +
                        "JOIN PlanDiagnosis ON Episode.EpisodeID = PlanDiagnosis.EpisodeID\r\nWHERE " +
                        "(((PlanDiagnosis.DiagnosisTypeID)=1) AND ((Episode.TreatmentStartDate) Between @StartDate And " +
                        "@EndDate) AND ((PlanDiagnosis.DateDeleted) Is Null));";
               }
               else
               {
                  dataSource = @"SELECT     Provider.LastName + ', ' + Provider.FirstName AS ProviderName, PlanDiagnosis.LegalCode, PlanDiagnosis.Description, 
                      CASE WHEN [Episode].[Gender] = 'Female' THEN Episode.EpisodeID ELSE NULL END AS FemaleCount, 
                      CASE WHEN [Episode].[Gender] = 'Male' THEN Episode.EpisodeID ELSE NULL END AS MaleCount, Episode.EpisodeID, Provider.ProviderID
FROM         Provider INNER JOIN
                      Episode ON Provider.ProviderID = Episode.ProviderID INNER JOIN
                      PlanDiagnosis ON Episode.EpisodeID = PlanDiagnosis.EpisodeID
WHERE     (PlanDiagnosis.DiagnosisTypeID = 1) AND (Episode.TreatmentStartDate BETWEEN @StartDate AND @EndDate) AND (PlanDiagnosis.DateDeleted IS NULL)";
               }
               // Both ReportObject and DataSource are replaced here; the ReportObject value is
               // then overwritten with the report's name by the statement near the end of this
               // step, inside the same transaction.
               sql = "UPDATE Report SET ReportObject = @ReportObject, DataSource = @DataSource WHERE Name = 'Provider Diagnosis Breakdown' AND IsCustom = 0 AND ReportTypeID = 2";
               DbParameter[] DbParams = new DbParameter[2];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@ReportObject", Properties.Resource.DiagnosisBreakdown);
               DbParams[1] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // Access already got working texts for these two reports in the 2011.12.13.0 step,
               // so only SQL Server is rewritten here.
               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // DATEDIFF(m, ...) on SQL Server also counts month boundaries crossed, so the 3,
                  // 6 and 12 month thresholds behave like the Access DateDiff('m') text. Deleted =
                  // 0 takes the place of the Access =False test.
                  dataSource = @"SELECT     Provider.LastName + ', ' + Provider.FirstName AS ProviderName, SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) >= 3) THEN 1 ELSE 0 END) 
                      AS ThreeMonth, SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) >= 3 AND [Gender] = 'Male') THEN 1 ELSE 0 END) AS ThreeMonthMale, 
                      SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) >= 3 AND [Gender] = 'Female') THEN 1 ELSE 0 END) AS ThreeMonthFemale, 
                      SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) >= 6) THEN 1 ELSE 0 END) AS SixMonth, SUM(CASE WHEN (DateDiff(m, 
                      [Episode].[TreatmentStartDate], GetDate()) >= 6 AND [Gender] = 'Male') THEN 1 ELSE 0 END) AS SixMonthMale, SUM(CASE WHEN (DateDiff(m, 
                      [Episode].[TreatmentStartDate], GetDate()) >= 6 AND [Gender] = 'Female') THEN 1 ELSE 0 END) AS SixMonthFemale, SUM(CASE WHEN (DateDiff(m, 
                      [Episode].[TreatmentStartDate], GetDate()) >= 12) THEN 1 ELSE 0 END) AS TwelveMonth, SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) 
                      >= 12 AND [Gender] = 'Male') THEN 1 ELSE 0 END) AS TwelveMonthMale, SUM(CASE WHEN (DateDiff(m, [Episode].[TreatmentStartDate], GetDate()) >= 12 AND 
                      [Gender] = 'Female') THEN 1 ELSE 0 END) AS TwelveMonthFemale
FROM         Provider INNER JOIN
                      Episode ON Provider.ProviderID = Episode.ProviderID
WHERE     (Episode.TreatmentEndDate IS NULL) AND (Episode.Deleted = 0)
GROUP BY Provider.LastName, Provider.FirstName, Provider.ProviderID";
                  sql = "UPDATE Report SET DataSource = @DataSource WHERE Name = 'Time in Treatment' AND IsCustom = 0 AND ReportTypeID = 2";
                  DbParams = new DbParameter[1];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

                  // DATEDIFF(dy, ...) counts day boundaries, and the CASE uses GetDate() while
                  // TreatmentEndDate is Null. The ORDER BY names the output aliases ProviderName
                  // and PatientName, which SQL Server accepts.
                  dataSource = @"SELECT     Provider.LastName + ', ' + Provider.FirstName AS ProviderName, Episode.LastName + ', ' + Episode.FirstName AS PatientName, Episode.TreatmentStartDate, 
                      Episode.InterviewDate, DATEDIFF(dy, Episode.TreatmentStartDate, Episode.InterviewDate) AS DayCount, DATEDIFF(dy, Episode.TreatmentStartDate, 
                      CASE WHEN [TreatmentEndDate] IS NULL THEN GetDate() ELSE [TreatmentEndDate] END) AS DaysInTreatment,
                          (SELECT     COUNT(*) AS Expr1
                            FROM          Session
                            WHERE      (EpisodeID = Episode.EpisodeID)) AS SessionCount, Episode.TreatmentEndDate
FROM         Provider INNER JOIN
                      Patient INNER JOIN
                      Episode ON Patient.PatientID = Episode.PatientID ON Provider.ProviderID = Episode.ProviderID
WHERE     (Episode.Deleted = 0) AND (Patient.IsTemplate = 0)
ORDER BY ProviderName, PatientName";
                  sql = "UPDATE Report SET DataSource = @DataSource WHERE Name = 'Clinical Documentation Timeline' AND IsCustom = 0 AND ReportTypeID = 2";
                  DbParams = new DbParameter[1];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               }

               // From here on, built-in reports are identified by the name stored in ReportObject,
               // not by a stored report resource.
               sql = "UPDATE Report SET ReportObject = 'Session Data', ReportTypeID = 3 WHERE Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 1";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // These three updates omit IsCustom, so a custom type-2 report with one of these
               // names also gets its name written into ReportObject.
               sql = "UPDATE Report SET ReportObject = 'Time in Treatment' WHERE Name = 'Time in Treatment' AND ReportTypeID = 2";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE Report SET ReportObject = 'Clinical Documentation Timeline' WHERE Name = 'Clinical Documentation Timeline' AND ReportTypeID = 2";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "UPDATE Report SET ReportObject = 'Provider Diagnosis Breakdown' WHERE Name = 'Provider Diagnosis Breakdown' AND ReportTypeID = 2";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.01.26.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.02.06.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // This filter has no ReportTypeID, so it covers every built-in report with this
               // name whatever its type.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Name = 'Biopsychosocial History' AND IsCustom = 0";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.BiopsychosocialHistoryDataSourceAccess);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.BiopsychosocialHistoryDataSourceSQL);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // NOT NULL with DEFAULT 0 fills existing rows with 0, so the add succeeds on a
               // table that already has rows.
               sql = "ALTER TABLE BiopsychosocialDevelopmentalHistory ADD NoEmotionalProblems bit NOT NULL DEFAULT 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialSubstanceUseHistory ADD SuicideAttempts bit NOT NULL DEFAULT 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // DepressedMood serves as a marker for the whole set of old symptom columns. They
               // are dropped together only when it is present, so a rerun does not fail on missing
               // columns.
               if (FieldExists("BiopsychosocialHistory", "DepressedMood") == true)
               {
                  sql = @"ALTER TABLE BiopsychosocialHistory
	DROP COLUMN DepressedMood, AppetiteDisturbance, SleepDisturbance, EliminationDisturbance, FatigueLowEnergy, PsychoMotorRetardation, PoorConcentration, PoorGrooming, MoodSwings, Agitation, Emotionality, Irritability, GeneralizedAnxiety, PanicAttacks, Phobias, ObsessionsCompulsions, BingeingPurging, LaxativeDiureticAbuse, Anorexia, ParanoidIdeation, CircumstantialSymptoms, LooseAssociations, Delusions, Hallucinations, AggressiveBehaviors, ConductProblems, OppositionalBehavior, SexualDysfunction, Grief, Hopelessness, SocialIsolation, Worthlessness, Guilt, ElevatedMood, Hyperactivity, DissociativeStates, SelfMutilation, SignificantWeightGainLoss, ConcomitantMedicalCondition, EmotionalTraumaVictim, PhysicalTraumaVictim, SexualTraumaVictim, EmotionalTraumaPerpetrator, PhysicalTraumaPerpetrator, SexualTraumaPerpetrator, SubstanceAbuse, OtherSymptom, OtherSymptomDetail, SomaticComplaints, PriorOutpatientPsychotherapyStartDate, PriorOutpatientPsychotherapyEndDate";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  // The two date columns are part of the drop list above and are re-added empty as
                  // datetime, so any values they held are discarded.
                  sql = "ALTER TABLE BiopsychosocialHistory ADD PriorOutpatientPsychotherapyStartDate datetime NULL, PriorOutpatientPsychotherapyEndDate datetime NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               // Unlike the guarded drops around it, this CREATE has no existence check, so the
               // step expects BiopsychosocialSymptom to be absent. Each symptom row belongs to one
               // BiopsychosocialHistory row through the foreign key added next, and Impact is
               // optional.
               sql = "CREATE TABLE " + tablePrefix + @"BiopsychosocialSymptom
	(
	BiopsychosocialSymptomID int NOT NULL IDENTITY (1, 1),
	BiopsychosocialHistoryID int NOT NULL,
	Symptom varchar(200) NOT NULL,
	Impact varchar(50) NULL
	)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialSymptom ADD CONSTRAINT PK_BiopsychosocialSymptom PRIMARY KEY CLUSTERED (BiopsychosocialSymptomID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = @"ALTER TABLE BiopsychosocialSymptom ADD CONSTRAINT FK_BiopsychosocialSymptom_BiopsychosocialHistory FOREIGN KEY
          	(BiopsychosocialHistoryID) REFERENCES BiopsychosocialHistory (BiopsychosocialHistoryID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               if (TableExists("BiopsychosocialPresentingProblem"))
               {
                  // The foreign key is dropped before the table for the same reason. The
                  // TableExists check lets this run on databases that never had the table.
                  sql = "ALTER TABLE [BiopsychosocialPresentingProblem] DROP CONSTRAINT [FK_BiopsychosocialPresentingProblem_BiopsychosocialHistory]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
                  sql = "DROP TABLE [BiopsychosocialPresentingProblem]";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               // Type 3, no blank item and editable, in the Assessment category; the same settings
               // are used for all three pick lists this step adds.
               sql = "INSERT INTO PickList (Name, Type, HasBlankItem, IsEditable, Category) VALUES ('Current Symptoms', 3, 0 ,1, 'Assessment')";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // Reads the identity just created for the PickList row above. No other insert into
               // PickList may come between the two statements, or the values attach to the wrong
               // list.
               int listid = Common.GetLastAutoincrementInserted("PickList");
               // Most of these 47 entries correspond to symptom columns dropped from
               // BiopsychosocialHistory above; they are now offered as values in one list instead
               // of one bit column each.
               string[] items = new string[] { "Aggressive Behaviors", "Agitation", "Anorexia", "Appetite Disturbance",
                  "Bingeing/Purging", "Circumstantial Symptoms", "Concomitant Medical Condition" , "Conduct Problems",
                  "Delusions", "Depressed Mood", "Dissociative States", "Elevated Mood", "Elimination Disturbance",
                  "Emotional Trauma Perpetrator", "Emotional Trauma Victim", "Emotionality", "Fatigue/Low Energy",
                  "Generalized Anxiety", "Grief", "Guilt", "Hallucinations", "Hopelessness", "Hyperactivity",
                  "Irritability", "Laxative/Diuretic Abuse", "Loose Associations", "Mood Swings", "Obsessions/Compulsions",
                  "Oppositional Behavior", "Panic Attacks", "Paranoid Ideation", "Phobias", "Physical Trauma Perpetrator",
                  "Physical Trauma Victim", "Poor Concentration", "Poor Grooming", "Psychomotor Retardation", "Self-Mutilation",
                  "Sexual Dysfunction", "Sexual Trauma Perpetrator", "Sexual Trauma Victim", "Significant Weight Gain/Loss",
                  "Sleep Disturbance", "Social Isolation", "Somatic Complaints", "Substance Abuse", "Worthlessness" };

               // This list inserts no DisplayOrder, unlike the two lists below. The values are
               // inserted in the alphabetical order written here.
               foreach (string item in items)
               {
                  // The statement text and a new parameter array are built on every iteration, and
                  // every row receives the same listid read after the PickList insert.
                  sql = "INSERT INTO PickListValue (PickListID, DisplayText) VALUES (@PickListID, @Text)";
                  DbParams = new DbParameter[2];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@PickListID", listid);
                  DbParams[1] = Common.CurrentDataProvider.CreateParameter("@Text", item);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               }

               sql = "INSERT INTO PickList (Name, Type, HasBlankItem, IsEditable, Category) VALUES ('Household Member Relationship', 3, 0 ,1, 'Assessment')";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // Same rule as above: this must directly follow the 'Household Member Relationship'
               // PickList insert.
               listid = Common.GetLastAutoincrementInserted("PickList");
               items = new string[] {"Wife", "Husband", "Son", "Daughter", "Father", "Mother", "Brother", "Sister", "Roommate", "Other"};

               // DisplayOrder starts at 1 and follows array order, so 'Wife' gets 1 and 'Other'
               // gets 10. Reordering the array changes the order users see.
               int itemorder = 1;
               // The statement text is set once before the loop because it does not change; only
               // the three parameter values vary per row.
               sql = "INSERT INTO PickListValue (PickListID, DisplayText, DisplayOrder) VALUES (@PickListID, @Text, @DisplayOrder)";
               foreach (string item in items)
               {
                  DbParams = new DbParameter[3];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@PickListID", listid);
                  DbParams[1] = Common.CurrentDataProvider.CreateParameter("@Text", item);
                  DbParams[2] = Common.CurrentDataProvider.CreateParameter("@DisplayOrder", itemorder);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
                  itemorder++;
               }

               sql = "INSERT INTO PickList (Name, Type, HasBlankItem, IsEditable, Category) VALUES ('Child Relationship', 3, 0 ,1, 'Assessment')";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // Same rule: this must directly follow the 'Child Relationship' PickList insert.
               listid = Common.GetLastAutoincrementInserted("PickList");
               // Four values, given DisplayOrder 1 to 4 in this order.
               items = new string[] { "Biological Son", "Biological Daughter", "Adopted Son", "Adopted Daughter" };

               // itemorder is reset so this list's DisplayOrder starts at 1 again rather than
               // continuing from 11.
               itemorder = 1;
               sql = "INSERT INTO PickListValue (PickListID, DisplayText, DisplayOrder) VALUES (@PickListID, @Text, @DisplayOrder)";
               foreach (string item in items)
               {
                  DbParams = new DbParameter[3];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@PickListID", listid);
                  DbParams[1] = Common.CurrentDataProvider.CreateParameter("@Text", item);
                  DbParams[2] = Common.CurrentDataProvider.CreateParameter("@DisplayOrder", itemorder);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
                  itemorder++;
               }

               string updateVersion = "2012.02.06.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.02.10.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Renames the report while replacing its query. Later statements that match on
               // 'Time in Treatment' no longer find this row.
               sql = "UPDATE Report SET DataSource = @DataSource, Name = 'Time in Treatment for Current Patients' WHERE Name = 'Time in Treatment' AND ReportTypeID = 2";
               DbParameter[] DbParams = new DbParameter[1];
               // The rename and the new DataSource happen in one statement, so this row is matched
               // on its old name only once; after this step the report answers to 'Time in
               // Treatment for Current Patients'.
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.TimeInTreatmentDataSourceAccess);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.TimeInTreatmentDataSourceSQL);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               // Access keeps the data sources stored for these two reports by earlier steps; only
               // SQL Server receives the new resource texts.
               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // No IsCustom filter here, so a custom type-2 report with this name is updated
                  // as well.
                  sql = "UPDATE Report SET DataSource = @DataSource WHERE Name = 'Provider Diagnosis Breakdown' AND ReportTypeID = 2";
                  DbParams = new DbParameter[1];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.DiagnosisBreakdownDataSourceSQL);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

                  sql = "UPDATE Report SET DataSource = @DataSource WHERE Name = 'Clinical Documentation Timeline' AND ReportTypeID = 2";
                  DbParams = new DbParameter[1];
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.DocumentationTimelineDataSourceSQL);
                  Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);
               }

               // Same drop-and-add pattern: the varchar(50) dates from CreateBiopsychosocialTables
               // become datetime, and any stored values are lost.
               sql = "ALTER TABLE BiopsychosocialHistory DROP COLUMN PriorInpatientStartDate";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialHistory ADD	PriorInpatientStartDate datetime NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               sql = "ALTER TABLE BiopsychosocialHistory DROP COLUMN PriorInpatientEndDate";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE BiopsychosocialHistory ADD	PriorInpatientEndDate datetime NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.02.10.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.02.24.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // NoInfancyProblems is already part of the CREATE TABLE in
               // CreateBiopsychosocialTables, so this add runs only where the table came from
               // elsewhere without that column.
               if (FieldExists("BiopsychosocialDevelopmentalHistory", "NoInfancyProblems") == false)
               {
                  sql = "ALTER TABLE BiopsychosocialDevelopmentalHistory ADD NoInfancyProblems bit NOT NULL DEFAULT 0";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               // This statement is prepared here, but sql is reassigned below before it runs. The
               // report update itself happens in the 2012.04.10.0 step.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               // Added without NULL or NOT NULL, so the engine's default nullability applies;
               // existing SessionProvider rows get no value.
               if (FieldExists("SessionProvider", "OutlookLinkID") == false)
               {
                  sql = "ALTER TABLE SessionProvider ADD OutlookLinkID varchar(255)";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               string updateVersion = "2012.02.24.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.03.08.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // DEFAULT 0 fills existing sessions, so they count as attended.
               sql = "ALTER TABLE " + tablePrefix + "[Session] ADD DidNotAttend bit NOT NULL DEFAULT 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.03.08.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.04.10.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Covers every built-in type-3 report except the two named ones, including the four
               // moved to type 3 by the 2012.01.09.0 step.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // Session Data moved to type 3 in the 2012.01.26.0 step, which is why this filter
               // uses ReportTypeID = 3 where the 2007.07.02.0 step used 1.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 3";
               DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSourceAccessUpdate);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2012.04.10.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.05.17.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Only Null values change, so appointments that already have a RecurrenceType keep
               // it. This covers rows added after the 2011.11.07.0 step set existing rows to 0.
               sql = "UPDATE Appointment SET RecurrenceType = 0 WHERE RecurrenceType Is Null";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.05.17.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.06.05.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // DEFAULT 0 fills the column for existing sessions first; the UPDATE below then
               // recomputes every row from DidNotAttend and IsBillableContact.
               sql = "ALTER TABLE " + tablePrefix + "[Session] ADD CountAsAuthorized bit NOT NULL DEFAULT 0";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // A session counts toward authorization only if it was attended and is billable.
                  // For example, DidNotAttend = 1 gives 0, and DidNotAttend = 0 with
                  // IsBillableContact = 1 gives 1.
                  sql = "UPDATE [Session] SET CountAsAuthorized = CASE WHEN [DidNotAttend] = 1 OR [IsBillableContact] = 0 THEN 0 ELSE 1 END";
               }
               else
               {
                  // This is the Access form of the same rule, written as a Boolean expression over
                  // the two bit columns.
                  sql = "UPDATE [Session] SET CountAsAuthorized = (Not DidNotAttend) AND (IsBillableContact)";
               }
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // The report texts are refreshed in the same transaction as the new column, so they
               // are committed together with the version.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // The new columns are NOT NULL with DEFAULT 0 or nullable, so existing rows stay
               // valid.
               sql = @"ALTER TABLE " + tablePrefix + @"BiopsychosocialSubstanceUseHistory ADD
	Opioids bit NOT NULL DEFAULT 0,
	OpioidsFirstUseAge varchar(50) NULL,
	OpioidsLastUseAge varchar(50) NULL,
	OpioidsCurrentUse bit NOT NULL DEFAULT 0,
	OpioidsFrequency varchar(50) NULL,
	OpioidsAmount varchar(50) NULL";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.06.05.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.06.15.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // This step changes no schema. It raises the minimum program version that may open
               // this database.
               DatabaseConnect.DbMinEXEVersion = "5.2.12150.0";

               // No statement runs in this transaction except the two property assignments, so the
               // commit covers only the new minimum program version and the database version.
               string updateVersion = "2012.06.15.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.06.19.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Adds the column only if the 2012.06.05.0 step did not. Here the initial value
               // depends on DidNotAttend alone and ignores IsBillableContact.
               if (FieldExists("Session", "CountAsAuthorized") == false)
               {
                  sql = "ALTER TABLE " + tablePrefix + "[Session] ADD CountAsAuthorized bit NOT NULL DEFAULT 0";
                  Common.CurrentDataProvider.ExecuteCommand(sql);

                  if (Common.DatabaseType == DatabaseType.SQLServer)
                  {
                     // A session is counted unless it was missed: DidNotAttend = 1 gives 0,
                     // anything else gives 1.
                     sql = "UPDATE [Session] SET CountAsAuthorized = CASE WHEN [DidNotAttend] = 1 THEN 0 ELSE 1 END";
                  }
                  else
                  {
                     // Access form of the same rule, written as a Boolean expression over
                     // DidNotAttend.
                     sql = "UPDATE [Session] SET CountAsAuthorized = Not DidNotAttend";
                  }
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }
               // Same built-in type-3 report refresh as in the 2012.06.05.0 step, repeated so
               // databases already past that step pick up the current resource.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2012.06.19.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.07.02.0") < 0)
            {
               if (FieldExists("InsuranceAuthorization", "SessionsUsed") == false)
               {
                  // SessionsUsed is nullable, so rows that UpdateSessionsUsed does not reach, such
                  // as inactive insurances, keep Null.
                  sql = "ALTER TABLE " + tablePrefix + "InsuranceAuthorization ADD SessionsUsed int NULL";
                  Common.CurrentDataProvider.ExecuteCommand(sql);
               }

               // Runs before BeginTransaction, as does the ALTER TABLE above it. Its writes are
               // not undone if a later statement in this step fails, and a rerun recomputes the
               // values.
               UpdateSessionsUsed();

               // The transaction opens only after the recount, so it covers just the report
               // refresh and the version write.
               Common.CurrentDataProvider.BeginTransaction();

               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               string updateVersion = "2012.07.02.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.07.13.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               string dataSource;
               // dataSource is chosen once and bound to both inserts through separate parameter
               // arrays.
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  dataSource = Resource.ClinicalReportDataSource;
               else
                  dataSource = Resource.ClinicalReportDataSourceAccessUpdate;

               
               // Name and ReportObject carry the same text, following the name-in-ReportObject
               // convention that the 2012.01.26.0 step set for built-in reports.
               sql = "INSERT INTO Report (Name, ReportObject, IsCustom, ReportTypeID, DataSource) VALUES ('Classic Richly Formatted', " +
                  "'Classic Richly Formatted', 0, 3, @DataSource)";
               DbParameter[] DbParams = new DbParameter[1];
               DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               sql = "INSERT INTO Report (Name, ReportObject, IsCustom, ReportTypeID, DataSource) VALUES ('Classic Richly Formatted Concise', " +
                  "'Classic Richly Formatted Concise', 0, 3, @DataSource)";
               DbParameter[] DbParams2 = new DbParameter[1];
               DbParams2[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", dataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams2);

               string updateVersion = "2012.07.13.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            // On SQL Server a failure to add the default constraint is ignored, and the version is
            // still advanced. This step opens no transaction. Access databases leave the version
            // where it is and continue with the next step.
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.08.16.0") < 0)
            {
               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // The ALTER fails when a default already exists on CountAsAuthorized, for
                  // example one added by the DEFAULT 0 clause in an earlier step. The empty catch
                  // keeps that from ending the update.
                  try
                  {
                     // The constraint name is fixed. If a default of any name already exists on
                     // CountAsAuthorized, the ALTER fails and the empty catch below swallows it,
                     // leaving sql holding this statement.
                     sql = "ALTER TABLE [Session] ADD  CONSTRAINT [DF_PatientSession_CountAsAuthorized]  DEFAULT ((0)) FOR [CountAsAuthorized]";
                     Common.CurrentDataProvider.ExecuteCommand(sql);
                  }
                  catch
                  {
                  }

                  string updateVersion = "2012.08.16.0";
                  DatabaseConnect.DatabaseVersion = updateVersion;
               }
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2012.12.03.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // Removes only built-in rows for these codes. Custom rows with the same codes, and
               // sessions that refer to them by description, are kept.
               sql = @"DELETE FROM Modality WHERE CPTCode IN ('90801', '90804', '90816', '90806', '90818', '90808', '90821', '90802', '90810', '90811', '90812', '90813', '90814', '90815', '90823', '90824', '90826', '90827', '90828', '90829', '90857', '90862') AND IsCustom = 0";
               // The IN list and IsCustom = 0 together decide which rows go; a code not listed
               // here, or any custom row, is untouched.
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // These inserts do not set IsCustom, so the column's own default decides it.
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90791', 'Diagnostic Evaluation')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90792', 'Diagnostic Evaluation with Medical Services')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90832', 'Psychotherapy, 30 minutes with patient and/or family member')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90834', 'Psychotherapy, 45 minutes with patient and/or family member')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90837', 'Psychotherapy, 60 minutes with patient and/or family member')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // The description text names related codes for users; nothing links the rows.
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90785', 'Interactive Complexity Add-on Code (use with primary service such as 90791, 90792, 90832, 90834, 90837, or 90853)')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90839', 'Psychotherapy for Crisis, first 60 minutes')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90840', 'Add-on Code for each additional 30 minutes of Crisis Psychotherapy (90839)')";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "INSERT INTO Modality (CPTCode, Description) VALUES ('90863', 'Add-on Code for Pharmacologic Management (use with Psychotherapy code such as 90832, 90834, 90837)')";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2012.12.03.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, "2013.03.12.0") < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               if (Common.DatabaseType == DatabaseType.SQLServer)
               {
                  // Copies a CPT code only when the session's Modality text matches exactly one
                  // Modality row, so ambiguous descriptions are left unchanged. Only active,
                  // non-template patients with non-deleted episodes are touched.
                  sql = @"UPDATE    Session
SET              CPTCode = Modality.CPTCode
FROM         Patient INNER JOIN
                      Episode INNER JOIN
                      Session INNER JOIN
                      Modality ON Session.Modality = Modality.Description ON Episode.EpisodeID = Session.EpisodeID ON Patient.PatientID = Episode.PatientID
WHERE     ((SELECT     COUNT(*) AS Expr1
                         FROM         Modality
                         WHERE     (Description = Session.Modality)) = 1) AND (Patient.IsActive <> 0) AND (Patient.IsTemplate = 0) AND (Episode.Deleted = 0)";
               }
               else
               {
                  // This is the Access form of the same update, using Access's UPDATE … INNER JOIN
                  // … SET syntax with the same filters.
                  sql = "UPDATE Patient INNER JOIN (Episode INNER JOIN ([Session] INNER JOIN Modality ON Session.Modality = Modality.Description) " +
                     "ON Episode.EpisodeID = Session.EpisodeID) ON Patient.PatientID = Episode.PatientID SET [Session].CPTCode = [Modality].[CPTCode]\r\n" +
                     "WHERE ((((SELECT Count(*) From Modality WHERE Description = [Session].Modality))=1) AND ((Patient.IsActive)<>0) AND ((Patient.IsTemplate)=0) " +
                     "AND ((Episode.Deleted)=0))";
               }
               Common.CurrentDataProvider.ExecuteCommand(sql);

               string updateVersion = "2013.03.12.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
            // This last step compares against MinimumDBVersion but records the literal
            // "2013.05.02.0". The two must stay equal, or the step either repeats on every run or
            // never runs.
            if (DatabaseConnect.CompareVersion(DatabaseConnect.DatabaseVersion, MinimumDBVersion) < 0)
            {
               Common.CurrentDataProvider.BeginTransaction();

               // SessionModality gets a primary key but no foreign key to Session, so nothing in
               // the database ties SessionID to an existing session.
               sql = @"CREATE TABLE " + tablePrefix + @"SessionModality
	            (
	            SessionModalityID int NOT NULL IDENTITY (1, 1),
	            SessionID int NOT NULL,
	            Modality varchar(200) NULL,
	            CPTCode varchar(50) NULL
	            )";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               sql = "ALTER TABLE " + tablePrefix + "SessionModality ADD CONSTRAINT PK_SessionModality PRIMARY KEY CLUSTERED (SessionModalityID)";
               Common.CurrentDataProvider.ExecuteCommand(sql);
               // Moves each session's single modality into the new child table. Sessions whose
               // Modality is Null get no row.
               sql = "INSERT INTO SessionModality (SessionID, Modality, CPTCode) SELECT SessionID, Modality, CPTCode FROM [Session] WHERE Modality Is Not Null";
               Common.CurrentDataProvider.ExecuteCommand(sql);

               // The report texts are refreshed after the data move, inside the same transaction,
               // so they are committed with the new table.
               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name NOT IN ('Session Data', 'Biopsychosocial History') AND IsCustom = 0 AND ReportTypeID = 3";
               DbParameter[] DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.SQLServer)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSource);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.ClinicalReportDataSourceAccessUpdate);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               sql = "UPDATE Report SET DataSource = @DataSource WHERE Report.Name = 'Session Data' AND IsCustom = 0 AND ReportTypeID = 3";
               DbParams = new DbParameter[1];
               if (Common.DatabaseType == DatabaseType.Access)
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSourceAccessUpdate);
               else
                  DbParams[0] = Common.CurrentDataProvider.CreateParameter("@DataSource", Resource.SessionReportDataSource);
               Common.CurrentDataProvider.ExecuteCommand(sql, DbParams);

               // Must match MinimumDBVersion. If it does not, UpdateRequired stays true after a
               // successful run.
               string updateVersion = "2013.05.02.0";
               DatabaseConnect.DatabaseVersion = updateVersion;
               Common.CurrentDataProvider.CommitTransaction();
            }
         }
         catch (Exception ex)
         {
            // Some steps run statements with no transaction open, so a rollback is attempted only
            // when one is active. Work done outside a transaction stays applied after a failure.
            if (Common.CurrentDataProvider.CurrentTransaction != null)
               Common.CurrentDataProvider.AbortTransaction();
            // The message carries the last statement assigned to sql. The helper methods take sql
            // by ref so that their failing statement is the one reported here.
            throw new Exception(ex.Message + "\r\n\r\n was caused by this statement:\r\n\r\n" + sql);
         }
         // Reached only after every guarded step has either run or been skipped; the method never
         // returns false and signals failure only by throwing.
         return true;
      }

      /// <summary>
      /// Recalculates and saves SessionsUsed for every active insurance of every episode returned
      /// by EpisodeInfo.GetAll. Inactive insurances keep their current value.
      /// </summary>
      public static void UpdateSessionsUsed()
      {
         // The episode list is loaded once, and then one query per episode fetches its insurances,
         // so the number of queries grows with the number of episodes. This method itself opens no
         // transaction.
         EpisodeInfoCollection episodes = EpisodeInfo.GetAll(true, true, null);
         foreach (EpisodeInfo ei in episodes)
         {
            EpisodeInsuranceCollection insurances = EpisodeInsurance.GetByEpisodeID(ei.EpisodeID);
            foreach (EpisodeInsurance insurance in insurances)
            {
               // The episode ID is passed to SaveSessionsUsed, which does the counting and saving;
               // with no episodes or no active insurances, nothing is written.
               if (insurance.IsActive)
                  insurance.SaveSessionsUsed(ei.EpisodeID);
            }
         }
      }

      /// <summary>
      /// Creates the BiopsychosocialHistory table and its related tables, each with a primary key
      /// and a foreign key. BiopsychosocialHistory must be created first because four of the tables
      /// reference it. sql is passed by ref so the caller's error message shows the statement that
      /// failed.
      /// </summary>
      private static void CreateBiopsychosocialTables(string prefix, ref string sql)
      {
         // Every bit column except MedicalHistoryOther is NOT NULL DEFAULT 0, so an insert that
         // omits a flag stores 0. This definition already lacks DepressedMood and
         // SubstanceUseFather, so on tables it creates the later column-drop checks find nothing
         // to drop. PriorInpatientStartDate and PriorInpatientEndDate start as varchar(50) and
         // become datetime in the 2012.02.10.0 step.
         sql =
            "CREATE TABLE " + prefix + "BiopsychosocialHistory (\r\n  BiopsychosocialHistoryID int NOT NULL IDENTITY (1, 1),\r\n" +
            "	EpisodeID int NOT NULL,\r\n" +
            "	PriorOutpatientPsychotherapyOccasionNumber varchar(50) NULL,\r\n" +
            "	PriorOutpatientPsychotherapyProviderName varchar(50) NULL,\r\n" +
            "	PriorOutpatientPsychotherapySessions varchar(50) NULL,\r\n" +
            "	PriorOutpatientPsychotherapyStartDate datetime NULL,\r\n" +
            "	PriorOutpatientPsychotherapyEndDate datetime NULL,\r\n" +
            "	PriorOutpatientPsychotherapy bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorOutpatientPsychotherapyFamilyMember bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorOutpatientPsychotherapyFamilyDetail text NULL,\r\n" +
            "	PriorInpatientPsychotherapy bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorInpatientOccasionNumber varchar(50) NULL,\r\n" +
            "	PriorInpatientFacilityName varchar(50) NULL,\r\n" +
            "	PriorInpatientStartDate varchar(50) NULL,\r\n" +
            "	PriorInpatientEndDate varchar(50) NULL,\r\n" +
            "	PriorInpatientFamilyMember bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorInpatientFamilyDetail text NULL,\r\n" +
            "	PriorPsychotropicMedicationUsage bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorPsychotropicMedicationFamilyUsage bit NOT NULL DEFAULT 0,\r\n" +
            "	PriorPsychotropicMedicationFamilyUsageDetail text NULL,\r\n" +
            "	FamilyHistoryMotherPresent varchar(50) NULL,\r\n" +
            "	FamilyHistoryFatherPresent varchar(50) NULL,\r\n" +
            "	FamilyHistoryStepmotherPresent varchar(50) NULL,\r\n" +
            "	FamilyHistoryStepfatherPresent varchar(50) NULL,\r\n" +
            "	FamilyHistoryBrotherPresent varchar(50) NULL,\r\n" +
            "	FamilyHistorySisterPresent varchar(50) NULL,\r\n" +
            "	FamilyHistoryOther varchar(50) NULL,\r\n" +
            "	FamilyHistoryOtherDetail varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsMarriedToEachOther bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsSeparated bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsSepartedYears varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsDivorced bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsDivorcedYears varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsMotherRemarried bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsMotherRemarriedNumber varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsFatherRemarried bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsFatherRemarriedNumber varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsMotherInvolved bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsFatherInvolved bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsMotherDeceased bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsMotherDeceasedYears varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsMotherDeceasedPatientAge varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsFatherDeceased bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryParentsFatherDeceasedYears varchar(50) NULL,\r\n" +
            "	FamilyHistoryParentsFatherDeceasedPatientAge varchar(50) NULL,\r\n" +
            "	FamilyHistoryFatherFullName varchar(100) NULL,\r\n" +
            "	FamilyHistoryFatherOccupation varchar(100) NULL,\r\n" +
            "	FamilyHistoryFatherEducation varchar(100) NULL,\r\n" +
            "	FamilyHistoryFatherHealth varchar(50) NULL,\r\n" +
            "	FamilyHistoryMotherFullName varchar(100) NULL,\r\n" +
            "	FamilyHistoryMotherOccupation varchar(100) NULL,\r\n" +
            "	FamilyHistoryMotherEducation varchar(100) NULL,\r\n" +
            "	FamilyHistoryMotherHealth varchar(50) NULL,\r\n" +
            "	FamilyHistoryExperienceOutstanding bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryExperienceNormal bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryExperienceChaotic bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryExperienceWitnessAbuse bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryExperienceExperiencedAbuse bit NOT NULL DEFAULT 0,\r\n" +
            "	FamilyHistoryAgeEmancipation varchar(50) NULL,\r\n" +
            "	FamilyHistoryCircumstances text NULL,\r\n" +
            "	FamilyHistorySpecialCircumstancesChildhood text NULL,\r\n" +
            "  FamilyHistoryIntimateRelationship varchar(50) NULL,\r\n" +
            "	FamilyHistoryRelationshipSatisfaction varchar(50) NULL,\r\n" +
            "	FamilyHistoryVisitationFrequency varchar(50) NULL,\r\n" +
            "	FamilyHistoryIssuesIntimateRelationship text NULL,\r\n" +
            "	FamilyHistoryIssuesImmediateFamily text NULL,\r\n" +
            "	MedicalHistoryCurrentPhysicalHealth varchar(50) NULL,\r\n" +
            "	MedicalHistoryCurrentPhysicalHealthDetail text NULL,\r\n" +
            "	MedicalHistoryPrimaryCarePhysician varchar(50) NULL,\r\n" +
            "	MedicalHistoryPrimaryCarePhone varchar(50) NULL,\r\n" +
            "	MedicalHistoryPsychiatrist varchar(50) NULL,\r\n" +
            "	MedicalHistoryPsychiatristPhone varchar(50) NULL,\r\n" +
            "	MedicalHistoryCurrentMedications text NULL,\r\n" +
            "	MedicalHistoryKnownAllergies text NULL,\r\n" +
            "	MedicalHistoryTuberculosis bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryBirthDefects bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryEmotionalProblems bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryBehaviorProblems bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryThyroidProblems bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryCancer bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryMentalRetardation bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryHeartDisease bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryHighBloodPressure bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryAlcoholism bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryDrugAbuse bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryDiabetes bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryAlzheimersDementia bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryStroke bit NOT NULL DEFAULT 0,\r\n" +
            "	MedicalHistoryOther bit NULL,\r\n" +
            "	MedicalHistoryOtherDetail text NULL,\r\n" +
            "	SourcesSymptomPatientSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSymptomPatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSymptomOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSymptomOtherDetail text NULL,\r\n" +
            "	SourcesEmotionalPatientSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesEmotionalPatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesEmotionalOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesEmotionalOtherDetail text NULL,\r\n" +
            "	SourcesFamilyPatientSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesFamilyPatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesFamilyOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesFamilyOtherDetail text NULL,\r\n" +
            "	SourcesMedicalSubstancePatientSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesMedicalSubstancePatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesMedicalSubstanceOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesMedicalSubstanceOtherDetail text NULL,\r\n" +
            "	SourcesDevelopmentalPatientSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesDevelopmentalPatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesDevelopmentalOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesDevelopmentalOtherDetail text NULL,\r\n" +
            "	SourcesSocioEconomicSelfReport bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSocioEconomicPatientsParentGuardian bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSocioEconomicOther bit NOT NULL DEFAULT 0,\r\n" +
            "	SourcesSocioEconomicOtherDetail text NULL,\r\n" +
            "	SourcesDataSource int NULL\r\n" +
            ") "
            ;
         // Each CREATE runs before its constraints, and sql is reassigned before every statement,
         // so a failure leaves sql naming that exact statement for the caller's message.
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialHistory ADD CONSTRAINT PK_BiopsychosocialHistory PRIMARY KEY CLUSTERED (BiopsychosocialHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         // EpisodeID must refer to an existing Episode row.
         sql = "ALTER TABLE " + prefix + "BiopsychosocialHistory ADD CONSTRAINT\tFK_BiopsychosocialHistory_Episode FOREIGN KEY\t(\tEpisodeID) REFERENCES " +
               prefix + "Episode (EpisodeID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Keyed to Episode directly, not to BiopsychosocialHistory. NoInfancyProblems is already
         // here, while NoEmotionalProblems is not and is added by the 2012.02.06.0 step.
         sql = "CREATE TABLE " + prefix + "BiopsychosocialDevelopmentalHistory (\r\n" +
         "	BiopsychosocialDevelopmentalHistoryID int IDENTITY(1,1) NOT NULL,\r\n" +
         "	EpisodeID int NOT NULL,\r\n" +
         "	PregnancyProblemNone bit NOT NULL DEFAULT 0,\r\n" +
         "	HighBloodPressure bit NOT NULL DEFAULT 0,\r\n" +
         "	KidneyInfection bit NOT NULL DEFAULT 0,\r\n" +
         "	GermanMeasles bit NOT NULL DEFAULT 0,\r\n" +
         "	EmotionalStress bit NOT NULL DEFAULT 0,\r\n" +
         "	Bleeding bit NOT NULL DEFAULT 0,\r\n" +
         "	Alcohol bit NOT NULL DEFAULT 0,\r\n" +
         "	Drug bit NOT NULL DEFAULT 0,\r\n" +
         "	Cigarette bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherPregnancyProblem bit NOT NULL DEFAULT 0,\r\n" +
         "  OtherPregnancyProblemDetail varchar(50) NULL,\r\n" +
         "	NormalDelivery bit NOT NULL DEFAULT 0,\r\n" +
         "	DifficultDelivery bit NOT NULL DEFAULT 0,\r\n" +
         "	CesareanDelivery bit NOT NULL DEFAULT 0,\r\n" +
         "	Complications bit NOT NULL DEFAULT 0,\r\n" +
         "	ComplicationsDetail text NULL,\r\n" +
         "	BirthWeightLbs varchar(50) NULL,\r\n" +
         "	BirthWeightOz varchar(50) NULL,\r\n" +
         "  NoInfancyProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	FeedingProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	SleepProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	ToiletTrainingProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	Chickenpox bit NOT NULL DEFAULT 0,\r\n" +
         "	ChickenpoxAge varchar(50) NULL,\r\n" +
         "	GermanMeaslesChildhood bit NOT NULL DEFAULT 0,\r\n" +
         "	GermanMeaslesAgeChildhood varchar(50) NULL,\r\n" +
         "	RedMeasles bit NOT NULL DEFAULT 0,\r\n" +
         "	RedMeaslesAge varchar(50) NULL,\r\n" +
         "	RheumaticFever bit NOT NULL DEFAULT 0,\r\n" +
         "	RheumaticFeverAge varchar(50) NULL,\r\n" +
         "	WhoopingCough bit NOT NULL DEFAULT 0,\r\n" +
         "	WhoopingCoughAge varchar(50) NULL,\r\n" +
         "	ScarletFever bit NOT NULL DEFAULT 0,\r\n" +
         "	ScarletFeverAge varchar(50) NULL,\r\n" +
         "	Autism bit NOT NULL DEFAULT 0,\r\n" +
         "	EarInfections bit NOT NULL DEFAULT 0,\r\n" +
         "	Allergies bit NOT NULL DEFAULT 0,\r\n" +
         "	AllergiesDetail text NULL,\r\n" +
         "	SignificantInjuries bit NOT NULL DEFAULT 0,\r\n" +
         "	SignificantInjuriesDetail text NULL,\r\n" +
         "	ChronicHealthProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	ChronicHealthProblemsDetail text NULL,\r\n" +
         "	LeadPoisoning bit NOT NULL DEFAULT 0,\r\n" +
         "	LeadPoisoningAge varchar(50) NULL,\r\n" +
         "	Mumps bit NOT NULL DEFAULT 0,\r\n" +
         "	MumpsAge varchar(50) NULL,\r\n" +
         "	Diphtheria bit NOT NULL DEFAULT 0,\r\n" +
         "	DiphtheriaAge varchar(50) NULL,\r\n" +
         "	Poliomyelitis bit NOT NULL DEFAULT 0,\r\n" +
         "	PoliomyelitisAge varchar(50) NULL,\r\n" +
         "	Pneumonia bit NOT NULL DEFAULT 0,\r\n" +
         "	PneumoniaAge varchar(50) NULL,\r\n" +
         "	Tuberculosis bit NOT NULL DEFAULT 0,\r\n" +
         "	TuberculosisAge varchar(50) NULL,\r\n" +
         "	MentalRetardation bit NOT NULL DEFAULT 0,\r\n" +
         "	Asthma bit NOT NULL DEFAULT 0,\r\n" +
         "	Sitting bit NOT NULL DEFAULT 0,\r\n" +
         "	RollingOver bit NOT NULL DEFAULT 0,\r\n" +
         "	Standing bit NOT NULL DEFAULT 0,\r\n" +
         "	Walking bit NOT NULL DEFAULT 0,\r\n" +
         "	FeedingSelf bit NOT NULL DEFAULT 0,\r\n" +
         "	SpeakingWords bit NOT NULL DEFAULT 0,\r\n" +
         "	SpeakingSentences bit NOT NULL DEFAULT 0,\r\n" +
         "	ControllingBladder bit NOT NULL DEFAULT 0,\r\n" +
         "	ControllingBowels bit NOT NULL DEFAULT 0,\r\n" +
         "	SleepingAlone bit NOT NULL DEFAULT 0,\r\n" +
         "	DressingSelf bit NOT NULL DEFAULT 0,\r\n" +
         "	EngagingPeers bit NOT NULL DEFAULT 0,\r\n" +
         "	ToleratingSeparation bit NOT NULL DEFAULT 0,\r\n" +
         "	PlayingCooperatively bit NOT NULL DEFAULT 0,\r\n" +
         "	RidingTricycle bit NOT NULL DEFAULT 0,\r\n" +
         "	RidingBicycle bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherDelayedMilestones bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherDelayedMilestonesDetail text NULL,\r\n" +
         "	DrugUse bit NOT NULL DEFAULT 0,\r\n" +
         "	AlchoholAbuse bit NOT NULL DEFAULT 0,\r\n" +
         "	ChronicLying bit NOT NULL DEFAULT 0,\r\n" +
         "	Stealing bit NOT NULL DEFAULT 0,\r\n" +
         "	ViolentTemper bit NOT NULL DEFAULT 0,\r\n" +
         "	FireSetting bit NOT NULL DEFAULT 0,\r\n" +
         "	Hyperactive bit NOT NULL DEFAULT 0,\r\n" +
         "	AnimalCruelty bit NOT NULL DEFAULT 0,\r\n" +
         "	AssaultsOthers bit NOT NULL DEFAULT 0,\r\n" +
         "	Disobediant bit NOT NULL DEFAULT 0,\r\n" +
         "	RepeatsWordsOfOthers bit NOT NULL DEFAULT 0,\r\n" +
         "	NotTrustworthy bit NOT NULL DEFAULT 0,\r\n" +
         "	HostileAngry bit NOT NULL DEFAULT 0,\r\n" +
         "	Indecisive bit NOT NULL DEFAULT 0,\r\n" +
         "	Immature bit NOT NULL DEFAULT 0,\r\n" +
         "	BizarreBehavior bit NOT NULL DEFAULT 0,\r\n" +
         "	SelfInjuriousThreats bit NOT NULL DEFAULT 0,\r\n" +
         "	FrequentlyTearful bit NOT NULL DEFAULT 0,\r\n" +
         "	FrequentlyDaydreams bit NOT NULL DEFAULT 0,\r\n" +
         "	LackOfAttachment bit NOT NULL DEFAULT 0,\r\n" +
         "	Distrustful bit NOT NULL DEFAULT 0,\r\n" +
         "	ExtremeWorrier bit NOT NULL DEFAULT 0,\r\n" +
         "	SelfInjuriousActs bit NOT NULL DEFAULT 0,\r\n" +
         "	Impulsive bit NOT NULL DEFAULT 0,\r\n" +
         "	EasilyDistracted bit NOT NULL DEFAULT 0,\r\n" +
         "	PoorConcentration bit NOT NULL DEFAULT 0,\r\n" +
         "	OftenSad bit NOT NULL DEFAULT 0,\r\n" +
         "	BreakThings bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherEmotionalProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherEmotionalProblemsDetail text NULL,\r\n" +
         "	NormalSocial bit NOT NULL DEFAULT 0,\r\n" +
         "	IsolatesSelf bit NOT NULL DEFAULT 0,\r\n" +
         "	VeryShy bit NOT NULL DEFAULT 0,\r\n" +
         "	AlienatesSelf bit NOT NULL DEFAULT 0,\r\n" +
         "	InappropriateSexPlay bit NOT NULL DEFAULT 0,\r\n" +
         "	DominatesOthers bit NOT NULL DEFAULT 0,\r\n" +
         "	AssociatesWIthActingOutPeers bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherSocialInteraction bit NOT NULL DEFAULT 0,\r\n" +
         "	OtherSocialInteractionDetail text NULL,\r\n" +
         "	NormalIntelligence bit NOT NULL DEFAULT 0,\r\n" +
         "	HighIntelligence bit NOT NULL DEFAULT 0,\r\n" +
         "	LearningProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	AuthorityConflicts bit NOT NULL DEFAULT 0,\r\n" +
         "	AttentionProblems bit NOT NULL DEFAULT 0,\r\n" +
         "	Underachieving bit NOT NULL DEFAULT 0,\r\n" +
         "	MildRetardation bit NOT NULL DEFAULT 0,\r\n" +
         "	ModerateRetardation bit NOT NULL DEFAULT 0,\r\n" +
         "	SevereRetardation bit NOT NULL DEFAULT 0,\r\n" +
         "	CurrentHighestEducationLevel text NULL,\r\n" +
         "	DescribeOtherProblems text NULL\r\n" +
         ")";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialDevelopmentalHistory ADD CONSTRAINT PK_BiopsychosocialDevelopmentalHistory PRIMARY KEY CLUSTERED (BiopsychosocialDevelopmentalHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // The foreign key to Episode means each developmental history row must refer to an
         // existing episode.
         sql = "ALTER TABLE " + prefix + "BiopsychosocialDevelopmentalHistory ADD CONSTRAINT\tFK_BiopsychosocialDevelopmentalHistory_Episode FOREIGN KEY\t(\tEpisodeID) REFERENCES " + prefix + "Episode (EpisodeID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Also keyed to Episode. Every bit column in this table is NOT NULL DEFAULT 0, and ages,
         // counts and times served are kept as free text.
         sql = "CREATE TABLE " + prefix + @"BiopsychosocialSocioEconomicHistory (
	BiopsychosocialSocioEconomicHistoryID int IDENTITY(1,1) NOT NULL,
	EpisodeID int NOT NULL,
	HousingAdequate bit NOT NULL DEFAULT 0,
	Homeless bit NOT NULL DEFAULT 0,
	HousingOvercrowded bit NOT NULL DEFAULT 0,
	DependentOnOthersHousing bit NOT NULL DEFAULT 0,
	HousingDangerous bit NOT NULL DEFAULT 0,
	LivingCompanionsDysfunctional bit NOT NULL DEFAULT 0,
	SupportiveNetwork bit NOT NULL DEFAULT 0,
	FewFriends bit NOT NULL DEFAULT 0,
	SubstanceUseBasedFriends bit NOT NULL DEFAULT 0,
	NoFriends bit NOT NULL DEFAULT 0,
	DistantFromFamily bit NOT NULL DEFAULT 0,
	Heterosexual bit NOT NULL DEFAULT 0,
	Homosexual bit NOT NULL DEFAULT 0,
	Bisexual bit NOT NULL DEFAULT 0,
	SexuallyActive bit NOT NULL DEFAULT 0,
	SexuallySatisfied bit NOT NULL DEFAULT 0,
	SexuallyDisatisfied bit NOT NULL DEFAULT 0,
	FirstSexExperience bit NOT NULL DEFAULT 0,
	FirstSexExperienceAge varchar(50) NULL,
	FirstPregnancyFatherhood bit NOT NULL DEFAULT 0,
	FirstPregnancyFatherhoodAge varchar(50) NULL,
	Promiscuity bit NOT NULL DEFAULT 0,
	PromiscuityAgeStart varchar(50) NULL,
	PromiscuityAgeEnd varchar(50) NULL,
	UnsafeSex bit NOT NULL DEFAULT 0,
	UnsafeSexAgeStart varchar(50) NULL,
	UnsafeSexAgeEnd varchar(50) NULL,
	SexualAdditionalInformation text NULL,
	EmployedSatisfied bit NOT NULL DEFAULT 0,
	EmployedDissatisfied bit NOT NULL DEFAULT 0,
	Unemployed bit NOT NULL DEFAULT 0,
	CoworkerConflicts bit NOT NULL DEFAULT 0,
	SupervisorConflicts bit NOT NULL DEFAULT 0,
	UnstableWorkHistory bit NOT NULL DEFAULT 0,
	Disabled bit NOT NULL DEFAULT 0,
	DisabledDetail text NULL,
	MilitaryNever bit NOT NULL DEFAULT 0,
	MilitaryNoIncident bit NOT NULL DEFAULT 0,
	MilitaryWithIncident bit NOT NULL DEFAULT 0,
	MilitaryWithIncidentDetail text NULL,
	NoFinancialProblems bit NOT NULL DEFAULT 0,
	LargeIndebtedness bit NOT NULL DEFAULT 0,
	PovertyIncome bit NOT NULL DEFAULT 0,
	ImpulsiveSpending bit NOT NULL DEFAULT 0,
	FiananceConflicts bit NOT NULL DEFAULT 0,
	NoLegalProblems bit NOT NULL DEFAULT 0,
	OnParoleProbation bit NOT NULL DEFAULT 0,
	ArrestNonSubstance bit NOT NULL DEFAULT 0,
	ArrestSubstanceRelated bit NOT NULL DEFAULT 0,
	CourtOrderedTreatment bit NOT NULL DEFAULT 0,
	JailPrison bit NOT NULL DEFAULT 0,
	JailPrisonTimes varchar(50) NULL,
	TotalTimeServed varchar(100) NULL,
	LegalDifficultyDescription text NULL,
	CulturalIdentity text NULL,
	CulturalIssuesToProblem text NULL,
	ActiveInCommunity bit NOT NULL DEFAULT 0,
	FormerlyActiveInCommunity bit NOT NULL DEFAULT 0,
	Hobbies bit NOT NULL DEFAULT 0,
	SpiritualActivities bit NOT NULL DEFAULT 0,
	SpiritualActivitiesDetail text NULL
)"
   ;
            Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialSocioEconomicHistory ADD CONSTRAINT PK_BiopsychosocialSocioEconomicHistory PRIMARY KEY CLUSTERED (BiopsychosocialSocioEconomicHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         sql = "ALTER TABLE " + prefix + "BiopsychosocialSocioEconomicHistory ADD CONSTRAINT\tFK_BiopsychosocialSocioEconomicHistory_Episode FOREIGN KEY\t(\tEpisodeID) REFERENCES " + prefix + "Episode (EpisodeID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Type is the only required text column. Rows hang off BiopsychosocialHistory rather than
         // Episode, so they are reached through a history row.
         sql = @"CREATE TABLE " + prefix + @"BiopsychosocialFamilyMember (
	BiopsychosocialFamilyMemberID int IDENTITY(1,1) NOT NULL,
	BiopsychosocialHistoryID int NOT NULL,
	Type varchar(50) NOT NULL,
	Name varchar(50) NULL,
	Age varchar(50) NULL,
	Sex varchar(50) NULL,
	Relationship varchar(50) NULL
)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialFamilyMember ADD CONSTRAINT PK_BiopsychosocialFamilyMember PRIMARY KEY CLUSTERED (BiopsychosocialFamilyMemberID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialFamilyMember " +
               @" ADD  CONSTRAINT FK_BiopsychosocialFamilyMember_BiopsychosocialHistory 
      FOREIGN KEY(BiopsychosocialHistoryID) REFERENCES " + prefix + "BiopsychosocialHistory (BiopsychosocialHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // [Date] is bracket-quoted, and both Date and Age are stored as free text in varchar(50).
         // Reason is varchar(200) here, the same type the 2012.01.09.0 step re-adds it with.
         sql = "CREATE TABLE " + prefix + @"BiopsychosocialHospitalization (
	BiopsychosocialHospitalizationID int IDENTITY(1,1) NOT NULL,
	BiopsychosocialHistoryID int NOT NULL,
	[Date] varchar(50) NULL,
	Age varchar(50) NULL,
	Reason varchar(200) NULL
)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialHospitalization ADD CONSTRAINT PK_BiopsychosocialHospitalization PRIMARY KEY CLUSTERED (BiopsychosocialHospitalizationID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialHospitalization" +
               @" ADD CONSTRAINT FK_BiopsychosocialHospitalization_BiopsychosocialHistory 
      FOREIGN KEY(BiopsychosocialHistoryID) REFERENCES " + prefix + "BiopsychosocialHistory (BiopsychosocialHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Result is varchar(200) here; the 2012.01.09.0 step drops and re-adds it with the same
         // type, discarding any stored results.
         sql = "CREATE TABLE " + prefix + @"BiopsychosocialLabTest (
	BiopsychosocialLabTestID int IDENTITY(1,1) NOT NULL,
	BiopsychosocialHistoryID int NOT NULL,
	[Date] varchar(50) NULL,
	Result varchar(200) NULL
	)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialLabTest ADD CONSTRAINT PK_BiopsychosocialLabTest PRIMARY KEY CLUSTERED (BiopsychosocialLabTestID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialLabTest" +
               @" ADD CONSTRAINT FK_BiopsychosocialLabTest_BiopsychosocialHistory 
      FOREIGN KEY(BiopsychosocialHistoryID) REFERENCES " + prefix + "BiopsychosocialHistory (BiopsychosocialHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Type is required, and every other descriptive column is nullable varchar(50); this is
         // the fourth table keyed to BiopsychosocialHistory.
         sql = "CREATE TABLE " + prefix + @"BiopsychosocialPriorHistory (
	BiopsychosocialPriorHistoryID int IDENTITY(1,1) NOT NULL,
	BiopsychosocialHistoryID int NOT NULL,
	Type varchar(50) NOT NULL,
	Name varchar(50) NULL,
	City varchar(50) NULL,
	State varchar(50) NULL,
	Phone varchar(50) NULL,
	Diagnosis varchar(50) NULL,
	InterventionModality varchar(50) NULL,
	WasBeneficial varchar(50) NULL
	)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialPriorHistory ADD CONSTRAINT PK_BiopsychosocialPriorHistory PRIMARY KEY CLUSTERED (BiopsychosocialPriorHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialPriorHistory" +
               @" ADD CONSTRAINT FK_BiopsychosocialPriorHistory_BiopsychosocialHistory 
      FOREIGN KEY(BiopsychosocialHistoryID) REFERENCES " + prefix + "BiopsychosocialHistory (BiopsychosocialHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
      }

      /// <summary>
      /// Drops the old substance-use columns if present and creates
      /// BiopsychosocialSubstanceUseHistory, keyed to Episode. sql is passed by ref for the
      /// caller's error message.
      /// </summary>
      private static void UpdateBiopsychosocialHistory(string prefix, ref string sql)
      {
         // SubstanceUseFather marks the old substance-use columns on BiopsychosocialHistory. They
         // are dropped only if present, and their data moves nowhere. The new table below starts
         // empty.
         if (FieldExists("BiopsychosocialHistory", "SubstanceUseFather") == true)
         {
            // Only SubstanceUseFather is probed, and one ALTER drops every listed column, so
            // either all of them exist or the statement fails as a whole.
            sql = "ALTER TABLE " + prefix + "BiopsychosocialHistory \r\nDROP COLUMN SubstanceUseFather, SubstanceUseMother, SubstanceUseGrandparent, SubstanceUseSibling, SubstanceUseStepparent, SubstanceUseUncleAunt,\r\n" +
               "SubstanceUseSpouse, SubstanceUseChildren, SubstanceUseOtherFamily, SubstanceUseOtherFamilyDetail, SubstanceUseNoHistory, SubstanceUseActiveAbuse, \r\n" +
               "SubstanceUseEarlyFullRemission, SubstanceUseEarlyPartialRemission, SubstanceUseSustainedFullRemission, SubstanceUseSustainedPartialRemission, \r\n" +
               "SubstanceUseOutpatientAge, SubstanceUseOutpatient, SubstanceUseInpatient, SubstanceUseInpatientAge, SubstanceUse12Step, SubstanceUse12StepAge, \r\n" +
               "SubstanceUseStoppedSelf, SubstanceUseStoppedSelfAge, SubstanceUseOtherTreatment, SubstanceUseOtherTreatmentAge, SubstanceUseOtherTreatmentDetail, \r\n" +
               "SubstanceUseAlcohol, SubstanceUseAmphetamines, SubstanceUseBarbiturates, SubstanceUseCaffeine, SubstanceUseCocain, SubstanceUseCrackCocain, \r\n" +
               "SubstanceUseHallucinogens, SubstanceUseInhalants, SubstanceUseMarijuana, SubstanceUseNicotine, SubstanceUsePCP, SubstanceUsePrescription, \r\n" +
               "SubstanceUsePrescriptionDetail, SubstanceUseOtherSubstance, SubstanceUseOtherSubstanceDetail, SubstanceUseHangovers, SubstanceUseSeizures, \r\n" +
               "SubstanceUseBlackouts, SubstanceUseOverdose, SubstanceUseWithdrawal, SubstanceUseMedical, SubstanceUseTolerance, SubstanceUseLossOfControl, \r\n" +
               "SubstanceUseSleepDisturbance, SubstanceUseAssults, SubstanceUseSuicideImpulse, SubstanceUseRelationshipConflicts, SubstanceUseBinges, SubstanceUseJobLoss, \r\n" +
               "SubstanceUseArrests, SubstanceUseOtherConsequence, SubstanceUseOtherConsequenceDetail";
            Common.CurrentDataProvider.ExecuteCommand(sql);
         }
         // Most column names drop the SubstanceUse prefix except the family flags; for example
         // SubstanceUseAlcohol becomes Alcohol and SubstanceUse12Step becomes TwelveStep.
         // SuicideAttempts and the Opioids columns are not here and are added by later steps.
         sql = "CREATE TABLE " + prefix + @"BiopsychosocialSubstanceUseHistory (
	BiopsychosocialSubstanceUseHistoryID int IDENTITY(1,1) NOT NULL,
	EpisodeID int NOT NULL,
	SubstanceUseFather bit NOT NULL DEFAULT 0,
	SubstanceUseMother bit NOT NULL DEFAULT 0,
	SubstanceUseGrandparent bit NOT NULL DEFAULT 0,
	SubstanceUseSibling bit NOT NULL DEFAULT 0,
	SubstanceUseStepparent bit NOT NULL DEFAULT 0,
	SubstanceUseUncleAunt bit NOT NULL DEFAULT 0,
	SubstanceUseSpouse bit NOT NULL DEFAULT 0,
	SubstanceUseChildren bit NOT NULL DEFAULT 0,
	SubstanceUseOtherFamily bit NOT NULL DEFAULT 0,
	SubstanceUseOtherFamilyDetail text NULL,
	NoHistory bit NOT NULL DEFAULT 0,
	ActiveAbuse bit NOT NULL DEFAULT 0,
	EarlyFullRemission bit NOT NULL DEFAULT 0,
	EarlyPartialRemission bit NOT NULL DEFAULT 0,
	SustainedFullRemission bit NOT NULL DEFAULT 0,
	SustainedPartialRemission bit NOT NULL DEFAULT 0,
	OutpatientAge varchar(50) NULL,
	Outpatient bit NOT NULL DEFAULT 0,
	Inpatient bit NOT NULL DEFAULT 0,
	InpatientAge varchar(50) NULL,
	TwelveStep bit NOT NULL DEFAULT 0,
	TwelveStepAge varchar(50) NULL,
	StoppedSelf bit NOT NULL DEFAULT 0,
	StoppedSelfAge varchar(50) NULL,
	OtherTreatment bit NOT NULL DEFAULT 0,
	OtherTreatmentAge varchar(50) NULL,
	OtherTreatmentDetail text NULL,
	Hangovers bit NOT NULL DEFAULT 0,
	Seizures bit NOT NULL DEFAULT 0,
	Blackouts bit NOT NULL DEFAULT 0,
	Overdose bit NOT NULL DEFAULT 0,
	Withdrawal bit NOT NULL DEFAULT 0,
	Medical bit NOT NULL DEFAULT 0,
	Tolerance bit NOT NULL DEFAULT 0,
	LossOfControl bit NOT NULL DEFAULT 0,
	SleepDisturbance bit NOT NULL DEFAULT 0,
	Assults bit NOT NULL DEFAULT 0,
	SuicideImpulse bit NOT NULL DEFAULT 0,
	RelationshipConflicts bit NOT NULL DEFAULT 0,
	Binges bit NOT NULL DEFAULT 0,
	JobLoss bit NOT NULL DEFAULT 0,
	Arrests bit NOT NULL DEFAULT 0,
	OtherConsequence bit NOT NULL DEFAULT 0,
	OtherConsequenceDetail text NULL,
	Alcohol bit NOT NULL DEFAULT 0,
	AlcoholFirstUseAge varchar(50) NULL,
	AlcoholLastUseAge varchar(50) NULL,
	AlcoholCurrentUse bit NOT NULL DEFAULT 0,
	AlcoholFrequency varchar(50) NULL,
	AlcoholAmount varchar(50) NULL,
	Amphetamines bit NOT NULL DEFAULT 0,
	AmphetaminesSpeedFirstUseAge varchar(50) NULL,
	AmphetaminesSpeedLastUseAge varchar(50) NULL,
	AmphetaminesSpeedCurrentUse bit NOT NULL DEFAULT 0,
	AmphetaminesSpeedFrequency varchar(50) NULL,
	AmphetaminesSpeedAmount varchar(50) NULL,
	Barbiturates bit NOT NULL DEFAULT 0,
	BarbituratesOwnersFirstUseAge varchar(50) NULL,
	BarbituratesOwnersLastUseAge varchar(50) NULL,
	BarbituratesOwnersCurrentUse bit NOT NULL DEFAULT 0,
	BarbituratesOwnersFrequency varchar(50) NULL,
	BarbituratesOwnersAmount varchar(50) NULL,
	Cocaine bit NOT NULL DEFAULT 0,
	CocaineFirstUseAge varchar(50) NULL,
	CocaineLastUseAge varchar(50) NULL,
	CocaineCurrentUse bit NOT NULL DEFAULT 0,
	CocaineFrequency varchar(50) NULL,
	CocaineAmount varchar(50) NULL,
	CrackCocaine bit NOT NULL DEFAULT 0,
	CrackCocaineFirstUseAge varchar(50) NULL,
	CrackCocaineLastUseAge varchar(50) NULL,
	CrackCocaineCurrentUse bit NOT NULL DEFAULT 0,
	CrackCocaineFrequency varchar(50) NULL,
	CrackCocaineAmount varchar(50) NULL,
	Hallucinogens bit NOT NULL DEFAULT 0,
	HallucinogensFirstUseAge varchar(50) NULL,
	HallucinogensLastUseAge varchar(50) NULL,
	HallucinogensCurrentUse bit NOT NULL DEFAULT 0,
	HallucinogensFrequency varchar(50) NULL,
	HallucinogensAmount varchar(50) NULL,
	Inhalants bit NOT NULL DEFAULT 0,
	InhalantsFirstUseAge varchar(50) NULL,
	InhalantsLastUseAge varchar(50) NULL,
	InhalantsCurrentUse bit NOT NULL DEFAULT 0,
	InhalantsFrequency varchar(50) NULL,
	InhalantsAmount varchar(50) NULL,
	Marijuana bit NOT NULL DEFAULT 0,
	MarijuanaHashishFirstUseAge varchar(50) NULL,
	MarijuanaHashishLastUseAge varchar(50) NULL,
	MarijuanaHashishCurrentUse bit NOT NULL DEFAULT 0,
	MarijuanaHashishFrequency varchar(50) NULL,
	MarijuanaHashishAmount varchar(50) NULL,
	PCP bit NOT NULL DEFAULT 0,
	PCPFirstUseAge varchar(50) NULL,
	PCPLastUseAge varchar(50) NULL,
	PCPCurrentUse bit NOT NULL DEFAULT 0,
	PCPFrequency varchar(50) NULL,
	PCPAmount varchar(50) NULL,
	Prescription bit NOT NULL DEFAULT 0,
	PrescriptionDetail text NULL,
	PrescriptionFirstUseAge varchar(50) NULL,
	PrescriptionLastUseAge varchar(50) NULL,
	PrescriptionCurrentUse bit NOT NULL DEFAULT 0,
	PrescriptionFrequency varchar(50) NULL,
	PrescriptionAmount varchar(50) NULL,
	PrescriptionDescription varchar(100) NULL,
	OtherSubstance bit NOT NULL DEFAULT 0,
	OtherSubstanceDetail text NULL,
	OtherFirstUseAge varchar(50) NULL,
	OtherLastUseAge varchar(50) NULL,
	OtherDescription varchar(100) NULL,
	OtherCurrentUse bit NOT NULL DEFAULT 0,
	OtherFrequency varchar(50) NULL,
	OtherAmount varchar(50) NULL
)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
         sql = "ALTER TABLE " + prefix + "BiopsychosocialSubstanceUseHistory ADD CONSTRAINT PK_BiopsychosocialSubstanceUseHistory PRIMARY KEY CLUSTERED (BiopsychosocialSubstanceUseHistoryID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);

         // Each substance use history row must refer to an existing Episode row through this
         // foreign key.
         sql = "ALTER TABLE " + prefix + "BiopsychosocialSubstanceUseHistory ADD CONSTRAINT\tFK_BiopsychosocialSubstanceUseHistory_Episode FOREIGN KEY\t(\tEpisodeID) REFERENCES " + prefix + "Episode (EpisodeID)";
         Common.CurrentDataProvider.ExecuteCommand(sql);
      }

      #region private sql maintenance routines

      /// <summary>
      /// Tests for the existence of a provided field
      /// </summary>
      /// <param name="tableName">The table that should be tested</param>
      /// <param name="fieldName">The field that should be tested</param>
      /// <returns>True if the field exists, false otherwise</returns>
      public static bool FieldExists(string tableName, string fieldName)
      {
         try
         {
            // Any failure, not only a missing column, is read as "does not exist", so a lost
            // connection returns false as well. A closing bracket in a name is doubled so the
            // bracket quoting holds.
            DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
                  "SELECT TOP 1 [" + fieldName.Replace("]", "]]") + "] FROM [" + tableName.Replace("]", "]]") + "]");
            // Only whether the query ran matters, not any row it returns, so an empty table still
            // reports its columns as existing. The reader is closed and disposed at once.
            reader.Close();
            reader.Dispose();
         }
         catch
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Tests for the existence of a provided table
      /// </summary>
      /// <param name="tableName">The table that should be tested</param>
      /// <returns>True if the table exists, false otherwise</returns>
      private static bool TableExists(string tableName)
      {
         try
         {
            // Any failure is read as "does not exist". An empty table still counts as existing,
            // because the query succeeds with no rows.
            DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,
               "SELECT TOP 1 * FROM [" + tableName.Replace("]", "]]") + "]");
            // No column is named, so any name that can be selected from returns true, a view of
            // that name included.
            reader.Close();
            reader.Dispose();
         }
         catch
         {
            return false;
         }
         return true;
      }
      #endregion
   }
}
#pragma warning restore 1591
