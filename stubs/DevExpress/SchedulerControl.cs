// Stand-in for the DevExpress XtraScheduler calendar control (no package registry serves it), on a
// WinForms control drawn by hand: Day, Work Week, Week and Month views of the storage's appointments,
// grouped by resource; cell and appointment selection; double-click and context menus; dragging of
// appointments in the time views; the date navigator beside it. The control raises the events the
// scheduler pane handles, and the storage (Scheduler.cs) writes the changes back to the bound rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// A hand-drawn WinForms calendar, with the event argument, option and menu types its events
    /// and menus use. On every paint and mouse press, BuildLayout asks the storage for the
    /// appointments of the visible days. It turns them into cell and item rectangles, and the hit
    /// tests and drawing read those lists. Mouse handlers change the selection fields or move an
    /// appointment. Menus are built as SchedulerPopupMenu objects and passed through
    /// PopupMenuShowing. They are then copied into a ContextMenuStrip, which is disposed after it
    /// closes. DateNavigator follows the control's StartChanged and ActiveViewChanged events and
    /// sets its Start on a day click.
    /// </summary>
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }

        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Checked { get; set; }
        public event EventHandler Click;
        /// <summary>The items of the submenu the item opens, or null.</summary>
        internal DXMenuItemCollection Items { get; set; }

        internal void OnClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class DXMenuItemCollection : List<DXMenuItem> { }

    public class DXPopupMenu
    {
        public DXPopupMenu() { Items = new DXMenuItemCollection(); }
        public DXMenuItemCollection Items { get; private set; }
    }
}

// Namespaces the scheduler pane names in its usings; the calendar uses nothing from them.
namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
}

