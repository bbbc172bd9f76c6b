using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Ixbetor.TheraScribe.BLL
{
    public partial class PlannerLibrary : DataSet
    {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PresentationGroupDataTable : DataTable, IEnumerable
        {
            public event PresentationGroupRowChangeEventHandler PresentationGroupRowDeleted;

            [DebuggerNonUserCode]
            public void AddPresentationGroupRow(PresentationGroupRow row) {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode]
            public PresentationGroupRow AddPresentationGroupRow(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber, string Description, bool IsCustom) {
                PresentationGroupRow rowPresentationGroupRow = ((PresentationGroupRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GroupID,
                        ProblemNumber,
                        DefinitionNumber,
                        PresentationGroupNumber,
                        Description,
                        IsCustom};
                rowPresentationGroupRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPresentationGroupRow);
                return rowPresentationGroupRow;
            }

            [DebuggerNonUserCode()]
            public PresentationGroupRow FindByGroupIDProblemNumberDefinitionNumberPresentationGroupNumber(
                        short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber) {
                return ((PresentationGroupRow)(this.Rows.Find(new object[] {
                            GroupID,
                            ProblemNumber,
                            DefinitionNumber,
                            PresentationGroupNumber})));
            }

            [DebuggerNonUserCode()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                PresentationGroupDataTable cln = ((PresentationGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new PresentationGroupDataTable();
            }

            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnProblemNumber = base.Columns["ProblemNumber"];
                this.columnDefinitionNumber = base.Columns["DefinitionNumber"];
                this.columnPresentationGroupNumber = base.Columns["PresentationGroupNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsCustom = base.Columns["IsCustom"];
            }

            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnProblemNumber = new DataColumn("ProblemNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnProblemNumber);
                this.columnDefinitionNumber = new DataColumn("DefinitionNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnDefinitionNumber);
                this.columnPresentationGroupNumber = new DataColumn("PresentationGroupNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnPresentationGroupNumber);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsCustom = new DataColumn("IsCustom", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCustom);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnGroupID,
                                this.columnProblemNumber,
                                this.columnDefinitionNumber,
                                this.columnPresentationGroupNumber}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnProblemNumber.AllowDBNull = false;
                this.columnDefinitionNumber.AllowDBNull = false;
                this.columnPresentationGroupNumber.AllowDBNull = false;
                this.columnDescription.MaxLength = 200;
                this.columnIsCustom.AllowDBNull = false;
            }
            
            [DebuggerNonUserCode()]
            public PresentationGroupRow NewPresentationGroupRow() {
                return ((PresentationGroupRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PresentationGroupRow(builder);
            }

            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(PresentationGroupRow);
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PresentationGroupRowChanged != null)) {
                    this.PresentationGroupRowChanged(this, new PresentationGroupRowChangeEvent(((PresentationGroupRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PresentationGroupRowChanging != null)) {
                    this.PresentationGroupRowChanging(this, new PresentationGroupRowChangeEvent(((PresentationGroupRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PresentationGroupRowDeleted != null)) {
                    this.PresentationGroupRowDeleted(this, new PresentationGroupRowChangeEvent(((PresentationGroupRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PresentationGroupRowDeleting != null)) {
                    this.PresentationGroupRowDeleting(this, new PresentationGroupRowChangeEvent(((PresentationGroupRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemovePresentationGroupRow(PresentationGroupRow row) {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                PlannerLibrary simplePLN = new PlannerLibrary();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = simplePLN.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PresentationGroupDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = simplePLN.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable, XmlSchemaProvider("GetTypedTableSchema")]
        public partial class PresentationNoteDataTable : DataTable, IEnumerable {

            private DataColumn columnGroupID;

            private DataColumn columnProblemNumber;

            private DataColumn columnDefinitionNumber;

            private DataColumn columnPresentationGroupNumber;

            private DataColumn columnPresentationNoteNumber;

            private DataColumn columnDescription;

            private DataColumn columnIsCustom;

            public event PresentationNoteRowChangeEventHandler PresentationNoteRowChanging;

            public event PresentationNoteRowChangeEventHandler PresentationNoteRowChanged;

            public event PresentationNoteRowChangeEventHandler PresentationNoteRowDeleting;

            public event PresentationNoteRowChangeEventHandler PresentationNoteRowDeleted;
            

            [DebuggerNonUserCode()]
            public PresentationNoteDataTable() {
                this.TableName = "PresentationNote";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCode()]
            internal PresentationNoteDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCode()]
            protected PresentationNoteDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [DebuggerNonUserCode()]
            public DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn ProblemNumberColumn {
                get {
                    return this.columnProblemNumber;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn DefinitionNumberColumn {
                get {
                    return this.columnDefinitionNumber;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn PresentationGroupNumberColumn {
                get {
                    return this.columnPresentationGroupNumber;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn PresentationNoteNumberColumn {
                get {
                    return this.columnPresentationNoteNumber;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn IsCustomColumn {
                get {
                    return this.columnIsCustom;
                }
            }

            [DebuggerNonUserCode()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [DebuggerNonUserCode()]
            public PresentationNoteRow this[int index] {
                get {
                    return ((PresentationNoteRow)(this.Rows[index]));
                }
            }

            [DebuggerNonUserCode()]
            public void AddPresentationNoteRow(PresentationNoteRow row) {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode()]
            public PresentationNoteRow AddPresentationNoteRow(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber, short PresentationNoteNumber, string Description, bool IsCustom) {
                PresentationNoteRow rowPresentationNoteRow = ((PresentationNoteRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        GroupID,
                        ProblemNumber,
                        DefinitionNumber,
                        PresentationGroupNumber,
                        PresentationNoteNumber,
                        Description,
                        IsCustom};
                rowPresentationNoteRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPresentationNoteRow);
                return rowPresentationNoteRow;
            }

            [DebuggerNonUserCode()]
            public PresentationNoteRow FindByGroupIDProblemNumberDefinitionNumberPresentationGroupNumberPresentationNoteNumber(short GroupID, short ProblemNumber, short DefinitionNumber, short PresentationGroupNumber, short PresentationNoteNumber) {
                return ((PresentationNoteRow)(this.Rows.Find(new object[] {
                            GroupID,
                            ProblemNumber,
                            DefinitionNumber,
                            PresentationGroupNumber,
                            PresentationNoteNumber})));
            }

            [DebuggerNonUserCode()]
            public virtual IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                PresentationNoteDataTable cln = ((PresentationNoteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new PresentationNoteDataTable();
            }

            [DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnProblemNumber = base.Columns["ProblemNumber"];
                this.columnDefinitionNumber = base.Columns["DefinitionNumber"];
                this.columnPresentationGroupNumber = base.Columns["PresentationGroupNumber"];
                this.columnPresentationNoteNumber = base.Columns["PresentationNoteNumber"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsCustom = base.Columns["IsCustom"];
            }

            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnProblemNumber = new DataColumn("ProblemNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnProblemNumber);
                this.columnDefinitionNumber = new DataColumn("DefinitionNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnDefinitionNumber);
                this.columnPresentationGroupNumber = new DataColumn("PresentationGroupNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnPresentationGroupNumber);
                this.columnPresentationNoteNumber = new DataColumn("PresentationNoteNumber", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnPresentationNoteNumber);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsCustom = new DataColumn("IsCustom", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCustom);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnGroupID,
                                this.columnProblemNumber,
                                this.columnDefinitionNumber,
                                this.columnPresentationGroupNumber,
                                this.columnPresentationNoteNumber}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnProblemNumber.AllowDBNull = false;
                this.columnDefinitionNumber.AllowDBNull = false;
                this.columnPresentationGroupNumber.AllowDBNull = false;
                this.columnPresentationNoteNumber.AllowDBNull = false;
                this.columnDescription.MaxLength = 2147483647;
                this.columnIsCustom.AllowDBNull = false;
            }

            [DebuggerNonUserCode()]
            public PresentationNoteRow NewPresentationNoteRow() {
                return ((PresentationNoteRow)(this.NewRow()));
            }

            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PresentationNoteRow(builder);
            }

            [DebuggerNonUserCode()]
            protected override Type GetRowType() {
                return typeof(PresentationNoteRow);
            }

            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PresentationNoteRowChanged != null)) {
                    this.PresentationNoteRowChanged(this, new PresentationNoteRowChangeEvent(((PresentationNoteRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
