/*
 * Represents one calendar entry that is either a therapy session (a row in [Session], or a
 * SessionProvider row for an extra provider of a group session) or a plain appointment (a row in
 * Appointment), told apart by a one-letter type code. Property setters report changes through
 * PropertyHasChanged, and the Insert, Update and Delete overrides build type-specific SQL against
 * Common.CurrentDataProvider. Before writing, they push the entry to the linked external calendar
 * item through ExportToOutlook, or queue a DeletedEvent when another provider's copy must be
 * removed later; UpdateEventsToOutlook drains that queue for the current provider. GetByDateRange
 * loads providers, episodes, sessions and appointments for a period into an EventCollection, and
 * GetNextXEvents feeds those results into a DevExpress scheduler storage to list upcoming items.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using FENRERA.Data.BusinessObjects;
using FENRERA.Security;
using FENRERA.Data.BusinessObjects.Mapping;
using Ixbetor.Common.BLL;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// This is the <see cref="Ixbetor.TheraScribe.BLL.Event"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is responsible for data retrieval/storage methods.
    /// </remarks>
    [Serializable()]
    public class Event : BusinessObject<Event>
    {
        #region Publicly settable properties and constructor

        /// <summary>
        /// Gets the value of the primary key for this instance of the class.
        /// </summary>
        public int EventID
        {
            // Read-only to callers; within this class only Insert (from the new identity value)
            // and GetBySession assign the backing field.
            get { return _eventID; }
        }
        /// <summary>
        /// Holds a SessionID or an AppointmentID depending on EventType, so the same number can
        /// name two different rows; UniqueID adds a letter prefix to tell them apart.
        /// </summary>
        private int _eventID;
        /// <summary>
        /// Gets or sets the value for the Provider of this <see cref="Event"/> object.
        /// </summary>
        public Provider Provider
        {
            get
            { 
                return _provider; 
            }
            set
            {
                // The reference comparison means assigning an equal but separate Provider instance
                // still counts as a change.
                if (value != _provider)
                {
                    // Keeps only the first provider ever replaced: after A to B to C,
                    // _changedProviderFrom still holds A's ID, which Update uses to remove A's
                    // calendar copy. The ProviderID setter writes _provider directly, so changes
                    // made through it are not recorded here.
                    if (_provider != null && !_changedProviderFrom.HasValue)
                        _changedProviderFrom = _provider.ProviderID;
                    _provider = value; 
                    PropertyHasChanged("Provider"); 
                }
            }
        }
        private Provider _provider;
        /// <summary>
        /// Gets or sets the value for the Episode of this <see cref="Event"/> object.
        /// </summary>
        public EpisodeInfo Episode
        {
            get
            {
                // Loads lazily and only for sessions; appointments have no episode, so they return
                // null unless one was assigned. Once loaded, the value stays cached in
                // _episodeInfo.
                if (_episodeInfo == null && EventType == BLL.EventType.Session)
                    _episodeInfo = EpisodeInfo.GetBySessionID(EventID);
                return _episodeInfo;
            }
            set
            {
                if (value != _episodeInfo)
                {
                    _episodeInfo = value;
                    // Subject is announced as well because a session's subject text is built from
                    // the episode's names.
                    PropertyHasChanged("Subject");
                    PropertyHasChanged("Episode");
                }
            }
        }
        private EpisodeInfo _episodeInfo;
        /// <summary>
        /// Gets or sets the value for the EventType of this <see cref="Event"/> object.
        /// </summary>
        public EventType EventType
        {
            get
            {
                // Only the exact code "S" reads as Session; "A", null (a new object whose type was
                // never set) and any other value all read as Appointment.
                if (_eventType == "S") return BLL.EventType.Session;
                else return BLL.EventType.Appointment;
            }
            set
            {
                // Every value other than Session is stored as "A".
                if (value == BLL.EventType.Session) _eventType = "S";
                else _eventType = "A";
            }
        }
        /// <summary>
        /// One-letter code matching the 'S' AS EventType and 'A' AS EventType columns produced by
        /// GetByDateRange.
        /// </summary>
        private string _eventType;
        /// <summary>
        /// Gets or sets the value for the Start of this <see cref="Event"/> object.
        /// </summary>
        public DateTime Start
        {
            get { return _start; }
            set
            {
                if (value != _start)
                {
                    _start = value;
                    PropertyHasChanged("Start");
                }
            }
        }
        private DateTime _start;
        /// <summary>
        /// Gets or sets the value for the End of this <see cref="Event"/> object.
        /// </summary>
        public DateTime End
        {
            get { return _end; }
            set
            {
                if (value != _end)
                {
                    _end = value;
                    PropertyHasChanged("End");
                }
            }
        }
        private DateTime _end;
        /// <summary>
        /// Gets or sets the value for the IsAllDayEvent of this <see cref="Event"/> object.
        /// </summary>
        public bool IsAllDayEvent
        {
            get { return _isAllDayEvent; }
            set
            {
                if (value != _isAllDayEvent)
                {
                    _isAllDayEvent = value;
                    PropertyHasChanged("IsAllDayEvent");
                }
            }
        }
        private bool _isAllDayEvent;
        public bool IsGroupSession
        {
            // _groupSessionMembers comes from the GroupSessionMembers count column in
            // GetByDateRange. It is null for sessions with no group, and a group holding a single
            // session also counts as not a group: 1 gives false, 3 gives true.
            get { return _groupSessionMembers.HasValue && _groupSessionMembers > 1; }
        }
        public EpisodeInfoCollection GroupMembers
        {
            get
            {
                // Only sessions that belong to a group have other members; all other events return
                // null without querying.
                if (EventType == BLL.EventType.Appointment || GroupSessionID == null)
                    return null;
                if (_groupMembers == null)
                {
                    string cmd;
                    // The two statements differ only in the WITH (READUNCOMMITTED) table hint,
                    // which is SQL Server syntax and so is left out for Access. SessionID <>
                    // @SessionID drops this event's own session, so the list holds only the other
                    // members' episodes.
                    if (Common.DatabaseType == DatabaseType.Access)
                        cmd = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE GroupSessionID = @GroupSessionID AND SessionID <> @SessionID)";
                    else
                        cmd = @"SELECT EpisodeID, Patient.PatientID, IDNumber, FirstName, LastName, TreatmentStartDate, Address1, Address2, City, State, Zip, HomePhone, WorkPhone, EmailAddress
        FROM Episode WITH (READUNCOMMITTED) INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE GroupSessionID = @GroupSessionID AND SessionID <> @SessionID)";
                    DbParameter[] parms = new DbParameter[] { Common.CurrentDataProvider.CreateParameter("@GroupSessionID", this.GroupSessionID), Common.CurrentDataProvider.CreateParameter("@SessionID", this.EventID) };
                    IDataReader groupMembers = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmd, parms);
                    // Built once and cached in _groupMembers; later reads reuse the list even if
                    // group membership changes in the database.
                    _groupMembers = new EpisodeInfoCollection();
                    _groupMembers.Fill(groupMembers);
                    // The reader is closed only after Fill has consumed every row.
                    groupMembers.Close();
                }
                return _groupMembers;
            }
        }
        /// <summary>
        /// Excluded from serialization and from column mapping; after deserialization the field is
        /// null, so the next GroupMembers read queries again.
        /// </summary>
        [NonSerialized]
        [Column(false)]
        private EpisodeInfoCollection _groupMembers;
        /// <summary>
        /// Gets or sets the value for the Subject of this <see cref="Event"/> object.
        /// </summary>
        public string Subject
        {
            get
            {
                // Session subjects are generated rather than stored, and are computed once and
                // cached in _calendarDisplayText. A group gives "Group Session"; an episode the
                // current user may open gives "Session with <FirstName> <LastName>"; anything else
                // gives "Session", so patient names appear only when CanOpen is true.
                if (EventType == BLL.EventType.Session)
                {
                    if (_calendarDisplayText == null)
                        if (IsGroupSession)
                            _calendarDisplayText = "Group Session";
                        else if (Episode != null && CanOpen)
                            _calendarDisplayText = "Session with " + Episode.FirstName + " " + Episode.LastName;
                        else
                            _calendarDisplayText = "Session";
                    // Because the text is cached, later changes to Episode or group membership do
                    // not alter a subject that has already been read.
                    return _calendarDisplayText;
                }
                else
                    return _subject;
            }
            set
            {
                // Writes are ignored for sessions, since their subject is derived; only
                // appointments store a subject.
                if (EventType == BLL.EventType.Appointment && value != _subject)
                {
                    _subject = value;
                    PropertyHasChanged("Subject");
                }
            }
        }
        private string _subject;
        /// <summary>
        /// Gets or sets the value for the Note of this <see cref="Event"/> object.
        /// </summary>
        public string Note
        {
            get { return _note; }
            set
            {
                if (value != _note)
                {
                    _note = value;
                    PropertyHasChanged("Note");
                }
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _note = "";
        public int ProviderID
        {
            get
            {
                // -1 stands for "no provider" and is what Insert or Update would send as
                // @ProviderID if no provider is set.
                if (_provider == null) return -1;
                else return _provider.ProviderID;
            }
            set
            {
                // Looks the provider up by ID and assigns the field directly, bypassing the
                // Provider setter, so no change notification is raised and _changedProviderFrom is
                // not recorded.
                _provider = Provider.GetByID(value);
            }
        }
        /// <summary>
        /// Gets or sets the value for the IsBillableContact of this <see cref="Event"/> object.
        /// </summary>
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
        private bool _isBillableContact;
        /// <summary>
        /// Gets or sets the value for the Modality of this <see cref="Event"/> object.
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
                }
            }
        }
        private string _modality;
        /// <summary>
        /// Gets or sets the value for the CPTCode of this <see cref="Event"/> object.
        /// </summary>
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
        private string _cPTCode;
        /// <summary>
        /// Gets or sets the value for the Recurrence of this <see cref="Event"/> object.
        /// </summary>
        public string RecurrenceXML
        {
            get { return _recurrence; }
            set
            {
                // A null value is normalized to an empty string, so the stored recurrence text is
                // never null. Unlike the other setters, this one always raises a change
                // notification, even when the value is the same.
                if (value == null) _recurrence = "";
                else _recurrence = value;
                PropertyHasChanged("RecurrenceXML");
            }
        }
        private string _recurrence = "";
        /// <summary>
        /// Gets or sets the value for the RecurrenceType of this <see cref="Event"/> object.
        /// </summary>
        public int? RecurrenceType
        {
            get { return _recurrenceType; }
            set
            {
                if (value != _recurrenceType)
                {
                    _recurrenceType = value;
                    PropertyHasChanged("RecurrenceType");
                }
            }
        }
        private int? _recurrenceType;
        /// <summary>
        /// Start times for extra occurrences, filled in by the caller. Save turns each start that
        /// differs from Start into a separate session, then resets the list to null. Column(false)
        /// keeps it out of column mapping.
        /// </summary>
        [Column(false)]
        public List<DateTime> Recurrences;
        /// <summary>
        /// Gets or sets the value for the RecurrenceID of this <see cref="Event"/> object.
        /// </summary>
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
        private int? _recurrenceID;
        /// <summary>
        /// Gets or sets the value for the GroupSessionID of this <see cref="Event"/> object.
        /// </summary>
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
        private int? _groupSessionID;
        /// <summary>
        /// Gets or sets the value for the IsOtherProvider of this <see cref="Event"/> object.
        /// </summary>
        public bool IsOtherProvider
        {
            // Nonzero for rows produced by the SessionProvider half of GetByDateRange (1 AS
            // IsOtherProvider), meaning the provider is an extra provider on someone else's group
            // session; Update then touches only SessionProvider.
            get { return _isOtherProvider != 0; }
            set { _isOtherProvider = 1; }
        }
        private int _isOtherProvider;
        public int StatusID
        {
            // Constant value supplied to the scheduler's Status mapping in GetNextXEvents.
            get { return 2; }
        }
        /// <summary>
        /// Identifier of the linked external calendar item; it is passed to
        /// OutlookAppointment.FindAppointmentByID and queued in DeletedEvent when that item must be
        /// removed.
        /// </summary>
        private string _outlookLinkID;
        public string OutlookLinkID
        {
            get { return _outlookLinkID; }
            set
            {
                if (value != _outlookLinkID)
                {
                    // Set before the new value is stored, so any real change, including Update
                    // clearing the link to null, raises the internal flag.
                    _outlookIDChanged = true;
                    _outlookLinkID = value;
                    PropertyHasChanged("OutlookLinkID");
                }
            }
        }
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
        private int? _teamID;
        /// <summary>
        /// Holds the CanOpen count column from GetByDateRange; it stays null for events built any
        /// other way, which CanOpen treats as allowed.
        /// </summary>
        private int? _canOpen;
        /// <summary>
        /// Number of sessions sharing this GroupSessionID, loaded by GetByDateRange; it is null
        /// when the session has no group.
        /// </summary>
        private int? _groupSessionMembers;
        /// <summary>
        /// When true, Insert and Update skip the automatic calendar export; it is internal so other
        /// classes in this assembly can mark objects as coming from a sync.
        /// </summary>
        [Column(false)]
        internal bool _fromSync;
        public int LabelCode
        {
            get
            {
                // Constant label values read through the scheduler's Label mapping in
                // GetNextXEvents; one value is used for appointments and another for sessions.
                if (EventType == BLL.EventType.Appointment) return 6;
                else return 1;
            }
        }
        public string UniqueID
        {
            get
            {
                // With _eventID 42 this gives "A42" for an appointment and "S42" for a session,
                // which keeps the key unique across both tables.
                if (EventType == BLL.EventType.Appointment) return "A" + _eventID;
                else return "S" + _eventID;
            }
        }
        /// <summary>
        /// Cache for the generated session subject, kept out of column mapping.
        /// </summary>
        [Column(false)]
        private string _calendarDisplayText;
        /// <summary>
        /// Original ProviderID captured by the Provider setter; Update uses it to delete or queue
        /// deletion of the old provider's calendar copy.
        /// </summary>
        [Column(false)]
        private int? _changedProviderFrom;
        public bool CanOpen
        {
            get
            {
                // Administrator and Maintenance users can always open. An event not loaded through
                // GetByDateRange (null count) is also open; otherwise the access subquery count
                // must be positive, so 0 gives false and 1 gives true.
                if (Common.CurrentProvider.SecurityLevel == SecurityLevel.Administrator || Common.CurrentProvider.SecurityLevel == SecurityLevel.Maintenance) return true;
                if (!_canOpen.HasValue) return true;
                return _canOpen > 0;
            }
        }
        #endregion

        #region Events

        internal bool _outlookIDChanged;
        /// <summary>
        /// Wraps this event in a one-item EventCollection so the collection's export logic is
        /// reused; Insert and Update call it with saveData set to false.
        /// </summary>
        public void ExportToOutlook(bool saveData)
        {
            EventCollection events = new EventCollection();
            events.Add(this);
            events.ExportToOutlook(saveData);
        }

        public static void UpdateEventsToOutlook(bool changedOnly)
        {
            // Does nothing unless automatic export is turned on.
            if (Common.AutoExportEvents)
            {
                // The export window runs from a setting-dependent point in the past to one year
                // ahead. For example, Past2Weeks gives today minus 14 days through today plus one
                // year, and any other setting starts today.
                DateTime endDate = DateTime.Today.AddYears(1);
                DateTime startDate;
                Common.IncludeEventsForExport exports = Common.OutlookEventsForExport;
                if (exports == Common.IncludeEventsForExport.Past2Weeks)
                    startDate = DateTime.Today.AddDays(-14);
                else if (exports == Common.IncludeEventsForExport.PastOneMonth)
                    startDate = DateTime.Today.AddMonths(-1);
                else if (exports == Common.IncludeEventsForExport.PastThreeMonths)
                    startDate = DateTime.Today.AddMonths(-3);
                else if (exports == Common.IncludeEventsForExport.PastSixMonths)
                    startDate = DateTime.Today.AddMonths(-6);
                else 
                    startDate = DateTime.Today;
                string query = null;
                // When only changes are wanted and an earlier check exists, a LastChanged filter
                // is appended as raw SQL. SQL Server gets a quoted string and Access gets a #...#
                // date literal. ToShortDateString keeps only the date, so everything changed on
                // that day is selected again. Without an earlier check, query stays null and the
                // whole window is exported.
                if (changedOnly)
                {
                    if (Common.LastOutlookChangeCheck.HasValue)
                        if (Common.DatabaseType == DatabaseType.SqlServer)
                            query = " AND LastChanged >= '" + Common.LastOutlookChangeCheck.Value.ToShortDateString() + "'";
                        else
                            query = " AND LastChanged >= #" + Common.LastOutlookChangeCheck.Value.ToShortDateString() + "#";
                }
                // The new check time is stored before the query runs, so the next changed-only run
                // starts its filter from this moment.
                Common.LastOutlookChangeCheck = DateTime.Now;

                // The private overload appends query to the WHERE clauses for both sessions and
                // appointments.
                EventCollection events = GetByDateRange(startDate, endDate, Common.CurrentProvider, query);
                events.ExportToOutlook(true);
                // DeletedEvent entries for the current provider record calendar items that could
                // not be removed when their event was deleted or moved to another provider.
                DeletedEventCollection deleted = DeletedEvent.GetByProvider(Common.CurrentProvider);
                // Iterates backward so removing entry i does not shift entries not yet visited. An
                // entry is dropped only when the lookup and delete run without an exception;
                // failed entries stay queued for the next run.
                for (int i = deleted.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        OutlookAppointment appt = OutlookAppointment.FindAppointmentByID(deleted[i].OutlookLinkID);
                        if (appt != null) appt.Delete();
                        deleted.Remove(deleted[i]);
                    }
                    catch
                    {
                    }
                }
                // Persists the removals so processed entries are not handled again.
                deleted.Save();
            }
        }
        #endregion

        #region Factory Methods

        public override void Save()
        {
            // The first save must come before the loop: RecurrenceID falls back to EventID, and
            // CreateOccurence copies it into every new session.
            base.Save();

            // CHECK FOR OCCURENCES... IF OCCURENCES EXIST, CREATE AS SEPARATE EVENTS
            if (Recurrences != null)
            {
                if (RecurrenceID == null)
                    RecurrenceID = EventID;
                // Starts equal to this event's Start are skipped so the original is not
                // duplicated. For example, Start Mon 9:00 with Recurrences {Mon 9:00, Tue 9:00,
                // Wed 9:00} creates two new sessions.
                foreach (DateTime start in Recurrences)
                {
                    if (start != Start)
                        CreateOccurence(start);
                }
                // Clearing the list stops a later Save from creating the occurrences again; the
                // second base.Save stores the RecurrenceID that may have just been assigned.
                Recurrences = null;
                base.Save();
            }
        }

        private void CreateOccurence(DateTime startDate)
        {
            // The occurrence keeps the same length: Start 9:00 and End 9:50 give 50 minutes, so an
            // occurrence at Tue 9:00 ends at Tue 9:50.
            TimeSpan timespan = End - Start;
            Event evt = new Event();
            evt.CPTCode = this.CPTCode;
            evt.Modality = this.Modality;
            evt.Episode = this.Episode;
            // Every occurrence is created as a billable session, whatever this event's own type or
            // billing flag is.
            evt.EventType = BLL.EventType.Session;
            evt.IsBillableContact = true;
            evt.ProviderID = ProviderID;
            evt.Start = startDate;
            evt.End = startDate.AddMinutes(timespan.TotalMinutes);
            evt.RecurrenceID = RecurrenceID;
            evt.Modality = Modality;
            evt.CPTCode = CPTCode;
            // Each occurrence is saved immediately and then recorded in AddedOccurences.
            evt.Save();
            AddedOccurences.Add(evt);
        }

        /// <summary>
        /// Collects the occurrence objects created by Save so callers can reach them; nothing in
        /// this class clears it.
        /// </summary>
        public List<Event> AddedOccurences = new List<Event>();

        /// <summary>
        /// Saves the current property values to the database.
        /// </summary>
        public override void Update(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            // Only entries belonging to the signed-in provider, and not coming from a sync, are
            // pushed to the calendar before the row is written.
            if (Common.AutoExportEvents && ProviderID == Common.CurrentProvider.ProviderID && !_fromSync)
                ExportToOutlook(false);
            // Runs after a provider change on a linked event. If the former provider is the
            // signed-in user, their calendar item is deleted directly; otherwise a DeletedEvent is
            // queued so that provider's next UpdateEventsToOutlook removes it. Clearing
            // OutlookLinkID afterward means the row is written without the old link.
            if (Common.AutoExportEvents && !string.IsNullOrEmpty(OutlookLinkID) && _changedProviderFrom != null)
            {
                if (Common.CurrentProvider.ProviderID == _changedProviderFrom.Value)
                {
                    OutlookAppointment appt = OutlookAppointment.FindAppointmentByID(OutlookLinkID);
                    if (appt != null) appt.Delete();
                }
                else
                {
                    DeletedEvent delete = DeletedEvent.CreateNew();
                    delete.ProviderID = _changedProviderFrom.Value;
                    delete.OutlookLinkID = OutlookLinkID;
                    delete.Save();
                }
                OutlookLinkID = null;
            }

            // Appointments are written to the Appointment table. A null RecurrenceType is stored
            // as 0, and null strings become DBNull through ConvertParameter.
            if (EventType == BLL.EventType.Appointment)
            {
                List<DbParameter> parms = new List<DbParameter>();
                parms.Add(Common.CurrentDataProvider.CreateParameter("@ProviderID", ProviderID));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@Start", _start));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@End", _end));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@Subject", ConvertParameter(_subject)));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@Note", ConvertParameter(_note)));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@IsAllDayEvent", _isAllDayEvent));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@Recurrence", ConvertParameter(_recurrence)));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceType", (_recurrenceType != null ? _recurrenceType.Value : 0)));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@LastChanged", DateTime.Now));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", ConvertParameter(_outlookLinkID)));
                parms.Add(Common.CurrentDataProvider.CreateParameter("@AppointmentID", _eventID));
                string cmd = @"UPDATE Appointment SET ProviderID = @ProviderID, Start = @Start, [End] = @End, Subject = @Subject, [Note] = @Note, IsAllDayEvent = @IsAllDayEvent, 
          Recurrence = @Recurrence, RecurrenceType = @RecurrenceType, LastChanged = @LastChanged, OutlookLinkID = @OutlookLinkID
          WHERE AppointmentID = @AppointmentID";
                Common.CurrentDataProvider.ExecuteCommand(cmd, parms.ToArray());
            }
            else
            {
                // The event's own session row is updated in full. This reads _episodeInfo directly
                // rather than the lazy Episode property, so an episode must already be assigned or
                // loaded.
                if (!IsOtherProvider)
                {
                    List<DbParameter> parms = new List<DbParameter>();
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@ProviderID", ProviderID));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@EpisodeID", _episodeInfo.EpisodeID));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@Start", _start));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@End", _end));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@IsBillableContact", _isBillableContact));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@Modality", ConvertParameter(_modality)));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@CPTCode", ConvertParameter(_cPTCode)));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@LastChanged", DateTime.Now));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", ConvertParameter(_outlookLinkID)));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceID", _recurrenceID == null ? (Object)DBNull.Value : _recurrenceID.Value));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@GroupSessionID", _groupSessionID == null ? (Object)DBNull.Value : _groupSessionID.Value));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@TeamID", ConvertParameter(_teamID)));
                    parms.Add(Common.CurrentDataProvider.CreateParameter("@SessionID", _eventID));
                    string cmd = @"UPDATE [Session] SET ProviderID = @ProviderID, EpisodeID = @EpisodeID, StartDateTime = @Start, EndDateTime = @End, IsBillableContact = @IsBillableContact, Modality = @Modality, CPTCode = @CPTCode,LastChanged = @LastChanged, OutlookLinkID = @OutlookLinkID, RecurrenceID = @RecurrenceID, GroupSessionID = @GroupSessionID, TeamID = @TeamID
           WHERE SessionID = @SessionID";
                    Common.CurrentDataProvider.ExecuteCommand(cmd, parms.ToArray());
                }
                // Rows for an extra provider of a group session represent another provider's
                // session, so only that provider's link in SessionProvider is updated, matched by
                // group and provider.
                if (IsOtherProvider)
                {
                    if (GroupSessionID != null)
                    {
                        string cmd = "UPDATE SessionProvider SET OutlookLinkID = @OutlookLinkID WHERE GroupSessionID = @GroupSessionID AND ProviderID = @ProviderID";
                        DbParameter[] parms = new DbParameter[] { Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", ConvertParameter(_outlookLinkID)), Common.CurrentDataProvider.CreateParameter("@GroupSessionID", _groupSessionID), Common.CurrentDataProvider.CreateParameter("@ProviderID", ProviderID) };
                        Common.CurrentDataProvider.ExecuteCommand(cmd, parms);
                    }
                }
            }
        }
        /// <summary>
        /// Saves the current property values attached to the supplied parent to the database.
        /// </summary>
        public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            // Unlike Update, this also checks for a missing Provider before comparing IDs. The
            // export runs before the insert.
            if (Common.AutoExportEvents && !_fromSync && Provider != null && Provider.ProviderID == Common.CurrentProvider.ProviderID)
                ExportToOutlook(false);
            DbCommand cmd = Common.CurrentDataProvider.Factory.CreateCommand();
            // SQL Server returns the new key through an output parameter set inside the same
            // batch.
            if (Common.DatabaseType == DatabaseType.SqlServer)
            {
                DbParameter returnParm = Common.CurrentDataProvider.Factory.CreateParameter();
                returnParm.ParameterName = "@NewKeyValue";
                returnParm.Direction = ParameterDirection.Output;
                returnParm.DbType = System.Data.DbType.Int32;
                cmd.Parameters.Add(returnParm);
            }
            string stmt;
            if (EventType == BLL.EventType.Appointment)
            {
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@ProviderID", ProviderID));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Start", _start));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@End", _end));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Subject", ConvertParameter(_subject)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Note", ConvertParameter(_note)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@IsAllDayEvent", _isAllDayEvent));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Recurrence", ConvertParameter(_recurrence)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceType", (_recurrenceType != null ? _recurrenceType.Value : 0)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@LastChanged", DateTime.Now));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", ConvertParameter(_outlookLinkID)));
                stmt = @"INSERT INTO Appointment (ProviderID, Start, [End], Subject, [Note], IsAllDayEvent, Recurrence, RecurrenceType, LastChanged, OutlookLinkID) 
          VALUES (@ProviderID, @Start, @End, @Subject, @Note, @IsAllDayEvent, @Recurrence, @RecurrenceType, @LastChanged, @OutlookLinkID)";
            }
            else
            {
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@ProviderID", ProviderID));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@EpisodeID", _episodeInfo.EpisodeID));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Start", _start));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@End", _end));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@IsBillableContact", _isBillableContact));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Modality", ConvertParameter(_modality)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@CPTCode", ConvertParameter(_cPTCode)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@LastChanged", DateTime.Now));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@OutlookLinkID", ConvertParameter(_outlookLinkID)));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@RecurrenceID", _recurrenceID == null ? (Object)DBNull.Value : _recurrenceID.Value));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@GroupSessionID", _groupSessionID == null ? (Object)DBNull.Value : _groupSessionID.Value));
                cmd.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@TeamID", ConvertParameter(_teamID)));
                stmt = @"INSERT INTO [Session] (ProviderID, EpisodeID, StartDateTime, EndDateTime, IsBillableContact, Modality, CPTCode, LastChanged, OutlookLinkID, RecurrenceID, GroupSessionID, TeamID) 
          VALUES (@ProviderID, @EpisodeID, @Start, @End, @IsBillableContact, @Modality, @CPTCode, @LastChanged, @OutlookLinkID, @RecurrenceID, @GroupSessionID, @TeamID)";
            }
            if (Common.DatabaseType == DatabaseType.SqlServer)
            {
                // SCOPE_IDENTITY() gives the identity created by this INSERT in the current scope,
                // and that value is read back from @NewKeyValue.
                stmt = string.Concat(stmt, "; SET @NewKeyValue = SCOPE_IDENTITY( ); SELECT @NewKeyValue");
                cmd.CommandText = stmt;
                Common.CurrentDataProvider.ExecuteCommand(cmd);
                _eventID = Convert.ToInt32(cmd.Parameters["@NewKeyValue"].Value);
            }
            else
            {
                // In the Access branch the insert runs alone, and the key is then read with a
                // separate SELECT @@IDENTITY call; the cast requires the scalar to come back as a
                // boxed Int32.
                cmd.CommandText = stmt;
                Common.CurrentDataProvider.ExecuteCommand(cmd);
                Object result = Common.CurrentDataProvider.ExecuteScalar(@"SELECT @@IDENTITY");
                _eventID = (Int32)result;
            }
        }
        /// <summary>
        /// Deletes this event from the database.
        /// </summary>
        public override void Delete(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            // An appointment deletes its own row and then removes or queues removal of its
            // calendar item for its provider.
            if (EventType == BLL.EventType.Appointment)
            {
                string cmd = @"DELETE FROM Appointment WHERE AppointmentID = @ID";
                DbCommand command = Common.CurrentDataProvider.Factory.CreateCommand();
                command.CommandText = cmd;
                command.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@ID", _eventID));
                Common.CurrentDataProvider.ExecuteCommand(command);
                DeleteFromOutlook(ProviderID, OutlookLinkID);
            }
            else
            {
                // Sessions delegate both the row delete and the calendar cleanup to Session,
                // passing the group, provider and link.
                Session.DeleteByID(_eventID);
                Session.CheckAndDeleteFromOutlook(GroupSessionID, Provider, OutlookLinkID);
            }
        }
        public bool IsLocked()
        {
            // Appointments are never locked, and neither is anything when session locking is
            // switched off.
            if (EventType == BLL.EventType.Appointment || Session.LockingOption == SessionLockingOption.NoLocking) return false;
            // Locked means a session row exists and its LockDate is not null; a missing row reads
            // as unlocked.
            using (DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT LockDate FROM [Session] WHERE SessionID = @SessionID", Common.CurrentDataProvider.CreateParameter("@SessionID", _eventID)))
                return reader.Read() && !reader.IsDBNull(0);
        }
        private object ConvertParameter(string value)
        {
            // Maps null to DBNull.Value so the data provider sends SQL NULL instead of leaving the
            // parameter unset.
            if (value == null) return DBNull.Value;
            else return value;
        }
        private object ConvertParameter(int? value)
        {
            // Same mapping for nullable integers; a value that is present is returned boxed.
            if (!value.HasValue) return DBNull.Value;
            else return value;
        }
        /// <summary>
        /// An empty or null link means there is nothing to remove.
        /// </summary>
        public static void DeleteFromOutlook(int providerID, string outlookLinkID)
        {
            if (!string.IsNullOrEmpty(outlookLinkID))
            {
                bool deleteLater = true;
                // A direct delete is tried only for the signed-in provider's own entries with auto
                // export on. Any exception, or an item that cannot be found, leaves deleteLater
                // true.
                if (Common.CurrentProvider != null && providerID == Common.CurrentProvider.ProviderID && Common.AutoExportEvents)
                {
                    try
                    {
                        OutlookAppointment appt = OutlookAppointment.FindAppointmentByID(outlookLinkID);
                        if (appt != null)
                        {
                            appt.Delete();
                            deleteLater = false;
                        }
                    }
                    catch
                    {
                    }
                }
                // The queued entry is picked up by UpdateEventsToOutlook when that provider runs
                // it.
                if (deleteLater)
                {
                    DeletedEvent delete = DeletedEvent.CreateNew();
                    delete.ProviderID = providerID;
                    delete.OutlookLinkID = outlookLinkID;
                    delete.Save();
                }
            }
        }
        /// <summary>
        /// Builds a session Event from an in-memory Session without touching the database, apart
        /// from the episode lookup. Most fields are assigned directly so no change notifications
        /// fire.
        /// </summary>
        public static Event GetBySession(Session session)
        {
            Event evt = new Event();
            evt._cPTCode = session.CPTCode;
            evt._modality = session.Modality;
            evt._end = session.EndDateTime;
            // When the session sits under a loaded episode (two parent levels up), that episode's
            // ID is used; otherwise the episode is looked up by SessionID.
            if (session.Parent != null && session.Parent.Parent != null)
            {
                int episodeID = ((Episode)session.Parent.Parent).EpisodeID;
                evt.Episode = EpisodeInfo.GetByID(episodeID);
            }
            else
                evt.Episode = EpisodeInfo.GetBySessionID(session.SessionID);
            evt._eventID = session.SessionID;
            evt.EventType = BLL.EventType.Session;
            evt._isBillableContact = session.IsBillableContact;
            evt._provider = session.Provider;
            evt._start = session.StartDateTime;
            evt._outlookLinkID = session.OutlookLinkID;
            evt._recurrenceID = session.RecurrenceID;
            evt._groupSessionID = session.GroupSessionID;
            if (session.Team != null) evt.TeamID = session.Team.TeamID;
            // MarkClean comes last, after the Episode and TeamID setters have raised change
            // notifications, so the new object starts unchanged.
            evt.MarkClean();
            return evt;
        }
        /// <summary>
        /// The public overloads wrap a single provider in a collection and pass no extra filter.
        /// </summary>
        public static EventCollection GetByDateRange(DateTime startDate, DateTime endDate, Provider provider)
        {
            ProviderCollection col = new ProviderCollection();
            col.Add(provider);
            return GetByDateRange(startDate, endDate, col, null);
        }
        /// <summary>
        /// The private overloads take additionalWhere, a raw SQL fragment starting with " AND"; in
        /// this class only UpdateEventsToOutlook supplies it.
        /// </summary>
        private static EventCollection GetByDateRange(DateTime startDate, DateTime endDate, Provider provider, string additionalWhere)
        {
            ProviderCollection col = new ProviderCollection();
            col.Add(provider);
            return GetByDateRange(startDate, endDate, col, additionalWhere);
        }
        public static EventCollection GetByDateRange(DateTime startDate, DateTime endDate, ProviderCollection providers)
        {
            return GetByDateRange(startDate, endDate, providers, null);
        }
        /// <summary>
        /// Runs two batches. The first returns providers, the episodes referenced by sessions in
        /// range, and session rows; the second returns providers and appointments. Both are merged
        /// into one collection through FillAll.
        /// </summary>
        private static EventCollection GetByDateRange(DateTime startDate, DateTime endDate, ProviderCollection providers, string additionalWhere)
        {
            EventCollection col = new EventCollection();
            DbParameter[] dbParameters = new DbParameter[3];
            // @ProviderID is always the signed-in provider, not a queried one, because it feeds
            // only the CanOpen access check.
            dbParameters[0] = Common.CurrentDataProvider.CreateParameter("@ProviderID", Common.CurrentProvider.ProviderID);
            dbParameters[1] = Common.CurrentDataProvider.CreateParameter("@StartDate", startDate);
            // Adding 1439 minutes (23 hours 59 minutes) makes a midnight end date cover the whole
            // day: an endDate of Mar 3 00:00 queries up to Mar 3 23:59.
            dbParameters[2] = Common.CurrentDataProvider.CreateParameter("@EndDate", endDate.AddMinutes(1439));
            // An empty provider list returns an empty collection before any query runs.
            if (providers.Count == 0) return col;

            string providerList;
            // One provider gives "ProviderID = 7"; several give "ProviderID IN (...)" from
            // GetIDList.
            if (providers.Count == 1)
                providerList = "ProviderID = " + providers[0].ProviderID;
            else
                providerList = "ProviderID IN (" + providers.GetIDList() + ")";

            // Keeps every session without a group, and for each group only the session with the
            // lowest SessionID, so a group session appears once. The extra filter is prepended so
            // it applies wherever groupClause is used.
            string groupClause = additionalWhere + @" AND ([Session].GroupSessionID IS NULL OR
                    SessionID IN
                          (SELECT     MIN(SessionID) AS Expr1
                            FROM          [Session] AS subSession
                            WHERE      (subSession.GroupSessionID IS NOT NULL)
                            GROUP BY subSession.GroupSessionID))";

            string cmd = "SELECT * FROM Provider WHERE " + providerList + @";
        SELECT EpisodeID AS EpisodeInfoID, EpisodeID, PatientID, IDNumber, FirstName, LastName, TreatmentStartDate FROM Episode 
          WHERE EpisodeID IN (SELECT EpisodeID FROM [Session] WHERE EndDateTime >= @StartDate AND StartDateTime <= @EndDate " + groupClause + ");";
            // The event's own session rows have IsOtherProvider 0. CanOpen counts this session
            // when the signed-in provider is in the session's team or the episode's team, is the
            // session provider, the episode provider or supervisor, or is listed in
            // SessionProvider for the group. GroupSessionMembers counts the sessions that share
            // the GroupSessionID.
            cmd += @" SELECT  SessionID AS EventID, ProviderID, EpisodeID AS EpisodeInfoID, StartDateTime AS Start, EndDateTime AS [End], null AS Subject, null AS [Note], 'S' AS EventType, IsBillableContact, Modality, CPTCode, OutlookLinkID, LastChanged, RecurrenceID, GroupSessionID, 0 AS IsOtherProvider, TeamID,
 (SELECT Count(SessionSub.SessionID) AS CheckValue
FROM (Team RIGHT JOIN Episode ON Team.TeamID = Episode.TeamID) INNER JOIN ([Session] AS SessionSub LEFT JOIN Team AS Team_1 ON SessionSub.TeamID = Team_1.TeamID) ON Episode.EpisodeID = SessionSub.EpisodeID
WHERE SessionSub.SessionID = [Session].SessionID AND (((((SELECT Count(*) FROM ProviderTeam WHERE TeamID = Team_1.TeamID and ProviderID = @ProviderID))<>0)) OR ((((SELECT Count(*) FROM ProviderTeam WHERE TeamID = Team.TeamID and ProviderID = @ProviderID))<>0)) OR (((SessionSub.ProviderID)=@ProviderID)) OR (((Episode.ProviderID)=@ProviderID)) OR (((Episode.SupervisorID)=@ProviderID)) OR ((((SELECT Count(*) FROM SessionProvider WHERE SessionProvider.GroupSessionID = [SessionSub].GroupSessionID AND SessionProvider.ProviderID = @ProviderID))<>0)))
) AS CanOpen,
(SELECT Count(qryGroup.SessionID) AS CountOfSessionID
FROM [Session] AS qryGroup
WHERE qryGroup.GroupSessionID = [Session].GroupSessionID
GROUP BY qryGroup.GroupSessionID) AS GroupSessionMembers
        FROM [Session] WHERE EndDateTime >= @StartDate AND StartDateTime <= @EndDate AND " + providerList + groupClause;
            // The UNION adds group sessions where a queried provider appears in SessionProvider,
            // using that provider's ID and its own OutlookLinkID, with IsOtherProvider 1.
            // Prefixing "SessionProvider." to providerList applies the filter to that table's
            // ProviderID.
            cmd += @" UNION SELECT [Session].SessionID AS EventID, SessionProvider.ProviderID, [Session].EpisodeID AS EpisodeInfoID, [Session].StartDateTime AS Start, [Session].EndDateTime AS [End], Null AS Subject, Null AS [Note], 'S' AS EventType, [Session].IsBillableContact, [Session].Modality, [Session].CPTCode, SessionProvider.OutlookLinkID, [Session].LastChanged, [Session].RecurrenceID, [Session].GroupSessionID, 1 AS IsOtherProvider, TeamID,
(SELECT Count(SessionSub.SessionID) AS CheckValue
FROM (Team RIGHT JOIN Episode ON Team.TeamID = Episode.TeamID) INNER JOIN ([Session] AS SessionSub LEFT JOIN Team AS Team_1 ON SessionSub.TeamID = Team_1.TeamID) ON Episode.EpisodeID = SessionSub.EpisodeID
WHERE SessionSub.SessionID = [Session].SessionID AND (((((SELECT Count(*) FROM ProviderTeam WHERE TeamID = Team_1.TeamID and ProviderID = @ProviderID))<>0)) OR ((((SELECT Count(*) FROM ProviderTeam WHERE TeamID = Team.TeamID and ProviderID = @ProviderID))<>0)) OR (((SessionSub.ProviderID)=@ProviderID)) OR (((Episode.ProviderID)=@ProviderID)) OR (((Episode.SupervisorID)=@ProviderID)) OR ((((SELECT Count(*) FROM SessionProvider WHERE SessionProvider.GroupSessionID = [SessionSub].GroupSessionID AND SessionProvider.ProviderID = @ProviderID))<>0)))
) AS CanOpen,
(SELECT Count(qryGroup.SessionID) AS CountOfSessionID
FROM [Session] AS qryGroup
WHERE qryGroup.GroupSessionID = [Session].GroupSessionID
GROUP BY qryGroup.GroupSessionID) AS GroupSessionMembers
    FROM SessionProvider INNER JOIN [Session] ON SessionProvider.GroupSessionID = [Session].GroupSessionID
WHERE EndDateTime >= @StartDate AND StartDateTime <= @EndDate AND SessionProvider." + providerList + groupClause;

            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(cmd, dbParameters);
            col.FillAll(ds);

            DbParameter[] parameters = new DbParameter[2];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@StartDate", startDate);
            parameters[1] = Common.CurrentDataProvider.CreateParameter("@EndDate", endDate.AddMinutes(1439));
            // Appointments that overlap the range are selected. Rows with RecurrenceType = 1 are
            // included whenever they start before the range end, with no check on their end date.
            // The group filter does not apply here, but additionalWhere still does.
            cmd = @"SELECT * FROM Provider WHERE " + providerList + @";
        SELECT AppointmentID AS EventID, ProviderID, Start, [End], IsAllDayEvent, [Subject], [Note], Recurrence, RecurrenceType, OutlookLinkID, 'A' AS EventType FROM Appointment
          WHERE (([End] >= @StartDate AND Start <= @EndDate AND (RecurrenceType <> 1 OR RecurrenceType Is Null)) OR (Start <= @EndDate AND RecurrenceType = 1)) AND " + providerList + additionalWhere;
            DataSet dsappts = Common.CurrentDataProvider.ExecuteDataSet(cmd, parameters);
            col.FillAll(dsappts);
            return col;
        }
        /// <summary>
        /// Returns up to count upcoming scheduler appointments for the provider, or an empty list
        /// when the provider is null.
        /// </summary>
        public static List<DevExpress.XtraScheduler.Appointment> GetNextXEvents(int count, Provider provider)
        {
            List<DevExpress.XtraScheduler.Appointment> col = new List<DevExpress.XtraScheduler.Appointment>();
            if (provider == null)
                return col;
            DevExpress.XtraScheduler.SchedulerStorage storage = new DevExpress.XtraScheduler.SchedulerStorage();
            // The mappings bind scheduler fields to this class's property names, so renaming
            // Start, End, Subject, RecurrenceXML, RecurrenceType, LabelCode, StatusID or
            // IsAllDayEvent breaks this binding.
            storage.Appointments.Mappings.AllDay = "IsAllDayEvent";
            storage.Appointments.Mappings.End = "End";
            storage.Appointments.Mappings.Label = "LabelCode";
            storage.Appointments.Mappings.RecurrenceInfo = "RecurrenceXML";
            storage.Appointments.Mappings.Start = "Start";
            storage.Appointments.Mappings.Subject = "Subject";
            storage.Appointments.Mappings.Type = "RecurrenceType";
            storage.Appointments.Mappings.Status = "StatusID";
            storage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("OutlookLinkID", "OutlookLinkID"));
            DateTime startDate;
            // Given a starting value because later passes read endDate to compute their start.
            DateTime endDate = DateTime.Today;
            // Searches three widening windows until count is reached: today through 14 days ahead,
            // then a window starting 1 second after that for 2 months, then a window starting 1
            // second after that for 1 year. For example, with count 5 and 3 hits in the first
            // window, the second window supplies the remaining 2.
            for (int i = 1; i < 4; i++)
            {
                if (i == 1)
                {
                    startDate = DateTime.Today;
                    endDate = startDate.AddDays(14);
                }
                else if (i == 2)
                {
                    startDate = endDate.AddSeconds(1);
                    endDate = startDate.AddMonths(2);
                }
                else
                {
                    startDate = endDate.AddSeconds(1);
                    endDate = startDate.AddYears(1);
                }
                storage.Appointments.DataSource = Event.GetByDateRange(startDate, endDate, provider);
                // GetAppointments returns the storage's appointments within the window, including
                // recurring series expanded from RecurrenceXML, which are then sorted by start.
                DevExpress.XtraScheduler.AppointmentBaseCollection appointments = storage.GetAppointments(startDate, endDate);
                appointments.Sort(new DevExpress.XtraScheduler.AppointmentStartDateComparer());
                foreach (DevExpress.XtraScheduler.Appointment appt in appointments)
                {
                    // Copy produces an appointment independent of the storage, whose data source
                    // is replaced on the next pass.
                    col.Add(appt.Copy());
                    if (col.Count >= count)
                        break;
                }

                if (col.Count >= count)
                    break;
            }
            return col;
        }

        #endregion
    }
}
