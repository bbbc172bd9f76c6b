/*
 * Builds the event dialog's controls in code and lays them out at fixed positions. Setting
 * Appointment copies its fields into the controls. OkClick checks the times and copies the fields
 * back inside BeginUpdate and EndUpdate, so Appointment must be set before OK is clicked, because
 * OkClick writes to it directly. The recurrence controls are enabled only while the recurring box
 * is checked, through EnableRecurrence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using FENRERA.Windows.Dialogs;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Edits an event of the scheduler that is not a session: subject, start and end, all day, label,
	/// note and recurrence. OK writes the fields to the appointment in one update, which saves them
	/// to its storage (a new appointment joins it); Delete answers Abort.
	/// </summary>
	public class AppointmentEdit : OkCancelDialog
	{
		private TextBox _subjectText = new TextBox();
		private DateTimePicker _startDate = new DateTimePicker();
		private DateTimePicker _startTime = new DateTimePicker();
		private DateTimePicker _endDate = new DateTimePicker();
		private DateTimePicker _endTime = new DateTimePicker();
		private CheckBox _allDayCheck = new CheckBox();
		private ComboBox _labelCombo = new ComboBox();
		private TextBox _noteText = new TextBox();
		private CheckBox _recurCheck = new CheckBox();
		private ComboBox _recurTypeCombo = new ComboBox();
		private NumericUpDown _everyUpDown = new NumericUpDown();
		private RadioButton _noEndRadio = new RadioButton();
		private RadioButton _countRadio = new RadioButton();
		private NumericUpDown _countUpDown = new NumericUpDown();
		private RadioButton _untilRadio = new RadioButton();
		private DateTimePicker _untilDate = new DateTimePicker();
		private Button _deleteButton = new Button();
		private Appointment _appointment;

		/// <summary>
		/// A label's position in this list is its LabelId: the combo's selected index is written as
		/// LabelId and read back the same way.
		/// </summary>
		private static readonly string[] Labels = { "None", "Important", "Business", "Personal", "Vacation", "Must Attend", "Travel Required", "Needs Preparation", "Birthday", "Anniversary", "Phone Call" };

		public AppointmentEdit()
		{
			Text = "Event";
			ClientSize = new Size(430, 390);
			_startDate.Format = _endDate.Format = _untilDate.Format = DateTimePickerFormat.Short;
			_startTime.Format = _endTime.Format = DateTimePickerFormat.Time;
			_startTime.ShowUpDown = _endTime.ShowUpDown = true;
			_allDayCheck.Text = "All &day event";
			_allDayCheck.CheckedChanged += delegate
			{
				// The time pickers are disabled for all-day events because OkClick then ignores
				// them. For the shift below, 10 March 00:00 to 12 March 00:00 shows an end date of
				// 11 March.
				_startTime.Enabled = _endTime.Enabled = !_allDayCheck.Checked;
				// A span from midnight to midnight becomes its days, shown without the day after.
				if (_allDayCheck.Checked && _endTime.Value.TimeOfDay == TimeSpan.Zero && _endDate.Value.Date > _startDate.Value.Date)
				{
					_endDate.Value = _endDate.Value.AddDays(-1);
				}
			};
			_labelCombo.DropDownStyle = _recurTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_labelCombo.Items.AddRange(Labels);
			// The selected index is cast to RecurrenceType and back, so this list order has to
			// follow that enum's values.
			_recurTypeCombo.Items.AddRange(new object[] { "Daily", "Weekly", "Monthly", "Yearly" });
			_noteText.Multiline = true;
			_noteText.ScrollBars = ScrollBars.Vertical;
			_recurCheck.Text = "&Recurring, every";
			_everyUpDown.Minimum = _countUpDown.Minimum = 1;
			_everyUpDown.Maximum = 99;
			_countUpDown.Maximum = 999;
			_noEndRadio.Text = "No end";
			_countRadio.Text = "End after (times):";
			_untilRadio.Text = "End by:";
			_recurCheck.CheckedChanged += delegate { EnableRecurrence(); };
			_deleteButton.Text = "&Delete";
			_deleteButton.DialogResult = DialogResult.Abort;

			_subjectText.SetBounds(90, 12, 328, 20);
			_startDate.SetBounds(90, 42, 110, 20);
			_startTime.SetBounds(206, 42, 100, 20);
			_allDayCheck.SetBounds(318, 42, 100, 20);
			_endDate.SetBounds(90, 72, 110, 20);
			_endTime.SetBounds(206, 72, 100, 20);
			_labelCombo.SetBounds(90, 102, 160, 21);
			_noteText.SetBounds(90, 132, 328, 80);
			_recurCheck.SetBounds(12, 226, 115, 20);
			_everyUpDown.SetBounds(130, 226, 45, 20);
			_recurTypeCombo.SetBounds(182, 225, 100, 21);
			_noEndRadio.SetBounds(30, 254, 90, 20);
			_countRadio.SetBounds(30, 280, 120, 20);
			_countUpDown.SetBounds(156, 280, 55, 20);
			_untilRadio.SetBounds(30, 306, 90, 20);
			_untilDate.SetBounds(156, 306, 110, 20);
			_deleteButton.SetBounds(12, 355, 75, 23);
			_okButton.Location = new Point(262, 355);
			_cancelButton.Location = new Point(343, 355);
			Controls.AddRange(new Control[] { Caption("Subject:", 12), _subjectText, Caption("Start:", 42), _startDate, _startTime, _allDayCheck,
				Caption("End:", 72), _endDate, _endTime, Caption("Label:", 102), _labelCombo, Caption("Note:", 132), _noteText,
				_recurCheck, _everyUpDown, _recurTypeCombo, _noEndRadio, _countRadio, _countUpDown, _untilRadio, _untilDate, _deleteButton });
			// OkClick runs when OK is clicked; when it resets DialogResult to None, the dialog
			// stays open.
			_okButton.Click += OkClick;
		}

		private static Label Caption(string text, int top)
		{
			// Places the label 3 pixels below the row's top, at a fixed 75-pixel width in the left
			// margin.
			return new Label { Text = text, Bounds = new Rectangle(12, top + 3, 75, 20) };
		}

		/// <summary>The appointment edited; its fields are shown when it is set.</summary>
		public Appointment Appointment
		{
			get { return _appointment; }
			set
			{
				_appointment = value;
				_subjectText.Text = value.Subject;
				_startDate.Value = value.Start.Date;
				_startTime.Value = value.Start;
				// Checked before the end is shown, so the end of an all-day event is not moved again.
				_allDayCheck.Checked = value.AllDay;
				// An all-day event ends at midnight after its last day, which is shown as that day.
				DateTime end = value.AllDay && value.End > value.Start ? value.End.AddDays(-1) : value.End;
				_endDate.Value = end.Date;
				_endTime.Value = end;
				// A LabelId outside the Labels list is shown as None.
				_labelCombo.SelectedIndex = value.LabelId >= 0 && value.LabelId < Labels.Length ? value.LabelId : 0;
				// Convert.ToString turns a missing or null Note into an empty string.
				_noteText.Text = Convert.ToString(value.CustomFields["Note"]);
				_recurCheck.Checked = value.Type == AppointmentType.Pattern;
				RecurrenceInfo recurrence = value.RecurrenceInfo;
				// A non-recurring appointment offers Weekly as the starting choice.
				_recurTypeCombo.SelectedIndex = _recurCheck.Checked ? (int)recurrence.Type : (int)RecurrenceType.Weekly;
				// Values are clamped to the pickers' ranges of 1 to 99 and 1 to 999, because
				// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range;
				// a count of 0, for instance, shows as 1.
				_everyUpDown.Value = Math.Max(1, Math.Min(99, recurrence.Periodicity));
				_countUpDown.Value = Math.Max(1, Math.Min(999, recurrence.OccurrenceCount));
				// Without an end date, the End by date defaults to one month after the start.
				_untilDate.Value = recurrence.Range == RecurrenceRange.EndByDate ? recurrence.End.Date : value.Start.Date.AddMonths(1);
				// If the range is none of these three, no radio is checked, and OkClick then saves
				// the pattern with no end.
				_noEndRadio.Checked = recurrence.Range == RecurrenceRange.NoEndDate;
				_countRadio.Checked = recurrence.Range == RecurrenceRange.OccurrenceCount;
				_untilRadio.Checked = recurrence.Range == RecurrenceRange.EndByDate;
				// Delete is offered only when GetSourceObject finds an object behind the
				// appointment.
				_deleteButton.Visible = ((PersistentObject)value).GetSourceObject(null) != null;
				// Called directly because setting Checked to the value it already has raises no
				// CheckedChanged.
				EnableRecurrence();
			}
		}

		private void EnableRecurrence()
		{
			foreach (Control c in new Control[] { _everyUpDown, _recurTypeCombo, _noEndRadio, _countRadio, _countUpDown, _untilRadio, _untilDate })
			{
				c.Enabled = _recurCheck.Checked;
			}
		}

		private void OkClick(object sender, EventArgs e)
		{
			// For example, a timed event on 10 March from 09:00 to 10:30 keeps that start and end.
			// An all-day event from 10 to 11 March starts at 10 March 00:00 and ends at 12 March
			// 00:00, the midnight after its last day.
			DateTime start = _startDate.Value.Date + (_allDayCheck.Checked ? TimeSpan.Zero : _startTime.Value.TimeOfDay);
			DateTime end = _allDayCheck.Checked ? _endDate.Value.Date.AddDays(1) : _endDate.Value.Date + _endTime.Value.TimeOfDay;
			// An end equal to the start passes and only an earlier one is refused; resetting
			// DialogResult keeps the dialog open for correction.
			if (end < start)
			{
				MessageBox.Show(this, "The end of the event must not be before its start.", Application.ProductName);
				DialogResult = DialogResult.None;
				return;
			}
			// BeginUpdate and EndUpdate make all the changes below apply as one update rather than
			// field by field.
			_appointment.BeginUpdate();
			_appointment.Subject = _subjectText.Text;
			_appointment.AllDay = _allDayCheck.Checked;
			_appointment.Start = start;
			_appointment.End = end;
			_appointment.LabelId = _labelCombo.SelectedIndex;
			_appointment.CustomFields["Note"] = _noteText.Text;
			if (_recurCheck.Checked)
			{
				RecurrenceInfo recurrence = _appointment.RecurrenceInfo;
				recurrence.Start = start;
				recurrence.Type = (RecurrenceType)_recurTypeCombo.SelectedIndex;
				recurrence.Periodicity = (int)_everyUpDown.Value;
				// The count radio is checked first, then the end date, and any other state saves
				// no end. OccurrenceCount and End are both written, and Range decides which one
				// counts.
				recurrence.Range = _countRadio.Checked ? RecurrenceRange.OccurrenceCount : _untilRadio.Checked ? RecurrenceRange.EndByDate : RecurrenceRange.NoEndDate;
				recurrence.OccurrenceCount = (int)_countUpDown.Value;
				recurrence.End = _untilDate.Value.Date;
				// WeekDays is cleared, so no particular week days are set for the pattern.
				recurrence.WeekDays = 0;
				_appointment.Type = AppointmentType.Pattern;
			}
			else
			{
				_appointment.Type = AppointmentType.Normal;
			}
			_appointment.EndUpdate();
		}
	}
}
