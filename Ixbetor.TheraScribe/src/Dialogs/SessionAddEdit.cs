using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Adds or edits a session event of the scheduler: client, date, start and end, provider,
	/// billable contact, modalities and, for a new session, a weekly recurrence (Session.Recurrences,
	/// which the event's Save turns into sessions of their own). OK writes the fields to Session.
	/// SaveModalities stores the checked modalities once the session is saved. Add Member makes a
	/// saved session a group session.
	/// </summary>
	public class SessionAddEdit : SessionTimesDialog
	{
		private Label _clientLabel = new Label();
		private Button _clientButton = new Button();
		private ComboBox _providerCombo = new ComboBox();
		private CheckBox _billableCheck = new CheckBox();
		private CheckedListBox _modalityList = new CheckedListBox();
		private Button _addMemberButton = new Button { Text = "&Add Member..." };
		private Event _session;
		private EpisodeInfo _episode;
		private List<Modality> _modalities;

		public SessionAddEdit()
		{
			Text = "Session";
			ClientSize = new Size(420, 400);
			_clientButton.Text = "&Client...";
			_clientButton.Click += SelectClient;
			_providerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			_providerCombo.DisplayMember = "FullName";
			_billableCheck.Text = "&Billable contact";
			_addMemberButton.Click += AddMember;

			_clientLabel.SetBounds(100, 15, 210, 20);
			_clientButton.SetBounds(320, 11, 88, 23);
			_datePicker.SetBounds(100, 45, 120, 20);
			_startPicker.SetBounds(100, 75, 100, 20);
			_endPicker.SetBounds(250, 75, 100, 20);
			_providerCombo.SetBounds(100, 105, 250, 21);
			_billableCheck.SetBounds(100, 135, 200, 20);
			_modalityList.SetBounds(100, 160, 308, 110);
			_recurCheck.SetBounds(12, 282, 100, 20);
			_everyWeeks.SetBounds(112, 282, 45, 20);
			_occurrencesLabel.SetBounds(162, 285, 95, 20);
			_occurrences.SetBounds(262, 282, 50, 20);
			_addMemberButton.SetBounds(12, 282, 100, 23);
			_deleteButton.SetBounds(12, 365, 75, 23);
			_gotoButton.SetBounds(93, 365, 100, 23);
			_okButton.Location = new Point(252, 365);
			_cancelButton.Location = new Point(333, 365);
			Controls.AddRange(new Control[] { Caption("Client:", 15), _clientLabel, _clientButton, Caption("Date:", 45), _datePicker,
				Caption("Start:", 75), _startPicker, new Label { Text = "End:", Bounds = new Rectangle(210, 78, 38, 20) }, _endPicker,
				Caption("Provider:", 108), _providerCombo, _billableCheck, Caption("Modalities:", 160), _modalityList,
				_recurCheck, _everyWeeks, _occurrencesLabel, _occurrences, _addMemberButton,
				_deleteButton, _gotoButton });
		}

		public bool IsNew { get; set; }

		/// <summary>The session event edited; its fields are shown when it is set.</summary>
		public Event Session
		{
			get { return _session; }
			set
			{
				_session = value;
				// A session with no client yet reads back an empty episode (key 0).
				_episode = value.Episode != null && value.Episode.EpisodeID != 0 ? value.Episode : null;
				_clientLabel.Text = _episode == null ? "(none)" : _episode.FirstName + " " + _episode.LastName;
				_clientButton.Enabled = IsNew;
				_datePicker.Value = value.Start.Date;
				_startPicker.Value = value.Start;
				_endPicker.Value = value.End;
				ProviderCollection providers = Provider.GetActivated(value.ProviderID == -1 ? (int?)null : value.ProviderID);
				_providerCombo.Items.Clear();
				foreach (Provider p in providers)
				{
					_providerCombo.Items.Add(p);
					if (p.ProviderID == value.ProviderID) _providerCombo.SelectedItem = p;
				}
				_billableCheck.Checked = value.IsBillableContact;
				List<string> chosen = new List<string>();
				if (!IsNew)
				{
					chosen = Ixbetor.TheraScribe.BLL.Session.GetByID(value.EventID).SessionModalities.Select(m => m.Modality).ToList();
				}
				else
				{
					Modality defaultModality = Modality.GetDefault();
					if (defaultModality != null)
					{
						chosen.Add(defaultModality.Description);
					}
				}
				_modalities = Modality.GetAll().Cast<Modality>().ToList();
				_modalityList.Items.Clear();
				foreach (Modality m in _modalities)
				{
					_modalityList.Items.Add(m.Description, chosen.Contains(m.Description));
				}
				RepeatVisible = IsNew;
				_deleteButton.Visible = _gotoButton.Visible = _addMemberButton.Visible = !IsNew;
				Text = IsNew ? "New Session" : "Edit Session";
			}
		}

		private void SelectClient(object sender, EventArgs e)
		{
			EpisodeInfo client = PickClient();
			if (client != null)
			{
				_episode = client;
				_clientLabel.Text = _episode.FirstName + " " + _episode.LastName;
			}
		}

		/// <summary>
		/// Saves the fields as OK would, adds the picked client to the session's group and closes, so
		/// the scheduler shows the group session.
		/// </summary>
		private void AddMember(object sender, EventArgs e)
		{
			EpisodeInfo client = PickClient();
			if (client != null && client.EpisodeID != _episode.EpisodeID && Apply())
			{
				_session.Save();
				SaveModalities();
				Ixbetor.TheraScribe.BLL.Session.GetByID(_session.EventID).AddGroupSession(client);
				DialogResult = DialogResult.OK;
			}
		}

		protected override int? GotoTarget()
		{
			return _session.EventID;
		}

		protected override bool Apply()
		{
			DateTime start = Start, end = End;
			string message = null;
			if (_episode == null)
			{
				message = "Please select the client of the session.";
			}
			else if (_providerCombo.SelectedItem == null)
			{
				message = "Please select the provider of the session.";
			}
			else if (end < start)
			{
				message = EndBeforeStart;
			}
			if (message != null)
			{
				MessageBox.Show(this, message, Application.ProductName);
				return false;
			}
			_session.Episode = _episode;
			_session.Provider = (Provider)_providerCombo.SelectedItem;
			_session.Start = start;
			_session.End = end;
			_session.IsBillableContact = _billableCheck.Checked;
			_session.Recurrences = Recurrences();
			return true;
		}

		/// <summary>
		/// Stores the checked modalities on the saved session and on the occurrences its save added.
		/// </summary>
		public void SaveModalities()
		{
			List<int> sessionIDs = new List<int> { _session.EventID };
			sessionIDs.AddRange(_session.AddedOccurences.Select(o => o.EventID));
			foreach (int sessionID in sessionIDs)
			{
				Ixbetor.TheraScribe.BLL.Session session = Ixbetor.TheraScribe.BLL.Session.GetByID(sessionID);
				foreach (SessionModality old in session.SessionModalities.ToList())
				{
					if (!_modalityList.CheckedItems.Contains(old.Modality))
					{
						session.SessionModalities.Remove(old);
					}
				}
				foreach (Modality m in _modalities)
				{
					if (_modalityList.CheckedItems.Contains(m.Description) && !session.SessionModalities.Any(s => s.Modality == m.Description))
					{
						SessionModality added = session.SessionModalities.AddNew();
						added.Modality = m.Description;
						added.CPTCode = m.CPTCode;
					}
				}
				session.Save();
			}
		}
	}
}
