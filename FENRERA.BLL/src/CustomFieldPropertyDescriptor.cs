/*
 * Exposes one Field as a bindable property of DataObject<T>, named after the field's column.
 * Values are read and written through the matching DataObjectField in the component's Fields
 * collection, while read-only state and property type come from the Field.
 */
using System;
using System.ComponentModel;

namespace FENRERA.BLL
{
  public class CustomFieldPropertyDescriptor<T> : PropertyDescriptor
  {
    protected Field _field;

    public CustomFieldPropertyDescriptor(Field field, Attribute[] attrs)
      : base(field.Column, attrs)
    {
      _field = field;
    }

    public override object GetValue(object component)
    {
      // The component is cast with as, so any object other than a DataObject<T> gives null and
      // throws here; the entry is found by its Field reference.
      return ((component as DataObject<T>).Fields.FindBy("Field", _field)).Value;
    }

    public override void SetValue(object component, object value)
    {
      ((component as DataObject<T>).Fields.FindBy("Field", _field)).Value = value;
    }

    public override bool CanResetValue(object component)
    {
      return true;
    }

    public override Type ComponentType
    {
      get { return typeof(DataObject<T>); }
    }

    public override bool IsReadOnly
    {
      get { return _field.ReadOnly; }
    }

    public override Type PropertyType
    {
      get { return _field.Type; }
    }

    public override void ResetValue(object component)
    {
      //do nothing here; 
    }

    public override bool ShouldSerializeValue(object component)
    {
      return false;
    }
  }
}
