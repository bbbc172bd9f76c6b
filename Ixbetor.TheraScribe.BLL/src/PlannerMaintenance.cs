/*
 * Imports planner libraries from a Jet database file into the database behind
 * Common.CurrentDataProvider. It also lists, deletes, creates and copies the treatment, homework
 * and progress-note planners stored there. ImportFile points the inherited _sourceProvider at the
 * file and picks an import routine by which marker table exists. Treatment planners are keyed by
 * GroupID across ProblemGroup and its detail tables, and homework planners by PlannerNumber. A
 * progress-note planner needs its treatment planner's GroupID in place, so that planner is
 * imported first and cannot be deleted while presentation rows remain. Custom planners take
 * GroupIDs from 5000 up and can be filled by copying another planner's rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;

using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL.Properties;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// _sourceProvider, TableExists and CopyTable come from DataCopier. ImportFile must assign
    /// _sourceProvider before any of the private import routines runs, because they read the
    /// library file through it.
    /// </summary>
    public class PlannerMaintenance : DataCopier
    {
        /// <summary>
        /// Returns a display name such as "X Treatment Planner" from whichever import succeeds. Any
        /// exception from the import, including the "already imported" ones, propagates to the
        /// caller unchanged.
        /// </summary>
        public string ImportFile(string fileName)
        {
            // The path is placed directly into a Jet 4.0 OLE DB connection string, so it must name
            // a database that provider can open.
            string accessString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Persist Security Info=False";
            _sourceProvider = new AccessDataProvider(accessString);

            // Marker tables are tested in this order, so a file holding ProbGrp is imported as a
            // treatment planner even if it also contains InterventionNote or HomeworkProblem. The
            // treatment import copies HomeworkProblem itself when that table is present.
            if (TableExists("ProbGrp"))
            {
                return ImportTreatmentPlanner();
            }

            if (TableExists("InterventionNote"))
            {
                return ImportProgressNotePlanner();
            }

            if (TableExists("HomeworkProblem"))
            {
                return ImportHomeworkPlanner();
            }

            // Reached only when none of the three marker tables is found in the file.
            throw new ApplicationException("An Invalid Planner Library file was selected.  Select a valid file.");
        }

        public DataTable GetTreatmentPlanners()
        {
            // Returns the first table of the result: one row per treatment planner with GroupID
            // and Description, sorted by Description.
            DataSet data = Common.CurrentDataProvider.ExecuteDataSet("SELECT GroupID, Description FROM ProblemGroup ORDER BY Description");
            return data.Tables[0];
        }

        public DataTable GetHomeworkPlanners()
        {
            // Homework planners are Planner rows of Type 'hmw', identified by PlannerNumber, which
            // is the key DeleteHomeworkPlanner expects.
            DataSet data = Common.CurrentDataProvider.ExecuteDataSet("SELECT PlannerNumber, Description FROM Planner WHERE Type = 'hmw' ORDER BY Description");
            return data.Tables[0];
        }

        public DataTable GetProgressNotePlanners()
        {
            // Progress-note planners are Planner rows of Type 'prn' but are listed by GroupID,
            // matching the key DeleteProgressNotePlanner takes.
            DataSet data = Common.CurrentDataProvider.ExecuteDataSet("SELECT GroupID, Description FROM Planner WHERE Type = 'prn' ORDER BY Description");
            return data.Tables[0];
        }

        public void DeleteTreatmentPlanner(short groupID)
        {
            // Only the existence of a PresentationGroup row for this group matters. The reader is
            // closed and disposed before any delete runs.
            IDataReader rd = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT GroupID FROM PresentationGroup WHERE GroupID = " + groupID.ToString());
            bool hasProgressNotePlanner = rd.Read();
            rd.Close();
            rd.Dispose();

            if (hasProgressNotePlanner)
            {
                throw new ApplicationException("Cannot delete this Treatment Planner because it has a Progress Note planner loaded with it.  Delete that first.");
            }

            string whereClause = " WHERE GroupID = " + groupID.ToString();
            // Every row carrying this GroupID is removed inside one transaction, detail tables
            // first and ProblemGroup last. PresentationGroup rows never reach this point because
            // the check above throws when any exist.
            Common.CurrentDataProvider.BeginTransaction();
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM BehavioralDefinition" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Goal" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM ObjectiveIntervention" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Intervention" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Objective" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Diagnosis" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Problem" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM ProblemGroup" + whereClause);
            Common.CurrentDataProvider.CommitTransaction();
        }

        public void DeleteProblem(short groupID, short problemID)
        {
            // One problem is identified by GroupID and ProblemNumber together. Its rows are
            // removed from the progress-note tables (PresentationNote, PresentationGroup,
            // InterventionNote) and from the treatment detail tables inside one transaction.
            string whereClause = " WHERE GroupID = " + groupID.ToString() + " AND ProblemNumber = " + problemID.ToString();
            Common.CurrentDataProvider.BeginTransaction();
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PresentationNote" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PresentationGroup" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM InterventionNote" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM BehavioralDefinition" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Goal" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM ObjectiveIntervention" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Intervention" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Objective" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Diagnosis" + whereClause);
            Common.CurrentDataProvider.CommitTransaction();
        }

        public void DeleteHomeworkPlanner(short plannerNumber)
        {
            Common.CurrentDataProvider.BeginTransaction();
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Homework WHERE PlannerNumber = " + plannerNumber.ToString());
            // Homework rows go first, then the Planner row. The Type 'hmw' condition leaves a
            // progress-note Planner row with the same number in place.
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Planner WHERE Type = 'hmw' AND PlannerNumber = " + plannerNumber.ToString());
            Common.CurrentDataProvider.CommitTransaction();
        }

        /// <summary>
        /// Removes only the progress-note layer for this group; the treatment planner rows with the
        /// same GroupID stay. Afterwards DeleteTreatmentPlanner for that group no longer finds
        /// PresentationGroup rows and can proceed.
        /// </summary>
        public void DeleteProgressNotePlanner(short groupID)
        {
            string whereClause = " WHERE GroupID = " + groupID.ToString();
            Common.CurrentDataProvider.BeginTransaction();
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PresentationNote" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PresentationGroup" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM InterventionNote" + whereClause);
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM Planner" + whereClause + " AND Type = 'prn'");
            Common.CurrentDataProvider.CommitTransaction();
        }

        private string ImportTreatmentPlanner()
        {
            // Every table adapter below is bound to this one destination connection. The
            // ObjectiveIntervention command further down runs on it too.
            var dest = Common.CurrentDataProvider.GetConnection();

            ProblemGroupTableAdapter problemGroupAdapter = new ProblemGroupTableAdapter();
            problemGroupAdapter.Connection = dest;

            // First, look for the planner in the destination
            IDataReader rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT nGroupID, sDesc FROM ProbGrp");
            // After the loop this holds the last ProbGrp row's ID, or -1 when ProbGrp is empty.
            // The short-intervention lookup further down tests only this value.
            short groupID = -1;
            string groupDescriptions = null;
            // Groups inserted by this import, kept so the catch block can remove them again if a
            // later step fails.
            List<short> groupIDs = new List<short>();

            try
            {
                // Each group in the file is checked against the destination before it is inserted,
                // and a group that already exists stops the import. Its ID has not yet been added
                // to groupIDs, so the cleanup leaves the existing planner alone.
                while (rd.Read())
                {
                    groupID = rd.GetInt16(0);
                    if (problemGroupAdapter.GetByGroupID(groupID).Rows.Count != 0)
                    {
                        throw new ApplicationException("This library has already been imported.");
                    }

                    // Builds the returned name: groups "A" then "B" give "A and B", and the method
                    // returns "A and B Treatment Planner".
                    if (groupDescriptions == null)
                    {
                        groupDescriptions = rd.GetString(1);
                    }
                    else
                    {
                        groupDescriptions = groupDescriptions + " and " + rd.GetString(1);
                    }

                    // Added before Insert so that a group whose insert fails is still included in
                    // the cleanup.
                    groupIDs.Add(groupID);

                    problemGroupAdapter.Insert(groupID, rd.GetString(1));
                }
                rd.Close();

                // If the source numbers problems from 0, every later query reads lProblemID + 1
                // instead. Source problems 0, 1, 2 thus become ProblemNumber 1, 2, 3 in the
                // destination; a minimum above 0 keeps the numbers as they are.
                int minProblemID = Convert.ToInt32(_sourceProvider.ExecuteScalar("SELECT Min(lProblemID) FROM Problem"));

                string problemIDExpr;

                if (minProblemID == 0)
                {
                    problemIDExpr = "Problem.lProblemID + 1 AS lProblemID";
                }
                else
                {
                    problemIDExpr = "Problem.lProblemID";
                }

                ProblemTableAdapter problemAdapter = new ProblemTableAdapter();
                problemAdapter.Connection = dest;

                // The same problemIDExpr is used in each query below, so detail rows joined
                // through Problem get the same shifted number as their Problem row.
                // Convert.ToInt16 narrows the Int32 source ID and throws OverflowException above
                // 32767, which ends the import through the catch block.
                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT nGroupID, " + problemIDExpr + ", sDesc FROM Problem");
                while (rd.Read())
                {
                    problemAdapter.Insert(rd.GetInt16(0), Convert.ToInt16(rd.GetInt32(1)), rd.GetString(2), false);
                }
                rd.Close();

                // Copy from table Def to BehavioralDefinition
                BehavioralDefinitionTableAdapter beAdapter = new BehavioralDefinitionTableAdapter();
                beAdapter.Connection = dest;

                // Detail tables carry only lProblemID, so each is joined to Problem to recover the
                // group ID and the problem number in its destination form.
                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT Problem.nGroupID, " + problemIDExpr + ", Def.nOrder, Def.MDesc FROM Def INNER JOIN Problem ON Def.lProblemID = Problem.lProblemID");
                while (rd.Read())
                {
                    beAdapter.Insert(rd.GetInt16(0), Convert.ToInt16(rd.GetInt32(1)), rd.GetInt16(2), rd.GetString(3), false);
                }
                rd.Close();

                // Copy from table Goal to Goal
                GoalTableAdapter goalAdapter = new GoalTableAdapter();
                goalAdapter.Connection = dest;

                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT Problem.nGroupID, " + problemIDExpr + ", Goal.nOrder, Goal.sDesc FROM Problem INNER JOIN Goal ON Problem.lProblemID = Goal.lProblemID");
                while (rd.Read())
                {
                    goalAdapter.Insert(rd.GetInt16(0), Convert.ToInt16(rd.GetInt32(1)), rd.GetInt16(2), rd.GetString(3), false);
                }
                rd.Close();

                var ds = new DataSet();

                string xml = Resource.ShortInterventions;

                // The ShortInterventions resource is XML read into a DataSet. Its first table
                // supplies short descriptions keyed by GroupID, ProblemNumber and
                // InterventionNumber.
                ds.ReadXml(new StringReader(xml));

                // Only the last group read from ProbGrp is tested. When the resource has no rows
                // for it, the per-row lookup below is skipped for every intervention.
                bool hasShort = ds.Tables[0].Select("GroupID = " + groupID.ToString()).Length != 0;

                // Copy from table Int to Intervention
                InterventionTableAdapter inAdapter = new InterventionTableAdapter();
                inAdapter.Connection = dest;

                // Interventions are copied before objectives because the ObjectiveIntervention
                // insert further down selects from the destination Intervention table.
                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT Problem.nGroupID, " + problemIDExpr + ", Int.nOrder, Int.MDesc FROM [Int] INNER JOIN Problem ON Int.lProblemID = Problem.lProblemID");
                bool first = true;
                while (rd.Read())
                {
                    short tGroupID = rd.GetInt16(0);
                    short tProblemID = Convert.ToInt16(rd.GetInt32(1));
                    short tInterventionID = rd.GetInt16(2);

                    // For this one group, problem and intervention number, only the first source
                    // row is inserted and any later row with the same key is skipped. Rows with
                    // other keys are not affected by the first flag.
                    if (tGroupID == 110 && tProblemID == 10 && tInterventionID == 25)
                    {
                        if (!first)
                        {
                            continue;
                        }
                        first = false;
                    }

                    string shortDescription = null;

                    if (hasShort)
                    {
                        // The first matching resource row wins; without a match the short
                        // description stays null.
                        var rows = ds.Tables[0].Select("GroupID = " + tGroupID.ToString() + " AND ProblemNumber = " + tProblemID.ToString() + " AND InterventionNumber = " + tInterventionID.ToString());
                        if (rows.Length != 0)
                        {
                            shortDescription = rows[0]["ShortDescription"].ToString();
                        }
                    }

                    string description = rd.GetString(3);
                    // The [eb] marker is stripped from the text and turned into the isEB flag
                    // passed to the insert. For example, "Use role play [eb]" is stored as "Use
                    // role play" with isEB true.
                    bool isEB = description.Contains("[eb]");
                    if (isEB)
                    {
                        description = description.Replace("[eb]", "").Trim();
                    }

                    inAdapter.Insert(tGroupID, tProblemID, tInterventionID, description, shortDescription, false, isEB);
                }
                rd.Close();

                // Copy from table Obj to Objective
                ObjectiveTableAdapter objAdapter = new ObjectiveTableAdapter();
                objAdapter.Connection = dest;

                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT Problem.nGroupID, " + problemIDExpr + ", Obj.nOrder, Obj.sDesc FROM Obj INNER JOIN Problem ON Obj.lProblemID = Problem.lProblemID");
                while (rd.Read())
                {
                    string description = rd.GetString(3);
                    // Objective text may end with a parenthesised list of intervention numbers,
                    // and the last '(' marks where it starts. The list and the character just
                    // before it are cut from the description, so "Identify triggers (3, 7)" gives
                    // the description "Identify triggers".
                    int pos = description.LastIndexOf('(');
                    string intNumbers = null;
                    bool isEB = false;
                    if (pos != -1)
                    {
                        intNumbers = description.Substring(pos);
                        description = description.Substring(0, pos - 1).Trim();
                        isEB = description.Contains("[eb]");
                        if (isEB)
                        {
                            description = description.Replace("[eb]", "").Trim();
                        }

                        // The list is normalised to end in ')'. "(3, 7)." loses the period, "(3,
                        // 7,)" becomes "(3, 7)", and "(3, 7" gets a closing parenthesis.
                        if (intNumbers.EndsWith("."))
                        {
                            intNumbers = intNumbers.Substring(0, intNumbers.Length - 1);
                        }
                        else if (intNumbers.EndsWith(",)"))
                        {
                            intNumbers = intNumbers.Substring(0, intNumbers.Length - 2) + ")";
                        }
                        else if (!intNumbers.EndsWith(")"))
                        {
                            intNumbers += ")";
                        }

                        List<string> numbers = new List<string>();
                        // Each comma-separated part that parses as a short is kept and the rest
                        // are dropped, so "(3, x, 12)" becomes "(3, 12)". When nothing parses, the
                        // list becomes null and no links are written.
                        foreach (string part in intNumbers.Trim('(', ')').Split(','))
                        {
                            short number;
                            if (short.TryParse(part.Trim(), out number))
                            {
                                numbers.Add(number.ToString());
                            }
                        }
                        intNumbers = numbers.Count != 0 ? "(" + string.Join(", ", numbers) + ")" : null;
                    }

                    short tGroupID = rd.GetInt16(0);
                    short tProblemID = Convert.ToInt16(rd.GetInt32(1));
                    short tObjectiveID = rd.GetInt16(2);

                    objAdapter.Insert(tGroupID, tProblemID, tObjectiveID, description, false, isEB);

                    // The IN list holds only numbers reformatted from parsed shorts. It links the
                    // objective to each intervention of the same group and problem whose number
                    // appears; a number with no such intervention adds no row.
                    if (intNumbers != null)
                    {
                        string sql2 =
@"INSERT INTO ObjectiveIntervention (GroupID, ProblemNumber, ObjectiveNumber, InterventionNumber)
          SELECT GroupID, ProblemNumber, @ObjectiveNumber AS Expr1, InterventionNumber
          FROM         Intervention
          WHERE     (GroupID = @GroupID) AND (ProblemNumber = @ProblemNumber) AND InterventionNumber IN " + intNumbers;

                        // This command comes from the provider factory and runs directly on the
                        // destination connection rather than through a table adapter.
                        var cmd = Common.CurrentDataProvider.Factory.CreateCommand();
                        cmd.Connection = dest;
                        cmd.CommandText = sql2;
                        cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@ObjectiveNumber", tObjectiveID));
                        cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", tGroupID));
                        cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@ProblemNumber", tProblemID));
                        cmd.ExecuteNonQuery();
                    }
                }
                rd.Close();

                // Copy from table Diag to Diagnosis
                DiagnosisTableAdapter diagAdapter = new DiagnosisTableAdapter();
                diagAdapter.Connection = dest;

                // Diag.nOrder is selected twice, so the same source value fills both the fourth
                // and the fifth insert argument.
                rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT Problem.nGroupID, " + problemIDExpr + ", Diag.nDiagnosisType, Diag.nOrder, Diag.nOrder, Diag.sDesc, Diag.sLegalCode FROM Diag INNER JOIN Problem ON Diag.lProblemID = Problem.lProblemID");
                while (rd.Read())
                {
                    diagAdapter.Insert(rd.GetInt16(0), Convert.ToInt16(rd.GetInt32(1)), rd.GetInt16(2), rd.GetInt16(3), rd.GetInt16(4), rd.GetString(5), rd.GetString(6), false);
                }
                rd.Close();

                // Copy from table HomeworkProblem to HomeworkProblem
                if (TableExists("HomeworkProblem"))
                {
                    // The source may also hold HomeworkProblem links. Each row is inserted on its
                    // own, and a row whose insert fails is skipped silently, so this step never
                    // ends the import.
                    HomeworkProblemTableAdapter hwAdapter = new HomeworkProblemTableAdapter();
                    hwAdapter.Connection = dest;

                    rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT GroupID, HomeworkNumber, ProblemNumber, PlannerNumber, IsPrimaryProblem FROM HomeworkProblem");
                    while (rd.Read())
                    {
                        try
                        {
                            // ProblemNumber arrives as text in this table and is converted with
                            // Convert.ToInt16.
                            hwAdapter.Insert(rd.GetInt16(0), Convert.ToInt16(rd.GetInt32(1)), Convert.ToInt16(rd.GetString(2)), rd.GetInt16(3), rd.GetBoolean(4));
                        }
                        catch { }
                    }
                    rd.Close();
                }
                rd.Dispose();
            }
            catch
            {
                // On any failure, every group inserted so far is deleted through
                // DeleteTreatmentPlanner, which also clears its detail rows. Errors during that
                // cleanup are swallowed so the caller sees the original exception.
                try
                {
                    foreach (short gid in groupIDs)
                    {
                        DeleteTreatmentPlanner(gid);
                    }
                }
                catch { }

                throw;
            }

            // When ProbGrp is empty, groupDescriptions is still null and the result is just "
            // Treatment Planner".
            return groupDescriptions + " Treatment Planner";
        }

        private string ImportHomeworkPlanner()
        {
            IDataReader rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT GroupID, Description, PlannerNumber, GroupDescription FROM Planner");
            // Only the first Planner row of the source is used. A file with none is rejected
            // before anything is written.
            if (!rd.Read())
            {
                rd.Close();
                throw new ApplicationException("No data found in this library.  This appears to be a corrupted planner file.");
            }

            string plannerName = rd.GetString(1);

            // The planner counts as already imported when the destination has a Planner row with
            // the same PlannerNumber and Type 'hmw'.
            string sel = "SELECT PlannerNumber FROM Planner WHERE PlannerNumber = " + rd.GetInt16(2).ToString() +
                          " AND Type = 'hmw'";
            IDataReader rdDestTest = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sel);
            if (rdDestTest.Read())
            {
                rdDestTest.Close();
                rd.Close();
                throw new ApplicationException("The " + plannerName + " Homework Planner has already been imported.");
            }

            rdDestTest.Close();

            // Checked before the transaction begins. Rows from HomeworkProblem2 are later appended
            // to the destination HomeworkProblem table.
            bool hasHWP2 = TableExists("HomeworkProblem2");

            string sql2 = "INSERT INTO Planner (PlannerNumber, Type, GroupID, Description) VALUES (@PlannerNumber, 'hmw', @GroupID, @Description)";
            // The parameter values are read from the source reader now, because they cannot be
            // read from it once it is closed.
            DbParameter[] parameters = new DbParameter[3];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@PlannerNumber", rd.GetInt16(2));
            parameters[1] = Common.CurrentDataProvider.CreateParameter("@GroupID", rd.GetInt16(0));
            parameters[2] = Common.CurrentDataProvider.CreateParameter("@Description", plannerName);
            rd.Close();

            // The Planner insert and the table copies run after BeginTransaction. Any exception
            // aborts the transaction and is rethrown; commit happens only after every copy
            // returns.
            Common.CurrentDataProvider.BeginTransaction();

            try
            {
                Common.CurrentDataProvider.ExecuteCommand(sql2, parameters);

                CopyTable("Homework", new string[] { "PlannerNumber", "HomeworkNumber", "Title", "Goals", "Suggestions", "FileName", "FileObject" }, "");
                CopyTable("HomeworkProblem", new string[] { "GroupID", "HomeworkNumber", "ProblemNumber", "PlannerNumber", "IsPrimaryProblem" }, "", true);
                if (hasHWP2)
                {
                    CopyTable("HomeworkProblem2", "HomeworkProblem", new string[] { "GroupID", "HomeworkNumber", "ProblemNumber", "PlannerNumber", "IsPrimaryProblem" }, "", true);
                }
            }
            catch
            {
                Common.CurrentDataProvider.AbortTransaction();
                throw;
            }

            Common.CurrentDataProvider.CommitTransaction();
            return plannerName + " Homework Planner";
        }

        private string ImportProgressNotePlanner()
        {
            IDataReader rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT GroupID, Description, PlannerNumber, GroupDescription FROM Planner");
            if (!rd.Read())
            {
                rd.Close();
                throw new ApplicationException("No data found in this library.  This appears to be a corrupted planner file.");
            }

            string plannerName = rd.GetString(1);

            string sel = "SELECT PlannerNumber FROM Planner WHERE PlannerNumber = " + rd.GetInt16(2).ToString() +
                          " AND Type = 'prn'";
            // Duplicate detection matches PlannerNumber with Type 'prn', separately from homework
            // planners with the same number.
            IDataReader rdDestTest = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sel);
            if (rdDestTest.Read())
            {
                rdDestTest.Close();
                rd.Close();
                throw new ApplicationException("The " + plannerName + " Progress Note Planner has already been imported.");
            }

            rdDestTest.Close();

            // Make sure the matching problem group is in the program.
            sel = "SELECT GroupID FROM ProblemGroup WHERE GroupID = " + rd.GetInt16(0).ToString();
            // The planner's GroupID must already exist in ProblemGroup. Otherwise the message
            // names the treatment planner from the source GroupDescription column, read before the
            // reader is closed.
            rdDestTest = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sel);
            if (!rdDestTest.Read())
            {
                string groupName = rd.GetString(3);
                rdDestTest.Close();
                rd.Close();
                throw new ApplicationException("The " + groupName + " Treatment Planner needs to be imported first.");
            }

            rdDestTest.Close();

            // A source Intervention table means the file also carries short descriptions. They are
            // applied after the note tables are copied, within the same transaction.
            bool hasShortNames = TableExists("Intervention");

            string sql = "INSERT INTO Planner (PlannerNumber, Type, GroupID, Description) VALUES (@PlannerNumber, 'prn', @GroupID, @Description)";
            DbParameter[] parameters = new DbParameter[3];
            // Values are taken from the reader before Close, as in the homework import.
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@PlannerNumber", rd.GetInt16(2));
            parameters[1] = Common.CurrentDataProvider.CreateParameter("@GroupID", rd.GetInt16(0));
            parameters[2] = Common.CurrentDataProvider.CreateParameter("@Description", plannerName);
            rd.Close();

            Common.CurrentDataProvider.BeginTransaction();

            try
            {
                Common.CurrentDataProvider.ExecuteCommand(sql, parameters);

                // Copy table InterventionNote
                CopyTable("InterventionNote", new string[] { "GroupID", "ProblemNumber", "InterventionNumber", "InterventionNoteNumber", "Description" }, "", true);

                // Copy table PresentationGroup
                CopyTable("PresentationGroup", new string[] { "GroupID", "ProblemNumber", "DefinitionNumber", "PresentationGroupNumber", "Description" }, "", true);

                // Copy table PresentationNote
                CopyTable("PresentationNote", new string[] { "GroupID", "ProblemNumber", "DefinitionNumber", "PresentationGroupNumber", "PresentationNoteNumber", "Description" }, "", true);

                if (hasShortNames)
                {
                    // Short descriptions overwrite those on destination intervention rows with the
                    // same GroupID, ProblemNumber and InterventionNumber. Source rows with no
                    // match update nothing, and no intervention is added.
                    sql = "UPDATE Intervention SET ShortDescription = @ShortDescription WHERE GroupID = @GroupID AND ProblemNumber = @ProblemNumber AND InterventionNumber = @InterventionNumber";
                    rd = _sourceProvider.ExecuteReader(CommandType.Text, "SELECT GroupID, ProblemNumber, InterventionNumber, ShortDescription FROM Intervention");
                    while (rd.Read())
                    {
                        DbParameter[] parms = new DbParameter[4];
                        parms[0] = Common.CurrentDataProvider.CreateParameter("@ShortDescription", rd.GetString(3));
                        parms[1] = Common.CurrentDataProvider.CreateParameter("@GroupID", rd.GetInt16(0));
                        parms[2] = Common.CurrentDataProvider.CreateParameter("@ProblemNumber", rd.GetInt16(1));
                        parms[3] = Common.CurrentDataProvider.CreateParameter("@InterventionNumber", rd.GetInt16(2));
                        Common.CurrentDataProvider.ExecuteCommand(sql, parms);
                    }
                    rd.Close();
                }
            }
            catch
            {
                // Any failure in the insert, the copies or the updates aborts the transaction and
                // rethrows.
                Common.CurrentDataProvider.AbortTransaction();
                throw;
            }

            Common.CurrentDataProvider.CommitTransaction();
            return plannerName + " Progress Note Planner";
        }

        /// <summary>
        /// Custom planners are numbered from 5000: 5000 when there is none yet, otherwise one above
        /// the highest.
        /// </summary>
        private static short NewCustomPlannerNumber()
        {
            object val;
            short id = (short)5000;
            // Only GroupIDs at or above 5000 are considered, so imported planners with lower IDs
            // never affect the numbering. With 5000 and 5003 present, the next number is 5004.
            val = Common.CurrentDataProvider.ExecuteScalar("SELECT Max(GroupID) FROM ProblemGroup WHERE GroupID >= " + id.ToString());
            // Max over no rows yields NULL, so both null and DBNull.Value are treated as "no
            // custom planner yet".
            if ((val == null) || (val == DBNull.Value))
            {
                return (short)5000;
            }

            return (short)(Convert.ToInt16(val) + 1);
        }

        public static short InsertBlankTreatmentPlanner(string name)
        {
            // Creates only the ProblemGroup row under the next custom number and returns that
            // GroupID. No detail rows are added here.
            var id = NewCustomPlannerNumber();
            DbParameter[] parameters = new DbParameter[2];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@0", id);
            parameters[1] = Common.CurrentDataProvider.CreateParameter("@1", name);
            Common.CurrentDataProvider.ExecuteCommand("INSERT INTO ProblemGroup (GroupID, Description) VALUES (@0, @1)", parameters);

            return id;
        }

        public static void CopyTreatmentPlanner(short sourceID, string name)
        {
            // The copy starts from an empty planner with the given name. Each statement below
            // duplicates the source group's rows in one table under the new GroupID, keeping
            // ProblemNumber and the per-problem numbers unchanged so rows across tables still
            // match.
            var destID = InsertBlankTreatmentPlanner(name);

            string sql = @"INSERT INTO Problem
                      (GroupID, ProblemNumber, Description, IsCustom)
SELECT     @Dest, ProblemNumber, Description, IsCustom
FROM         Problem AS Problem_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters.ToArray());

            sql = @"INSERT INTO BehavioralDefinition
                      (GroupID, ProblemNumber, DefinitionNumber, Description, IsCustom)
SELECT     @Dest, ProblemNumber, DefinitionNumber, Description, IsCustom
FROM         BehavioralDefinition AS BehavioralDefinition_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters2 = new List<DbParameter>();
            parameters2.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters2.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters2.ToArray());

            sql = @"INSERT INTO Goal
                      (GroupID, ProblemNumber, GoalNumber, Description, IsCustom)
SELECT     @Dest, ProblemNumber, GoalNumber, Description, IsCustom
FROM         Goal AS Goal_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters3 = new List<DbParameter>();
            parameters3.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters3.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters3.ToArray());

            sql = @"INSERT INTO Objective
                      (GroupID, ProblemNumber, ObjectiveNumber, Description, IsCustom, IsEvidenceBased)
SELECT     @Dest, ProblemNumber, ObjectiveNumber, Description, IsCustom, IsEvidenceBased
FROM         Objective AS Objective_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters4 = new List<DbParameter>();
            parameters4.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters4.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters4.ToArray());

            sql = @"INSERT INTO Intervention
                      (GroupID, ProblemNumber, InterventionNumber, Description, ShortDescription, IsCustom, IsEvidenceBased)
SELECT     @Dest, ProblemNumber, InterventionNumber, Description, ShortDescription, IsCustom, IsEvidenceBased
FROM         Intervention AS Intervention_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters5 = new List<DbParameter>();
            parameters5.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters5.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters5.ToArray());

            // ObjectiveIntervention is copied after Objective and Intervention, so the copied
            // links point at rows that already exist under the new GroupID.
            sql = @"INSERT INTO ObjectiveIntervention ( GroupID, ProblemNumber, ObjectiveNumber, InterventionNumber )
SELECT @Dest, ProblemNumber, ObjectiveNumber, InterventionNumber
FROM ObjectiveIntervention
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters6 = new List<DbParameter>();
            parameters6.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters6.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters6.ToArray());

            // Only the GroupID changes. DiagnosisTypeID, DiagnosisNumber, OrderNumber and IsCustom
            // are copied as they stand in the source planner.
            sql = @"INSERT INTO Diagnosis
                      (GroupID, ProblemNumber, DiagnosisTypeID, DiagnosisNumber, OrderNumber, Description, LegalCode, IsCustom)
SELECT     @Dest, ProblemNumber, DiagnosisTypeID, DiagnosisNumber, OrderNumber, Description, LegalCode, IsCustom
FROM         Diagnosis AS Diagnosis_1
WHERE     (GroupID = @Source)";
            List<DbParameter> parameters7 = new List<DbParameter>();
            parameters7.Add(Common.CurrentDataProvider.CreateParameter("@Dest", destID));
            parameters7.Add(Common.CurrentDataProvider.CreateParameter("@Source", sourceID));
            Common.CurrentDataProvider.ExecuteCommand(sql, parameters7.ToArray());
        }

    }
}
