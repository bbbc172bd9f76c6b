/*
 * A form tied to a Layout, with an image name, a report and display flags. Setters report changes
 * through PropertyHasChanged with the property name. GetAll returns the lookup copy when one
 * exists; otherwise it loads layouts and then all LayoutForm rows from the database. SaveToXml
 * exports the rows as attributes.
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
  [Lookup()]
  public class LayoutForm : BusinessObject<LayoutForm>
  {
    /// <summary>
    /// The key is LayoutFormID, which has no setter here.
    /// </summary>
    public override object GetPrimaryKey()
    {
      return _layoutFormID;
    }

    #region Fields
    private int _layoutFormID;
    private string _name = "";
    private Layout _layout;
    private string _imageName;
    private string _report;
    private bool _isCustom;
    private bool _showClientHeader;
    #endregion

    #region Properties
    public int LayoutFormID { get { return _layoutFormID; } }

    public Layout Layout { get { return _layout; } set { if (value != _layout) { _layout = value; PropertyHasChanged("Layout"); } } }

    ///<summary>
    ///Gets and sets the Name value.
    ///</summary>
    public string Name { get { return _name; } set { if (value != _name) { _name = value; PropertyHasChanged("Name"); } } }

    public string ImageName { get { return _imageName; } set { if (value != _imageName) { _imageName = value; PropertyHasChanged("ImageName"); } } }

    public string Report { get { return _report; } set { if (value != _report) { _report = value; PropertyHasChanged("Report"); } } }

    public bool IsCustom { get { return _isCustom; } set { if (value != _isCustom) { _isCustom = value; PropertyHasChanged("IsCustom"); } } }

    public bool ShowClientHeader { get { return _showClientHeader; } set { if (value != _showClientHeader) { _showClientHeader = value; PropertyHasChanged("ShowClientHeader"); } } }

    #endregion

    #region Constructors

    public LayoutForm()
    { }


    #endregion

    #region Business Rules

    /// <summary>
    /// Adds no rules of its own beyond the base set.
    /// </summary>
    protected override void AddBusinessRules()
    {
      base.AddBusinessRules();
    }
    #endregion

    #region Factory Methods
    public static LayoutFormCollection GetAll()
    {
      // The cached branch runs only when something has registered LayoutForm in the lookup. This
      // method returns its own load without storing it, so each uncached call queries the database
      // again.
      if (DataProvider.CurrentDataProvider.LookupContains(typeof(LayoutForm)))
        return (LayoutFormCollection)DataProvider.CurrentDataProvider.GetLookup(typeof(LayoutForm));

      LayoutFormCollection layoutForms = new LayoutFormCollection();
      
      // Primes the Layout lookup before the form rows are filled; the returned collection is not
      // used.
      Layout.GetAll();
      
      DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet("SELECT * FROM LayoutForm;");
      layoutForms.FillAll(ds);

      return layoutForms;
    }
    #endregion

    #region Methods

    public static void SaveToXml(string xmlFileName)
    {
      DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(
        "SELECT * FROM LayoutForm"
      );
      // Names the table so each row is written as a LayoutForm element with one attribute per
      // column.
      ds.Tables[0].TableName = "LayoutForm";
      
      foreach (DataTable table in ds.Tables)
        foreach (DataColumn column in table.Columns)
          column.ColumnMapping = MappingType.Attribute;

      ds.WriteXml(xmlFileName, System.Data.XmlWriteMode.WriteSchema);
    }
    #endregion
  }
}
