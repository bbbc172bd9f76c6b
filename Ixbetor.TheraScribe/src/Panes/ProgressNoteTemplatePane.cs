/*
 * Lets the user build progress note templates for the host window's current episode, with one grid
 * of sessions and three grids below it: the current session's problems, then the current problem's
 * presentation and intervention notes. LoadPane binds the top grid to the episode's sessions. From
 * then on, handlers attached in the constructor re-point each lower binding source whenever the
 * row or list above it changes. The add buttons open ListSelect dialogs filled from planner
 * library table adapters, and each row picked becomes a new SessionProblem or note in the current
 * item's collection. CanChange commits open edits and saves the episode when the user leaves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FENRERA.Configuration;
using FENRERA.Data.BusinessObjects;
using FENRERA.Licensing;
using FENRERA.Windows.Panes;
using FENRERA.BLL;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Panes
{
    /// <summary>
    /// Edits progress note templates held as sessions, one row per template and listed by Modality.
    /// The binding sources form a chain: template, then its SessionProblems, then each problem's
    /// presentation and intervention notes. Moving the template or problem row changes what the
    /// grids below show and where new rows are added.
    /// </summary>
    public class ProgressNoteTemplatePane : BasePane
    {
        public static readonly Color PreviousHighlightColor = Color.FromArgb(255, 255, 128);

        /// <summary>
        /// Set in LoadPane. The add handlers, the code entry dialogs and CanChange all read it, so
        /// each of them assumes LoadPane has already run.
        /// </summary>
        private Episode _episode;
        private Dialogs.ListSelect _listSelect;

        /// <summary>
        /// Container that owns the four binding sources created in InitializeComponent. Dispose
        /// releases it.
        /// </summary>
        private IContainer components;

        private BindingSource sessionInterventionNotesBindingSource;
        /// <summary>
        /// Lists the current session's problems. After the constructor clears its DataMember, only
        /// FollowCurrentSession sets which list it shows.
        /// </summary>
        private BindingSource sessionProblemsBindingSource;
        private BindingSource sessionPresentationNotesBindingSource;
        /// <summary>
        /// Top of the chain. The designer gives it the Session type as its DataSource, and LoadPane
        /// replaces that with the episode's session list.
        /// </summary>
        private BindingSource sessionBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private GridContainer interventionGridContainer;
        private DevExpress.XtraGrid.GridControl interventionGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView interventionGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private GridContainer presentationGridContainer;
        private DevExpress.XtraGrid.GridControl presentationGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView presentationGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private GridContainer problemGridContainer;
        private DevExpress.XtraGrid.GridControl problemGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView problemGridView;
        private DevExpress.XtraGrid.Columns.GridColumn colProblemDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem presentationControlItem;
        private DevExpress.XtraLayout.LayoutControlItem interventionControlItem;
        private GridContainer templateGridContainer;
        private DevExpress.XtraGrid.GridControl templateGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView templateGridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        #region Constructor
        public ProgressNoteTemplatePane()
        {
            // Every line after this call uses designer-built objects. Moving any of it above
            // InitializeComponent would dereference null fields.
            this.InitializeComponent();
            // The add buttons belong to the grid containers built in InitializeComponent, so these
            // handlers can only be attached after it has run.
            problemGridContainer.addButton.Click += new EventHandler(addProblemButton_Click);
            presentationGridContainer.addButton.Click += new EventHandler(addPresentationButton_Click);
            interventionGridContainer.addButton.Click += new EventHandler(addInterventionButton_Click);
            // The selection tree opens from a button beside the problems grid, the code entry
            // dialogs from buttons beside the note grids.
            AddSideButton(problemGridContainer, "Select...", new EventHandler(treeSelectButton_Click));
            // The lambdas postpone building each dialog until ShowCodeEntry has confirmed a
            // current session, so CurrentSession.SessionProblems is read only when it is non-null.
            AddSideButton(presentationGridContainer, "By Code...", delegate { ShowCodeEntry(() => new Dialogs.PresentationEntrySelect(CurrentSession.SessionProblems, _episode)); });
            AddSideButton(interventionGridContainer, "By Code...", delegate { ShowCodeEntry(() => new Dialogs.InterventionEntrySelect(CurrentSession.SessionProblems, _episode)); });
            // The problem and note lists follow the current template and problem from here: under
            // Mono a binding source chained by DataMember loses the member while the list above it
            // is empty, and then keeps showing that list.
            sessionProblemsBindingSource.DataMember = sessionPresentationNotesBindingSource.DataMember = sessionInterventionNotesBindingSource.DataMember = "";
            // CurrentChanged covers moving to another template. ListChanged also fires when the
            // list is replaced, reset or edited, so a new or reordered session list is picked up
            // even if the position number does not change.
            sessionBindingSource.CurrentChanged += delegate { FollowCurrentSession(); };
            sessionBindingSource.ListChanged += delegate { FollowCurrentSession(); };
            // This is the same pair of handlers one level down and keeps both note grids on the
            // current problem. FollowCurrentSession also calls FollowCurrentProblem directly, so
            // the notes are refreshed even if the problem source raises neither event.
            sessionProblemsBindingSource.CurrentChanged += delegate { FollowCurrentProblem(); };
            sessionProblemsBindingSource.ListChanged += delegate { FollowCurrentProblem(); };
        }

        /// <summary>
        /// Each button goes at the fixed spot (5, 63) and is 75 by 23. The constructor adds exactly
        /// one to each of three containers, so two of them never share a panel.
        /// </summary>
        private static void AddSideButton(GridContainer container, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = text;
            button.SetBounds(5, 63, 75, 23);
            button.Click += click;
            container.ButtonPanel.Controls.Add(button);
        }

        /// <summary>Opens a code entry dialog on the current template's problems.</summary>
        private void ShowCodeEntry(Func<Form> entry)
        {
            if (!HasCurrentSession())
            {
                return;
            }
            // The using block disposes the modal form after ShowDialog returns, whatever the
            // dialog's result.
            using (Form dialog = entry())
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Points the problem source at the current session's problem list, or at null when no
        /// session is current. It then cascades to the notes, so all three lower grids are updated
        /// in one pass.
        /// </summary>
        private void FollowCurrentSession()
        {
            Session session = CurrentItem(sessionBindingSource) as Session;
            Follow(sessionProblemsBindingSource, session == null ? null : session.SessionProblems);
            FollowCurrentProblem();
        }

        /// <summary>
        /// Both note sources follow the same problem. With no current problem, both are set to null
        /// and both note grids show nothing.
        /// </summary>
        private void FollowCurrentProblem()
        {
            SessionProblem problem = CurrentItem(sessionProblemsBindingSource) as SessionProblem;
            Follow(sessionPresentationNotesBindingSource, problem == null ? null : problem.SessionPresentationNotes);
            Follow(sessionInterventionNotesBindingSource, problem == null ? null : problem.SessionInterventionNotes);
        }

        /// <summary>The current row, read from the list: while a list is replaced, the position may still point past it.</summary>
        private static object CurrentItem(BindingSource source)
        {
            // For example, after a list shrinks to 2 items while Position is still 3, the check
            // fails and null is returned instead of indexing past the end. Position -1 on an empty
            // list also gives null.
            return source.Position >= 0 && source.Position < source.Count ? source[source.Position] : null;
        }

        /// <summary>
        /// Compares by reference, so the same list object is not assigned again. Replacing
        /// DataSource re-binds the source and raises its change events, and here those events run
        /// the Follow handlers again.
        /// </summary>
        private static void Follow(BindingSource source, object list)
        {
            if (source.DataSource != list)
            {
                source.DataSource = list;
            }
        }
        #endregion

        /// <summary>The templates are the sessions of the main window's current episode.</summary>
        public override void LoadPane()
        {
            // HostForm is cast straight to MainForm, so loading under any other host throws
            // InvalidCastException.
            _episode = ((MainForm)HostForm).CurrentEpisode;
            // The episode's own Sessions list is bound, so edits in the template grid change the
            // session objects that CanChange later saves.
            sessionBindingSource.DataSource = _episode.Sessions;
            // Sorted once the list is one that can sort (the designer's placeholder list cannot).
            sessionBindingSource.Sort = "Modality";
            // Runs after Sort, so the problem and note grids follow the session that is current in
            // the sorted order.
            FollowCurrentSession();
        }

        #region Control Event Handlers
        /// <summary>
        /// Called before leaving the pane. It pushes pending grid edits into the data objects and
        /// then saves the episode. It always returns true, so leaving is never blocked here.
        /// </summary>
        public override bool CanChange()
        {
            // EndEdit has to run on all four sources before Save. Otherwise a cell still being
            // edited would not be included in what gets saved.
            sessionBindingSource.EndEdit();
            sessionProblemsBindingSource.EndEdit();
            sessionInterventionNotesBindingSource.EndEdit();
            sessionPresentationNotesBindingSource.EndEdit();
            // Save runs on every pane change, whether or not anything was edited. Whether it
            // writes anything is up to Episode.
            _episode.Save();
            return true;
        }

        /// <summary>
        /// Adds treatment planner problems to the current template. Nothing happens without a
        /// selected template and a valid current row. Each problem chosen in the dialog becomes a
        /// new SessionProblem, so picking the same problem twice adds it twice.
        /// </summary>
        private void addProblemButton_Click(object sender, System.EventArgs e)
        {
            // If the problem grid's current row fails its container's check, the click does
            // nothing, and this method shows no message of its own.
            if (this.CurrentSession != null && problemGridContainer.IsCurrentRowValid())
            {
                Ixbetor.TheraScribe.BLL.ProblemGroupTableAdapter tAdapter = new Ixbetor.TheraScribe.BLL.ProblemGroupTableAdapter();
                // Each adapter takes a connection from the current data provider just before its
                // query. The same pattern repeats in every lookup below.
                tAdapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                Ixbetor.TheraScribe.BLL.PlannerLibrary.ProblemGroupDataTable problemDataTable = tAdapter.GetData();

                // An empty group table means no treatment planners are loaded, so there is nothing
                // to pick from and the dialog is not shown.
                if (problemDataTable.Count == 0)
                {
                    MessageBox.Show("There are no Treatment Planners loaded to select from.",
                        Application.ProductName);
                }
                else
                {
                    // The dialog is kept in a field rather than a local because
                    // ProblemFilterChange is a separate method and reads the current filter item
                    // from it.
                    _listSelect = new Dialogs.ListSelect();
                    _listSelect.Text = "Select Problems";
                    _listSelect.LoadFilterCombo(problemDataTable, "Description",
                        new EventHandler(ProblemFilterChange), "Problem Group");

                    // Rows are added only when the dialog closes with OK. Any other result leaves
                    // the session unchanged.
                    if (_listSelect.ShowDialog() == DialogResult.OK)
                    {
                        // SelectedItems is an untyped ArrayList, which is why each item is cast.
                        ArrayList selectedItems = _listSelect.SelectedItems;
                        Ixbetor.TheraScribe.BLL.PlannerLibrary.ProblemRow row;
                        Ixbetor.TheraScribe.BLL.SessionProblem p;
                        foreach (object item in selectedItems)
                        {
                            // Selected items are ProblemRow values because ProblemFilterChange
                            // fills the selection grid from a ProblemDataTable.
                            row = (PlannerLibrary.ProblemRow)item;
                            // Only the group, problem number and description are copied from the
                            // library row. The note handlers later use this GroupID and
                            // ProblemNumber to find the problem's library and its notes.
                            p = new SessionProblem();
                            p.GroupID = row.GroupID;
                            p.ProblemNumber = row.ProblemNumber;
                            p.ProblemDescription = row.Description;
                            this.CurrentSession.SessionProblems.Add(p);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the problem group filter changes in the selection dialog. It reloads the
        /// selection grid with that group's problems.
        /// </summary>
        private void ProblemFilterChange(object sender, EventArgs e)
        {
            // The combo items are the ProblemGroupRow objects loaded in addProblemButton_Click, so
            // this cast depends on the combo being filled from that table.
            short groupId = ((PlannerLibrary.ProblemGroupRow)_listSelect.CurrentFilterItem).GroupID;
            Ixbetor.TheraScribe.BLL.ProblemTableAdapter adapter = new Ixbetor.TheraScribe.BLL.ProblemTableAdapter();
            adapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
            PlannerLibrary.ProblemDataTable dataTable = adapter.GetByGroupID(groupId);
            _listSelect.SetSelectionGrid(dataTable, "Description", "Problem");
            _listSelect.SetLibraryEdit(groupId, -1, PlannerSection.Problems);
        }

        /// <summary>
        /// Adds presentation notes to the selected problem. The notes come from the "prn" library
        /// for the problem's group, and their text is gender-adjusted before it is stored.
        /// </summary>
        private void addPresentationButton_Click(object sender, System.EventArgs e)
        {
            // This check comes before the problem check, so "Select a problem first." appears only
            // once the presentation grid's current row is valid.
            if (presentationGridContainer.IsCurrentRowValid())
            {
                // Presentation notes belong to a problem, so a problem row must be current before
                // any can be added.
                if (sessionProblemsBindingSource.Current == null)
                {
                    MessageBox.Show("Select a problem first.", Application.ProductName);
                }
                else
                {
                    // select the current progress note library based on the problem selected
                    PlannerTableAdapter pTableAdapter = new PlannerTableAdapter();
                    pTableAdapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                    // The lookup takes the problem's group and the literal type "prn". Only
                    // whether any row comes back is used, not the row's contents.
                    PlannerLibrary.PlannerDataTable pDataTable =
                        pTableAdapter.GetByGroup(((SessionProblem)sessionProblemsBindingSource.Current).GroupID, "prn");

                    // If the group has no "prn" planner row, there is no progress note library to
                    // draw from and the dialog is not opened.
                    if (((DataTable)pDataTable).Rows.Count == 0)
                    {
                        MessageBox.Show("There is no Progress Note Library associated with the selected problem",
                            Application.ProductName);
                    }
                    else
                    {
                        Dialogs.ListSelect ls = new Ixbetor.TheraScribe.Dialogs.ListSelect();
                        ls.Text = "Select Presentation Progress Notes";
                        ls.ShowLineControl = true;
                        // The dialog is given a line control showing two lines, matching the
                        // ShowLineControl setting on the note grid containers.
                        ls.LinesShown = 2;

                        // The filter items are PresentationGroupRows. The notes for one are found
                        // by four keys: group, problem, definition and presentation group number.
                        EventHandler filterHandler = delegate(object selectSender, System.EventArgs selectArgs)
                                                                         {
                                                                             // The delegate captures ls, so it reads this
                                                                             // dialog's combo. It has to exist before
                                                                             // LoadFilterCombo, which takes it as an argument.
                                                                             PlannerLibrary.PresentationGroupRow row = (PlannerLibrary.PresentationGroupRow)ls.CurrentFilterItem;
                                                                             Ixbetor.TheraScribe.BLL.PresentationNoteTableAdapter adapter = new Ixbetor.TheraScribe.BLL.PresentationNoteTableAdapter();
                                                                             adapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                                                                             Ixbetor.TheraScribe.BLL.PlannerLibrary.PresentationNoteDataTable dataTable =
                                                                                 adapter.GetByGroup(row.GroupID, row.ProblemNumber, row.DefinitionNumber, row.PresentationGroupNumber);
                                                                             ls.SetSelectionGrid(dataTable, "Description", "Note");
                                                                         };
                        // While the modal dialog is open the pane cannot be clicked, so the
                        // problem read here is still current when the notes are added below.
                        Ixbetor.TheraScribe.BLL.SessionProblem sessionProblem = (Ixbetor.TheraScribe.BLL.SessionProblem)sessionProblemsBindingSource.Current;
                        Ixbetor.TheraScribe.BLL.PresentationGroupTableAdapter adapter2 = new PresentationGroupTableAdapter();
                        adapter2.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                        // GroupID and ProblemNumber are nullable, and .Value throws if either is
                        // null. Problems added through addProblemButton_Click always have both
                        // set.
                        ls.LoadFilterCombo(adapter2.GetByProblem(sessionProblem.GroupID.Value, sessionProblem.ProblemNumber.Value),
                            "Description", filterHandler, "Symptom/Definition Focused On");

                        if (ls.ShowDialog() == DialogResult.OK)
                        {
                            ArrayList selectedItems = ls.SelectedItems;
                            PlannerLibrary.PresentationNoteRow row;
                            SessionPresentationNote note;
                            // Each selected row adds one note, in the order SelectedItems returns
                            // them. Pressing OK with nothing selected adds nothing.
                            foreach (object item in selectedItems)
                            {
                                row = (PlannerLibrary.PresentationNoteRow)item;
                                note = new SessionPresentationNote();
                                // The gender conversion is applied once, here, to the library
                                // text. The note then keeps the converted wording.
                                note.Description = _episode.ConvertTextGender(row.Description);
                                ((SessionProblem)sessionProblemsBindingSource.Current).SessionPresentationNotes.Add(note);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds intervention notes to the selected problem. It mirrors addPresentationButton_Click,
        /// but the filter is by intervention and the lookup key has three parts.
        /// </summary>
        private void addInterventionButton_Click(object sender, System.EventArgs e)
        {
            // If the intervention grid's current row fails its container's check, the click ends
            // here with no message from this method.
            if (interventionGridContainer.IsCurrentRowValid())
            {
                // select the current progress note library based on the problem selected
                if (sessionProblemsBindingSource.Current == null)
                {
                    MessageBox.Show("Select a problem first.", Application.ProductName);
                }
                else
                {
                    Ixbetor.TheraScribe.BLL.PlannerTableAdapter pTableAdapter = new Ixbetor.TheraScribe.BLL.PlannerTableAdapter();
                    pTableAdapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                    // This is the same "prn" gate as for presentations: intervention notes are
                    // offered only when the problem's group has a progress note library row.
                    PlannerLibrary.PlannerDataTable pDataTable =
                        pTableAdapter.GetByGroup(((SessionProblem)sessionProblemsBindingSource.Current).GroupID, "prn");

                    if (((DataTable)pDataTable).Rows.Count == 0)
                    {
                        MessageBox.Show("There is no Progress Note Library associated with the selected problem",
                            Application.ProductName);
                    }
                    else
                    {
                        // select the Progress Notes for the problem
                        Dialogs.ListSelect ls = new Dialogs.ListSelect();
                        ls.Text = "Select Intervention Progress Notes";
                        ls.ShowLineControl = true;
                        ls.LinesShown = 2;

                        // As with presentations, the current problem's GroupID and ProblemNumber
                        // must be non-null for the .Value calls below.
                        Ixbetor.TheraScribe.BLL.SessionProblem sessionProblem = (Ixbetor.TheraScribe.BLL.SessionProblem)sessionProblemsBindingSource.Current;
                        Ixbetor.TheraScribe.BLL.InterventionTableAdapter adapter2 = new InterventionTableAdapter();
                        adapter2.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                        // Like the presentation handler, this is built before the combo is loaded,
                        // because LoadFilterCombo takes it as an argument.
                        EventHandler filterHandler = delegate(object selectSender, System.EventArgs selectArgs)
                                                                         {
                                                                             PlannerLibrary.InterventionRow row = (PlannerLibrary.InterventionRow)ls.CurrentFilterItem;
                                                                             Ixbetor.TheraScribe.BLL.InterventionNoteTableAdapter adapter = new Ixbetor.TheraScribe.BLL.InterventionNoteTableAdapter();
                                                                             adapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                                                                             Ixbetor.TheraScribe.BLL.PlannerLibrary.InterventionNoteDataTable dataTable =
                                                                                 adapter.GetByIntervention(row.GroupID, row.ProblemNumber, row.InterventionNumber);
                                                                             ls.SetSelectionGrid(dataTable, "Description", "Note");
                                                                         };
                        // The combo shows ShortDescription. Each filter item is an
                        // InterventionRow, which the filter handler casts to.
                        ls.LoadFilterCombo(adapter2.GetByProblemConvertShort(sessionProblem.GroupID.Value, sessionProblem.ProblemNumber.Value),
                            "ShortDescription", filterHandler, "Select an Intervention");

                        if (ls.ShowDialog() == DialogResult.OK)
                        {
                            ArrayList selectedItems = ls.SelectedItems;
                            PlannerLibrary.InterventionNoteRow row;
                            SessionInterventionNote note;
                            foreach (object item in selectedItems)
                            {
                                // The selection grid is filled only by the filter handler above,
                                // from an InterventionNoteDataTable, which is why the items can be
                                // cast to InterventionNoteRow.
                                row = (PlannerLibrary.InterventionNoteRow)item;
                                note = new SessionInterventionNote();
                                note.Description = _episode.ConvertTextGender(row.Description);
                                ((SessionProblem)sessionProblemsBindingSource.Current).SessionInterventionNotes.Add(note);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns null when no template row is selected, for example when the session list is
        /// empty.
        /// </summary>
        protected Ixbetor.TheraScribe.BLL.Session CurrentSession
        {
            get
            {
                // This reads Current directly, unlike CurrentItem. A non-null Current that is not
                // a Session would make the cast below throw. After LoadPane the list holds only
                // the episode's sessions.
                if (sessionBindingSource.Current == null)
                    return null;

                return (Ixbetor.TheraScribe.BLL.Session)sessionBindingSource.Current;
            }
        }

        /// <summary>Whether a template is selected; when none is, says so.</summary>
        private bool HasCurrentSession()
        {
            // Callers use the returned bool to skip their dialog. This message box has no caption,
            // while the others in this pane pass Application.ProductName.
            if (this.CurrentSession == null)
            {
                MessageBox.Show("Select a session first");
                return false;
            }
            return true;
        }

        private void treeSelectButton_Click(object sender, EventArgs e)
        {
            // A template must be selected, because the dialog is loaded with that session's
            // problems.
            if (HasCurrentSession())
            {
                // The tree dialog gets the session's own SessionProblems list and the episode. Its
                // ShowDialog result is not checked, so any change it makes goes through that list
                // and not through this pane.
                Dialogs.PresentationIntervetionSelect treeDialog = new Ixbetor.TheraScribe.Dialogs.PresentationIntervetionSelect();
                treeDialog.LoadSelection(this.CurrentSession.SessionProblems, _episode);
                treeDialog.ShowDialog();
            }
        }

        private void presentationGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        private void interventionGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the binding sources created with it. The layout and
            // grid controls sit in Controls and are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sessionInterventionNotesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sessionProblemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sessionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sessionPresentationNotesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.templateGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.templateGridControl = new DevExpress.XtraGrid.GridControl();
            this.templateGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.interventionGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.interventionGrid = new DevExpress.XtraGrid.GridControl();
            this.interventionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.presentationGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.presentationGrid = new DevExpress.XtraGrid.GridControl();
            this.presentationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.problemGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.problemGrid = new DevExpress.XtraGrid.GridControl();
            this.problemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colProblemDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.presentationControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.interventionControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.sessionInterventionNotesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionProblemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionPresentationNotesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateGridContainer.ButtonPanel)).BeginInit();
            this.templateGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionGridContainer.ButtonPanel)).BeginInit();
            this.interventionGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interventionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationGridContainer.ButtonPanel)).BeginInit();
            this.presentationGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presentationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.problemGridContainer.ButtonPanel)).BeginInit();
            this.problemGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.problemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.problemGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // sessionInterventionNotesBindingSource
            // 
            this.sessionInterventionNotesBindingSource.DataMember = "SessionInterventionNotes";
            this.sessionInterventionNotesBindingSource.DataSource = this.sessionProblemsBindingSource;
            // 
            // sessionProblemsBindingSource
            // 
            this.sessionProblemsBindingSource.DataMember = "SessionProblems";
            this.sessionProblemsBindingSource.DataSource = this.sessionBindingSource;
            // 
            // sessionBindingSource
            // 
            this.sessionBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.Session);
            // 
            // sessionPresentationNotesBindingSource
            // 
            this.sessionPresentationNotesBindingSource.DataMember = "SessionPresentationNotes";
            this.sessionPresentationNotesBindingSource.DataSource = this.sessionProblemsBindingSource;
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomizationMenu = false;
            this.layoutControl.Controls.Add(this.templateGridContainer);
            this.layoutControl.Controls.Add(this.interventionGridContainer);
            this.layoutControl.Controls.Add(this.presentationGridContainer);
            this.layoutControl.Controls.Add(this.problemGridContainer);
            this.layoutControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(968, 621);
            this.layoutControl.TabIndex = 3;
            this.layoutControl.Text = "layoutControl";
            // 
            // templateGridContainer
            // 
            this.templateGridContainer.AutoAdd = true;
            this.templateGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.templateGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.templateGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.templateGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.templateGridContainer.ButtonPanel.Location = new System.Drawing.Point(873, 0);
            this.templateGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.templateGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 122);
            this.templateGridContainer.ButtonPanel.TabIndex = 2;
            this.templateGridContainer.Controls.Add(this.templateGridControl);
            this.templateGridContainer.Grid = this.templateGridControl;
            this.templateGridContainer.Location = new System.Drawing.Point(5, 21);
            this.templateGridContainer.Name = "templateGridContainer";
            this.templateGridContainer.Size = new System.Drawing.Size(958, 122);
            this.templateGridContainer.TabIndex = 4;
            this.templateGridContainer.ValidateData = true;
            // 
            // templateGridControl
            // 
            this.templateGridControl.DataSource = this.sessionBindingSource;
            this.templateGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateGridControl.Location = new System.Drawing.Point(0, 0);
            this.templateGridControl.MainView = this.templateGridView;
            this.templateGridControl.Name = "templateGridControl";
            this.templateGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit2});
            this.templateGridControl.Size = new System.Drawing.Size(873, 122);
            this.templateGridControl.TabIndex = 4;
            this.templateGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.templateGridView});
            // 
            // templateGridView
            // 
            this.templateGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.templateGridView.GridControl = this.templateGridControl;
            this.templateGridView.Name = "templateGridView";
            this.templateGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.templateGridView.OptionsView.ShowDetailButtons = false;
            this.templateGridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Template Name";
            this.gridColumn1.FieldName = "Modality";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // interventionGridContainer
            // 
            this.interventionGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.interventionGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.interventionGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.interventionGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.interventionGridContainer.ButtonPanel.Location = new System.Drawing.Point(873, 0);
            this.interventionGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.interventionGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 140);
            this.interventionGridContainer.ButtonPanel.TabIndex = 2;
            this.interventionGridContainer.Controls.Add(this.interventionGrid);
            this.interventionGridContainer.Grid = this.interventionGrid;
            this.interventionGridContainer.Location = new System.Drawing.Point(5, 476);
            this.interventionGridContainer.Name = "interventionGridContainer";
            this.interventionGridContainer.ShowLineControl = true;
            this.interventionGridContainer.Size = new System.Drawing.Size(958, 140);
            this.interventionGridContainer.TabIndex = 5;
            this.interventionGridContainer.ValidateData = true;
            // 
            // interventionGrid
            // 
            this.interventionGrid.DataSource = this.sessionInterventionNotesBindingSource;
            this.interventionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interventionGrid.Location = new System.Drawing.Point(0, 0);
            this.interventionGrid.MainView = this.interventionGridView;
            this.interventionGrid.Name = "interventionGrid";
            this.interventionGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
            this.interventionGrid.Size = new System.Drawing.Size(873, 140);
            this.interventionGrid.TabIndex = 6;
            this.interventionGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.interventionGridView});
            // 
            // interventionGridView
            // 
            this.interventionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDescription1});
            this.interventionGridView.GridControl = this.interventionGrid;
            this.interventionGridView.Name = "interventionGridView";
            this.interventionGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.interventionGridView.OptionsView.ShowDetailButtons = false;
            this.interventionGridView.OptionsView.ShowGroupPanel = false;
            this.interventionGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.interventionGridView_RowCellStyle);
            this.interventionGridView.RowHeight = 17;
            // 
            // colDescription1
            // 
            this.colDescription1.Caption = "Intervention";
            this.colDescription1.ColumnEdit = this.repositoryItemMemoEdit2;
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 0;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // presentationGridContainer
            // 
            this.presentationGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.presentationGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.presentationGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.presentationGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.presentationGridContainer.ButtonPanel.Location = new System.Drawing.Point(873, 0);
            this.presentationGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.presentationGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 127);
            this.presentationGridContainer.ButtonPanel.TabIndex = 2;
            this.presentationGridContainer.Controls.Add(this.presentationGrid);
            this.presentationGridContainer.Grid = this.presentationGrid;
            this.presentationGridContainer.Location = new System.Drawing.Point(5, 323);
            this.presentationGridContainer.Name = "presentationGridContainer";
            this.presentationGridContainer.ShowLineControl = true;
            this.presentationGridContainer.Size = new System.Drawing.Size(958, 127);
            this.presentationGridContainer.TabIndex = 4;
            this.presentationGridContainer.ValidateData = true;
            // 
            // presentationGrid
            // 
            this.presentationGrid.DataSource = this.sessionPresentationNotesBindingSource;
            this.presentationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.presentationGrid.Location = new System.Drawing.Point(0, 0);
            this.presentationGrid.MainView = this.presentationGridView;
            this.presentationGrid.Name = "presentationGrid";
            this.presentationGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.presentationGrid.Size = new System.Drawing.Size(873, 127);
            this.presentationGrid.TabIndex = 5;
            this.presentationGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.presentationGridView});
            // 
            // presentationGridView
            // 
            this.presentationGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDescription});
            this.presentationGridView.GridControl = this.presentationGrid;
            this.presentationGridView.Name = "presentationGridView";
            this.presentationGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.presentationGridView.OptionsView.ShowDetailButtons = false;
            this.presentationGridView.OptionsView.ShowGroupPanel = false;
            this.presentationGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.presentationGridView_RowCellStyle);
            this.presentationGridView.RowHeight = 17;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Presentation";
            this.colDescription.ColumnEdit = this.repositoryItemMemoEdit1;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 0;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // problemGridContainer
            // 
            this.problemGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.problemGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.problemGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.problemGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.problemGridContainer.ButtonPanel.Location = new System.Drawing.Point(873, 0);
            this.problemGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.problemGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 128);
            this.problemGridContainer.ButtonPanel.TabIndex = 2;
            this.problemGridContainer.Controls.Add(this.problemGrid);
            this.problemGridContainer.Grid = this.problemGrid;
            this.problemGridContainer.Location = new System.Drawing.Point(5, 169);
            this.problemGridContainer.Name = "problemGridContainer";
            this.problemGridContainer.Size = new System.Drawing.Size(958, 128);
            this.problemGridContainer.TabIndex = 3;
            this.problemGridContainer.ValidateData = true;
            // 
            // problemGrid
            // 
            this.problemGrid.DataSource = this.sessionProblemsBindingSource;
            this.problemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.problemGrid.Location = new System.Drawing.Point(0, 0);
            this.problemGrid.MainView = this.problemGridView;
            this.problemGrid.Name = "problemGrid";
            this.problemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.problemGrid.Size = new System.Drawing.Size(873, 128);
            this.problemGrid.TabIndex = 4;
            this.problemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.problemGridView});
            // 
            // problemGridView
            // 
            this.problemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colProblemDescription});
            this.problemGridView.GridControl = this.problemGrid;
            this.problemGridView.Name = "problemGridView";
            this.problemGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.problemGridView.OptionsView.ShowDetailButtons = false;
            this.problemGridView.OptionsView.ShowGroupPanel = false;
            // 
            // colProblemDescription
            // 
            this.colProblemDescription.Caption = "Problem";
            this.colProblemDescription.FieldName = "ProblemDescription";
            this.colProblemDescription.Name = "colProblemDescription";
            this.colProblemDescription.Visible = true;
            this.colProblemDescription.VisibleIndex = 0;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.presentationControlItem,
            this.interventionControlItem,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(968, 621);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.problemGridContainer;
            this.layoutControlItem1.CustomizationFormText = "Problems Focused on";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(110, 113);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem1.Size = new System.Drawing.Size(968, 154);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Problems Focused on";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(120, 13);
            // 
            // presentationControlItem
            // 
            this.presentationControlItem.Control = this.presentationGridContainer;
            this.presentationControlItem.CustomizationFormText = "Presentations for";
            this.presentationControlItem.Location = new System.Drawing.Point(0, 302);
            this.presentationControlItem.MinSize = new System.Drawing.Size(110, 113);
            this.presentationControlItem.Name = "presentationControlItem";
            this.presentationControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.presentationControlItem.Size = new System.Drawing.Size(968, 153);
            this.presentationControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.presentationControlItem.Text = "Presentations for";
            this.presentationControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.presentationControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // interventionControlItem
            // 
            this.interventionControlItem.Control = this.interventionGridContainer;
            this.interventionControlItem.CustomizationFormText = "Interventions for";
            this.interventionControlItem.Location = new System.Drawing.Point(0, 455);
            this.interventionControlItem.MinSize = new System.Drawing.Size(110, 113);
            this.interventionControlItem.Name = "interventionControlItem";
            this.interventionControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.interventionControlItem.Size = new System.Drawing.Size(968, 166);
            this.interventionControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.interventionControlItem.Text = "Interventions for";
            this.interventionControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.interventionControlItem.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.templateGridContainer;
            this.layoutControlItem2.CustomizationFormText = "Progress Note Templates";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(968, 148);
            this.layoutControlItem2.Text = "Progress Note Templates";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(120, 13);
            // 
            // ProgressNoteTemplatePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "ProgressNoteTemplatePane";
            this.Size = new System.Drawing.Size(968, 621);
            ((System.ComponentModel.ISupportInitialize)(this.sessionInterventionNotesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionProblemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionPresentationNotesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateGridContainer.ButtonPanel)).EndInit();
            this.templateGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionGridContainer.ButtonPanel)).EndInit();
            this.interventionGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interventionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationGridContainer.ButtonPanel)).EndInit();
            this.presentationGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presentationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.problemGridContainer.ButtonPanel)).EndInit();
            this.problemGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.problemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.problemGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presentationControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interventionControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
