/*
 * Describes one column of a table as metadata: its name, type, owning table, formatting and
 * validation settings, display order, and whether it is custom or filterable. Type maps the stored
 * FieldType to a CLR type for binding. Insert and Delete also change the physical table, adding or
 * dropping the column alongside the metadata row. Setters mark dirty only on change.
 * GetFilterableFields filters the shared lookup by table, and SaveToXml dumps all field rows to an
 * XML file with its schema.
 */
using FENRERA.Data;
using System;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;

namespace FENRERA.BLL
{
  [System.Serializable]
  [Lookup]
  public class Field : BusinessObject<Field>
  {
    #region Fields
    private int _fieldID;
    private string _name = "";
    private string _description = null;
    /// <summary>
    /// Stored as an int and exposed as FieldType through a cast; it is -1 until set.
    /// </summary>
    private int _fieldTypeID = -1;
    private PickList _pickList = null;
    private string _column = null;
    private Table _table = null;
    private Table _foreignKeyTable = null;
    private string _format = null;
    private string _regularExpression = null;
    private bool _required = false;
    private bool _readOnly = false;
    private bool _showForMultiple = false;
    private short? _displayOrder = null;
    private int? _parentFieldID = null;
    private bool _isCustom = false;
    private bool _filterable = false;
    private bool _multiSelect = false;
    /// <summary>
    /// Cached property accessor that DataObjectField fills in for non-custom fields; every
    /// DataObjectField built on this Field shares it.
    /// </summary>
    [Column(false)]
    [NotUndoable()]
    private PropertyDescriptor _propertyDescriptor = null;
    #endregion
    #region Properties
    public int FieldID
    {
      get { return _fieldID; }
    }

    public override object GetPrimaryKey()
    {
      return _fieldID;
    }

    public string Name
    {
      get { return _name; }
      set { if (value != _name) { _name = value; this.MarkDirty(); } }
    }

    public string Description
    {
      get { return _description; }
      set { if (value != _description) { _description = value; this.MarkDirty(); } }
    }

    public FieldType FieldType
    {
      get { return (FieldType)_fieldTypeID; }
      set { if ((int)value != _fieldTypeID) { _fieldTypeID = (int)value; this.MarkDirty(); } }
    }

    public PickList PickList
    {
      get { return _pickList; }
      set { if (value != _pickList) { _pickList = value; this.MarkDirty(); } }
    }

    /// <summary>
    /// Maps FieldType to the CLR type used for binding. PickList ids are int, the text kinds are
    /// string and Image is byte[]. Any other value throws, which also makes the descriptor's
    /// PropertyType throw.
    /// </summary>
    public Type Type
    {
      get
      {
        switch (FieldType)
        {
          case FieldType.Integer:
            return typeof(int);
          case FieldType.Double:
            return typeof(double);
          case FieldType.Money:
            return typeof(decimal);
          case FieldType.Boolean:
            return typeof(bool);
          case FieldType.Date:
          case FieldType.DateTime:
            return typeof(DateTime);
          case FieldType.PickList:
            return typeof(int);
          case FieldType.LookUp:
            return typeof(string);
          case FieldType.RichText:
            return typeof(string);
          case FieldType.Memo:
            return typeof(string);
          case FieldType.String:
            return typeof(string);
          case FieldType.Image:
            return typeof(byte[]);
          default:
            throw new Exception("No Field Type found!");
        }
      }
    }

    public String Column
    {
      get { return _column; }
      set { if (value != _column) { _column = value; this.MarkDirty(); } }
    }

    public Table Table
    {
      get { return _table; }
      set { if (value != _table) { _table = value; this.MarkDirty(); } }
    }

    public Table ForeignKeyTable
    {
      get { return _foreignKeyTable; }
      set { if (value != _foreignKeyTable) { _foreignKeyTable = value; this.MarkDirty(); } }
    }

    /// <summary>
    /// Gets or sets the format of the field value.
    /// </summary>
    public string Format
    {
        get { return _format; }
        set { if (value != _format) { _format = value; this.MarkDirty(); } }
    }

    public string RegularExpression
    {
      get { return _regularExpression; }
      set { if (value != _regularExpression) { _regularExpression = value; this.MarkDirty(); } }
    }

    public bool Required
    {
      get { return _required; }
      set { if (value != _required) { _required = value; this.MarkDirty(); } }
    }

    public bool ReadOnly
    {
      get { return _readOnly; }
      set { if (value != _readOnly) { _readOnly = value; this.MarkDirty(); } }
    }

    public bool ShowForMultiple
    {
      get { return _showForMultiple; }
      set { if (value != _showForMultiple) { _showForMultiple = value; this.MarkDirty(); } }
    }

    /// <summary>
    /// Common sorts the cached field list by this value.
    /// </summary>
    public short? DisplayOrder
    {
      get { return _displayOrder; }
      set { if (value != _displayOrder) { _displayOrder = value; this.MarkDirty(); } }
    }

    public int? ParentFieldID
    {
      get { return _parentFieldID; }
      set { if (value != _parentFieldID) { _parentFieldID = value; this.MarkDirty(); } }
    }

