using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Ixbetor.Common;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// Summary description for FieldCategory.
	/// </summary>
	[Serializable]
	public class FieldCategoryCollection : BusinessList<FieldCategory>
	{
	}

	/// <summary>
	/// Summary description for FieldCategory.
	/// </summary>
	[Serializable]
	public class FieldCategory : BusinessObject<FieldCategory>
	{
		/// <summary>
		/// An entity that groups fields for one CategoryClass and owns its Fields collection.
		/// </summary>
		private int _fieldCategoryID;
		private CategoryClass _categoryClass = CategoryClass.Episode;
		private string _name = "";
		private string _description;
		private Guid _fieldCategoryGUID = Guid.NewGuid();
		/// <summary>
		/// Starts as an empty collection, so Fields is never null.
		/// </summary>
		private FieldCollection _fields = new FieldCollection();

		/// <summary>
		/// Fixed GUIDs of the two built-in categories, one for episodes and one for sessions.
		/// CanDelete and the default lookups depend on these exact values matching stored rows.
		/// </summary>
		private static readonly Guid patientDefault = new Guid("{EBADDCE1-7EEF-4928-8252-17E612C09317}");

		private static readonly Guid sessionDefault = new Guid("{045382F8-2BC0-49CA-95E0-016274BE7013}");
		
		/// <summary>
		/// Returns the value of the primary key.
		/// </summary>
		/// <returns>Integer value of the primary key.</returns>
		public override object GetPrimaryKey()
		{
			return _fieldCategoryID;
		}

		/// <summary>
		/// Gets the unique id of the FieldCategory.
		/// </summary>
		/// <value>The unique id of the FieldCategory.</value>
		public int FieldCategoryID
		{
			get { return _fieldCategoryID; }
		}

		/// <summary>
		/// Gets the category class.
		/// </summary>
		/// <value>The category class.</value>
		public CategoryClass CategoryClass
		{
			get { return _categoryClass; }
			set
			{
				if (value != _categoryClass)
				{
					_categoryClass = value;
					this.PropertyHasChanged("CategoryClass");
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
		/// Gets the field category GUID.
		/// </summary>
		/// <value>The field category GUID.</value>
		public Guid FieldCategoryGUID
		{
			get { return _fieldCategoryGUID; }
		}


		/// <summary>
		/// Gets the fields.
		/// </summary>
		/// <value>The fields.</value>
		public FieldCollection Fields
		{
			get { return _fields; }
		}

		public override bool IsDirty
		{
			get
			{
				// Also counts a category as dirty when any of its fields changed, so saving the
				// category covers field edits.
				return base.IsDirty || Fields.IsDirty;
			}
		}
		#region Public Methods

		/// <summary>
		/// Determines whether this instance can delete.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance can delete; otherwise, <c>false</c>.
		/// </returns>
		public bool CanDelete()
		{
			// The two built-in categories can never be deleted. Every other category can, whatever
			// fields or values it holds.
			if (_fieldCategoryGUID == patientDefault || _fieldCategoryGUID == sessionDefault)
				return false;
			else
				return true;
		}

		#endregion

		#region Validation

		/// <summary>
		/// then use Validation.Rules.AddRule statments to add validation rules
		/// you can override the inherited function for custom operations.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Name is not required here, unlike on Field. Only the lengths are checked: Name up to
			// 50 and Description up to 100.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 100));
		}

		#endregion

		#region Saving & Loading

		/// <summary>
		/// Gets the by class.
		/// </summary>
		/// <param name="categoryClass">The category class.</param>
		/// <returns></returns>
		public static FieldCategoryCollection GetByClass(CategoryClass categoryClass)
		{
            var commandParams = new [] { Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), categoryClass, "d"))) };
			// Loads the categories only, without fields. Use GetAllByClass when Fields is needed.
			IDataReader results = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, "SELECT * FROM FieldCategory WHERE CategoryClassID = @CategoryClassID", commandParams);
			var newList = new FieldCategoryCollection();
			newList.Fill(results);
			results.Close();
			return newList;
		}

		/// <summary>
		/// Gets all by class, with their fields.
		/// </summary>
		/// <param name="categoryClass">The category class.</param>
		/// <returns></returns>
		public static FieldCategoryCollection GetAllByClass(CategoryClass categoryClass)
		{
            var commandParams = new [] { Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), categoryClass, "d"))) };
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM FieldCategory WHERE CategoryClassID = @CategoryClassID;
        SELECT * FROM Field WHERE FieldCategoryID IN (SELECT FieldCategoryID FROM FieldCategory WHERE CategoryClassID = @CategoryClassID) ORDER BY DisplayOrder", commandParams);
			FieldCategoryCollection newList = new FieldCategoryCollection();
			newList.FillAll(ds);
			return newList;
		}

		/// <summary>
		/// Gets all.
		/// </summary>
		/// <returns></returns>
		public static FieldCategoryCollection GetAll()
		{
			// Loads every category and field with no filter and no order, so field order follows
			// the database.
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet("SELECT * FROM FieldCategory; SELECT * FROM Field");
			FieldCategoryCollection newList = new FieldCategoryCollection();
			newList.FillAll(ds);
			return newList;
		}

		/// <summary>
		/// Gets the by GUID.
		/// </summary>
		/// <param name="fieldCategoryGuid">The field category GUID.</param>
		/// <returns></returns>
		public static FieldCategory GetByGuid(Guid fieldCategoryGuid)
		{
            var commandParams = new [] { Common.CurrentDataProvider.CreateParameter("@FieldCategoryGUID", fieldCategoryGuid) };
			DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM FieldCategory WHERE FieldCategoryGUID = @FieldCategoryGUID; 
        SELECT Field.* FROM Field INNER JOIN FieldCategory ON Field.FieldCategoryID = FieldCategory.FieldCategoryID WHERE FieldCategory.FieldCategoryGUID = @FieldCategoryGUID", commandParams);
			// Returns null when no category has this GUID. A category without fields still loads,
			// with an empty Fields collection.
			if (ds.Tables[0].Rows.Count != 0)
			{
				FieldCategory newObject = new FieldCategory();
				newObject.FillAll(ds);
				return newObject;
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the episode default.
		/// </summary>
		/// <returns></returns>
		public static FieldCategory GetEpisodeDefault()
		{
			// Returns null if the built-in row is missing.
			return GetByGuid(patientDefault);
		}

		/// <summary>
		/// Gets the session default.
		/// </summary>
		/// <returns></returns>
		public static FieldCategory GetSessionDefault()
		{
			return GetByGuid(sessionDefault);
		}

		#endregion
	}
}
