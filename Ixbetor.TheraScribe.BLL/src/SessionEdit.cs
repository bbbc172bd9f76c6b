using System;
using System.Data.Common;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using DevExpress.XtraScheduler.Outlook;

namespace Ixbetor.TheraScribe.BLL
{
    #region Collection Class

    /// <summary>
    /// A strongly-typed collection of SessionEdit objects.
    /// </summary>
    [Serializable]
    public class SessionEditCollection : BusinessList<SessionEdit> { }

    #endregion

    #region Business Object

    /// <summary>
    /// A strongly-typed representation of the Therascribe SessionEdit object.
    /// SessionEdit represents a session note to be edited.
    /// </summary>    
    [Serializable]
    [Table("Session")]
    [PrimaryKey("_sessionID")]
    public class SessionEdit : BusinessObject<SessionEdit>
    {
        #region Private Instance Fields

        private int                  _sessionID;
        private DateTime             _startDateTime     = new DateTime();
        private DateTime             _endDateTime       = new DateTime();
        private EpisodeInfo          _episode;
        private Provider             _provider;
        /// <summary>
        /// The PickList attribute names the "Progress Rating" list that this value belongs to.
        /// </summary>
        [PickList("Progress Rating")]
        private PickListValue        _progressRating;
        private string               _psychotherapyNotes;
        private string               _modality;
        private string               _cPTCode;
        private bool                 _isBillableContact;
        private DateTime?            _lockDate          = null;
        private Provider             _lockingProvider;
        private string               _externalID;
        private string               _outlookLinkID;
        private int?                 _groupSessionID    = null;
        private int?                 _teamID            = null;
        /// <summary>
        /// Child collections are created with the object, so their getters and IsDirty never meet a
        /// null collection.
        /// </summary>
        private SessionAmendmentCollection    _sessionAmendments    = new SessionAmendmentCollection();
        private ObjectiveRatingCollection     _objectiveRatings     = new ObjectiveRatingCollection();
        private SessionProblemCollection  _sessionProblems  = new SessionProblemCollection();

        #endregion

        #region Business Properties and Methods

        /// <summary>
        /// Only the objective ratings collection gets this session as its parent here. The
        /// amendments and problems collections are not given one.
        /// </summary>
        public SessionEdit()
        {
            _objectiveRatings.Parent = this;
        }
        
        /// <summary>
        /// Return the primary key value.
        /// </summary>
        public override object GetPrimaryKey() { return _sessionID; }

        /// <summary>
        /// Gets the session ID.
        /// </summary>
        public int SessionID { get { return _sessionID; } }

        /// <summary>
        /// Gets or sets the episode information.
        /// </summary>
        /// <value>The episode.</value>
        public EpisodeInfo Episode
        {
          get { return _episode; }
          set 
          {
              if (value != _episode)
              {
                  _episode = value;
                  PropertyHasChanged("Episode");
              }
          }
        }

        /// <summary>
        /// Gets or sets the provider.
        /// </summary>
        /// <value>The provider.</value>
        public Provider Provider
        {
          get { return _provider; }
          set 
          { 
              if (value != _provider)
              {
                  _provider = value;
                  PropertyHasChanged("Provider");
              }
          }
        }

