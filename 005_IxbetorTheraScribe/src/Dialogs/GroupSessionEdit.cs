using System;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Edits a group session of the scheduler: its members are listed, and its date, start and end
	/// apply to every member's session on OK. Delete answers Abort; Go to Session opens the selected
	/// member's session (GotoSessionID) and answers OK.
	/// </summary>
	public class GroupSessionEdit : OkCancelDialog
	{
		private ListBox _memberList = new ListBox();
		private DateTimePicker _datePicker = new DateTimePicker();
		private DateTimePicker _startPicker = new DateTimePicker();
		private DateTimePicker _endPicker = new DateTimePicker();
		private Button _deleteButton = new Button();
		private Button _gotoButton = new Button();
		private int _groupSessionID;

		public GroupSessionEdit()
		{
			Text = "Edit Group Session";
			ClientSize = new Size(360, 300);
			_memberList.DisplayMember = "FullName";
			_datePicker.Format = DateTimePickerFormat.Short;
			_startPicker.Format = _endPicker.Format = DateTimePickerFormat.Time;
			_startPicker.ShowUpDown = _endPicker.ShowUpDown = true;
			_deleteButton.Text = "&Delete";
			_deleteButton.DialogResult = DialogResult.Abort;
			_gotoButton.Text = "&Go to Session";
			_gotoButton.Click += GotoSession;
			_memberList.SetBounds(12, 30, 336, 130);
			_datePicker.SetBounds(80, 170, 120, 20);
			_startPicker.SetBounds(80, 200, 100, 20);
			_endPicker.SetBounds(240, 200, 100, 20);
			_deleteButton.SetBounds(12, 265, 75, 23);
			_gotoButton.SetBounds(93, 265, 95, 23);
			_okButton.Location = new Point(192, 265);
			_cancelButton.Location = new Point(273, 265);
			Controls.AddRange(new Control[] { new Label { Text = "Members:", Bounds = new Rectangle(12, 10, 200, 18) }, _memberList,
				new Label { Text = "Date:", Bounds = new Rectangle(12, 173, 60, 20) }, _datePicker,
				new Label { Text = "Start:", Bounds = new Rectangle(12, 203, 60, 20) }, _startPicker,
				new Label { Text = "End:", Bounds = new Rectangle(195, 203, 40, 20) }, _endPicker, _deleteButton, _gotoButton });
			_okButton.Click += OkClick;
		}

		/// <summary>The member's session to go to after the dialog, when the user asked for it.</summary>
		public int? GotoSessionID { get; private set; }

		public void LoadGroupSession(int groupSessionID)
		{
			_groupSessionID = groupSessionID;
			EpisodeInfoCollection members = Session.GetGroupMembers(groupSessionID);
			_memberList.Items.Clear();
			foreach (EpisodeInfo member in members)
			{
				_memberList.Items.Add(member);
			}
			if (members.Count > 0)
			{
				_memberList.SelectedIndex = 0;
				Session first = Session.GetByID(Session.GetSessionID(members[0].EpisodeID, groupSessionID));
				_datePicker.Value = first.StartDateTime.Date;
				_startPicker.Value = first.StartDateTime;
				_endPicker.Value = first.EndDateTime;
			}
		}

		private void GotoSession(object sender, EventArgs e)
		{
			EpisodeInfo member = _memberList.SelectedItem as EpisodeInfo;
			if (member != null && Apply())
			{
				GotoSessionID = Session.GetSessionID(member.EpisodeID, _groupSessionID);
				DialogResult = DialogResult.OK;
			}
		}

		private void OkClick(object sender, EventArgs e)
		{
			if (!Apply())
			{
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>Moves every member's session to the times shown; false, with the message, when the end is before the start.</summary>
		private bool Apply()
		{
			DateTime start = _datePicker.Value.Date + _startPicker.Value.TimeOfDay;
			DateTime end = _datePicker.Value.Date + _endPicker.Value.TimeOfDay;
			if (end < start)
			{
				MessageBox.Show(this, "The end time of the session must not be before its start time.", Application.ProductName);
				return false;
			}
			Session.UpdateGroupSessionTimes(_groupSessionID, start, end);
			return true;
		}
	}
}