namespace DevExpress.XtraTabbedMdi
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>Where an appointment is drawn.</summary>
    public class AppointmentViewInfo
    {
        internal AppointmentViewInfo(Appointment appointment, Rectangle bounds) { Appointment = appointment; Bounds = bounds; }
        public Appointment Appointment { get; private set; }
        public Rectangle Bounds { get; private set; }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Week, Month, Timeline, WorkWeek }
    public enum SchedulerGroupType { None, Date, Resource }
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }
    public enum AppointmentTimeVisibility { Auto, Always, Never }
    public enum AppointmentImageType { Recurrence, NoRecurrence, Reminder }
    public enum RecurrentAppointmentAction { Cancel, Occurrence, Series }
    public enum SchedulerMenuItemId
    {
        DefaultMenu, RulerMenu, AppointmentMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment, NewRecurringEvent,
        GotoToday, SwitchViewMenu, SwitchToDayView, SwitchToWorkWeekView, SwitchToWeekView, SwitchToMonthView,
        CustomizeTimeRuler, TimeScaleItem, OpenAppointment, DeleteAppointment
    }

    /// <summary>A span of time; SameDay when it ends on the day it starts (midnight after counts).</summary>
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
        public bool SameDay { get { return End <= Start.Date.AddDays(1); } }
        public override bool Equals(object obj) { TimeInterval o = obj as TimeInterval; return o != null && o.Start == Start && o.End == End; }
        public override int GetHashCode() { return Start.GetHashCode() ^ End.GetHashCode(); }
    }

    /// <summary>Hours of a day, such as the work time.</summary>
    public class TimeOfDayInterval
    {
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
        public TimeInterval ToTimeInterval(DateTime date) { return new TimeInterval(date.Date + Start, date.Date + End); }
    }

    public class TimeRuler { }
    public class TimeRulerCollection : List<TimeRuler> { }

    public class TimeSlot
    {
        public TimeSlot(TimeSpan value, string displayName, string menuCaption) { Value = value; DisplayName = displayName; MenuCaption = menuCaption; }
        public TimeSpan Value { get; private set; }
        public string DisplayName { get; private set; }
        public string MenuCaption { get; private set; }
    }
    public class TimeSlotCollection : List<TimeSlot> { }

    public class Resource : PersistentObject
    {
        public static readonly Resource Empty = new Resource(null, "");
        internal Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; private set; }
        public string Caption { get; private set; }
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; }
        public string Caption { get; set; }
    }

    /// <summary>The resources (columns) of a storage, read from DataSource through Mappings.</summary>
    public class ResourceStorage
    {
        public ResourceStorage() { Mappings = new ResourceMappingInfo(); }
        public ResourceMappingInfo Mappings { get; private set; }
        public object DataSource { get; set; }

        public List<Resource> Items
        {
            get
            {
                List<Resource> items = new List<Resource>();
                IEnumerable list = ListBindingHelper.GetList(DataSource) as IEnumerable;
                if (list == null) return items;
                foreach (object row in list)
                {
                    PropertyDescriptorCollection p = TypeDescriptor.GetProperties(row);
                    PropertyDescriptor id = Mappings.Id == null ? null : p[Mappings.Id], caption = Mappings.Caption == null ? null : p[Mappings.Caption];
                    Resource r = new Resource(id == null ? null : id.GetValue(row), caption == null ? "" : Convert.ToString(caption.GetValue(row)));
                    r.SourceObject = row;
                    items.Add(r);
                }
                return items;
            }
        }
    }

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(PersistentObject obj) { Object = obj; }
        public PersistentObject Object { get; private set; }
    }
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList objects) { Objects = objects; }
        public IList Objects { get; private set; }
    }
    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public class FetchAppointmentsEventArgs : EventArgs
    {
        public FetchAppointmentsEventArgs(TimeInterval interval) { Interval = interval; }
        public TimeInterval Interval { get; private set; }
    }
    public delegate void FetchAppointmentsEventHandler(object sender, FetchAppointmentsEventArgs e);

    public class AppointmentOperationEventArgs : EventArgs
    {
        public AppointmentOperationEventArgs(Appointment appointment) { Appointment = appointment; Allow = true; }
        public Appointment Appointment { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);

    public class AppointmentDragEventArgs : EventArgs
    {
        public AppointmentDragEventArgs(Appointment source, Appointment edited) { SourceAppointment = source; EditedAppointment = edited; Allow = true; }
        public Appointment SourceAppointment { get; private set; }
        public Appointment EditedAppointment { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public class AppointmentResizeEventArgs : EventArgs
    {
        public AppointmentResizeEventArgs(Appointment source, Appointment edited) { SourceAppointment = source; EditedAppointment = edited; }
        public Appointment SourceAppointment { get; private set; }
        public Appointment EditedAppointment { get; private set; }
    }
    public delegate void AppointmentResizeEventHandler(object sender, AppointmentResizeEventArgs e);

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class AppointmentImageInfoCollection : List<AppointmentImageType>
    {
        public void AddStandard(AppointmentImageType type) { Add(type); }
    }

    public class AppointmentImagesEventArgs : EventArgs
    {
        public AppointmentImagesEventArgs(AppointmentViewInfo viewInfo) { ViewInfo = viewInfo; ImageInfoList = new AppointmentImageInfoCollection(); }
        public AppointmentViewInfo ViewInfo { get; private set; }
        public AppointmentImageInfoCollection ImageInfoList { get; private set; }
    }
    public delegate void AppointmentImagesEventHandler(object sender, AppointmentImagesEventArgs e);

    public class SchedulerMenuItem : DXMenuItem
    {
        public SchedulerMenuItem(SchedulerMenuItemId id, string caption, EventHandler click) : base(caption, click) { Id = id; }
        public SchedulerMenuItemId Id { get; private set; }
    }

    public class SchedulerPopupMenu : DXPopupMenu
    {
        public SchedulerPopupMenu(SchedulerMenuItemId id) { Id = id; }
        public SchedulerMenuItemId Id { get; private set; }

        public SchedulerMenuItem GetMenuItemById(SchedulerMenuItemId id)
        {
            return Items.OfType<SchedulerMenuItem>().FirstOrDefault(i => i.Id == id);
        }

        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            Items.RemoveAll(i => i is SchedulerMenuItem && ((SchedulerMenuItem)i).Id == id);
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; private set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class AppearanceItemOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceItem
    {
        public AppearanceItem() { Options = new AppearanceItemOptions(); }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceItemOptions Options { get; private set; }
    }

    public class SchedulerAppearance
    {
        public SchedulerAppearance() { HeaderCaption = new AppearanceItem(); Selection = new AppearanceItem(); }
        public AppearanceItem HeaderCaption { get; private set; }
        public AppearanceItem Selection { get; private set; }
    }

    public class WeekViewAppearance
    {
        public WeekViewAppearance() { CellHeaderCaption = new AppearanceItem(); TodayCellHeaderCaption = new AppearanceItem(); }
        public AppearanceItem CellHeaderCaption { get; private set; }
        public AppearanceItem TodayCellHeaderCaption { get; private set; }
    }

    public class SchedulerOptionsBehavior
    {
        public bool SelectOnRightClick { get; set; }
        /// <summary>
        /// Never read in this stub, so no reminder window ever appears, unlike DevExpress, which
        /// shows reminder alerts when this is set.
        /// </summary>
        public bool ShowRemindersForm { get; set; }
    }

    public class SchedulerOptionsCustomization
    {
        public SchedulerOptionsCustomization()
        {
            // This control reads only AllowAppointmentCreate, AllowAppointmentDelete and
            // AllowAppointmentDrag. Copy, drag between resources, edit, resize and in-place editor
            // options have no effect here, unlike DevExpress, where each gates its operation.
            AllowAppointmentCopy = AllowAppointmentDelete = AllowAppointmentDrag = AllowAppointmentDragBetweenResources =
                AllowAppointmentEdit = AllowAppointmentResize = AllowAppointmentCreate = AllowInplaceEditor = UsedAppointmentType.All;
        }
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
    }

    public class SchedulerOptionsView
    {
        public bool ShowOnlyResourceAppointments { get; set; }
    }

    public class AppointmentDisplayOptions
    {
        public AppointmentTimeVisibility EndTimeVisibility { get; set; }
    }

    public class SchedulerViewBase
    {
        internal SchedulerViewBase(SchedulerControl control) { Control = control; Enabled = true; ResourcesPerPage = 0; }
        internal SchedulerControl Control { get; private set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// Never read in this stub, so all resources show side by side, unlike DevExpress, which
        /// limits the resource columns shown at once to this number.
        /// </summary>
        public int ResourcesPerPage { get; set; }
    }

    /// <summary>A time view: a row per time slot, a column per day and resource.</summary>
    public class DayView : SchedulerViewBase
    {
        TimeSpan _timeScale = TimeSpan.FromMinutes(30);

        internal DayView(SchedulerControl control) : base(control)
        {
            TimeRulers = new TimeRulerCollection();
            // Starts empty in this stub, so the ruler menu lists only the time scales a caller
            // adds, unlike DevExpress, which fills the collection with standard scales.
            TimeSlots = new TimeSlotCollection();
            WorkTime = new TimeOfDayInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
        }

        public TimeRulerCollection TimeRulers { get; private set; }
        public TimeSlotCollection TimeSlots { get; private set; }
        public TimeOfDayInterval WorkTime { get; private set; }

        public TimeSpan TimeScale
        {
            get { return _timeScale; }
            set { _timeScale = value.TotalMinutes >= 1 ? value : TimeSpan.FromMinutes(30); Control.Invalidate(); }
        }

        public TimeInterval SelectedInterval { get { return Control.SelectedInterval; } }

        /// <summary>Shows the day of the interval and scrolls its start into sight.</summary>
        public void GotoTimeInterval(TimeInterval interval)
        {
            if (interval == null) return;
            DateTime first = Control.FirstVisibleDay;
            if (interval.Start.Date < first || interval.Start.Date >= first.AddDays(Control.VisibleDayCount)) Control.Start = interval.Start.Date;
            Control.ScrollToTime(interval.Start.TimeOfDay);
        }
    }

    public class WorkWeekView : DayView
    {
        internal WorkWeekView(SchedulerControl control) : base(control) { }
    }

    public class WeekView : SchedulerViewBase
    {
        internal WeekView(SchedulerControl control) : base(control) { Appearance = new WeekViewAppearance(); }
        public WeekViewAppearance Appearance { get; private set; }
    }

    public class MonthView : WeekView
    {
        internal MonthView(SchedulerControl control) : base(control) { AppointmentDisplayOptions = new AppointmentDisplayOptions(); }
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; private set; }
    }

    public class TimelineView : SchedulerViewBase
    {
        internal TimelineView(SchedulerControl control) : base(control) { }
    }

    public class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl control)
        {
            DayView = new DayView(control);
            WorkWeekView = new WorkWeekView(control);
            WeekView = new WeekView(control);
            MonthView = new MonthView(control);
            TimelineView = new TimelineView(control);
        }
        public DayView DayView { get; private set; }
        public WorkWeekView WorkWeekView { get; private set; }
        public WeekView WeekView { get; private set; }
        public MonthView MonthView { get; private set; }
        public TimelineView TimelineView { get; private set; }
    }

    /// <summary>
    /// The calendar. Day and Work Week show a time grid (a column per resource and day, an all-day
    /// row on top); Week and Month show day cells, a band per resource. Start is the day shown (the
    /// week or month around it). Selecting cells sets SelectedInterval and SelectedResource; a
    /// click on an appointment selects it; double-click opens it (EditAppointmentFormShowing) or
    /// makes a new one on the cells; right-click shows the menus through PopupMenuShowing; in the
    /// time views an appointment is dragged to another time of its resource; Delete removes the
    /// selected one.
    /// </summary>
    public class SchedulerControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 20, RulerWidth = 56, RowHeight = 20, AllDayRowHeight = 20, LineHeight = 16;

        class Cell { public Rectangle Bounds; public TimeInterval Interval; public Resource Resource; public bool AllDay; }
        class Item { public Rectangle Bounds; public Appointment Appointment; public Resource Resource; }

        SchedulerStorage _storage;
        DateTime _start = DateTime.Today;
        SchedulerViewType _viewType = SchedulerViewType.Day;
        int _updateCount;
        TimeInterval _lastFetched;
        TimeInterval _selection;
        Resource _selectedResource;
        readonly AppointmentBaseCollection _selectedAppointments = new AppointmentBaseCollection();
        readonly VScrollBar _scroll = new VScrollBar();
        readonly List<Cell> _cells = new List<Cell>();
        readonly List<Item> _items = new List<Item>();
        readonly List<Rectangle> _headers = new List<Rectangle>();
        readonly List<string> _headerTexts = new List<string>();
        Rectangle _body, _ruler;
        // Mouse state: a press on an appointment may become a drag; a press on cells selects them.
        Item _pressed;
        Cell _pressedCell, _dropCell;
        Point _pressPoint;
        bool _dragging, _selecting;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            Views = new SchedulerViewRepository(this);
            Appearance = new SchedulerAppearance();
            LookAndFeel = new UserLookAndFeel();
            OptionsBehavior = new SchedulerOptionsBehavior();
            OptionsCustomization = new SchedulerOptionsCustomization();
            OptionsView = new SchedulerOptionsView();
            _scroll.Scroll += delegate { Invalidate(); };
            Controls.Add(_scroll);
        }

        public SchedulerViewRepository Views { get; private set; }
        public DayView DayView { get { return Views.DayView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        /// <summary>
        /// Of these appearances, only HeaderCaption's font is read when painting. Selection,
        /// ForeColor, the week view appearance and LookAndFeel change nothing here, unlike
        /// DevExpress.
        /// </summary>
        public SchedulerAppearance Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; private set; }
        public SchedulerOptionsCustomization OptionsCustomization { get; private set; }
        public SchedulerOptionsView OptionsView { get; private set; }
        /// <summary>
        /// Only Resource has an effect in VisibleResources; Date is drawn as None here, unlike
        /// DevExpress, which groups resources under each date.
        /// </summary>
        public SchedulerGroupType GroupType { get; set; }

        public event EventHandler ActiveViewChanged;
        public event EventHandler StartChanged;
        public event AppointmentImagesEventHandler InitAppointmentImages;
        public event AppointmentOperationEventHandler AllowAppointmentDrag;
        /// <summary>
        /// This stub has no resizing by mouse. AllowAppointmentResize and AppointmentResized are
        /// never raised, unlike DevExpress, where an appointment's edges can be dragged.
        /// </summary>
        public event AppointmentOperationEventHandler AllowAppointmentResize;
        public event AppointmentOperationEventHandler AllowAppointmentDelete;
        public event AppointmentOperationEventHandler AllowAppointmentCreate;
        public event AppointmentDragEventHandler AppointmentDrag;
        public event AppointmentResizeEventHandler AppointmentResized;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;

        public SchedulerStorage Storage
        {
            get { return _storage; }
            set
            {
                if (_storage != null) _storage.Redraw -= Storage_Redraw;
                _storage = value;
                if (_storage != null) _storage.Redraw += Storage_Redraw;
                _lastFetched = null;
                CheckFetch();
            }
        }

        /// <summary>The day shown; the Work Week, Week and Month views show the week or month around it.</summary>
        public DateTime Start
        {
            get { return _start; }
            set
            {
                if (value.Date == _start) return;
                TimeSpan time = _selection == null ? DayView.WorkTime.Start : _selection.Start.TimeOfDay;
                TimeSpan length = _selection == null ? DayView.TimeScale : _selection.Duration;
                _start = value.Date;
                _selection = new TimeInterval(_start + time, length);
                if (StartChanged != null) StartChanged(this, EventArgs.Empty);
                CheckFetch();
                Invalidate();
            }
        }

        public SchedulerViewType ActiveViewType
        {
            get { return _viewType; }
            set
            {
                if (value == _viewType) return;
                _viewType = value;
                if (ActiveViewChanged != null) ActiveViewChanged(this, EventArgs.Empty);
                CheckFetch();
                Invalidate();
            }
        }

        public TimeInterval SelectedInterval
        {
            get { return _selection ?? (_selection = new TimeInterval(_start + DayView.WorkTime.Start, DayView.TimeScale)); }
        }

        public Resource SelectedResource
        {
            get { return _selectedResource ?? VisibleResources().First(); }
        }

        public AppointmentBaseCollection SelectedAppointments { get { return _selectedAppointments; } }

        /// <summary>
        /// Empty in this stub, so nothing is deferred while the designer sets properties, unlike
        /// DevExpress, which holds back updates between these calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { _updateCount++; }
        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) { CheckFetch(); Invalidate(); }
        }

        public void RefreshData()
        {
            if (_storage != null) _storage.RefreshData();
        }

        /// <summary>Raises EditAppointmentFormShowing; there is no built-in form to show otherwise.</summary>
        public void ShowEditAppointmentForm(Appointment apt)
        {
            AppointmentFormEventArgs e = new AppointmentFormEventArgs(apt);
            if (EditAppointmentFormShowing != null) EditAppointmentFormShowing(this, e);
            Invalidate();
        }

        /// <summary>
        /// Asks whether a change of an occurrence applies to it alone or to its series. Cancel puts the
        /// occurrence back as its series has it.
        /// </summary>
        public RecurrentAppointmentAction ShowEditRecurrentAppointmentForm(Appointment apt)
        {
            using (Form form = new Form())
            {
                form.Text = "Edit Recurring Item";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(330, 130);
                Label label = new Label { Text = "\"" + apt.Subject + "\" is a recurring item. Do you want to change:", Bounds = new Rectangle(12, 10, 306, 30) };
                RadioButton occurrence = new RadioButton { Text = "Only this occurrence", Bounds = new Rectangle(24, 42, 280, 20) };
                RadioButton series = new RadioButton { Text = "The series", Bounds = new Rectangle(24, 64, 280, 20), Checked = true };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(162, 96, 75, 23) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(243, 96, 75, 23) };
                form.Controls.AddRange(new Control[] { label, occurrence, series, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    apt.RestoreOccurrence();
                    return RecurrentAppointmentAction.Cancel;
                }
                return series.Checked ? RecurrentAppointmentAction.Series : RecurrentAppointmentAction.Occurrence;
            }
        }

        internal DateTime FirstVisibleDay
        {
            get
            {
                switch (_viewType)
                {
                    case SchedulerViewType.WorkWeek: return WeekStart(_start, DayOfWeek.Monday);
                    case SchedulerViewType.Week: return WeekStart(_start, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
                    case SchedulerViewType.Month: return WeekStart(new DateTime(_start.Year, _start.Month, 1), CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
                    default: return _start;
                }
            }
        }

        internal int VisibleDayCount
        {
            get
            {
                switch (_viewType)
                {
                    case SchedulerViewType.WorkWeek: return 5;
                    case SchedulerViewType.Week: return 7;
                    case SchedulerViewType.Month: return 42;
                    default: return 1;
                }
            }
        }

        bool IsTimeView { get { return _viewType == SchedulerViewType.Day || _viewType == SchedulerViewType.WorkWeek; } }
        DayView TimeView { get { return _viewType == SchedulerViewType.WorkWeek ? WorkWeekView : DayView; } }
        int SlotsPerDay { get { return Math.Max(1, (int)(TimeSpan.FromDays(1).Ticks / TimeView.TimeScale.Ticks)); } }

        internal static DateTime WeekStart(DateTime day, DayOfWeek first)
        {
            return day.Date.AddDays(-(((int)day.DayOfWeek - (int)first + 7) % 7));
        }

        internal void ScrollToTime(TimeSpan time)
        {
            SetScrollSlot((int)(time.Ticks / TimeView.TimeScale.Ticks));
        }

        /// <summary>Scrolls the time view to that slot, kept within the scroll range.</summary>
        void SetScrollSlot(int slot)
        {
            _scroll.Value = Math.Max(_scroll.Minimum, Math.Min(Math.Max(_scroll.Minimum, _scroll.Maximum - _scroll.LargeChange + 1), slot));
            Invalidate();
        }

        void Storage_Redraw(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>Asks the storage for the shown interval when it changed.</summary>
        void CheckFetch()
        {
            if (_updateCount > 0 || _storage == null) return;
            DateTime first = FirstVisibleDay;
            TimeInterval interval = new TimeInterval(first, first.AddDays(VisibleDayCount));
            _storage.VisibleInterval = interval;
            if (interval.Equals(_lastFetched)) return;
            _lastFetched = interval;
            _storage.OnFetchAppointments(interval);
        }

        List<Resource> VisibleResources()
        {
            List<Resource> resources = _storage == null || GroupType != SchedulerGroupType.Resource ? new List<Resource>() : _storage.Resources.Items;
            if (resources.Count == 0) resources.Add(Resource.Empty);
            return resources;
        }

        static bool SameResource(object a, object b)
        {
            return Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        IEnumerable<Appointment> AppointmentsOf(Resource resource, DateTime start, DateTime end, AppointmentBaseCollection all)
        {
            return all.Where(a => a.Start < end && (a.End > start || (a.End == a.Start && a.Start >= start))
                && (resource.Id == null || SameResource(a.ResourceId, resource.Id) || (!OptionsView.ShowOnlyResourceAppointments && a.ResourceId == null)))
                .OrderBy(a => a.Start);
        }

        #region Layout

        /// <summary>Places the cells, headers and appointments of the active view.</summary>
        void BuildLayout()
        {
            _cells.Clear(); _items.Clear(); _headers.Clear(); _headerTexts.Clear();
            _ruler = Rectangle.Empty;
            List<Resource> resources = VisibleResources();
            DateTime first = FirstVisibleDay;
            AppointmentBaseCollection all = _storage == null ? new AppointmentBaseCollection() : _storage.GetAppointments(first, first.AddDays(VisibleDayCount));
            if (_scroll.Visible != IsTimeView) _scroll.Visible = IsTimeView;
            _scroll.SetBounds(ClientSize.Width - _scroll.Width, 0, _scroll.Width, ClientSize.Height);
            Rectangle area = new Rectangle(0, 0, Math.Max(1, ClientSize.Width - (IsTimeView ? _scroll.Width : 0)), ClientSize.Height);
            if (IsTimeView) LayoutTimeView(area, resources, first, all);
            else LayoutDayCells(area, resources, first, all);
        }

        void LayoutTimeView(Rectangle area, List<Resource> resources, DateTime first, AppointmentBaseCollection all)
        {
            int days = VisibleDayCount, columns = days * resources.Count;
            int width = Math.Max(1, (area.Width - RulerWidth) / columns);
            int top = resources[0].Id != null ? HeaderHeight : 0;
            // Each column's appointments, by resource and day; the all-day row is as high as the fullest column needs.
            List<Appointment>[,] columnItems = new List<Appointment>[resources.Count, days];
            int allDayRows = 1;
            for (int r = 0; r < resources.Count; r++)
                for (int d = 0; d < days; d++)
                {
                    columnItems[r, d] = AppointmentsOf(resources[r], first.AddDays(d), first.AddDays(d + 1), all).ToList();
                    allDayRows = Math.Max(allDayRows, columnItems[r, d].Count(InAllDayRow));
                }
            int bodyTop = top + HeaderHeight + allDayRows * AllDayRowHeight + 2;
            _body = new Rectangle(RulerWidth, bodyTop, width * columns, Math.Max(0, area.Height - bodyTop));
            _ruler = new Rectangle(0, bodyTop, RulerWidth, _body.Height);
            int visibleSlots = Math.Max(1, _body.Height / RowHeight);
            _scroll.Minimum = 0;
            _scroll.Maximum = SlotsPerDay - 1;
            _scroll.LargeChange = Math.Min(SlotsPerDay, visibleSlots);
            if (_scroll.Value > SlotsPerDay - _scroll.LargeChange) _scroll.Value = Math.Max(0, SlotsPerDay - _scroll.LargeChange);
            TimeSpan scale = TimeView.TimeScale;
            for (int r = 0; r < resources.Count; r++)
            {
                if (resources[r].Id != null) AddHeader(new Rectangle(RulerWidth + r * days * width, 0, days * width, HeaderHeight), resources[r].Caption);
                for (int d = 0; d < days; d++)
                {
                    DateTime day = first.AddDays(d);
                    int x = RulerWidth + (r * days + d) * width;
                    AddHeader(new Rectangle(x, top, width, HeaderHeight), day.ToString(days == 1 ? "dddd, MMMM d" : "ddd d", CultureInfo.CurrentCulture));
                    Rectangle allDay = new Rectangle(x, top + HeaderHeight, width, allDayRows * AllDayRowHeight);
                    _cells.Add(new Cell { Bounds = allDay, Interval = new TimeInterval(day, day.AddDays(1)), Resource = resources[r], AllDay = true });
                    for (int s = _scroll.Value; s < SlotsPerDay && (s - _scroll.Value) * RowHeight < _body.Height; s++)
                        _cells.Add(new Cell { Bounds = new Rectangle(x, bodyTop + (s - _scroll.Value) * RowHeight, width, RowHeight), Interval = new TimeInterval(day + TimeSpan.FromTicks(scale.Ticks * s), scale), Resource = resources[r] });
                    List<Appointment> dayItems = columnItems[r, d];
                    int row = 0;
                    foreach (Appointment a in dayItems.Where(InAllDayRow))
                        _items.Add(new Item { Appointment = a, Resource = resources[r], Bounds = new Rectangle(x + 2, allDay.Y + row++ * AllDayRowHeight + 1, width - 4, AllDayRowHeight - 2) });
                    // Timed appointments side by side in lanes where they overlap.
                    List<Appointment> timed = dayItems.Where(a => !InAllDayRow(a)).ToList();
                    List<DateTime> laneEnds = new List<DateTime>();
                    Dictionary<Appointment, int> lanes = new Dictionary<Appointment, int>();
                    foreach (Appointment a in timed)
                    {
                        int lane = laneEnds.FindIndex(end => end <= a.Start);
                        if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.End); } else laneEnds[lane] = a.End;
                        lanes[a] = lane;
                    }
                    int laneWidth = Math.Max(8, (width - 8) / Math.Max(1, laneEnds.Count));
                    foreach (Appointment a in timed)
                    {
                        double from = ((a.Start < day ? day : a.Start) - day).Ticks / (double)scale.Ticks - _scroll.Value;
                        double to = ((a.End > day.AddDays(1) ? day.AddDays(1) : a.End) - day).Ticks / (double)scale.Ticks - _scroll.Value;
                        int y = bodyTop + (int)(from * RowHeight), height = Math.Max(6, (int)((to - from) * RowHeight));
                        _items.Add(new Item { Appointment = a, Resource = resources[r], Bounds = new Rectangle(x + 6 + lanes[a] * laneWidth, y, laneWidth - 2, height) });
                    }
                }
            }
        }

        /// <summary>All-day appointments and those of a day or more go to the all-day row of a time view.</summary>
        static bool InAllDayRow(Appointment a)
        {
            return a.AllDay || a.Duration >= TimeSpan.FromDays(1);
        }

        void LayoutDayCells(Rectangle area, List<Resource> resources, DateTime first, AppointmentBaseCollection all)
        {
            int weeks = VisibleDayCount / 7;
            int width = Math.Max(1, area.Width / 7);
            int bandHeight = Math.Max(1, area.Height / resources.Count);
            bool month = _viewType == SchedulerViewType.Month;
            _body = area;
            for (int r = 0; r < resources.Count; r++)
            {
                int top = r * bandHeight;
                if (resources[r].Id != null) { AddHeader(new Rectangle(0, top, area.Width, HeaderHeight), resources[r].Caption); top += HeaderHeight; }
                int cellHeight = Math.Max(1, (bandHeight - (top - r * bandHeight)) / weeks);
                for (int d = 0; d < VisibleDayCount; d++)
                {
                    DateTime day = first.AddDays(d);
                    Rectangle bounds = new Rectangle((d % 7) * width, top + (d / 7) * cellHeight, width, cellHeight);
                    _cells.Add(new Cell { Bounds = bounds, Interval = new TimeInterval(day, day.AddDays(1)), Resource = resources[r], AllDay = true });
                    int line = 0;
                    foreach (Appointment a in AppointmentsOf(resources[r], day, day.AddDays(1), all))
                    {
                        Rectangle itemBounds = new Rectangle(bounds.X + 2, bounds.Y + LineHeight + 2 + line++ * LineHeight, width - 4, LineHeight - 1);
                        if (itemBounds.Bottom > bounds.Bottom) break;
                        _items.Add(new Item { Appointment = a, Resource = resources[r], Bounds = itemBounds });
                    }
                }
            }
        }

        void AddHeader(Rectangle bounds, string text)
        {
            _headers.Add(bounds);
            _headerTexts.Add(text);
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            CheckFetch();
            BuildLayout();
            Graphics g = e.Graphics;
            Resource selectedResource = SelectedResource;
            TimeInterval selectedInterval = SelectedInterval;
            bool captionFont = Appearance.HeaderCaption.Options.UseFont && Appearance.HeaderCaption.Font != null;
            using (Font ownBold = captionFont ? null : new Font(Font, FontStyle.Bold))
            using (Pen grid = new Pen(Color.FromArgb(214, 214, 214)))
            using (Brush work = new SolidBrush(Color.FromArgb(255, 255, 236)), free = new SolidBrush(Color.FromArgb(246, 240, 208)), selected = new SolidBrush(Color.FromArgb(180, 205, 240)))
            {
                Font bold = ownBold ?? Appearance.HeaderCaption.Font;
                for (int i = 0; i < _headers.Count; i++)
                {
                    g.FillRectangle(SystemBrushes.Control, _headers[i]);
                    g.DrawRectangle(SystemPens.ControlDark, _headers[i]);
                    TextRenderer.DrawText(g, _headerTexts[i], bold, _headers[i], Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                foreach (Cell cell in _cells)
                {
                    bool inWork = cell.AllDay || (cell.Interval.Start.TimeOfDay >= TimeView.WorkTime.Start && cell.Interval.Start.TimeOfDay < TimeView.WorkTime.End);
                    bool isSelected = SameResource(cell.Resource.Id, selectedResource.Id) && cell.Interval.Start < selectedInterval.End && cell.Interval.End > selectedInterval.Start
                        && (!cell.AllDay || !IsTimeView || selectedInterval.Duration >= TimeSpan.FromDays(1));
                    g.FillRectangle(isSelected ? selected : inWork || !IsTimeView ? work : free, cell.Bounds);
                    g.DrawRectangle(grid, cell.Bounds);
                    if (!IsTimeView)
                    {
                        bool today = cell.Interval.Start == DateTime.Today;
                        string caption = _viewType == SchedulerViewType.Week ? cell.Interval.Start.ToString("dddd, MMMM d", CultureInfo.CurrentCulture) : cell.Interval.Start.Day == 1 || cell.Bounds.Y < HeaderHeight * 2 ? cell.Interval.Start.ToString("MMM d", CultureInfo.CurrentCulture) : cell.Interval.Start.Day.ToString(CultureInfo.CurrentCulture);
                        Rectangle head = new Rectangle(cell.Bounds.X, cell.Bounds.Y, cell.Bounds.Width, LineHeight);
                        g.FillRectangle(today ? Brushes.Orange : SystemBrushes.Control, head);
                        TextRenderer.DrawText(g, caption, today ? bold : Font, head, _viewType == SchedulerViewType.Month && cell.Interval.Start.Month != _start.Month ? Color.Gray : Color.Black, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    }
                }
                if (IsTimeView)
                {
                    g.FillRectangle(SystemBrushes.Control, _ruler);
                    for (int s = _scroll.Value; s < SlotsPerDay && (s - _scroll.Value) * RowHeight < _ruler.Height; s++)
                    {
                        TimeSpan time = TimeSpan.FromTicks(TimeView.TimeScale.Ticks * s);
                        int y = _ruler.Y + (s - _scroll.Value) * RowHeight;
                        if (time.Minutes == 0 || TimeView.TimeScale.TotalMinutes >= 60)
                        {
                            g.DrawLine(SystemPens.ControlDark, 4, y, RulerWidth - 4, y);
                            TextRenderer.DrawText(g, DateTime.Today.Add(time).ToString("t", CultureInfo.CurrentCulture), Font, new Rectangle(0, y, RulerWidth - 4, RowHeight), Color.Black, TextFormatFlags.Right | TextFormatFlags.Top);
                        }
                    }
                }
            }
            foreach (Item item in _items) DrawAppointment(g, item);
            if (_dragging && _dropCell != null && _pressed != null)
            {
                using (Pen ghost = new Pen(Color.Black, 2) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(ghost, new Rectangle(_dropCell.Bounds.X + 4, _dropCell.Bounds.Y, _dropCell.Bounds.Width - 8, Math.Max(RowHeight, _pressed.Bounds.Height)));
            }
            base.OnPaint(e);
        }

        void DrawAppointment(Graphics g, Item item)
        {
            Appointment a = item.Appointment;
            Rectangle r = item.Bounds;
            Color color = a.LabelId == 1 ? Color.FromArgb(176, 210, 255) : a.LabelId == 0 ? Color.White : Color.FromArgb(200, 235, 190);
            using (Brush fill = new SolidBrush(color)) g.FillRectangle(fill, r);
            bool selected = _selectedAppointments.Contains(a);
            using (Pen border = new Pen(selected ? Color.Black : Color.DimGray, selected ? 2 : 1)) g.DrawRectangle(border, r);
            AppointmentImagesEventArgs images = new AppointmentImagesEventArgs(new AppointmentViewInfo(a, r));
            if (InitAppointmentImages != null) InitAppointmentImages(this, images);
            int left = r.X + 2;
            if (images.ImageInfoList.Contains(AppointmentImageType.Recurrence))
            {
                // A small circled arrow marks an item of a recurring series.
                g.DrawArc(Pens.Black, left, r.Y + 3, 9, 9, 30, 280);
                g.DrawLine(Pens.Black, left + 8, r.Y + 3, left + 9, r.Y + 7);
                left += 12;
            }
            string time = a.AllDay ? "" : _viewType == SchedulerViewType.Month && MonthView.AppointmentDisplayOptions.EndTimeVisibility == AppointmentTimeVisibility.Never
                ? a.Start.ToString("t", CultureInfo.CurrentCulture) + " "
                : a.Start.ToString("t", CultureInfo.CurrentCulture) + "-" + a.End.ToString("t", CultureInfo.CurrentCulture) + " ";
            TextRenderer.DrawText(g, time + a.Subject, Font, new Rectangle(left, r.Y + 1, r.Right - left - 1, r.Height - 2), Color.Black,
                TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        #endregion

        #region Mouse and keyboard

        Item ItemAt(Point p)
        {
            for (int i = _items.Count - 1; i >= 0; i--) if (_items[i].Bounds.Contains(p)) return _items[i];
            return null;
        }

        Cell CellAt(Point p)
        {
            return _cells.FirstOrDefault(c => c.Bounds.Contains(p));
        }

        /// <summary>Custom asks the handler; None refuses; the other values allow.</summary>
        bool Allowed(UsedAppointmentType option, AppointmentOperationEventHandler handler, Appointment apt)
        {
            if (option == UsedAppointmentType.None) return false;
            if (option == UsedAppointmentType.Recurring && !apt.IsRecurring) return false;
            if (option == UsedAppointmentType.NonRecurring && apt.IsRecurring) return false;
            if (option != UsedAppointmentType.Custom || handler == null) return true;
            AppointmentOperationEventArgs e = new AppointmentOperationEventArgs(apt);
            handler(this, e);
            return e.Allow;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left && !(e.Button == MouseButtons.Right && OptionsBehavior.SelectOnRightClick)) return;
            BuildLayout();
            Item item = ItemAt(e.Location);
            Cell cell = CellAt(e.Location);
            if (item != null)
            {
                _selectedAppointments.Clear();
                _selectedAppointments.Add(item.Appointment);
                _selectedResource = item.Resource;
                if (e.Button == MouseButtons.Left) { _pressed = item; _pressedCell = cell; _pressPoint = e.Location; }
            }
            else if (cell != null)
            {
                bool inSelection = e.Button == MouseButtons.Right && SameResource(cell.Resource.Id, SelectedResource.Id) && cell.Interval.Start >= SelectedInterval.Start && cell.Interval.End <= SelectedInterval.End;
                _selectedAppointments.Clear();
                if (!inSelection)
                {
                    _selection = new TimeInterval(cell.Interval.Start, cell.Interval.End);
                    _selectedResource = cell.Resource;
                    _pressedCell = cell;
                    _selecting = e.Button == MouseButtons.Left;
                }
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cell cell = CellAt(e.Location);
            if (_pressed != null && !_dragging && (Math.Abs(e.X - _pressPoint.X) > 4 || Math.Abs(e.Y - _pressPoint.Y) > 4))
            {
                _dragging = Allowed(OptionsCustomization.AllowAppointmentDrag, AllowAppointmentDrag, _pressed.Appointment);
                if (!_dragging) _pressed = null;
            }
            if (_dragging)
            {
                _dropCell = cell != null && cell.AllDay == _pressedCell.AllDay ? cell : _dropCell;
                Invalidate();
            }
            else if (_selecting && cell != null && _pressedCell != null && SameResource(cell.Resource.Id, _pressedCell.Resource.Id) && cell.AllDay == _pressedCell.AllDay)
            {
                DateTime start = cell.Interval.Start < _pressedCell.Interval.Start ? cell.Interval.Start : _pressedCell.Interval.Start;
                DateTime end = cell.Interval.End > _pressedCell.Interval.End ? cell.Interval.End : _pressedCell.Interval.End;
                _selection = new TimeInterval(start, end);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging && _dropCell != null && _pressedCell != null) Drop(_pressed.Appointment, _dropCell.Interval.Start - _pressedCell.Interval.Start);
            _pressed = null;
            _dragging = _selecting = false;
            _dropCell = null;
            if (e.Button == MouseButtons.Right) ShowMenu(e.Location);
            Invalidate();
        }

        /// <summary>
        /// Moves the appointment by the distance dragged, keeping its resource and length: AppointmentDrag
        /// first, then the change goes to the storage.
        /// </summary>
        void Drop(Appointment apt, TimeSpan by)
        {
            // The moved appointment always keeps its resource, unlike DevExpress, which can drop
            // it in another resource's column.
            if (by == TimeSpan.Zero) return;
            Appointment edited = apt.Copy();
            edited.SetInterval(apt.Start + by, apt.End + by);
            AppointmentDragEventArgs args = new AppointmentDragEventArgs(apt, edited);
            if (AppointmentDrag != null) AppointmentDrag(this, args);
            if (!args.Allow) return;
            apt.BeginUpdate();
            apt.Start = edited.Start;
            apt.End = edited.End;
            apt.EndUpdate();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Point p = PointToClient(MousePosition);
            BuildLayout();
            Item item = ItemAt(p);
            if (item != null) ShowEditAppointmentForm(item.Appointment);
            else if (CellAt(p) != null) NewAppointment(SelectedInterval.Duration >= TimeSpan.FromDays(1) && SelectedInterval.Start.TimeOfDay == TimeSpan.Zero);
        }

        /// <summary>A new appointment on the selected cells, offered through EditAppointmentFormShowing.</summary>
        void NewAppointment(bool allDay)
        {
            if (_storage == null) return;
            Appointment apt = _storage.CreateAppointment(AppointmentType.Normal);
            apt.Start = allDay ? SelectedInterval.Start.Date : SelectedInterval.Start;
            apt.End = allDay ? apt.Start.AddDays(1) : SelectedInterval.End;
            apt.AllDay = allDay;
            apt.ResourceId = SelectedResource.Id;
            if (Allowed(OptionsCustomization.AllowAppointmentCreate, AllowAppointmentCreate, apt)) ShowEditAppointmentForm(apt);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!IsTimeView) return;
            SetScrollSlot(_scroll.Value - Math.Sign(e.Delta) * 3);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Delete || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete is the only key this stub handles, unlike DevExpress, which also moves the
            // selection with arrow keys.
            if (e.KeyCode == Keys.Delete && _selectedAppointments.Count > 0) DeleteSelected();
        }

        void DeleteSelected()
        {
            Appointment apt = _selectedAppointments[0];
            if (!Allowed(OptionsCustomization.AllowAppointmentDelete, AllowAppointmentDelete, apt)) return;
            _selectedAppointments.Clear();
            apt.Delete();
            Invalidate();
        }

        #endregion

        #region Menus

        void ShowMenu(Point p)
        {
            SchedulerPopupMenu menu;
            if (ItemAt(p) != null)
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.AppointmentMenu);
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.OpenAppointment, "&Open", delegate { if (_selectedAppointments.Count > 0) ShowEditAppointmentForm(_selectedAppointments[0]); }));
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.DeleteAppointment, "&Delete", delegate { if (_selectedAppointments.Count > 0) DeleteSelected(); }));
            }
            else if (_ruler.Contains(p))
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.RulerMenu);
                AddNewItems(menu);
                bool first = true;
                foreach (TimeSlot slot in TimeView.TimeSlots)
                {
                    TimeSpan value = slot.Value;
                    menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.TimeScaleItem, slot.MenuCaption, delegate { TimeView.TimeScale = value; }) { BeginGroup = first, Checked = value == TimeView.TimeScale });
                    first = false;
                }
                menu.Items.Add(SwitchViewMenu());
                // No click action in this stub, unlike DevExpress, which opens a time ruler
                // dialog.
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.CustomizeTimeRuler, "&Customize Time Ruler...", null));
            }
            else
            {
                menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                AddNewItems(menu);
                menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.GotoToday, "Go to &Today", delegate { Start = DateTime.Today; }) { BeginGroup = true });
                menu.Items.Add(SwitchViewMenu());
            }
            if (PopupMenuShowing != null) PopupMenuShowing(this, new PopupMenuShowingEventArgs(menu));
            if (menu.Items.Count == 0) return;
            ContextMenuStrip strip = new ContextMenuStrip();
            AddToStrip(strip.Items, menu.Items);
            strip.Closed += delegate { BeginInvoke((MethodInvoker)strip.Dispose); };
            strip.Show(this, p);
        }

        void AddNewItems(SchedulerPopupMenu menu)
        {
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAppointment, "New Appoint&ment", delegate { NewAppointment(false); }));
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewAllDayEvent, "New All Day &Event", delegate { NewAppointment(true); }));
            // The recurring items get no click action in this stub, unlike DevExpress, which opens
            // its appointment form with recurrence set.
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringAppointment, "New Recurring &Appointment", null));
            menu.Items.Add(new SchedulerMenuItem(SchedulerMenuItemId.NewRecurringEvent, "New Recurring E&vent", null));
        }

        SchedulerMenuItem SwitchViewMenu()
        {
            return new SchedulerMenuItem(SchedulerMenuItemId.SwitchViewMenu, "Change View To", null)
            {
                BeginGroup = true,
                Items = new DXMenuItemCollection
                {
                    new SchedulerMenuItem(SchedulerMenuItemId.SwitchToDayView, "&Day View", delegate { ActiveViewType = SchedulerViewType.Day; }),
                    new SchedulerMenuItem(SchedulerMenuItemId.SwitchToWorkWeekView, "&Work Week View", delegate { ActiveViewType = SchedulerViewType.WorkWeek; }),
                    new SchedulerMenuItem(SchedulerMenuItemId.SwitchToWeekView, "W&eek View", delegate { ActiveViewType = SchedulerViewType.Week; }),
                    new SchedulerMenuItem(SchedulerMenuItemId.SwitchToMonthView, "&Month View", delegate { ActiveViewType = SchedulerViewType.Month; }),
                },
            };
        }

        void AddToStrip(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (DXMenuItem item in items)
            {
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                DXMenuItem source = item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption) { Checked = item.Checked };
                if (item.Items != null) AddToStrip(menuItem.DropDownItems, item.Items);
                else menuItem.Click += delegate { source.OnClick(); };
                target.Add(menuItem);
            }
        }

        #endregion
    }

    /// <summary>
    /// A month calendar beside the scheduler, drawn by hand: the arrows page the month, a click on a
    /// day makes it the scheduler's Start. The days the scheduler shows are marked.
    /// </summary>
    public class DateNavigator : Control, ISupportInitialize
    {
        const int TitleHeight = 22, DayHeight = 18;
        DateTime _date = DateTime.Today;
        DateTime _month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        SchedulerControl _scheduler;

        public DateNavigator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        /// <summary>
        /// BorderStyle, HotDate and ShowWeekNumbers are stored but never read when painting, so no
        /// week numbers appear, unlike the DevExpress navigator.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public DateTime? HotDate { get; set; }
        public bool ShowWeekNumbers { get; set; }

        public DateTime DateTime
        {
            get { return _date; }
            set { _date = value.Date; _month = new DateTime(_date.Year, _date.Month, 1); Invalidate(); }
        }

        public SchedulerControl SchedulerControl
        {
            get { return _scheduler; }
            set
            {
                if (_scheduler != null) { _scheduler.StartChanged -= Scheduler_Changed; _scheduler.ActiveViewChanged -= Scheduler_Changed; }
                _scheduler = value;
                if (_scheduler != null) { _scheduler.StartChanged += Scheduler_Changed; _scheduler.ActiveViewChanged += Scheduler_Changed; }
            }
        }

        void Scheduler_Changed(object sender, EventArgs e)
        {
            DateTime = _scheduler.Start;
        }

        int CellWidth { get { return Math.Max(1, (ClientSize.Width - 4) / 7); } }
        DateTime FirstDay { get { return SchedulerControl.WeekStart(_month, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int w = CellWidth;
            Rectangle title = new Rectangle(2, 0, w * 7, TitleHeight);
            g.FillRectangle(SystemBrushes.Control, title);
            TextRenderer.DrawText(g, "<", Font, new Rectangle(2, 0, w, TitleHeight), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, ">", Font, new Rectangle(2 + w * 6, 0, w, TitleHeight), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, _month.ToString("MMMM yyyy", CultureInfo.CurrentCulture), Font, title, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            DateTime first = FirstDay;
            for (int d = 0; d < 7; d++)
                TextRenderer.DrawText(g, first.AddDays(d).ToString("ddd", CultureInfo.CurrentCulture).Substring(0, 2), Font, new Rectangle(2 + d * w, TitleHeight, w, DayHeight), Color.DimGray, TextFormatFlags.HorizontalCenter);
            DateTime shownFrom = _scheduler == null ? _date : _scheduler.FirstVisibleDay;
            DateTime shownTo = _scheduler == null ? _date.AddDays(1) : shownFrom.AddDays(_scheduler.VisibleDayCount);
            for (int i = 0; i < 42; i++)
            {
                DateTime day = first.AddDays(i);
                Rectangle cell = new Rectangle(2 + (i % 7) * w, TitleHeight + DayHeight * (1 + i / 7), w, DayHeight);
                if (day >= shownFrom && day < shownTo) g.FillRectangle(Brushes.LightSteelBlue, cell);
                if (day == DateTime.Today) g.DrawRectangle(Pens.Red, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                TextRenderer.DrawText(g, day.Day.ToString(CultureInfo.CurrentCulture), Font, cell, day.Month == _month.Month ? Color.Black : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int w = CellWidth, column = (e.X - 2) / w;
            if (e.Y < TitleHeight)
            {
                if (column == 0) _month = _month.AddMonths(-1);
                else if (column == 6) _month = _month.AddMonths(1);
                Invalidate();
                return;
            }
            int row = (e.Y - TitleHeight) / DayHeight - 1;
            if (row < 0 || row > 5 || column < 0 || column > 6) return;
            DateTime day = FirstDay.AddDays(row * 7 + column);
            _date = day;
            if (day.Month != _month.Month) _month = new DateTime(day.Year, day.Month, 1);
            if (_scheduler != null) _scheduler.Start = day;
            Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
