/*
 * Each test works on a fresh trial database and, in Dispose, first disposes any form it left open.
 * Helpers write password-free Jet library files, import them through PlannerMaintenance, and build
 * a female client's episode with one session on problem 7/1. The tests then drive dialogs and the
 * main window by finding controls by name, clicking them and pumping messages. Afterwards they
 * read the results back from the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Dialogs.Customizations;
using Xunit;

namespace Tests
{
    /// <summary>Progress notes and the treatment-planner libraries on a copy of the Trial template.</summary>
    public class ProgressNoteTests : IDisposable
    {
        private readonly TrialDatabase _db = new TrialDatabase();

        public void Dispose()
        {
            // The forms are copied first because disposing a form removes it from OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
            _db.Dispose();
        }

        /// <summary>A planner library file as the program imports it: an Access-format file without a password.</summary>
        private static string LibraryFile(params string[] statements)
        {
            string file = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid().ToString("N") + ".mdb");
            // No password and no exclusive mode, so the importer can open the file once it is
            // closed at the end of this method.
            string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Persist Security Info=False";
            Jet.JetProviderFactory.CreateDatabase(connection);
            AccessDataProvider provider = new AccessDataProvider(connection);
            foreach (string sql in statements) provider.ExecuteCommand(sql);
            provider.ConnectionString = "";
            return file;
        }

        /// <summary>Treatment planner 7 with problems 1 and 2, and its progress-note library.</summary>
        private static void ImportLibraries()
        {
            // Group 7 "Adult" with problems 1 and 2. The intervention text ends in "[eb]", which
            // the import is expected to strip and turn into the IsEvidenceBased flag. Int is
            // bracketed because it is a type keyword.
            string planner = LibraryFile(
                "CREATE TABLE ProbGrp (nGroupID smallint, sDesc varchar(255))",
                "CREATE TABLE Problem (nGroupID smallint, lProblemID int, sDesc varchar(255))",
                "CREATE TABLE Def (lProblemID int, nOrder smallint, MDesc text)",
                "CREATE TABLE Goal (lProblemID int, nOrder smallint, sDesc varchar(255))",
                "CREATE TABLE [Int] (lProblemID int, nOrder smallint, MDesc text)",
                "CREATE TABLE Obj (lProblemID int, nOrder smallint, sDesc varchar(255))",
                "CREATE TABLE Diag (lProblemID int, nDiagnosisType smallint, nOrder smallint, sDesc varchar(255), sLegalCode varchar(25))",
                "INSERT INTO ProbGrp VALUES (7, 'Adult')",
                "INSERT INTO Problem VALUES (7, 1, 'Anxiety')",
                "INSERT INTO Problem VALUES (7, 2, 'Depression')",
                "INSERT INTO Def VALUES (1, 1, 'Worries')",
                "INSERT INTO [Int] VALUES (1, 3, 'Teach relaxation [eb]')",
                "INSERT INTO Obj VALUES (1, 4, 'Practise relaxation (3,).')");
            // The notes library belongs to group 7. Its texts use He/She and him/her, which are
            // expected to become She and her for the female client.
            string notes = LibraryFile(
                "CREATE TABLE Planner (GroupID smallint, Description varchar(255), PlannerNumber smallint, GroupDescription varchar(255))",
                "CREATE TABLE PresentationGroup (GroupID smallint, ProblemNumber smallint, DefinitionNumber smallint, PresentationGroupNumber smallint, Description text)",
                "CREATE TABLE PresentationNote (GroupID smallint, ProblemNumber smallint, DefinitionNumber smallint, PresentationGroupNumber smallint, PresentationNoteNumber smallint, Description text)",
                "CREATE TABLE InterventionNote (GroupID smallint, ProblemNumber smallint, InterventionNumber smallint, InterventionNoteNumber smallint, Description text)",
                "INSERT INTO Planner VALUES (7, 'Adult Notes', 70, 'Adult')",
                "INSERT INTO PresentationGroup VALUES (7, 1, 1, 1, 'Mood')",
                "INSERT INTO PresentationNote VALUES (7, 1, 1, 1, 1, 'He/She reports worry.')",
                "INSERT INTO PresentationNote VALUES (7, 1, 1, 1, 2, 'He/She sleeps poorly.')",
                "INSERT INTO InterventionNote VALUES (7, 1, 3, 1, 'Taught him/her breathing.')");
            // Each import returns a display name: the group's description plus "Treatment
            // Planner", and the planner's description plus "Progress Note Planner".
            Assert.Equal("Adult Treatment Planner", new PlannerMaintenance().ImportFile(planner));
            Assert.Equal("Adult Notes Progress Note Planner", new PlannerMaintenance().ImportFile(notes));
        }

        /// <summary>A female client's episode with one session that focuses on problem 7/1.</summary>
        private static Episode EpisodeWithSession()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", DateTime.Today);
            // Female decides the pronouns that the note tests expect in saved descriptions.
            episode.Gender = "Female";
            Session session = episode.Sessions.AddNew();
            session.StartDateTime = DateTime.Today.AddHours(9);
            session.EndDateTime = DateTime.Today.AddHours(10);
            session.Modality = "Individual";
            SessionProblem problem = session.SessionProblems.AddNew();
            problem.GroupID = 7;
            problem.ProblemNumber = 1;
            problem.ProblemDescription = "Anxiety";
            episode.Save();
            // Read back by ID, so the tests start from the stored episode rather than the object
            // just built.
            return Episode.GetByID(episode.EpisodeID, false);
        }

        /// <summary>
        /// Shows the form and pumps messages so its load handlers run before the test touches its
        /// controls.
        /// </summary>
        private static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void ClickOk(Form dialog)
        {
            ((Button)dialog.Controls["_okButton"]).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ImportFileAddsTheLibrariesRowsOnce()
        {
            ImportLibraries();
            // Description comes from the library's sDesc column, and the rows arrive in problem
            // order.
            Assert.Equal(new[] { "Anxiety", "Depression" }, new ProblemTableAdapter().GetByGroupID(7).Cast<PlannerLibrary.ProblemRow>().Select(r => r.Description));
            PlannerLibrary.InterventionRow intervention = new InterventionTableAdapter().GetByProblem(7, 1)[0];
            Assert.Equal("Teach relaxation", intervention.Description);
            Assert.True(intervention.IsEvidenceBased);
            PlannerLibrary.PresentationNoteDataTable notes = new PresentationNoteTableAdapter().GetByGroup(7, 1, 1, 1);
            Assert.Equal(2, notes.Count);
            Assert.False(notes[0].IsCustom);
            Assert.Equal(1, new InterventionNoteTableAdapter().GetByIntervention(7, 1, 3).Count);

            // ImportLibraries writes new files at new paths with the same content, so the refusal
            // comes from rows already imported, not from the file path.
            ApplicationException again = Assert.Throws<ApplicationException>(() => ImportLibraries());
            Assert.Equal("This library has already been imported.", again.Message);
        }

        [Fact]
        public void PlannerCreateGivesABlankPlannerOrACopyWithTheProblems()
        {
            ImportLibraries();
            PlannerCreate create = Shown(new PlannerCreate());
            ((RadioButton)create.Controls.Find("blankOption", true)[0]).Checked = true;
            create.Controls.Find("nameTextBox", true)[0].Text = "Blank";
            // With the blank option chosen, PlannerID stays null, so no source planner is copied.
            Assert.Null(create.PlannerID);
            // Returns the new planner's GroupID, which is compared with the listed rows below.
            short blank = PlannerMaintenance.InsertBlankTreatmentPlanner(create.PlannerName);

            ((RadioButton)create.Controls.Find("copyOption", true)[0]).Checked = true;
            ((ComboBox)create.Controls.Find("plannerCombo", true)[0]).SelectedValue = (short)7;
            create.Controls.Find("nameTextBox", true)[0].Text = "Copy";
            Assert.Equal((short)7, create.PlannerID);
            PlannerMaintenance.CopyTreatmentPlanner(create.PlannerID.Value, create.PlannerName);

            // Maps each treatment planner's Description to its GroupID. Blank is expected to have
            // no problems, and Copy to have planner 7's two problems.
            var planners = new PlannerMaintenance().GetTreatmentPlanners().Rows.Cast<System.Data.DataRow>().ToDictionary(r => (string)r["Description"], r => Convert.ToInt16(r["GroupID"]));
            Assert.Equal(blank, planners["Blank"]);
            Assert.NotEqual(blank, planners["Copy"]);
            Assert.Equal(0, new ProblemTableAdapter().GetByGroupID(blank).Count);
            Assert.Equal(2, new ProblemTableAdapter().GetByGroupID(planners["Copy"]).Count);
        }

        [Fact]
        public void NotesTickedInTheSelectionTreeAreAddedToTheSessionProblemAndSaved()
        {
            ImportLibraries();
            Episode episode = EpisodeWithSession();
            Session session = episode.Sessions[0];
            PresentationIntervetionSelect select = Shown(new PresentationIntervetionSelect());
            select.LoadSelection(session.SessionProblems, episode);
            TreeView tree = (TreeView)select.Controls.Find("selectionTree", true)[0];
            TreeNode problem = tree.Nodes[0];
            // The indexing shows the tree's layout: presentation notes sit three levels under the
            // problem's first child, and intervention notes three levels under its second.
            TreeNode worry = problem.Nodes[0].Nodes[0].Nodes[0], breathing = problem.Nodes[1].Nodes[0].Nodes[0];
            Assert.Equal("He/She reports worry.", worry.Text);
            // Both boxes are ticked before OK. On save, "He/She" becomes "She" and "him/her"
            // becomes "her" for the female client.
            worry.Checked = breathing.Checked = true;
            ClickOk(select);
            // The dialog is expected to add the notes to the in-memory session problem, so the
            // episode must be saved before it is read back.
            episode.Save();

            SessionProblem saved = Episode.GetByID(episode.EpisodeID, false).Sessions[0].SessionProblems[0];
            Assert.Equal("She reports worry.", saved.SessionPresentationNotes.Single().Description);
            Assert.Equal("Taught her breathing.", saved.SessionInterventionNotes.Single().Description);

            // A note the session already holds is shown green, the others keep their colour.
            select.LoadSelection(session.SessionProblems, episode);
            Assert.Equal(System.Drawing.Color.LightGreen, tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].BackColor);
            Assert.NotEqual(System.Drawing.Color.LightGreen, tree.Nodes[0].Nodes[0].Nodes[0].Nodes[1].BackColor);
        }

        [Fact]
        public void ATypedCodeAddsItsNoteAndAnUnknownCodeNone()
        {
            ImportLibraries();
            Episode episode = EpisodeWithSession();
            SessionProblem problem = episode.Sessions[0].SessionProblems[0];
            PresentationEntrySelect entry = Shown(new PresentationEntrySelect(episode.Sessions[0].SessionProblems, episode));
            Ixbetor.Common.Controls.GridContainer container = (Ixbetor.Common.Controls.GridContainer)entry.Controls.Find("noteGridContainer", true)[0];
            // Adds a grid row and fills its first cells with a four-part code. The code 7,1,1,2 is
            // expected to find "sleeps poorly", and 7,1,1,9 to find nothing.
            Action<short[]> type = delegate(short[] code)
            {
                container.addButton.PerformClick();
                DataGridViewRow row = container.Grid.CurrentRow;
                for (int i = 0; i < code.Length; i++) row.Cells[i].Value = code[i];
            };
            type(new short[] { 7, 1, 1, 2 });
            type(new short[] { 7, 1, 1, 9 });

            // Adding the next row checks the unknown code: its message is answered "No", which drops the row.
            bool refused = false;
            // Ui.WithDialog runs the click and hands the dialog that appears to the callback,
            // which answers it.
            Ui.WithDialog(container.addButton.PerformClick, box =>
            {
                refused = box.GetType().Name == "MessageBoxForm";
                box.DialogResult = DialogResult.No;
            });
            ClickOk(entry);

            Assert.True(refused);
            // Only the known code's note survives, with its pronoun already resolved for the
            // female client.
            Assert.Equal("She sleeps poorly.", problem.SessionPresentationNotes.Single().Description);
        }

        [Fact]
        public void TheProgressNotesPaneShowsTheOpenEpisodesTemplatesAndSavesThemWhenLeft()
        {
            Episode episode = EpisodeWithSession();
            SessionPresentationNote note = episode.Sessions[0].SessionProblems[0].SessionPresentationNotes.AddNew();
            note.Description = "She reports worry.";
            episode.Save();
            // No libraries are imported here: the note is added straight to the session problem,
            // and the pane only has to show it.
            Ixbetor.TheraScribe.MainForm form = TrialDatabase.OpenInMainForm(episode);
            Assert.True(form.RunNavigationItem("Progress Notes"));
            Func<string, Ixbetor.Common.Controls.GridContainer> grid = name => (Ixbetor.Common.Controls.GridContainer)form.CurrentPane.Controls.Find(name, true)[0];
            Application.DoEvents();
            Assert.Equal("Anxiety", grid("problemGridContainer").Grid.Rows[0].Cells[0].FormattedValue);
            Assert.Equal("She reports worry.", grid("presentationGridContainer").Grid.Rows[0].Cells[0].FormattedValue);

            grid("templateGridContainer").addButton.PerformClick();
            // Leaving the pane is expected to save the session the template button added, so the
            // stored episode then has 2 sessions.
            Assert.True(form.CurrentPane.CanChange());
            Assert.Equal(2, Episode.GetByID(episode.EpisodeID, false).Sessions.Count);
            form.Close();
        }

        [Fact]
        public void TheToolsMenuDeletesTheProgressNoteAndHomeworkPlannersAndThenTheTreatmentPlanner()
        {
            ImportLibraries();
            // A homework planner row is inserted directly, giving the menu a third kind to delete
            // for group 7.
            Common.CurrentDataProvider.ExecuteCommand("INSERT INTO Planner (PlannerNumber, Type, GroupID, Description) VALUES (80, 'hmw', 7, 'Adult Homework')");
            Ixbetor.TheraScribe.MainForm form = Shown(new Ixbetor.TheraScribe.MainForm());
            // The menu is found by its text, including the & mnemonic marker.
            ToolStripMenuItem tools = Ui.AllControls(form).OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>().First(m => m.Text == "&Tools");
            // The progress note and homework planners are deleted before the treatment planner of
            // the same group.
            foreach (string planner in new[] { "Progress Note Planner", "Homework Planner", "Treatment Planner" })
            {
                // The callback clicks inside the first row's second cell to pick the planner, then
                // presses OK. The text WithDialog returns is expected to read "Delete " plus the
                // planner kind.
                string message = Ui.WithDialog(() => tools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Delete " + planner + "...").PerformClick(), list =>
                {
                    DataGridView grid = Ui.AllControls(list).OfType<DataGridView>().First();
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                    // A raw mouse click through Ui.Mouse, so the grid's own click handling runs.
                    Ui.Mouse(grid, "OnMouseClick", new System.Drawing.Point(cell.X + 5, cell.Y + 5));
                    ClickOk(list);
                });
                Assert.Equal("Delete " + planner, message);
            }
            form.Close();

            PlannerMaintenance planners = new PlannerMaintenance();
            // The sum is zero only when all three planner lists are empty.
            Assert.Equal(0, planners.GetProgressNotePlanners().Rows.Count + planners.GetHomeworkPlanners().Rows.Count + planners.GetTreatmentPlanners().Rows.Count);
        }
    }
}
