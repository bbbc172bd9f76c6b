/*
 * Stores one session record, with its lazily loaded group and co-provider data, and keeps the
 * linked calendar event in step when the record is saved. Property setters call PropertyHasChanged
 * on each real change. The Insert, Update and Delete overrides wrap the base persistence: they
 * stamp LastChanged, drop the session's own provider from the co-provider rows, and export or
 * remove the event linked by OutlookLinkID. Client sessions in one group share a GroupSessionID
 * that starts as the first saved SessionID, and sessions in a series share a RecurrenceID. Static
 * helpers read and change those sets with direct SQL. Deletions are marked with Delete and written
 * by a following Save, the pattern used throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FENRERA.Configuration;
using FENRERA.Data.BusinessObjects;
using System.Data;
using System.Data.Common;
using System.Linq;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// A progress note
  /// </summary>
  [Serializable]
  public class Session : FENRERA.Data.BusinessObjects.BusinessObject<Session>, ICustomFieldsUser
  {
    /// <summary>
    /// Primary key returned by GetPrimaryKey and SessionID, and used by SecondarySort to order
    /// sessions.
    /// </summary>
    private int _sessionID;
    /// <summary>
    /// Start and end both default to midnight today, so a fresh session has zero duration and
    /// passes StartBeforeEnd.
    /// </summary>
    private DateTime _startDateTime = DateTime.Today;
    private DateTime _endDateTime = DateTime.Today;
    private Provider _provider;
    [PickListAttribute("Progress Rating")]
    private PickListValue _progressRating;
    [ControlType(FieldType.RichText)]
    private string _psychotherapyNotes;
    private string _modality;
    private string _cPTCode;
    private bool _isBillableContact = true;
    /// <summary>
    /// A non-null value means the note is locked, but IsLocked and ProviderCanEditNotes also depend
    /// on LockingOption.
    /// </summary>
    private DateTime? _lockDate = null;
    /// <summary>
    /// Marked NonSerialized, so a deserialized copy has this value as null.
    /// </summary>
    [NonSerialized]
    private string _externalID = null;
    private string _outlookLinkID = null;
    private DateTime? _lastChanged = null;
    /// <summary>
    /// Shared by every client session of one group; SetGroupSessionID sets it to the SessionID of
    /// the first saved session.
    /// </summary>
    private int? _groupSessionID = null;
    /// <summary>
    /// Shared by all sessions created as one series; GetRecurrenceID fills it in when a group
    /// series is first made.
    /// </summary>
    private int? _recurrenceID = null;
    private bool _didNotAttend = false;
    private bool _countAsAuthorized = false;
    private SessionAmendmentCollection _sessionAmendments = new SessionAmendmentCollection();
    private ObjectiveRatingCollection _objectiveRatings = new ObjectiveRatingCollection();
    private SessionProblemCollection _sessionProblems = new SessionProblemCollection();
    private FieldValueCollection _fieldValues = new FieldValueCollection();
    private Team _team;
    private SessionModalityCollection _sessionModalities = new SessionModalityCollection();
    /// <summary>
    /// Cache filled by the SessionProviders getter; setting it to null forces the next read to
    /// query again.
    /// </summary>
    [NonSerialized, Column(false)]
    private SessionProviderCollection _sessionProviders = null;
    /// <summary>
    /// Cache filled by the GroupMembers getter; AddGroupSession adds to it, and
    /// RemoveFromGroupForRecurrence clears it.
    /// </summary>
    [NonSerialized, Column(false)]
    private EpisodeInfoCollection _groupMembers = null;
    /// <summary>
    /// Cached setting read once per instance by LimitAccess.
    /// </summary>
    [Column(false)]
    private bool? _limitAccess = null;
    /// <summary>
    /// Holds the ID of the provider before the first change since the last Insert or Update; Update
    /// uses it to delete the old calendar event.
    /// </summary>
    [Column(false)]
    private int? _changedProviderFrom = null;
    /// <summary>
    /// Set by Delete when other sessions still use the group; Save reads it to stamp LastChanged on
    /// those rows, then clears it.
    /// </summary>
    [Column(false)]
    private int? _updateGroupId = null;

    /// <summary>
    /// Only these three collections get this session as Parent; the amendment and field-value
    /// collections are left as created.
    /// </summary>
    public Session()
    {
      _objectiveRatings.Parent = this;
      _sessionProblems.Parent = this;
      _sessionModalities.Parent = this;
    }

    #region Business Properties

    /// <summary>
    /// Gets the session's Primary Key
    /// </summary>
    public override object GetPrimaryKey()
    {
      return _sessionID;
    }
    /// <summary>
    /// The session's Primary Key
    /// </summary>
    public int SessionID
    {
      get { return _sessionID; }
    }

    /// <summary>
    /// The Provider who conducted this session
    /// </summary>
    public Provider Provider
    {
      get { return _provider; }

      // Only the first earlier provider is kept. For a change from A to B to C,
      // _changedProviderFrom stays A until Insert or Update resets it.
      set {
        if (value != _provider)
        {
          if (_provider != null && _changedProviderFrom == null)
            _changedProviderFrom = _provider.ProviderID;

          _provider = value;
          PropertyHasChanged("Provider");
        }
      }
    }

    public DateTime StartDateTime
    {
      get { return _startDateTime; }

      // The end keeps its hour and minute but moves to the new start's date, with seconds set to
      // zero. Moving a 9:00 start from day 1 to day 5 turns a day-1 10:30 end into day 5 10:30.
      set {
        if (value != _startDateTime)
        {
          _startDateTime = value;
          // Without this line the end could stay on an older date, and StartBeforeEnd would then
          // compare times that are days apart.
          _endDateTime = new DateTime(_startDateTime.Year, _startDateTime.Month, _startDateTime.Day, _endDateTime.Hour, _endDateTime.Minute, 0);
          PropertyHasChanged("StartDateTime");
          PropertyHasChanged("EndDateTime");
        }
      }
    }

    public DateTime EndDateTime
    {
      get { return _endDateTime; }

      // Only the hour and minute of the value are used, and the date always comes from the start.
      // A value of day 7 at 11:45 with a day-5 start gives day 5 11:45.
      set {
        // The raw value is compared, so a value that differs only in date or seconds still raises
        // both notifications.
        if (value != _endDateTime)
        {
          _endDateTime = new DateTime(_startDateTime.Year, _startDateTime.Month, _startDateTime.Day, value.Hour, value.Minute, 0);
          PropertyHasChanged("EndDateTime");
          PropertyHasChanged("StartDateTime");
        }
      }
    }

    public PickListValue ProgressRating
    {
      get { return _progressRating; }

      set {
        if (value != _progressRating)
        {
          _progressRating = value;
          PropertyHasChanged("ProgressRating");
        }
      }
    }

    public string PsychotherapyNotes
    {
      get { return _psychotherapyNotes; }

      set {
        if (value != _psychotherapyNotes)
        {
          _psychotherapyNotes = value;
          PropertyHasChanged("PsychotherapyNotes");
        }
      }
    }

    /// <summary>
    /// The CPTCode notification is raised here too, although CPTCode itself is not changed.
    /// </summary>
    public string Modality
    {
      get { return _modality; }
      set
      {
        if (value != _modality)
        {
          _modality = value;
          PropertyHasChanged("Modality");
          PropertyHasChanged("CPTCode");
        }
      }
    }

    public string CPTCode
    {
      get { return _cPTCode; }

      set {
        if (value != _cPTCode)
        {
          _cPTCode = value;
          PropertyHasChanged("CPTCode");
        }
      }
    }

    public bool IsBillableContact
    {
      get { return _isBillableContact; }

      set {
        if (value != _isBillableContact)
        {
          _isBillableContact = value;
          PropertyHasChanged("IsBillableContact");
        }
      }
    }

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

    public DateTime? LastChanged
    {
      get { return _lastChanged; }
      set
      {
        if (value != _lastChanged)
        {
          _lastChanged = value;
          PropertyHasChanged("LastChanged");
        }
      }
    }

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

    public int? RecurrenceID
    {
      get { return _recurrenceID; }
      set
      {
        if (value != _recurrenceID)
        {
          _recurrenceID = value;
          PropertyHasChanged("RecurrenceID");
        }
      }
    }

    public bool DidNotAttend
    {
      get { return _didNotAttend; }
      set
      {
        if (value != _didNotAttend)
        {
          _didNotAttend = value;
          PropertyHasChanged("DidNotAttend");
        }
      }
    }

    public bool CountAsAuthorized
    {
      get { return _countAsAuthorized; }
      set
      {
        if (value != _countAsAuthorized)
        {
          _countAsAuthorized = value;
          PropertyHasChanged("CountAsAuthorized");
        }
      }
    }

    /// <summary>
    /// Reading this loads GroupMembers. That list leaves out this session's own row, so the result
    /// is true only when at least one other client shares the group.
    /// </summary>
    public bool IsGroupSession
    {
      get { return GroupMembers != null && GroupMembers.Count > 0; }
    }

    public string IsGroupText
    {
      get { return IsGroupSession ? "Yes" : "No"; }
    }

    public string DidNotAttendText
    {
      get { return DidNotAttend ? "Yes" : "No"; }
    }

    /// <summary>
    /// Returns the co-provider names joined with CRLF. It returns null when there is no group or
    /// the group has no co-provider rows.
    /// </summary>
    public string OtherProviderNames
    {
      get
      {
        if (GroupSessionID == null)
          return null;

        string otherProviderNames = null;
        foreach (SessionProvider p in SessionProviders)
        {
          if (otherProviderNames != null)
            otherProviderNames += "\r\n";
          otherProviderNames += p.ProviderName;
        }
        return otherProviderNames;
      }
    }

    /// <summary>
    /// Runs a query on every read and joins the episode's first and last names for this SessionID.
    /// </summary>
    public string EpisodeName
    {
      get
      {
        string eName = "SELECT Episode.FirstName + ' ' + Episode.LastName AS Name\r\n          FROM Episode INNER JOIN [Session] ON Episode.EpisodeID = [Session].EpisodeID\r\n          WHERE [Session].SessionID = " + SessionID.ToString();
        return Convert.ToString(Common.CurrentDataProvider.ExecuteScalar(eName, ""));
      }
    }
    #endregion
    #region GroupSessions

    /// <summary>
    /// SetGroupSessionID may save this session first so that a group ID exists. The provider is
    /// added only if it is not already a co-provider and is not the session's own provider.
    /// </summary>
    public void AddGroupProvider(int providerID)
    {
      SetGroupSessionID();

      if (!SessionProviders.Any(p => p.ProviderID == providerID) && this.Provider.ProviderID != providerID)
      {
        SessionProvider provider = SessionProvider.CreateNew();
        provider.GroupSessionID = this.GroupSessionID.Value;
        provider.ProviderID = providerID;
        SessionProviders.Add(provider);
        // The new row is saved at once. Then LastChanged is stamped, the session is saved, the
        // calendar events are refreshed, and the cache is cleared so the next read reloads from
        // the database.
        provider.Save();

        LastChanged = DateTime.Now;
        this.Save();
        Event.UpdateEventsToOutlook(true);
        _sessionProviders = null;
      }
    }

    /// <summary>
    /// Any calendar event the co-provider holds under its own link is removed first. The row is
    /// then removed and the collection saved; the lookup through SessionProviders fills the cache
    /// that the next lines use.
    /// </summary>
    public void DeleteGroupProvider(int providerID)
    {
      SessionProvider provider = SessionProviders.SingleOrDefault(p => p.ProviderID == providerID);
      if (provider != null)
      {
        if (!string.IsNullOrWhiteSpace(provider.OutlookLinkID))
          CheckAndDeleteFromOutlook(null, Provider.GetByID(providerID), provider.OutlookLinkID);

        _sessionProviders.Remove(provider);
        _sessionProviders.Save();
      }


    }

    /// <summary>
    /// Returns null for a session with no group. Otherwise it loads all SessionProvider rows for
    /// the group on first read and reuses them until the cache is cleared.
    /// </summary>
    public SessionProviderCollection SessionProviders
    {
      get
      {
        if (GroupSessionID == null)
          return null;

        if (_sessionProviders == null)
        {
          DbParameter[] parameters = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", GroupSessionID) };
          DataSet ds = Common.CurrentDataProvider.ExecuteDataSet("SELECT * FROM SessionProvider WHERE GroupSessionID = @GroupSessionID", parameters);

          _sessionProviders = new SessionProviderCollection();
          _sessionProviders.FillAll(ds);

        }
        return _sessionProviders;
      }
    }

    /// <summary>
    /// Ensures a group ID exists, then adds a new client session for the episode unless that
    /// episode is already in the loaded member list.
    /// </summary>
    public void AddGroupSession(EpisodeInfo episode)
    {
      SetGroupSessionID();

      // Reads through GroupMembers, so the member list is loaded here if needed.
      if (!GroupMembers.Any(g => g.EpisodeID == episode.EpisodeID))
      {
        // Adding to the cache makes IsGroupSession true right away, with no reload.
        _groupMembers.Add(episode);

        // The new client session copies the times, group ID, provider and OutlookLinkID, so the
        // whole group shares one calendar link.
        SessionEdit groupSession = SessionEdit.CreateNew();
        groupSession.StartDateTime = this.StartDateTime;
        groupSession.EndDateTime = this.EndDateTime;
        groupSession.GroupSessionID = this.GroupSessionID;
        groupSession.Provider = this.Provider;
        groupSession.Episode = episode;
        groupSession.IsBillableContact = true;
        groupSession.OutlookLinkID = this.OutlookLinkID;
        
        // The new session must be saved before CopyModalitiesTo, which reloads it by its
        // SessionID.
        groupSession.Save();


        // copy modalities
        CopyModalitiesTo(groupSession.SessionID);

        // Sets the field and raises the notification directly, skipping the setter's equality
        // check, so the following Save always sees a change.
        _lastChanged = DateTime.Now;
        PropertyHasChanged("LastChanged");
        this.Save();
      }
    }

    /// <summary>
    /// Order matters here: Save assigns SessionID, and only then can it become the group ID.
    /// Setting GroupSessionID marks the session changed, and the callers save it again later.
    /// </summary>
    private void SetGroupSessionID()
    {
      if (GroupSessionID == null)
      {
        this.Save();
        GroupSessionID = SessionID;
      }
    }

    public void UpdateGroupSessionTimes()
    {
      Session.UpdateGroupSessionTimes(GroupSessionID, StartDateTime, EndDateTime);
    }

    /// <summary>
    /// A single UPDATE moves every session in the group, this one included, to the given times and
    /// stamps LastChanged. Session objects already in memory keep their old values. A null group ID
    /// does nothing.
    /// </summary>
    public static void UpdateGroupSessionTimes(int? groupSessionID, DateTime startTime, DateTime endTime)
    {
      if (groupSessionID != null)
      {
        string s = "UPDATE [Session] SET StartDateTime = @StartDateTime, EndDateTime = @EndDateTime, LastChanged = @LastChanged WHERE GroupSessionID = @GroupSessionID";
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@StartDateTime", startTime),
                                  Common.CurrentDataProvider.CreateParameter("@EndDateTime", endTime),
                                  Common.CurrentDataProvider.CreateParameter("@LastChanged", DateTime.Now),
                                  Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionID)};
        Common.CurrentDataProvider.ExecuteCommand(s, parms);
      }
    }

    /// <summary>
    /// For each date it builds a new group copy of the source group: one Event per member, with
    /// that date and the given time of day.
    /// </summary>
    public static void CreateGroupSessionRecurrence(int groupSessionID, List<DateTime> dates, DateTime startTime, DateTime endTime)
    {
      Session sourceSession = GetFirstGroupSession(groupSessionID);
      if (sourceSession != null)
      {
        int recurrenceID = GetRecurrenceID(groupSessionID, sourceSession);
        EpisodeInfoCollection members = GetGroupMembers(groupSessionID);

        // Automatic export is turned off while the copies are built, so saves do not export one by
        // one. It is turned back on afterwards with a single bulk update.
        bool autoExportEvents = Common.AutoExportEvents;
        if (autoExportEvents)
          Common.AutoExportEvents = false;

        foreach (DateTime originalDate in dates)
        {
          // The whole DateTime is compared, so a date is skipped only when it equals startTime
          // exactly. For dates d1 9:00 and d2 9:00 with startTime d1 9:00, only d2 gets copies.
          if (originalDate != startTime)
          {
            DateTime thisNewStart = new DateTime(originalDate.Year, originalDate.Month, originalDate.Day, startTime.Hour, startTime.Minute, startTime.Second);
            DateTime thisNewEnd = new DateTime(originalDate.Year, originalDate.Month, originalDate.Day, endTime.Hour, endTime.Minute, endTime.Second);
            // Reset for each date so that each date becomes a separate group.
            int? newGroupSessionID = null;

            foreach (EpisodeInfo client in members)
            {
              Event sess = Event.CreateNew();
              sess.EventType = EventType.Session;
              sess.Start = thisNewStart;
              sess.End = thisNewEnd;
              sess.Episode = client;
              sess.ProviderID = sourceSession.Provider.ProviderID;
              sess.RecurrenceID = recurrenceID;
              sess.IsBillableContact = true;
              if (newGroupSessionID != null)
                sess.GroupSessionID = newGroupSessionID;
              sess.Save();

              // The first member's event is saved without a group, then its EventID becomes the
              // group ID and it is saved again. This is the same rule SetGroupSessionID uses.
              if (newGroupSessionID == null)
              {
                newGroupSessionID = sess.EventID;
                sess.GroupSessionID = newGroupSessionID;
                sess.Save();
              }
              // The EventID is looked up as a SessionID. Co-providers and modalities come from the
              // source session, and AddGroupProvider saves each one.
              Session s = GetByID(sess.EventID);
              foreach (SessionProvider p in sourceSession.SessionProviders)
              {
                s.AddGroupProvider(p.ProviderID);
              }
              s.CopyModalities(sourceSession);
              s.Save();

            }
          }
        }
        if (autoExportEvents)
        {
          Common.AutoExportEvents = true;
          Event.UpdateEventsToOutlook(true);
        }
      }
    }

    /// <summary>
    /// An existing RecurrenceID on the source is reused. Otherwise the source SessionID becomes the
    /// series ID and is written to every row of the source group.
    /// </summary>
    private static int GetRecurrenceID(int groupSessionID, Session sourceSession)
    {
      int recurrenceID;
      if (sourceSession.RecurrenceID != null)
        recurrenceID = sourceSession.RecurrenceID.Value;
      else
      {
        recurrenceID = sourceSession.SessionID;

        string su = "UPDATE [Session] SET RecurrenceID = @RecurrenceID WHERE GroupSessionID = @GroupSessionID";
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@RecurrenceID", recurrenceID),
                                Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionID) };
        Common.CurrentDataProvider.ExecuteCommand(su, parms);
      }
      return recurrenceID;
    }

    private static Session GetFirstGroupSession(int groupSessionID)
    {
      string s = "SELECT TOP 1 SessionID FROM [Session] WHERE GroupSessionID = " + groupSessionID.ToString();
      int firstSessionID = (int)Common.CurrentDataProvider.ExecuteScalar(s, -1);
      Session sessionTemplate = Session.GetByID(firstSessionID);
      return sessionTemplate;
    }

    /// <summary>
    /// Does nothing outside a series. IsGroupSession is passed so that group sessions shift the
    /// whole series, not just this episode's rows.
    /// </summary>
    public void UpdateRecurringSessionTimes()
    {
      if (RecurrenceID != null)
        UpdateRecurringSessionTimes(SessionID, RecurrenceID.Value, StartDateTime, EndDateTime, IsGroupSession);
    }

    /// <summary>
    /// Clears the group and calendar link on this one row only; no calendar event is deleted here.
    /// </summary>
    public static void RemoveFromGroup(int sessionID)
    {
      string s = "UPDATE [Session] SET GroupSessionID = Null, OutlookLinkID = Null WHERE SessionID = @SessionID";
      DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@SessionID", sessionID) };
      Common.CurrentDataProvider.ExecuteCommand(s, parms);
    }

    /// <summary>
    /// Detaches every session of the episode in this series from its group, then clears the member
    /// cache so the next read reloads it.
    /// </summary>
    public void RemoveFromGroupForRecurrence(int episodeID)
    {
      if (RecurrenceID != null)
      {
        string s = "UPDATE [Session] SET GroupSessionID = Null, OutlookLinkID = Null WHERE EpisodeID = @EpisodeID AND RecurrenceID = @RecurrenceID";
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID),
                                Common.CurrentDataProvider.CreateParameter("@RecurrenceID", RecurrenceID.Value)};
        Common.CurrentDataProvider.ExecuteCommand(s, parms);
        _groupMembers = null;
      }
    }

    /// <summary>
    /// Finds the given client's session in this group and deletes it through Delete and Save, so
    /// the Delete override runs.
    /// </summary>
    public void DeleteGroupSession(int episodeID)
    {
      string s = "SELECT SessionID FROM [Session] WHERE GroupSessionID = " + GroupSessionID.ToString() + " AND EpisodeID = " + episodeID.ToString();
      int sessionID = (int)Common.CurrentDataProvider.ExecuteScalar(s, -1);

      Session session = Session.GetByID(sessionID);
      if (session != null)
      {
        session.Delete();
        session.Save();

        if (GroupMembers != null)
        {
          EpisodeInfo m = GroupMembers.Single(g => g.EpisodeID == episodeID);
          GroupMembers.Remove(m);
        }

        // Sets the field without PropertyHasChanged, so this alone does not mark the session
        // changed.
        _lastChanged = DateTime.Now;
      }

    }

    /// <summary>
    /// Each session is loaded and deleted one at a time so that the Delete override, with its
    /// calendar cleanup, runs for every row.
    /// </summary>
    public static void DeleteGroup(int groupSessionId)
    {
      string s =  "SELECT SessionID FROM [Session] WHERE GroupSessionID = @GroupSessionID";
      DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionId) };
      DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, s, parms);
      while (reader.Read())
      {
        int sessionID = reader.GetInt32(0);
        Session session = Session.GetByID(sessionID);
        if (session != null)
        {
          session.Delete();
          session.Save();
        }
      }
      reader.Close();
    }

    /// <summary>
    /// Lists the other clients in the group; the query leaves out this session's own row.
    /// </summary>
    public EpisodeInfoCollection GroupMembers
    {
      get
      {
        if (GroupSessionID == null)
          return null;
        if (_groupMembers == null)
        {
          // The Address1 column is filled with 'Yes' when that client's session in this group has
          // DidNotAttend set, and with an empty string otherwise.
          string s = "SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, ";
          if (Common.DatabaseType == DatabaseType.Access)
          {
            s += "(SELECT TOP 1 Iif(DidNotAttend <> 0, 'Yes', '') AS Attend FROM [Session] WHERE  [Session].EpisodeID = Episode.EpisodeID AND GroupSessionID = @GroupSessionID) AS Address1\r\n          FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID\r\nWHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE GroupSessionID = @GroupSessionID AND SessionID <> @SessionID)";
          }
          else
          {
            // Same query as the Access branch, using CASE in place of Iif and adding
            // READUNCOMMITTED table hints.
            s += "(SELECT TOP 1 CASE WHEN DidNotAttend <> 0 THEN 'Yes' ELSE '' END AS Attend FROM [Session] WITH (READUNCOMMITTED) WHERE [Session].EpisodeID = Episode.EpisodeID AND GroupSessionID = @GroupSessionID) AS Address1\r\n          FROM Episode WITH (READUNCOMMITTED) INNER JOIN Patient ON Episode.PatientID = Patient.PatientID\r\nWHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WITH (READUNCOMMITTED) WHERE GroupSessionID = @GroupSessionID AND SessionID <> @SessionID)";
          }
          DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", GroupSessionID), 
                                  Common.CurrentDataProvider.CreateParameter("@SessionID", SessionID)};
          IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, s, parms);

          _groupMembers = new EpisodeInfoCollection();
          _groupMembers.Fill(reader);
          reader.Close();
          reader.Dispose();
        }
        return _groupMembers;
      }
    }

    /// <summary>
    /// Unlike GroupMembers, this includes every session in the group and returns the real address
    /// and contact columns.
    /// </summary>
    public static EpisodeInfoCollection GetGroupMembers(int groupSessionID)
    { 
      string s = "SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress\r\n        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID\r\n        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE GroupSessionID = @GroupSessionID)";
          
      DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionID) };
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, s, parms);

      EpisodeInfoCollection members = new EpisodeInfoCollection();
      members.Fill(reader);
      reader.Close();
      reader.Dispose();

      return members;
    }

    /// <summary>
    /// A locked session is left in place without any signal. Deletion goes through Delete and Save
    /// so the Delete override runs.
    /// </summary>
    public static void DeleteByID(int sessionID)
    {
      Session s = GetByID(sessionID);

      if (!s.IsLocked)
      {
        s.Delete();
        s.Save();
      }
    }

    /// <summary>
    /// Deletes every other session in the group through DeleteByID, so locked ones are kept.
    /// </summary>
    public void DeleteOthersInGroupSession()
    {
      if (GroupSessionID != null)
      {
        string s = "SELECT SessionID FROM [Session] WHERE GroupSessionID = @GroupSessionID AND SessionID <> @SessionID";
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", GroupSessionID.Value), Common.CurrentDataProvider.CreateParameter("@SessionID", SessionID) };
        DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, s, parms);
        while (reader.Read())
        {
          DeleteByID(reader.GetInt32(0));
        }
        reader.Close();
        reader.Dispose();
      }
    }

    /// <summary>
    /// Deletes only future occurrences of the series, meaning StartDateTime later than now, and
    /// never this session. When deleteGroup is false, only this session's episode is affected.
    /// </summary>
    public void DeleteOtherOccurrences(bool deleteGroup)
    {
      if (RecurrenceID != null)
      {
        string s = "SELECT SessionID FROM [Session] WHERE RecurrenceID = @RecurrenceID AND SessionID <> @SessionID AND StartDateTime > @Now";
        List<DbParameter> parms = new List<DbParameter>();
        parms.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceID", RecurrenceID.Value));
        parms.Add(Common.CurrentDataProvider.CreateParameter("@SessionID", SessionID));
        parms.Add(Common.CurrentDataProvider.CreateParameter("@Now", DateTime.Now));
        if (!deleteGroup)
        {
          s += " AND EpisodeID = @EpisodeID";
          parms.Add(Common.CurrentDataProvider.CreateParameter("@EpisodeID", Session.GetEpisodeID(this.SessionID)));
        }
        DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, s, parms.ToArray());
        while (reader.Read())
        {
          Session lockingSession = null;
          // When this session is held in an Episode's Sessions collection, a match found there is
          // removed from that collection instead. Only IDs not found in memory are deleted
          // directly through DeleteByID.
          if (this.Parent != null && this.Parent.Parent != null)
          {
            Episode lockingEpisode = (Episode)this.Parent.Parent;
            lockingSession = lockingEpisode.Sessions.FirstOrDefault(x => x.SessionID == reader.GetInt32(0));
            if (lockingSession != null)
              lockingEpisode.Sessions.Remove(lockingSession);
          }

          if (lockingSession == null)
            Session.DeleteByID(reader.GetInt32(0));
        }
        reader.Close();
        reader.Dispose();
      }
    }
    #endregion
    #region Children

    public SessionAmendmentCollection SessionAmendments
    {
      get { return _sessionAmendments; }
    }

    public ObjectiveRatingCollection ObjectiveRatings
    {
      // LoadOtherItems runs on every read of this property.
      get
      {
        _objectiveRatings.LoadOtherItems();
        return _objectiveRatings;
      }
    }

    public FieldValueCollection FieldValues
    {
      get { return _fieldValues; }
    }

    public SessionProblemCollection SessionProblems
    {
      get { return _sessionProblems; }
    }

    public SessionModalityCollection SessionModalities
    {
      get { return _sessionModalities; }
    }

    public Team Team
    {
      get { return _team; }
      set
      {
        if (value != _team)
        {
          _team = value;
          PropertyHasChanged("Team");
        }
      }
    }

    #endregion

    /// <summary>
    /// Also counts the children, so a change only to amendments, ratings, problems, field values or
    /// modalities still makes the session dirty.
    /// </summary>
    public override bool IsDirty
    {
      get { return base.IsDirty || _sessionAmendments.IsDirty || _objectiveRatings.IsDirty || _sessionProblems.IsDirty || _fieldValues.IsDirty || _sessionModalities.IsDirty; }
    }

    #region Business Methods

    /// <summary>
    /// Gives the 1-based position among billable sessions of the parent Episode by start time, with
    /// SecondarySort breaking ties. Non-billable sessions get null.
    /// </summary>
    public int? SessionNumber
    {
      get
      {
        if (!_isBillableContact)
          return null;

        int newSessionNumber = 1;
        foreach (Session s in ((Episode)this.Parent.Parent).Sessions)
        {
          if (s.IsBillableContact)
          {
            // For example, with billable sessions at 9:00 and at 10:00 (lower SecondarySort)
            // before this 10:00 session, the count is 1 + 1 + 1 = 3.
            if (_startDateTime > s.StartDateTime || (_startDateTime == s.StartDateTime && SecondarySort > s.SecondarySort))
              newSessionNumber++;
          }
        }
        return newSessionNumber;
      }
    }

    public bool IsLocked
    {
      // Locked only when a lock date exists and the locking setting is not NoLocking.
      get { return LockDate != null && LockingOption != SessionLockingOption.NoLocking; }
    }

    public DateTime SessionDate
    {
      get { return _startDateTime.Date; }
      // Moves the start by whole days and keeps its time of day. Going through StartDateTime moves
      // the end too. A day-3 14:00 start set to day 10 gives a 7-day shift and day 10 14:00.
      set
      {
        TimeSpan difference = value - _startDateTime.Date;
        this.StartDateTime = _startDateTime.AddDays(difference.Days);
      }
    }

    public string Duration
    {
      // Whole minutes, truncated. For example, 9:00 to 10:15 gives "75 min".
      get { return Math.Truncate((_endDateTime - _startDateTime).TotalMinutes) + " min"; }
    }

    public string ProviderName
    {
      get
      {
        if (_provider == null)
          return null;
        return _provider.FullName;
      }
    }

    /// <summary>
    /// New sessions sort after saved ones. A saved ID of 42 gives 42, and a new session with ID -3
    /// gives 1,000,000,003.
    /// </summary>
    public int SecondarySort
    {
      get
      {
        if (IsNew)
          return 1000000000 + Math.Abs(_sessionID);
        else
          return _sessionID;
      }
    }

    /// <summary>
    /// The base save runs first, then the co-provider rows. If Delete left a group ID, LastChanged
    /// is then stamped on the group's remaining rows.
    /// </summary>
    public override void Save()
    {
      base.Save();

      if (_sessionProviders != null)
        _sessionProviders.Save();

      if (_updateGroupId != null)
      {
        string s = "UPDATE [Session] SET LastChanged = @Now WHERE GroupSessionID = @GroupSessionID";
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@Now", DateTime.Now),
                                Common.CurrentDataProvider.CreateParameter("@GroupSessionID", _updateGroupId.Value) };
        Common.CurrentDataProvider.ExecuteCommand(s, parms);

        _updateGroupId = null;
      }
    }

    public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // Stamped before the base insert so the value is written with the row.
      _lastChanged = DateTime.Now;
      base.Insert(parentObject, propertyMap);
      // SessionID is known only after the insert. Field values whose first item has no ObjectID,
      // or one of -1 or less, are then pointed at it.
      if (_fieldValues.Count > 0 && (_fieldValues[0].ObjectID == null || _fieldValues[0].ObjectID.Value <= -1))
        _fieldValues.SetObjectID(_sessionID);

      // Export the event to Outlook when the current provider is the session's provider
      if (Common.AutoExportEvents && this.Provider != null && Common.CurrentProvider != null && this.Provider.ProviderID == Common.CurrentProvider.ProviderID)
        Ixbetor.Common.Common.RunAsync(delegate { OutlookExport(this, true); });

      // Export runs asynchronously and with doSave true, so the link it returns is saved
      // afterwards.
      _changedProviderFrom = null;
    }

    public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // LastChanged moves only when the session's own fields changed, not when only children
      // changed.
      if (base.IsDirty)
        _lastChanged = DateTime.Now;

      // if the session's provider has been added to the _sessionProviders collection, we need to remove it, as the don't display to users properly
      if (this.Provider != null && _sessionProviders != null)
      {
        // Removes any co-provider row that matches the session's own provider and saves the
        // collection at once.
        SessionProvider p = _sessionProviders.FirstOrDefault(sp => sp.ProviderID == this.Provider.ProviderID);
        if (p != null)
        {
          _sessionProviders.Remove(p, true);
          _sessionProviders.Save();
        }
      }

      // When the provider has changed and an event link exists, the link is cleared so the export
      // below creates a fresh event for the new provider.
      if (Common.AutoExportEvents && !string.IsNullOrEmpty(OutlookLinkID) && _changedProviderFrom != null)
      {
        // if the provider changed, and the current user is the provider I need to delete the event from the old provider. If it is the new provider, the export will take care of it, and if it is neither, we just don't need to worry about it.
        if (Common.CurrentProvider.ProviderID == _changedProviderFrom.Value)
          Event.DeleteFromOutlook(_changedProviderFrom.Value, OutlookLinkID);

        OutlookLinkID = null;
      }

      // Outlook Export
      if (Common.AutoExportEvents && this.Provider != null && Common.CurrentProvider != null && this.Provider.ProviderID == Common.CurrentProvider.ProviderID)
        OutlookExport(this, false);

      base.Update(parentObject, propertyMap);
      _changedProviderFrom = null;
    }

    public override void Delete(BaseBusinessObject parentObject, PropertyMap propertyMap)
    {
      // After the base delete, calendar cleanup returns the group ID only if other sessions still
      // use it; Save then uses that to stamp those rows.
      base.Delete(parentObject, propertyMap);
      _updateGroupId = CheckAndDeleteFromOutlook(GroupSessionID, Provider, OutlookLinkID);
    }

    /// <summary>
    /// Calendar events are removed only when the session has no group, or when its group no longer
    /// has any rows. In that case the provider's event and every co-provider's linked event are
    /// deleted.
    /// </summary>
    public static int? CheckAndDeleteFromOutlook(int? groupSessionID, Provider provider, string outlookLinkID)
    {
      // Delete from Outlook
      if (groupSessionID == null || !GroupExists(groupSessionID.Value))
      {
        if (provider != null)
          Event.DeleteFromOutlook(provider.ProviderID, outlookLinkID);

        if (groupSessionID != null)
        {
          string sl1 = "SELECT ProviderID, OutlookLinkID FROM SessionProvider WHERE OutlookLinkID Is Not Null AND GroupSessionID = @GroupSessionID";
          DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", groupSessionID.Value) };
          DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sl1, parms);
          while (reader.Read())
          {
            Event.DeleteFromOutlook(reader.GetInt32(0), reader.GetString(1));
          }
          reader.Close();
          reader.Dispose();
        }
      }

      // For example, when group 12 still has rows, nothing is deleted and 12 is returned. Once its
      // last row is gone, the events are deleted and null is returned.
      if (groupSessionID != null && GroupExists(groupSessionID.Value))
        return groupSessionID;
      else
        return null;
    }

    public static bool GroupExists(int groupSessionID)
    {
      string s;
      if (Common.DatabaseType == DatabaseType.Access)
        s = "SELECT Count(*) FROM [Session] WHERE GroupSessionID = " + groupSessionID.ToString();
      else
        s = "SELECT Count(*) FROM Session WITH (READUNCOMMITTED) WHERE GroupSessionID = " + groupSessionID.ToString();

      object result = Common.CurrentDataProvider.ExecuteScalar(s);
      return ((int)result) > 0;
    }

    /// <summary>
    /// Any exception is written to the log and not rethrown, so a failed export does not stop
    /// Insert or Update.
    /// </summary>
    private void OutlookExport(Session session, bool doSave)
    {
      try
      {
        Event e = Event.GetBySession(session);
        e.ExportToOutlook(false);

        session.OutlookLinkID = e.OutlookLinkID;

        if (doSave)
          session.Save();
      }
      catch (Exception ex)
      {
        DatabaseConnect.TS5Application.Log.WriteEntry(ex.Message + "\r\n" + ex.StackTrace);
      }
    }
    #endregion
    #region Factory Methods

    /// <summary>
    /// Rules are checked at once so a new object starts with its rule state. Field values are
    /// loaded with a null object ID, and CountAsAuthorized takes the configured default.
    /// </summary>
    public static Session CreateNew()
    {
      Session s = new Session();
      s.ValidationRules.CheckRules();

      s.SetFieldValues(FieldValue.GetByObject(null, CategoryClass.Session));
      s.CountAsAuthorized = Common.DefaultSessionsAsAuthorized;

      return s;
    }

    /// <summary>
    /// Reloads the field values for the current SessionID.
    /// </summary>
    public void SetFieldValues()
    {
      this.SetFieldValues(FieldValue.GetByObject(_sessionID, CategoryClass.Session));
    }

    internal void SetFieldValues(FieldValueCollection fieldValues)
    {
      _fieldValues = fieldValues;
    }

    /// <summary>
    /// Reuses a session on the destination episode with the same start, matched by group ID for
    /// group sessions, or builds a new one. An existing match only gets its notes overwritten.
    /// </summary>
    public void CopySession(EpisodeInfo destinationEpisode)
    {
      int? groupSessionID = null;

      if (this.IsGroupSession)
        groupSessionID = this.GroupSessionID;

      SessionEdit sourceSession = SessionEdit.GetByDate(destinationEpisode, this._startDateTime, groupSessionID);

      if (sourceSession == null)
      {
        sourceSession = new SessionEdit();
        sourceSession.Episode = destinationEpisode;
        sourceSession.Provider = this._provider;
        sourceSession.StartDateTime = this._startDateTime;
        sourceSession.EndDateTime = this._endDateTime;
        sourceSession.ProgressRating = this._progressRating;
        sourceSession.PsychotherapyNotes = this._psychotherapyNotes;
        sourceSession.IsBillableContact = true;
      }
      else
      {
        sourceSession.PsychotherapyNotes = this._psychotherapyNotes;
      }

      PlanProblemCollection destinationPlansList = PlanProblem.GetPlanProblemList(destinationEpisode.EpisodeID);

      // now add the session notes for any plan problem that exists in both.
      foreach (SessionProblem item in _sessionProblems)
      {
        bool match = false;
        foreach (PlanProblem pp in destinationPlansList)
        {
          // A problem is copied only when the destination plan has the same GroupID and
          // ProblemNumber and that plan problem's type is not Other.
          if (pp.GroupID == item.GroupID && pp.ProblemNumber == item.ProblemNumber && pp.ProblemType != ProblemType.Other)
          {
            match = true;
            break;
          }
        }

        if (match)
        {
          SessionProblem foundLocation = null;

          foreach (SessionProblem dest in sourceSession.SessionProblems)
          {
            if (dest.GroupID == item.GroupID && dest.ProblemNumber == item.ProblemNumber)
            {
              foundLocation = dest;
              break;
            }
          }

          if (foundLocation == null)
          {
            foundLocation = new SessionProblem();
            foundLocation.GroupID = item.GroupID;
            foundLocation.ProblemNumber = item.ProblemNumber;
            foundLocation.ProblemDescription = item.ProblemDescription;

            sourceSession.SessionProblems.Add(foundLocation);
          }
          // Presentation and intervention notes are added to any already present, not used to
          // replace them.
          foreach (SessionPresentationNote spn in item.SessionPresentationNotes)
          {
            SessionPresentationNote newSpn = new SessionPresentationNote();
            newSpn.Description = spn.Description;
            foundLocation.SessionPresentationNotes.Add(newSpn);
          }
          foreach (SessionInterventionNote sin in item.SessionInterventionNotes)
          {
            SessionInterventionNote newSin = new SessionInterventionNote();
            newSin.Description = sin.Description;
            foundLocation.SessionInterventionNotes.Add(newSin);
          }
        }
      }

      // The target must be saved before CopyModalitiesTo, which reloads it by ID. An access-log
      // entry then records the copy on the destination episode.
      sourceSession.Save();
      CopyModalitiesTo(sourceSession.SessionID);

      AccessLog log = new AccessLog();
      log.EpisodeID = destinationEpisode.EpisodeID;
      log.WhenAccessed = DateTime.Now;
      Provider currentProvider = Common.CurrentProvider;
      if (currentProvider == null)
        log.Provider = "Administrator";
      else
        log.Provider = currentProvider.FullName;
      log.Comment = "Copied a session from " + this.EpisodeName;
      log.Save();
    }

    /// <summary>
    /// Adds the source's modality and CPT pairs to this session's modalities without clearing the
    /// existing ones.
    /// </summary>
    public void CopyModalities(Session source)
    {
      foreach (SessionModality sm in source.SessionModalities)
      {
        SessionModality thisMod = SessionModalities.AddNew();
        thisMod.Modality = sm.Modality;
        thisMod.CPTCode = sm.CPTCode;
      }
    }

    /// <summary>
    /// Loads the target fresh by ID, adds this session's modalities to it, and saves it.
    /// </summary>
    public void CopyModalitiesTo(int sessionID)
    {
      Session destination = Session.GetByID(sessionID);
      foreach (SessionModality sm in this.SessionModalities)
      {
        SessionModality thisMod = destination.SessionModalities.AddNew();
        thisMod.Modality = sm.Modality;
        thisMod.CPTCode = sm.CPTCode;
      }
      destination.Save();
    }

    /// <summary>
    /// The checks run in order: no provider is denied, and a false LimitAccess setting allows
    /// everyone. Otherwise access is allowed for the session's provider, the episode's provider or
    /// a team member.
    /// </summary>
    public bool ProviderCanSeeDetails(Provider provider)
    {
      if (provider == null)
        return false;

      if (LimitAccess == false)
        return true;

      if (this._provider != null && provider.ProviderID == this._provider.ProviderID)
        return true;

      if (((Episode)this.Parent.Parent).Provider != null && ((Episode)this.Parent.Parent).Provider.ProviderID == provider.ProviderID)
        return true;

      if (this._team != null)
      {
        if (this._team.ProviderIsMember(provider))
          return true;
      }

      return false;
    }

    /// <summary>
    /// With locking off, any provider may edit. With locking on, any lock date blocks everyone;
    /// otherwise only the session's provider may edit.
    /// </summary>
    public bool ProviderCanEditNotes(Provider provider)
    {
      if (provider == null)
        return false;

      if (LockingOption == SessionLockingOption.NoLocking)
        return true;

      if (_lockDate != null)
        return false;

      if (this._provider.ProviderID == provider.ProviderID)
        return true;

      return false;
    }
    /// <summary>
    /// Team members may always open the session. Co-providers of a group are let past both checks
    /// that follow.
    /// </summary>
    public bool CanOpen
    {
      get
      {
        if (this.Team != null)
        {
          if (this.Team.ProviderIsMember(Common.CurrentProvider))
            return true;
        }

        bool coTreatingGroupSession = false;

        if (SessionProviders != null)
          coTreatingGroupSession = SessionProviders.Any(p => p.ProviderID == Common.CurrentProvider.ProviderID);

        if (IsGroupSession)
        {
          // For a group session, Advanced or Basic users who are neither the session's provider
          // nor a co-provider are denied.
          if (this.Provider.ProviderID != Common.CurrentProvider.ProviderID && (Common.CurrentProviderSecurityLevel == SecurityLevel.Advanced || Common.CurrentProviderSecurityLevel == SecurityLevel.Basic) && coTreatingGroupSession == false)
            return false;
        }
        else
        {
          // For other sessions, access follows whether the current provider can view the session's
          // episode.
          int? episodeID = Session.GetEpisodeID(SessionID);
          if (Common.CurrentProvider != null && episodeID != null)
          {
            if (!Common.CurrentProvider.CanViewEpisode(episodeID.Value) && coTreatingGroupSession == false)
              return false;
          }
        }

        return true;
      }
    }

    private bool LimitAccess
    {
      get
      {
        // Read once per instance and cached, with a default of true when the setting is missing.
        if (_limitAccess == null)
        {
          Setting s = new Setting("Setting");
          _limitAccess = s.GetValue<bool>("HIPAA", "Limit Progress Note Access", true);
        }
        return _limitAccess.Value;
      }
    }

    /// <summary>
    /// Read on every access, with a default of 1. A value of 0 gives NoLocking, 1 gives
    /// LockWhenLeavingNote, and any other value gives LockWhenLeavingEpisode.
    /// </summary>
    public static SessionLockingOption LockingOption
    {
      get
      {
        Setting s = new Setting("Setting");
        int value = s.GetValue<int>("HIPAA", "Note Locking Option", 1);
        if (value == 0)
          return SessionLockingOption.NoLocking;
        else if (value == 1)
          return SessionLockingOption.LockWhenLeavingNote;
        else
          return SessionLockingOption.LockWhenLeavingEpisode;
      }
    }


    #endregion

    protected override void AddBusinessRules()
    {
      ValidationRules.AddRule(StartBeforeEnd, "StartDateTime");
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Modality", 200));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CPTCode", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ExternalID", 255));
    }

    /// <summary>
    /// Equal start and end times pass; only a start later than the end fails.
    /// </summary>
    private bool StartBeforeEnd(object target, RuleArgs e)
    {
      if (this._startDateTime > this._endDateTime)
      {
        e.Description = "The Start Time cannot be after the End Time.";
        return false;
      }
      else
        return true;
    }

    /// <summary>
    /// Deletes every row in the series, this one included, with direct SQL. The Delete override and
    /// its calendar cleanup do not run here.
    /// </summary>
    public void DeleteAllOccurrences()
    {
      if (RecurrenceID != null)
      {
        DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@RecurrenceID", RecurrenceID.Value) };
        string s = "DELETE FROM [Session] WHERE RecurrenceID = @RecurrenceID";
        Common.CurrentDataProvider.ExecuteCommand(s, parms);
      }
    }

    public static int? GetEpisodeID(int sessionID)
    {
        string s;
        if (Common.DatabaseType == DatabaseType.Access)
          s = "SELECT EpisodeID FROM [Session] WHERE SessionID = " + Convert.ToString(sessionID);
        else
          s = "SELECT EpisodeID FROM [Session] WITH (READUNCOMMITTED) WHERE SessionID = " + Convert.ToString(sessionID);

      object id = Common.CurrentDataProvider.ExecuteScalar(s);

      // Returns null when no row matches or the column is null.
      if (id == null || id == DBNull.Value)
        return null;

      return (int)(id);
    }

    public static int GetSessionID(int episodeID, int groupSessionID)
    {
      string s = "SELECT SessionID FROM [Session] WHERE EpisodeID = " + Convert.ToString(episodeID) + " AND GroupSessionID = " + Convert.ToString(groupSessionID);
      return (int)Common.CurrentDataProvider.ExecuteScalar(s);
    }

    /// <summary>
    /// Runs a batch of result sets that FillAll reads. The provider and team are loaded first, then
    /// the session, its children and, for both database types, the modalities.
    /// </summary>
    public static Session GetByID(int sessionID)
    {
      // Fetch the Parent. Otherwise, it will ask when it is saved
      DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@SessionID", sessionID) };

      string procName;
      if (Common.DatabaseType == DatabaseType.Access)
      {
        procName = "SELECT * FROM Provider WHERE ProviderID IN (SELECT ProviderID FROM [Session] WHERE SessionID = @SessionID);\r\n        SELECT * FROM Team WHERE TeamID IN (SELECT TeamID FROM [Session] WHERE SessionID = @SessionID);\r\n        SELECT * FROM [Session] WHERE SessionID = @SessionID;\r\n        SELECT * FROM ObjectiveRating WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionAmendment WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionProblem WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionPresentationNote WHERE SessionProblemID IN (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = @SessionID);\r\n        SELECT * FROM SessionInterventionNote WHERE SessionProblemID IN (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = @SessionID);";
      }
      else
      {
        procName = "SELECT * FROM Provider WHERE ProviderID IN (SELECT ProviderID FROM [Session] WITH (READUNCOMMITTED) WHERE SessionID = @SessionID);\r\n        SELECT * FROM Team WHERE TeamID IN (SELECT TeamID FROM [Session] WITH (READUNCOMMITTED) WHERE SessionID = @SessionID);\r\n        SELECT * FROM [Session] WITH (READUNCOMMITTED) WHERE SessionID = @SessionID;\r\n        SELECT * FROM ObjectiveRating WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionAmendment WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionProblem WHERE SessionID = @SessionID;\r\n        SELECT * FROM SessionPresentationNote WHERE SessionProblemID IN (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = @SessionID);\r\n        SELECT * FROM SessionInterventionNote WHERE SessionProblemID IN (SELECT SessionProblemID FROM SessionProblem WHERE SessionID = @SessionID);";
      }
      procName = procName + "SELECT * FROM SessionModality WHERE SessionID = @SessionID;";
      
      DataSet packet = Common.CurrentDataProvider.ExecuteDataSet(procName, parms);
      Session rec = new Session();
      rec.FillAll(packet);
      return rec;
    }

    public static SessionCollection GetByEpisodeID(int episodeID)
    {
      string procName =  "SELECT * FROM [Session] WHERE EpisodeID = @EpisodeID";

      DbParameter[] parms = { Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID) };
      DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, procName, parms);

      SessionCollection sc = new SessionCollection();
      sc.Fill(reader);
      reader.Close();
      return sc;
    }

    /// <summary>
    /// Each session keeps its own date and takes the new time of day. The EndDateTime setter then
    /// snaps the end to the start's date with seconds set to zero. A day-12 9:00–10:00 session
    /// moved to 14:30–15:15 becomes day 12 14:30–15:15.
    /// </summary>
    public static void UpdateRecurringSessionTimes(int? sessionID, int recurrenceID, DateTime start, DateTime end, bool forGroup)
    {
      SessionCollection sessions = GetOthersInRecurrence(recurrenceID, sessionID, forGroup);
      foreach (Session s in sessions)
      {
        s.StartDateTime = new DateTime(s.StartDateTime.Year, s.StartDateTime.Month, s.StartDateTime.Day, start.Hour, start.Minute, start.Second);
        s.EndDateTime = new DateTime(s.EndDateTime.Year, s.EndDateTime.Month, s.EndDateTime.Day, end.Hour, end.Minute, end.Second);
        s.LastChanged = DateTime.Now;
        // Each session is saved one by one, so the Update override and calendar export run for
        // each.
        s.Save();
      }
    }

    public static SessionCollection GetOthersInRecurrence(int recurrenceID, int? excludeSessionId, bool forGroup)
    {
      SessionCollection sessions = new SessionCollection();

      List<DbParameter> parms = new List<DbParameter>();
      parms.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceID", recurrenceID));
      

      // All Provider and Team rows are loaded with the sessions so that FillAll can resolve their
      // references.
      string s = "SELECT * FROM Provider; SELECT * FROM Team;\r\nSELECT * FROM [Session] WHERE RecurrenceID = @RecurrenceID";

      if (excludeSessionId != null)
      {
        parms.Add(Common.CurrentDataProvider.CreateParameter("@SessionID", excludeSessionId));
        s += " AND SessionID <> @SessionID";
      }

      // The search is limited to the excluded session's episode only when forGroup is false and an
      // excluded session is given; otherwise the whole series is returned.
      if (!forGroup && excludeSessionId != null)
      {
        int? episodeID = Session.GetEpisodeID(excludeSessionId.Value);
        s += " AND EpisodeID = @EpisodeID";
        parms.Add(Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID));
      }
      DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(s, parms.ToArray());

      sessions.FillAll(ds);
      return sessions;
    }
  }
}
