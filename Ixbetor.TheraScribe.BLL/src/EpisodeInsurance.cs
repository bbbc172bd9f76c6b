/*
 * Models one insurance record on a therapy episode, together with its collection of insurance
 * authorizations, and derives session counts from them. RedistributeSessions resets every
 * authorization's SessionsUsed and then hands out the episode's countable sessions in time order.
 * Each session goes to the earliest-starting authorization that still has room and covers its
 * date; sessions with no such authorization go to a private counter. Any change to the
 * authorization list makes the owning episode run this redistribution again. SessionsUsed is
 * counted in memory when the record is attached to an episode, and by a SQL query otherwise.
 * SaveSessionsUsed recomputes the allocation before it writes it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class EpisodeInsurance : BusinessObject<EpisodeInsurance>
    {
        private int _episodeInsuranceID;
        private string _name;
        private string _gatekeeper;
        private string _phone;
        /// <summary>
        /// Set only by RedistributeSessions and read through SessionsNotAuthorized; it is the
        /// number of countable sessions that no authorization could take.
        /// </summary>
        [Column(false)]
        private int _sessionsNotAuthorized;

        /// <summary>
        /// New records start active; while inactive, every calculated count below returns null.
        /// </summary>
        private bool _isActive = true;
        private InsuranceAuthorizationCollection _insuranceAuthorizations = new InsuranceAuthorizationCollection();
        
        public EpisodeInsurance()
        {
            // Wires the child list to this object so that edits to authorizations refresh the
            // derived totals and the episode's allocation.
            _insuranceAuthorizations.ListChanged += new ListChangedEventHandler(_insuranceAuthorizations_ListChanged);
        }

        private void _insuranceAuthorizations_ListChanged(object sender, ListChangedEventArgs e)
        {
            //authorization values were updated. update the count on this object
            PropertyHasChanged("TotalSessionsAuthorized");
            // RemainingSessions is reported as changed too, because it sums SessionsRemaining over
            // the authorizations.
            PropertyHasChanged("RemainingSessions");
            // The handler only redistributes when the record is attached through a parent list to
            // an owning object; a standalone record just reports its property changes.
            if (Parent != null && Parent.Parent != null)
            {
                // The grandparent is cast straight to Episode, so this handler assumes the owner
                // two levels up is always an Episode.
                var episode = (Episode)Parent.Parent;
                episode.RedistributeSessions();
            }
        }

        //--------------------------------------------------------------------------------
        public override object GetPrimaryKey()
        {
            return _episodeInsuranceID;
        }
        //--------------------------------------------------------------------------------
        public int EpisodeInsuranceID
        {
            get { return _episodeInsuranceID; }
        }
        //--------------------------------------------------------------------------------
        public string Name
        {
            get{ return _name;}
            set 
            {
                if (value != _name)
                {
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Gatekeeper
        {
            get{ return _gatekeeper;}
            set
            {
                if (value != _gatekeeper)
                {
                    _gatekeeper = value;
                    PropertyHasChanged("Gatekeeper");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Phone
        {
            get{ return _phone;}
            set
            {
                if (value != _phone)
                {
                    _phone = value;
                    PropertyHasChanged("Phone");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public bool IsActive
        {
            get { return _isActive; }
            set 
            {
                if (value != _isActive)
                {
                    _isActive = value;
                    PropertyHasChanged("IsActive");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public InsuranceAuthorizationCollection InsuranceAuthorizations
        {
            get
            {
                return _insuranceAuthorizations;
            }
        }

        //--------------------------------------------------------------------------------
        public override bool IsDirty
        {
            // A change to any authorization marks the insurance dirty as well, even when none of
            // its own fields changed.
            get { return base.IsDirty || _insuranceAuthorizations.IsDirty; }
        }
        /// <summary>
        /// a calculated field -- the sum of the NumberSessionsAuthorized from all the authorizations,
        /// though only if it's IsActive property is true.
        /// if this is the inactive insurance, this will be null.
        /// </summary>
        public int? TotalSessionsAuthorized
        {
            get
            {
                if (!_isActive)
                {
                    return null;
                }
                // An empty list gives null rather than 0, so "no authorizations" can be told apart
                // from "authorizations totalling zero".
                if (_insuranceAuthorizations.Count == 0)
                {
                    return null;
                }

                int total = 0;
                foreach (var authorization in _insuranceAuthorizations)
                {
                    // Authorizations with no number are skipped; for example, values 10, null and
                    // 5 total 15.
                    if (authorization.NumberSessionsAuthorized != null)
                    {
                        total += authorization.NumberSessionsAuthorized.Value;
                    }
                }
                return total;
            }
        }
        /// <summary>
        /// a calculated field -- the sum of the NumberSessionsAuthorized from all the authorizations,
        /// though ONLY if it's Current is also true.
        /// if this is the inactive insurance, this will be null.
        /// </summary>
        public int? TotalCurrentSessionsAuthorized
        {
            get
            {
                if (!_isActive)
                {
                    return null;
                }
                if (_insuranceAuthorizations.Count == 0)
                {
                    return null;
                }

                int total = 0;
                foreach (var authorization in _insuranceAuthorizations)
                {
                    // This differs from TotalSessionsAuthorized only in the added IsCurrent
                    // filter; for example, with 10 current and 5 non-current the result is 10.
                    if (authorization.NumberSessionsAuthorized != null && authorization.IsCurrent)
                    {
                        total += authorization.NumberSessionsAuthorized.Value;
                    }
                }
                return total;
            }
        }

        public int? SessionsNotAuthorized
        {
            get
            {
                if (!IsActive)
                {
                    return null;
                }

                // This value is only as fresh as the last RedistributeSessions call, because
                // nothing else updates the field.
                return _sessionsNotAuthorized;
            }
        }

        /// <summary>
        /// With an episodeID, sessions are loaded from the database; with null, they come from the
        /// in-memory parent episode. GetSessions throws if neither source is available.
        /// </summary>
        public void RedistributeSessions(int? episodeID)
        {
            // Everything is reset to zero first, so repeated calls rebuild the allocation instead
            // of adding to it.
            _sessionsNotAuthorized = 0;
            foreach (var authorization in InsuranceAuthorizations)
            {
                authorization.SetSessionsUsed(0);
            }

            var sessions = GetSessions(episodeID);
            foreach (var session in sessions)
            {
                // Sessions not flagged CountAsAuthorized are ignored completely, so they affect
                // neither the authorizations nor the unauthorized count.
                if (session.CountAsAuthorized)
                {
                    // ReachedLimit is read fresh for each session, after the increments made for
                    // earlier sessions. Once the earliest authorization is full, later sessions
                    // can move on to the next one.
                    var auth = GetApplicableAuthorization(session);
                    if (auth != null)
                    {
                        // SessionsUsed is nullable, so a null value is treated as a first use and
                        // set to 1.
                        if (auth.SessionsUsed != null)
                        {
                            auth.SetSessionsUsed(auth.SessionsUsed + 1);
                        }
                        else
                        {
                            auth.SetSessionsUsed(1);
                        }
                    }
                    else
                    {
                        _sessionsNotAuthorized++;
                    }
                }
            }
        }

        private InsuranceAuthorization GetApplicableAuthorization(Session session)
        {
            // The list is re-sorted on every call. Authorizations with a null StartDate sort
            // before any dated ones, and authorizations with equal start dates keep their list
            // order.
            var sortedAuths = InsuranceAuthorizations.OrderBy(a => a.StartDate).ToList();
            foreach (var authorization in sortedAuths)
            {
                // Authorizations are checked against the session's SessionDate, while GetSessions
                // orders sessions by StartDateTime.
                if (!authorization.ReachedLimit && authorization.IsValidForDate(session.SessionDate))
                {
                    return authorization;
                }
            }
            return null;
        }

        public void SaveSessionsUsed(int episodeID)
        {
            // The allocation is rebuilt from the database sessions for this episode before
            // writing, so the values stored are the freshly computed ones.
            RedistributeSessions(episodeID);
            const string Sql = "UPDATE InsuranceAuthorization SET SessionsUsed = @Used WHERE InsuranceAuthorizationID = @ID";
            foreach (var authorization in InsuranceAuthorizations)
            {
                // One UPDATE is issued per authorization, and only the SessionsUsed column is
                // touched. If there are no authorizations, nothing is written.
                Common.CurrentDataProvider.ExecuteCommand(Sql,
                    Common.CurrentDataProvider.CreateParameter("@Used", authorization.SessionsUsed),
                    Common.CurrentDataProvider.CreateParameter("@ID", authorization.InsuranceAuthorizationID));
            }
        }

        private List<Session> GetSessions(int? episodeID)
        {
            SessionCollection sessions;
            // An explicit episode ID takes priority over the in-memory episode, even when the
            // record is attached to one.
            if (episodeID != null)
            {
                sessions = Session.GetByEpisodeID(episodeID.Value);
            }
            else 
                if (IsLiveData)
                {
                    var episode = (Episode) Parent.Parent;
                    sessions = episode.Sessions;
                }
                else
                {
                    throw new Exception("Cannot get sessions for this insurance record.");
                }
            // Chronological order matters: earlier sessions claim authorization capacity first
            // during redistribution.
            return sessions.OrderBy(s => s.StartDateTime).ToList();
        }

        private bool IsLiveData
        {
            get
            {
                // Attached means there is both a parent list and an owner above it; this is the
                // same test that the ListChanged handler and GetSessionsUsed make inline.
                return Parent != null && Parent.Parent != null;
            }
        }
        //--------------------------------------------------------------------------------
        /// <summary>
        /// a calculated field -- the totalSessionsAuthorized minus the total sessions used
        /// for all sessions that fall within a date range of an active authorization.
        /// if this is the inactive insurance, this will be null.
        /// </summary>
        public int? RemainingSessions
        {
            get
            {
                if (!IsActive)
                {
                    return null;
                }
                
                // Starts at 0, so an active insurance with no current authorizations reports 0
                // remaining rather than null.
                int retval = 0;
                // Works on a snapshot of the authorization list.
                var list = InsuranceAuthorizations.ToList();
                foreach (var insAuth in list)
                {
                    if (insAuth.IsCurrent)
                    {
                        retval += insAuth.SessionsRemaining;
                    }
                }
                return retval;
            }
        }
        //--------------------------------------------------------------------------------
        /// <summary>
        /// read-only field: the number of sessions that fall within the range of an active authorization
        /// for the given episode.
        /// if this is the inactive insurance, this will be null.
        /// </summary>
        public int? SessionsUsed
        {
            // Counts sessions against any authorization, current or not.
            get { return GetSessionsUsed(false); }
        }

        private int? GetSessionsUsed(bool currentOnly)
        {
            if (!IsActive)
            {
                return null;
            }

            // When the record is detached, the count comes from the database; when it is attached,
            // the episode's sessions in memory are used.
            if (Parent == null || Parent.Parent == null)
            {
                string start = "'y'";
                string end = "Date()";
                // The DateAdd interval token and the current-date function differ between SQL
                // Server and the other supported database, so both are chosen here before the SQL
                // is built.
                if (Common.DatabaseType == DatabaseType.SqlServer)
                {
                    start = "dy";
                    end = "GetDate()";
                }
                // DISTINCT on SessionID stops a session that falls inside several overlapping
                // authorizations from being counted more than once.
                string sql = "SELECT Count(SessionID) FROM" +
                             "\r\n(SELECT  DISTINCT [Session].SessionID" +
                             "\r\nFROM         (EpisodeInsurance INNER JOIN" +
                             "\r\n                      InsuranceAuthorization ON EpisodeInsurance.EpisodeInsuranceID = InsuranceAuthorization.EpisodeInsuranceID) INNER JOIN" +
                             "\r\n                      [Session] ON EpisodeInsurance.EpisodeID = [Session].EpisodeID " +
                             "\r\nWHERE     (EpisodeInsurance.IsActive <> 0) AND ([Session].CountAsAuthorized <> 0) AND (EpisodeInsurance.EpisodeInsuranceID = " + _episodeInsuranceID + ")";

                // When only current authorizations count, the current date must also fall inside
                // the authorization's range.
                if (currentOnly)
                {
                    sql += " AND (StartDate Is Null OR " + end + " >= StartDate) AND (EndDate Is Null OR " + end + " < DateAdd(" + start + ", 1, EndDate))";
                }

                // The end test compares against EndDate moved forward by one DateAdd step rather
                // than EndDate itself, in line with InRange's date-only end comparison.
                sql += " AND (StartDate Is Null OR StartDateTime >= StartDate) AND (EndDate Is Null OR StartDateTime < DateAdd(" + start + ", 1, EndDate))) AS qrySub";

                // The first result column is cast directly to int.
                return (int)Common.CurrentDataProvider.ExecuteScalar(sql, 0);
            }
            else
            {
                //we have the sessions in memory, use them to get the sessions used.
                // it's impossible to have an unsaved session that's really associated with the authorization

                var episode = (Episode)Parent.Parent;
                int total = 0;
                foreach(var session in episode.Sessions)
                {
                    // Only sessions flagged CountAsAuthorized that fall in some authorization's
                    // range are counted; unlike the SQL path, the IsActive flag of the insurance
                    // is checked once above rather than per row.
                    if (session.CountAsAuthorized && InRange(session.StartDateTime, currentOnly))
                    {
                        total++;
                    }
                }
                return total;
            }
        }

        private bool InRange(DateTime date, bool currentOnly)
        {
            foreach (var auth in _insuranceAuthorizations)
            {
                // Missing bounds are replaced with far-off sentinel dates, so an open-ended
                // authorization matches every session on that side.
                var startDate = (auth.StartDate ?? new DateTime(1900, 1, 1));
                var endDate = (auth.EndDate ?? new DateTime(3000, 1, 1));
                // The start is compared with the full date and time, but the end only with the
                // date part. A session in the afternoon of the end day therefore still counts.
                if (date >= startDate && date.Date <= endDate)
                {
                    // A match on a non-current authorization does not stop the loop, because a
                    // later current authorization may still cover the date.
                    if (!currentOnly || auth.IsCurrent)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        protected override void AddBusinessRules()
        {
            // Name, Gatekeeper and Phone are each capped at 50 characters.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gatekeeper", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Phone", 50));
        }
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------

        /// <summary>
        /// returns all insurance records associated with the provided episode id
        /// </summary>
        public static EpisodeInsuranceCollection GetByEpisodeID(int episodeID)
        {
            DbParameter prmEpisodeID = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID);
            // One batch returns two result sets, the insurance rows and then their authorizations.
            // The same @EpisodeID parameter serves both statements.
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(
                "SELECT * FROM EpisodeInsurance WHERE EpisodeID = @EpisodeID;\r\n" +
                "SELECT * FROM InsuranceAuthorization WHERE EpisodeInsuranceID IN (SELECT EpisodeInsuranceID FROM EpisodeInsurance WHERE EpisodeID = @EpisodeID)",
                prmEpisodeID);

            var retval = new EpisodeInsuranceCollection();
            // The whole DataSet, both tables included, is handed to FillAll to build the records
            // and their authorizations.
            retval.FillAll(ds);

            return retval;
        }
    }
}
