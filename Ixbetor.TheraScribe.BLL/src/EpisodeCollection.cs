/*
 * Serializable typed list of Episode objects; all behavior is inherited from BusinessList.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class EpisodeCollection : BusinessList<Episode>
    {
    }
}
