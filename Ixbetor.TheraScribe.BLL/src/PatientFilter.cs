/*
 * Turns a saved patient filter into a SQL WHERE fragment for Episode records, and checks its items
 * before use. A filter is a description plus an ordered list of filter items. WhereClauseValid
 * sorts the item collection by OrderNumber in place and returns the first broken rule, or null.
 * GetWhereClause then walks the items in their current order, so validating first also fixes that
 * order. Field names are bracketed, custom fields become a subquery on FieldValue, and values are
 * quoted or left bare by field type and database. Static loaders read a filter and its items in
 * one batch.
 */
using FENRERA.Security;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	[FENRERA.Data.BusinessObjects.Lookup]
	public class PatientFilter : FENRERA.Data.BusinessObjects.BusinessObject<PatientFilter>
	{
		// *** Private Member Variables *** //
		private int _patientFilterID;
		private string _description;
		/// <summary>
		/// Owned child items, created here so FilterItems is not null and an empty filter gives an
		/// empty clause.
		/// </summary>
		private FilterItemCollection _filterItems = new FilterItemCollection();

		// *** Public Business Object Methods *** //
		public override object GetPrimaryKey()
		{
		  return _patientFilterID;
		}

		// *** Public Accessors and Mutators *** //
		public int PatientFilterID
		{
		  get { return _patientFilterID; }
		}

		public string Description
		{
            get { return _description; }
			set
			{
				if (value != _description)
				{
					_description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		public FilterItemCollection FilterItems
		{
			get { return _filterItems; }
		}
		public override bool IsDirty
		{
            get
            {
                // A change to any child item makes the filter dirty even when its own fields are
                // unchanged.
                return (base.IsDirty || _filterItems.IsDirty);
            }
		}

		/// <summary>
		/// A WHERE clause in the Access dialect of SQL to be used to filter Episode records
		/// </summary>
		public string GetWhereClause()
		{
			// Each item appends " <conjunction> <field> <comparison>". For example, items (no
			// conjunction, Last Name, starts with, O'Br) and (AND, Phone, is blank) give "  [Last
			// Name] Like 'O''Br%' AND [Phone] Is Null". The two leading spaces come from the empty
			// conjunction.
			string sqlString = "";
			foreach (FilterItem filterItem in _filterItems)
			{
				//if we're dealing with a custom field, replace the 'Where'
				//portion of the clause to get data from the field value table
				if (filterItem.FieldName.StartsWith("custom: "))
				{
					// A custom field is compared against the first FieldValue row for that field
					// and the current EpisodeID. That row is read through the column named by
					// FieldTypeBindingProperty.
					string fieldName = filterItem.FieldName.Replace("custom: ", "");
					Field field = Field.GetByName(fieldName);
					//this should never be null, but just in case, skip this one
					if (field == null) continue;

					//access does not handle PIVOT TABLE, but does like this
					if(field.FieldTypeBindingProperty == "ValueMemo" && Common.DatabaseType == DatabaseType.Access) 
						sqlString += " " + filterItem.Conjunction + " (SELECT TOP 1 CStr(" + field.FieldTypeBindingProperty + ") FROM FieldValue WHERE FieldID = " + field.FieldID.ToString() + " AND ObjectID = EpisodeID)";
					else //everything else can handle the current method just fine
						sqlString += " " + filterItem.Conjunction + " (SELECT TOP 1 " + field.FieldTypeBindingProperty + " FROM FieldValue WHERE FieldID = " + field.FieldID.ToString() + " AND ObjectID = EpisodeID)";
				}
				else
					sqlString += " " + filterItem.Conjunction + " [" + filterItem.FieldName.Replace("]", "]]") + "]";

				// Blank tests need no value. The pattern operators always quote the value whatever
				// the field type, with % after it for prefix tests and on both sides for contains
				// tests.
				if (filterItem.Operator == "is blank")
				{
					sqlString += " Is Null";
				}
				else if (filterItem.Operator == "is not blank")
				{
					sqlString += " Is Not Null";
				}
				else if (filterItem.Operator == "starts with")
				{
					sqlString += " Like " + EncloseString(filterItem.FilterValue + "%");
				}
				else if (filterItem.Operator == "does not start with")
				{
					sqlString += " Not Like " + EncloseString(filterItem.FilterValue + "%");
				}
				else if (filterItem.Operator == "contains")
				{
					sqlString += " Like " + EncloseString("%" + filterItem.FilterValue + "%");
				}
				else if (filterItem.Operator == "does not contain")
				{
					sqlString += " Not Like " + EncloseString("%" + filterItem.FilterValue + "%");
				}
				else
				{
					// Comparison operators format the value by the field's data type before the
					// operator is written.
					string filterValue = filterItem.FilterValue;
					Type fieldType = Episode.GetAllDataFieldType(filterItem.FieldName);

					if (fieldType == typeof(string))
					{
						filterValue = EncloseString(filterValue);
					}
					else if (fieldType == typeof(DateTime))
                    {
						// Dates always go in as quoted text; on Access they are also wrapped in
						// CDate so the comparison is made as a date.
						if (Common.DatabaseType == DatabaseType.Access)
							filterValue = "CDate(" + EncloseString(filterValue) + ")";
						else //CDate causes an error in mssql, so just enclose string
							filterValue = EncloseString(filterValue);
					}
					 // When the database type is MSAccess, true and false become 1 and 0, which
					 // then pass IsPlainLiteral and stay unquoted.
					 if(fieldType == typeof(bool))
					 {
						if(Common.DatabaseType == DatabaseType.MSAccess)
						{
							if (filterValue.ToLower() == "true")
								filterValue = "1";
							else if (filterValue.ToLower() == "false")
								filterValue = "0";
						}
						//else, assume sql values, so leave it be
					}
					// Values of any other type go in bare only if they are a number or true/false.
					// Otherwise they are quoted, so text such as abc given for a numeric field
					// becomes 'abc' rather than raw SQL.
					if (fieldType != typeof(string) && fieldType != typeof(DateTime) && !IsPlainLiteral(filterValue))
					{
						filterValue = EncloseString(filterValue);
					}
					if (filterItem.Operator == "equals")
					{
						sqlString += " = " + filterValue;
					}
					else if (filterItem.Operator == "does not equal")
					{
						sqlString += " <> " + filterValue;
					}
					else if (filterItem.Operator == "is greater than")
					{
						sqlString += " > " + filterValue;
					}
					else if (filterItem.Operator == "is greater than or equal")
					{
						sqlString += " >= " + filterValue;
					}
					else if (filterItem.Operator == "is less than")
					{
						sqlString += " < " + filterValue;
					}
					else if (filterItem.Operator == "is less than or equal")
					{
						sqlString += " <= " + filterValue;
					}
				}
			}
			// Returns an empty string when there are no items.
			return sqlString;
		}

		/// <summary>
		/// Encloses a string in single quote marks and also escapes any single quote marks within the string
		/// </summary>
		private string EncloseString(string value)
		{
			//escape the apostrophes in the string
			return ("'" + value.Replace("'", "''") + "'");
		}

		/// <summary>
		/// True when the value is a number or a boolean keyword that can be written into SQL as it is
		/// </summary>
		private static bool IsPlainLiteral(string value)
		{
			if (value == null) return false;
			decimal number;
			// Invariant culture fixes "." as the decimal point whatever the machine's locale.
			// NumberStyles.Number also accepts a sign and surrounding spaces.
			if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)) return true;
			string lower = value.ToLower();
			return lower == "true" || lower == "false";
		}

		// *** Business Rules *** //
		protected override void AddBusinessRules()
		{
            // Description is limited to 100 characters.
            ValidationRules.AddRule(FENRERA.Data.BusinessObjects.Validation.CommonRules.StringMaxLength, new FENRERA.Data.BusinessObjects.Validation.CommonRules.MaxLengthRuleArgs("Description", 100));
			return;
		}

		/// <summary>
		/// Returns the message for the first broken rule, or null when the filter can be turned
		/// into a clause.
		/// </summary>
		public string WhereClauseValid()
		{
			FilterItemCollection items = this.FilterItems;
            // Sorts the live collection, not a copy, so the items stay in OrderNumber order after
            // this call.
            items.Sort("OrderNumber");
            if (items.Count != 0)
            {
                // The first item must have no conjunction and each later item must have one. This
                // matches GetWhereClause, which writes each item's conjunction before it.
                if (!string.IsNullOrEmpty(items[0].Conjunction))
                {
                    return "The first filter item cannot have a conjunction";
                }
            }
            for (int i = 1; i < items.Count; i++)
            {
                if (string.IsNullOrEmpty(items[i].Conjunction))
                {
                    return "Each filter item after the first must have a conjunction";
                }
            }
            foreach (FilterItem item in items)
            {
                string msg;

                if (string.IsNullOrEmpty(item.FieldName))
                {
                    msg = "Each filter item must have a Field Name.";
                    return msg;
                }
                if (string.IsNullOrEmpty(item.Operator))
                {
                    msg = "Each filter item must have an Operator.";
                    return msg;
                }
                // Only the two blank tests take no value. A value given with them is rejected, as
                // is a missing value with any other operator.
                bool operatorRequiresValue = item.Operator != "is blank" && item.Operator != "is not blank";
                bool hasValue = !string.IsNullOrEmpty(item.FilterValue);

                if (operatorRequiresValue && !hasValue)
                {
                    msg = "You must enter a Value for all items except where the Operator is 'is blank' or 'is not blank'.";
                    return msg;
                }
                if (!operatorRequiresValue)
                {
                    if (hasValue)
                    {
                        msg = "Do not enter a Value where the Operator is 'is blank' or 'is not blank'";
                        return msg;
                    }
                }
            }
            return null;
		}

		#region static methods
		public static PatientFilterCollection GetAll()
		{
			// Both queries run in one batch, so FillAll receives the filter rows and the item
			// rows, with the items already in OrderNumber order.
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet("SELECT * FROM PatientFilter; SELECT * FROM FilterItem ORDER BY OrderNumber");
			PatientFilterCollection collection = new PatientFilterCollection();
			collection.FillAll(ds);
			return collection;
		}

		public static PatientFilter GetByID(int ID)
		{
			// Same two-query shape as GetAll, limited to one filter ID.
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet("SELECT * FROM PatientFilter WHERE PatientFilterID = " + ID.ToString() +
				"; SELECT * FROM FilterItem WHERE PatientFilterID = " + ID.ToString() + " ORDER BY OrderNumber");
			PatientFilter filter = new PatientFilter();
			filter.FillAll(ds);
			return filter;
		}

		public static string GetName(int filterID)
		{
			IDataReader r = Common.CurrentDataProvider.ExecuteReader(CommandType.Text,
			"SELECT Description " +
			"FROM PatientFilter " +
			"WHERE PatientFilterID = " + filterID.ToString());
			string name = null;
			// No matching row, or a Description that is a database null, gives null.
			if (r.Read())
			{
				name = r.IsDBNull(0) ? null : r.GetString(0);
			}
			r.Close();
			return name;
		}
		#endregion static methods
    }
}
