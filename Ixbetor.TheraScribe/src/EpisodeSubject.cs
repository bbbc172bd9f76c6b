/*
 * Keeps the episode being worked on as the current object of the Subject base, plus a plain
 * current-problem field that does not go through the base. Assigning a new episode marks the old
 * one closed first. RefreshCurrentEpisode reloads the same episode by ID and stores it without
 * closing the old instance.
 */
using Ixbetor.Common.Patterns;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe
{
    public class EpisodeSubject : Subject
    {
        PlanProblem _currentProblem = null;

        public Episode CurrentEpisode
        {
            get { return (Episode)base.CurrentObject; }
            // Closing happens before the swap, even when the same episode or null is assigned.
            set
            {
                if (base.CurrentObject != null)
                {
                    ((Episode)base.CurrentObject).MarkAsClosed();
                }

                base.CurrentObject = value;
            }
        }

        public void RefreshCurrentEpisode()
        {
            if (this.CurrentEpisode != null)
            {
                Ixbetor.TheraScribe.BLL.Episode updatedEpisode = Episode.GetByID(this.CurrentEpisode.EpisodeID, false);

                base.CurrentObject = ((FENRERA.Data.BusinessObjects.BaseBusinessObject)updatedEpisode);
            }
        }

        public PlanProblem CurrentProblem
        {
            get { return _currentProblem; }
            set { _currentProblem = value; }
        }
    }
}
