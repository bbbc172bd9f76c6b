/*
 * Loads named pick lists and their values, and offers static helpers to fetch them. The lookup
 * helpers scan the data provider's lookup collection linearly. GetByCategory instead queries the
 * database directly: it fills the lists from one result set and their values from a second, then
 * appends rows produced by each list's own SelectCommand. Setters raise PropertyHasChanged only on
 * a real change, and a list is dirty when it or its value collection is.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using FENRERA.Data.DataProviders;

namespace FENRERA.Data.BusinessObjects
{
    [Serializable]
    public class PickListCollection : BusinessList<PickList>
    {
        public PickListCollection() { }
    }

    [Lookup]
    [Serializable]
    public class PickList : BusinessObject<PickList>
    {
        #region static members

        /// <summary>
        /// Returns null when no list has that name. Otherwise it returns a new ArrayList of the
        /// list's values, with DBNull.Value at index 0 when includeBlankItem is true.
        /// </summary>
        public static ArrayList GetPickListDataSource(string listName, bool includeBlankItem)
        {
            PickList pickList = PickList.GetPickList(listName);
            if (pickList == null) return null;

            ArrayList list = new ArrayList();
            if (includeBlankItem)
            {
                list.Add(DBNull.Value);
            }
            foreach (BusinessObjects.PickListValue plv in pickList.Values)
            {
                list.Add(plv);
            }
            return list;
        }

        /// <summary>
        /// Returns the first list whose Name matches exactly, or null. Every call fetches the
        /// lookup collection from the current data provider and walks it.
        /// </summary>
        public static PickList GetPickList(string listName)
        {
            BusinessObjects.PickListCollection pickLists = FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup<PickList, PickListCollection>();
            foreach (BusinessObjects.PickList pickList in pickLists)
            {
                if (pickList.Name == listName)
                {
                    return pickList;
                }
            }
            return null;
        }

        public static PickList GetPickList(int pickListID)
        {
            BusinessObjects.PickListCollection pickLists = FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup<PickList, PickListCollection>();
            foreach (BusinessObjects.PickList pickList in pickLists)
            {
                if (pickList.PickListID == pickListID)
                {
                    return pickList;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches every value of every list for the PickListValueID, so the cost grows with the
        /// total number of values. Returns null when nothing matches.
        /// </summary>
        public static PickListValue GetPickListValue(int pickListValueID)
        {
            BusinessObjects.PickListCollection pickLists = FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup<PickList, PickListCollection>();
            foreach (PickList pl in pickLists)
            {
                foreach (PickListValue plv in pl.Values)
                {
                    if (plv.PickListValueID == pickListValueID)
                    {
                        return plv;
                    }
                }
            }
            return null;
        }

        #endregion

        #region contructors

        public PickList() { }

        #endregion

        #region private fields

        private int _pickListID;
        private string _name = "";
        private string _description = "";
        private string _selectCommand;
        private int? _parentListID = null;
        /// <summary>
        /// Stored as an int and exposed as PickListType by casting, so a number with no named
        /// member passes through as an unnamed enum value.
        /// </summary>
        private int _type;
        private bool _hasBlankItem = true;
        private bool _isEditable = true;
        private string _category;
        private PickListValueCollection _values = new PickListValueCollection();

        #endregion

        #region public properties

        public int PickListID { get { return _pickListID; } }

        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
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

        public string SelectCommand
        {
            get { return _selectCommand; }
            set
            {
                if (value != _selectCommand)
                {
                    _selectCommand = value;
                    PropertyHasChanged("SelectCommand");
                }
            }
        }

        public PickListType Type
        {
            get { return (PickListType)_type; }
            set
            {
                if ((int)value != _type)
                {
                    _type = (int)value;
                    PropertyHasChanged("Type");
                }
            }
        }

        public bool HasBlankItem
        {
            get { return _hasBlankItem; }
            set
            {
                if (value != _hasBlankItem)
                {
                    _hasBlankItem = value;
                    PropertyHasChanged("HasBlankItem");
                }
            }
        }

        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                if (value != _isEditable)
                {
                    _isEditable = value;
                    PropertyHasChanged("IsEditable");
                }
            }
        }

        public string Category
        {
            get { return _category; }
            set
            {
                if (value != _category)
                {
                    _category = value;
                    PropertyHasChanged("Category");
                }
            }
        }

        public PickListValueCollection Values
        {
            get { return _values; }
        }

        /// <summary>
        /// A change reported by the value collection's IsDirty also makes the list dirty, even when
        /// the list's own fields are unchanged.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return (base.IsDirty || _values.IsDirty);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// For StoreValueID lists the id is matched against ValueID; for every other type it is
        /// matched against PickListValueID.
        /// </summary>
        public PickListValue Find(int id)
        {
            if (this.Type == PickListType.StoreValueID)
            {
                return _values.FindBy("ValueID", id);
            }
            return _values.FindBy("PickListValueID", id);
        }

        public PickListValue Find(string value)
        {
            return Find(value, false);
        }

        /// <summary>
        /// Matches on DisplayText; the one-argument overload passes false for caseSensitive.
        /// </summary>
        public PickListValue Find(string value, bool caseSensitive)
        {
            return _values.FindBy("DisplayText", value, caseSensitive);
        }

        /// <summary>
        /// A null or empty category loads every list. Otherwise the category is embedded as a
        /// quoted literal with single quotes doubled by FixQuote, so Men's becomes 'Men''s'. Both
        /// queries run as one batch, giving the lists in Tables[0] and all values in Tables[1].
        /// </summary>
        public static PickListCollection GetByCategory(string category)
        {
            DataSet ds;
            if (String.IsNullOrEmpty(category))
            {
                ds = DataProvider.CurrentDataProvider.ExecuteDataSet("SELECT * FROM PickList ORDER BY [PickListID]; SELECT * FROM PickListValue ORDER BY [PickListID]");
            }
            else
            {
                ds = DataProvider.CurrentDataProvider.ExecuteDataSet("SELECT * FROM PickList WHERE Category = '" + General.FixQuote(category) + "' ORDER BY [PickListID]; SELECT * FROM PickListValue ORDER BY [PickListID]");
            }
            PickListCollection pickLists = new PickListCollection();
            pickLists.Fill(ds.Tables[0]);
            foreach (PickList pickList in pickLists)
            {
                // Each list takes the rows of Tables[1] whose PickListID equals its own.
                pickList.Values.Fill(ds.Tables[1], "PickListID", pickList.PickListID);
                // Sorting runs from the least to the most significant key, so DisplayOrder is
                // applied last and decides the final order. The earlier keys survive only as
                // tie-breaks if Sort keeps equal items in place.
                pickList.Values.Sort("DisplayText");
                pickList.Values.Sort("ValueID");
                pickList.Values.Sort("DisplayOrder");
            }
            foreach (PickList pickList in pickLists)
            {
                // A list with a SelectCommand gets extra values from running it. Column 0 must be
                // an int ValueID, column 1 a string DisplayText, and an optional non-null column 2
                // an int DisplayOrder. These rows are appended after the sorted table values and
                // are not sorted themselves.
                if (pickList.SelectCommand != null)
                {
                    IDataReader reader = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, pickList.SelectCommand);
                    while (reader.Read())
                    {
                        PickListValue value = new PickListValue();
                        value.ValueID = reader.GetInt32(0);
                        value.DisplayText = reader.GetString(1);
                        if (reader.FieldCount > 2 && !reader.IsDBNull(2))
                        {
                            value.DisplayOrder = reader.GetInt32(2);
                        }
                        pickList.Values.Add(value);
                        // Each setter above calls PropertyHasChanged, so MarkClean runs after them
                        // to leave the added value in its clean state.
                        value.MarkClean();
                    }
                    reader.Close();
                }
            }
            return pickLists;
        }

        public static PickListCollection GetAll()
        {
            return PickList.GetByCategory(null);
        }

        /// <summary>
        /// Returns each distinct non-null Category once, in whatever order the database returns
        /// them.
        /// </summary>
        public static StringCollection GetCategories()
        {
            StringCollection _result = new StringCollection();
            IDataReader cats = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT DISTINCT Category FROM PickList WHERE Category Is Not Null");
            while (cats.Read())
            {
                _result.Add(cats.GetString(0));
            }
            cats.Close();
            return _result;
        }
        #endregion
    }

    #region PickListValue, PickListValueCollection

    [Serializable]
    public class PickListValueCollection : BusinessList<PickListValue>
    {
        public PickListValueCollection() { }
    }

    [Serializable]
    public class PickListValue : BusinessObject<PickListValue>
    {
        /// <summary>
        /// Static, so one limit is shared by every PickListValue. AddBusinessRules passes the
        /// current number into the rule arguments, so changing MaxTextLength afterwards does not
        /// alter a rule already added.
        /// </summary>
        private static int _maxTextLength = 100;

        #region constructors

        public PickListValue() { }

        /// <summary>
        /// Sets the fields directly and bypasses the setters, so no PropertyHasChanged is raised
        /// for these initial values.
        /// </summary>
        public PickListValue(int value, string text, int order)
        {
            _valueID = value;
            _displayText = text;
            _displayOrder = order;
        }

        #endregion

        #region public properties

        public static int MaxTextLength
        {
            get { return _maxTextLength; }
            set { _maxTextLength = value; }
        }

        private int _pickListValueID;
        /// <summary>
        /// ValueID starts at 0 rather than null, while DisplayOrder and ParentValueID start as
        /// null.
        /// </summary>
        private int? _valueID = 0;
        private string _displayText = "";
        private int? _displayOrder = null;
        private int? _parentValueID = null;

        public int PickListValueID { get { return _pickListValueID; } }

        public int? ValueID
        {
            get { return _valueID; }
            set
            {
                if (value != _valueID)
                {
                    _valueID = value;
                    PropertyHasChanged("ValueID");
                }
            }
        }

        public string DisplayText
        {
            get { return _displayText; }
            set
            {
                if (value != _displayText)
                {
                    _displayText = value;
                    PropertyHasChanged("DisplayText");
                }
            }
        }

        public int? DisplayOrder
        {
            get { return _displayOrder; }
            set
            {
                if (value != _displayOrder)
                {
                    _displayOrder = value;
                    PropertyHasChanged("DisplayOrder");
                }
            }
        }

        public int? ParentValueID
        {
            get { return _parentValueID; }
            set
            {
                if (value != _parentValueID)
                {
                    _parentValueID = value;
                    PropertyHasChanged("ParentValueID");
                }
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns DisplayText, which is what appears when the value is shown as an item, for
        /// example in the ArrayList from GetPickListDataSource.
        /// </summary>
        public override string ToString()
        {
            return _displayText;
        }
        #endregion

        #region business rules

        protected internal override void AddBusinessRules()
        {
            ValidationRules.AddRule(FENRERA.Data.BusinessObjects.Validation.CommonRules.StringMaxLength, new FENRERA.Data.BusinessObjects.Validation.CommonRules.MaxLengthRuleArgs("DisplayText", _maxTextLength));
        }
        #endregion
    }

    #endregion
}
