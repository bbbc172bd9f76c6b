/*
 * Drives the session panes through the main window as a user would, on a Trial database copy made
 * for each test. The constructor logs in the trial provider, adds a text field in a Session
 * category, saves a client episode that started thirty days ago, and opens it in the main window.
 * Dispose closes the window before it clears the provider and deletes the copy. Tests add stored
 * sessions, open Session Details, then press grid buttons, type into fields shown with ShowField,
 * answer dialogs and move between navigation items, which saves the pane and can lock past
 * sessions. Each result is checked by reading the episode from the database again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Infragistics.Win.UltraWinExplorerBar;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Panes;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>
    /// The session panes as the main window opens them, on a copy of the Trial template, logged in
    /// as the Trial provider with one client open; the Session class has a custom text field.
    /// </summary>
    public class EpisodePaneTests : IDisposable
    {
        private readonly TrialDatabase _database = new TrialDatabase();
        private readonly Field _customField;
        private readonly Episode _episode;
        private readonly MainForm _form;

        public EpisodePaneTests()
        {
            // CurrentProvider is static; it is set before anything is saved and cleared again in
            // Dispose.
            Common.CurrentProvider = Provider.LoginProvider("trial", "trial");
            FieldCategory category = FieldCategory.CreateNew();
            category.Name = "Homework";
            // Being in a Session category puts the field among the session fields the layout
            // editor offers.
            category.CategoryClass = CategoryClass.Session;
            category.Save();
            _customField = Field.CreateNew();
            _customField.Name = "Homework Notes";
            _customField.FieldType = FieldType.Text;
            _customField.FieldCategory = category;
            _customField.Save();
            _episode = TrialDatabase.NewEpisode("Lee", DateTime.Today.AddDays(-30));
            _episode.Save();
            // The episode must be saved first, so that the window opens the stored client.
            _form = TrialDatabase.OpenInMainForm(_episode);
        }

        public void Dispose()
        {
            // Closing the window comes first, while the provider and database it uses still exist.
            _form.Close();
            Common.CurrentProvider = null;
            _database.Dispose();
        }

        private Session AddStoredSession(DateTime start, DateTime? lockDate)
        {
            // Reloading the stored episode adds the session to what the database holds rather than
            // to the window's copy, which RefreshCurrentEpisode then updates.
            Episode episode = Episode.GetByID(_episode.EpisodeID);
            Session session = Session.CreateNew();
            session.StartDateTime = start;
            // Every stored session lasts 50 minutes, and a null lockDate stores it unlocked.
            session.EndDateTime = start.AddMinutes(50);
            session.Provider = Common.CurrentProvider;
            session.LockDate = lockDate;
            episode.Sessions.Add(session);
            episode.Save();
            _form.RefreshCurrentEpisode();
            return session;
        }

        private SessionDetailPane OpenSessionDetails()
        {
            Assert.True(_form.RunNavigationItem("Session Details"));
            // Lets queued window messages run so that the pane is in place before it is checked.
            Application.DoEvents();
            return Assert.IsType<SessionDetailPane>(_form.CurrentPane);
        }

        private static GridContainer SessionGrid(BaseSessionPane pane)
        {
            return Ui.Find<GridContainer>(pane, "sessionGridContainer");
        }

        [Fact]
        public void AddMakesASessionForTodayAtTheSelectedSessionsTime()
        {
            // A session seven days ago at 14:30 is the only row, and so the selected one, when the
            // pane opens.
            AddStoredSession(DateTime.Today.AddDays(-7).AddHours(14).AddMinutes(30), null);
            SessionDetailPane pane = OpenSessionDetails();

            // Add takes today's date with the selected session's time. A 14:30 session makes a new
            // one today at 14:30, stored at once and given the current provider.
            SessionGrid(pane).addButton.PerformClick();

            Session[] stored = Episode.GetByID(_episode.EpisodeID).Sessions.Cast<Session>().OrderBy(s => s.StartDateTime).ToArray();
            Assert.Equal(2, stored.Length);
            Assert.Equal(DateTime.Today.AddHours(14).AddMinutes(30), stored[1].StartDateTime);
            Assert.Equal(Common.CurrentProvider.ProviderID, stored[1].Provider.ProviderID);
        }

        [Theory]
        [InlineData(true, "You cannot delete a locked session.", 1)]
        [InlineData(false, "Are you sure you want to delete this session?", 0)]
        public void DeleteRefusesALockedSessionAndRemovesAnOtherOnceConfirmed(bool locked, string expectedMessage, int sessionsLeft)
        {
            // A locked session carries today as its lock date.
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), locked ? DateTime.Today : (DateTime?)null);
            SessionDetailPane pane = OpenSessionDetails();

            string message = Ui.WithDialog(() => SessionGrid(pane).deleteButton.PerformClick(), dialog =>
            {
                // The locked session's refusal is simply closed; the unlocked session's question
                // is answered Yes.
                if (locked) dialog.Close();
                else dialog.DialogResult = DialogResult.Yes;
            });

            Assert.Equal(expectedMessage, message);
            // The locked session stays (1); the confirmed delete leaves none (0).
            Assert.Equal(sessionsLeft, Episode.GetByID(_episode.EpisodeID).Sessions.Count);
        }

        [Fact]
        public void DeleteAfterOutcomeMeasuresRemovesTheNewSessionAndKeepsTheOthers()
        {
            DateTime[] starts = { DateTime.Today.AddDays(-2).AddHours(9), DateTime.Today.AddDays(-1).AddHours(9) };
            foreach (DateTime start in starts) AddStoredSession(start, null);
            OpenSessionDetails();
            Assert.True(_form.RunNavigationItem("Outcome Measures"));
            // Going to Outcome Measures and back reopens the pane before the new session is added.
            SessionDetailPane pane = OpenSessionDetails();
            SessionGrid(pane).addButton.PerformClick();

            string message = Ui.WithDialog(() => SessionGrid(pane).deleteButton.PerformClick(), dialog => dialog.DialogResult = DialogResult.Yes);
            // Going Home saves the pane, after which only the two original starts should be left.
            _form.RunNavigationItem("Home");

            Assert.Equal("Are you sure you want to delete this session?", message);
            Assert.Equal(starts, Episode.GetByID(_episode.EpisodeID).Sessions.Cast<Session>().Select(s => s.StartDateTime).OrderBy(d => d));
        }

        [Fact]
        public void LeavingWithASessionThatBreaksARuleShowsTheRuleAndStays()
        {
            AddStoredSession(DateTime.Today.AddHours(10), null);
            SessionDetailPane pane = OpenSessionDetails();
            Session session = (Session)pane.PaneBindingSource.Current;
            // An end time of 9:00, before the 10:00 start, breaks a rule.
            session.EndDateTime = DateTime.Today.AddHours(9);
            try
            {
                UltraExplorerBar bar = Ui.AllControls(_form).OfType<UltraExplorerBar>().Single();
                // The click goes through the explorer bar's button, as a user's would, so the pane
                // gets the chance to refuse.
                string message = Ui.WithDialog(() => Ui.AllControls(bar).OfType<Button>().Single(b => b.Text == "Outcome Measures").PerformClick(), dialog => dialog.Close());

                Assert.Equal("The Start Time cannot be after the End Time.", message);
                Assert.Same(pane, _form.CurrentPane);
                // The refusal keeps both the pane and the bar's active item on Session Details.
                Assert.Equal("Session Details", bar.ActiveItem.Text);
            }
            finally
            {
                // Mended, so that the main window can close.
                session.EndDateTime = DateTime.Today.AddHours(11);
            }
        }

        /// <summary>Shows the field in the pane as a user does in the layout editor: Fields, tick it, OK, bring it in, Save.</summary>
        private void ShowField(SessionDetailPane pane, string field)
        {
            _form.EditScreenLayout();
            // Layout editing opens this customization form, whose Fields button lists the fields
            // that can be added.
            LayoutCustomization editor = (LayoutCustomization)pane.LayoutControl.CustomizationForm;
            Ui.WithDialog(() => Ui.Press(editor, "Fields"), dialog =>
            {
                CheckedListBox fields = Ui.AllControls(dialog).OfType<CheckedListBox>().First();
                // FindIndex gives -1 when no item has that text, and SetItemChecked rejects -1, so
                // a misspelt field name fails here.
                fields.SetItemChecked(fields.Items.Cast<object>().ToList().FindIndex(f => f.ToString() == field), true);
                Ui.Press(dialog, "OK");
            });
            // The ticked field is the only hidden item. RestoreFromCustomization puts it on the
            // layout, and Save keeps that layout.
            pane.LayoutControl.HiddenItems.Single().RestoreFromCustomization();
            Ui.Press(editor, "Save");
        }

        [Fact]
        public void ALayoutSavedInTheLayoutEditorIsRestoredOnTheNextOpening()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Homework Notes");
            // Custom field editors are named CustomFieldControlF followed by the field's ID, and
            // the TextBox typed into is the editor's first child.
            TextBox notes = (TextBox)pane.LayoutControl.Controls.Find("CustomFieldControlF" + _customField.FieldID, false)[0].Controls[0];
            notes.Focus();
            notes.Text = "Read chapter 2";

            // Going Home saves both the layout and the typed text before the pane is opened again.
            _form.RunNavigationItem("Home");
            pane = OpenSessionDetails();

            BaseLayoutItem item = pane.LayoutControl.Items.FindByName("layoutItemF" + _customField.FieldID);
            Assert.False(item.IsHidden);
            Assert.Equal("Read chapter 2", ((LayoutControlItem)item).Control.Text);
            Session stored = Episode.GetByID(_episode.EpisodeID).Sessions[0];
            // Custom fields appear as properties named after the field, so TypeDescriptor can read
            // the stored value.
            Assert.Equal("Read chapter 2", TypeDescriptor.GetProperties(stored)["Homework Notes"].GetValue(stored));
        }

        [Fact]
        public void ARatingPickedInAPickListFieldLetsTheFocusGoAndIsSaved()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Progress Rating");
            PickListCombo rating = Ui.AllControls(pane.LayoutControl).OfType<PickListCombo>().Single();
            rating.Focus();
            rating.SelectedIndex = rating.FindStringExact("Some Progress");

            // The picked value must pass validation when the focus moves to the grid; a combo that
            // kept the focus would fail the next line.
            SessionGrid(pane).Grid.Focus();

            Assert.False(rating.Focused);
            _form.RunNavigationItem("Home");
            Assert.Equal("Some Progress", Episode.GetByID(_episode.EpisodeID).Sessions[0].ProgressRating.DisplayText);
        }

        [Fact]
        public void EditingASessionsDateKeepsItsTimeOfDay()
        {
            AddStoredSession(DateTime.Today.AddDays(-7).AddHours(14).AddMinutes(30), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Start Date Time");
            TextBox start = (TextBox)Ui.Find<DateEdit>(pane, "CustomFieldControlStartDateTime").Controls[0];
            start.Focus();
            start.Text = "";
            // A typed date changes only the day. Moving a 14:30 session from seven days ago to
            // eight days ago keeps its stored start at 14:30.
            start.Text = DateTime.Today.AddDays(-8).ToString("d");

            _form.RunNavigationItem("Home");

            Assert.Equal(DateTime.Today.AddDays(-8).AddHours(14).AddMinutes(30), Episode.GetByID(_episode.EpisodeID).Sessions[0].StartDateTime);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ALockedSessionsFieldsAreReadOnlyAndAnUnlockedOnesAreNot(bool locked)
        {
            // A session tomorrow is not a past session, so leaving the pane does not lock it; only
            // the lock date given here decides.
            AddStoredSession(DateTime.Today.AddDays(1).AddHours(9), locked ? DateTime.Today : (DateTime?)null);
            ShowField(OpenSessionDetails(), "Start Date Time");
            // Going Home saves the layout, so the field is there when the pane is opened again.
            _form.RunNavigationItem("Home");

            TextBox start = (TextBox)Ui.Find<DateEdit>(OpenSessionDetails(), "CustomFieldControlStartDateTime").Controls[0];

            Assert.Equal(locked, start.ReadOnly);
        }

        [Fact]
        public void OpeningAClientWithFewerSessionsShowsARowItHas()
        {
            AddStoredSession(DateTime.Today.AddDays(-2).AddHours(9), null);
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Start Date Time");
            // Selects the second of the two rows.
            pane.PaneBindingSource.Position = 1;
            Episode other = TrialDatabase.NewEpisode("Moss", DateTime.Today);
            Session session = Session.CreateNew();
            session.StartDateTime = session.EndDateTime = DateTime.Today.AddDays(-5).AddHours(9);
            session.Provider = Common.CurrentProvider;
            other.Sessions.Add(session);
            other.Save();

            _form.SelectEpisode(other.EpisodeID);

            // The other client has one session, so the position falls back to its first row
            // instead of a row it lacks.
            Assert.Equal(0, pane.PaneBindingSource.Position);
            Assert.Equal(DateTime.Today.AddDays(-5).AddHours(9), Ui.Find<DateEdit>(pane, "CustomFieldControlStartDateTime").EditValue);
            Assert.True(pane.CanChange());
        }

        [Fact]
        public void OpeningAClientWithNoSessionsShowsNoSessionDate()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Start Date Time");
            Episode other = TrialDatabase.NewEpisode("Moss", DateTime.Today);
            other.Save();

            _form.SelectEpisode(other.EpisodeID);

            // With no sessions, the date editor shows nothing rather than the previous client's
            // date.
            Assert.Equal("", Ui.Find<DateEdit>(pane, "CustomFieldControlStartDateTime").Text);
        }

        [Fact]
        public void AnEmptyFieldLetsTheFocusGoAndIsStoredEmpty()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Modality");
            TextBox modality = (TextBox)Ui.Find<TextEdit>(pane, "CustomFieldControlModality").Controls[0];
            // First, an untouched empty field must let the focus go.
            modality.Focus();
            SessionGrid(pane).Grid.Focus();
            Assert.False(modality.Focused);
            // Then text is typed and cleared again, which must also let the focus go and store an
            // empty string.
            modality.Focus();
            modality.Text = "Individual";
            modality.Text = "";

            SessionGrid(pane).Grid.Focus();

            Assert.False(modality.Focused);
            _form.RunNavigationItem("Home");
            Assert.Equal("", Episode.GetByID(_episode.EpisodeID).Sessions[0].Modality);
        }

        [Fact]
        public void AClinicalRecordChecksTheTextStillBeingTyped()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            ShowField(pane, "Modality");
            TextEdit modality = Ui.Find<TextEdit>(pane, "CustomFieldControlModality");
            modality.Controls[0].Focus();
            // 220 characters is over the 200 the message names, and the text is still only in the
            // editor.
            modality.Controls[0].Text = new string('x', 220);
            // RunClinicalRecord is private, so it is reached by reflection.
            MethodInfo run = typeof(MainForm).GetMethod("RunClinicalRecord", BindingFlags.NonPublic | BindingFlags.Instance);

            string message;
            try
            {
                // Cancelling the message box ends the run.
                message = Ui.WithDialog(() => run.Invoke(_form, new object[] { Report.GetByName("Lightly Formatted") }), box => box.DialogResult = DialogResult.Cancel);
            }
            finally
            {
                // Mended, so that the main window can close.
                modality.EditValue = ((Session)pane.PaneBindingSource.Current).Modality = "";
            }

            Assert.Equal("Modality can not exceed 200 characters", message);
        }

        [Fact]
        public void ListSelectReturnsTheRowsTicked()
        {
            using (ListSelect list = new ListSelect())
            {
                // Three values under the column name Problem; the ticked rows are read back from
                // their Value column.
                list.SetSelectionGrid(new[] { "Anxiety", "Grief", "Sleep" }, "Problem");
                list.Show();
                Application.DoEvents();
                DataGridView grid = Ui.AllControls(list).OfType<DataGridView>().First();
                foreach (int row in new[] { 0, 2 })
                {
                    // Column 1 is clicked in rows 0 and 2, 5 pixels inside each cell, so Anxiety
                    // and Sleep are ticked and Grief is not.
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
                    Ui.Mouse(grid, "OnMouseClick", new System.Drawing.Point(cell.X + 5, cell.Y + 5));
                }

                Assert.Equal(new[] { "Anxiety", "Sleep" }, list.SelectedItems.Cast<DataRow>().Select(r => (string)r["Value"]).ToArray());
            }
        }

        [Fact]
        public void LeavingTheSessionPaneLocksTheProvidersPastSessions()
        {
            // A session yesterday is a past session; leaving the pane locks it with today's date.
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), null);
            OpenSessionDetails();

            Assert.True(_form.RunNavigationItem("Outcome Measures"));

            Assert.Equal(DateTime.Today, Episode.GetByID(_episode.EpisodeID).Sessions[0].LockDate);
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(2, true)]
        public void TheLockingChosenInSystemSettingsLocksAPastSessionOnlyWhenAnotherClientIsOpened(int option, bool locks)
        {
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), null);
            using (SystemSettings settings = new SystemSettings())
            {
                settings.Show();
                // Options 0 and 2 give the two behaviours. Access limiting is switched off, as the
                // stored setting read at the end shows.
                Ui.Find<ComboBox>(settings, "lockingOptionCombo").SelectedIndex = option;
                Ui.Find<CheckBox>(settings, "limitAccessCheck").Checked = false;
                Ui.Press(settings, "OK");
            }
            // The LockDate column shows only with option 2.
            Assert.Equal(locks, ((DevExpress.XtraGrid.Views.Grid.GridView)SessionGrid(OpenSessionDetails()).Grid.MainView).Columns["LockDate"].Visible);
            Assert.True(_form.RunNavigationItem("Outcome Measures"));
            // With either option, leaving the pane no longer locks the session.
            Assert.Null(Episode.GetByID(_episode.EpisodeID).Sessions[0].LockDate);

            Episode other = TrialDatabase.NewEpisode("Kim", DateTime.Today);
            other.Save();
            // Opening another client is what locks the past session under option 2; under option 0
            // it stays unlocked.
            _form.SelectEpisode(other.EpisodeID);

            Assert.Equal(locks, Episode.GetByID(_episode.EpisodeID).Sessions[0].LockDate == DateTime.Today);
            Assert.False(new FENRERA.Configuration.Setting("Setting").GetValue("HIPAA", "Limit Progress Note Access", true));
        }

        [Fact]
        public void AddEpisodeCopiesTheSelectedEpisodesDetailsAsAPreviousTreatment()
        {
            Episode episode = Episode.GetByID(_episode.EpisodeID);
            episode.City = "Leeds";
            episode.Save();
            using (ClientSelect select = new ClientSelect())
            {
                select.Show();
                Ui.Find<ListView>(select, "episodesList").Items[0].Selected = true;
                // AddEpisode starts a new episode from the selected one and makes it the selected
                // episode.
                Ui.Find<Button>(select, "AddEpisode").PerformClick();

                Episode added = Episode.GetByID(select.SelectedEpisodeID.Value, false);
                Assert.NotEqual(_episode.EpisodeID, added.EpisodeID);
                Assert.Equal("Leeds", added.City);
                // The new episode has a new ID and the selected episode's city, and it is marked
                // as a previous treatment.
                Assert.True(added.HadPreviousTreatment);
            }
        }
    }
}
