/*
 * Drives the scheduler pane of a real main window. The constructor shows the splash, logs in,
 * saves and opens a client's episode, switches to the Scheduler pane and moves its calendar to
 * tomorrow. Tests then act through toolbar items, mouse handlers and the dialogs these open, with
 * Ui.WithDialog answering each dialog from a callback while it is shown. Each test finally reads
 * the saved events back through Sessions() or the pane's storage. Common holds static state shared
 * by all tests, so Dispose closes the form and returns the edition to Trial before it releases the
 * database copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Panes;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Tests
{
    /// <summary>
    /// The scheduler as the main window opens it, logged in as the Trial provider with a client open,
    /// on a copy of the Trial template. Dialogs are answered as they open.
    /// </summary>
    public class SchedulerTests : IDisposable
    {
        /// <summary>
        /// A new database copy for each test; the login, providers and episodes below are all
        /// created in it.
        /// </summary>
        private readonly TrialDatabase _db = new TrialDatabase();
        private readonly MainForm _form;
        private readonly SchedulerPane _pane;
        private readonly Episode _episode;
        /// <summary>
        /// The day the calendar shows. Sessions() looks 28 days ahead from it, which covers three
        /// weekly occurrences on days 0, 7 and 14.
        /// </summary>
        private readonly DateTime _day = DateTime.Today.AddDays(1);

        public SchedulerTests()
        {
            // As the program starts: the splash first, on a thread of its own, then the login and the main window.
            FENRERA.Windows.Forms.SplashForm.Show(new Bitmap(200, 100));
            Provider provider;
            // Only success is checked; the provider is not used again, and Sessions() filters by
            // Common.CurrentProvider instead.
            Assert.True(DatabaseConnect.Login("trial", "trial", out provider));
            // EventCollection is given the application object that the login left in
            // DatabaseConnect.
            EventCollection.TS5Application = DatabaseConnect.TS5Application;
            // The client whose episode the form opens; Add Session books sessions for this
            // episode.
            _episode = TrialDatabase.NewEpisode("Lee", DateTime.Today);
            _episode.Save();
            _form = TrialDatabase.OpenInMainForm(_episode);
            // The navigation must succeed before CurrentPane can be cast to SchedulerPane.
            Assert.True(_form.RunNavigationItem("Scheduler"));
            _pane = (SchedulerPane)_form.CurrentPane;
            // The selection starts at the work hours of the day shown.
            _pane.CalendarDate = _day;
            // Lets the pane handle the date change before any test clicks.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is closed first, while the database copy it uses still exists.
            _form.Close();
            // One test switches the static edition to SmallPractice; putting Trial back keeps
            // later tests in the state they start from.
            Common.EditionMode = EditionMode.Trial;
            _db.Dispose();
        }

        private void Click(string command)
        {
            // Searches every ToolStrip on the form for an item with this name, and First throws if
            // there is none. DoEvents lets the click's work finish before the caller checks the
            // result.
            Ui.AllControls(_form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == command).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Adds a session for the open client at the selected time, repeated weekly when times is above one.</summary>
        private void AddSession(int times)
        {
            // The click opens SessionAddEdit and the callback fills and accepts it. For times 3,
            // the repeat box is ticked and the count picker, the one whose minimum is 2, is set to
            // 3, which gives three weekly occurrences.
            Ui.WithDialog<SessionAddEdit>(() => Click("Add Session"), dialog =>
            {
                if (times > 1)
                {
                    Ui.AllControls(dialog).OfType<CheckBox>().First(c => c.Text == "&Repeat every").Checked = true;
                    Ui.AllControls(dialog).OfType<NumericUpDown>().First(n => n.Minimum == 2).Value = times;
                }
                dialog.AcceptButton.PerformClick();
            });
        }

        private List<Event> Sessions()
        {
            // Session events of the current provider from _day over 28 days, ordered by start, so
            // index 0 is the earliest.
            return Event.GetByDateRange(_day, _day.AddDays(28), Common.CurrentProvider).Where(e => e.EventType == EventType.Session).OrderBy(e => e.Start).ToList();
        }

        [Fact]
        public void AddedSessionIsSavedAsEventAndSessionOfTheClient()
        {
            AddSession(1);

            Event saved = Sessions().Single();
            // Eight hours into the day, the slot the selection starts on.
            Assert.Equal(_day.AddHours(8), saved.Start);
            Assert.Equal(_episode.EpisodeID, saved.Episode.EpisodeID);
            Session session = Session.GetByEpisodeID(_episode.EpisodeID).Cast<Session>().Single();
            // The event and the client's session share one ID, and their end times agree.
            Assert.Equal(saved.EventID, session.SessionID);
            Assert.Equal(saved.End, session.EndDateTime);
            // The pane's storage shows the new appointment as well, found by its start time.
            Assert.Contains(_pane.schedulerStorage.GetAppointments(_day, _day.AddDays(1)), a => a.Start == saved.Start);
        }

        [Fact]
        public void GoToSessionOpensSessionDetailsOnThatSession()
        {
            AddSession(2);
            // The earlier session, the second row: the sessions are listed newest first.
            Event earlier = Sessions().First();
            // GoToSession is private and takes an event ID; it is expected to switch the form to
            // session details for that session.
            typeof(SchedulerPane).GetMethod("GoToSession", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null)
                .Invoke(_pane, new object[] { earlier.EventID });
            // The pane selects the row after a delay of 800 ms.
            for (DateTime until = DateTime.Now.AddSeconds(1.5); DateTime.Now < until; System.Threading.Thread.Sleep(50)) Application.DoEvents();

            // IsAssignableFrom both asserts the pane's type and casts it; CurrentSession is
            // private, so it is read by reflection.
            BaseSessionPane sessionPane = Assert.IsAssignableFrom<BaseSessionPane>(_form.CurrentPane);
            Session current = (Session)typeof(BaseSessionPane).GetProperty("CurrentSession", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sessionPane);
            Assert.Equal(earlier.EventID, current.SessionID);
        }

        [Fact]
        public void WeeklySessionIsSavedWithItsOccurrences()
        {
            AddSession(3);

            List<Event> sessions = Sessions();
            // All occurrences keep the same weekday, at days 0, 7 and 14.
            Assert.Equal(new[] { _day, _day.AddDays(7), _day.AddDays(14) }, sessions.Select(e => e.Start.Date));
            // Every occurrence, the first one included, carries the first event's ID as
            // RecurrenceID.
            Assert.All(sessions, e => Assert.Equal(sessions[0].EventID, e.RecurrenceID));
        }

        [Fact]
        public void MovingARecurringSessionWithAllFutureMovesTheLaterOnes()
        {
            AddSession(3);
            SchedulerControl scheduler = _pane.scheduler;
            Rectangle bounds = Rectangle.Empty;
            // InitAppointmentImages fires while appointments are drawn. The handler keeps the
            // bounds of the last one drawn and is removed afterwards, so later redraws cannot
            // change the drag's start point.
            AppointmentImagesEventHandler find = (sender, e) => bounds = e.ViewInfo.Bounds;
            scheduler.InitAppointmentImages += find;
            // Refresh and DoEvents force a paint, so the handler runs.
            scheduler.Refresh();
            Application.DoEvents();
            scheduler.InitAppointmentImages -= find;
            // Empty bounds would mean nothing was drawn, and the drag below would start on empty
            // space.
            Assert.NotEqual(Rectangle.Empty, bounds);

            // The drag starts 5 pixels inside the appointment and ends two appointment heights
            // lower, which is a later time on the same day.
            Point from = new Point(bounds.X + 5, bounds.Y + 5), to = new Point(from.X, from.Y + 2 * bounds.Height);
            // Moving a recurring appointment brings up OptionPrompt; the callback answers it with
            // All Future.
            Ui.WithDialog<OptionPrompt>(() =>
            {
                Ui.Mouse(scheduler, "OnMouseDown", from);
                Ui.Mouse(scheduler, "OnMouseMove", to);
                Ui.Mouse(scheduler, "OnMouseUp", to);
                Application.DoEvents();
            }, prompt => Ui.Press(prompt, "All Future"));

            List<Event> sessions = Sessions();
            // The first session no longer starts at eight, and every occurrence shares its new
            // start and end times of day.
            Assert.NotEqual(8, sessions[0].Start.Hour);
            Assert.All(sessions, e => Assert.Equal(sessions[0].Start.TimeOfDay, e.Start.TimeOfDay));
            Assert.All(sessions, e => Assert.Equal(sessions[0].End.TimeOfDay, e.End.TimeOfDay));
        }

        [Fact]
        public void ExportToOutlookBehindTheLicenceHandsTheSessionsToOutlookAndStoresTheirLinks()
        {
            AddSession(2);
            Common.AutoExportEvents = true;
            // Automatic export is on, but under the Trial edition no session has a link yet.
            Assert.All(Sessions(), e => Assert.Null(e.OutlookLinkID));

            // Switching to SmallPractice is the licence step under test; Dispose puts Trial back.
            Common.EditionMode = EditionMode.SmallPractice;
            Event.UpdateEventsToOutlook(false);

            List<Event> sessions = Sessions();
            Assert.Equal(2, sessions.Count);
            foreach (Event session in sessions)
            {
                // Each stored OutlookLinkID is looked up as an item ID in the MAPI namespace of a
                // local Outlook, which this test therefore needs.
                Outlook.AppointmentItem item = (Outlook.AppointmentItem)new Outlook.Application().GetNamespace("MAPI").GetItemFromID(session.OutlookLinkID);
                Assert.Equal(session.Start, item.Start);
                Assert.Equal(session.End, item.End);
                // The subject is built from the client's full name.
                Assert.Equal("Session with Ann Lee", item.Subject);
            }
        }

        /// <summary>Opens the session of the day shown in its dialog, as a double-click does.</summary>
        private void OpenSession()
        {
            // Single() requires exactly one appointment that day, so this helper suits only tests
            // with one session on _day.
            _pane.scheduler.ShowEditAppointmentForm(_pane.schedulerStorage.GetAppointments(_day, _day.AddDays(1)).Single());
            Application.DoEvents();
        }

        /// <summary>An active provider saved under that name, user ID and password.</summary>
        private static Provider NewProvider(string name)
        {
            Provider provider = Provider.CreateNew();
            // One string serves as first name, last name, user ID and password.
            provider.FirstName = provider.LastName = provider.UserID = provider.Password = name;
            provider.IsActive = true;
            provider.Save();
            // The cache is reset so that provider lists built after this include the new provider.
            Provider.ResetCache();
            return provider;
        }

        /// <summary>Adds a new client, Ann Kim, to the day's session with Add Member.</summary>
        private Episode AddMember()
        {
            // The second client is saved before the pick list opens, so that it can be listed.
            Episode other = TrialDatabase.NewEpisode("Kim", DateTime.Today);
            other.Save();
            // Nested dialogs: the session dialog opens, Add Member opens ClientSelect inside that
            // callback, and there the new client's row is found by the EpisodeID in its Tag,
            // selected and accepted.
            Ui.WithDialog<SessionAddEdit>(OpenSession, dialog => Ui.WithDialog<ClientSelect>(() => Ui.Press(dialog, "&Add Member..."), pick =>
            {
                Ui.Find<ListView>(pick, "episodesList").Items.Cast<ListViewItem>().First(i => ((EpisodeInfo)i.Tag).EpisodeID == other.EpisodeID).Selected = true;
                pick.AcceptButton.PerformClick();
            }));
            return other;
        }

        [Fact]
        public void AddedMemberMakesAGroupSessionAndRemovingOneKeepsTheOther()
        {
            AddSession(1);
            Episode other = AddMember();

            // With two members, the single appointment becomes a group session.
            Assert.Equal("Group Session", _pane.schedulerStorage.GetAppointments(_day, _day.AddDays(1)).Single().Subject);
            // The added member gets a session of its own at the same eight o'clock start.
            Assert.Equal(_day.AddHours(8), Session.GetByEpisodeID(other.EpisodeID).Cast<Session>().Single().StartDateTime);
            Ui.WithDialog<GroupSessionEdit>(OpenSession, dialog =>
            {
                ListBox members = Ui.AllControls(dialog).OfType<ListBox>().Single();
                // The members are compared after sorting by ID, so the list's order does not
                // matter.
                Assert.Equal(new[] { _episode.EpisodeID, other.EpisodeID }, members.Items.Cast<EpisodeInfo>().Select(m => m.EpisodeID).OrderBy(id => id));
                members.SelectedItem = members.Items.Cast<EpisodeInfo>().First(m => m.EpisodeID == other.EpisodeID);
                Ui.Press(dialog, "Remo&ve Member");
                dialog.AcceptButton.PerformClick();
            });

            // After removal, two separate sessions remain, each with a subject naming its own
            // client; they are sorted by subject for the comparison.
            Assert.Equal(new[] { "Session with Ann Kim", "Session with Ann Lee" }, Sessions().Select(e => e.Subject).OrderBy(s => s));
        }

        [Fact]
        public void CoProvidersTickedForAGroupSessionAreAddedAndUntickedRemoved()
        {
            Provider coProvider = NewProvider("Co");
            AddSession(1);
            AddMember();
            // tick opens the group session, sets the co-provider's box in ProviderSelect, accepts
            // it and then cancels the group dialog. It returns how many of the session's providers
            // are the co-provider, so the change must already be stored by ProviderSelect's OK
            // alone.
            Func<bool, int> tick = check =>
            {
                Ui.WithDialog<GroupSessionEdit>(OpenSession, dialog =>
                {
                    Ui.WithDialog<ProviderSelect>(() => Ui.Press(dialog, "Co-&Providers..."), select =>
                    {
                        CheckedListBox list = Ui.AllControls(select).OfType<CheckedListBox>().Single();
                        // FindIndex gives the co-provider's row; if the provider were missing it
                        // would return -1, and SetItemChecked would throw.
                        list.SetItemChecked(list.Items.Cast<Provider>().ToList().FindIndex(p => p.ProviderID == coProvider.ProviderID), check);
                        select.AcceptButton.PerformClick();
                    });
                    dialog.CancelButton.PerformClick();
                });
                return Session.GetByID(Sessions().Single().EventID).SessionProviders.Count(p => p.ProviderID == coProvider.ProviderID);
            };

            // Ticking yields one matching provider row; unticking brings the count back to zero.
            Assert.Equal(1, tick(true));
            Assert.Equal(0, tick(false));
        }

        [Fact]
        public void RepeatedGroupSessionIsAGroupSessionEveryWeek()
        {
            AddSession(1);
            Episode other = AddMember();
            Ui.WithDialog<GroupSessionEdit>(OpenSession, dialog =>
            {
                // The group dialog has the same repeat controls as the single one; here they ask
                // for three weekly occurrences.
                Ui.AllControls(dialog).OfType<CheckBox>().First(c => c.Text == "&Repeat every").Checked = true;
                Ui.AllControls(dialog).OfType<NumericUpDown>().First(n => n.Minimum == 2).Value = 3;
                dialog.AcceptButton.PerformClick();
            });

            List<Event> sessions = Sessions();
            Assert.Equal(new[] { _day, _day.AddDays(7), _day.AddDays(14) }, sessions.Select(e => e.Start.Date));
            Assert.All(sessions, e => Assert.Equal("Group Session", e.Subject));
            // The other member also has three sessions, one per occurrence.
            Assert.Equal(3, Session.GetByEpisodeID(other.EpisodeID).Count);
        }

        [Fact]
        public void ProvidersTickedInSelectProvidersShowTheirEventsAtOnce()
        {
            Provider other = NewProvider("Moore");
            Event meeting = Event.CreateNew();
            meeting.EventType = EventType.Appointment;
            // An appointment belonging to the new provider, which the pane shows only while that
            // provider is ticked.
            meeting.Provider = other;
            meeting.Start = _day.AddHours(10);
            meeting.End = _day.AddHours(11);
            meeting.Save();

            // Ticked, then unticked again, which also leaves the pane's shared provider list as it was.
            foreach (bool tick in new[] { true, false })
            {
                Ui.WithDialog<ProviderSelect>(() => Click("Select Providers"), dialog =>
                {
                    CheckedListBox list = Ui.AllControls(dialog).OfType<CheckedListBox>().Single();
                    // When tick is true every provider is ticked; when false, every provider
                    // except the new one.
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, tick || ((Provider)list.Items[i]).ProviderID != other.ProviderID);
                    dialog.AcceptButton.PerformClick();
                });

                // The meeting must appear exactly when its provider is ticked, right after OK,
                // with no further refresh.
                Assert.Equal(tick, _pane.schedulerStorage.GetAppointments(_day, _day.AddDays(1)).Any(a => a.Start == meeting.Start));
            }
        }
    }
}
