/*
 * Gives static access to field and table metadata from the current data provider's lookups,
 * loading fields once and sorting them by DisplayOrder before caching.
 */
using FENRERA.Data;
using FENRERA.Security;
using System;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
  public class Common
  {
    private static FieldCollection _fields = null;
    public static FieldCollection Fields
    {
      get
      {
        // The static reference is set once and never cleared, so every later call returns the same
        // sorted collection.
        if (_fields == null)
        {
          _fields = FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup<Field, FieldCollection>();
          _fields.Sort("DisplayOrder");
        }
        return _fields;
      }
    }

    /// <summary>
    /// Unlike Fields, this asks the provider's lookup on every call and does no caching or sorting
    /// of its own.
    /// </summary>
    public static TableCollection Tables
    {
      get
      {
        return (TableCollection) FENRERA.Data.DataProviders.DataProvider.CurrentDataProvider.GetLookup(typeof (Table));
      }
    }
  }
}
