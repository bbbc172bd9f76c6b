using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Licensing;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
    #region Session collection item

    /// <summary>
    /// A strongly-typed collection of SessionSync objects.
    /// </summary>    
    [Serializable]
    public class SessionSyncCollection : SyncCollectionBase<SessionSync>
    {
        private DateTime?    _filterDate;
        /// <summary>
        /// The extra matching pass in EstablishLinks runs only while this date is set.
        /// </summary>
        public DateTime? FilterDate
        {
            get { return _filterDate; }
            set { _filterDate = value; }
        }

        public override string TypeDescription
        {
            get { return "Session"; }
        }

        /// <summary>
        /// After the base matching, a second pass looks for local sessions for external sessions
        /// that are still unlinked.
        /// </summary>
        public override void EstablishLinks(SyncAction lostLinkAction)
        {
            // First do the base work (finding record matches from data)
            base.EstablishLinks(lostLinkAction);

            // Now find any links that couldn't be found because the records were new/updated
            if (_filterDate != null)
            {
                // The parent must be an EpisodeSync, or this cast throws. Nothing is matched for
                // an episode that has no link.
                EpisodeSync episode = (EpisodeSync)Parent;
                if (episode.SyncLink != null)
                {
                    EpisodeSync externalEpisodeSync = (EpisodeSync)episode.SyncLink.ExternalItem;

                    foreach (SessionSync obj in externalEpisodeSync.Sessions.ExternalObjects)
                    {
                        if (obj.SyncLink == null)
                        {
                            if (obj.StartDateTime != null)
                            {
                                
                                // Try to find a match by external ID
                                SessionSync theraScribeSessionSync = null;
                                DbParameter[] parameters = new DbParameter[1];
                                // This lookup has no episode filter, so a session with this
                                // ExternalID is found even under another episode.
                                parameters[0] = Common.CurrentDataProvider.CreateParameter("@ExternalID", obj.ExternalID);

                                // Explicitly get fields to be synced
                                IDataReader idr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, @"SELECT SessionID AS SessionSyncID, SessionID, EpisodeID, ProviderID, StartDateTime, EndDateTime, Modality, CPTCode, IsBillableContact, ExternalID
                FROM [Session] WHERE ExternalID = @ExternalID ", parameters);
                                if (idr.Read())
                                {
                                    theraScribeSessionSync = new SessionSync(idr, episode._providerList);
                                }
                                idr.Close();
                                idr.Dispose();

                                if (theraScribeSessionSync == null)
                                {
                                    // Explicitly get fields to be synced
                                    parameters = new DbParameter[3];
                                    parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episode.EpisodeID);
                                    parameters[1] = Common.CurrentDataProvider.CreateParameter("@StartDateTime", obj.StartDateTime);
                                    // The fallback match needs the same episode and the exact same
                                    // start time, and only takes sessions not yet linked to any
                                    // external record.
                                    IDataReader idr2 = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, @"SELECT SessionID AS SessionSyncID, SessionID, EpisodeID, ProviderID, StartDateTime, EndDateTime, Modality, CPTCode, IsBillableContact, ExternalID
                FROM [Session] WHERE ExternalID Is Null AND EpisodeID = @EpisodeID AND StartDateTime = @StartDateTime", parameters);
                                    if (idr2.Read())
                                    {
                                        theraScribeSessionSync = new SessionSync(idr2, episode._providerList);
                                        // A second row makes the match unclear, so no link is made
                                        // rather than picking one.
                                        if (idr2.Read())
                                        {
                                            // Only accept one match by episode/date combination
                                            theraScribeSessionSync = null;
                                        }
                                    }
                                    idr2.Close();
                                    idr2.Dispose();
                                }

                                if (theraScribeSessionSync != null)
                                {
                                    // The local record must be in this collection and have its
                                    // parent set before the link is added.
                                    this.Add(theraScribeSessionSync);
                                    theraScribeSessionSync.Parent = episode;
                                    // Important: Establish link temporarily without triggering the object.HasChanged method
                                    // because only fields that have been modified since last sync  
                                    // should be added to the modified fields collection.
                                    // Normally, we avoid triggering HasChanged as well because the base.EstablishLinks event does it
                                    // But in this circumstance, we want to avoid triggering the method.
                                    theraScribeSessionSync.AddLink(obj, false);
                                }
                                else
                                {
                                    // With no local match, the external session is marked for
                                    // transfer only when DefaultNewIntoExternal is true. Otherwise
                                    // its action is left as it was.
                                    if (DefaultNewIntoExternal)
                                    {
                                        // The external record is new, just transfer as-is.
                                        obj.UnlinkedAction = SyncAction.Transfer;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }

    #endregion
}
