/*
 * Shows the current episode's sessions in a grid bound through sessionsBindingSource to the
 * Sessions member of episodeBindingSource, with add, delete and copy actions and a detail panel
 * under the grid. LoadPane wires the add and delete buttons, and it consumes the host form's
 * ActionParameter to select or insert one session. The selected row is kept across Close and Open
 * in a static field shared by every instance and is restored after a delay. Row changes and data
 * changes both run the same handler, which sets the detail panel's visibility and calls
 * ChangeEditableState, an empty hook for subclasses.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using Ixbetor.TheraScribe.BLL;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows.Forms;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.Common;
using Ixbetor.Common.Controls;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
namespace Ixbetor.TheraScribe.Panes
{
	public class BaseSessionPane: BaseEpisodePane
	{
		#region Class data
		/// <summary>
		/// Saved grid position, where -1 means none. AddSession and Close write it, Open reads it,
		/// and LoadPane resets it when a specific session is requested so that Open does not move
		/// the selection away from that session.
		/// </summary>
		private static int _currentPosition = -1;
		#endregion

		#region Designer Code
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn colEndDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn colProvider;
		private DevExpress.XtraGrid.Columns.GridColumn colStartDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn colSessionDate;
		private System.Windows.Forms.BindingSource insurancesBindingSource;
		private DevExpress.XtraEditors.SimpleButton copyButton;
		protected System.Windows.Forms.Panel detailPanel;
		private DevExpress.XtraGrid.Columns.GridColumn lockDateColumn;

		protected System.Windows.Forms.BindingSource sessionsBindingSource;
		protected Ixbetor.Common.Controls.GridContainer sessionGridContainer;
		protected DevExpress.XtraGrid.Views.Grid.GridView sessionGridView;
		protected DevExpress.XtraGrid.GridControl sessionGrid;
		#endregion

		public BaseSessionPane()
		{
			InitializeComponent();
		}

		public override void LoadPane()
		{
			base.LoadPane();

			// Retrieve company settings
			new FENRERA.Configuration.Setting("Setting");

			// Adjust Add/Delete Button positioning
			((Control)sessionGridContainer.addButton).Width = 73;
			((Control)sessionGridContainer.deleteButton).Width = 73;

			// Add checkbox colum
			GridColumn colGroupCheck = sessionGridView.Columns.AddVisible("IsGroupText");

			// Change column captions
			colGroupCheck.Caption = "Group";
			// The lock date column is hidden when session locking is switched off.
			sessionGridView.Columns["LockDate"].Visible = (Ixbetor.TheraScribe.BLL.Session.LockingOption != SessionLockingOption.None);
			// With no current provider, copying and the add and delete buttons are disabled.
			if (Ixbetor.TheraScribe.BLL.Common.CurrentProvider == null)
			{
				this.copyButton.Enabled = false;
				this.sessionGridContainer.DisableButtons = true;
			}
			// Wire add and remove function
			((Control)sessionGridContainer.addButton).Click += new EventHandler(AddSession);
			((Control)sessionGridContainer.deleteButton).Click += new EventHandler(DeleteSession);

			// Look for dialog parameter to show a specific session record
			if (((MainForm)BaseHostForm.Instance).ActionParameter != null)
			{
				// An int parameter is matched against SessionID. A Session parameter is inserted
				// at the top of the list instead. Either way the parameter is cleared afterwards
				// so it is used only once.
				if (((MainForm)BaseHostForm.Instance).ActionParameter is int)
				{
					// Find associated session record
					foreach (Session session in this.sessionsBindingSource.List)
					{
						if (session.SessionID == (int)((MainForm)BaseHostForm.Instance).ActionParameter)
						{
							// set reposition to -1, so that we use the designated session instead
							_currentPosition = -1;
							// The index is taken now, and the delegate applies it 800 ms later.
							int position = this.sessionsBindingSource.IndexOf(session);
							Ixbetor.Common.Common.DelayCall(delegate
							{
								sessionsBindingSource.Position = position; 
							}, 800);
							break;
						}
					}
				}
				else if (((MainForm)BaseHostForm.Instance).ActionParameter is Session)
				{
					((SessionCollection)this.sessionsBindingSource.List).Insert(0, (Session)((MainForm)BaseHostForm.Instance).ActionParameter);
				}
				((MainForm)BaseHostForm.Instance).ActionParameter = null;
			}
			// An episode with no sessions starts read-only.
			if (_subject.CurrentEpisode.Sessions.Count == 0)
			{
				ChangeEditableState(false);
			}
		}

		protected Session CurrentSession
		{
			get
			{
				if (this.sessionsBindingSource.Current == null) return null;
				return (Session)this.sessionsBindingSource.Current;
			}
		}
		
		/// <summary>
		/// Runs only when a row is current. The episode is saved before CanDeleteSession, which may
		/// delete other group members or occurrences. It is saved again after the row is removed,
		/// then the main form refreshes the episode.
		/// </summary>
		protected virtual void DeleteSession(object sender, EventArgs e)
		{
			if (this.sessionsBindingSource.Current != null)
			{
				((Episode)episodeBindingSource.Current).Save();
				if (CanDeleteSession(this.CurrentSession, ((Episode)episodeBindingSource.Current).Sessions))
				{
					this.sessionGridView.DeleteSelectedRows();
					((Episode)episodeBindingSource.Current).Save();
					((MainForm)BaseHostForm.Instance).RefreshCurrentEpisode();
				}
			}
		}

		/// <summary>
		/// Returns false for locked sessions. Group and recurrence prompts appear only for sessions
		/// starting now or later, so a past, non-recurring session gets only the yes/no
		/// confirmation.
		/// </summary>
		public static bool CanDeleteSession(Session session, SessionCollection currentCollection)
		{
			if (session.IsLocked)
			{
				MessageBox.Show("You cannot delete a locked session.", Application.ProductName);
				return false;
			}
			bool deletingSeries = false;
			bool deletedOthers = false;
			// A No result deletes the other group members' sessions and records this, so the
			// recurrence step can pass the flag on. Yes continues, and any other result cancels
			// the delete.
			if (session.IsGroupSession && session.StartDateTime >= DateTime.Now)
			{
				// show Dialog about deleting group session
				OptionPrompt group = new OptionPrompt("Delete Group Member", "This is a Group Appointment.  Do you want to remove " + session.EpisodeName + " from the group or delete the group session for all members?", "Remove Patient", "Delete Group");
				DialogResult result = group.ShowDialog();
				deletingSeries = true;
				if (result == DialogResult.No)
				{
					session.DeleteOthersInGroupSession();
					deletedOthers = true;
				}
				else if (result != DialogResult.Yes)
				{
					return false;
				}
			}
			// A No result deletes the other occurrences. Yes keeps only this one, and any other
			// result cancels the delete.
			if (session.RecurrenceID.HasValue && session.StartDateTime >= DateTime.Now)
			{
				// show Dialog about deleting series
				OptionPrompt group = new OptionPrompt("Delete Recurring", "This is a Recurring Appointment.  Do you want to delete just this one or all future occurrences, as of now?", "Delete This", "All Future");
				DialogResult result = group.ShowDialog();
				deletingSeries = true;
				if (result == DialogResult.No)
				{
					session.DeleteOtherOccurrences(deletedOthers);
				}
				else if (result != DialogResult.Yes)
				{
					return false;
				}
			}
			// If either prompt was answered, the final confirmation is skipped.
			return  (deletingSeries || MessageBox.Show("Are you sure you want to delete this session?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes);
		}

	
		/// <summary>
		/// EndEdit commits any pending grid edit before the row is validated. An invalid row
		/// returns false without consulting the base class. Otherwise every authorization of every
		/// insurance on the episode is marked dirty first.
		/// </summary>
		public override bool CanChange()
		{
			sessionsBindingSource.EndEdit();
			if (sessionGridContainer.IsCurrentRowValid())
			{
				foreach (EpisodeInsurance insurance in CurrentEpisode.Insurances)
				{
					foreach (InsuranceAuthorization auth in insurance.InsuranceAuthorizations)
					{
						auth.MarkDirty();
					}
				}
				return base.CanChange();
			}
			return false;
		}

		/// <summary>
		/// Collects the field name of each control binding on the session currency manager. The
		/// result is empty when no controls are bound.
		/// </summary>
		public override StringCollection GetFieldsUsed()
		{
			StringCollection result = new StringCollection();
			foreach (Binding binding in this.sessionsBindingSource.CurrencyManager.Bindings)
			{
				result.Add(binding.BindingMemberInfo.BindingField);
			}
			return result;
		}

		public override BindingSource PaneBindingSource
		{
			get
			{
				return sessionsBindingSource;
			}
		}

		public override FieldCollection Fields
		{
			get
			{
				return Field.GetByClass(CategoryClass.Session);
			}
		}

		/// <summary>
		/// Does nothing unless CanChange passes. A current session supplies its times of day moved
		/// to today: a 14:30 start is 870 minutes, which gives today at 14:30. Its progress rating
		/// and modalities are copied too. With no current row, both times are today at midnight and
		/// the rating is item 0 of the "Progress Rating" pick list.
		/// </summary>
		protected virtual void AddSession(object sender, EventArgs e)
		{
			if (CanChange())
			{
				Session session = Session.CreateNew();
				Modality lastModality = null;
				if (this.sessionsBindingSource.Current != null)
				{
					Session current = (Session)this.sessionsBindingSource.Current;
					session.StartDateTime = DateTime.Today.AddMinutes(current.StartDateTime.TimeOfDay.TotalMinutes);
					session.EndDateTime = DateTime.Today.AddMinutes(current.EndDateTime.TimeOfDay.TotalMinutes);
					session.ProgressRating = current.ProgressRating;
					session.CopyModalities(current);
				}
				else
				{
					session.StartDateTime = DateTime.Today;
					session.EndDateTime = DateTime.Today;
					session.ProgressRating = PickList.GetPickList("Progress Rating").Find(0);
					lastModality = Modality.GetDefault();
				}
				if (Ixbetor.TheraScribe.BLL.Common.CurrentProvider != null)
				{
					session.Provider = Ixbetor.TheraScribe.BLL.Common.CurrentProvider;
				}
				((SessionCollection)this.sessionsBindingSource.List).Add(session);
				// Sorted by SecondarySort and then by StartDateTime, both descending. The position
				// is looked up again afterwards because sorting moves the new row.
				_subject.CurrentEpisode.Sessions.Sort("SecondarySort", ListSortDirection.Descending);
				_subject.CurrentEpisode.Sessions.Sort("StartDateTime", ListSortDirection.Descending);
				this.sessionsBindingSource.Position = this.sessionsBindingSource.IndexOf(session);
				// Stored so that Open returns to the new session after navigating to the details
				// pane.
				_currentPosition = sessionsBindingSource.Position;
				session.PsychotherapyNotes = null;

				((MainForm)BaseHostForm.Instance).RunNavigationItem("Session Details");
			}
		}

		/// <summary>
		/// Does nothing without a current session or when CanChange fails. Group sessions offer
		/// their group members as targets, and other sessions offer episodes returned by
		/// GetWithCommonProblem. Each selected item is copied in turn.
		/// </summary>
		private void copyButton_Click(object sender, EventArgs e)
		{
			if (CurrentSession != null)
			{
				if (!CanChange()) return;
				ListSelect list = new ListSelect();
				list.Text = "Select Patients to Copy Progress Data to";
				if (CurrentSession.IsGroupSession)
				{
					list.SetSelectionGrid(this.CurrentSession.GroupMembers, "FullName", "Name");
				}
				else
				{
					list.SetSelectionGrid(EpisodeInfo.GetWithCommonProblem(_subject.CurrentEpisode, Ixbetor.TheraScribe.BLL.Common.CurrentProvider, this.CurrentSession), "FullName", "Name");
				}
				if (list.ShowDialog() == DialogResult.OK)
				{
					foreach (EpisodeInfo selected in list.SelectedItems)
					{
						CopySessionNote(this.CurrentSession, selected);
					}
				}
			}
		}

		/// <summary>
		/// When another user has the episode open, answering No skips only this target.
		/// </summary>
		private static void CopySessionNote(Session session, EpisodeInfo episodeInfo)
		{
			string openedById = Episode.OpenedBy(episodeInfo.EpisodeID);
			if (openedById != null)
			{
				if (MessageBox.Show("The record for " + episodeInfo.FullName + " is currently opened by " + openedById + ".  Do you want to copy a session for this episode?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.No) return; 
			}
			session.CopySession(episodeInfo);
		}

		/// <summary>
		/// Locks sessions under the leave-note option after the base close. The position is saved
		/// only when a row is current, so -1 never overwrites a saved value. Always returns true.
		/// </summary>
		public override bool Close()
		{
			base.Close();
			((MainForm)BaseHostForm.Instance).LockSessions(SessionLockingOption.LockWhenLeavingNote);
			if (sessionsBindingSource.Position != -1)
			{
				_currentPosition = sessionsBindingSource.Position;
			}
			return true;
		}

		/// <summary>
		/// Restores the saved position after a 300 ms delay.
		/// </summary>
		public override void Open()
		{
			base.Open();
			if (_currentPosition != -1)
			{
				Ixbetor.Common.Common.DelayCall(delegate { sessionsBindingSource.Position = _currentPosition; }, 300);
			}
		}
		/// <summary>
		/// The detail panel shows when no row is current. Otherwise it shows only if the current
		/// provider may see the session's details. The short-circuit avoids casting a null current
		/// row, and editing needs a current row, a current provider and an unlocked session.
		/// </summary>
		protected virtual void sessionsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			// set the visibility of the detail/progress notes panel
			if (sessionsBindingSource.Current != null)
			{
				Session session = (Session)sessionsBindingSource.Current;
				detailPanel.Visible = session.ProviderCanSeeDetails(Ixbetor.TheraScribe.BLL.Common.CurrentProvider);
			}
			else
			{
				detailPanel.Visible = true;
			}
			ChangeEditableState(sessionsBindingSource.Current != null && Ixbetor.TheraScribe.BLL.Common.CurrentProvider != null && !((Session)this.sessionsBindingSource.Current).IsLocked);
		}

		/// <summary>
		/// Empty hook that subclasses override to enable or disable their editors.
		/// </summary>
		protected virtual void ChangeEditableState(bool canEdit)
		{ 
		}
		/// <summary>
		/// Re-sorts the sessions the same way AddSession does, then reapplies the detail and
		/// editable state by calling the CurrentChanged handler directly.
		/// </summary>
		protected override void _subject_DataChanged(object sender, EventArgs e)
		{
			base._subject_DataChanged(sender, e);
			_subject.CurrentEpisode.Sessions.Sort("SecondarySort", ListSortDirection.Descending);
			_subject.CurrentEpisode.Sessions.Sort("StartDateTime", ListSortDirection.Descending);
			sessionsBindingSource_CurrentChanged(null, EventArgs.Empty);
		}
		#region Designer Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.sessionGridContainer = new Ixbetor.Common.Controls.GridContainer();
			this.copyButton = new DevExpress.XtraEditors.SimpleButton();
			this.sessionGrid = new DevExpress.XtraGrid.GridControl();
			this.sessionsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.sessionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSessionDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEndDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProvider = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lockDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.insurancesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.detailPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridContainer.ButtonPanel)).BeginInit();
			this.sessionGridContainer.ButtonPanel.SuspendLayout();
			this.sessionGridContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sessionGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insurancesBindingSource)).BeginInit();
			this.SuspendLayout();
			this.sessionGridContainer.AutoDelete = false;
			this.sessionGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.sessionGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
			this.sessionGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.sessionGridContainer.ButtonPanel.Controls.Add(this.copyButton);
			this.sessionGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.sessionGridContainer.ButtonPanel.Location = new System.Drawing.Point(689, 0);
			this.sessionGridContainer.ButtonPanel.Name = "ButtonPanel";
			this.sessionGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 133);
			this.sessionGridContainer.ButtonPanel.TabIndex = 2;
			this.sessionGridContainer.Controls.Add(this.sessionGrid);
			this.sessionGridContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.sessionGridContainer.Grid = this.sessionGrid;
			this.sessionGridContainer.GridType = Ixbetor.Common.Controls.GridType.Editable;
			this.sessionGridContainer.Location = new System.Drawing.Point(5, 5);
			this.sessionGridContainer.Name = "sessionGridContainer";
			this.sessionGridContainer.Size = new System.Drawing.Size(774, 133);
			this.sessionGridContainer.TabIndex = 0;
			this.sessionGridContainer.ValidateData = true;
			this.copyButton.Location = new System.Drawing.Point(5, 69);
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(75, 23);
			this.copyButton.TabIndex = 13;
			this.copyButton.Text = "Copy";
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			this.sessionGrid.DataSource = this.sessionsBindingSource;
			this.sessionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sessionGrid.Location = new System.Drawing.Point(0, 0);
			this.sessionGrid.MainView = this.sessionGridView;
			this.sessionGrid.Name = "sessionGrid";
			this.sessionGrid.Size = new System.Drawing.Size(689, 133);
			this.sessionGrid.TabIndex = 7;
			this.sessionGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.sessionGridView});
			this.sessionsBindingSource.DataMember = "Sessions";
			this.sessionsBindingSource.DataSource = this.episodeBindingSource;
			this.sessionsBindingSource.CurrentChanged += new System.EventHandler(this.sessionsBindingSource_CurrentChanged);
			this.sessionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colSessionDate,
			this.colStartDateTime,
			this.colEndDateTime,
			this.colProvider,
			this.lockDateColumn});
			this.sessionGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.sessionGridView.GridControl = this.sessionGrid;
			this.sessionGridView.Name = "sessionGridView";
			this.sessionGridView.OptionsBehavior.Editable = false;
			this.sessionGridView.OptionsCustomization.AllowColumnMoving = false;
			this.sessionGridView.OptionsCustomization.AllowFilter = false;
			this.sessionGridView.OptionsCustomization.AllowGroup = false;
			this.sessionGridView.OptionsMenu.EnableColumnMenu = false;
			this.sessionGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.sessionGridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.sessionGridView.OptionsView.ColumnAutoWidth = false;
			this.sessionGridView.OptionsView.ShowDetailButtons = false;
			this.sessionGridView.OptionsView.ShowGroupPanel = false;
			this.sessionGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.sessionGridView.OptionsView.ShowIndicator = false;
			this.sessionGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.colSessionDate.Caption = "Date";
			this.colSessionDate.DisplayFormat.FormatString = "d";
			this.colSessionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colSessionDate.FieldName = "SessionDate";
			this.colSessionDate.MinWidth = 70;
			this.colSessionDate.Name = "colSessionDate";
			this.colSessionDate.Visible = true;
			this.colSessionDate.VisibleIndex = 0;
			this.colStartDateTime.Caption = "Start";
			this.colStartDateTime.DisplayFormat.FormatString = "t";
			this.colStartDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartDateTime.FieldName = "StartDateTime";
			this.colStartDateTime.MinWidth = 60;
			this.colStartDateTime.Name = "colStartDateTime";
			this.colStartDateTime.Visible = true;
			this.colStartDateTime.VisibleIndex = 1;
			this.colStartDateTime.Width = 65;
			this.colEndDateTime.Caption = "End";
			this.colEndDateTime.DisplayFormat.FormatString = "t";
			this.colEndDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colEndDateTime.FieldName = "EndDateTime";
			this.colEndDateTime.MinWidth = 60;
			this.colEndDateTime.Name = "colEndDateTime";
			this.colEndDateTime.Visible = true;
			this.colEndDateTime.VisibleIndex = 2;
			this.colEndDateTime.Width = 65;
			this.colProvider.Caption = "Provider";
			this.colProvider.FieldName = "ProviderName";
			this.colProvider.MinWidth = 100;
			this.colProvider.Name = "colProvider";
			this.colProvider.Visible = true;
			this.colProvider.VisibleIndex = 3;
			this.colProvider.Width = 200;
			this.lockDateColumn.Caption = "Lock Date";
			this.lockDateColumn.DisplayFormat.FormatString = "d";
			this.lockDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.lockDateColumn.FieldName = "LockDate";
			this.lockDateColumn.Name = "lockDateColumn";
			this.lockDateColumn.Visible = true;
			this.lockDateColumn.VisibleIndex = 4;
			this.insurancesBindingSource.DataMember = "Insurances";
			this.insurancesBindingSource.DataSource = this.episodeBindingSource;
			this.detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailPanel.Location = new System.Drawing.Point(5, 138);
			this.detailPanel.Margin = new System.Windows.Forms.Padding(0);
			this.detailPanel.Name = "detailPanel";
			this.detailPanel.Size = new System.Drawing.Size(774, 269);
			this.detailPanel.TabIndex = 2;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.detailPanel);
			this.Controls.Add(this.sessionGridContainer);
			this.Name = "BaseSessionPane";
			this.Size = new System.Drawing.Size(784, 412);
			((System.ComponentModel.ISupportInitialize)(this.episodeBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridContainer.ButtonPanel)).EndInit();
			this.sessionGridContainer.ButtonPanel.ResumeLayout(false);
			this.sessionGridContainer.ButtonPanel.PerformLayout();
			this.sessionGridContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sessionGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insurancesBindingSource)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
