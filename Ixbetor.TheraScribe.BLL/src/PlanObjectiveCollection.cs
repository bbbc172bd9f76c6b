using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// The objectives of a plan problem, or all objectives of an episode; all list behaviour comes
  /// from BusinessList.
  /// </summary>
  [Serializable()]
  public class PlanObjectiveCollection : BusinessList<PlanObjective>
  {
  }
}
