/*
 * Exercises the mapping and business-object layer in memory, with no database. It covers mapped
 * tables and columns, a list filled from a reader built over a DataTable, edit undo, and
 * validation rules and their survival through binary serialization. It also checks a Triple DES
 * round trip.
 */
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Security;
using Xunit;

namespace Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void ClassMapMapsColumnsKeyObjectsAndCollections()
        {
            ClassMap field = ClassMap.GetClassMap(typeof(FENRERA.BLL.Field));
            Assert.Equal("Field", field.Table);
            Assert.Equal("FieldID", field.PrimaryKeyMap.Column);
            // Properties are looked up by the backing field's name, not the property's.
            Assert.Equal("Name", field.GetPropertyMapForMemberName("_name").Column);
            PropertyMap table = field.GetPropertyMapForMemberName("_table");
            // _table maps to another object, stored through the foreign key column TableID.
            Assert.True(table.IsObject);
            Assert.Equal("TableID", table.Column);

            PropertyMap features = ClassMap.GetClassMap(typeof(Role)).GetPropertyMapForMemberName("_features");
            Assert.True(features.IsCollection);
            // The collection is held through the link table RoleFeature rather than through a
            // column.
            Assert.Equal("RoleFeature", features.ManyToManyTable);
        }

        private static FeatureCollection FillFeatures()
        {
            // The column names match the Feature mapping, so Fill can read each row into a
            // Feature; the rows' order here is Reports, Administration, Scheduler.
            DataTable table = new DataTable();
            table.Columns.Add("FeatureID", typeof(int));
            table.Columns.Add("FeatureCode", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "RPT", "Reports");
            table.Rows.Add(2, "ADM", "Administration");
            table.Rows.Add(3, "SCH", "Scheduler");
            FeatureCollection features = new FeatureCollection();
            features.Fill(table.CreateDataReader());
            return features;
        }

        [Fact]
        public void BusinessListFillsFromReaderThenFindsAndSorts()
        {
            FeatureCollection features = FillFeatures();
            Assert.Equal(3, features.Count);
            // Filling is loading, not an edit, so the list is not dirty.
            Assert.False(features.IsDirty);
            Assert.Equal(2, features.FindBy("FeatureCode", "ADM").FeatureID);
            // Passing false matches regardless of case, so sch finds SCH; passing true compares
            // exactly and finds nothing.
            Assert.Equal("Scheduler", features.FindBy("FeatureCode", "sch", false).Name);
            Assert.Null(features.FindBy("FeatureCode", "sch", true));

            features.Sort("Name");
            // Sorted by Name, Administration moves ahead of Reports, which was first when the list
            // was filled.
            Assert.Equal(new[] { "Administration", "Reports", "Scheduler" }, new[] { features[0].Name, features[1].Name, features[2].Name });
        }

        [Fact]
        public void CancelEditRestoresAndApplyEditKeeps()
        {
            Feature feature = FillFeatures()[0];
            feature.BeginEdit();
            feature.Name = "Changed";
            // CancelEdit returns Name to the value it had at BeginEdit.
            feature.CancelEdit();
            Assert.Equal("Reports", feature.Name);

            feature.BeginEdit();
            feature.Name = "Kept";
            feature.ApplyEdit();
            Assert.Equal("Kept", feature.Name);
            // An applied edit keeps the change and marks the object dirty.
            Assert.True(feature.IsDirty);
        }

        [Fact]
        public void BrokenRuleMakesObjectInvalidAndShowsInError()
        {
            PickListValue value = new PickListValue();
            // One character over the limit breaks the length rule.
            value.DisplayText = new string('x', PickListValue.MaxTextLength + 1);
            Assert.False(value.IsValid);
            Assert.Contains("DisplayText", value.Error);
            // The same message is reachable per property through IDataErrorInfo, the way data
            // binding asks for it.
            Assert.NotEqual("", ((System.ComponentModel.IDataErrorInfo)value)["DisplayText"]);

            value.DisplayText = "short";
            Assert.True(value.IsValid);
            Assert.Equal("", value.Error);
        }

        [Fact]
        public void SerializedCopyGetsItsRulesBack()
        {
            PickListValue value = new PickListValue(1, "text", 1);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, value);
            // Rewinds the stream so that Deserialize reads from the start.
            stream.Position = 0;
            PickListValue copy = (PickListValue)formatter.Deserialize(stream);
            Assert.Equal("text", copy.DisplayText);
            copy.DisplayText = new string('x', PickListValue.MaxTextLength + 1);
            // The copy still enforces the length rule, so its rules are set up again after
            // deserialization.
            Assert.False(copy.IsValid);
        }

        [Fact]
        public void TripleDesRoundTrip()
        {
            string cipher = Encryption.EncryptTripleDES("secret text", "key");
            Assert.NotEqual("secret text", cipher);
            Assert.Equal("secret text", Encryption.DecryptTripleDES(cipher, "key"));
        }
    }
}
