using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using static Ixbetor.TheraScribe.BLL.PlannerLibrary;
using System.Data.SqlTypes;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Entry of intervention notes by group, problem, intervention and note number.
    /// </summary>
    public class InterventionEntrySelect : FENRERA.Windows.Dialogs.OkCancelDialog
    {
        #region members

        private BLL.SessionProblemCollection _sessionProblems;
        private BLL.Episode _episode;
        private InterventionNoteDataTable _notes = new InterventionNoteDataTable();
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixbetor.Common.Controls.GridContainer noteGridContainer;
        private DevExpress.XtraGrid.GridControl noteGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView noteGridView;
        private System.Windows.Forms.BindingSource noteBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupID;
        private DevExpress.XtraGrid.Columns.GridColumn colProblemNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInterventionNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInterventionNoteNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

        /// <summary>
        /// sessionProblems gains any problem the user agrees to add during row validation and
        /// receives the notes on OK. episode supplies the plan problems and the gender conversion
        /// of note text.
        /// </summary>
        public InterventionEntrySelect(BLL.SessionProblemCollection sessionProblems, BLL.Episode episode)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Set internals
            this._sessionProblems = sessionProblems;
            this._episode = episode;

            //Set the initial grid binding source
            this.noteBindingSource.DataSource = _notes;

            //Listen to the add buttons clicking on the grid container. We will use this to pre-load the Group ID of the last added note.
            // This will make entry in the grid much faster.
            ((Control)this.noteGridContainer.addButton).Click += new EventHandler(addButton_Click);
        }

        /// <summary>
        /// Adds a row and, unless it is the first, copies the Group # of the row above and puts
        /// focus on Problem #. A run of notes in one group then needs the group typed only once.
        /// </summary>
        void addButton_Click(object sender, EventArgs e)
        {
            //Add the row
            noteGridView.AddNewRow();

            //Grab the current row and copy the Group ID from the previous row if there was a previous row and
            // if the previous row had a Group ID
            if (noteBindingSource.Current != null)
            {
                BLL.PlannerLibrary.InterventionNoteRow row = (BLL.PlannerLibrary.InterventionNoteRow)((System.Data.DataRowView)noteBindingSource.Current).Row;
                // Index 0 is the first row, which has no row above to copy from.
                int i = noteBindingSource.IndexOf(noteBindingSource.Current);
                if (i > 0)
                {
                    row.GroupID = _notes[i - 1].GroupID;
                    noteGridView.FocusedColumn = noteGridView.Columns[colProblemNumber.AbsoluteIndex];
                    noteGridView.Focus();
                }
            }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            //For each note that got entered, add the note to its corresponding problem
            foreach (BLL.PlannerLibrary.InterventionNoteRow note in _notes.Rows)
            {
                //grab the parent problem
                BLL.SessionProblem p = this._sessionProblems.First(delegate(BLL.SessionProblem problem)
                                            {
                                                // A problem is matched on group and problem number
                                                // together. Every row that passed validation has
                                                // such a session problem, and First throws if one is
                                                // not found.
                                                return problem.GroupID == note.GroupID && problem.ProblemNumber == note.ProblemNumber;
                                            });

                //add the new intervention
                BLL.SessionInterventionNote n = p.SessionInterventionNotes.AddNew();
                // Only the text is carried over. The intervention and note numbers serve only to
                // look it up.
                n.Description = note.Description;
            }
        }

        /// <summary>
        /// IsCustom is false because the text comes from the library by code. It stays blank until
        /// validation fills it.
        /// </summary>
        private void noteGridView_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            //grab the row
            BLL.PlannerLibrary.InterventionNoteRow row = (BLL.PlannerLibrary.InterventionNoteRow)noteGridView.GetDataRow(e.RowHandle);

            //We are manually entering
            row.IsCustom = false;

            //set the description blank
            row.Description = "";
        }

        #region Validation
        /// <summary>
        /// Order matters: the library lookup runs first and also fills Description, then the
        /// session check, then the plan check. Rejecting the row keeps the user on it and shows
        /// ErrorText.
        /// </summary>
        private void noteGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            //Grab the data row
            BLL.PlannerLibrary.InterventionNoteRow row = (BLL.PlannerLibrary.InterventionNoteRow)((System.Data.DataRowView)((RowObjectEventArgs)e).Row).Row;

            //First make sure the entered record points to a valid Intervention Note record
            // grab the description at the same time since we need it anyway
            if (!GetDescription(row))
            {
                e.Valid = false;
                e.ErrorText = "The values entered do not point to a valid Intervention Note record.";
                return;
            }

            //Next, see if both the group and the problem were already added to the session
            else if (!IsSessionProblem(row))
            {
                //Is the there a parent problem in the treatment plan?
                if (!IsTreamentPlanProblem(row))
                {
                    // The problem is in neither the session nor the plan. The user may still add
                    // it to the session, taking its text from the planner library.
                    if (MessageBox.Show("The Group # and Problem # refer to a problem that has not been entered for this patient in the Treatment Plan, Problem screen.  Do you want to add the problem for it?"
                        , Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        e.Valid = false;
                        e.ErrorText = "The Group # and Problem # refer to a problem that has not been entered for this patient in the Treatment Plan, Problem screen.";
                        return;
                    }

                    //Add it to the session so they are in sync
                    BLL.SessionProblem sessionProblem = this._sessionProblems.AddNew();
                    sessionProblem.GroupID = row.GroupID;
                    sessionProblem.ProblemNumber = row.ProblemNumber;
                    // Empty by default so the description stays set when the library has no
                    // matching problem.
                    sessionProblem.ProblemDescription = "";

                    //Grab the corresponding problem group from the planner so we can lookup
                    //the problem description
                    BLL.ProblemTableAdapter adap = new BLL.ProblemTableAdapter();
                    // Uses the same data provider as the note lookup.
                    adap.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                    BLL.PlannerLibrary.ProblemDataTable table = adap.GetByGroupID(row.GroupID);

                    //If the problem was found, add the description
                    System.Data.DataRow[] rows = table.Select("ProblemNumber = " + row.ProblemNumber.ToString());
                    // With no match, the blank description set above remains.
                    if (rows.Count() != 0)
                        sessionProblem.ProblemDescription = Convert.ToString(rows[0]["Description"]);
                }

                //else add the session problem
                else
                {
                    //Copy the parent problem record to the current session so the user
                    //can enter children records to it in the New Treatmetn Session UI
                    if (MessageBox.Show("The problem you entered has not been added to this session.  Do you want to add it?"
                        , Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        //Add it to the session so they are in sync
                        BLL.SessionProblem sessionProblem = this._sessionProblems.AddNew();
                        sessionProblem.GroupID = row.GroupID;
                        sessionProblem.ProblemNumber = row.ProblemNumber;

                        //grab the parent problem
                        BLL.PlanProblem parent = this._episode.PlanProblems.FirstOrDefault(p => p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);

                        //copy the description
                        sessionProblem.ProblemDescription = parent.ProblemDescription;  
                    }
                    else
                    {
                        // Declining here rejects the row, as in the first branch.
                        e.Valid = false;
                        e.ErrorText = "Invalid Group # and Problem #";
                    }
                    
                }
            }
        }

        /// <summary>
        /// Check to see if the values in the row point to a valid Intervention Note.  If so, grab
        /// the description from the system table and write it to the row.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean GetDescription(BLL.PlannerLibrary.InterventionNoteRow row)
        {
            //First we have to check to see if the group problem intervention note combo exists
            const string SQL = @"SELECT Description FROM InterventionNote " +
                               "WHERE GroupID = @GI AND ProblemNumber = @PN AND InterventionNumber = @IN AND InterventionNoteNumber = @INN";

            // The four numbers are passed as parameters, not spliced into the SQL text.
            FENRERA.Data.DataProviders.DataProvider dp = BLL.Common.CurrentDataProvider;
            DbParameter[] ps = new DbParameter[4];
            ps[0] = dp.CreateParameter("@GI", row.GroupID);
            ps[1] = dp.CreateParameter("@PN", row.ProblemNumber);
            ps[2] = dp.CreateParameter("@IN", row.InterventionNumber);
            ps[3] = dp.CreateParameter("@INN", row.InterventionNoteNumber);

            Boolean retVal = true;

            using(System.Data.Common.DbDataReader reader = dp.ExecuteReader(System.Data.CommandType.Text, SQL, ps))
            {
                // No match returns false and leaves Description untouched. Only the first row is
                // read.
                if (!reader.Read())
                {
                    retVal = false;
                }
                //The intervention note was found so set the description
                else
                {
                    // The library text passes through the episode's gender conversion before it is
                    // stored.
                    row.Description = this._episode.ConvertTextGender(reader.GetString(0));
                }
                reader.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Check to see if the entered group and problem are currently in the session problem collection
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean IsSessionProblem(BLL.PlannerLibrary.InterventionNoteRow row)
        {
            return this._sessionProblems.Any(p => p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);
        }

        /// <summary>
        /// Check to see if this problem was entered in the Treatment Plan, Problem screen
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Boolean IsTreamentPlanProblem(BLL.PlannerLibrary.InterventionNoteRow row)
        {
            return this._episode.PlanProblems.Any(p => p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.noteGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.noteGrid = new DevExpress.XtraGrid.GridControl();
            this.noteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.noteGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProblemNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInterventionNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInterventionNoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.noteGridContainer.ButtonPanel)).BeginInit();
            this.noteGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noteGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(458, 333);
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(539, 333);
            // 
            // noteGridContainer
            // 
            this.noteGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // 
            // noteGridContainer.ButtonPanel
            // 
            this.noteGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.noteGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.noteGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.noteGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.noteGridContainer.ButtonPanel.Location = new System.Drawing.Point(517, 0);
            this.noteGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.noteGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 315);
            this.noteGridContainer.ButtonPanel.TabIndex = 2;
            this.noteGridContainer.Controls.Add(this.noteGrid);
            this.noteGridContainer.Grid = this.noteGrid;
            this.noteGridContainer.Location = new System.Drawing.Point(12, 12);
            this.noteGridContainer.Name = "noteGridContainer";
            this.noteGridContainer.Size = new System.Drawing.Size(602, 315);
            this.noteGridContainer.TabIndex = 6;
            this.noteGridContainer.ValidateData = true;
            // 
            // noteGrid
            // 
            this.noteGrid.DataSource = this.noteBindingSource;
            this.noteGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noteGrid.Location = new System.Drawing.Point(0, 0);
            this.noteGrid.MainView = this.noteGridView;
            this.noteGrid.Name = "noteGrid";
            this.noteGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.noteGrid.Size = new System.Drawing.Size(517, 315);
            this.noteGrid.TabIndex = 5;
            this.noteGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.noteGridView});
            // 
            // noteBindingSource
            // 
            this.noteBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.PlannerLibrary.InterventionNoteDataTable);
            // 
            // noteGridView
            // 
            this.noteGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupID,
            this.colProblemNumber,
            this.colInterventionNumber,
            this.colInterventionNoteNumber});
            this.noteGridView.GridControl = this.noteGrid;
            this.noteGridView.Name = "noteGridView";
            this.noteGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.noteGridView.OptionsView.ShowDetailButtons = false;
            this.noteGridView.OptionsView.ShowGroupPanel = false;
            this.noteGridView.RowHeight = 17;
            this.noteGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.noteGridView_InitNewRow);
            this.noteGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.noteGridView_ValidateRow);
            // 
            // colGroupID
            // 
            this.colGroupID.Caption = "Group #";
            this.colGroupID.FieldName = "GroupID";
            this.colGroupID.Name = "colGroupID";
            this.colGroupID.Visible = true;
            this.colGroupID.VisibleIndex = 0;
            // 
            // colProblemNumber
            // 
            this.colProblemNumber.Caption = "Problem #";
            this.colProblemNumber.FieldName = "ProblemNumber";
            this.colProblemNumber.Name = "colProblemNumber";
            this.colProblemNumber.Visible = true;
            this.colProblemNumber.VisibleIndex = 1;
            // 
            // colInterventionNumber
            // 
            this.colInterventionNumber.Caption = "Intervention #";
            this.colInterventionNumber.FieldName = "InterventionNumber";
            this.colInterventionNumber.Name = "colInterventionNumber";
            this.colInterventionNumber.Visible = true;
            this.colInterventionNumber.VisibleIndex = 2;
            // 
            // colInterventionNoteNumber
            // 
            this.colInterventionNoteNumber.Caption = "Intervention Note #";
            this.colInterventionNoteNumber.FieldName = "InterventionNoteNumber";
            this.colInterventionNoteNumber.Name = "colInterventionNoteNumber";
            this.colInterventionNoteNumber.Visible = true;
            this.colInterventionNoteNumber.VisibleIndex = 3;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // InterventionEntrySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 368);
            this.Controls.Add(this.noteGridContainer);
            this.Name = "InterventionEntrySelect";
            this.Text = "Intervention Note Entry";
            this.Controls.SetChildIndex(this._okButton, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this.noteGridContainer, 0);
            ((System.ComponentModel.ISupportInitialize)(this.noteGridContainer.ButtonPanel)).EndInit();
            this.noteGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.noteGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
