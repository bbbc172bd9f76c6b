using System;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// What the session dialogs of the scheduler share: the date, start and end of a session, Delete
	/// (which answers Abort) and Go to Session (which applies the fields, sets GotoSessionID and
	/// answers OK). OK applies the fields and keeps the dialog open when they don't do.
	/// </summary>
	public abstract class SessionTimesDialog : OkCancelDialog
	{
		protected DateTimePicker _datePicker = new DateTimePicker();
		protected DateTimePicker _startPicker = new DateTimePicker();
		protected DateTimePicker _endPicker = new DateTimePicker();
		protected Button _deleteButton = new Button();
		protected Button _gotoButton = new Button();

		protected SessionTimesDialog()
		{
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

		protected static Label Caption(string text, int top)
		{
			return new Label { Text = text, Bounds = new Rectangle(12, top + 3, 85, 20) };
		}
	}
}
