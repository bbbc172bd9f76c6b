using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// PatientFilterCollection collection
  /// </summary>
  [Serializable()]
  public class PatientFilterCollection : BusinessList<PatientFilter>
  {
  }
}
