/*
 * Applies the result of a patient (episode) sync to the local TheraScribe side. The collection
 * holds local episodes and its ExternalObjects holds the external application's episodes, with
 * links and unlinked actions set beforehand through the base class. UpdateLocalData makes two
 * passes: local episodes are reset, deactivated or trimmed of sessions, then external episodes are
 * reactivated, inserted or transferred together with their sessions. Provider references on
 * incoming records are resolved against TSProviders, which is kept apart from the episodes.
 * AllSessions flattens the sessions of linked or transferring episodes into one session collection
 * pair.
 */
using System;

using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Security;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
	[Serializable]
	public class EpisodeSyncCollection : SyncCollectionBase<EpisodeSync>
	{		
		private ProviderSyncCollection _tsProviders; //ProviderSync entities are not stored as children of an EpisodeSync; they **must** be separate.

		/// <summary>
		/// The base class uses this to name XML elements ("Patients" wrapping "Patient") and in
		/// change summary text such as "Inserting 2 new Patients into TheraScribe".
		/// </summary>
		public override string TypeDescription
		{
			get{return "Patient";}
		}

		/// <summary>
		/// UpdateLocalData looks up Provider, Supervisor, IntakeInterview and session Provider
		/// references here by ExternalID, so it must be assigned before that call whenever incoming
		/// records carry those references.
		/// </summary>
		public ProviderSyncCollection TSProviders
		{
			get{return _tsProviders;}
			set{_tsProviders = value;}
		}

		/// <summary>
		/// Takes sessions only from episodes that are linked or marked for transfer, local ones
		/// into the result and external ones into the result's ExternalObjects.
		/// </summary>
		public SessionSyncCollection AllSessions()
		{
			SessionSyncCollection sessions = new SessionSyncCollection();

			// With defaults off, InsertItem leaves each copied session's UnlinkedAction as it was
			// instead of overriding it from the static defaults.
			sessions.ApplyDefaults = false;
			sessions.ExternalObjects.ApplyDefaults = false;

            //Get Therascribe objects.
            foreach (EpisodeSync episode in this)
            {
                if (episode.SyncLink != null || episode.UnlinkedAction == SyncAction.Transfer)
                {
                    foreach (SessionSync session in episode.Sessions)
                    {
                        sessions.Add(session);
                    }
                }
            }

			foreach(EpisodeSync episode in ExternalObjects)
			{	
				if(episode.SyncLink != null || episode.UnlinkedAction == SyncAction.Transfer)
				{					
					foreach(SessionSync session in episode.Sessions.ExternalObjects)
					{
						sessions.ExternalObjects.Add(session);
					}
				}					
			}

			return sessions;
		}

		#region Additional Public Methods

		/// <summary>
		/// Unlinked local episodes marked for deletion are set inactive by UpdateLocalData rather
		/// than removed, so the change summary words them as deactivating.
		/// </summary>
		protected override string DeleteAction
		{
			get{return "Deactivating";}
		}

		//This method updates database either through inserting the new episodes, updating the changed episodes, or deactivating the deactivated episodes.
		public override void UpdateLocalData()
		{
			EpisodeSync therascribeEpisode;
			EpisodeSync externalEpisode;
			bool isActive;

			// Only the top-level collection has an ExternalObjects companion; the external side
			// has none, so calling this on it is refused.
			if(ExternalObjects == null)
				throw new Exception("Cannot call UpdateLocalData from the External objects");

			foreach(EpisodeSync iterator in this)
			{
				therascribeEpisode = iterator;

				// Clearing ExternalID on the episode and every one of its sessions and marking
				// them dirty makes the next Save persist them without any external identity.
				if(therascribeEpisode.LinkRemoved == true)	//If SyncLink was removed, we want to start the link anew.
				{
					therascribeEpisode.ExternalID = null;

					therascribeEpisode.MarkDirty();

					foreach(SessionSync ts in therascribeEpisode.Sessions)
					{
						ts.ExternalID = null;
						ts.MarkDirty();
					}
				}
				else if(therascribeEpisode.SyncLink == null && therascribeEpisode.UnlinkedAction == SyncAction.Delete)
				{
					therascribeEpisode.IsActive = false;	
					therascribeEpisode.MarkDirty();											
				}

				//Handling unlinked sessions.
				for(int i = (therascribeEpisode.Sessions.Count - 1); i >= 0; i--)
				{
					if(therascribeEpisode.Sessions[i].SyncLink == null && therascribeEpisode.Sessions[i].UnlinkedAction == SyncAction.Delete)
						therascribeEpisode.Sessions.Remove(therascribeEpisode.Sessions[i]);
				}
				
				// Saves the whole collection after each episode, so changes made so far are
				// persisted even if a later episode throws.
				Save();

			}

			foreach(EpisodeSync iterator in ExternalObjects)
			{
				externalEpisode = iterator;
				isActive = false;

				// An unlinked external episode marked for transfer either reactivates the inactive
				// local record that has its ExternalID, or is inserted as a new local episode.
				if(externalEpisode.SyncLink == null && externalEpisode.UnlinkedAction == SyncAction.Transfer)
				{
					if(externalEpisode.ExternalID != null && InactiveIDList.Contains(externalEpisode.ExternalID))
					{
						Episode.ActivateEpisodeByExternalID(externalEpisode.ExternalID);
						// Setting the flag here skips the session handling below for the
						// reactivated episode.
						isActive = true;
					}
					else
					{
						externalEpisode.IsNew = true;

						if(externalEpisode.TreatmentStartDate == null)
							externalEpisode.TreatmentStartDate = DateTime.Today;

						// References to providers are replaced by the local ProviderSync whose
						// ExternalID matches the external one.
						if(externalEpisode.Provider != null)
							externalEpisode.Provider = TSProviders.FindBy("ExternalID", externalEpisode.Provider.ExternalID);

						if(externalEpisode.Supervisor != null)
							externalEpisode.Supervisor = TSProviders.FindBy("ExternalID", externalEpisode.Supervisor.ExternalID);

						if(externalEpisode.IntakeInterview != null)
							externalEpisode.IntakeInterview = TSProviders.FindBy("ExternalID", externalEpisode.IntakeInterview.ExternalID);

						// The episode is added to this local collection, not to ExternalObjects,
						// so the enumeration in progress is not disturbed; Add passes through
						// InsertItem, which may set UnlinkedAction when ApplyDefaults is on.
						Add(externalEpisode);
					}
				}
				else if(externalEpisode.SyncLink != null)
					externalEpisode.SyncLink.TransferToLocal();
				else
					isActive = true;

				if(isActive == false)
				{
					foreach(SessionSync ts in externalEpisode.Sessions.ExternalObjects)
					{
						if(ts.SyncLink != null)
							ts.SyncLink.TransferToLocal();
						else if (ts.SyncLink == null && ts.UnlinkedAction == SyncAction.Transfer)
						{
							// The parent is searched in the local collection; an episode inserted
							// earlier in this same pass is found because Add ran before this loop.
							EpisodeSync parentEpisode = FindByExternalID(externalEpisode.ExternalID);

							if(parentEpisode != null)
							{
								ts.IsNew = true;

								if(ts.Provider != null)
									ts.Provider = TSProviders.FindBy("ExternalID", ts.Provider.ExternalID);

								parentEpisode.Sessions.Add(ts);
							}
							else
								throw new Exception("Cannot find episode to link session to for session ID " + ts.ExternalID);
						}
					}
				}

				Save();
			}
		}

		#endregion
	}
}
