using System;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Edits a group session of the scheduler: its members are listed, and its date, start and end
	/// apply to every member's session on OK; Go to Session opens the selected member's session.
	/// </summary>
	public class GroupSessionEdit : SessionTimesDialog
	{
		private ListBox _memberList = new ListBox();
		private int _groupSessionID;

		public GroupSessionEdit()
		{
			Text = "Edit Group Session";
			ClientSize = new Size(360, 300);
			_memberList.DisplayMember = "FullName";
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
		}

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

		protected override int? GotoTarget()
		{
			EpisodeInfo member = _memberList.SelectedItem as EpisodeInfo;
			return member == null ? (int?)null : Session.GetSessionID(member.EpisodeID, _groupSessionID);
		}

		/// <summary>Moves every member's session to the times shown; false, with the message, when the end is before the start.</summary>
		protected override bool Apply()
		{
			if (End < Start)
			{
				MessageBox.Show(this, EndBeforeStart, Application.ProductName);
				return false;
			}
			Session.UpdateGroupSessionTimes(_groupSessionID, Start, End);
			return true;
		}
	}
}
