using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Collections;

using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.DataProviders;
using FENRERA.Data.BusinessObjects.Mapping;

namespace FENRERA.Data.BusinessObjects
{
  /// <summary>
  /// Defines the behaviors required to be a 
  /// "business collection class".  This includes
  /// the requirements of IBusinessComponent, 
  /// IBindingList, IList and several additional
  /// behaviors.
  /// </summary>
  public interface IBusinessCollection : IBusinessComponent, System.ComponentModel.IBindingList, System.Collections.IList
  {
    /// <summary>
    /// Indicated if and what many to many parent is required.
    /// </summary>
    bool IsManyToMany { get; }

    /// <summary>
    /// Prepares the object for deletion (when SaveAll is called)
    /// </summary>
    new void Delete();

    /// <summary>
    /// Provides the actual Type of the child objects contained
    /// by this BusinessCollection.
    /// </summary>
    Type ChildType { get; }

    /// <summary>
    /// Turns off the IsNew flag on the collection
    /// </summary>
    new void MarkClean();

    new void RemoveChild(BaseBusinessObject child);

    /// <summary>
    /// Also redeclared, along with Save, from IBusinessComponent. A single public method with the
    /// matching signature satisfies both interfaces.
    /// </summary>
    new void Fill(IDataReader reader, string field, object parentKeyValueObject);
    new void Fill(DataTable table, string field, object parentKeyValueObject);
    new void FillAll(IDataReader reader, BaseBusinessObject businessObject);
    new void FillAll(DataSet dataset, BaseBusinessObject businessObject);
    new BaseBusinessObject BusinessObjectFindBy(string propertyName, object objectFindByValue);
    /// <summary>
    /// The parameterless Save hides the base declaration, so the member that binds depends on the
    /// reference's static type.
    /// </summary>
    new void Save();
    new void Save(BaseBusinessObject parentObject, PropertyMap propertyMap, bool saveChildren);
  }
}
