/*
 * Typed business list of Field metadata; Common and DataObject filter and cache instances of it.
 */
using FENRERA.Data;
using System;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class FieldCollection : BusinessList<Field>
  {
  }
}
