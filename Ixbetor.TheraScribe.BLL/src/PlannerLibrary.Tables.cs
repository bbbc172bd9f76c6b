/*
 * Defines typed ADO.NET tables and rows for the planner library. Each table derived from
 * PlannerTable builds its columns from a flat list of name and type pairs and makes the leading
 * columns its primary key. It has DataTable create rows of its own row class through reflection,
 * so the indexer, enumeration and Find hand back rows of that class. The row classes read and
 * write their columns by name through the DataRow indexer. RowChangeEvent and its concrete
 * subclasses carry one typed row and the action done to it.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// The planner library tables: each typed table declares its columns, the leading ones
    /// forming the key, and its rows read their columns by name.
    /// </summary>
    public partial class PlannerLibrary
    {
        /// <summary>
        /// Sets DataSetName, the name used as the root element when the data set is written as XML.
        /// </summary>
        public PlannerLibrary()
        {
            DataSetName = "PlannerLibrary";
        }

        /// <summary>
        /// Base for the typed tables. TRow is the class DataTable builds for every new row, and
        /// IEnumerable lets a table be used directly in foreach, which yields its rows as objects.
        /// </summary>
        public abstract class PlannerTable<TRow> : DataTable, IEnumerable where TRow : DataRow
        {
            /// <param name="keyCount">How many of the leading columns make the key.</param>
            /// <param name="columns">Pairs of column name and type.</param>
            protected PlannerTable(string tableName, int keyCount, params object[] columns)
            {
                TableName = tableName;
                // Reads the list two entries at a time, name then type. An odd-length list throws
                // IndexOutOfRangeException on its last name, and an entry of the wrong type throws
                // InvalidCastException. Columns are added in list order, which is also the order
                // key values must follow.
                for (int i = 0; i < columns.Length; i += 2) Columns.Add((string)columns[i], (Type)columns[i + 1]);
                // The first keyCount columns become the key, so the order of the pairs decides it.
                // For ProblemDataTable, keyCount 2 over GroupID, ProblemNumber, Description and
                // IsCustom keys on GroupID and ProblemNumber. Setting the key also makes those
                // columns unique and non-null, so adding a row with a duplicate key throws
                // ConstraintException.
                PrimaryKey = Columns.Cast<DataColumn>().Take(keyCount).ToArray();
            }

            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates every row as TRow.
            /// </summary>
            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            /// <summary>
            /// Takes key values in primary key order. It returns null when no row matches, and it
            /// throws MissingPrimaryKeyException on a table built with keyCount 0.
            /// </summary>
            protected TRow Find(params object[] key) { return (TRow)Rows.Find(key); }

            /// <summary>
            /// Reports TRow as the row type, which DataTable uses when it makes arrays of rows, so
            /// those arrays hold TRow elements.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }

            /// <summary>
            /// Called when DataTable clones or copies a table. Creating GetType() keeps the derived
            /// class, and Activator needs that class to have a public parameterless constructor,
            /// which each derived table shown has.
            /// </summary>
            protected override DataTable CreateInstance() { return (DataTable)Activator.CreateInstance(GetType()); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this for every new row. The row constructors are internal, so
                // NonPublic is among the binding flags; without it Activator would find no
                // constructor and throw MissingMethodException.
                return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { builder }, null);
            }
        }

        public class ProblemGroupDataTable : PlannerTable<ProblemGroupRow>
        {
            public ProblemGroupDataTable() : base("ProblemGroup", 1, "GroupID", typeof(short), "Description", typeof(string)) { }
            /// <summary>
            /// Returns null when no group has that ID.
            /// </summary>
            public ProblemGroupRow FindByGroupID(short GroupID) { return Find(GroupID); }
        }

        public class ProblemDataTable : PlannerTable<ProblemRow>
        {
            public ProblemDataTable() : base("Problem", 2, "GroupID", typeof(short), "ProblemNumber", typeof(short), "Description", typeof(string), "IsCustom", typeof(bool)) { }
        }

        public class PlannerDataTable : PlannerTable<PlannerRow>
        {
            public PlannerDataTable() : base("Planner", 2, "PlannerNumber", typeof(short), "Type", typeof(string), "GroupID", typeof(short), "Description", typeof(string)) { }
            /// <summary>
            /// Arguments follow the key order, PlannerNumber then Type, set by the constructor.
            /// </summary>
            public PlannerRow FindByPlannerNumberType(short PlannerNumber, string Type) { return Find(PlannerNumber, Type); }
        }

        public partial class InterventionDataTable : PlannerTable<InterventionRow>
        {
            /// <summary>
            /// Keyed on the first three columns, so one intervention is named by its group, problem
            /// and intervention numbers.
            /// </summary>
            public InterventionDataTable() : base("Intervention", 3, "GroupID", typeof(short), "ProblemNumber", typeof(short), "InterventionNumber", typeof(short),
                "Description", typeof(string), "ShortDescription", typeof(string), "IsCustom", typeof(bool), "IsEvidenceBased", typeof(bool)) { }
        }

        public partial class InterventionNoteDataTable : PlannerTable<InterventionNoteRow>
        {
            /// <summary>
            /// Four key columns: a note is named by its intervention's three numbers plus its own
            /// note number.
            /// </summary>
            public InterventionNoteDataTable() : base("InterventionNote", 4, "GroupID", typeof(short), "ProblemNumber", typeof(short), "InterventionNumber", typeof(short),
                "InterventionNoteNumber", typeof(short), "Description", typeof(string), "IsCustom", typeof(bool)) { }
        }

        public class ObjectiveDataTable : PlannerTable<ObjectiveRow>
        {
            public ObjectiveDataTable() : base("Objective", 3, "GroupID", typeof(short), "ProblemNumber", typeof(short), "ObjectiveNumber", typeof(short),
                "Description", typeof(string), "IsCustom", typeof(bool), "IsEvidenceBased", typeof(bool)) { }
        }

        public partial class PresentationGroupDataTable
        {
            private DataColumn columnGroupID, columnProblemNumber, columnDefinitionNumber, columnPresentationGroupNumber, columnDescription, columnIsCustom;

            public event PresentationGroupRowChangeEventHandler PresentationGroupRowChanging, PresentationGroupRowChanged, PresentationGroupRowDeleting;

            /// <summary>
            /// Unlike the PlannerTable tables, this table is built by InitClass, run between
            /// BeginInit and EndInit so the table treats it as one initialization.
            /// </summary>
            public PresentationGroupDataTable()
            {
                TableName = "PresentationGroup";
                BeginInit();
                InitClass();
                EndInit();
            }

            /// <summary>
            /// Count and the indexer repeat PlannerTable's members for this table.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            public PresentationGroupRow this[int index] { get { return (PresentationGroupRow)Rows[index]; } }
        }

        public class ProblemGroupRow : DataRow
        {
            internal ProblemGroupRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The short casts throw InvalidCastException on a DBNull value. Description uses as
            /// instead, so a null description reads as null rather than throwing.
            /// </summary>
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
        }

        public class ProblemRow : DataRow
        {
            internal ProblemRow(DataRowBuilder builder) : base(builder) { }
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public short ProblemNumber { get { return (short)this["ProblemNumber"]; } set { this["ProblemNumber"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
        }

        public class PlannerRow : DataRow
        {
            internal PlannerRow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class InterventionRow : DataRow
        {
            internal InterventionRow(DataRowBuilder builder) : base(builder) { }
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public short ProblemNumber { get { return (short)this["ProblemNumber"]; } set { this["ProblemNumber"] = value; } }
            public short InterventionNumber { get { return (short)this["InterventionNumber"]; } set { this["InterventionNumber"] = value; } }
        }

        public partial class InterventionNoteRow : DataRow
        {
            internal InterventionNoteRow(DataRowBuilder builder) : base(builder) { }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
        }

        public partial class PresentationGroupRow : DataRow
        {
            internal PresentationGroupRow(DataRowBuilder builder) : base(builder) { }
            public short GroupID { get { return (short)this["GroupID"]; } set { this["GroupID"] = value; } }
            public short ProblemNumber { get { return (short)this["ProblemNumber"]; } set { this["ProblemNumber"] = value; } }
            public short DefinitionNumber { get { return (short)this["DefinitionNumber"]; } set { this["DefinitionNumber"] = value; } }
            public short PresentationGroupNumber { get { return (short)this["PresentationGroupNumber"]; } set { this["PresentationGroupNumber"] = value; } }
        }

        public partial class PresentationNoteRow : DataRow
        {
            internal PresentationNoteRow(DataRowBuilder builder) : base(builder) { }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
        }

        /// <summary>
        /// These row classes add only the internal constructor that NewRowFromBuilder needs; their
        /// columns are reached through the DataRow indexer.
        /// </summary>
        public class HomeworkRow : DataRow { internal HomeworkRow(DataRowBuilder builder) : base(builder) { } }
        public class HomeworkProblemRow : DataRow { internal HomeworkProblemRow(DataRowBuilder builder) : base(builder) { } }
        public class ObjectiveRow : DataRow { internal ObjectiveRow(DataRowBuilder builder) : base(builder) { } }
        public class ObjectiveInterventionRow : DataRow { internal ObjectiveInterventionRow(DataRowBuilder builder) : base(builder) { } }

        /// <summary>A typed row with the change made to it.</summary>
        public abstract class RowChangeEvent<TRow> : EventArgs where TRow : DataRow
        {
            /// <summary>
            /// Row and Action are set once here, and the private setters keep them fixed for every
            /// handler of the event.
            /// </summary>
            protected RowChangeEvent(TRow row, DataRowAction action) { Row = row; Action = action; }
            public TRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }

        /// <summary>
        /// Each concrete class only fixes RowChangeEvent to one row type, because the abstract base
        /// cannot be created itself.
        /// </summary>
        public class HomeworkRowChangeEvent : RowChangeEvent<HomeworkRow> { public HomeworkRowChangeEvent(HomeworkRow row, DataRowAction action) : base(row, action) { } }
        public class HomeworkProblemRowChangeEvent : RowChangeEvent<HomeworkProblemRow> { public HomeworkProblemRowChangeEvent(HomeworkProblemRow row, DataRowAction action) : base(row, action) { } }
        public class ObjectiveRowChangeEvent : RowChangeEvent<ObjectiveRow> { public ObjectiveRowChangeEvent(ObjectiveRow row, DataRowAction action) : base(row, action) { } }
        public class InterventionNoteRowChangeEvent : RowChangeEvent<InterventionNoteRow> { public InterventionNoteRowChangeEvent(InterventionNoteRow row, DataRowAction action) : base(row, action) { } }
        public class PresentationNoteRowChangeEvent : RowChangeEvent<PresentationNoteRow> { public PresentationNoteRowChangeEvent(PresentationNoteRow row, DataRowAction action) : base(row, action) { } }
        public class InterventionRowChangeEvent : RowChangeEvent<InterventionRow> { public InterventionRowChangeEvent(InterventionRow row, DataRowAction action) : base(row, action) { } }
        public class ProblemRowChangeEvent : RowChangeEvent<ProblemRow> { public ProblemRowChangeEvent(ProblemRow row, DataRowAction action) : base(row, action) { } }
        public class ObjectiveInterventionRowChangeEvent : RowChangeEvent<ObjectiveInterventionRow> { public ObjectiveInterventionRowChangeEvent(ObjectiveInterventionRow row, DataRowAction action) : base(row, action) { } }
        public class PlannerRowChangeEvent : RowChangeEvent<PlannerRow> { public PlannerRowChangeEvent(PlannerRow row, DataRowAction action) : base(row, action) { } }
        public class ProblemGroupRowChangeEvent : RowChangeEvent<ProblemGroupRow> { public ProblemGroupRowChangeEvent(ProblemGroupRow row, DataRowAction action) : base(row, action) { } }
        public class PresentationGroupRowChangeEvent : RowChangeEvent<PresentationGroupRow> { public PresentationGroupRowChangeEvent(PresentationGroupRow row, DataRowAction action) : base(row, action) { } }
    }
}