    public bool IsCustom
    {
      get { return _isCustom; }
      set { if (value != _isCustom) { _isCustom = value; this.MarkDirty(); } }
    }

    public bool Filterable
    {
      get { return _filterable; }
      set { if (value != _filterable) { _filterable = value; this.MarkDirty(); } }
    }

    public bool MultiSelect
    {
      get { return _multiSelect; }
      set { if (value != _multiSelect) { _multiSelect = value; this.MarkDirty(); } }
    }

    /// <summary>
    /// Returns a flag indicating whether the object's state is dirty (i.e. whether the object should be persisted).
    /// </summary>
    public override bool IsDirty
    {
      get
      {
        return base.IsDirty;
      }
    }

    public PropertyDescriptor PropertyDescriptor
    {
      get { return _propertyDescriptor; }
      set { _propertyDescriptor = value; }
    }

    /// <summary>
    /// Joins the table name and column with a dot, so table Car and column Color give Car.Color.
    /// Throws when Table is null.
    /// </summary>
    public String FullName
    {
      get 
      {
        return Table.Name + "." + Column;
      }
    }
    #endregion

    #region Methods
    public override string ToString()
    {
      return FullName;
    }

    /// <summary>
    /// Builds a new list on each call from the shared field lookup, keeping fields that are
    /// filterable and belong to tableID; the lookup itself is left unchanged.
    /// </summary>
    public static FieldCollection GetFilterableFields(int tableID)
    {
      FieldCollection allFields = (FieldCollection)FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup(typeof(Field));
      FieldCollection filterableFields = new FieldCollection();

      foreach (Field field in allFields)
        if (field.Filterable == true && field.Table.TableID == tableID)
          filterableFields.Add(field);

      return filterableFields;
    }

    /// <summary>
    /// Runs for every inserted Field, custom or not: after base.Insert, the physical column is
    /// added. For table Car, column Color and type String, the SQL is ALTER TABLE dbo.[Car] ADD
    /// [Color] varchar(250) NULL. Every column is nullable, so existing rows need no value. Double
    /// becomes decimal(28, 8) here, even though Type reports double.
    /// </summary>
    public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      base.Insert(parentObject, propertyMap);

      string addFieldSql = "";
      string alterPrefix = "ALTER TABLE dbo." + QuoteIdentifier(Table.Name) + " ADD " + QuoteIdentifier(Column);
      switch (FieldType)
      {
        case FieldType.Integer:
          addFieldSql = alterPrefix + " int NULL";
          break;
        case FieldType.Boolean:
          addFieldSql = alterPrefix + " bit NULL";
          break;
        case FieldType.Date:
        case FieldType.DateTime:
          addFieldSql = alterPrefix + " datetime NULL";
          break;
        case FieldType.Double:
          addFieldSql = alterPrefix + " decimal(28, 8) NULL";
          break;
        case FieldType.PickList:
          addFieldSql = alterPrefix + " int NULL";
          break;
        case FieldType.String:
          addFieldSql = alterPrefix + " varchar(250) NULL";
          break;
        case FieldType.Money:
          addFieldSql = alterPrefix + " money NULL";
          break;
        case FieldType.Image:
          addFieldSql = alterPrefix + " image NULL";
          break;
        case FieldType.Memo:
          addFieldSql = alterPrefix + " text NULL";
          break;
        case FieldType.RichText:
          addFieldSql = alterPrefix + " text NULL";
          break;
        // LookUp and any unlisted type land here and throw after base.Insert has already run, so
        // no column is added.
        default:
          throw new Exception("No FieldType found!");
      }
      // The command is built from Table.Name and Column, so both must be set before insert.
      DataProvider.CurrentDataProvider.ExecuteCommand(new SqlCommand(addFieldSql));
    }

    /// <summary>
    /// base.Delete runs first; then the physical column and all its data are dropped from the
    /// table.
    /// </summary>
    public override void Delete(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      base.Delete(parentObject, propertyMap);
      string removeFieldSql = "ALTER TABLE dbo." + QuoteIdentifier(Table.Name) + " DROP COLUMN " + QuoteIdentifier(Column);
      DataProvider.CurrentDataProvider.ExecuteCommand(new SqlCommand(removeFieldSql));
    }

    /// <summary>
    /// Keeps table and column names inside brackets even when they contain a closing bracket.
    /// </summary>
    private static string QuoteIdentifier(string name)
    {
      return "[" + name.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Writes every Field row, ordered by table and then by field, as attributes of Field elements
    /// with the schema embedded, so the file can be read back with its column types.
    /// </summary>
    public static void SaveToXml(string xmlFileName)
    {
      DataSet ds = FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.ExecuteDataSet(
        "SELECT * FROM [Field] ORDER BY TableID, FieldID");
      ds.Tables[0].TableName = "Field";
      foreach (DataTable table in ds.Tables)
        foreach (DataColumn column in table.Columns)
          column.ColumnMapping = MappingType.Attribute;

      ds.WriteXml(xmlFileName, System.Data.XmlWriteMode.WriteSchema);
    }
    #endregion
  }
}
