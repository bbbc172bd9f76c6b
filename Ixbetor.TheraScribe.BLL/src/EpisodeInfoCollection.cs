/*
 * Typed, serializable list of EpisodeInfo objects returned by the EpisodeInfo finders.
 */
using System;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EpisodeInfoCollection : BusinessList<EpisodeInfo>
  {
  }
}
