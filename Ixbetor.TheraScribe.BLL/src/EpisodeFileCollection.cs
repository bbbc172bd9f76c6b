using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// The files attached to an episode; all list behaviour comes from BusinessList.
  /// </summary>
  [Serializable()]
  public class EpisodeFileCollection : BusinessList<EpisodeFile>
  {
  }
}
