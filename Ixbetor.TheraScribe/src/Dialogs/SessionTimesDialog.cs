using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// What the session dialogs of the scheduler share: the date, start and end of a session, a weekly
	/// repeat, Delete (which answers Abort), Go to Session (which applies the fields, sets GotoSessionID
	/// and answers OK) and adding a client to a group. OK applies the fields and keeps the dialog open
	/// when they don't do.
	/// </summary>
	public abstract class SessionTimesDialog : OkCancelDialog
	{
		protected DateTimePicker _datePicker = new DateTimePicker();
		protected DateTimePicker _startPicker = new DateTimePicker();
		protected DateTimePicker _endPicker = new DateTimePicker();
		protected Button _deleteButton = new Button();
		protected Button _gotoButton = new Button();
		protected CheckBox _recurCheck = new CheckBox();
		protected NumericUpDown _everyWeeks = new NumericUpDown();
		protected NumericUpDown _occurrences = new NumericUpDown();
		protected Label _occurrencesLabel = new Label { Text = "week(s), times:" };

		protected SessionTimesDialog()
		{
			_recurCheck.Text = "&Repeat every";
			_everyWeeks.Minimum = 1;
			_everyWeeks.Maximum = 52;
			_occurrences.Minimum = 2;
			_occurrences.Maximum = 104;
			_occurrences.Value = 10;
			_recurCheck.CheckedChanged += delegate { _everyWeeks.Enabled = _occurrences.Enabled = _recurCheck.Checked; };
			_everyWeeks.Enabled = _occurrences.Enabled = false;
			_datePicker.Format = DateTimePickerFormat.Short;
			_startPicker.Format = _endPicker.Format = DateTimePickerFormat.Time;
			_startPicker.ShowUpDown = _endPicker.ShowUpDown = true;
			_deleteButton.Text = "&Delete";
			_deleteButton.DialogResult = DialogResult.Abort;
			_gotoButton.Text = "&Go to Session";
			_gotoButton.Click += delegate
			{
				int? sessionID = GotoTarget();
				if (sessionID != null && Apply())
				{
					GotoSessionID = sessionID;
					DialogResult = DialogResult.OK;
				}
			};
			_okButton.Click += delegate
			{
				if (!Apply())
				{
					DialogResult = DialogResult.None;
				}
			};
		}

		/// <summary>The session to go to after the dialog, when the user asked for it.</summary>
		public int? GotoSessionID { get; private set; }

		protected DateTime Start
		{
			get { return _datePicker.Value.Date + _startPicker.Value.TimeOfDay; }
		}

		protected DateTime End
		{
			get { return _datePicker.Value.Date + _endPicker.Value.TimeOfDay; }
		}

		protected const string EndBeforeStart = "The end time of the session must not be before its start time.";

		/// <summary>Writes the fields; false, with the message shown, when they don't do.</summary>
		protected abstract bool Apply();

		/// <summary>The session Go to Session opens, or null for none.</summary>
		protected abstract int? GotoTarget();

		/// <summary>Shows or hides the weekly repeat's controls.</summary>
		protected bool RepeatVisible
		{
			set { _recurCheck.Visible = _everyWeeks.Visible = _occurrences.Visible = _occurrencesLabel.Visible = value; }
		}

		/// <summary>The starts of the weekly repeat asked for, this session's first; null when Repeat is not ticked.</summary>
		protected List<DateTime> Recurrences()
		{
			if (!_recurCheck.Checked)
			{
				return null;
			}
			List<DateTime> starts = new List<DateTime>();
			for (int i = 0; i < (int)_occurrences.Value; i++)
			{
				starts.Add(Start.AddDays(7 * (int)_everyWeeks.Value * i));
			}
			return starts;
		}

		/// <summary>The client picked in ClientSelect; null when none was.</summary>
		protected EpisodeInfo PickClient()
		{
			using (ClientSelect dialog = new ClientSelect())
			{
				return dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedEpisodeID.HasValue ? EpisodeInfo.GetByID(dialog.SelectedEpisodeID.Value) : null;
			}
		}

		protected static Label Caption(string text, int top)
		{
			return new Label { Text = text, Bounds = new Rectangle(12, top + 3, 85, 20) };
		}
	}
}
