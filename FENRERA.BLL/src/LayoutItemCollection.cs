/*
 * Typed business list of LayoutItem entries that each Layout holds; it adds nothing to
 * BusinessList.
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
  public class LayoutItemCollection : BusinessList<LayoutItem>
  {
  }
}
