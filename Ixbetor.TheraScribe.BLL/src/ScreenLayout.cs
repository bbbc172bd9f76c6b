using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	public class LayoutFieldCollection : List<LayoutField>
	{
		public LayoutFieldCollection() { }
		/// <summary>
		/// Parses the stored form, for example "ClientID|12*". It gives a field named "ClientID"
		/// described as "Client", and custom field 12. Null or empty gives an empty list.
		/// </summary>
		internal LayoutFieldCollection(string source)
		{
			if (!string.IsNullOrEmpty(source))
			{
				string[] tokens = source.Split(new char[] { '|' });
				foreach (string token in tokens)
				{
					LayoutField field = new LayoutField();
					// A trailing "*" marks a custom field, identified by its number.
					field.IsCustom = token.EndsWith("*");
					string description = token;
					if (field.IsCustom)
					{
						// A non-numeric custom token throws a FormatException from
						// Convert.ToInt32.
						field.CustomID = Convert.ToInt32(token.Substring(0, description.Length - 1));
					}
					else
					{
						field.FieldName = description;
						// A trailing "ID" is removed only from the description. FieldName keeps
						// the full name.
						if (description.EndsWith("ID"))
							description = description.Substring(0, description.Length - 2);
					}
					field.Description = description;
					this.Add(field);
				}
			}
		}
		/// <summary>
		/// Writes the same "|"-separated form that the parsing constructor reads, so the two must
		/// change together.
		/// </summary>
		public override string ToString()
		{
			string result = "";
			foreach (LayoutField field in this)
			{
				if (field.IsCustom)
				{
					result += field.CustomID + "*";
				}
				else
				{
					result += field.FieldName;
				}
				result += "|";
			}
			// Removes the trailing "|". An empty list gives "".
			if (result.Length != 0) 
				result = result.Substring(0, result.Length - 1);
			return result;
		}
		public bool ContainsName(string name)
		{
			foreach (LayoutField field in this)
			{
				if (field.FieldName == name)
					return true;
			}
			return false;
		}
		public bool ContainsDescription(string description)
		{
			foreach (LayoutField field in this)
			{
				if (field.Description == description)
					return true;
			}
			return false;
		}
	}
	public struct LayoutField
	{
		private string _fieldName;
		private bool _isCustom;
		private string _description;
		private int _customID;

		public string FieldName
		{
			get { return _fieldName; }
			set { _fieldName = value; }
		}
		public bool IsCustom
		{
			get { return _isCustom; }
			set { _isCustom = value; }
		}
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}
		public int CustomID
		{
			get { return _customID; }
			set 
			{ 
				_customID = value;
				// Setting CustomID also copies the field's name from the database. If no field is
				// found, FieldName keeps its earlier value.
				Field ew = Field.GetByID(value);
				if (ew != null)
				{
					_fieldName = ew.Name;
				}
			}
		}
	}
    /// <summary>
    /// Created by BusinessObject Generator on 4/3/2007 9:58:52 AM.
    /// </summary>
    [Serializable]
    public class ScreenLayoutCollection : BusinessList<ScreenLayout>
    {
    }

    /// <summary>
    /// Created by BusinessObject Generator on 4/3/2007 9:58:40 AM.
    /// </summary>
    [Serializable]
    public class ScreenLayout : BusinessObject<ScreenLayout>
    {
        #region Private Members

        private int _screenLayoutID;
        private string _name = "";
        private byte[] _layout;
        private string _selectedFields;
		[Column(false)]
		private LayoutFieldCollection _fieldsCollection;

        #endregion
        #region public Properties
		/// <summary>
		/// Gets the primary key of this instance
		/// </summary>
		/// <remarks>Useful if building a more generic collection.</remarks>
		/// <returns>The primary key of the object.</returns>
		public override object GetPrimaryKey() { return _screenLayoutID; }

        /// <summary>
        /// Gets or sets the value of the ScreenLayoutID property.
        /// </summary>
        public int ScreenLayoutID
        {
            get
            {
                return this._screenLayoutID;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (value != this._name)
                {
                    this._name = value;
                    this.PropertyHasChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the Layout property.
        /// </summary>
        public byte[] Layout
        {
            get
            {
                return this._layout;
            }
            set
            {
                if (value != this._layout)
                {
                    this._layout = value;
                    this.PropertyHasChanged("Layout");
                }
            }
        }

		/// <summary>
		/// Gets or sets the value of the SelectedFields property.
		/// </summary>
		public LayoutFieldCollection SelectedFields
		{
			get
			{
				// Parsed lazily from the stored string and then cached.
				if (_fieldsCollection == null)
					_fieldsCollection = new LayoutFieldCollection(_selectedFields);
				return _fieldsCollection;
			}
			set
			{
				// Changes made to the returned list in place are not written to the stored string
				// until the collection is assigned back here.
				_fieldsCollection = value;
				// A null value throws, because ToString is called on it.
				string newSelectedFields = value.ToString();
				if (newSelectedFields != this._selectedFields)
				{
					this._selectedFields = newSelectedFields;
					this.PropertyHasChanged("SelectedFields");
				}
			}
		}

        #endregion
        #region Business Rules
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Factory Method to retrieve one instance of ScreenLayout by name.
        /// </summary>
        /// <param name="name">Name of the ScreenLayout.</param>
        /// <returns>A ScreenLayout object filled with data, or null if not found in the database.</returns>
        public static ScreenLayout GetByName(string name)
        {
            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@Name", name);
            IDataReader rdr = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, "SELECT * FROM ScreenLayout WHERE Name = @Name", parameters);
            // Only the first row with this name is used. Null means none was found.
            if (rdr.Read())
            {
                ScreenLayout result = new ScreenLayout();
                result.Fill(rdr);
                rdr.Close();
                return result;
            }
			rdr.Close();
			return null;
		}
        #endregion
    }
}
