/*
 * Typed business list of EventLog records; it adds nothing to BusinessList<EventLog>.
 */
using FENRERA.Data;
using System;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.DataProviders;
using FENRERA.Data.BusinessObjects;

namespace FENRERA.BLL
{
  [System.Serializable]
  public class EventLogCollection : BusinessList<EventLog>
  {
  }
}
