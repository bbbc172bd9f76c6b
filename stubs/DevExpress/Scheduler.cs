// Stand-in for the DevExpress XtraScheduler (no package registry serves it).
// Scheduler storage and its Outlook exchange: appointments read from a bound list through the
// field mappings, recurring series expanded into occurrences, and the export synchronizer. There
// is no mail client to talk to here, so an exchange reports that through OnException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;

namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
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

    public class CustomFieldCollection
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public int Count { get { return _values.Count; } }
        public object this[string name]
        {
            get { object value; return _values.TryGetValue(name, out value) ? value : null; }
            set { _values[name] = value; }
        }
        internal CustomFieldCollection Copy()
        {
            CustomFieldCollection copy = new CustomFieldCollection();
            foreach (var pair in _values) copy._values[pair.Key] = pair.Value;
            return copy;
        }
    }

    public class Appointment
    {
        public Appointment() : this(AppointmentType.Normal) { }
        public Appointment(AppointmentType type) { Type = type; CustomFields = new CustomFieldCollection(); }

        public AppointmentType Type { get; internal set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } set { End = Start + value; } }
        public string Subject { get; set; }
        public string Description { get; set; }
        public bool AllDay { get; set; }
        public int LabelId { get; set; }
        public int StatusId { get; set; }
        public object ResourceId { get; set; }
        /// <summary>The series pattern as recurrence XML (RecurrenceInfo element).</summary>
        public string RecurrenceInfoXml { get; set; }
        public CustomFieldCollection CustomFields { get; private set; }
        /// <summary>The pattern an occurrence belongs to.</summary>
        public Appointment RecurrencePattern { get; internal set; }
        public bool IsRecurring { get { return Type != AppointmentType.Normal; } }
        public bool IsOccurrence { get { return Type == AppointmentType.Occurrence; } }
        internal object SourceObject { get; set; }

        public object GetSourceObject(SchedulerStorage storage) { return SourceObject; }

        public Appointment Copy()
        {
            Appointment copy = (Appointment)MemberwiseClone();
            copy.CustomFields = CustomFields.Copy();
            return copy;
        }
    }

    public class AppointmentBaseCollection : List<Appointment> { }

    public class AppointmentCollection : AppointmentBaseCollection { }

    public class AppointmentStartDateComparer : IComparer<Appointment>
    {
        public int Compare(Appointment x, Appointment y) { return x.Start.CompareTo(y.Start); }
    }

    /// <summary>The appointments of a storage, read from DataSource through Mappings.</summary>
    public class AppointmentStorage
    {
        public AppointmentStorage()
        {
            Mappings = new AppointmentMappingInfo();
            CustomFieldMappings = new AppointmentCustomFieldMappingCollection();
        }

        public AppointmentMappingInfo Mappings { get; private set; }
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; private set; }

        public object DataSource { get; set; }

        /// <summary>The appointments of the bound list as they stand now.</summary>
        public AppointmentCollection Items
        {
            get
            {
                AppointmentCollection items = new AppointmentCollection();
                IListSource source = DataSource as IListSource;
                IEnumerable list = source != null ? source.GetList() : DataSource as IEnumerable;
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
                    items.Add(a);
                }
                return items;
            }
        }
    }

    public class SchedulerStorage : Component
    {
        public SchedulerStorage() { Appointments = new AppointmentStorage(); }

        public AppointmentStorage Appointments { get; private set; }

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
                    foreach (DateTime occurrenceStart in Recurrence.Starts(a, end))
                    {
                        if (occurrenceStart + a.Duration < start) continue;
                        Appointment occurrence = a.Copy();
                        occurrence.Type = AppointmentType.Occurrence;
                        occurrence.RecurrencePattern = a;
                        occurrence.Start = occurrenceStart;
                        occurrence.End = occurrenceStart + a.Duration;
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

    /// <summary>
    /// Occurrence starts of a series from its recurrence XML: Type (0 daily, 1 weekly, 2 monthly,
    /// 3 yearly), Periodicity, WeekDays (flags, Sunday = 1), Range (0 no end, 1 OccurrenceCount,
    /// 2 End date), dates written as MM/dd/yyyy HH:mm:ss.
    /// </summary>
    internal static class Recurrence
    {
        internal static IEnumerable<DateTime> Starts(Appointment pattern, DateTime until)
        {
            XElement info;
            try { info = XElement.Parse(pattern.RecurrenceInfoXml); }
            catch (Exception) { yield break; }
            Func<string, int, int> number = (name, fallback) => { int v; return int.TryParse((string)info.Attribute(name), out v) ? v : fallback; };
            int type = number("Type", 0), every = Math.Max(1, number("Periodicity", 1)), range = number("Range", 0), count = number("OccurrenceCount", 1);
            int weekDays = number("WeekDays", 0);
            DateTime last;
            if (range != 2 || !DateTime.TryParseExact((string)info.Attribute("End"), "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out last))
                last = DateTime.MaxValue;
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
}

namespace DevExpress.XtraScheduler.Outlook
{
    using DevExpress.XtraScheduler.Outlook.Interop;

    /// <summary>Chooses the calendar items an exchange works on.</summary>
    public class OutlookCalendarProvider
    {
        protected virtual List<_AppointmentItem> PrepareItemsForExchange(_Items items)
        {
            return items == null ? new List<_AppointmentItem>() : items.OfType<_AppointmentItem>().ToList();
        }
    }

    /// <summary>
    /// Exports the storage's appointments to the Outlook calendar. Outlook is reached through
    /// COM, which this platform does not have, so Synchronize reports that the calendar cannot
    /// be opened and leaves the appointments unchanged.
    /// </summary>
    public class OutlookExportSynchronizer : AppointmentExportSynchronizer, ISupportCalendarFolders
    {
        OutlookCalendarProvider _calendarProvider = new OutlookCalendarProvider();

        public OutlookExportSynchronizer(SchedulerStorage storage) : base(storage) { CalendarFolderName = ""; }

        public string CalendarFolderName { get; set; }

        public void SetCalendarProvider(OutlookCalendarProvider provider)
        {
            _calendarProvider = provider ?? new OutlookCalendarProvider();
        }

        public override void Synchronize()
        {
            RaiseException(new InvalidOperationException("The Outlook calendar cannot be opened: Outlook is not available on this computer."));
        }
    }
}