        /// <summary>
        /// Gets or sets the session start date/time
        /// </summary>
        /// <value>The session start date/time</value>        
        public DateTime StartDateTime
        {
            get { return _startDateTime; }
            set
            {
                if (value != _startDateTime)
                {
                    _startDateTime = value;
                    PropertyHasChanged("StartDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the session end date/time
        /// </summary>
        /// <value>The session end date/time</value>        
        public DateTime EndDateTime
        {
            get { return _endDateTime; }
            set
            {
                if (value != _endDateTime)
                {
                    _endDateTime = value;
                    PropertyHasChanged("EndDateTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for ProgressRating
        /// </summary>
        /// <value>ProgressRating</value>        
        public PickListValue ProgressRating
        {
            get { return _progressRating; }
            set
            {
                if (value != _progressRating)
                {
                    _progressRating = value;
                    PropertyHasChanged("ProgressRating");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for PsychotherapyNotes
        /// </summary>
        /// <value>PsychotherapyNotes</value>        
        public string PsychotherapyNotes
        {
            get { return _psychotherapyNotes; }
            set
            {
                if (value != _psychotherapyNotes)
                {
                    _psychotherapyNotes = value;
                    PropertyHasChanged("PsychotherapyNotes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for Modality
        /// </summary>
        /// <value>Modality</value>        
        public string Modality
        {
            get { return _modality; }
            set
            {
                if (value != _modality)
                {
                    _modality = value;
                    PropertyHasChanged("Modality");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for CPTCode
        /// </summary>
        /// <value>CPTCode</value>        
        public string CPTCode
        {
            get { return _cPTCode; }
            set
            {
                if (value != _cPTCode)
                {
                    _cPTCode = value;
                    PropertyHasChanged("CPTCode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for IsBillableContact
        /// </summary>
        /// <value>IsBillableContact</value>        
        public bool IsBillableContact
        {
            get { return _isBillableContact; }
            set
            {
                if (value != _isBillableContact)
                {
                    _isBillableContact = value;
                    PropertyHasChanged("IsBillableContact");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for LockDate
        /// </summary>
        /// <value>LockDate</value>        
        public DateTime? LockDate
        {
            get { return _lockDate; }
            set
            {
                if (value != _lockDate)
                {
                    _lockDate = value;
                    PropertyHasChanged("LockDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the locking provider.
        /// </summary>
        /// <value>The locking provider.</value>
        public Provider LockingProvider
        {
          get { return _lockingProvider; }
          set 
          { 
              if (value != _lockingProvider)
              {
                  _lockingProvider = value;
                  PropertyHasChanged("LockingProvider");
              }
          }
        }
        
        /// <summary>
        /// Gets or sets the value for ExternalID
        /// </summary>
        /// <value>ExternalID</value>        
        public string ExternalID
        {
            get { return _externalID; }
            set
            {
                if (value != _externalID)
                {
                    _externalID = value;
                    PropertyHasChanged("ExternalID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value for OutlookLinkID
        /// </summary>
        /// <value>OutlookLinkID</value>        
        public string OutlookLinkID
        {
            get { return _outlookLinkID; }
            set
            {
                if (value != _outlookLinkID)
                {
                    _outlookLinkID = value;
                    PropertyHasChanged("OutlookLinkID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for GroupSessionID
        /// </summary>
        /// <value>GroupSessionID</value>        
        public int? GroupSessionID
        {
            get { return _groupSessionID; }
            set
            {
                if (value != _groupSessionID)
                {
                    _groupSessionID = value;
                    PropertyHasChanged("GroupSessionID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for TeamID
        /// </summary>
        /// <value>TeamID</value>        
        public int? TeamID
        {
            get { return _teamID; }
            set
            {
                if (value != _teamID)
                {
                    _teamID = value;
                    PropertyHasChanged("TeamID");
                }
            }
        }

        /// <summary>
        /// Holds a list of all amendments to this session.
        /// </summary>
        public SessionAmendmentCollection SessionAmendments
        {
          get { return _sessionAmendments; }
        }

        /// <summary>
        /// Returns the list of a session's objective ratings (with any associated goals, objectives and interventions).
        /// </summary>
        public ObjectiveRatingCollection ObjectiveRatings {
          // LoadOtherItems runs on every read of this property, not only the first, and always
          // before the collection is handed back.
          get {
            _objectiveRatings.LoadOtherItems();
            return _objectiveRatings;
          }
        }

        /// <summary>
        /// Returns the list of a session's problems, with their presentation and intervention notes.
        /// </summary>
        public SessionProblemCollection SessionProblems
        {
            get { return _sessionProblems; }
        }

        /// <summary>
        /// Returns true if this object or any of it's children are dirty.
        /// </summary>
        public override bool IsDirty
        {
            // Changing only an amendment, a rating or a problem still makes the whole session
            // count as dirty.
            get
            {
                // If any child collections are dirty then mark this object as dirty as well.
                return (base.IsDirty ||
                    _sessionAmendments.IsDirty ||
                    _objectiveRatings.IsDirty ||
                    _sessionProblems.IsDirty);
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add instance rules and rules from base classes.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
        }

        #endregion

        #region Single Self Factory

        /// <summary>
        /// Returns a single SessionEdit object instantiated from the database based on the episode and either the group session or the start date/time.
        /// </summary>
        public static SessionEdit GetByDate(EpisodeInfo episode, DateTime episodeDate, int? groupSessionID)
        {
            // Exactly two parameters are used: the episode, plus either the group session or the
            // start time.
            DbParameter[] parameters = new DbParameter[2];
            // The episode must not be null, because its ID is read before any query runs.
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episode.EpisodeID);
            string filterClause;
            // When a group session ID is given, episodeDate is ignored. Otherwise the start time
            // must match exactly, so a time that differs by one second finds nothing.
            if (groupSessionID.HasValue)
            {
                filterClause = "EpisodeID = @EpisodeID AND GroupSessionID = @GroupSessionID";
                parameters[1] = Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionID.Value);
            }
            else
            {
                filterClause = "EpisodeID = @EpisodeID AND StartDateTime = @StartDateTime";
                parameters[1] = Common.CurrentDataProvider.CreateParameter("@StartDateTime", episodeDate);
            }

            // This batch returns five result sets in order: providers, the session (with SessionID
            // repeated as SessionEditID), its problems, presentation notes and intervention notes.
            // FillAll reads them all from one DataSet. Every set repeats the same filter so they
            // cover the same sessions. The filter is one of two fixed strings, and every value
            // goes in as a parameter.
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(@"
        SELECT * FROM Provider WHERE ProviderID IN (SELECT ProviderID FROM [Session] WHERE " + filterClause + @");
        SELECT SessionID AS SessionEditID, [Session].* FROM [Session] WHERE " + filterClause + @";
        SELECT * FROM SessionProblem WHERE SessionID IN (SELECT SessionID FROM [Session] WHERE " + filterClause + @");
        SELECT * FROM SessionPresentationNote WHERE SessionProblemID IN (SELECT SessionProblem.SessionProblemID
          FROM [Session] INNER JOIN SessionProblem ON [Session].SessionID = SessionProblem.SessionID WHERE " + filterClause + @");
        SELECT * FROM SessionInterventionNote WHERE SessionProblemID IN (SELECT SessionProblem.SessionProblemID
          FROM [Session] INNER JOIN SessionProblem ON [Session].SessionID = SessionProblem.SessionID WHERE " + filterClause + @");
        ", parameters);
            // Whether a session exists is judged from table 0, the provider set. So a matching
            // session with no matching provider row also returns null.
            if (ds.Tables[0].Rows.Count != 0)
            {
                SessionEdit item = new SessionEdit();
                item.FillAll(ds);
                // None of the result sets loads the episode, so the caller's episode is attached
                // after filling.
                item.Episode = episode;
                return item;
            }
            else return null;
        }

        /// <summary>
        /// Returns all sessions of the specified episode, ordered by start date/time.
        /// </summary>
        public static SessionEditCollection GetByEpisode(int episodeID)
        {
            // Only Session rows are loaded here. Unlike GetByDate, no providers, problems or notes
            // are read. The sessions come back in start-time order.
            string sql = "SELECT * FROM [Session] WHERE EpisodeID = @EpisodeID ORDER BY StartDateTime";
            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID);
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);
            SessionEditCollection item = new SessionEditCollection();
            item.Fill(reader);
            // The reader is closed only after Fill has used up its rows.
            reader.Close();
            return item;
        }

        #endregion
    }

    #endregion
}
