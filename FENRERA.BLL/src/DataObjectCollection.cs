/*
 * Typed list of DataObject items that, for data binding, describes its columns from the first
 * item's metadata fields, with one descriptor per filterable Field.
 */
using System.ComponentModel;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class DataObjectCollection<T> : BusinessList<T>, ITypedList where T: DataObject<T>
  {
    #region ITypedList Members

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
          PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
          // An empty list reports no properties. The first item stands in for every item, so its
          // Fields must already be filled.
          if (this.Count > 0)
          {
            T item = this[0];
          
            //create Property Descripter for CustomFields
            foreach (DataObjectField field in item.Fields)
              if(field.Field.Filterable)
                pdc.Add(new CustomFieldPropertyDescriptor<T>(field.Field, null));
          }
          return pdc;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
          return "DataObjectCollection";
        }
        #endregion
  }
}
