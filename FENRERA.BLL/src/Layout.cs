/*
 * A named layout with its item collection, loaded together from two result sets and cached in the
 * data provider's lookup. GetByID and GetByName search that cached list, and SaveToXml writes
 * layouts with their items nested beneath them.
 */
using FENRERA.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
  [Serializable()]
  public class Layout : BusinessObject<Layout>
  {
    #region Fields
    private int _layoutID;
    private string _name;
    private string _description;
    private string _dataMember;
    private LayoutItemCollection _items = new LayoutItemCollection();
    #endregion

    #region Properties
    public int LayoutID { get { return _layoutID; } }
    ///<summary>
    ///Gets and sets the Name value.
    ///</summary>
    public string Name { get { return _name; } set { _name = value; } }
    ///<summary>
    ///Gets and sets the Description value.
    ///</summary>
    public string Description { get { return _description; } set { _description = value; } }
    public string DataMember { get { return _dataMember; } set { _dataMember = value; } }

    public LayoutItemCollection Items { get { return _items; } }
    #endregion

    #region Methods

    public override bool IsDirty
    {
      get
      {
        // Item changes count toward this layout's dirtiness; the Name, Description and DataMember
        // setters do not mark it dirty.
        return base.IsDirty || _items.IsDirty;
      }
    }

    public override string ToString()
    {
      return Name;
    }
    #endregion
    #region Factory Methods

    /// <summary>
    /// Returns a Layout
    /// </summary>
    public static Layout GetByID(int layoutID)
    {
      // Searches the cached list from GetAll, so the first call triggers the database load.
      return GetAll().FindBy("LayoutID", layoutID);
    }

    public static Layout GetByName(string name)
    {
      return GetAll().FindBy("Name", name);
    }

    public static LayoutCollection GetAllCurrent()
    {
      // One batch returns Layout rows and LayoutItem rows ordered by layout and parent item, and
      // FillAll receives both tables.
      DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(@"
          SELECT * FROM Layout ORDER BY LayoutID;
          SELECT * FROM LayoutItem ORDER BY LayoutID, ParentLayoutItemID;");
      LayoutCollection layouts = new LayoutCollection();
      layouts.FillAll(ds);
      return layouts;
    }

    public static LayoutCollection GetAll()
    {
      // Loads from the database only when the provider lookup has no Layout entry; after that,
      // every caller shares the cached collection.
      if (DataProvider.CurrentDataProvider.LookupContains(typeof(Layout)) == false)
      {
        LayoutCollection layoutCollection = GetAllCurrent();
        DataProvider.CurrentDataProvider.SetLookup(layoutCollection);
      }
      return (LayoutCollection)DataProvider.CurrentDataProvider.GetLookup(typeof(Layout));
    }
    #endregion

    #region Methods

    public static void SaveToXml(string xmlFileName)
    {
      DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(@"
          SELECT * FROM Layout ORDER BY LayoutID;
          SELECT * FROM LayoutItem ORDER BY LayoutID, ParentLayoutItemID;");

      ds.Tables[0].TableName = "Layout";
      ds.Tables[1].TableName = "LayoutItem";
      // Nesting writes each LayoutItem inside its Layout element. The relation also adds a key
      // constraint, so an item whose LayoutID matches no layout makes this call throw.
      ds.Relations.Add("LayoutLayoutItem", ds.Tables["Layout"].Columns["LayoutID"],
        ds.Tables["LayoutItem"].Columns["LayoutID"]).Nested = true;

      foreach (DataTable table in ds.Tables)
        foreach (DataColumn column in table.Columns)
            column.ColumnMapping = MappingType.Attribute;
      
      ds.WriteXml(xmlFileName, System.Data.XmlWriteMode.WriteSchema);
    }
    #endregion
  }
}
