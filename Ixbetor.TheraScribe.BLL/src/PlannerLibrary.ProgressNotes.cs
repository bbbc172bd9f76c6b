/*
 * Extends the planner library's typed tables and rows with add helpers and column accessors, and
 * gives its table adapters their progress-note queries and writes. Reads go through the base
 * adapter's Select with positional @p markers. Writes go through InsertRow and Execute, or through
 * UpdateRow, which turns one row's state into an INSERT, DELETE or UPDATE keyed on its leading
 * columns. Each adapter's key count must equal the number of leading columns that form its table's
 * key, since UpdateRow takes the key from column order.
 */
using System.Data;
using System.Linq;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// The progress-note side of the planner library: the presentation groups and notes of a
    /// problem's definitions, and the interventions of a problem with their notes.
    /// </summary>
    public partial class PlannerLibrary
    {
        public partial class InterventionDataTable
        {
            /// <summary>
            /// Rows.Add fills columns by position, so the argument order here has to follow the
            /// table's column order: the three key columns first, then the texts and flags.
            /// </summary>
            public InterventionRow AddInterventionRow(short GroupID, short ProblemNumber, short InterventionNumber, string Description, string ShortDescription, bool IsCustom, bool IsEvidenceBased)
            {
                return (InterventionRow)Rows.Add(GroupID, ProblemNumber, InterventionNumber, Description, ShortDescription, IsCustom, IsEvidenceBased);
            }
        }

        public partial class InterventionNoteDataTable
        {
            /// <summary>
            /// The same positional fill, with four key columns and then Description and IsCustom,
            /// matching the key count of 4 passed to UpdateRow for this table.
            /// </summary>
            public InterventionNoteRow AddInterventionNoteRow(short GroupID, short ProblemNumber, short InterventionNumber, short InterventionNoteNumber, string Description, bool IsCustom)
            {
                return (InterventionNoteRow)Rows.Add(GroupID, ProblemNumber, InterventionNumber, InterventionNoteNumber, Description, IsCustom);
            }
        }

        public partial class InterventionRow
        {
            /// <summary>
            /// The as cast yields null when the column holds DBNull, so a null Description and a
            /// null column look alike; IsDescriptionNull reads the column's null state directly.
            /// </summary>
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string ShortDescription { get { return this["ShortDescription"] as string; } set { this["ShortDescription"] = value; } }
            /// <summary>
            /// The bool cast unboxes directly, so reading a flag whose column holds DBNull throws
            /// InvalidCastException instead of returning false.
            /// </summary>
            public bool IsCustom { get { return (bool)this["IsCustom"]; } set { this["IsCustom"] = value; } }
            public bool IsEvidenceBased { get { return (bool)this["IsEvidenceBased"]; } set { this["IsEvidenceBased"] = value; } }
            public bool IsDescriptionNull() { return IsNull("Description"); }
            public bool IsShortDescriptionNull() { return IsNull("ShortDescription"); }
        }

        public partial class InterventionNoteRow
        {
            /// <summary>
            /// Unboxing to short needs the stored value to be an Int16; a column holding any other
            /// numeric type throws on read.
            /// </summary>
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public short ProblemNumber { get { return (short)this["ProblemNumber"]; } set { this["ProblemNumber"] = value; } }
            public short InterventionNumber { get { return (short)this["InterventionNumber"]; } set { this["InterventionNumber"] = value; } }
            public short InterventionNoteNumber { get { return (short)this["InterventionNoteNumber"]; } set { this["InterventionNoteNumber"] = value; } }
            public bool IsCustom { get { return (bool)this["IsCustom"]; } set { this["IsCustom"] = value; } }
            public bool IsDescriptionNull() { return IsNull("Description"); }
        }

        public partial class PresentationGroupRow
        {
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public bool IsCustom { get { return (bool)this["IsCustom"]; } set { this["IsCustom"] = value; } }
        }

        public partial class PresentationNoteRow
        {
            /// <summary>
            /// These five columns are the row's key, matching the count passed to UpdateRow for
            /// presentation notes.
            /// </summary>
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public short ProblemNumber { get { return (short)this["ProblemNumber"]; } set { this["ProblemNumber"] = value; } }
            public short DefinitionNumber { get { return (short)this["DefinitionNumber"]; } set { this["DefinitionNumber"] = value; } }
            public short PresentationGroupNumber { get { return (short)this["PresentationGroupNumber"]; } set { this["PresentationGroupNumber"] = value; } }
            public short PresentationNoteNumber { get { return (short)this["PresentationNoteNumber"]; } set { this["PresentationNoteNumber"] = value; } }
            public bool IsCustom { get { return (bool)this["IsCustom"]; } set { this["IsCustom"] = value; } }
            public bool IsDescriptionNull() { return IsNull("Description"); }
        }
    }

    public abstract partial class PlannerLibraryTableAdapter<TTable>
    {
        /// <summary>
        /// Writes one row's change: an added row is inserted, a deleted one deleted and a changed
        /// one updated, each found by its original key (the first keyCount columns). The row's
        /// changes are then accepted.
        /// </summary>
        protected int UpdateRow(DataRow row, int keyCount)
        {
            // Column order decides everything below: the first keyCount columns are taken as the
            // key and the rest as values.
            DataColumn[] columns = row.Table.Columns.Cast<DataColumn>().ToArray();
            string table = "[" + row.Table.TableName + "]";
            // Key values come from the Original version, so a modified row is found by the key it
            // was loaded with, and a deleted row, which has no Current version, can still be read.
            // An added row has no Original version, so its Current values are used.
            object[] keys = columns.Take(keyCount).Select(c => row[c, row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original]).ToArray();
            int result = 0;
            if (row.RowState == DataRowState.Added)
            {
                // ItemArray gives the values in column order, matching the joined column list.
                result = InsertRow(row.Table.TableName, string.Join(",", columns.Select(c => c.ColumnName)), row.ItemArray);
            }
            else if (row.RowState == DataRowState.Deleted)
            {
                // Markers start at @p0, so with three keys the filter reads [GroupID] = @p0 AND
                // [ProblemNumber] = @p1 AND [InterventionNumber] = @p2 and binds the keys in that
                // order.
                result = Execute("DELETE FROM " + table + KeyFilter(columns, keyCount, 0), keys);
            }
            else if (row.RowState == DataRowState.Modified)
            {
                // Values go by their markers' order in the statement: the changed values, then the key.
                DataColumn[] values = columns.Skip(keyCount).ToArray();
                // For the intervention table (seven columns, three keys) this yields [Description]
                // = @p0 through [IsEvidenceBased] = @p3, and KeyFilter continues at @p4 to @p6.
                // Key columns are not in the SET list, so an edited key value is not written back;
                // the row is still located by its original key.
                string set = string.Join(", ", values.Select((c, i) => "[" + c.ColumnName + "] = @p" + i));
                result = Execute("UPDATE " + table + " SET " + set + KeyFilter(columns, keyCount, values.Length), values.Select(c => row[c]).Concat(keys).ToArray());
            }
            // Runs whatever the outcome, even when no stored row matched and result is 0. An added
            // or modified row becomes Unchanged and a deleted row is removed from its table; an
            // unchanged row took none of the branches, so it stays as it is and the method returns
            // 0.
            row.AcceptChanges();
            return result;
        }

        /// <summary>
        /// firstMarker lets the key markers continue the numbering after any SET markers, since
        /// values are bound in marker order.
        /// </summary>
        private static string KeyFilter(DataColumn[] columns, int keyCount, int firstMarker)
        {
            return " WHERE " + string.Join(" AND ", columns.Take(keyCount).Select((c, i) => "[" + c.ColumnName + "] = @p" + (firstMarker + i)));
        }
    }

    // Deletes take the original values of the row's columns, as the library tables' adapters
    // always have; the library's keys identify a row, so only the key values are compared.

    public partial class PresentationGroupTableAdapter
    {
        /// <summary>The presentation groups of the problem's definitions that the episode's plan holds.</summary>
        public PlannerLibrary.PresentationGroupDataTable GetByPlanProblems(short GroupID, short ProblemNumber, int EpisodeID)
        {
            // The five markers are bound in order, so GroupID and ProblemNumber are passed twice:
            // once for the PresentationGroup rows and once for the plan's matching PlanProblem.
            // Only definitions recorded in PlanDefinition for that episode's problem are kept.
            return Select("SELECT GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber, Description, IsCustom FROM PresentationGroup " +
                "WHERE GroupID = @p0 AND ProblemNumber = @p1 AND DefinitionNumber IN (SELECT PlanDefinition.DefinitionNumber FROM PlanDefinition " +
                "INNER JOIN PlanProblem ON PlanDefinition.PlanProblemID = PlanProblem.PlanProblemID WHERE PlanProblem.GroupID = @p2 AND PlanProblem.ProblemNumber = @p3 AND PlanProblem.EpisodeID = @p4) " +
                "ORDER BY DefinitionNumber, PresentationGroupNumber", GroupID, ProblemNumber, GroupID, ProblemNumber, EpisodeID);
        }

        /// <summary>
        /// The column list and the values are matched by position and must stay in the same order.
        /// </summary>
        public int Insert(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber, string Description, bool IsCustom)
        {
            return InsertRow("PresentationGroup", "GroupID,ProblemNumber,DefinitionNumber,PresentationGroupNumber,Description,IsCustom",
                GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber, Description, IsCustom);
        }

        /// <summary>
        /// Four key columns, the first four of the table: GroupID, ProblemNumber, DefinitionNumber
        /// and PresentationGroupNumber.
        /// </summary>
        public int Update(PlannerLibrary.PresentationGroupRow row)
        {
            return UpdateRow(row, 4);
        }

        public int Delete(short Original_GroupID, short Original_ProblemNumber, short Original_DefinitionNumber, short Original_PresentationGroupNumber, string Original_Description, bool Original_IsCustom)
        {
            return Execute("DELETE FROM PresentationGroup WHERE GroupID = @p0 AND ProblemNumber = @p1 AND DefinitionNumber = @p2 AND PresentationGroupNumber = @p3",
                Original_GroupID, Original_ProblemNumber, Original_DefinitionNumber, Original_PresentationGroupNumber);
        }
    }

    public partial class PresentationNoteTableAdapter
    {
        public int Insert(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber, short PresentationNoteNumber, string Description, bool IsCustom)
        {
            return InsertRow("PresentationNote", "GroupID,ProblemNumber,DefinitionNumber,PresentationGroupNumber,PresentationNoteNumber,Description,IsCustom",
                GroupID, ProblemNumber, DefinitionNumber, PresentationGroupNumber, PresentationNoteNumber, Description, IsCustom);
        }

        public int Update(PlannerLibrary.PresentationNoteRow row)
        {
            return UpdateRow(row, 5);
        }

        public int Delete(short Original_GroupID, short Original_ProblemNumber, short Original_DefinitionNumber, short Original_PresentationGroupNumber, short Original_PresentationNoteNumber, bool Original_IsCustom)
        {
            return Execute("DELETE FROM PresentationNote WHERE GroupID = @p0 AND ProblemNumber = @p1 AND DefinitionNumber = @p2 AND PresentationGroupNumber = @p3 AND PresentationNoteNumber = @p4",
                Original_GroupID, Original_ProblemNumber, Original_DefinitionNumber, Original_PresentationGroupNumber, Original_PresentationNoteNumber);
        }
    }

    public partial class InterventionTableAdapter
    {
        public PlannerLibrary.InterventionDataTable GetByProblem(short GroupID, short ProblemNumber)
        {
            // The query text is InterventionColumns followed directly by the WHERE clause; rows
            // come back in InterventionNumber order.
            return Select(InterventionColumns + "WHERE GroupID = @p0 AND ProblemNumber = @p1 ORDER BY InterventionNumber", GroupID, ProblemNumber);
        }

        /// <summary>
        /// The problem's interventions that the episode's plan holds (under any of its objectives
        /// for the problem); a blank short description takes the description (see ConvertShort).
        /// </summary>
        public PlannerLibrary.InterventionDataTable GetByPlanProblemsConvertShort(short GroupID, short ProblemNumber, int EpisodeID)
        {
            // The subquery walks from PlanIntervention to its PlanObjective and on to the
            // episode's PlanProblem. IN keeps each intervention once, even when several of the
            // episode's objectives hold it. As in the presentation query, GroupID and
            // ProblemNumber are passed twice to fill five positional markers.
            return ConvertShort(Select(InterventionColumns + "WHERE GroupID = @p0 AND ProblemNumber = @p1 AND InterventionNumber IN " +
                "(SELECT PlanIntervention.InterventionNumber FROM (PlanIntervention INNER JOIN PlanObjective ON PlanIntervention.PlanObjectiveID = PlanObjective.PlanObjectiveID) " +
                "INNER JOIN PlanProblem ON PlanObjective.PlanProblemID = PlanProblem.PlanProblemID WHERE PlanProblem.GroupID = @p2 AND PlanProblem.ProblemNumber = @p3 AND PlanProblem.EpisodeID = @p4) " +
                "ORDER BY InterventionNumber", GroupID, ProblemNumber, GroupID, ProblemNumber, EpisodeID));
        }

        public int Update(PlannerLibrary.InterventionRow row)
        {
            // Three key columns: GroupID, ProblemNumber and InterventionNumber.
            return UpdateRow(row, 3);
        }

        public int Delete(short Original_GroupID, short Original_ProblemNumber, short Original_InterventionNumber, string Original_ShortDescription, bool Original_IsCustom, bool Original_IsEvidenceBased)
        {
            return Execute("DELETE FROM Intervention WHERE GroupID = @p0 AND ProblemNumber = @p1 AND InterventionNumber = @p2",
                Original_GroupID, Original_ProblemNumber, Original_InterventionNumber);
        }
    }

    public partial class InterventionNoteTableAdapter
    {
        public int Insert(short GroupID, short ProblemNumber, short InterventionNumber, short InterventionNoteNumber, string Description, bool IsCustom)
        {
            return InsertRow("InterventionNote", "GroupID,ProblemNumber,InterventionNumber,InterventionNoteNumber,Description,IsCustom",
                GroupID, ProblemNumber, InterventionNumber, InterventionNoteNumber, Description, IsCustom);
        }

        public int Update(PlannerLibrary.InterventionNoteRow row)
        {
            // Four key columns, the fourth being InterventionNoteNumber.
            return UpdateRow(row, 4);
        }

        public int Delete(short Original_GroupID, short Original_ProblemNumber, short Original_InterventionNumber, short Original_InterventionNoteNumber, bool Original_IsCustom)
        {
            return Execute("DELETE FROM InterventionNote WHERE GroupID = @p0 AND ProblemNumber = @p1 AND InterventionNumber = @p2 AND InterventionNoteNumber = @p3",
                Original_GroupID, Original_ProblemNumber, Original_InterventionNumber, Original_InterventionNoteNumber);
        }
    }
}
