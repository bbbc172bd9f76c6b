/*
 * Works in one of two modes, chosen by which method the caller runs after construction.
 * EditLibrary binds a collection or pick-list values to an editable grid and keeps that object's
 * Save in _saveLibrary, which the OK click runs. EditPlanner binds a read-only table from a table
 * adapter for one planner section and hides OK. There the Add button inserts a row straight
 * through the adapter, then reloads the grid. _library is set only in library mode, so OK does
 * nothing in planner mode, and Add is hidden in library mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Edits a library that a list picks from. A named library (Insurance, Medications, Modalities,
	/// or a pick list) is edited in a grid and saved on OK. A planner section lists the entries of
	/// one problem; the user adds custom entries, which are stored at once.
	/// </summary>
	public class LibraryEdit : OkCancelDialog
	{
		private DataGridView _grid = new DataGridView();
		private TextBox _newEntryText = new TextBox();
		private Button _addButton = new Button();
		/// <summary>
		/// The bound library. It stays null when the name matches nothing, which turns off adding
		/// and deleting rows and makes OK save nothing.
		/// </summary>
		private object _library;
		/// <summary>
		/// The Save method of whichever object is bound to the grid.
		/// </summary>
		private Action _saveLibrary;
		/// <summary>
		/// _groupID, _problemID and _section are set by EditPlanner and read by LoadSection and the
		/// Add button.
		/// </summary>
		private short _groupID;
		private short _problemID;
		private PlannerSection _section;

		public LibraryEdit()
		{
			Text = "Edit Library";
			ClientSize = new Size(560, 400);
			FormBorderStyle = FormBorderStyle.Sizable;
			_grid.SetBounds(12, 12, 536, 310);
			_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			_grid.RowHeadersVisible = false;
			_newEntryText.SetBounds(12, 332, 455, 20);
			_newEntryText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_addButton.SetBounds(473, 330, 75, 23);
			_addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_addButton.Text = "Add";
			_addButton.Click += new EventHandler(_addButton_Click);
			_okButton.Location = new Point(392, 366);
			_cancelButton.Location = new Point(473, 366);
			_okButton.Click += new EventHandler(_okButton_Click);
			Controls.AddRange(new Control[] { _grid, _newEntryText, _addButton });
		}

		/// <summary>Edits the named library in the grid: rows may be changed, added and deleted.</summary>
		public void EditLibrary(string libraryName)
		{
			Text = "Edit " + libraryName;
			// Library mode has no Add controls; rows are edited in the grid itself.
			_newEntryText.Visible = _addButton.Visible = false;
			if (libraryName == "Insurance")
			{
				InsuranceCollection insurances = Insurance.GetAll();
				_library = insurances;
				_saveLibrary = insurances.Save;
			}
			else if (libraryName == "Medications")
			{
				MedicationCollection medications = Medication.GetAll();
				_library = medications;
				_saveLibrary = medications.Save;
			}
			else if (libraryName == "Modalities")
			{
				ModalityCollection modalities = Modality.GetAll();
				_library = modalities;
				_saveLibrary = modalities.Save;
			}
			else
			{
				// Any other name is looked up as a pick list; a null result leaves _library null.
				PickList pickList = PickList.GetPickList(libraryName);
				if (pickList != null)
				{
					_library = pickList.Values;
					_saveLibrary = pickList.Save;
				}
			}
			// Adding and deleting rows are allowed only when a library was found; otherwise the
			// grid is bound to null.
			_grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = _library != null;
			_grid.DataSource = _library;
		}

		/// <summary>Lists the section's entries of the problem (the problems of the group for Problems).</summary>
		public void EditPlanner(short groupID, short problemID, PlannerSection section)
		{
			_groupID = groupID;
			_problemID = problemID;
			_section = section;
			Text = "Edit Library - " + section;
			// The grid is read-only, so new entries come only through the Add box.
			_grid.ReadOnly = true;
			_grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = false;
			_grid.DataSource = LoadSection();
			// Add stores entries at once, so there is nothing for OK to save.
			_okButton.Visible = false;
			_cancelButton.Text = "Close";
		}

		/// <summary>Lists the objectives of the problem with the given one selected.</summary>
		public void EditPlanner(short groupID, short problemID, PlannerLibrary.ObjectiveRow row)
		{
			EditPlanner(groupID, problemID, PlannerSection.Objectives);
			// LoadSection returned the ObjectiveTableAdapter table, so the data source is a
			// DataTable.
			DataTable table = (DataTable)_grid.DataSource;
			// Finds the row by the three-part key GroupID, ProblemNumber and ObjectiveNumber taken
			// from the given row. A missing row gives an index of -1.
			int index = table.Rows.IndexOf(table.Rows.Find(new object[] { row["GroupID"], row["ProblemNumber"], row["ObjectiveNumber"] }));
			// Moves the current cell only for an index that exists in the grid; otherwise the grid
			// keeps its default position.
			if (index >= 0 && index < _grid.Rows.Count)
			{
				_grid.CurrentCell = _grid.Rows[index].Cells[0];
			}
		}

		private DataTable LoadSection()
		{
			switch (_section)
			{
				case PlannerSection.Problems:
					return new ProblemTableAdapter().GetByGroupID(_groupID);
				case PlannerSection.Definitions:
					return new BehavioralDefinitionTableAdapter().GetByProblem(_groupID, _problemID);
				case PlannerSection.Goals:
					return new GoalTableAdapter().GetByProblem(_groupID, _problemID);
				case PlannerSection.Objectives:
					return new ObjectiveTableAdapter().GetByProblem(_groupID, _problemID);
				case PlannerSection.Interventions:
					return new InterventionTableAdapter().GetByProblemConvertShort(_groupID, _problemID);
			}
			// For any section not listed the result is null, which leaves the grid empty and makes
			// Add do nothing.
			return null;
		}

		/// <summary>The next free entry number: one more than the highest in the number column.</summary>
		private static short NextNumber(DataTable table, string column)
		{
			// Starts at 1, so an empty table gives 1; numbers 1, 2 and 5 give 6. Null numbers are
			// skipped and gaps are never reused. Each value is unboxed as short.
			short next = 1;
			foreach (DataRow row in table.Rows)
			{
				if (!row.IsNull(column) && (short)row[column] >= next)
				{
					next = (short)((short)row[column] + 1);
				}
			}
			return next;
		}

		private void _addButton_Click(object sender, EventArgs e)
		{
			string description = _newEntryText.Text.Trim();
			DataTable table = _grid.DataSource as DataTable;
			// Blank text, or no table bound, inserts nothing.
			if (description.Length == 0 || table == null)
			{
				return;
			}
			switch (_section)
			{
				case PlannerSection.Problems:
					// Each insert takes the next free number from its own number column; the
					// trailing flags pass as they stand per adapter.
					new ProblemTableAdapter().Insert(_groupID, NextNumber(table, "ProblemNumber"), description, true);
					break;
				case PlannerSection.Definitions:
					new BehavioralDefinitionTableAdapter().Insert(_groupID, _problemID, NextNumber(table, "DefinitionNumber"), description, true);
					break;
				case PlannerSection.Goals:
					new GoalTableAdapter().Insert(_groupID, _problemID, NextNumber(table, "GoalNumber"), description, true);
					break;
				case PlannerSection.Objectives:
					new ObjectiveTableAdapter().Insert(_groupID, _problemID, NextNumber(table, "ObjectiveNumber"), description, true, false);
					break;
				case PlannerSection.Interventions:
					new InterventionTableAdapter().Insert(_groupID, _problemID, NextNumber(table, "InterventionNumber"), description, description, true, false);
					break;
			}
			_newEntryText.Text = "";
			// Reloads from the database, so the new entry shows with its number.
			_grid.DataSource = LoadSection();
		}

		private void _okButton_Click(object sender, EventArgs e)
		{
			if (_library == null)
			{
				return;
			}
			// Commits a cell still being edited, so the save includes it.
			_grid.EndEdit();
			try
			{
				_saveLibrary();
			}
			catch (Exception ex)
			{
				Common.LogAndDisplayError(ex, "There was an error saving the library");
				// Resetting the result to None keeps the dialog open after a failed save, so the
				// user can retry or cancel.
				DialogResult = DialogResult.None;
			}
		}
	}
}
