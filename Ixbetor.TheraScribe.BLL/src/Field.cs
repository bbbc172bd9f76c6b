using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Ixbetor.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// Summary description for Field.
	/// </summary>
	[Serializable]
	public class FieldCollection : BusinessList<Field>
	{
		#region Properties

		/// <summary>
		/// Gets the maximum order number used.
		/// </summary>
		public int MaxOrderNumber
		{
			// Fields with a null DisplayOrder are ignored. An empty collection, or one where no
			// order is above zero, gives 0. For orders 3, null and 7 the result is 7.
			get
			{
				int maxOrder = 0;

				foreach (var field in this)
				{
					if (field.DisplayOrder != null && field.DisplayOrder > maxOrder)
						maxOrder = field.DisplayOrder.Value;
				}

				return maxOrder;
			}
		}

		#endregion
	}

	/// <summary>
	/// Summary description for Field.
	/// </summary>
	[Serializable]
	public class Field : BusinessObject<Field>
	{
		#region Private Member Variables
		private string _name = "";
		private int? _displayOrder = null;
		private int _fieldID;
		private FieldType _fieldType;
		private Guid _fieldGUID = Guid.NewGuid();
		private FieldCategory _fieldCategory;
		private PickList _pickList;
		private string _description;
		private string _pickListItems;
		#endregion

		#region Public Properties

		/// <summary>
		/// This prefix goes in front of a field's name to form its column name in report tables.
		/// For a field named "Mood" the column is "custom: Mood".
		/// </summary>
		public const string CustomFieldPrefix = "custom: ";

		public override object GetPrimaryKey()
		{
			return _fieldID;
		}

		/// <summary>
		/// Gets the unique id of the Field.
		/// </summary>
		/// <value>The unique id of the Field.</value>
		public int FieldID
		{
			get { return _fieldID; }
		}

		/// <summary>
		/// Gets the type of the field.
		/// </summary>
		/// <value>The type of the field.</value>
		public FieldType FieldType
		{
			get { return _fieldType; }
			set 
			{
				if (value != _fieldType)
				{
					_fieldType = value;
					this.PropertyHasChanged("FieldType");
				}
			}
		}

		/// <summary>
		/// Gets or sets the field category.
		/// </summary>
		/// <value>The field category.</value>
		public FieldCategory FieldCategory
		{
			get { return _fieldCategory; }
			set
			{
				if (value != _fieldCategory)
				{
					_fieldCategory = value;
					this.PropertyHasChanged("FieldCategory");
				}
			}
		}

		/// <summary>
		/// Gets or sets the pick list (null if not using one).
		/// </summary>
		/// <value>The pick list (null if not using one).</value>
		public PickList PickList
		{
			get { return _pickList; }
			set
			{
				if (value != _pickList)
				{
					_pickList = value;
					this.PropertyHasChanged("PickList");
				}
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return _name; }
			set
			{
				if (value != _name)
				{
					_name = value;
					this.PropertyHasChanged("Name");
				}
			}
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description
		{
			get { return _description; }
			set
			{
				if (value != _description)
				{
					_description = value;
					this.PropertyHasChanged("Description");
				}
			}
		}

		/// <summary>
		/// Gets or sets the display order (null if it is not used).
		/// </summary>
		/// <value>The display order (null if it is not used).</value>
		public int? DisplayOrder
		{
			get { return _displayOrder; }
			set
			{
				if (value != _displayOrder)
				{
					_displayOrder = value;
					this.PropertyHasChanged("DisplayOrder");
				}
			}
		}

		/// <summary>
		/// Gets or sets the text of the Pick List Items.
		/// </summary>
		/// <value>The pick list items text.</value>
		public string PickListItems
		{
			get { return _pickListItems; }
			set
			{
				if (value != _pickListItems)
				{
					_pickListItems = value;
					this.PropertyHasChanged("PickListItems");
				}
			}
		}


		/// <summary>
		/// Gets or sets the field GUID.
		/// </summary>
		/// <value>The field GUID.</value>
		public Guid FieldGUID
		{
			get { return _fieldGUID; }
			set
			{
				if (value != _fieldGUID)
				{
					_fieldGUID = value;
					this.PropertyHasChanged("FieldGUID");
				}
			}
		}

		/// <summary>
		/// Gets the name of the value column that holds this field's data.
		/// </summary>
		/// <value>The name of the value column.</value>
		public string FieldTypeBindingProperty
		{
			// Names the FieldValue column that stores this type. Several types share a column:
			// Number, YesNo and Currency use ValueNumber, and all three date and time types use
			// ValueDate. An unknown type gives null.
			get
			{
				switch (_fieldType)
				{
					case FieldType.Text:
						return "ValueText";
					case FieldType.Number:
						return "ValueNumber";
					case FieldType.YesNo:
						return "ValueNumber";
					case FieldType.DateTime:
						return "ValueDate";
					case FieldType.Date:
						return "ValueDate";
					case FieldType.Time:
						return "ValueDate";
					case FieldType.LongText:
						return "ValueMemo";
					case FieldType.RichText:
						return "ValueMemo";
					case FieldType.Currency:
						return "ValueNumber";
					case FieldType.PickList:
						return "ValueText";
					default:
						return null;
				}
			}
		}
		
		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		/// <value>The type of the property.</value>
		public Type PropertyType
		{
			// Nullable CLR type for a value of this field, so an empty value stays null. The
			// switch must list the same types as FieldTypeBindingProperty and PropertyBaseType.
			get
			{
				switch (_fieldType)
				{
					case FieldType.Text:
						return typeof(String);
					case FieldType.Number:
						return typeof(Decimal?);
					case FieldType.YesNo:
						return typeof(Boolean?);
					case FieldType.DateTime:
						return typeof(DateTime?);
					case FieldType.Date:
						return typeof(DateTime?);
					case FieldType.Time:
						return typeof(DateTime?);
					case FieldType.LongText:
						return typeof(String);
					case FieldType.RichText:
						return typeof(String);
					case FieldType.Currency:
						return typeof(Decimal?);
					case FieldType.PickList:
						return typeof(String);
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		/// <value>The type of the property.</value>
		public Type PropertyBaseType
		{
			// Non-nullable form of PropertyType. DataTable columns take this type, and a DBNull
			// value marks an empty cell.
			get
			{
				switch (_fieldType)
				{
					case FieldType.Text:
						return typeof(String);
					case FieldType.Number:
						return typeof(Decimal);
					case FieldType.YesNo:
						return typeof(Boolean);
					case FieldType.DateTime:
						return typeof(DateTime);
					case FieldType.Date:
						return typeof(DateTime);
					case FieldType.Time:
						return typeof(DateTime);
					case FieldType.LongText:
						return typeof(String);
					case FieldType.RichText:
						return typeof(String);
					case FieldType.Currency:
						return typeof(Decimal);
					case FieldType.PickList:
						return typeof(String);
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Changes the type to string.
		/// </summary>
		public void ChangeTypeToString()
		{
			// Copies each stored value into ValueText before the type becomes Text, so existing
			// data still shows after the change. Text and PickList already use ValueText, so
			// nothing is copied for them.
			if (FieldTypeBindingProperty != "ValueText")
			{
				Common.CurrentDataProvider.ExecuteCommand("UPDATE FieldValue SET ValueText = " + FieldTypeBindingProperty + " WHERE FieldID = " + FieldID);
				// The copy runs before the type is changed, because FieldTypeBindingProperty names
				// the source column only while the old type is set.
				this.FieldType = FieldType.Text;
				this.Save();
			}
		}


		/// <summary>
		/// Gets a value indicating whether [uses existing picklist].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [uses existing picklist]; otherwise, <c>false</c>.
		/// </value>
		public bool UsesExistingPicklist
		{
			get 
			{
				return (_pickList != null);
			}
		}

		#endregion

		#region Public Methods
		
		/// <summary>
		/// Determines whether this instance has values.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance has values; otherwise, <c>false</c>.
		/// </returns>
		public bool HasValues()
		{
			// COUNT(*) comes back as an int, so the cast matches it.
			object results = Common.CurrentDataProvider.ExecuteScalar("SELECT Count(*) FROM FieldValue WHERE FieldID = " + _fieldID, 0);
			return ((int)results != 0);
		}

		/// <summary>
		/// Deletes the values.
		/// </summary>
		public void DeleteValues()
		{
			Common.CurrentDataProvider.ExecuteCommand("DELETE FROM FieldValue WHERE FieldID = " + _fieldID);
		}
		#endregion

		#region Static Methods

		/// <summary>
		/// Converts the TS type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		public static FieldType? ConvertTS4Type(string type)
		{
			// Maps the older three-letter type codes to FieldType. An unknown code returns null,
			// and the caller decides what to do with it.
			if (type == "bln")
				return FieldType.YesNo;
			if (type == "cho")
				return FieldType.PickList;
			if (type == "cur")
				return FieldType.Currency;
			if (type == "dbl")
				return FieldType.Number;
			if (type == "dte")
				return FieldType.Date;
			if (type == "dtm")
				return FieldType.DateTime;
			if (type == "mem")
				return FieldType.LongText;
			if (type == "tme")
				return FieldType.Time;
			return null;
		}

		/// <summary>
		/// Adds the custom field data to the data table.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="category">The category.</param>
		public static void AddCustomFieldData(DataTable table, CategoryClass category)
		{
			// Adds one column per custom field of the class, then fills those columns row by row.
			// The columns exist even when the table has no rows.
			FieldCollection fields = GetByClass(category);
			foreach (Field field in fields)
				table.Columns.Add(CustomFieldPrefix + field.Name, field.PropertyBaseType);

			if (table.Rows.Count != 0)
			{
				foreach (DataRow row in table.Rows)
				{
					string objID;
					// Episode tables are keyed by EpisodeID and all other classes by SessionID, so
					// the table must have the matching column.
					if (category == CategoryClass.Episode)
						objID = row["EpisodeID"].ToString();
					else
						objID = row["SessionID"].ToString();

					// One query per row loads every stored value of this class for that object. A
					// field with no stored value leaves its cell at DBNull.
					string sql = @"SELECT FieldValue.FieldID, FieldValue.ValueText, FieldValue.ValueNumber, FieldValue.ValueDate, FieldValue.ValueMemo
          FROM FieldCategory INNER JOIN (Field INNER JOIN FieldValue ON Field.FieldID = FieldValue.FieldID) ON FieldCategory.FieldCategoryID = Field.FieldCategoryID
          WHERE FieldCategory.CategoryClassID = " + Convert.ToString((int)category) +
				               " AND FieldValue.ObjectID = @ObjectID";
					var objectCommandParams = new[] { Common.CurrentDataProvider.CreateParameter("@ObjectID", objID) };
					DataSet fieldSet = Common.CurrentDataProvider.ExecuteDataSet(sql, objectCommandParams);


					foreach (Field field in fields)
					{
						// Only the first matching value is used. The value is read from the column
						// that FieldTypeBindingProperty names for the field's type.
						DataRow[] fieldRows = fieldSet.Tables[0].Select("FieldID = " + field.FieldID);
						if (fieldRows.Length != 0)
							row[CustomFieldPrefix + field.Name] = fieldRows[0][field.FieldTypeBindingProperty];
					}
				}
			}
		}

		#endregion

		#region Validation

		/// <summary>
		/// then use Validation.Rules.AddRule statments to add validation rules
		/// you can override the inherited function for custom operations.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Name is required and limited to 50 characters, and Description to 200. The names
			// must match the property names.
			ValidationRules.AddRule(CommonRules.StringRequired, "Name");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 200));
			ValidationRules.AddRule(NameHasValidChars, "Name");
		}

		private bool NameHasValidChars(object target, RuleArgs e)
		{
			// A period is rejected in a name. A field name becomes part of a report column name.
			if (_name.Contains("."))
			{
				e.Description = "The Name cannot have a period in it.";
				return false;
			}

			// Uniqueness is checked only when the field belongs to a collection. The comparison
			// ignores case, so "Mood" and "mood" clash. The field itself is skipped by comparing
			// FieldID.
			if (Parent != null)
			{
				foreach (Field field in ((FieldCollection)Parent))
				{
					if (field.FieldID != _fieldID)
					{
						if (field.Name.ToLower() == _name.ToLower())
						{
							e.Description = "The Field Name must be unique";
							return false;
						}
					}
				}
			}
			return true;
		}
		#endregion

		#region Saving & Loading

		/// <summary>
		/// Gets the by class.
		/// </summary>
		/// <param name="categoryClass">The category class.</param>
		/// <returns></returns>
		public static FieldCollection GetByClass(CategoryClass categoryClass)
		{
            // The enum is passed as its number, so CategoryClassID matches the stored integer.
            var categoryCommandParams = new [] { Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), categoryClass, "d"))) };
			// Two result sets: categories first, then their fields sorted by DisplayOrder. FillAll
			// takes them in this order.
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM FieldCategory WHERE CategoryClassID = @CategoryClassID;
        SELECT * FROM Field WHERE FieldCategoryID IN (SELECT FieldCategoryID FROM FieldCategory WHERE CategoryClassID = @CategoryClassID) ORDER BY DisplayOrder", categoryCommandParams);
			FieldCollection newList = new FieldCollection();
			newList.FillAll(ds);
			return newList;
		}

		/// <summary>
		/// Gets the by GUID.
		/// </summary>
		/// <param name="fieldGuid">The field GUID.</param>
		/// <returns></returns>
		public static Field GetByGuid(Guid fieldGuid)
		{
		    var fieldCommandParams = new[] { Common.CurrentDataProvider.CreateParameter("@FieldGUID", fieldGuid) };
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Field WHERE FieldGUID = @FieldGUID", fieldCommandParams);
			// The reader is closed on both paths. With no match the method returns null.
			if (reader.Read())
			{
				Field newObject = new Field();
				newObject.Fill(reader);
				reader.Close();
				return newObject;
			}
			else
				reader.Close();
			return null;
		}

		/// <summary>
		/// Gets the by name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public static Field GetByName(string name)
		{
            var nameCommandParams = new[] { Common.CurrentDataProvider.CreateParameter("@Name", name) };
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM FieldCategory WHERE FieldCategoryID IN (SELECT FieldCategoryID FROM Field WHERE Name = @Name);
        SELECT * FROM Field WHERE Name = @Name", nameCommandParams);
			// Table 1 holds the fields. If no field has this name the result is null, even when
			// table 0 is empty too.
			if (ds.Tables[1].Rows.Count != 0)
			{
				Field newObject = new Field();
				newObject.FillAll(ds);
				return newObject;
			}
			else
				return null;
		}

        /// <summary>
        /// Gets the by ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns></returns>
        public static Field GetByID(int id)
        {
            var idCommandParams = new[] {Common.CurrentDataProvider.CreateParameter("@FieldID", id)};
            var reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Field WHERE FieldID = @FieldID", idCommandParams);
            if (reader.Read())
            {
                var newObject = new Field();
                newObject.Fill(reader);
                reader.Close();
                return newObject;
            }

            reader.Close();
            return null;
        }

		/// <summary>
		/// Gets the by name and class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="categoryClass">The category class.</param>
		/// <returns></returns>
		public static Field GetByNameAndClass(string name, CategoryClass categoryClass)
		{
            // Matches a name only within one category class, so the same name may exist in another
            // class.
            var commandParams = new[] { Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), categoryClass, "d"))), Common.CurrentDataProvider.CreateParameter("@Name", name) };
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM FieldCategory WHERE CategoryClassID = @CategoryClassID;
        SELECT * FROM Field WHERE Name = @Name AND FieldCategoryID IN (SELECT FieldCategoryID FROM FieldCategory WHERE CategoryClassID = @CategoryClassID)", commandParams);
			if (ds.Tables[1].Rows.Count != 0)
			{
				Field newObject = new Field();
				newObject.FillAll(ds);
				return newObject;
			}
			else
				return null;
		}

		#endregion
	}
}
