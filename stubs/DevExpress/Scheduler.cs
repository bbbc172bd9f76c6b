// Stand-in for the DevExpress XtraScheduler (no package registry serves it).
// Scheduler storage and its Outlook exchange: appointments read from a bound list through the
// field mappings and changes written back, recurring series expanded into occurrences, and the
// export synchronizer, which writes to the calendar of the Outlook stand-in (stubs/Outlook).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;

namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
        /// <summary>
        /// Only stored in this stub, and nothing here reads it. In DevExpress, setting it to true
        /// turns off the check that reports data access from a thread other than the one that owns
        /// the data.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }

    public enum SynchronizeOperation { Create, Replace, Delete }

    /// <summary>The names of the bound list's members that hold each appointment field.</summary>
    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member) { Name = name; Member = member; }
        public string Name { get; set; }
        public string Member { get; set; }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping> { }

    /// <summary>The custom field values of an appointment, by name or by position (order of mapping).</summary>
    public class CustomFieldCollection
    {
        readonly List<string> _names = new List<string>();
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal Action Changing = delegate { }, Changed = delegate { };
        public int Count { get { return _names.Count; } }
        public object this[string name]
        {
            get { object value; return _values.TryGetValue(name, out value) ? value : null; }
            set { Changing(); SetValue(name, value); Changed(); }
        }
        /// <summary>Sets a value without handing a change to the storage.</summary>
        internal void SetValue(string name, object value)
        {
            if (!_values.ContainsKey(name)) _names.Add(name);
            _values[name] = value;
        }
        public object this[int index]
        {
            get { return this[_names[index]]; }
            set { this[_names[index]] = value; }
        }
        internal CustomFieldCollection Copy()
        {
            CustomFieldCollection copy = new CustomFieldCollection();
            foreach (string name in _names) { copy._names.Add(name); copy._values[name] = _values[name]; }
            return copy;
        }
    }

    /// <summary>An item of a storage bound to a row of its data source.</summary>
    public abstract class PersistentObject
    {
        internal object SourceObject { get; set; }

        public object GetSourceObject(SchedulerStorage storage) { return SourceObject; }

        /// <summary>The value of the source row's member of that name, or null without a row.</summary>
        public object GetValue(SchedulerStorage storage, string columnName)
        {
            if (SourceObject == null) return null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(SourceObject)[columnName];
            return p == null ? null : p.GetValue(SourceObject);
        }
    }

    /// <summary>
    /// An appointment. One that belongs to a storage hands every change (or a batch of them between
    /// BeginUpdate and EndUpdate) to the storage, which raises AppointmentChanging (a cancel puts the
    /// old values back), writes the mapped members to the source row and raises AppointmentsChanged.
    /// EndUpdate on a new appointment made by CreateAppointment adds it to the storage's list.
    /// </summary>
    public class Appointment : PersistentObject
    {
        DateTime _start, _end;
        string _subject, _description;
        bool _allDay;
        int _labelId, _statusId, _updating;
        object _resourceId;
        string _recurrenceXml;
        RecurrenceInfo _recurrenceInfo;
        Appointment _before;

        public Appointment() : this(AppointmentType.Normal) { }
        public Appointment(AppointmentType type) { Type = type; SetCustomFields(new CustomFieldCollection()); }

        /// <summary>The storage the appointment belongs to, or will join (CreateAppointment).</summary>
        internal AppointmentStorage Owner { get; set; }
        internal bool IsNewInStorage { get; set; }
        internal int RecurrenceIndex { get; set; }

        public AppointmentType Type { get; set; }
        public DateTime Start { get { return _start; } set { Changing(); _start = value; Changed(); } }
        public DateTime End { get { return _end; } set { Changing(); _end = value; Changed(); } }
        public TimeSpan Duration { get { return End - Start; } set { End = Start + value; } }
        public string Subject { get { return _subject; } set { Changing(); _subject = value; Changed(); } }
        public string Description { get { return _description; } set { Changing(); _description = value; Changed(); } }
        public bool AllDay { get { return _allDay; } set { Changing(); _allDay = value; Changed(); } }
        public int LabelId { get { return _labelId; } set { Changing(); _labelId = value; Changed(); } }
        public int StatusId { get { return _statusId; } set { Changing(); _statusId = value; Changed(); } }
        public object ResourceId { get { return _resourceId; } set { Changing(); _resourceId = value; Changed(); } }
        /// <summary>The series pattern as recurrence XML (RecurrenceInfo element).</summary>
        public string RecurrenceInfoXml
        {
            get { return _recurrenceInfo != null ? _recurrenceInfo.ToXml() : _recurrenceXml; }
            set { Changing(); _recurrenceXml = value; _recurrenceInfo = null; Changed(); }
        }
        /// <summary>The series rule; an occurrence shares its pattern's.</summary>
        public RecurrenceInfo RecurrenceInfo
        {
            get { return _recurrenceInfo ?? (_recurrenceInfo = RecurrenceInfo.FromXml(_recurrenceXml, _start)); }
        }
        public CustomFieldCollection CustomFields { get; private set; }
        void SetCustomFields(CustomFieldCollection fields) { CustomFields = fields; fields.Changing = Changing; fields.Changed = Changed; }
        /// <summary>The pattern an occurrence belongs to.</summary>
        public Appointment RecurrencePattern { get; internal set; }
        public bool IsRecurring { get { return Type != AppointmentType.Normal; } }
        public bool IsOccurrence { get { return Type == AppointmentType.Occurrence || IsException; } }
        /// <summary>An occurrence changed or deleted apart from its series.</summary>
        public bool IsException { get { return Type == AppointmentType.ChangedOccurrence || Type == AppointmentType.DeletedOccurrence; } }

        public void BeginUpdate() { Changing(); _updating++; }
        public void EndUpdate()
        {
            if (--_updating == 0 && IsNewInStorage && Owner != null) Owner.Commit(this, null);
            else Changed();
        }

        /// <summary>Removes the appointment from its storage (an occurrence: its whole series).</summary>
        public void Delete()
        {
            // For an occurrence this stub removes the pattern, and with it the whole series. In
            // DevExpress, deleting one occurrence of a series leaves the series in place and turns
            // that occurrence into a deleted occurrence.
            if (Owner != null) Owner.Delete(RecurrencePattern ?? this);
        }

        /// <summary>Puts a changed occurrence back to the time and text of its series.</summary>
        public void RestoreOccurrence()
        {
            if (!IsException || RecurrencePattern == null) return;
            Appointment pattern = RecurrencePattern;
            DateTime start = Recurrence.Starts(pattern, DateTime.MaxValue).Skip(RecurrenceIndex).FirstOrDefault();
            _start = start;
            _end = start + pattern.Duration;
            _subject = pattern.Subject;
            Type = AppointmentType.Occurrence;
            if (Owner != null) Owner.RaiseRedraw();
        }

        /// <summary>A copy that belongs to no storage: its changes go nowhere.</summary>
        public Appointment Copy()
        {
            Appointment copy = (Appointment)MemberwiseClone();
            copy.Owner = null;
            copy.SetCustomFields(CustomFields.Copy());
            copy._before = null;
            copy._updating = 0;
            return copy;
        }

        void Changing()
        {
            if (_before == null && _updating == 0 && Owner != null && !IsNewInStorage) _before = Copy();
        }

        void Changed()
        {
            if (_updating > 0 || Owner == null || IsNewInStorage) return;
            Appointment before = _before;
            _before = null;
            if (before != null) Owner.Commit(this, before);
        }

        internal void SetInterval(DateTime start, DateTime end) { _start = start; _end = end; }

        internal void Restore(Appointment from)
        {
            _start = from._start; _end = from._end; _subject = from._subject; _description = from._description;
            _allDay = from._allDay; _labelId = from._labelId; _statusId = from._statusId; _resourceId = from._resourceId;
            _recurrenceXml = from._recurrenceXml; _recurrenceInfo = from._recurrenceInfo; Type = from.Type;
            SetCustomFields(from.CustomFields.Copy());
        }
    }

    public class AppointmentBaseCollection : List<Appointment> { }

    public class AppointmentCollection : AppointmentBaseCollection { }

    public class AppointmentStartDateComparer : IComparer<Appointment>
    {
        public int Compare(Appointment x, Appointment y) { return x.Start.CompareTo(y.Start); }
    }

    /// <summary>
    /// The appointments of a storage, read from DataSource through Mappings and kept until the
    /// source is set again or the storage refreshes; changes are written back to the source rows.
    /// </summary>
    public class AppointmentStorage
    {
        object _dataSource;
        AppointmentCollection _items;
        readonly Dictionary<Tuple<Appointment, int>, Appointment> _occurrences = new Dictionary<Tuple<Appointment, int>, Appointment>();

        internal AppointmentStorage(SchedulerStorage storage)
        {
            Storage = storage;
            Mappings = new AppointmentMappingInfo();
            CustomFieldMappings = new AppointmentCustomFieldMappingCollection();
        }

        internal SchedulerStorage Storage { get; private set; }
        public AppointmentMappingInfo Mappings { get; private set; }
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; private set; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Reset(); }
        }

        internal void Reset()
        {
            _items = null;
            _occurrences.Clear();
            RaiseRedraw();
        }

        internal void RaiseRedraw()
        {
            if (Storage != null) Storage.OnRedraw();
        }

        IEnumerable List { get { return ListBindingHelper.GetList(_dataSource) as IEnumerable; } }

        /// <summary>The appointments of the bound list.</summary>
        public AppointmentCollection Items
        {
            get
            {
                if (_items != null) return _items;
                AppointmentCollection items = new AppointmentCollection();
                IEnumerable list = List;
                if (list == null) return items;
                foreach (object row in list)
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
                    Func<string, object> get = member =>
                    {
                        PropertyDescriptor p = string.IsNullOrEmpty(member) ? null : properties[member];
                        object value = p == null ? null : p.GetValue(row);
                        return value == DBNull.Value ? null : value;
                    };
                    Appointment a = new Appointment((AppointmentType)Convert.ToInt32(get(Mappings.Type) ?? 0));
                    a.SourceObject = row;
                    a.Start = Convert.ToDateTime(get(Mappings.Start) ?? DateTime.MinValue);
                    a.End = Convert.ToDateTime(get(Mappings.End) ?? a.Start);
                    a.Subject = Convert.ToString(get(Mappings.Subject));
                    a.Description = Convert.ToString(get(Mappings.Description));
                    a.AllDay = Convert.ToBoolean(get(Mappings.AllDay) ?? false);
                    a.LabelId = Convert.ToInt32(get(Mappings.Label) ?? 0);
                    a.StatusId = Convert.ToInt32(get(Mappings.Status) ?? 0);
                    a.ResourceId = get(Mappings.ResourceId);
                    a.RecurrenceInfoXml = Convert.ToString(get(Mappings.RecurrenceInfo));
                    foreach (AppointmentCustomFieldMapping m in CustomFieldMappings) a.CustomFields[m.Name] = get(m.Member);
                    a.Owner = this;
                    items.Add(a);
                }
                _items = items;
                return items;
            }
        }

        /// <summary>The occurrence of a series with that index, made once and kept while the list stays.</summary>
        internal Appointment Occurrence(Appointment pattern, int index, DateTime start)
        {
            Tuple<Appointment, int> key = Tuple.Create(pattern, index);
            Appointment occurrence;
            if (!_occurrences.TryGetValue(key, out occurrence))
            {
                occurrence = pattern.Copy();
                occurrence.Owner = this;
                occurrence.Type = AppointmentType.Occurrence;
                occurrence.RecurrencePattern = pattern;
                occurrence.RecurrenceIndex = index;
                occurrence.SetInterval(start, start + pattern.Duration);
                _occurrences[key] = occurrence;
            }
            return occurrence;
        }

        /// <summary>
        /// Hands a change to the storage: AppointmentChanging may cancel it (the old values come
        /// back); else the members are written to the source row (an occurrence becomes a changed
        /// occurrence of its series) and AppointmentsChanged follows. A new appointment joins the list.
        /// </summary>
        internal void Commit(Appointment appointment, Appointment before)
        {
            if (appointment.IsNewInStorage)
            {
                IList list = List as IList;
                if (list == null) return;
                appointment.IsNewInStorage = false;
                appointment.SourceObject = Activator.CreateInstance(ListBindingHelper.GetListItemType(_dataSource));
                Write(appointment);
                list.Add(appointment.SourceObject);
                if (_items != null) _items.Add(appointment);
                RaiseRedraw();
                return;
            }
            PersistentObjectCancelEventArgs e = new PersistentObjectCancelEventArgs(appointment);
            if (Storage != null) Storage.OnAppointmentChanging(e);
            if (e.Cancel)
            {
                if (before != null) appointment.Restore(before);
                RaiseRedraw();
                return;
            }
            // A changed occurrence is kept only in the occurrence cache of this stub and gets no
            // row of its own, so the change is lost when the list is reread. In DevExpress, an
            // exception of a series is stored as its own record with the changed-occurrence type.
            if (appointment.Type == AppointmentType.Occurrence) appointment.Type = AppointmentType.ChangedOccurrence;
            else if (!appointment.IsOccurrence)
            {
                if (appointment.Type == AppointmentType.Pattern && appointment.RecurrenceInfo.Start != appointment.Start)
                {
                    appointment.SetInterval(appointment.RecurrenceInfo.Start, appointment.RecurrenceInfo.Start + appointment.Duration);
                }
                Write(appointment);
            }
            if (appointment.Type == AppointmentType.Pattern) _occurrences.Clear();
            if (Storage != null) Storage.OnAppointmentsChanged(new PersistentObjectsEventArgs(new AppointmentBaseCollection { appointment }));
            RaiseRedraw();
        }

        /// <summary>AppointmentDeleting may stop it; else the source row leaves the list.</summary>
        internal void Delete(Appointment appointment)
        {
            PersistentObjectCancelEventArgs e = new PersistentObjectCancelEventArgs(appointment);
            if (Storage != null) Storage.OnAppointmentDeleting(e);
            if (e.Cancel) return;
            IList list = List as IList;
            // The row itself leaves the list: rows of two tables may be equal by key.
            int index = list == null ? -1 : list.Cast<object>().ToList().FindIndex(row => ReferenceEquals(row, appointment.SourceObject));
            if (index >= 0) list.RemoveAt(index);
            if (_items != null) _items.Remove(appointment);
            if (Storage != null) Storage.OnAppointmentsDeleted(new PersistentObjectsEventArgs(new AppointmentBaseCollection { appointment }));
            RaiseRedraw();
        }

        void Write(Appointment a)
        {
            object row = a.SourceObject;
            Set(row, Mappings.Start, a.Start);
            Set(row, Mappings.End, a.End);
            Set(row, Mappings.Subject, a.Subject);
            Set(row, Mappings.Description, a.Description);
            Set(row, Mappings.AllDay, a.AllDay);
            Set(row, Mappings.Label, a.LabelId);
            Set(row, Mappings.Status, a.StatusId);
            Set(row, Mappings.ResourceId, a.ResourceId);
            Set(row, Mappings.RecurrenceInfo, a.Type == AppointmentType.Pattern ? a.RecurrenceInfoXml : null);
            Set(row, Mappings.Type, (int)a.Type);
            foreach (AppointmentCustomFieldMapping m in CustomFieldMappings) Set(row, m.Member, a.CustomFields[m.Name]);
        }

        /// <summary>Sets a writable member when its value differs.</summary>
        internal static void Set(object row, string member, object value)
        {
            if (string.IsNullOrEmpty(member)) return;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row)[member];
            if (p == null || p.IsReadOnly) return;
            Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            object converted = value == null ? null : type == typeof(object) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            if (converted == null && p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null) return;
            if (!Equals(p.GetValue(row), converted)) p.SetValue(row, converted);
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
            Resources = new ResourceStorage();
        }

        public SchedulerStorage(IContainer container) : this() { container.Add(this); }

        public AppointmentStorage Appointments { get; private set; }
        public ResourceStorage Resources { get; private set; }
        public bool EnableReminders { get; set; }

        public event PersistentObjectCancelEventHandler AppointmentChanging;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        /// <summary>Asks the owner to load the appointments of the interval a control is about to show.</summary>
        public event FetchAppointmentsEventHandler FetchAppointments;
        internal event EventHandler Redraw;

        /// <summary>The interval the attached control shows.</summary>
        internal TimeInterval VisibleInterval { get; set; }

        /// <summary>
        /// Both are empty in this stub, so appointments are read as soon as DataSource is set. In
        /// DevExpress, BeginInit and EndInit let the storage defer setup until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>A new appointment, which joins the storage at its EndUpdate.</summary>
        public Appointment CreateAppointment(AppointmentType type)
        {
            Appointment appointment = new Appointment(type);
            appointment.Owner = Appointments;
            appointment.IsNewInStorage = true;
            return appointment;
        }

        /// <summary>Fetches the shown interval again and rereads the appointments.</summary>
        public void RefreshData()
        {
            if (VisibleInterval != null) OnFetchAppointments(VisibleInterval);
            Appointments.Reset();
        }

        internal void OnFetchAppointments(TimeInterval interval)
        {
            if (FetchAppointments != null) FetchAppointments(this, new FetchAppointmentsEventArgs(interval));
        }

        internal void OnAppointmentChanging(PersistentObjectCancelEventArgs e) { if (AppointmentChanging != null) AppointmentChanging(this, e); }
        internal void OnAppointmentsChanged(PersistentObjectsEventArgs e) { if (AppointmentsChanged != null) AppointmentsChanged(this, e); }
        internal void OnAppointmentDeleting(PersistentObjectCancelEventArgs e) { if (AppointmentDeleting != null) AppointmentDeleting(this, e); }
        internal void OnAppointmentsDeleted(PersistentObjectsEventArgs e) { if (AppointmentsDeleted != null) AppointmentsDeleted(this, e); }
        internal void OnRedraw() { if (Redraw != null) Redraw(this, EventArgs.Empty); }

        /// <summary>
        /// The appointments that overlap the interval: single ones as they are, recurring series as
        /// their occurrences in it.
        /// </summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end)
        {
            AppointmentBaseCollection result = new AppointmentBaseCollection();
            foreach (Appointment a in Appointments.Items)
            {
                if (a.Type == AppointmentType.Pattern)
                {
                    int index = 0;
                    foreach (DateTime occurrenceStart in Recurrence.Starts(a, end))
                    {
                        Appointment occurrence = Appointments.Occurrence(a, index++, occurrenceStart);
                        if (occurrence.Type == AppointmentType.DeletedOccurrence || occurrence.End < start || occurrence.Start > end) continue;
                        result.Add(occurrence);
                    }
                }
                else if (a.Type != AppointmentType.DeletedOccurrence && a.Start <= end && a.End >= start)
                    result.Add(a);
            }
            return result;
        }

        public AppointmentExportSynchronizer CreateOutlookExportSynchronizer()
        {
            return new OutlookExportSynchronizer(this);
        }
    }

    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }

    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }

    [Flags]
    public enum WeekDays { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, WorkDays = 62, WeekendDays = 65, EveryDay = 127 }

    /// <summary>
    /// The rule of a series, kept as recurrence XML: Type (0 daily, 1 weekly, 2 monthly, 3 yearly),
    /// Periodicity, WeekDays (flags, Sunday = 1), Range (0 no end, 1 OccurrenceCount, 2 End date),
    /// dates written as MM/dd/yyyy HH:mm:ss.
    /// </summary>
    public class RecurrenceInfo
    {
        const string DateFormat = "MM/dd/yyyy HH:mm:ss";

        public RecurrenceInfo() { Periodicity = 1; OccurrenceCount = 1; End = DateTime.MaxValue; }

        public RecurrenceType Type { get; set; }
        public int Periodicity { get; set; }
        public WeekDays WeekDays { get; set; }
        public RecurrenceRange Range { get; set; }
        public int OccurrenceCount { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        internal static RecurrenceInfo FromXml(string xml, DateTime start)
        {
            RecurrenceInfo r = new RecurrenceInfo { Start = start };
            XElement info;
            try { info = XElement.Parse(xml); }
            catch (Exception) { return r; }
            Func<string, int, int> number = (name, fallback) => { int v; return int.TryParse((string)info.Attribute(name), out v) ? v : fallback; };
            Func<string, DateTime, DateTime> date = (name, fallback) => { DateTime d; return DateTime.TryParseExact((string)info.Attribute(name), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : fallback; };
            r.Type = (RecurrenceType)number("Type", 0);
            r.Periodicity = Math.Max(1, number("Periodicity", 1));
            r.WeekDays = (WeekDays)number("WeekDays", 0);
            r.Range = (RecurrenceRange)number("Range", 0);
            r.OccurrenceCount = number("OccurrenceCount", 1);
            r.Start = date("Start", start);
            r.End = r.Range == RecurrenceRange.EndByDate ? date("End", DateTime.MaxValue) : DateTime.MaxValue;
            return r;
        }

        internal string ToXml()
        {
            XElement info = new XElement("RecurrenceInfo",
                new XAttribute("Start", Start.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XAttribute("Type", (int)Type), new XAttribute("Periodicity", Periodicity),
                new XAttribute("WeekDays", (int)WeekDays), new XAttribute("Range", (int)Range),
                new XAttribute("OccurrenceCount", OccurrenceCount));
            if (Range == RecurrenceRange.EndByDate) info.Add(new XAttribute("End", End.ToString(DateFormat, CultureInfo.InvariantCulture)));
            return info.ToString(SaveOptions.DisableFormatting);
        }
    }

    /// <summary>Occurrence starts of a series from its RecurrenceInfo, beginning at the pattern's start.</summary>
    internal static class Recurrence
    {
        /// <summary>
        /// Monthly and yearly series here only add whole months or years to the pattern's start,
        /// and weekly and daily series use only the WeekDays flags. In DevExpress, RecurrenceInfo
        /// also supports rules such as a given weekday of a given week of the month, which this
        /// stub does not handle.
        /// </summary>
        internal static IEnumerable<DateTime> Starts(Appointment pattern, DateTime until)
        {
            RecurrenceInfo info = pattern.RecurrenceInfo;
            int type = (int)info.Type, every = Math.Max(1, info.Periodicity), range = (int)info.Range, count = info.OccurrenceCount;
            int weekDays = (int)info.WeekDays;
            DateTime last = info.End;
            DateTime first = pattern.Start;
            int made = 0;
            for (int step = 0; ; step++)
            {
                List<DateTime> starts = new List<DateTime>();
                if (type == 1)
                {
                    DateTime week = first.Date.AddDays(-(int)first.DayOfWeek + 7 * every * step);
                    for (int d = 0; d < 7; d++)
                        if ((weekDays & (1 << d)) != 0 || (weekDays == 0 && d == (int)first.DayOfWeek)) starts.Add(week.AddDays(d) + first.TimeOfDay);
                }
                else if (type == 2) starts.Add(first.AddMonths(every * step));
                else if (type == 3) starts.Add(first.AddYears(every * step));
                else
                {
                    DateTime day = first.AddDays(every * step);
                    if (weekDays == 0 || weekDays == 127 || (weekDays & (1 << (int)day.DayOfWeek)) != 0) starts.Add(day);
                }
                foreach (DateTime s in starts)
                {
                    if (s < first) continue;
                    if (s > until || s.Date > last.Date || (range == 1 && made >= count)) yield break;
                    made++;
                    yield return s;
                }
                if (step > 100000) yield break;
            }
        }
    }
}

namespace DevExpress.XtraScheduler.Exchange
{
    public interface ISupportCalendarFolders
    {
        string CalendarFolderName { get; set; }
    }

    public class ExchangeExceptionEventArgs : EventArgs
    {
        public ExchangeExceptionEventArgs(Exception originalException) { OriginalException = originalException; }
        public Exception OriginalException { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ExchangeExceptionEventHandler(object sender, ExchangeExceptionEventArgs e);

    public class AppointmentSynchronizingEventArgs : CancelEventArgs
    {
        public AppointmentSynchronizingEventArgs(Appointment appointment, SynchronizeOperation operation) { Appointment = appointment; Operation = operation; }
        public Appointment Appointment { get; private set; }
        public SynchronizeOperation Operation { get; set; }
    }

    public delegate void AppointmentSynchronizingEventHandler(object sender, AppointmentSynchronizingEventArgs e);

    /// <summary>Moves a storage's appointments to or from another calendar.</summary>
    public abstract class AppointmentExchanger
    {
        protected AppointmentExchanger(SchedulerStorage storage) { Storage = storage; }

        public SchedulerStorage Storage { get; private set; }

        public event ExchangeExceptionEventHandler OnException;

        public int SourceObjectCount { get { return Storage.Appointments.Items.Count; } }

        /// <summary>An error is passed to OnException; with no handler it is thrown.</summary>
        protected void RaiseException(Exception error)
        {
            if (OnException == null) throw error;
            OnException(this, new ExchangeExceptionEventArgs(error));
        }
    }

    public abstract class AppointmentSynchronizer : AppointmentExchanger
    {
        protected AppointmentSynchronizer(SchedulerStorage storage) : base(storage) { }

        /// <summary>The custom field that holds an appointment's key in the other calendar.</summary>
        public string ForeignIdFieldName { get; set; }

        public event AppointmentSynchronizingEventHandler AppointmentSynchronizing;

        /// <summary>False when a handler cancels the operation.</summary>
        protected bool OnAppointmentSynchronizing(Appointment appointment, SynchronizeOperation operation)
        {
            AppointmentSynchronizingEventArgs e = new AppointmentSynchronizingEventArgs(appointment, operation);
            if (AppointmentSynchronizing != null) AppointmentSynchronizing(this, e);
            return !e.Cancel;
        }

        public abstract void Synchronize();
    }

    public abstract class AppointmentExportSynchronizer : AppointmentSynchronizer
    {
        protected AppointmentExportSynchronizer(SchedulerStorage storage) : base(storage) { }
    }
}

namespace DevExpress.XtraScheduler.Outlook.Interop
{
    public interface _AppointmentItem
    {
        string EntryID { get; }
        string Subject { get; set; }
        DateTime Start { get; set; }
        DateTime End { get; set; }
        bool AllDayEvent { get; set; }
        void Save();
        void Delete();
    }

    public interface _Items : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>A calendar item of the Outlook stand-in (stubs/Outlook) seen through the interop interface.</summary>
    internal class OutlookAppointmentItem : _AppointmentItem
    {
        internal OutlookAppointmentItem(Microsoft.Office.Interop.Outlook.AppointmentItem item) { Item = item; }
        internal Microsoft.Office.Interop.Outlook.AppointmentItem Item { get; private set; }
        public string EntryID { get { return Item.EntryID; } }
        public string Subject { get { return Item.Subject; } set { Item.Subject = value; } }
        public DateTime Start { get { return Item.Start; } set { Item.Start = value; } }
        public DateTime End { get { return Item.End; } set { Item.End = value; } }
        public bool AllDayEvent { get { return Item.AllDayEvent; } set { Item.AllDayEvent = value; } }
        public void Save() { Item.Save(); }
        public void Delete() { Item.Delete(); }
    }

    internal class OutlookItems : _Items
    {
        readonly List<object> _items;
        internal OutlookItems(Microsoft.Office.Interop.Outlook.Items items)
        {
            _items = items.Cast<object>().Select(i => i is Microsoft.Office.Interop.Outlook.AppointmentItem ? new OutlookAppointmentItem((Microsoft.Office.Interop.Outlook.AppointmentItem)i) : i).ToList();
        }
        public int Count { get { return _items.Count; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraScheduler.Outlook
{
    using DevExpress.XtraScheduler.Outlook.Interop;
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>Chooses the calendar items an exchange works on.</summary>
    public class OutlookCalendarProvider
    {
        protected virtual List<_AppointmentItem> PrepareItemsForExchange(_Items items)
        {
            return items == null ? new List<_AppointmentItem>() : items.OfType<_AppointmentItem>().ToList();
        }

        internal List<_AppointmentItem> GetCalendarItems()
        {
            Outlook.MAPIFolder calendar = new Outlook.Application().GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderCalendar);
            return PrepareItemsForExchange(new OutlookItems(calendar.Items));
        }
    }

    /// <summary>
    /// Exports the storage's appointments to the Outlook calendar (the Outlook stand-in): an
    /// appointment whose foreign ID names no calendar item is created there and gets the new item's
    /// EntryID in its foreign ID field; one that names an item replaces its subject and times;
    /// calendar items no appointment names are offered for deletion with no appointment. Each step
    /// goes through AppointmentSynchronizing first, which may cancel it. Errors go to OnException.
    /// </summary>
    public class OutlookExportSynchronizer : AppointmentExportSynchronizer, ISupportCalendarFolders
    {
        OutlookCalendarProvider _calendarProvider = new OutlookCalendarProvider();

        public OutlookExportSynchronizer(SchedulerStorage storage) : base(storage) { CalendarFolderName = ""; }

        /// <summary>
        /// Stored but never read: this stub always works on the default calendar folder. In
        /// DevExpress, the Outlook synchronizers use CalendarFolderName to pick a calendar folder
        /// by name.
        /// </summary>
        public string CalendarFolderName { get; set; }

        public void SetCalendarProvider(OutlookCalendarProvider provider)
        {
            _calendarProvider = provider ?? new OutlookCalendarProvider();
        }

        public override void Synchronize()
        {
            List<_AppointmentItem> calendar;
            try { calendar = _calendarProvider.GetCalendarItems(); }
            catch (Exception error) { RaiseException(error); return; }
            HashSet<string> linked = new HashSet<string>();
            foreach (Appointment appointment in Storage.Appointments.Items)
            {
                try
                {
                    string foreignId = string.IsNullOrEmpty(ForeignIdFieldName) ? null : Convert.ToString(appointment.CustomFields[ForeignIdFieldName]);
                    _AppointmentItem item = string.IsNullOrEmpty(foreignId) ? null : calendar.FirstOrDefault(i => i.EntryID == foreignId);
                    SynchronizeOperation operation = item == null ? SynchronizeOperation.Create : SynchronizeOperation.Replace;
                    if (item != null) linked.Add(item.EntryID);
                    if (!OnAppointmentSynchronizing(appointment, operation)) continue;
                    if (item == null) item = new OutlookAppointmentItem((Outlook.AppointmentItem)new Outlook.Application().CreateItem(Outlook.OlItemType.olAppointmentItem));
                    // Only the subject, start, end and all-day flag reach the calendar item in
                    // this stub. In DevExpress, the Outlook export also carries other appointment
                    // fields, such as the description and location.
                    item.Subject = appointment.Subject;
                    item.Start = appointment.Start;
                    item.End = appointment.End;
                    item.AllDayEvent = appointment.AllDay;
                    item.Save();
                    linked.Add(item.EntryID);
                    if (operation == SynchronizeOperation.Create && !string.IsNullOrEmpty(ForeignIdFieldName))
                        SetForeignId(appointment, item.EntryID);
                }
                catch (Exception error) { RaiseException(error); }
            }
            foreach (_AppointmentItem item in calendar.Where(i => !linked.Contains(i.EntryID)))
            {
                if (OnAppointmentSynchronizing(null, SynchronizeOperation.Delete)) item.Delete();
            }
        }

        /// <summary>The foreign ID goes to the appointment and to the mapped member of its source row.</summary>
        void SetForeignId(Appointment appointment, string entryId)
        {
            appointment.CustomFields.SetValue(ForeignIdFieldName, entryId);
            AppointmentCustomFieldMapping mapping = Storage.Appointments.CustomFieldMappings.FirstOrDefault(m => m.Name == ForeignIdFieldName);
            object row = appointment.GetSourceObject(Storage);
            if (mapping != null && row != null) AppointmentStorage.Set(row, mapping.Member, entryId);
        }
    }
}
