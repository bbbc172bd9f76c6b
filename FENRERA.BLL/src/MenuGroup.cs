/*
 * Represents a named, ordered menu group holding a collection of menu items, and loads all groups
 * with their items through one two-statement query. GetAll registers the loaded collection in the
 * current data provider's lookup store, so only the first call queries the database and later
 * calls read the stored lookup. The overload taking navigation items then links each item to its
 * matching navigation entry. SaveToXml queries fresh data instead and writes groups with their
 * items nested, as XML attributes.
 */
using System;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessObject.
	/// 
	/// </summary>
	[Serializable()]
  public class MenuGroup : BusinessObject<MenuGroup>
  {
		#region Event Handlers
		#endregion

		#region Declarations

      private int    _menuGroupID = default(Int32);

		private string _name = "";
		private int? _displayOrder = default(int?);
		private string _imageName = null;
    private MenuItemCollection _menuItems = new MenuItemCollection();

		#endregion

		#region Properties
		public override object GetPrimaryKey()
		{
			return _menuGroupID;
		}

		public int MenuGroupID
		{
			get	{	return _menuGroupID; }
		}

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

		public string ImageName
		{
			get { return _imageName; }
			set
			{
				if (value != _imageName) 
				{
					_imageName = value;
					this.PropertyHasChanged("ImageName");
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
					this.PropertyHasChanged("DisplayOrder");
				}
			}
		}

		public MenuItemCollection MenuItems
		{
			get { return _menuItems; }
		}

		/// <summary>
		/// The group counts as dirty when its own state or its MenuItems collection reports dirty,
		/// so edits made only to items still show.
		/// </summary>
		public override bool IsDirty
		{
			get 
			{ 
				return base.IsDirty || _menuItems.IsDirty; 
			}
		}
		#endregion

		#region Methods

		protected override void AddBusinessRules()
		{
			base.AddBusinessRules();
        }


        public static MenuGroupCollection GetAll()
        {
            // Queries only when no lookup is registered for MenuGroup; otherwise the stored
            // collection is read without touching the database.
            if (!DataProvider.CurrentDataProvider.LookupContains(typeof(MenuGroup)))
            {
                // The batch yields two tables, groups by DisplayOrder and then items by group and
                // DisplayOrder, and FillAll receives both.
                DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM MenuGroup ORDER BY DisplayOrder; 
        SELECT * FROM MenuItem ORDER BY MenuGroupID, DisplayOrder");

                MenuGroupCollection MenuGroups = new MenuGroupCollection();
                MenuGroups.FillAll(ds);

                DataProvider.CurrentDataProvider.SetLookup(MenuGroups);
            }
            return (MenuGroupCollection)DataProvider.CurrentDataProvider.GetLookup(typeof(MenuGroup));
        }


        public static MenuGroupCollection GetAll(NavigationItemCollection navigationItems)
        {
            MenuGroupCollection groups = GetAll();
            foreach (MenuGroup group in groups)
            {
                foreach (MenuItem menuItem in group.MenuItems)
                {
                    // An item with no matching navigation entry gets null, replacing any earlier
                    // link.
                    menuItem.NavigationItem = navigationItems.MenuNavigationItem(menuItem);
                }
            }
            return groups;
        }

        public static void SaveToXml(string xmlFileName)
        {
            DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM MenuGroup ORDER BY DisplayOrder; 
        SELECT * FROM MenuItem ORDER BY MenuGroupID, DisplayOrder");

            // The batch's tables are renamed by position, in statement order, so the relation and
            // the XML can refer to them by name.
            ds.Tables[0].TableName = "MenuGroup";
            ds.Tables[1].TableName = "MenuItem";
            // The nested relation puts each item element inside its group element in the XML.
            // Adding it also creates a foreign-key constraint, so an item whose MenuGroupID has no
            // matching group makes this line throw.
            ds.Relations.Add("MenuGroupItem", ds.Tables["MenuGroup"].Columns["MenuGroupID"], ds.Tables["MenuItem"].Columns["MenuGroupID"]).Nested = true;
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataColumn item in table.Columns)
                {
                    // Mapping every column to Attribute writes each value as an XML attribute
                    // rather than as a child element.
                    item.ColumnMapping = System.Data.MappingType.Attribute;
                }
            }
            // WriteSchema writes the XSD ahead of the data so the file carries its table and
            // column types.
            ds.WriteXml(xmlFileName, XmlWriteMode.WriteSchema);
        }


    #endregion
  }
}
