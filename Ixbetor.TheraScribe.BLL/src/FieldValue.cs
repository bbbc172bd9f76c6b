/*
 * Holds one value of a user-defined Field for an owning Episode or Session, kept in one of four
 * slots (text, number, date, memo) chosen by the field's FieldType. EditValue and SetValue send an
 * untyped value to the right slot, and IsNull looks only at that slot. On save, Update deletes a
 * value whose slot is null, inserts one whose ID is negative (taking ObjectID from the parent) and
 * updates the rest. GetItem loads one saved value, and GetByObject loads all fields and values for
 * a category class in one batch.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class FieldValue : BusinessObject<FieldValue>
  {
    /// <summary>
    /// Returned as the primary key. A negative value marks a row not yet inserted, which Update
    /// uses to choose Insert over Update.
    /// </summary>
    internal int _fieldValueID;
    /// <summary>
    /// ID of the owning Episode or Session. While null, Update and Insert fill it from the parent
    /// object before saving.
    /// </summary>
    private Int32? _objectID = null;
    /// <summary>
    /// Its FieldType decides which value slot is meaningful. FieldID, Name and DisplayOrder read
    /// through it without a null check, so they need a Field to be set.
    /// </summary>
    private Field _field;
    private string _valueText;
    private DateTime? _valueDate = null;
    private Decimal? _valueNumber = null;
    private string _valueMemo;

    public string ValueText
    {
      get { return _valueText; }
      set
      {
        // Only a real change reaches PropertyHasChanged, so setting the same text twice reports
        // nothing.
        if (value != _valueText)
        {
          _valueText = value;
          PropertyHasChanged("ValueText");
        }
      }
    }

    public Decimal? ValueNumber
    {
      get { return _valueNumber; }
      set
      {
        if (value != _valueNumber)
        {
          _valueNumber = value;
          PropertyHasChanged("ValueNumber");
        }
      }
    }

    public DateTime? ValueDate
    {
      get { return _valueDate; }
      set
      {
        if (value != _valueDate)
        {
          _valueDate = value;
          PropertyHasChanged("ValueDate");
        }
      }
    }

    public string ValueMemo
    {
      get { return _valueMemo; }
      set
      {
        if (value != _valueMemo)
        {
          _valueMemo = value;
          PropertyHasChanged("ValueMemo");
        }
      }
    }

    public bool ValueBoolean
    {
      get
      {
        // Any non-zero number reads as true. Zero, or null, reads as false.
        return _valueNumber != null && _valueNumber != 0;
      }
      // Stores 1 or 0 and reports ValueNumber as changed even when the stored number was already
      // the same. EditValue stores -1 for true, and the getter reads that as true too.
      set
      {
        if (value)
          _valueNumber = 1;
        else
          _valueNumber = 0;

        PropertyHasChanged("ValueNumber");
      }
    }

    public override object GetPrimaryKey()
    {
      return _fieldValueID;
    }

    public int FieldValueID
    {
      get { return _fieldValueID; }
    }
    
    public int FieldID
    {
      get { return _field.FieldID; }
    }
    
    /// <summary>
    /// Only the slot for the field's type counts, so a Number field with ValueText set but
    /// ValueNumber null is still null. A value with no Field counts as null.
    /// </summary>
    public bool IsNull()
    {
      if (_field == null)
        return true;
      
      if (_field.FieldType == FieldType.Currency || _field.FieldType == FieldType.Number || _field.FieldType == FieldType.YesNo)
        return _valueNumber == null;
      if (_field.FieldType == FieldType.Date || _field.FieldType == FieldType.DateTime || _field.FieldType == FieldType.Time)
        return _valueDate == null;
      if (_field.FieldType == FieldType.RichText || _field.FieldType == FieldType.LongText)
        return _valueMemo == null;

      return _valueText == null;
    }

    /// <summary>
    /// Order matters: ValueBoolean = false first sets the number to 0, then ValueNumber = null
    /// overwrites it, so all four slots end up null.
    /// </summary>
    public void Clear()
    {
      ValueBoolean = false;
      ValueDate = null;
      ValueMemo = null;
      ValueNumber = null;
      ValueText = null;
    }

    /// <summary>
    /// Gets the actual typed value.  Have to use this because it is too late to
    /// create a typed grid control column editor at run time.  This value is intended
    /// for use by controls, such as a SchedulerControl or a GridControl.
    /// </summary>
    public object EditValue
    {
      // YesNo fields give a bool built from the stored number (-1 or 1 gives true, 0 gives false)
      // or null when no number is stored. Every other type gives its slot's raw value.
      get
      {
        if (_field == null)
          return null;

        if (_field.FieldType == FieldType.Currency || _field.FieldType == FieldType.Number)
          return _valueNumber;
        if (_field.FieldType == FieldType.YesNo)
        {
          if (_valueNumber == null)
            return null;
          else
            return _valueNumber != 0;
        }
        if (_field.FieldType == FieldType.Date || _field.FieldType == FieldType.DateTime || _field.FieldType == FieldType.Time)
          return _valueDate;
        if (_field.FieldType == FieldType.RichText || _field.FieldType == FieldType.LongText)
          return _valueMemo;

        return _valueText;
      }
      // Unlike the getter, this needs a Field to be set. Number values must be a boxed decimal or
      // null. YesNo values must be a bool, and true is stored as -1.
      set
      {
        if (_field.FieldType == FieldType.Currency || _field.FieldType == FieldType.Number)
        {
          // The limit excludes its bound: 999999999.99 is accepted, while 1000000000 or
          // -1000000000 throws.
          if (value != null && Math.Abs(Convert.ToDecimal(value)) >= 1000000000)
            throw new ApplicationException("Number value cannot exceed 1 billion.");

          _valueNumber = (Decimal?)value;
          PropertyHasChanged("ValueNumber");
        }
        else if (_field.FieldType == FieldType.YesNo)
        {
          if ((bool)value)
            _valueNumber = -1;
          else
            _valueNumber = 0;

          PropertyHasChanged("ValueNumber");
        }
        else if (_field.FieldType == FieldType.Date || _field.FieldType == FieldType.DateTime || _field.FieldType == FieldType.Time)
        {
          _valueDate = (DateTime?)value;
          PropertyHasChanged("ValueDate");
        }
        else if (_field.FieldType == FieldType.RichText || _field.FieldType == FieldType.LongText)
        {
          if (value == null)
            _valueMemo = null;
          else
            _valueMemo = value.ToString();

          PropertyHasChanged("ValueMemo");
        }
        else
        {
          // Text turns an empty string into null, so IsNull sees it as empty and Update deletes
          // the row. Memo keeps an empty string.
          if (value == null || String.IsNullOrEmpty(value.ToString()))
            _valueText = null;
          else
            _valueText = value.ToString();

          PropertyHasChanged("ValueText");
        }
      }
    }

    public string Name
    {
      get { return _field.Name; }
    }

    public int? DisplayOrder
    {
      get { return _field.DisplayOrder; }
    }

    public Field Field
    {
      get { return _field; }
      set
      {
        if (value != _field)
        {
          _field = value;
          PropertyHasChanged("Field");
        }
      }
    }

    public int? ObjectID
    {
      get { return _objectID; }
      set
      {
        if (value != _objectID)
        {
          _objectID = value;
          PropertyHasChanged("ObjectID");
        }
      }
    }

    #region Update, Insert, Delete

    /// <summary>
    /// The parent is passed only to work out ObjectID; base methods get null. A parent that is not
    /// an Episode is cast to Session, so any other type throws an InvalidCastException.
    /// </summary>
    public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // An empty value is removed from storage rather than saved as a blank row.
      if (IsNull())
      {
        Delete(null, propertyMap);
        return;
      }

      if (FieldValueID < 0)
      {
        if (_objectID == null)
        {
          if (parentObject is Episode)
            ObjectID = ((Episode)parentObject).EpisodeID;
          else
            ObjectID = ((Session)parentObject).SessionID;
        }
        base.Insert(null, propertyMap);
      }
      else
        base.Update(null, propertyMap);
    }

    /// <summary>
    /// Inserts without the IsNull or ID checks of Update, filling ObjectID from an Episode or
    /// Session parent the same way.
    /// </summary>
    public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      if (_objectID == null)
      {
        if (parentObject is Episode)
          ObjectID = ((Episode)parentObject).EpisodeID;
        else
          ObjectID = ((Session)parentObject).SessionID;
      }

      base.Insert(null, propertyMap);
    }

    #endregion

    /// <summary>
    /// Unlike EditValue, values go through Convert, so ints or numeric strings are accepted, and a
    /// non-numeric string throws. YesNo is treated as a number: true becomes 1 and null clears the
    /// value, where EditValue would store -1.
    /// </summary>
    public void SetValue(object value)
    {
      if (_field.FieldType == FieldType.Currency || _field.FieldType == FieldType.Number || _field.FieldType == FieldType.YesNo)
      {
        if (value != null && Math.Abs(Convert.ToDecimal(value)) >= 1000000000)
          throw new ApplicationException("Number value cannot exceed 1 billion.");

        _valueNumber = value == null ? (Decimal?)null : Convert.ToDecimal(value);
        PropertyHasChanged("ValueNumber");
      }
      else if (_field.FieldType == FieldType.Date || _field.FieldType == FieldType.DateTime || _field.FieldType == FieldType.Time)
      {
        _valueDate = value == null ? (DateTime?)null : Convert.ToDateTime(value);
        PropertyHasChanged("ValueDate");
      }
      else if (_field.FieldType == FieldType.RichText || _field.FieldType == FieldType.LongText)
      {
        if (value == null)
          _valueMemo = null;
        else
          _valueMemo = value.ToString();

        PropertyHasChanged("ValueMemo");
      }
      else
      {
        if (value == null || String.IsNullOrEmpty(value.ToString()))
          _valueText = null;
        else
          _valueText = value.ToString();

        PropertyHasChanged("ValueText");
      }
    }

    /// <summary>
    /// A NEW field value (one not yet saved to the database) that holds no value
    /// is not worth saving and is never dirty.
    /// </summary>
    public override bool IsDirty
    {
      // The Field check comes first because IsNull with no Field returns true and would hide a new
      // value.
      get
      {
        // if a field value.....isNew.....and does not have any value....
        if (IsNew && _field != null && IsNull())
          return false;

        return base.IsDirty;
      }
    }

    #region Business Rules

    protected override void AddBusinessRules()
    {
      // Only ValueText is length-checked (255 characters). Memo values have no limit here.
      ValidationRules.AddRule(
          CommonRules.StringMaxLength,
          new CommonRules.MaxLengthRuleArgs("ValueText", 255));

    }
 
    #endregion

    #region Factory Methods

    public static FieldValue GetItem(Field field, int objectID)
    {
      // Only the first matching row is read. The reader is closed on both paths, and Field is
      // assigned after Fill, so the caller's Field object is the one kept.
      string sql = "SELECT * FROM FieldValue WHERE FieldID = " + field.FieldID.ToString() +
          " AND ObjectID = " + objectID.ToString();
      IDataReader dataReader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql);

      if (dataReader.Read())
      {
        FieldValue fov = new FieldValue();
        fov.Fill(dataReader);
        dataReader.Close();
        dataReader.Dispose();
        fov.Field = field;
        return fov;
      }

      dataReader.Close();
      dataReader.Dispose();
      return null;
    }

    public static FieldValueCollection GetByObject(int? objectID, CategoryClass categoryClass)
    {
      FieldValueCollection fvc = new FieldValueCollection();

      if (objectID != null)
      {
        // One batch returns two result sets, all Fields of the class's categories and then this
        // object's values for those fields, which FillAll reads from the same DataSet.
        string sql = "SELECT * FROM Field WHERE FieldCategoryID IN (SELECT FieldCategoryID FROM FieldCategory WHERE CategoryClassID = @CategoryClassID);" +
                     @"
        SELECT * FROM FieldValue WHERE ObjectID = @ObjectID AND 
        FieldID IN (SELECT Field.FieldID FROM Field INNER JOIN FieldCategory ON Field.FieldCategoryID = FieldCategory.FieldCategoryID WHERE FieldCategory.CategoryClassID = @CategoryClassID)";

        DbParameter[] parms = new DbParameter[2];
        // Enum.Format with "d" gives the enum's underlying number as text, e.g. a member with
        // value 2 becomes "2", which is then parsed to an int parameter.
        parms[0] = Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), categoryClass, "d")));
        parms[1] = Common.CurrentDataProvider.CreateParameter("@ObjectID", objectID);

        DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(sql, parms);
        fvc.FillAll(ds);
      }

      // Runs even when objectID is null, so a new object still gets its other items, which are
      // then ordered by DisplayOrder.
      fvc.LoadOtherItems(categoryClass, objectID);
      fvc.Sort("DisplayOrder");

      return fvc;
    }

    #endregion // Factory Methods

  }
}
