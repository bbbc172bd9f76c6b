/*
 * Pairs one Field with its value on an owning DataObject. Custom fields keep the value in this
 * object. Other fields are read and written through the owner's property, found by column name, so
 * edits go straight into the mapped object. Setting a changed value marks this field dirty.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using System.ComponentModel;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class DataObjectField : BusinessObject<DataObjectField>, IField
  {
    #region Fields
    private Field _field;
    /// <summary>
    /// Stays -1 until SetPrimaryKey assigns a key; SetPrimaryKey casts to int, so a non-int value
    /// throws.
    /// </summary>
    private int _dataObjectFieldID = -1;
    private object _value = DBNull.Value;
    #endregion

    #region Constructors

    public DataObjectField()
    {
    }

    public DataObjectField(Field field)
    {
      _field = field;
    }
    #endregion

    public int DataObjectFieldID
    {
      get { return _dataObjectFieldID; }
    }

    public override object GetPrimaryKey()
    {
      return _dataObjectFieldID;
    }

    public override void SetPrimaryKey(object value)
    {
      _dataObjectFieldID = (int)value;
    }

    /// <summary>
    /// Gets the Field object.
    /// </summary>
    public Field Field
    {
      get { return _field; }
    }

    #region IField Members

    public string Name
    {
      get { return _field.Name; }
    }

    public String Column
    {
      get { return _field.Column; }
    }

    public object Value
    {
      get
      {
        if (!_field.IsCustom)
        {
          if (_field.PropertyDescriptor == null)
          {
            // Parent.Parent reaches the owning object. If no property matches the column, every ID
            // is removed from the name and the lookup is retried, so CustomerID finds Customer.
            // The descriptor is cached on the shared Field.
            _field.PropertyDescriptor = TypeDescriptor.GetProperties(Parent.Parent.GetType())[_field.Column];
            if (_field.PropertyDescriptor == null)
              _field.PropertyDescriptor = TypeDescriptor.GetProperties(Parent.Parent.GetType())[_field.Column.Replace("ID", "")];
          }
          return _field.PropertyDescriptor.GetValue(Parent.Parent);
        }
        else
          return _value;
      }
      set
      {
        // Whichever branch runs, _value ends up holding the assigned value. Only the first branch
        // pushes the value to the owner's property and marks the field dirty.
        if (value != this.Value)
        {
          if (!_field.IsCustom)
          {
            if (_field.PropertyDescriptor == null)
            {
              _field.PropertyDescriptor = TypeDescriptor.GetProperties(Parent.Parent.GetType())[_field.Column];
              if (_field.PropertyDescriptor == null)
                _field.PropertyDescriptor = TypeDescriptor.GetProperties(Parent.Parent.GetType())[_field.Column.Replace("ID", "")];
            }
            _field.PropertyDescriptor.SetValue(Parent.Parent, value);
          }

          _value = value;
          this.MarkDirty();
        }
        else
          if (value != _value)
            _value = value;
      }
    }
    #endregion

  }
}
