/*
 * Runs SQL against the planner library tables through the current data provider. Each adapter
 * subclass supplies fixed statements. It passes their values either to Select, which fills a fresh
 * table of its TTable type, or to Execute and InsertRow, which run a statement and report the rows
 * affected. CreateCommand is the one place commands are built: it binds the values in order as
 * @p0, @p1 and so on, and it attaches the Connection property. That connection is fetched from the
 * provider on first use and then kept for the adapter's lifetime unless it is set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Reads and writes one planner library table on a connection of the current data provider
    /// (by default its own), as ProblemGroupTableAdapter does. Values are passed as parameters
    /// @p0, @p1, ... in the order they appear in the statement.
    /// </summary>
    public abstract partial class PlannerLibraryTableAdapter<TTable> : Component where TTable : DataTable, new()
    {
        /// <summary>
        /// Null until Connection is first read or set.
        /// </summary>
        private DbConnection _connection;

        public DbConnection Connection
        {
            // Asks the provider for a connection on the first read and reuses it afterwards.
            // Setting null makes the next read fetch a new one, and setting a connection lets
            // several adapters share it.
            get { return _connection ?? (_connection = Common.CurrentDataProvider.GetConnection()); }
            set { _connection = value; }
        }

        private DbCommand CreateCommand(string sql, object[] values)
        {
            // The command and the connection both come from CurrentDataProvider, so their types
            // match as long as the provider is the same for both calls.
            DbCommand command = Common.CurrentDataProvider.Factory.CreateCommand();
            command.Connection = Connection;
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@p" + i, values[i] ?? DBNull.Value));
            return command;
        }

        protected int Execute(string sql, params object[] values)
        {
            DbCommand command = CreateCommand(sql, values);
            // Opens the connection only if it was closed, and then closes only what it opened, so
            // a connection the caller already holds open stays open.
            bool wasClosed = command.Connection.State == ConnectionState.Closed;
            if (wasClosed) command.Connection.Open();
            try
            {
                // Returns the provider's count of rows affected.
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (wasClosed) command.Connection.Close();
            }
        }

        protected TTable Select(string sql, params object[] values)
        {
            // The new() constraint lets each call make a fresh table. A typed table brings its own
            // columns and key, while a plain DataTable takes its columns from the result.
            TTable table = new TTable();
            DbDataAdapter adapter = Common.CurrentDataProvider.Factory.CreateDataAdapter();
            adapter.SelectCommand = CreateCommand(sql, values);
            // Fill opens and closes the connection itself when it is closed. The rows it loads are
            // accepted, so they start out unchanged. On a typed table with a key, a later result
            // row with the same key updates the earlier one instead of being added.
            adapter.Fill(table);
            return table;
        }

        /// <summary>Inserts one row: columns is the comma-separated column list of the table.</summary>
        protected int InsertRow(string tableName, string columns, params object[] values)
        {
            // Names are split on commas without trimming, so the list must contain no spaces. For
            // example, "GroupID,ProblemNumber" on Problem gives INSERT INTO [Problem] ([GroupID],
            // [ProblemNumber]) VALUES (@p0, @p1), and the values must come in the same order and
            // number as the names.
            string[] names = columns.Split(',');
            string[] markers = new string[names.Length];
            for (int i = 0; i < names.Length; i++) markers[i] = "@p" + i;
            return Execute("INSERT INTO [" + tableName + "] ([" + string.Join("], [", names) + "]) VALUES (" + string.Join(", ", markers) + ")", values);
        }
    }

    public class ProblemTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.ProblemDataTable>
    {
        public PlannerLibrary.ProblemDataTable GetByGroupID(short GroupID)
        {
            // Returns the problems of one group, ordered by description rather than by number.
            return Select("SELECT GroupID, ProblemNumber, Description, IsCustom FROM Problem WHERE GroupID = @p0 ORDER BY Description", GroupID);
        }

        public int Insert(short GroupID, short ProblemNumber, string Description, bool IsCustom)
        {
            // The argument order matches the column list, which matches the @p markers that
            // InsertRow generates.
            return InsertRow("Problem", "GroupID,ProblemNumber,Description,IsCustom", GroupID, ProblemNumber, Description, IsCustom);
        }
    }

    public class PlannerTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.PlannerDataTable>
    {
        /// <summary>
        /// Holds the whole SELECT with no WHERE, so GetByGroup can append its condition.
        /// </summary>
        private const string Columns = "SELECT PlannerNumber, Type, GroupID, Description FROM Planner";

        public PlannerLibrary.PlannerDataTable GetData()
        {
            return Select(Columns);
        }

        /// <summary>The planners of a type ("hmw", "prn") for a problem group.</summary>
        public PlannerLibrary.PlannerDataTable GetByGroup(short? GroupID, string Type)
        {
            // GroupID is nullable. A null is sent as NULL, and since an SQL comparison with NULL
            // is never true, no rows match in that case.
            return Select(Columns + " WHERE GroupID = @p0 AND Type = @p1", GroupID, Type);
        }
    }

    public partial class InterventionTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.InterventionDataTable>
    {
        /// <summary>
        /// Ends with a space, so a WHERE clause can be appended right after FROM Intervention.
        /// </summary>
        private const string InterventionColumns = "SELECT GroupID, ProblemNumber, InterventionNumber, Description, ShortDescription, IsCustom, IsEvidenceBased FROM Intervention ";

        /// <summary>
        /// The interventions of a problem; where one has no short description, its description
        /// stands in for it.
        /// </summary>
        public PlannerLibrary.InterventionDataTable GetByProblemConvertShort(short GroupID, short ProblemNumber)
        {
            return ConvertShort(GetByProblem(GroupID, ProblemNumber));
        }

        /// <summary>Gives each row with a blank short description its description instead, as unchanged data.</summary>
        private static PlannerLibrary.InterventionDataTable ConvertShort(PlannerLibrary.InterventionDataTable table)
        {
            foreach (DataRow row in table.Rows)
                if (row.IsNull("ShortDescription") || ((string)row["ShortDescription"]).Trim().Length == 0) row["ShortDescription"] = row["Description"];
            // Accepting the changes marks the substitutions as original values, so an update run
            // on this table later would not write them back.
            table.AcceptChanges();
            return table;
        }

        public int Insert(short GroupID, short ProblemNumber, short InterventionNumber, string Description, string ShortDescription, bool IsCustom, bool IsEvidenceBased)
        {
            return InsertRow("Intervention", "GroupID,ProblemNumber,InterventionNumber,Description,ShortDescription,IsCustom,IsEvidenceBased",
                GroupID, ProblemNumber, InterventionNumber, Description, ShortDescription, IsCustom, IsEvidenceBased);
        }
    }

    public partial class InterventionNoteTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.InterventionNoteDataTable>
    {
        public PlannerLibrary.InterventionNoteDataTable GetByIntervention(short GroupID, short ProblemNumber, short InterventionNumber)
        {
            // Returns the notes of one intervention in note-number order; the three filter values
            // bind to @p0, @p1 and @p2 in that order.
            return Select("SELECT GroupID, ProblemNumber, InterventionNumber, InterventionNoteNumber, Description, IsCustom FROM InterventionNote " +
                "WHERE GroupID = @p0 AND ProblemNumber = @p1 AND InterventionNumber = @p2 ORDER BY InterventionNoteNumber", GroupID, ProblemNumber, InterventionNumber);
        }
    }

    public partial class PresentationGroupTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.PresentationGroupDataTable>
    {
        public PlannerLibrary.PresentationGroupDataTable GetByProblem(short GroupID, short ProblemNumber)
        {
            return Select("SELECT GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber, Description, IsCustom FROM PresentationGroup " +
                "WHERE GroupID = @p0 AND ProblemNumber = @p1 ORDER BY DefinitionNumber, PresentationGroupNumber", GroupID, ProblemNumber);
        }
    }

    public partial class PresentationNoteTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.PresentationNoteDataTable>
    {
        public PlannerLibrary.PresentationNoteDataTable GetByGroup(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber)
        {
            return Select("SELECT GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber, PresentationNoteNumber, Description, IsCustom FROM PresentationNote " +
                "WHERE GroupID = @p0 AND ProblemNumber = @p1 AND DefinitionNumber = @p2 AND PresentationGroupNumber = @p3 ORDER BY PresentationNoteNumber",
                GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber);
        }
    }

    /// <summary>
    /// Uses a plain DataTable, so the result has whatever columns the SELECT returns and no key.
    /// </summary>
    public class BehavioralDefinitionTableAdapter : PlannerLibraryTableAdapter<DataTable>
    {
        public DataTable GetByProblem(short GroupID, short ProblemNumber)
        {
            return Select("SELECT GroupID, ProblemNumber, DefinitionNumber, Description, IsCustom FROM BehavioralDefinition WHERE GroupID = @p0 AND ProblemNumber = @p1 ORDER BY DefinitionNumber", GroupID, ProblemNumber);
        }

        public int Insert(short GroupID, short ProblemNumber, short DefinitionNumber, string Description, bool IsCustom)
        {
            return InsertRow("BehavioralDefinition", "GroupID,ProblemNumber,DefinitionNumber,Description,IsCustom", GroupID, ProblemNumber, DefinitionNumber, Description, IsCustom);
        }
    }

    public class GoalTableAdapter : PlannerLibraryTableAdapter<DataTable>
    {
        public DataTable GetByProblem(short GroupID, short ProblemNumber)
        {
            return Select("SELECT GroupID, ProblemNumber, GoalNumber, Description, IsCustom FROM Goal WHERE GroupID = @p0 AND ProblemNumber = @p1 ORDER BY GoalNumber", GroupID, ProblemNumber);
        }

        public int Insert(short GroupID, short ProblemNumber, short GoalNumber, string Description, bool IsCustom)
        {
            return InsertRow("Goal", "GroupID,ProblemNumber,GoalNumber,Description,IsCustom", GroupID, ProblemNumber, GoalNumber, Description, IsCustom);
        }
    }

    public class ObjectiveTableAdapter : PlannerLibraryTableAdapter<PlannerLibrary.ObjectiveDataTable>
    {
        public PlannerLibrary.ObjectiveDataTable GetByProblem(short GroupID, short ProblemNumber)
        {
            return Select("SELECT GroupID, ProblemNumber, ObjectiveNumber, Description, IsCustom, IsEvidenceBased FROM Objective WHERE GroupID = @p0 AND ProblemNumber = @p1 ORDER BY ObjectiveNumber", GroupID, ProblemNumber);
        }

        public int Insert(short GroupID, short ProblemNumber, short ObjectiveNumber, string Description, bool IsCustom, bool IsEvidenceBased)
        {
            return InsertRow("Objective", "GroupID,ProblemNumber,ObjectiveNumber,Description,IsCustom,IsEvidenceBased", GroupID, ProblemNumber, ObjectiveNumber, Description, IsCustom, IsEvidenceBased);
        }
    }

    /// <summary>
    /// Only inserts; no statement here reads the Diagnosis table.
    /// </summary>
    public class DiagnosisTableAdapter : PlannerLibraryTableAdapter<DataTable>
    {
        public int Insert(short GroupID, short ProblemNumber, short DiagnosisTypeID, short DiagnosisNumber, short OrderNumber, string Description, string LegalCode, bool IsCustom)
        {
            return InsertRow("Diagnosis", "GroupID,ProblemNumber,DiagnosisTypeID,DiagnosisNumber,OrderNumber,Description,LegalCode,IsCustom",
                GroupID, ProblemNumber, DiagnosisTypeID, DiagnosisNumber, OrderNumber, Description, LegalCode, IsCustom);
        }
    }

    public class HomeworkProblemTableAdapter : PlannerLibraryTableAdapter<DataTable>
    {
        public int Insert(short GroupID, short HomeworkNumber, short ProblemNumber, short PlannerNumber, bool IsPrimaryProblem)
        {
            return InsertRow("HomeworkProblem", "GroupID,HomeworkNumber,ProblemNumber,PlannerNumber,IsPrimaryProblem", GroupID, HomeworkNumber, ProblemNumber, PlannerNumber, IsPrimaryProblem);
        }
    }
}
