/*
 * Holds an owner's DataObjectField entries and looks one up by its column name.
 */
using FENRERA.Data;
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using System.Data.SqlClient;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class DataObjectFieldCollection : BusinessList<DataObjectField>, IFieldCollection
  {
    #region Constructors
    public DataObjectFieldCollection(IBusinessComponent parent)
    {
      this.Parent = parent;
    }
    #endregion
    
    #region IFieldCollection Members

    /// <summary>
    /// Scans in order and returns the first entry whose Field.Column equals column exactly
    /// (case-sensitive), or null when none matches.
    /// </summary>
    public object Find(string column)
    {
      foreach (DataObjectField field in this)
      {
        if (field.Field.Column == column)
          return field;
      }
      return null;
    }
    #endregion
  }
}
