/*
 * Each test gets its own password-protected Access-format file in the temp folder, with a Widget
 * table built from SQL Server-style DDL. The fixture's provider becomes the process-wide current
 * provider, so BusinessObject saves and fills go through it. Dispose restores the previous
 * provider, closes the connection and deletes the file. xUnit builds a new instance for every
 * test, so no test sees another's rows or identity values. The tests cover the opening rules, keys
 * and field types on save and read, nested transactions, multi-statement data sets, translated Jet
 * expressions and DDL, and password change.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;
using Xunit;

namespace Tests
{
    /// <summary>The Jet stand-in through AccessDataProvider, with connection strings as DatabaseConnect builds them.</summary>
    public class JetTests : IDisposable
    {
        /// <summary>
        /// Each field mirrors a Widget column, named as the column after the underscore. The tests
        /// expect Save and Fill to move values between fields and columns that match this way.
        /// </summary>
        [Serializable]
        public class Widget : BusinessObject<Widget>
        {
            /// <summary>
            /// Receives the identity key on Save: 1 for the first object saved to the fresh table,
            /// 2 for the next.
            /// </summary>
            internal int _widgetID;
            internal string _name;
            /// <summary>
            /// Nullable fields match the NULL columns. _active and _size are plain value types
            /// because their columns are NOT NULL DEFAULT 0, so an unset object still saves false
            /// and 0.
            /// </summary>
            internal DateTime? _made;
            internal bool _active;
            internal decimal? _price;
            internal short _size;
            internal Guid _widgetGUID;
            internal byte[] _picture;
        }

        /// <summary>
        /// A fresh GUID per instance gives every test its own file. The "N" format writes the GUID
        /// as 32 digits with no hyphens.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "jet-" + Guid.NewGuid().ToString("N") + ".mdb");
        /// <summary>
        /// Captured when the instance is built, before the constructor replaces it, so Dispose can
        /// put it back.
        /// </summary>
        private readonly DataProvider _savedProvider = DataProvider.CurrentDataProvider;
        private readonly AccessDataProvider _provider;

        public JetTests()
        {
            // Runs once per test instance, so registering again is expected to be harmless. It
            // comes ahead of creating and opening the file.
            Jet.JetProviderFactory.Register();
            // The file is created with the same string that later opens it, so it carries the
            // password from the start.
            Jet.JetProviderFactory.CreateDatabase(Connection(_file, "secret"));
            _provider = new AccessDataProvider(Connection(_file, "secret"));
            // The DDL uses SQL Server forms (IDENTITY, bit, money, uniqueidentifier, image), which
            // the provider is expected to accept for Jet. Size is bracketed like a reserved word.
            // These column types decide the .NET types checked in
            // ExecuteDataSetRunsEachStatementOfTheString.
            _provider.ExecuteCommand("CREATE TABLE Widget (WidgetID int NOT NULL IDENTITY (1, 1), Name varchar(50) NULL, Made datetime NULL, " +
                "Active bit NOT NULL DEFAULT 0, Price money NULL, [Size] smallint NOT NULL DEFAULT 0, WidgetGUID uniqueidentifier NULL, Picture image NULL)");
            // Installed only after the table exists, so every later business-object call finds it.
            DataProvider.CurrentDataProvider = _provider;
        }

        public void Dispose()
        {
            // The shared provider is restored first, so the next test class does not start with
            // this closed one.
            DataProvider.CurrentDataProvider = _savedProvider;
            _provider.ConnectionString = ""; // closes the connection
            // Runs only after the connection string is cleared, so the file is no longer held open
            // by the fixture.
            File.Delete(_file);
        }

        /// <summary>
        /// A null password leaves out the password clause entirely. For example, Connection(f,
        /// null) ends at "Mode=Share Exclusive". Share Exclusive lets only one connection hold the
        /// file, which the first test relies on.
        /// </summary>
        private static string Connection(string file, string password)
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Persist Security Info=False;Mode=Share Exclusive"
                + (password == null ? "" : ";Jet OLEDB:Database Password=" + password);
        }

        /// <summary>The error of opening, as DatabaseConnect.TestConnection reads it; "" when it opens.</summary>
        private static string OpenError(string connectionString)
        {
            var provider = new AccessDataProvider(connectionString);
            string error;
            // A successful test leaves a connection open. Clearing the string closes it, so the
            // file is free for the next open.
            if (provider.TestConnection(out error)) provider.ConnectionString = "";
            return error;
        }

        private void AddWidgets()
        {
            // Gear gets WidgetID 1, Made 31 Jan 2024 (a Jet #month/day/year# literal), Active true
            // and Size 2. Cog gets WidgetID 2, a null Made, and Active and Size from their
            // defaults of 0. Later tests rely on these values.
            _provider.ExecuteCommand("INSERT INTO Widget (Name, Made, Active, [Size]) VALUES ('Gear', #1/31/2024#, True, 2)");
            _provider.ExecuteCommand("INSERT INTO Widget (Name) VALUES ('Cog')");
        }

        private object Scalar(string sql, params object[] values)
        {
            // Values become parameters @v0, @v1, … in order. If no row comes back, the string "no
            // row" is returned, so the assertion fails and shows it instead of throwing.
            using (DbDataReader r = _provider.ExecuteReader(CommandType.Text, sql, values.Select((v, i) => _provider.CreateParameter("@v" + i, v)).ToArray()))
                return r.Read() ? r.GetValue(0) : "no row";
        }

        [Fact]
        public void OpensOnlyWithItsPasswordOnlyOneAtATimeAndOnlyADatabase()
        {
            // The fixture's provider still holds the file exclusively, so even the right password
            // is refused here.
            Assert.StartsWith("Could not use", OpenError(Connection(_file, "secret")));
            // Assigning the string again releases the fixture's hold on the file. The opens below
            // are expected to reach the password check and, with the right password, succeed.
            _provider.ConnectionString = Connection(_file, "secret");
            Assert.Equal("Not a valid password.", OpenError(Connection(_file, "wrong")));
            // A missing password gives the same message as a wrong one.
            Assert.Equal("Not a valid password.", OpenError(Connection(_file, null)));
            Assert.Equal("", OpenError(Connection(_file, "secret")));

            string other = _file + ".txt";
            File.WriteAllText(other, "This is a text file and no database, as anyone can read here.");
            // A non-database file is refused for its format before any password is checked.
            try { Assert.StartsWith("Unrecognized database format", OpenError(Connection(other, null))); }
            finally { File.Delete(other); }
        }

        [Fact]
        public void SavedObjectGetsItsNewKeyAndReadsBackWithItsFieldTypes()
        {
            // Both saves insert, and IDENTITY(1,1) on the fresh table numbers them 1 and 2. The
            // second object saves with every field left at its default.
            Widget saved = Widget.CreateNew();
            saved._name = "Gear";
            saved._made = new DateTime(2024, 3, 4, 5, 6, 7);
            saved._active = true;
            saved._price = 12.25m;
            saved._size = 3;
            saved._widgetGUID = Guid.NewGuid();
            saved._picture = new byte[] { 1, 2, 3 };
            saved.Save();
            Widget second = Widget.CreateNew();
            second.Save();
            Assert.Equal(new[] { 1, 2 }, new[] { saved._widgetID, second._widgetID });

            // Filled from a raw reader, so this checks Fill's conversions: smallint to short,
            // money to decimal, uniqueidentifier to Guid and image to byte[].
            Widget read = new Widget();
            using (DbDataReader r = _provider.ExecuteReader(CommandType.Text, "SELECT * FROM Widget WHERE WidgetID = @WidgetID", new[] { _provider.CreateParameter("@WidgetID", 1) }))
                read.Fill(r);
            Assert.Equal(new object[] { 1, "Gear", saved._made, true, 12.25m, (short)3, saved._widgetGUID },
                new object[] { read._widgetID, read._name, read._made, read._active, read._price, read._size, read._widgetGUID });
            // The byte array is compared on its own, element by element.
            Assert.Equal(saved._picture, read._picture);
        }

        [Fact]
        public void RolledBackNestedTransactionLeavesNoRow()
        {
            _provider.BeginTransaction();
            _provider.ExecuteCommand("INSERT INTO Widget (Name) VALUES ('outer')");
            _provider.BeginTransaction();
            Widget inner = Widget.CreateNew();
            inner._name = "inner";
            inner.Save();
            // The inner abort is expected to undo only the inner Save. The outer commit keeps the
            // outer insert, so exactly one row, "outer", is left.
            _provider.AbortTransaction();
            _provider.CommitTransaction();
            Assert.Equal("outer", Scalar("SELECT Name FROM Widget"));
            Assert.Equal(1, _provider.ExecuteScalar("SELECT Count(*) FROM Widget"));
        }

        [Fact]
        public void ExecuteDataSetRunsEachStatementOfTheString()
        {
            AddWidgets();
            // Two statements separated by a semicolon share the one @Name parameter, and each is
            // expected to yield its own table. Cog is WidgetID 2, and the second table holds a
            // count of 2 together with the echoed "Cog".
            DataSet set = _provider.ExecuteDataSet("SELECT * FROM Widget WHERE Name = @Name; SELECT Count(*) AS N, @Name AS Asked FROM Widget",
                new[] { _provider.CreateParameter("@Name", "Cog") });
            Assert.Equal(2, set.Tables.Count);
            DataTable widgets = set.Tables[0];
            Assert.Equal(new[] { "WidgetID", "Name", "Made", "Active", "Price", "Size", "WidgetGUID", "Picture" }, widgets.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(DateTime), typeof(bool), typeof(decimal), typeof(short), typeof(Guid), typeof(byte[]) },
                widgets.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal(2, ((DataRow)Assert.Single(widgets.Rows))["WidgetID"]);
            Assert.Equal(new object[] { 2, "Cog" }, set.Tables[1].Rows[0].ItemArray);
        }

        [Fact]
        public void JetExpressionsAndParametersAreTranslated()
        {
            AddWidgets();
            // @@IDENTITY returns the key of the last insert, which is Cog's 2.
            Assert.Equal(2, _provider.ExecuteScalar("SELECT @@IDENTITY"));
            Assert.Equal("Cog", Scalar("SELECT TOP 1 Name FROM Widget ORDER BY Name"));
            // Only Gear is active, so the subquery yields WidgetID 1.
            Assert.Equal("Gear", Scalar("SELECT Name FROM Widget WHERE WidgetID = (SELECT TOP 1 WidgetID FROM Widget WHERE Active <> 0)"));
            Assert.Equal("none", Scalar("SELECT IIf(IsNull(Made), 'none', 'some') FROM Widget WHERE Name = 'Cog'"));
            // Gear has WidgetID 1 and Size 2, and 2 * 1 + 0 is still 2, so the result is "Gear #1
            // of 2".
            Assert.Equal("Gear #1 of 2", Scalar("SELECT Name + ' #' + CStr(WidgetID) + ' of ' + CStr([Size] * 1 + 0) FROM Widget WHERE WidgetID = 1"));
            // The + operator carries a null through: Cog's Made is null, so the whole expression
            // is DBNull.
            Assert.Equal(DBNull.Value, Scalar("SELECT 'Made ' + Made FROM Widget WHERE Name = 'Cog'"));
            // Only Gear's Made of 31 Jan 2024 passes all four tests. The first two need today's
            // date to be later than that.
            Assert.Equal(1, Scalar("SELECT Count(*) FROM Widget WHERE Made < Date() AND Made < Now() AND Made = #01/31/2024# AND Made = CDate('2024-01-31')"));
            // One month after 31 Jan 2024 is clamped to the last day of February, which is the
            // 29th because 2024 is a leap year.
            Assert.Equal(new DateTime(2024, 2, 29), Scalar("SELECT DateAdd('m', 1, Made) FROM Widget WHERE Name = 'Gear'"));
            // DateDiff 'm' counts month boundaries, so 31 Jan to 1 Feb gives 1. DateAdd 'y' adds
            // day-of-year units, which are single days, so the day difference is also 1.
            Assert.Equal(new object[] { 1, 1 }, new[] { Scalar("SELECT DateDiff('m', Made, #2/1/2024#) FROM Widget WHERE Made Is Not Null"),
                Scalar("SELECT DateDiff('d', Made, DateAdd('y', 1, Made)) FROM Widget WHERE Not Made Is Null") });
            // Flips both rows: Gear becomes inactive and Cog active, so Cog is the one found next.
            _provider.ExecuteCommand("UPDATE Widget SET Active = Not Active");
            Assert.Equal("Cog", Scalar("SELECT Name FROM Widget WHERE Active = True AND Not (Active = False)"));
            // Values bind by position, whatever their names; a repeated name shares one value.
            Assert.Equal(2, Scalar("SELECT Count(*) FROM Widget WHERE Name = @First OR [Size] = @Second OR Name = @first", "Cog", 2));
        }

        [Fact]
        public void JetDataDefinitionAndJoinedUpdateAreTranslated()
        {
            AddWidgets();
            // A second table, defined in SQL Server style with an inline IDENTITY, tests the
            // translated constraint and column DDL.
            _provider.ExecuteCommand("CREATE TABLE Part (PartID int IDENTITY(1,1) NOT NULL, WidgetID int NOT NULL, Label varchar(20) NULL)");
            _provider.ExecuteCommand("ALTER TABLE Part ADD CONSTRAINT PK_Part PRIMARY KEY CLUSTERED (PartID)");
            _provider.ExecuteCommand("ALTER TABLE Part ADD CONSTRAINT FK_Part_Widget FOREIGN KEY (WidgetID) REFERENCES Widget (WidgetID)");
            // Adds several columns in one statement, and the next statement drops two of them. The
            // reader check further down expects only Fragile and Code to remain from this ADD.
            _provider.ExecuteCommand("ALTER TABLE Part ADD Weight int NULL, Fragile bit NOT NULL DEFAULT 0, Note text NULL, Code varchar(5) NOT NULL");
            _provider.ExecuteCommand("ALTER TABLE Part DROP COLUMN Weight, Note");
            _provider.ExecuteCommand("ALTER TABLE Part DROP CONSTRAINT FK_Part_Widget");
            // IGNORE NULL lets the two null Labels for widget 1 coexist. 'A' is refused below
            // because it clashes with the existing 'a', so the index compares without regard to
            // case.
            _provider.ExecuteCommand("CREATE UNIQUE INDEX [Labels] ON [Part] (WidgetID ASC, Label ASC) WITH IGNORE NULL");
            string insert = "INSERT INTO Part (WidgetID, Label) VALUES (@WidgetID, @Label)";
            _provider.ExecuteCommand(insert, new[] { _provider.CreateParameter("@WidgetID", 1), _provider.CreateParameter("@Label", "a") });
            _provider.ExecuteCommand(insert, new[] { _provider.CreateParameter("@WidgetID", 1), _provider.CreateParameter("@Label", DBNull.Value) });
            _provider.ExecuteCommand(insert, new[] { _provider.CreateParameter("@WidgetID", 1), _provider.CreateParameter("@Label", DBNull.Value) });
            Assert.ThrowsAny<Exception>(() => _provider.ExecuteCommand("INSERT INTO Part (WidgetID, Label) VALUES (1, 'A')"));
            _provider.ExecuteCommand("DROP INDEX [Labels] ON [Part]");
            // The three accepted rows took PartIDs 1 to 3 and this one takes 4. The Max of 4 shows
            // the refused insert left no gap.
            _provider.ExecuteCommand("INSERT INTO Part (WidgetID, Label) VALUES (2, 'b')");

            using (DbDataReader r = _provider.ExecuteReader(CommandType.Text, "SELECT * FROM Part"))
                Assert.Equal(new[] { "PartID:Int32", "WidgetID:Int32", "Label:String", "Fragile:Boolean", "Code:String" },
                    Enumerable.Range(0, r.FieldCount).Select(i => r.GetName(i) + ":" + r.GetFieldType(i).Name));
            Assert.Equal(4, _provider.ExecuteScalar("SELECT Max(PartID) FROM Part"));

            // Only Gear (WidgetID 1) is active, so all three parts of widget 1 become "Gear!",
            // including the two with null labels. The part of widget 2 keeps "b".
            _provider.ExecuteCommand("UPDATE Part INNER JOIN Widget ON Part.WidgetID = Widget.WidgetID SET Part.Label = Widget.Name + '!' WHERE Widget.Active <> 0");
            Assert.Equal(new object[] { 3, 1 }, new[] { Scalar("SELECT Count(*) FROM Part WHERE Label = 'Gear!'"), Scalar("SELECT Count(*) FROM Part WHERE Label = 'b'") });

            // Part 1 has the label "Gear!", so the view shows "Gear!?". A null label would show
            // "-".
            _provider.ExecuteCommand("CREATE VIEW qryPart AS SELECT PartID, IIf(IsNull(Label), '-', Label + '?') AS Shown FROM Part");
            Assert.Equal("Gear!?", Scalar("SELECT Shown FROM qryPart WHERE PartID = 1"));
            _provider.ExecuteCommand("DROP VIEW qryPart");
            Assert.ThrowsAny<Exception>(() => _provider.ExecuteScalar("SELECT Count(*) FROM qryPart"));
        }

        [Fact]
        public void ChangePasswordKeepsTheDataUnderTheNewPasswordOnly()
        {
            AddWidgets();
            // The open connection keeps reading after the change. Once it is closed, only the new
            // password opens the file.
            _provider.ChangePassword("newer");
            Assert.Equal(2, _provider.ExecuteScalar("SELECT Count(*) FROM Widget"));
            _provider.ConnectionString = "";
            Assert.Equal("Not a valid password.", OpenError(Connection(_file, "secret")));
            Assert.Equal("", OpenError(Connection(_file, "newer")));
        }
    }
}
