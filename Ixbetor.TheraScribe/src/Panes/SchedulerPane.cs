/*
 * Shows and edits provider appointments in a resource-grouped scheduler. LoadPane picks the
 * providers, adds the toolbar commands and calls RefreshData; the storage then raises
 * FetchAppointments, which loads the Event rows for the visible interval into a cached collection
 * bound to the storage. That collection keeps the loaded date range in _rangeStart and _rangeEnd.
 * Unsaved edits are saved before each refetch, and ReloadData refetches the same range after edits
 * that change other rows. Sessions open their own session dialogs and other events open
 * AppointmentEdit. Every create, edit, drag and delete passes HasPermissions, which limits service
 * providers and student interns to their own provider ID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using FENRERA.Windows;
using FENRERA.Windows.Forms;
using FENRERA.Windows.Panes;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.Common;
using FENRERA.Configuration;
using Ixbetor.TheraScribe.Dialogs;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Appointment = DevExpress.XtraScheduler.Appointment;

namespace Ixbetor.TheraScribe.Panes
{
    public partial class SchedulerPane : BasePane
    {
        #region Fields
        /// <summary>
        /// Cached events for the range in _rangeStart.._rangeEnd, bound as the storage's
        /// appointment source by RefreshCalendarData; null until the first fetch.
        /// </summary>
        EventCollection _events;
        ToolStripButton _dayButton;
        ToolStripButton _weekButton;
        ToolStripButton _monthButton;
        ToolStripButton _workWeekButton;
        /// <summary>
        /// Set only at the end of a successful LoadPane, so FetchAppointments ignores requests
        /// raised while the designer or constructor sets up the control.
        /// </summary>
        bool _canLoad;
        /// <summary>
        /// Static, so every SchedulerPane instance shares one provider list and it outlives a
        /// closed pane; LoadPane replaces it whenever saved IDs resolve to at least one provider.
        /// </summary>
        static ProviderCollection _providers;
        /// <summary>
        /// Inclusive bounds of the interval last fetched into _events; null means nothing is
        /// cached, which forces the next FetchAppointments to load.
        /// </summary>
        private DateTime? _rangeStart = null;
        private DateTime? _rangeEnd = null;
        /// <summary>
        /// Set by AppointmentDeleting when a session deletion is allowed, and cleared by
        /// AppointmentsDeleted, which then refetches instead of only rebinding.
        /// </summary>
        bool _reloadData;
        /// <summary>
        /// Raised by the drag and resize handlers and consumed by AppointmentChanging, so the
        /// recurring and group prompts run only for time changes made with the mouse.
        /// </summary>
        bool _timesChanged;
        #endregion

        #region Constructors
        public SchedulerPane()
        {
            InitializeComponent();

            // These two mappings are set here rather than in the designer block, and before any
            // data is bound, so recurring rows are read with their pattern XML and type.
            this.schedulerStorage.Appointments.Mappings.RecurrenceInfo = "RecurrenceXML";
            this.schedulerStorage.Appointments.Mappings.Type = "RecurrenceType";

            this.dateNavigator.DateTime = DateTime.Today;
            // Replaces the designer's start value so the scheduler and the date navigator both
            // open on today.
            this.scheduler.Start = DateTime.Today;
            this.KeepOpen = true;
        }
        #endregion

        #region Load And Close Events
        /// <summary>
        /// Must run before any handler that touches _events or the view buttons, because it sets
        /// _canLoad, binds the providers and triggers the first fetch. Everything runs inside
        /// BeginUpdate/EndUpdate, including the early return.
        /// </summary>
        public override void LoadPane()
        {
            scheduler.BeginUpdate();

            // Saved selection is a comma-separated list of provider IDs, as written by CanChange.
            string providerValues = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "SelectedProviders", (string)null);
            if (!String.IsNullOrEmpty(providerValues))
            {
                _providers = Provider.GetByIDList(providerValues);
            }

            // Fallback when nothing was saved or none of the saved IDs resolved: restricted users
            // see only themselves, all other users see every activated provider.
            if (_providers == null || _providers.Count == 0)
            {
                _providers = new ProviderCollection();

                if (Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.ServiceProvider ||
                    Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.StudentIntern)
                {
                    _providers.Add(Ixbetor.TheraScribe.BLL.Common.CurrentProvider);
                }
                else
                {
                    _providers = Provider.GetActivated();
                }
            }

            // Without a resource the scheduler cannot show anything, so the pane hides it and
            // returns before the toolbar commands are added and before _canLoad is set.
            if (_providers == null || _providers.Count == 0)
            {
                scheduler.Visible = false;
                MessageBox.Show("You must enter at least one provider before you can use the Scheduler.", Application.ProductName);
                scheduler.EndUpdate();
                return;
            }
            else
            {
                scheduler.Visible = true;
            }

            HostForm.AddCommandItem("Print Preview", "Report", new EventHandler(PrintSchedule));
            // Adding sessions and other events needs a current provider, because HasPermissions
            // and the new-item code compare against it.
            if (Ixbetor.TheraScribe.BLL.Common.CurrentProvider != null)
            {
                HostForm.AddCommandItem("Add Session", "AddSession", new EventHandler(AddSession));
                HostForm.AddCommandItem("Add Other Event", "AddAppointment", new System.EventHandler(AddAppointment));
            }
            HostForm.AddCommandItem("Select Providers", "Provider", new EventHandler(SelectProviders));
            ((MainForm)HostForm).AddToolStripSeparator();
            // The buttons are kept so scheduler_ActiveViewChanged can click the one matching a
            // view change made inside the control.
            _dayButton = ((MainForm)HostForm).AddCommandItem("Day", "CalendarDay", new EventHandler(ViewChangeEvent), "View");
            _weekButton = ((MainForm)HostForm).AddCommandItem("Week", "CalendarWeek", new EventHandler(ViewChangeEvent), "View");
            _monthButton = ((MainForm)HostForm).AddCommandItem("Month", "CalendarMonth", new EventHandler(ViewChangeEvent), "View");
            _workWeekButton = ((MainForm)HostForm).AddCommandItem("Work Week", "CalendarWorkWeek", new EventHandler(ViewChangeEvent), "View");

            ((MainForm)HostForm).HelpKeyword = "Appointment Scheduler";

            int timeScaleMinutes = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "TimeScale", 30);
            // Minutes come from the local profile, default 30; CanChange writes back TotalMinutes
            // of the current scale.
            scheduler.DayView.TimeScale = new TimeSpan(0, timeScaleMinutes, 0); ;
            Setting settings = new Setting("Setting");

            // Only the hour and minute of the parsed setting are used, so "9:00 AM" becomes 09:00
            // and "6:00 PM" becomes 18:00.
            DateTime startTime = Convert.ToDateTime(settings.GetValue("Calendar", "ActiveStartTime", "9:00 AM"));
            TimeSpan startInTimeSpan = new TimeSpan(startTime.Hour, startTime.Minute, 0);

            DateTime endTime = Convert.ToDateTime(settings.GetValue("Calendar", "ActiveEndTime", "6:00 PM"));
            TimeSpan endInTimeSpan = new TimeSpan(endTime.Hour, endTime.Minute, 0);

            // Work time changes only when both times are non-zero and the end is after the start.
            // A start of 12:00 AM has zero ticks and keeps the control's default, and so does an
            // end of 17:00 with a start of 18:00.
            if (startInTimeSpan.Ticks != 0 && endInTimeSpan.Ticks != 0 && endInTimeSpan > startInTimeSpan)
            {
                scheduler.DayView.WorkTime.Start = startInTimeSpan;
                scheduler.DayView.WorkTime.End = endInTimeSpan;
            }
            scheduler.DayView.ResourcesPerPage = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "DayResources", 4);
            scheduler.WeekView.ResourcesPerPage = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "WeekResources", 4);
            scheduler.MonthView.ResourcesPerPage = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "MonthResources", 4);
            scheduler.WorkWeekView.ResourcesPerPage = ConfigurationManager.LocalSettingsProfile.GetValue("Calendar", "WorkWeekResources", 4);

            providerBindingSource.DataSource = _providers;

            // Clearing the cached range makes the RefreshData call below reload events for the
            // newly chosen providers instead of reusing the cache.
            _rangeEnd = _rangeStart = null;

            _canLoad = true;

            // In day view the scheduler moves to the work-time interval of its start date and then
            // back to the interval selected before, so the selection is kept.
            if (scheduler.ActiveViewType == SchedulerViewType.Day)
            {
                TimeInterval interval = scheduler.DayView.SelectedInterval;
                scheduler.DayView.GotoTimeInterval(scheduler.DayView.WorkTime.ToTimeInterval(scheduler.Start.Date));
                scheduler.DayView.GotoTimeInterval(interval);
            }

            this.schedulerStorage.RefreshData(); // will trigger event data to be reloaded
            scheduler.EndUpdate();

            // Runs on a background worker, so the warning panel updates after the pane is shown.
            ShowAuthorizedUnderTwo();
        }

        /// <summary>
        /// Always returns true; it is used as a save-before-leaving hook. It saves pending event
        /// edits, refreshes the main form's episode and writes the time scale, provider list and
        /// resources-per-page back to the local profile.
        /// </summary>
        public override bool CanChange()
        {
            scheduler.BeginUpdate();

            if (_events != null)
            {
                _events.Save();
            }

            ((MainForm)BaseHostForm.Instance).RefreshCurrentEpisode();

            Setting settings = new Setting("Setting");
            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "TimeScale", scheduler.DayView.TimeScale.TotalMinutes);

            string providerValues = "";
            // Builds "3,7," for providers 3 and 7, and the trailing comma is trimmed below to
            // "3,7".
            foreach (Provider p in _providers)
            {
                providerValues += p.ProviderID.ToString() + ",";
            }

            // An empty provider list writes nothing, so the previously saved selection stays in
            // the profile.
            if (providerValues.Length > 0)
            {
                providerValues = providerValues.Substring(0, providerValues.Length - 1);
                ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "SelectedProviders", providerValues);
            }

            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "DayResources", scheduler.DayView.ResourcesPerPage);
            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "WeekResources", scheduler.WeekView.ResourcesPerPage);
            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "MonthResources", scheduler.MonthView.ResourcesPerPage);
            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "WorkWeekResources", scheduler.WorkWeekView.ResourcesPerPage);

            scheduler.EndUpdate();

            return true;
        }

        /// <summary>
        /// Fills the warning strip with the current provider's episodes that have fewer than 3
        /// remaining sessions, matching the "two or fewer" caption. The query runs on the worker
        /// thread, and the completion handler touches the controls.
        /// </summary>
        public void ShowAuthorizedUnderTwo()
        {
            BackgroundWorker worker = new BackgroundWorker();
            List<NameAndValue> nameValueList = null;

            worker.DoWork += (sender, e) => { nameValueList = Episode.GetAllWithFewerThanXRemainingSessions(3, Ixbetor.TheraScribe.BLL.Common.CurrentProvider); };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                // The panel is hidden when the query returned null or no rows, and the label keeps
                // its old text.
                warningPanel.Visible = (nameValueList != null && nameValueList.Count > 0);
                if (warningPanel.Visible)
                {
                    string newValue = "";
                    foreach (NameAndValue nv in nameValueList)
                    {
                        if (newValue != "")
                        {
                            newValue += "\r\n";
                        }

                        // Each episode becomes a "Name: count" line, with CRLF between lines but
                        // not after the last, and the value converted to an integer.
                        newValue = newValue + nv.Name + ": " + Convert.ToInt32(nv.Value);
                    }

                    warningLabel.Text = newValue;
                }
            };
            worker.RunWorkerAsync();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting the date moves both the navigator and the scheduler start, so the two stay in
        /// step; the getter reads only the navigator.
        /// </summary>
        public DateTime CalendarDate
        {
            get
            {
                return dateNavigator.DateTime;
            }
            set
            {
                dateNavigator.DateTime = value;
                scheduler.Start = value;
            }
        }
        #endregion

        #region Methods

        #region Private Methods

        private void ViewChangeEvent(object sender, EventArgs e)
        {
            // The button caption is the view name that SetCalendarView switches on.
            SetCalendarView(((ToolStripButton)sender).Text);
        }

        private void SelectProviders(object sender, EventArgs e)
        {
            scheduler.BeginUpdate();
            ProviderSelect form = new ProviderSelect();
            form.SelectedProviders = _providers;
            // The cached events are those of the old providers, so the range is refetched for the
            // chosen ones once pending edits are saved.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result reloads. The cached range is kept, and ReloadData refetches it
                // for the providers now in _providers.
                _events.Save();
                ReloadData();
            }
            scheduler.EndUpdate();
        }

        /// <summary>
        /// The view is set only when it differs, which stops ActiveViewChanged from firing again
        /// when it clicks the matching button. An unknown caption changes nothing but is still
        /// saved as DefaultView.
        /// </summary>
        private void SetCalendarView(string view)
        {
            switch (view)
            {
                case "Day":
                    if (scheduler.ActiveViewType != SchedulerViewType.Day)
                    {
                        scheduler.ActiveViewType = SchedulerViewType.Day;
                    }
                    break;
                case "Week":
                    if (scheduler.ActiveViewType != SchedulerViewType.Week)
                    {
                        scheduler.ActiveViewType = SchedulerViewType.Week;
                    }
                    break;
                case "Month":
                    if (scheduler.ActiveViewType != SchedulerViewType.Month)
                    {
                        scheduler.ActiveViewType = SchedulerViewType.Month;
                    }
                    break;
                case "Work Week":
                    if (scheduler.ActiveViewType != SchedulerViewType.WorkWeek)
                    {
                        scheduler.ActiveViewType = SchedulerViewType.WorkWeek;
                    }
                    break;
            }

            ConfigurationManager.LocalSettingsProfile.SetValue("Calendar", "DefaultView", view);
        }

        /// <summary>
        /// Each view change, including one made from the control's own menus or the date navigator,
        /// clicks the matching button. That calls SetCalendarView, which finds the view already
        /// active and only saves it as DefaultView.
        /// </summary>
        private void scheduler_ActiveViewChanged(object sender, EventArgs e)
        {
            if (scheduler.ActiveViewType == SchedulerViewType.Day)
            {
                _dayButton.PerformClick();
            }
            else if (scheduler.ActiveViewType == SchedulerViewType.Week)
            {
                _weekButton.PerformClick();
            }
            else if (scheduler.ActiveViewType == SchedulerViewType.Month)
            {
                _monthButton.PerformClick();
            }
            else if (scheduler.ActiveViewType == SchedulerViewType.WorkWeek)
            {
                _workWeekButton.PerformClick();
            }
        }

        private void PrintSchedule(object sender, EventArgs e)
        {
            // CanChange saves pending edits first, so the report is built from stored data.
            if (CanChange())
            {
                SchedulerReport printForm = new SchedulerReport();
                printForm.LoadData(_events, _providers, CalendarDate, scheduler.ActiveViewType);
                printForm.ShowDialog();
            }
        }

        private void AddAppointment(object sender, EventArgs e)
        {
            InsertAppointment(null);
        }

        /// <summary>
        /// Opens AppointmentEdit on a new non-session appointment for the selected resource. Times
        /// come from either the selected cell range or the appointment passed in.
        /// </summary>
        private void InsertAppointment(Appointment selectedAppointment)
        {
            // The selected resource ID is a provider ID, because the designer maps resource IDs to
            // ProviderID.
            Provider provider = Provider.GetByID(((int)scheduler.SelectedResource.Id));

            if (!HasPermissions(provider))
            {
                MessageBox.Show("You can only enter appointments for yourself.", Application.ProductName);
                return;
            }

            Appointment newAppt = schedulerStorage.CreateAppointment(AppointmentType.Normal);
            newAppt.ResourceId = provider.ProviderID;
            // A selection spanning days gives a zero-length appointment at its start: a selection
            // from 23:00 to 01:00 the next day becomes 23:00–23:00. All-day is only copied from a
            // passed appointment, never from a cell selection.
            if (selectedAppointment == null)
            {
                if (scheduler.SelectedInterval != null)
                {
                    newAppt.Start = scheduler.SelectedInterval.Start;

                    if (scheduler.SelectedInterval.SameDay)
                    {
                        newAppt.End = scheduler.SelectedInterval.End;
                    }
                    else
                    {
                        newAppt.End = scheduler.SelectedInterval.Start;
                    }
                }
            }
            else
            {
                newAppt.Start = selectedAppointment.Start;

                if (selectedAppointment.Start.Date != selectedAppointment.End.Date)
                {
                    newAppt.End = selectedAppointment.Start;
                }
                else
                {
                    newAppt.End = selectedAppointment.End;
                }

                newAppt.AllDay = selectedAppointment.AllDay;
            }

            AppointmentEdit frm = new AppointmentEdit();
            frm.Text = "New Event for " + provider.FullName;
            frm.Appointment = newAppt;

            // After OK, the cached collection is rebound and the control redrawn so the new row
            // appears.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshCalendarData();
                scheduler.RefreshData();
            }
        }

        /// <summary>
        /// Creates a billable Session event for the selected provider over the selected cells and
        /// opens SessionAddEdit in new mode. Multi-day selections collapse to their start, as in
        /// InsertAppointment.
        /// </summary>
        private void AddSession(object sender, EventArgs e)
        {
            Provider provider = Provider.GetByID(((int)scheduler.SelectedResource.Id));

            if (!HasPermissions(provider))
            {
                MessageBox.Show("You can only enter sessions for yourself.", Application.ProductName);
                return;
            }

            Ixbetor.TheraScribe.BLL.Event e1 = new Ixbetor.TheraScribe.BLL.Event();
            e1.EventType = EventType.Session;
            e1.Provider = provider;
            e1.IsBillableContact = true;
            e1.Start = scheduler.SelectedInterval.Start;
            if (scheduler.SelectedInterval.SameDay)
            {
                e1.End = scheduler.SelectedInterval.End;
            }
            else
            {
                e1.End = scheduler.SelectedInterval.Start;
            }

            // With no episode open, the client is picked in the dialog.
            Episode currentEpisode = ((MainForm)BaseHostForm.Instance).CurrentEpisode;
            e1.Episode = currentEpisode == null ? null : EpisodeInfo.GetByEpisode(currentEpisode);

            scheduler.BeginUpdate();

            SessionAddEdit frm = new SessionAddEdit();
            frm.IsNew = true;
            frm.Session = e1;
            DialogResult res = frm.ShowDialog();
            // Read whatever the result, so a "go to session" request is followed even when the
            // dialog was cancelled.
            int? gotoSessionID = frm.GotoSessionID;

            if (res == DialogResult.OK)
            {
                // The event is added to the cache before it is saved, and any occurrences created
                // by saving a recurring session are appended after, so they all show without a
                // refetch.
                _events.Add(e1);
                e1.Save();

                // Modalities are saved after the event itself is saved.
                frm.SaveModalities();

                foreach (Event nextEvent in e1.AddedOccurences)
                {
                    _events.Add(nextEvent);
                }

                RefreshCalendarData();

                ShowAuthorizedUnderTwo();
            }

            if (gotoSessionID != null)
            {
                GoToSession(gotoSessionID.Value);
            }

            scheduler.EndUpdate();
        }

        private void RefreshCalendarData()
        {
            // Rebinding the same collection makes the storage re-read the items, which is how
            // changes to _events reach the view.
            this.schedulerStorage.Appointments.DataSource = _events;
        }

        /// <summary>
        /// Replaces the built-in edit form for every appointment, since e.Handled is always set on
        /// the way out. Sessions open the session or group-session dialog. Other events open
        /// AppointmentEdit, after a provider check on the selected resource.
        /// </summary>
        private void scheduler_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            if (e == null || e.Appointment == null || schedulerStorage == null)
            {
                return;
            }

            // Null when the appointment has no backing Event, as with one the control has just
            // created.
            Event eventItem = (Event)((PersistentObject)e.Appointment).GetSourceObject(schedulerStorage);

            if (eventItem != null && eventItem.EventType == EventType.Session)
            {
                if (!eventItem.CanOpen)
                {
                    MessageBox.Show("You cannot view session details on this session.", Application.ProductName);
                    e.Handled = true;
                    return;
                }

                scheduler.BeginUpdate();
                // Pending edits are saved before the dialog so it works from stored data.
                _events.Save();
                DialogResult res;
                int? gotoSessionID = null;
                SessionAddEdit sessionForm = null;

                if (eventItem.IsGroupSession)
                {
                    GroupSessionEdit frmSession = new GroupSessionEdit();
                    frmSession.LoadGroupSession(eventItem.GroupSessionID.Value);
                    res = frmSession.ShowDialog();
                    gotoSessionID = frmSession.GotoSessionID;
                }
                else
                {
                    sessionForm = new SessionAddEdit();
                    sessionForm.Session = eventItem;
                    res = sessionForm.ShowDialog();
                    gotoSessionID = sessionForm.GotoSessionID;
                }

                // Abort is the dialogs' delete request. The session is removed only if
                // CanDeleteSession agrees, then the range is refetched.
                if (res == DialogResult.Abort)
                {
                    Session session = Session.GetByID(eventItem.EventID);
                    if (BaseSessionPane.CanDeleteSession(session, null))
                    {
                        _events.Remove(eventItem, true);
                        _events.Save();

                        ShowAuthorizedUnderTwo();

                        ReloadData();
                    }
                }
                else if (res == DialogResult.OK || res == DialogResult.Yes)
                {
                    eventItem.Save();
                    if (sessionForm != null)
                    {
                        sessionForm.SaveModalities();
                    }
                    _events.Save();
                    ReloadData();
                }

                if (gotoSessionID != null)
                {
                    GoToSession(gotoSessionID.Value);
                }

                scheduler.EndUpdate();
            }
            else
            {
                if (!HasPermissions(Convert.ToInt32(scheduler.SelectedResource.Id)))
                {
                    MessageBox.Show("You cannot view event details for other providers.", Application.ProductName);
                    e.Handled = true;
                    return;
                }

                // An appointment with no Event that is not recurring is treated as new, and its
                // times seed InsertAppointment. Recurring ones are mapped to their stored pattern
                // first.
                if (eventItem == null && !e.Appointment.IsRecurring)
                {
                    InsertAppointment(e.Appointment);
                }
                else
                {
                    AppointmentEdit frm = new AppointmentEdit();
                    frm.Text = "Edit Event";
                    frm.Appointment = GetStorageAppointment(e.Appointment);
                    DialogResult result2 = frm.ShowDialog();

                    if (result2 == DialogResult.OK)
                    {
                        _events.Save();
                        RefreshCalendarData();
                    }
                    else if (result2 == DialogResult.Abort)
                    {
                        // Deleting goes through the storage, so AppointmentDeleting runs its
                        // permission and confirm checks.
                        e.Appointment.Delete();
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// This function is necessary when the selected appointment is a recurring appointment.  When the recurring appointment form is shown,
        /// the appointment passed to e.Appointment, rather than being the actual appointment, is an occurrence of the appointment.
        /// In this case we use this function to get the actual appointment from the storage using UniqueID.
        /// </summary>
        /// <param name="appt"></param>
        /// <returns></returns>
        private Appointment GetStorageAppointment(Appointment appt)
        {
            // Linear scan of all stored appointments comparing UniqueID values as strings; the
            // first match is returned, and the appointment passed in is returned when none match.
            foreach (Appointment nextAppt in schedulerStorage.Appointments.Items)
            {
                if (((PersistentObject)nextAppt).GetValue(schedulerStorage, "UniqueID").ToString() == Convert.ToString(((PersistentObject)appt).GetValue(schedulerStorage, "UniqueID")))
                {
                    return nextAppt;
                }
            }
            return appt;
        }

        /// <summary>
        /// Switches the main form to the session's episode when it differs from the current one.
        /// ActionParameter is set before "Session Details" runs, which passes it the session ID to
        /// open.
        /// </summary>
        private void GoToSession(int sessionID)
        {
            scheduler.BeginUpdate();
            int? episodeID = Session.GetEpisodeID(sessionID);
            if (episodeID != null)
            {
                Episode currentEpisode = ((MainForm)BaseHostForm.Instance).CurrentEpisode;
                if (currentEpisode == null || episodeID.Value != currentEpisode.EpisodeID)
                {
                    ((MainForm)BaseHostForm.Instance).SelectEpisode(episodeID.Value);
                }
            }
            ((MainForm)BaseHostForm.Instance).ActionParameter = sessionID;
            ((MainForm)BaseHostForm.Instance).RunNavigationItem("Session Details");
            scheduler.EndUpdate();
        }

        private void GoToSession(object sender, EventArgs e)
        {
            // Acts on the first selected appointment; the appointment menu offers this item only
            // for sessions.
            Ixbetor.TheraScribe.BLL.Event eventItem = (Ixbetor.TheraScribe.BLL.Event)((PersistentObject)scheduler.SelectedAppointments[0]).GetSourceObject(schedulerStorage);
            GoToSession(eventItem.EventID);
        }

        /// <summary>
        /// Only service providers and student interns are limited, to their own provider ID; every
        /// other level is allowed. The int overload below applies the same rule.
        /// </summary>
        private bool HasPermissions(Provider provider)
        {
            if (Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.ServiceProvider ||
                Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.StudentIntern)
            {
                if (provider.ProviderID != Ixbetor.TheraScribe.BLL.Common.CurrentProvider.ProviderID)
                {
                    return false;
                }
            }

            return true;
        }

        private bool HasPermissions(int providerID)
        {
            if (Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.ServiceProvider ||
                Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel == SecurityLevel.StudentIntern)
            {
                if (providerID != Ixbetor.TheraScribe.BLL.Common.CurrentProvider.ProviderID)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Scheduler Events

        #region Fetching, Adding, Editing and Deleting Appointments

        /// <summary>
        /// Refetches only when nothing is cached or the requested interval is not inside the cached
        /// one. With days 1–8 cached, a request for days 5–12 replaces the cache with days 5–12;
        /// ranges are never merged.
        /// </summary>
        private void schedulerStorage_FetchAppointments(object sender, FetchAppointmentsEventArgs e)
        {
            if (_canLoad)
            {
                if (_rangeStart == null || _rangeStart.Value > e.Interval.Start || _rangeEnd.Value < e.Interval.End)
                {
                    // Pending edits in the old cache are saved before it is replaced.
                    if (_events != null)
                    {
                        _events.Save();
                    }

                    _events = Ixbetor.TheraScribe.BLL.Event.GetByDateRange(e.Interval.Start, e.Interval.End, _providers);


                    this.RefreshCalendarData();

                    _rangeStart = e.Interval.Start;
                    _rangeEnd = e.Interval.End;
                }
            }
        }

        /// <summary>
        /// Shared by resize, delete and create. It denies the operation for another provider's
        /// resource or for a locked event; with no selected resource ID, Allow stays at the
        /// control's default.
        /// </summary>
        private void scheduler_AllowAppointmentEdit(object sender, AppointmentOperationEventArgs e)
        {
            if (scheduler.SelectedResource.Id != null)
            {
                if (!HasPermissions(Convert.ToInt32(scheduler.SelectedResource.Id)))
                {
                    e.Allow = false;
                }
                else
                {
                    Event eventItem = (Event)((PersistentObject)e.Appointment).GetSourceObject(schedulerStorage);

                    if (eventItem != null && eventItem.IsLocked())
                    {
                        e.Allow = false;
                    }
                }
            }
        }

        /// <summary>
        /// Customizes the three menus. The cell menu loses the recurring items and gains "Add
        /// Session" at the top. The time-ruler menu keeps only the time-scale choices. The
        /// appointment menu is rebuilt from scratch.
        /// </summary>
        private void scheduler_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);
                SchedulerMenuItem newItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAppointment);
                if (newItem != null)
                {
                    newItem.Caption = "Add &Other Event";
                }

                newItem = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewAllDayEvent);
                if (newItem != null)
                {
                    newItem.Caption = "Add All &Day Other Event";
                }
                e.Menu.Items.Insert(0, new DXMenuItem("&Add Session", new System.EventHandler(AddSession)));
            }
            else if (e.Menu.Id == SchedulerMenuItemId.RulerMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.CustomizeTimeRuler);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchViewMenu);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);
                // Removing items can leave a separator above the first entry, so its group break
                // is turned off.
                e.Menu.Items[0].BeginGroup = false;
            }
            else if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                // An empty menu is left when nothing is selected.
                e.Menu.Items.Clear();
                if (scheduler.SelectedAppointments.Count > 0)
                {
                    Event eventItem = (Event)((PersistentObject)scheduler.SelectedAppointments[0]).GetSourceObject(schedulerStorage);
                    if (eventItem != null && eventItem.EventType == EventType.Session)
                    {
                        e.Menu.Items.Add(new DXMenuItem("Edit Session", new System.EventHandler(EditEvent)));
                        // "Go to Session" is offered only to non-reception users who can view the
                        // session's episode.
                        if (Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel != SecurityLevel.Reception &&
                            Ixbetor.TheraScribe.BLL.Common.CurrentProvider.CanViewEpisode(eventItem.Episode.EpisodeID))
                        {
                            e.Menu.Items.Add(new DXMenuItem("Go to Session", new System.EventHandler(GoToSession)));
                        }
                    }
                    else
                    {
                        e.Menu.Items.Add(new DXMenuItem("Edit Event", new System.EventHandler(EditEvent)));
                    }
                }
            }
        }

        private void EditEvent(object sender, EventArgs e)
        {
            if (scheduler.SelectedAppointments.Count > 0)
            {
                // Routes through scheduler_EditAppointmentFormShowing, which shows this pane's
                // dialogs.
                scheduler.ShowEditAppointmentForm(scheduler.SelectedAppointments[0]);
            }
        }

        /// <summary>
        /// Session deletions need CanDeleteSession and flag a refetch. Other events delete after a
        /// Yes answer, with no prompt for recurring ones. An appointment with no backing Event is
        /// never cancelled.
        /// </summary>
        private void schedulerStorage_AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            if (e.Object != null)
            {
                if (!HasPermissions(Convert.ToInt32(scheduler.SelectedResource.Id)))
                {
                    MessageBox.Show("You cannot delete events for other providers.", Application.ProductName);
                    e.Cancel = true;
                    return;
                }

                Appointment appt = (Appointment)e.Object;
                Ixbetor.TheraScribe.BLL.Event eventItem = (Ixbetor.TheraScribe.BLL.Event)((PersistentObject)appt).GetSourceObject(schedulerStorage);

                if (eventItem != null)
                {
                    if (eventItem.EventType == EventType.Session)
                    {
                        Session session = Session.GetByID(eventItem.EventID);
                        if (BaseSessionPane.CanDeleteSession(session, null))
                        {
                            _reloadData = true;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        Appointment a = (Appointment)e.Object;
                        if (a.IsRecurring || MessageBox.Show("Are you sure you want to delete this event?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A session deletion triggers a save, refetch and an asynchronous push of events to
        /// Outlook. The authorization warning and the binding are refreshed after every deletion.
        /// </summary>
        private void schedulerStorage_AppointmentsDeleted(object sender, PersistentObjectsEventArgs e)
        {
            if (_reloadData)
            {
                _reloadData = false;
                _events.Save();
                ReloadData();
                scheduler.RefreshData();

                Ixbetor.Common.Common.RunAsync(() => Ixbetor.TheraScribe.BLL.Event.UpdateEventsToOutlook(true));
            }
            ShowAuthorizedUnderTwo();
            this.RefreshCalendarData();
        }

        #endregion

        #region Drag and Resize

        /// <summary>
        /// Dragging is allowed only in the day and work-week views, and there only if the edit rule
        /// allows it; the designer already forbids moving between resources.
        /// </summary>
        private void scheduler_AllowAppointmentDrag(object sender, AppointmentOperationEventArgs e)
        {
            if (scheduler.ActiveViewType != SchedulerViewType.Day && scheduler.ActiveViewType != SchedulerViewType.WorkWeek)
            {
                e.Allow = false;
            }
            else
            {
                this.scheduler_AllowAppointmentEdit(sender, e);
            }
        }

        private void scheduler_InitAppointmentImages(object sender, AppointmentImagesEventArgs e)
        {
            Ixbetor.TheraScribe.BLL.Event eventItem = (Ixbetor.TheraScribe.BLL.Event)((PersistentObject)e.ViewInfo.Appointment).GetSourceObject(schedulerStorage);
            if (eventItem != null)
            {
                // The recurrence icon follows the Event's own RecurrenceID, not the control's
                // recurrence type.
                if (eventItem.RecurrenceID != null)
                {
                    e.ImageInfoList.AddStandard(AppointmentImageType.Recurrence);
                }
            }
        }

        private void scheduler_AppointmentDrag(object sender, AppointmentDragEventArgs e)
        {
            _timesChanged = true;
        }

        private void scheduler_AppointmentResized(object sender, AppointmentResizeEventArgs e)
        {
            _timesChanged = true;
        }

        /// <summary>
        /// Runs for every stored change. It rejects changes to another provider's event, then, only
        /// after a drag or resize, handles recurring and group sessions.
        /// </summary>
        private void schedulerStorage_AppointmentChanging(object sender, PersistentObjectCancelEventArgs e)
        {
            Appointment appt = (Appointment)e.Object;

            // Don't allow dragging or resizing to another provider:

            Ixbetor.TheraScribe.BLL.Event eventItem = (Ixbetor.TheraScribe.BLL.Event)((PersistentObject)appt).GetSourceObject(schedulerStorage);
            // The check uses the event's own provider, not the selected resource.
            if (eventItem != null &&
                !HasPermissions(((Ixbetor.TheraScribe.BLL.Event)((PersistentObject)appt).GetSourceObject(schedulerStorage)).ProviderID))
            {
                e.Cancel = true;
                return;
            }

            if (_timesChanged)
            {
                _timesChanged = false;
                if (eventItem != null && eventItem.EventType == EventType.Session)
                {
                    if (eventItem.RecurrenceID != null && eventItem.Start >= DateTime.Now)
                    {
                        // A No result updates the times of the later occurrences and Cancel undoes
                        // the move; any other result keeps the change for this occurrence only.
                        OptionPrompt form = new OptionPrompt("Change Recurring", "This is a Recurring Appointment.  Do you want to also change the times of all future occurrences, as of now?", "Change This", "All Future");
                        DialogResult dlgRes = form.ShowDialog();

                        if (dlgRes == DialogResult.No)
                        {
                            // Queued with BeginInvoke so it runs after this change is applied and
                            // the handler returns; the session then reads the new times when it
                            // updates the series.
                            Ixbetor.Common.Common.delayCallDelegate bi = () =>
                            {
                                _events.Save();
                                Session s = Session.GetByID(eventItem.EventID);
                                s.UpdateRecurringSessionTimes();
                                ReloadData();
                            };
                            scheduler.BeginInvoke(bi);
                        }
                        else if (dlgRes == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (eventItem.RecurrenceID != null && eventItem.Start < DateTime.Now)
                    {
                        ReloadData();
                    }

                    if (!e.Cancel)
                    {
                        // Group sessions copy this session's new times to every member session.
                        // The delegate reads eventItem.Start and End when it runs, after the
                        // change is applied.
                        if (eventItem.GroupSessionID != null)
                        {
                            Ixbetor.Common.Common.delayCallDelegate bi = () =>
                            {
                                _events.Save();
                                Session.UpdateGroupSessionTimes(eventItem.GroupSessionID, eventItem.Start, eventItem.End);
                                ReloadData();
                            };
                            scheduler.BeginInvoke(bi);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refetches the cached range for the current providers and does nothing before the first
        /// fetch. It does not save the cache first, so callers holding edits call _events.Save()
        /// before it, as the handlers here do.
        /// </summary>
        private void ReloadData()
        {
            if (_rangeStart != null && _rangeEnd != null)
            {
                _events = Ixbetor.TheraScribe.BLL.Event.GetByDateRange(_rangeStart.Value, _rangeEnd.Value, _providers);
                this.RefreshCalendarData();
            }
        }
        #endregion

        #region Recurring Events
        /// <summary>
        /// When an occurrence of a recurring appointment is changed and the user chooses to change the series,
        /// the new time, duration, subject and custom fields are also applied to the pattern.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void schedulerStorage_AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            foreach (object obj in e.Objects)
            {
                Appointment appt = (Appointment)obj;
                // Only changed occurrences are prompted; deleted occurrences and normal
                // appointments pass through.
                if (appt != null && appt.IsOccurrence && appt.Type != AppointmentType.DeletedOccurrence)
                {
                    RecurrentAppointmentAction res = scheduler.ShowEditRecurrentAppointmentForm(appt);

                    if (res == RecurrentAppointmentAction.Series)
                    {
                        // The series keeps its start date and takes the occurrence's time of day:
                        // a pattern starting on day 1 at 09:00, with an occurrence moved to 10:30,
                        // now starts day 1 at 10:30.
                        appt.RecurrenceInfo.Start = new DateTime(appt.RecurrenceInfo.Start.Year, appt.RecurrenceInfo.Start.Month, appt.RecurrenceInfo.Start.Day, appt.Start.Hour, appt.Start.Minute, appt.Start.Second);
                        appt.RecurrencePattern.Duration = appt.Duration;
                        appt.RecurrencePattern.Subject = appt.Subject;

                        // Custom fields are copied by index, so the pattern receives the
                        // occurrence's mapped Note and UniqueID values.
                        for (int x = 0; x < appt.CustomFields.Count; x++)
                        {
                            appt.RecurrencePattern.CustomFields[x] = appt.CustomFields[x];
                        }
                        if (appt.IsException)
                        {
                            // An exception occurrence is restored later, from the message queue,
                            // after this change notification has finished.
                            Ixbetor.Common.Common.delayCallDelegate bi = () => { appt.RestoreOccurrence(); };
                            scheduler.BeginInvoke(bi);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion

        #region Protected Methods
        /// <summary>
        /// The components container owns the storage and both binding sources created in
        /// InitializeComponent, so disposing it disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
