/*
 * Shows the current episode's problems through a BindingSource that LoadData points at
 * Episode.PlanProblems, both when the host calls LoadPane and whenever the subject raises
 * DataChanged. The add button appends rows through that same binding source. CanChange is the
 * check the host runs before leaving: it commits the grid's edit, then tests every problem's
 * rules. With no subject or no episode the grid is empty and its buttons are disabled.
 */
using System;
using System.Windows.Forms;
using FENRERA.Windows.Patterns;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Panes
{
	/// <summary>
	/// The presenting problems of the current episode (Episode.PlanProblems) in a grid that can be
	/// added to and edited. The Biopsychosocial History pane shows it on its first tab; the rows are
	/// saved with the episode.
	/// </summary>
	public class ProblemPane : UserControl
	{
		#region Designer Code
		private System.ComponentModel.IContainer components;
		private GridContainer problemGridContainer;
		private DevExpress.XtraGrid.GridControl problemGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView problemGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colProblemDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colProblemType;
		private BindingSource planProblemsBindingSource;
		#endregion

		private EpisodeSubject _subject;

		public ProblemPane()
		{
			InitializeComponent();
			problemGridContainer.addButton.Click += addButton_Click;
		}

		public ISubject Subject
		{
			get { return _subject; }
			set
			{
				// The cast needs an EpisodeSubject; any other ISubject throws InvalidCastException
				// here.
				_subject = (EpisodeSubject)value;
				_subject.DataChanged += delegate { LoadData(); };
			}
		}

		public void LoadPane()
		{
			LoadData();
		}

		private void LoadData()
		{
			Episode episode = _subject == null ? null : _subject.CurrentEpisode;
			// A null data source empties the grid, and the buttons stay off until an episode
			// exists.
			planProblemsBindingSource.DataSource = episode == null ? null : episode.PlanProblems;
			problemGridContainer.DisableButtons = episode == null;
		}

		// A new problem is the primary one while the episode has none, else a secondary one.
		private void addButton_Click(object sender, EventArgs e)
		{
			Episode episode = _subject.CurrentEpisode;
			PlanProblem problem = new PlanProblem();
			problem.ProblemType = episode.PrimaryProblem == null ? ProblemType.Primary : ProblemType.Secondary;
			planProblemsBindingSource.Add(problem);
			// Moving Position to the new row makes it the grid's current row, so the user can type
			// into it at once.
			planProblemsBindingSource.Position = planProblemsBindingSource.IndexOf(problem);
		}

		/// <summary>Commits the grid's edit; a problem that breaks a rule is shown and keeps the user here.</summary>
		public bool CanChange()
		{
			if (!problemGridContainer.IsCurrentRowValid())
			{
				return false;
			}
			// EndEdit pushes the pending cell value into the problem object, so the rule check
			// below sees what the user typed.
			planProblemsBindingSource.EndEdit();
			if (_subject == null || _subject.CurrentEpisode == null)
			{
				return true;
			}
			foreach (PlanProblem problem in _subject.CurrentEpisode.PlanProblems)
			{
				if (!problem.IsValid)
				{
					// Only the first invalid problem is reported, and the user stays on the pane.
					MessageBox.Show(problem.BrokenRules.ToString(), Application.ProductName);
					return false;
				}
			}
			return true;
		}

		#region Designer Code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.problemGridContainer = new GridContainer();
			this.problemGridControl = new DevExpress.XtraGrid.GridControl();
			this.problemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colProblemDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProblemType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.planProblemsBindingSource = new BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.problemGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.problemGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.planProblemsBindingSource)).BeginInit();
			this.problemGridContainer.SuspendLayout();
			this.SuspendLayout();
			this.planProblemsBindingSource.DataSource = typeof(PlanProblem);
			this.problemGridContainer.Controls.Add(this.problemGridControl);
			this.problemGridContainer.Dock = DockStyle.Fill;
			this.problemGridContainer.Grid = this.problemGridControl;
			this.problemGridContainer.GridType = GridType.EditGrid;
			this.problemGridContainer.ValidateData = true;
			this.problemGridContainer.Name = "problemGridContainer";
			this.problemGridContainer.TabIndex = 0;
			this.problemGridControl.DataSource = this.planProblemsBindingSource;
			this.problemGridControl.Dock = DockStyle.Fill;
			this.problemGridControl.MainView = this.problemGridView;
			this.problemGridControl.Name = "problemGridControl";
			this.problemGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.problemGridView });
			this.problemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colProblemDescription, this.colProblemType });
			this.problemGridView.GridControl = this.problemGridControl;
			this.problemGridView.Name = "problemGridView";
			this.problemGridView.OptionsView.ShowGroupPanel = false;
			this.colProblemDescription.Caption = "Presenting Problem";
			this.colProblemDescription.FieldName = "ProblemDescription";
			this.colProblemDescription.Name = "colProblemDescription";
			this.colProblemDescription.Visible = true;
			this.colProblemDescription.VisibleIndex = 0;
			this.colProblemType.Caption = "Type";
			this.colProblemType.FieldName = "ProblemType";
			this.colProblemType.Name = "colProblemType";
			this.colProblemType.Visible = true;
			this.colProblemType.VisibleIndex = 1;
			this.colProblemType.Width = 100;
			this.Controls.Add(this.problemGridContainer);
			this.Name = "ProblemPane";
			this.Size = new System.Drawing.Size(600, 300);
			((System.ComponentModel.ISupportInitialize)(this.problemGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.problemGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.planProblemsBindingSource)).EndInit();
			this.problemGridContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
