using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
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
            Common.CurrentProvider = Provider.LoginProvider("trial", "trial");
            FieldCategory category = FieldCategory.CreateNew();
            category.Name = "Homework";
            category.CategoryClass = CategoryClass.Session;
            category.Save();
            _customField = Field.CreateNew();
            _customField.Name = "Homework Notes";
            _customField.FieldType = FieldType.Text;
            _customField.FieldCategory = category;
            _customField.Save();
            _episode = TrialDatabase.NewEpisode("Lee", DateTime.Today.AddDays(-30));
            _episode.Save();
            _form = TrialDatabase.OpenInMainForm(_episode);
        }

        public void Dispose()
        {
            _form.Close();
            Common.CurrentProvider = null;
            _database.Dispose();
        }

        private Session AddStoredSession(DateTime start, DateTime? lockDate)
        {
            Episode episode = Episode.GetByID(_episode.EpisodeID);
            Session session = Session.CreateNew();
            session.StartDateTime = start;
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
            Application.DoEvents();
            return Assert.IsType<SessionDetailPane>(_form.CurrentPane);
        }

        private static GridContainer SessionGrid(BaseSessionPane pane)
        {
            return (GridContainer)pane.Controls.Find("sessionGridContainer", true)[0];
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            return parent.Controls.Cast<Control>().Select(c => c as T != null && match((T)c) ? (T)c : Find(c, match)).FirstOrDefault(c => c != null);
        }

        /// <summary>Runs the action; the modal window it opens is handed to answer. Returns that window's message.</summary>
        private static string WithDialog(Action action, Action<Form> answer)
        {
            string text = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                text = message != null ? (string)message.GetValue(dialog) : dialog.Text;
                answer(dialog);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return text;
        }

        [Fact]
        public void AddMakesASessionForTodayAtTheSelectedSessionsTime()
        {
            AddStoredSession(DateTime.Today.AddDays(-7).AddHours(14).AddMinutes(30), null);
            SessionDetailPane pane = OpenSessionDetails();

            SessionGrid(pane).addButton.PerformClick();

            Session[] stored = Episode.GetByID(_episode.EpisodeID).Sessions.Cast<Session>().OrderBy(s => s.StartDateTime).ToArray();
            Assert.Equal(2, stored.Length);
            Assert.Equal(DateTime.Today.AddHours(14).AddMinutes(30), stored[1].StartDateTime);
            Assert.Equal(Common.CurrentProvider.ProviderID, stored[1].Provider.ProviderID);
        }

        [Fact]
        public void DeleteRefusesALockedSession()
        {
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), DateTime.Today);
            SessionDetailPane pane = OpenSessionDetails();

            string message = WithDialog(() => SessionGrid(pane).deleteButton.PerformClick(), dialog => dialog.Close());

            Assert.Equal("You cannot delete a locked session.", message);
            Assert.Equal(1, Episode.GetByID(_episode.EpisodeID).Sessions.Count);
        }

        [Fact]
        public void DeleteRemovesASessionOnceConfirmed()
        {
            AddStoredSession(DateTime.Today.AddDays(-1).AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();

            string message = WithDialog(() => SessionGrid(pane).deleteButton.PerformClick(), dialog => dialog.DialogResult = DialogResult.Yes);

            Assert.Equal("Are you sure you want to delete this session?", message);
            Assert.Equal(0, Episode.GetByID(_episode.EpisodeID).Sessions.Count);
        }

        [Fact]
        public void LeavingWithASessionThatBreaksARuleShowsTheRuleAndStays()
        {
            AddStoredSession(DateTime.Today.AddHours(10), null);
            SessionDetailPane pane = OpenSessionDetails();
            Session session = (Session)pane.PaneBindingSource.Current;
            session.EndDateTime = DateTime.Today.AddHours(9);
            try
            {
                string message = WithDialog(() => Assert.False(_form.RunNavigationItem("Outcome Measures")), dialog => dialog.Close());

                Assert.Equal("The Start Time cannot be after the End Time.", message);
                Assert.Same(pane, _form.CurrentPane);
            }
            finally
            {
                // Mended, so that the main window can close.
                session.EndDateTime = DateTime.Today.AddHours(11);
            }
        }

        [Fact]
        public void ALayoutSavedInTheLayoutEditorIsRestoredOnTheNextOpening()
        {
            AddStoredSession(DateTime.Today.AddHours(9), null);
            SessionDetailPane pane = OpenSessionDetails();
            _form.EditScreenLayout();
            LayoutCustomization editor = (LayoutCustomization)pane.LayoutControl.CustomizationForm;
            WithDialog(() => Find<Button>(editor, b => b.Text == "Fields").PerformClick(), dialog =>
            {
                CheckedListBox fields = Find<CheckedListBox>(dialog, l => true);
                fields.SetItemChecked(fields.Items.Cast<object>().ToList().FindIndex(f => f.ToString() == "Homework Notes"), true);
                Find<Button>(dialog, b => b.Text == "OK").PerformClick();
            });
            pane.LayoutControl.HiddenItems.Single().RestoreFromCustomization();
            Find<Button>(editor, b => b.Text == "Save").PerformClick();
            TextBox notes = (TextBox)pane.LayoutControl.Controls.Find("CustomFieldControlF" + _customField.FieldID, false)[0].Controls[0];
            notes.Focus();
            notes.Text = "Read chapter 2";

            _form.RunNavigationItem("Home");
            pane = OpenSessionDetails();

            BaseLayoutItem item = pane.LayoutControl.Items.FindByName("layoutItemF" + _customField.FieldID);
            Assert.False(item.IsHidden);
            Assert.Equal("Read chapter 2", ((LayoutControlItem)item).Control.Text);
            Session stored = Episode.GetByID(_episode.EpisodeID).Sessions[0];
            Assert.Equal("Read chapter 2", TypeDescriptor.GetProperties(stored)["Homework Notes"].GetValue(stored));
        }

        [Fact]
        public void ListSelectReturnsTheRowsTicked()
        {
            using (ListSelect list = new ListSelect())
            {
                list.SetSelectionGrid(new[] { "Anxiety", "Grief", "Sleep" }, "Problem");
                list.Show();
                Application.DoEvents();
                DataGridView grid = Find<DataGridView>(list, g => true);
                MethodInfo click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (int row in new[] { 0, 2 })
                {
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
                    click.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
                }

                Assert.Equal(new[] { "Anxiety", "Sleep" }, list.SelectedItems.Cast<DataRow>().Select(r => (string)r["Value"]).ToArray());
            }
        }
    }
}
