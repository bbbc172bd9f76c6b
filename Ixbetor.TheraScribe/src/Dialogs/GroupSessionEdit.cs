using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Edits a group session of the scheduler: its members are listed, and its date, start and end
	/// apply to every member's session on OK, as a weekly repeat of the group when asked for; Go to
	/// Session opens the selected member's session. Members and co-providers are added and removed at
	/// once, so Cancel answers Yes, on which the scheduler reloads as on OK.
	/// </summary>
	public class GroupSessionEdit : SessionTimesDialog
	{
		private ListBox _memberList = new ListBox();
		private Button _addMemberButton = new Button { Text = "&Add Member..." };
		private Button _removeMemberButton = new Button { Text = "Remo&ve Member" };
		private Button _providersButton = new Button { Text = "Co-&Providers..." };
		private int _groupSessionID;

		public GroupSessionEdit()
		{
			Text = "Edit Group Session";
			ClientSize = new Size(360, 300);
			_memberList.DisplayMember = "FullName";
			_memberList.SetBounds(12, 30, 210, 130);
			_addMemberButton.SetBounds(230, 30, 118, 23);
			_removeMemberButton.SetBounds(230, 59, 118, 23);
			_providersButton.SetBounds(230, 88, 118, 23);
			_addMemberButton.Click += AddMember;
			_removeMemberButton.Click += RemoveMember;
			_providersButton.Click += SelectCoProviders;
			_cancelButton.Click += delegate { DialogResult = DialogResult.Yes; };
			_datePicker.SetBounds(80, 170, 120, 20);
			_startPicker.SetBounds(80, 200, 100, 20);
			_endPicker.SetBounds(240, 200, 100, 20);
			_recurCheck.SetBounds(12, 232, 100, 20);
			_everyWeeks.SetBounds(112, 232, 45, 20);
			_occurrencesLabel.SetBounds(162, 235, 95, 20);
			_occurrences.SetBounds(262, 232, 50, 20);
			_deleteButton.SetBounds(12, 265, 75, 23);
			_gotoButton.SetBounds(93, 265, 95, 23);
			_okButton.Location = new Point(192, 265);
			_cancelButton.Location = new Point(273, 265);
			Controls.AddRange(new Control[] { new Label { Text = "Members:", Bounds = new Rectangle(12, 10, 200, 18) }, _memberList,
				new Label { Text = "Date:", Bounds = new Rectangle(12, 173, 60, 20) }, _datePicker,
				new Label { Text = "Start:", Bounds = new Rectangle(12, 203, 60, 20) }, _startPicker,
				new Label { Text = "End:", Bounds = new Rectangle(195, 203, 40, 20) }, _endPicker, _deleteButton, _gotoButton,
				_addMemberButton, _removeMemberButton, _providersButton, _recurCheck, _everyWeeks, _occurrencesLabel, _occurrences });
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
				// A group repeated already is not repeated again.
				RepeatVisible = first.RecurrenceID == null;
			}
		}

		/// <summary>The session of the first member listed, whose GroupMembers are the others.</summary>
		private Session FirstSession()
		{
			return Session.GetByID(Session.GetSessionID(((EpisodeInfo)_memberList.Items[0]).EpisodeID, _groupSessionID));
		}

		private void AddMember(object sender, EventArgs e)
		{
			EpisodeInfo client = PickClient();
			if (client != null && !_memberList.Items.Cast<EpisodeInfo>().Any(m => m.EpisodeID == client.EpisodeID))
			{
				FirstSession().AddGroupSession(client);
				_memberList.Items.Add(client);
			}
		}

		/// <summary>
		/// Takes the selected member's session out of the group, out of every occurrence's group when
		/// the group repeats; the session stays the client's own. The last member stays in.
		/// </summary>
		private void RemoveMember(object sender, EventArgs e)
		{
			EpisodeInfo member = _memberList.SelectedItem as EpisodeInfo;
			if (member != null && _memberList.Items.Count > 1)
			{
				Session session = Session.GetByID(Session.GetSessionID(member.EpisodeID, _groupSessionID));
				if (session.RecurrenceID == null)
				{
					Session.RemoveFromGroup(session.SessionID);
				}
				else
				{
					session.RemoveFromGroupForRecurrence(member.EpisodeID);
				}
				_memberList.Items.Remove(member);
			}
		}

		/// <summary>
		/// The group's provider and co-providers are ticked in ProviderSelect; OK adds those newly
		/// ticked as co-providers and removes those unticked.
		/// </summary>
		private void SelectCoProviders(object sender, EventArgs e)
		{
			Session session = FirstSession();
			ProviderCollection chosen = new ProviderCollection();
			chosen.Add(session.Provider);
			foreach (SessionProvider p in session.SessionProviders)
			{
				chosen.Add(Provider.GetByID(p.ProviderID));
			}
			using (ProviderSelect dialog = new ProviderSelect { SelectedProviders = chosen })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					foreach (SessionProvider p in session.SessionProviders.Where(s => !chosen.Any(c => c.ProviderID == s.ProviderID)).ToList())
					{
						session.DeleteGroupProvider(p.ProviderID);
					}
					foreach (Provider p in chosen)
					{
						session.AddGroupProvider(p.ProviderID);
					}
				}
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
			if (_recurCheck.Checked)
			{
				Session.CreateGroupSessionRecurrence(_groupSessionID, Recurrences(), Start, End);
			}
			return true;
		}
	}
}
