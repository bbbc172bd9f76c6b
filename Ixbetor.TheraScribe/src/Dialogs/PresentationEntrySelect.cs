/*
 * Lets the user enter rows that name presentation notes by group, problem, presentation group and
 * note number. Each row is checked when it is committed. The check loads the note's text from the
 * PresentationNote table and matches the group and problem against the session problems and then
 * the episode's plan problems, offering to add a missing session problem. When OK is clicked, each
 * entered row becomes a new presentation note under its matching session problem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FENRERA.Data.DataProviders;
using FENRERA.Windows.Dialogs;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using static Ixbetor.TheraScribe.BLL.PlannerLibrary;

namespace Ixbetor.TheraScribe.Dialogs
{
	public class PresentationEntrySelect : OkCancelDialog
	{
		/// <summary>
		/// Holds the rows the user enters through the grid; OK reads every row from this table.
		/// </summary>
		private PresentationNoteDataTable _notes = new PresentationNoteDataTable();

		private SessionProblemCollection _sessionProblems;
		private Episode _episode;
		private IContainer components;
		private Ixbetor.Common.Controls.GridContainer noteGridContainer;
		private DevExpress.XtraGrid.GridControl noteGrid;
		private System.Windows.Forms.BindingSource noteBindingSource;
		private DevExpress.XtraGrid.Views.Grid.GridView noteGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colGroupID;
		private DevExpress.XtraGrid.Columns.GridColumn colProblemNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colPresentationGroupNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colPresentationNoteNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

		public PresentationEntrySelect(SessionProblemCollection sessionProblems, Episode episode) : base()
		{
			InitializeComponent();
	
			_sessionProblems = sessionProblems;
			_episode = episode;
			// The designer sets this binding source's DataSource to the table type only, so the
			// live table is assigned here for the grid's rows to land in _notes.
			noteBindingSource.DataSource = _notes;

			// Attach button handler
			noteGridContainer.addButton.Click += new EventHandler(addButton_Click);
		}

		/// <summary>
		/// Adds a grid row and, when it is not the first, copies the GroupID from the row above, so
		/// a run of notes for one group needs the group typed once. For example, a new row at index
		/// 2 takes the GroupID of the row at index 1. Focus then moves to Columns[1], which is
		/// Problem # in the designer's column order.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			noteGridView.AddNewRow();

			if (noteBindingSource.Current != null)
			{
				PresentationNoteRow row =
					((DataRowView) noteBindingSource.Current).Row as PresentationNoteRow;

				int index = noteBindingSource.IndexOf(noteBindingSource.Current);

                if (index > 0)
                {
                    row.GroupID = _notes[index - 1].GroupID;

                    // Cannot programatically set FocusedRowHandle...

                    noteGridView.FocusedColumn = noteGridView.Columns[1];

                    noteGridView.Focus();
                }
			}
		}

		// Perform the change...
		private void _okButton_Click(object sender, EventArgs e)
		{
			foreach (PresentationNoteRow note in _notes.Rows)
			{
				// First throws InvalidOperationException when no session problem matches the row's
				// group and problem, so this loop relies on ValidateRow having found or added one.
				SessionProblem problem = _sessionProblems.First(
					p =>
					p.GroupID == note.GroupID && p.ProblemNumber == note.ProblemNumber);

				SessionPresentationNote presentationNote =
					problem.SessionPresentationNotes.AddNew();

				presentationNote.Description = note.Description;
			}
		}

		private void noteGridView_InitNewRow(object sender, InitNewRowEventArgs e)
		{
			// Sets defaults for the fields that have no grid column; the key numbers are left for
			// the user or for addButton_Click.
			PresentationNoteRow row =
				(PresentationNoteRow) noteGridView.GetDataRow(e.RowHandle);

			row.IsCustom = false;
			row.Description = "";
			row.DefinitionNumber = 0;
		}

		private void noteGridView_ValidateRow(object sender, ValidateRowEventArgs e)
		{
			// A row is rejected when its four keys match no PresentationNote record. If its group
			// and problem are in neither the session nor the treatment plan, the user may create a
			// session problem for it. If they are only in the plan, the user may copy the plan
			// problem into the session. Declining either prompt rejects the row.
			PresentationNoteRow row = (PresentationNoteRow) (e.Row as DataRowView).Row;

			// Check description...

			if (!GetDescription(row))
			{
				e.Valid = false;
				e.ErrorText =
					"The values entered do not point to a valid Presentation Note record.";
				return;
			}

			if (!IsSessionProblem(row) && !IsTreamentPlanProblem(row))
			{
				if (MessageBox.Show(
					"The Group # and Problem # refer to a problem that has not been entered for this patient in the Treatment Plan, Problem screen.  Do you want to add the problem for it?",
					Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
				{
					e.Valid = false;
					e.ErrorText =
						"The Group # and Problem # refer to a problem that has not been entered for this patient in the Treatment Plan, Problem screen.";
					return;
				}

				// Add new problem....

				SessionProblem problem = _sessionProblems.AddNew();
				problem.GroupID = row.GroupID;
				problem.ProblemNumber = row.ProblemNumber;
				problem.ProblemDescription = "";

				// Now fill in the description if we can...

				ProblemTableAdapter adapter = new ProblemTableAdapter();

				adapter.Connection = Ixbetor.TheraScribe.BLL.Common.CurrentDataProvider.GetConnection();

				// Problems this library

				ProblemDataTable problemTable = adapter.GetByGroupID(row.GroupID);

				// Select the row...

				DataRow[] problemRows =
					problemTable.Select("ProblemNumber = " + row.ProblemNumber.ToString());
				
				// When the library has no such problem number, the description stays the empty
				// string set above.
				if (problemRows.Count() != 0)
				{
					problem.ProblemDescription =
						Convert.ToString(problemRows[0]["Description"]);
				}
			}
			else if (!IsSessionProblem(row))
			{
				// The problem is in the treatment plan but not added to the session.  Do it...

				if (MessageBox.Show(
					"The problem you entered has not been added to this session.  Do you want to add it?",
					Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					SessionProblem problem = _sessionProblems.AddNew();
					problem.GroupID = row.GroupID;
					problem.ProblemNumber = row.ProblemNumber;

					// This branch is reached only when the plan holds the problem, so this search
					// uses the same test as IsTreamentPlanProblem and finds a match.
					PlanProblem planProblem =
						_episode.PlanProblems.FirstOrDefault(
							p => p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);

					problem.ProblemDescription = planProblem.ProblemDescription;
				}
				else
				{
					e.Valid = false;
					e.ErrorText = "Invalid Group # and Problem #";
				}
			}
		}

		/// <summary>
		/// Runs a parameterized query on all four key values. If a record is found, it reads only
		/// the first row and stores its description, passed through the episode's
		/// ConvertTextGender, on the row. It returns whether any record was found.
		/// </summary>
		private bool GetDescription(PresentationNoteRow row)
		{
			string commandText =
				"SELECT Description FROM PresentationNote WHERE GroupID = @GI AND ProblemNumber = @PN AND PresentationGroupNumber = @PGN AND PresentationNoteNumber = @PNN";

			DataProvider provider = Ixbetor.TheraScribe.BLL.Common.CurrentDataProvider;

			DbParameter[] parms = new DbParameter[]
				{
					provider.CreateParameter("@GI", row.GroupID),
					provider.CreateParameter("@PN", row.ProblemNumber),
					provider.CreateParameter("@PGN", row.PresentationGroupNumber),
					provider.CreateParameter("@PNN", row.PresentationNoteNumber)
				};

			bool found = true;

			DbDataReader reader = provider.ExecuteReader(CommandType.Text, commandText, parms);

			if (!reader.Read())
			{
				found = false;
			}
			else
			{
				row.Description = _episode.ConvertTextGender(reader.GetString(0));
			}

			// Closes the reader before returning so its connection is not left busy for later
			// queries.
			reader.Close();
			reader.Dispose();

			return found;
		}

		/// <summary>
		/// Returns true when the session already has a problem with the row's GroupID and
		/// ProblemNumber.
		/// </summary>
		private bool IsSessionProblem(PresentationNoteRow row)
		{
			return _sessionProblems.Any(
				p =>
				p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);
		}

		/// <summary>
		/// Returns true when the episode's treatment plan has a problem with the row's GroupID and
		/// ProblemNumber.
		/// </summary>
		private bool IsTreamentPlanProblem(PresentationNoteRow row)
		{
			return _episode.PlanProblems.Any(
				p =>
				p.GroupID == row.GroupID && p.ProblemNumber == row.ProblemNumber);
		}

		#region Windows Form Designer generated code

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
            this.colPresentationGroupNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPresentationNoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this._okButton.Location = new System.Drawing.Point(456, 358);
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Location = new System.Drawing.Point(537, 358);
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
            this.noteGridContainer.ButtonPanel.Location = new System.Drawing.Point(515, 0);
            this.noteGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.noteGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 340);
            this.noteGridContainer.ButtonPanel.TabIndex = 2;
            this.noteGridContainer.Controls.Add(this.noteGrid);
            this.noteGridContainer.Grid = this.noteGrid;
            this.noteGridContainer.Location = new System.Drawing.Point(12, 12);
            this.noteGridContainer.Name = "noteGridContainer";
            this.noteGridContainer.Size = new System.Drawing.Size(600, 340);
            this.noteGridContainer.TabIndex = 5;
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
            this.noteGrid.Size = new System.Drawing.Size(515, 340);
            this.noteGrid.TabIndex = 5;
            this.noteGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.noteGridView});
            // 
            // noteBindingSource
            // 
            this.noteBindingSource.DataSource = typeof(Ixbetor.TheraScribe.BLL.PlannerLibrary.PresentationNoteDataTable);
            // 
            // noteGridView
            // 
            this.noteGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupID,
            this.colProblemNumber,
            this.colPresentationGroupNumber,
            this.colPresentationNoteNumber});
            this.noteGridView.GridControl = this.noteGrid;
            this.noteGridView.Name = "noteGridView";
            this.noteGridView.OptionsNavigation.AutoFocusNewRow = true;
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
            // colPresentationGroupNumber
            // 
            this.colPresentationGroupNumber.Caption = "Presentation Group #";
            this.colPresentationGroupNumber.FieldName = "PresentationGroupNumber";
            this.colPresentationGroupNumber.Name = "colPresentationGroupNumber";
            this.colPresentationGroupNumber.Visible = true;
            this.colPresentationGroupNumber.VisibleIndex = 2;
            // 
            // colPresentationNoteNumber
            // 
            this.colPresentationNoteNumber.Caption = "Presentation Note #";
            this.colPresentationNoteNumber.FieldName = "PresentationNoteNumber";
            this.colPresentationNoteNumber.Name = "colPresentationNoteNumber";
            this.colPresentationNoteNumber.Visible = true;
            this.colPresentationNoteNumber.VisibleIndex = 3;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // PresentationEntrySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 393);
            this.Controls.Add(this.noteGridContainer);
            this.Name = "PresentationEntrySelect";
            this.Text = "Presentation Note Entry";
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
