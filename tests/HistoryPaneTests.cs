/*
 * Drives the history pane of the main window through its controls the way a user would, then reads
 * the saved records back through the business objects to check what reached the database. Each
 * test gets its own copy of the trial database, a logged-in provider, one new episode and the main
 * form opened on it. OpenHistory runs the navigation item and pumps messages so the pane exists
 * before it is looked up. Enter switches to a control's tab and focuses it around a value change,
 * and AddRow uses it to press a grid's add button before filling the new last row.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Panes;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>
    /// The Biopsychosocial History pane as the main window opens it, on a copy of the Trial template,
    /// logged in as the Trial provider with one client open.
    /// </summary>
    public class HistoryPaneTests : IDisposable
    {
        private readonly TrialDatabase _database = new TrialDatabase();
        private readonly Episode _episode;
        private readonly MainForm _form;

        public HistoryPaneTests()
        {
            Common.CurrentProvider = Provider.LoginProvider("trial", "trial");
            _episode = TrialDatabase.NewEpisode("Lee", DateTime.Today.AddDays(-30));
            _episode.Save();
            _form = TrialDatabase.OpenInMainForm(_episode);
        }

        public void Dispose()
        {
            // Teardown runs in the reverse order of setup: the form goes first, the database last.
            _form.Close();
            Common.CurrentProvider = null;
            _database.Dispose();
        }

        private BiopsychosocialHistoryPane2 OpenHistory()
        {
            Assert.True(_form.RunNavigationItem("Biopsychosocial History"));
            // DoEvents lets the pane be created from queued messages before CurrentPane is checked
            // for its type.
            Application.DoEvents();
            return Assert.IsType<BiopsychosocialHistoryPane2>(_form.CurrentPane);
        }

        /// <summary>Sets a value as a user would: on the control's tab, with the focus on it while its value changes.</summary>
        private static void Enter(Control control, Action setValue)
        {
            // Walks up the parents to the enclosing tab page; a control on no tab page would run
            // past the top, and the loop would throw once page becomes null.
            Control page = control.Parent;
            while (!(page is XtraTabPage)) page = page.Parent;
            ((XtraTabControl)page.Parent).SelectedTabPage = (XtraTabPage)page;
            // Pumps messages so the page switch takes effect before Focus, since a control on a
            // hidden page cannot take the focus.
            Application.DoEvents();
            control.Focus();
            setValue();
            // The second pump lets the events raised by the change run before the caller goes on
            // or reads results.
            Application.DoEvents();
        }

        private static void AddRow(BiopsychosocialHistoryPane2 pane, string container, string field, string value)
        {
            GridContainer gridContainer = Ui.Find<GridContainer>(pane, container);
            // The button's own click is the value action, so the row is created the same way a
            // user's click creates it.
            Enter(gridContainer.addButton, gridContainer.addButton.PerformClick);
            GridView view = (GridView)gridContainer.Grid.MainView;
            // Writes into RowCount - 1, which relies on the add button having appended the new row
            // last.
            view.SetRowCellValue(view.RowCount - 1, view.Columns[field], value);
        }

        [Fact]
        public void ValuesOfTwoTabsAndTwoChildRowsAreSavedAndReadBack()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();

            // Emotional/Psychiatric tab: a Yes/No choice, a date and a memo.
            RadioGroup priorOutpatient = Ui.Find<RadioGroup>(pane, "radioGroup1");
            // Controls[0].Controls[0] reaches the first radio button inside the group's inner
            // container; the assertions below expect this first choice to be stored as true.
            Enter(priorOutpatient, () => ((RadioButton)priorOutpatient.Controls[0].Controls[0]).Checked = true);
            DateEdit inpatientEnd = Ui.Find<DateEdit>(pane, "dateEdit3");
            Enter(inpatientEnd, () => inpatientEnd.EditValue = new DateTime(2020, 3, 1));
            MemoEdit inpatientFamily = Ui.Find<MemoEdit>(pane, "priorInpatientFamilyDetailMemoEdit");
            Enter(inpatientFamily, () => inpatientFamily.EditValue = "Brother, 2015");
            // Socio-Economic tab: a check box and a text box.
            CheckBox hobbies = Ui.Find<CheckBox>(pane, "hobbiesCheckBox");
            Enter(hobbies, () => hobbies.Checked = true);
            TextBox timeServed = Ui.Find<TextBox>(pane, "totalTimeServedTextBox");
            Enter(timeServed, () => timeServed.Text = "6 months");
            AddRow(pane, "priorOutpatientGridContainer", "Name", "Dr. Hale");
            AddRow(pane, "familyInHouseholdGridContainer", "Name", "Tom");
            // CanChange is the call made before leaving the pane; the reads below only find the
            // entered values if it saved them, and it must return true to allow leaving.
            Assert.True(pane.CanChange());

            // The reads go back through the business layer, so they show what reached the
            // database, not what the controls display.
            BiopsychosocialHistory history = BiopsychosocialHistory.GetByEpisodeID(_episode.EpisodeID);
            Assert.True(history.PriorOutpatientPsychotherapy);
            Assert.Equal(new DateTime(2020, 3, 1), history.PriorInpatientEndDate);
            Assert.Equal("Brother, 2015", history.PriorInpatientFamilyDetail);
            Assert.Equal("Dr. Hale", history.PriorOutpatientHistories.Single().Name);
            Assert.Equal("Tom", history.FamilyMembersInHousehold.Single().Name);
            BiopsychosocialSocioEconomicHistory socioEconomic = BiopsychosocialSocioEconomicHistory.GetByEpisodeID(_episode.EpisodeID);
            Assert.True(socioEconomic.Hobbies);
            Assert.Equal("6 months", socioEconomic.TotalTimeServed);
        }

        [Fact]
        public void ChoosingPatientSelfReportSetsTheSectionFlags()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            CheckBox familyOther = Ui.Find<CheckBox>(pane, "sourcesFamilyOtherCheckBox");
            Enter(familyOther, () => familyOther.Checked = true);

            RadioGroup dataSource = Ui.Find<RadioGroup>(pane, "dataSourceRadioGroup");
            // The assertions expect this first choice to be stored as 1, to tick the patient
            // self-report boxes and to untick the family-other box ticked just before.
            Enter(dataSource, () => ((RadioButton)dataSource.Controls[0].Controls[0]).Checked = true);

            Assert.True(Ui.Find<CheckBox>(pane, "sourcesFamilyPatientSelfReportCheckBox").Checked);
            Assert.False(familyOther.Checked);
            Assert.True(pane.CanChange());
            BiopsychosocialHistory history = BiopsychosocialHistory.GetByEpisodeID(_episode.EpisodeID);
            Assert.Equal(1, history.SourcesDataSource);
            Assert.True(history.SourcesSymptomPatientSelfReport && history.SourcesSocioEconomicSelfReport);
            Assert.False(history.SourcesFamilyOther);
        }

        [Fact]
        public void TheYesNoGroupsOfTheEmotionalPsychiatricTabHaveRoomForTheirChoices()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            RadioGroup first = Ui.Find<RadioGroup>(pane, "radioGroup1");
            // An empty action still selects the tab and focuses the group, so the tab is laid out
            // and the widths measured below are real.
            Enter(first, delegate { });

            foreach (RadioGroup group in Ui.AllControls(first.Parent).OfType<RadioGroup>())
            {
                // Each choice needs its text and about 16 pixels for the round glyph beside it.
                int needed = group.Properties.Items.Sum(item => TextRenderer.MeasureText(item.Description, group.Font).Width + 16);
                Assert.True(group.Width >= needed, group.Name + " is " + group.Width + " wide, its choices need " + needed);
            }
        }

        [Fact]
        public void FileExitAfterAYesNoChoiceSavesItAndCloses()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            RadioGroup priorOutpatient = Ui.Find<RadioGroup>(pane, "radioGroup1");
            Enter(priorOutpatient, () => ((RadioButton)priorOutpatient.Controls[0].Controls[0]).Checked = true);
            // The Medical tab shown too: its check boxes bound to a bool? are validated on closing as well.
            Enter(Ui.Find<CheckBox>(pane, "medicalHistoryOtherCheckBox"), delegate { });

            // Menus are found by their displayed text, ampersand included, so a changed label or
            // access key breaks the lookup.
            ToolStripMenuItem file = _form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "&File");
            file.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "E&xit").PerformClick();

            // A disposed form shows the closing was not cancelled by a failed save or validation.
            Assert.True(_form.IsDisposed);
            Assert.True(BiopsychosocialHistory.GetByEpisodeID(_episode.EpisodeID).PriorOutpatientPsychotherapy);
        }

        [Fact]
        public void FileExitRightAfterTickingABoxSavesTheTick()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            TextBox father = Ui.Find<TextBox>(pane, "familyHistoryFatherFullNameTextBox");
            Enter(father, () => father.Text = "Bob");
            // Closing takes every field's value; an untouched one taken as empty text changes the row, which shows its stored values in every field.
            CheckBox married = Ui.Find<CheckBox>(pane, "familyHistoryParentsMarriedToEachOtherCheckBox");
            Enter(married, () => married.Checked = true);

            ToolStripMenuItem file = _form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "&File");
            file.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "E&xit").PerformClick();

            Assert.True(_form.IsDisposed);
            Assert.True(BiopsychosocialHistory.GetByEpisodeID(_episode.EpisodeID).FamilyHistoryParentsMarriedToEachOther);
        }

        [Fact]
        public void ScrollingTheEmotionalPsychiatricTabMovesTheLabelsWithTheirControls()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            RadioGroup first = Ui.Find<RadioGroup>(pane, "radioGroup1");
            Enter(first, delegate { });
            LayoutControl layout = (LayoutControl)first.Parent;
            // Takes the highest Yes/No group more than 200 pixels down the layout, the one whose
            // label is compared before and after scrolling.
            RadioGroup group = layout.Controls.OfType<RadioGroup>().OrderBy(g => g.Top).First(g => g.Top > 200);
            // The question's label, drawn left of its Yes/No group.
            Func<Bitmap> label = delegate
            {
                // The full bitmap is disposed here; Clone returns a separate bitmap that the using
                // statements below dispose.
                using (Bitmap all = new Bitmap(layout.Width, layout.Height))
                {
                    layout.DrawToBitmap(all, new Rectangle(Point.Empty, layout.Size));
                    // The crop runs from the left edge to the group's left side over the group's
                    // height, where its label is drawn; group.Top is read again on each call, so
                    // after scrolling the crop follows the group.
                    return all.Clone(new Rectangle(0, group.Top, group.Left, group.Height), all.PixelFormat);
                }
            };
            Bitmap before = label();

            // Setting the scroll value moves the child controls, and DoEvents lets the repaint
            // happen before the second capture.
            layout.VerticalScroll.Value = 130;
            Application.DoEvents();

            using (before)
            using (Bitmap after = label())
                for (int x = 0; x < before.Width; x++)
                    for (int y = 0; y < before.Height; y++) Assert.Equal(before.GetPixel(x, y), after.GetPixel(x, y));
        }

        [Fact]
        public void PresentingProblemsAreSavedWithTheEpisodeTheFirstAsPrimary()
        {
            BiopsychosocialHistoryPane2 pane = OpenHistory();
            AddRow(pane, "problemGridContainer", "ProblemDescription", "Panic attacks");
            AddRow(pane, "problemGridContainer", "ProblemDescription", "Insomnia");

            Assert.True(pane.CanChange());

            // Sorting by ProblemType puts the two problems in a fixed order; the assertion expects
            // Primary first, and the first problem added to be the primary one.
            PlanProblem[] problems = Episode.GetByID(_episode.EpisodeID).PlanProblems.OrderBy(p => p.ProblemType).ToArray();
            Assert.Equal(new[] { "Panic attacks", "Insomnia" }, problems.Select(p => p.ProblemDescription));
            Assert.Equal(new[] { ProblemType.Primary, ProblemType.Secondary }, problems.Select(p => p.ProblemType).ToArray());
        }
    }
}
