/*
 * Typed, serializable list of EpisodeInsurance objects, as returned by
 * EpisodeInsurance.GetByEpisodeID.
 */
using System;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EpisodeInsuranceCollection : BusinessList<EpisodeInsurance>
  {
  }
}
