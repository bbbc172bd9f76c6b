using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.BLL;
using Ixbetor.Common;
using Ixbetor.Common.Panes;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe
{
    /// <summary>
    /// The main window: the home pane, the navigation, and the client episode being worked on,
    /// which is the subject the panes observe.
    /// </summary>
    public partial class MainForm : CommonMainForm
    {
        private ToolStripMenuItem _layoutEditMenuItem = new ToolStripMenuItem("Edit Screen &Layout");
        private ToolStripLabel _patientLabel = new ToolStripLabel();

        /// <summary>Runs inside the base constructor, so it may only use field initializers.</summary>
        protected override bool ConfigureForm()
        {
            _subject = new EpisodeSubject();
            _homePane = new HomePane();
            LinkLabel clientsLink = new LinkLabel();
            clientsLink.Text = "Select or add a client";
            clientsLink.AutoSize = true;
            clientsLink.Location = new Point(20, 20);
            clientsLink.LinkClicked += delegate { RunNavigationItem("Clients"); };
            _homePane.Controls.Add(clientsLink);
            if (!base.ConfigureForm())
            {
                return false;
            }

            AddExplorerBarItem("Home", "Home", "Home", _navigationItems.FindByName("Home"), 0, null);
            NavigationItem clientsItem = new NavigationItem("Clients", "Client");
            clientsItem.EventHandler = SelectClient;
            _navigationItems.Add(clientsItem);
            AddExplorerBarItem("Clients", "Select Client", "Client", clientsItem, 1, null);
            AddMenuItem("&File", "&Clients...", Ixbetor.Common.Common.GetResourceImage("Client", 24), delegate { RunNavigationItem("Clients"); }, true);

            // Shown by the layout panes while their layout may be edited.
            _layoutEditMenuItem.Visible = false;
            AddMenuItem("&File", _layoutEditMenuItem, true);
            _patientLabel.Alignment = ToolStripItemAlignment.Right;
            _mainMenu.Items.Add(_patientLabel);
            aboutToolStripMenuItem.Click += delegate
            {
                MessageBox.Show(this, Application.ProductName + "\r\n" + Common.ProgramVersion() + "\r\n" + BLL.Common.EditionDescription, "About");
            };
            // Each area of the program joins its panes and menu items in a file of its own (MainForm.*.cs).
            AddEpisodePanes();
            AddHistoryPane();
            AddProgressNotes();
            AddScheduler();
            AddReportMenus();
            AddImportExportMenus();
            AddDatabaseCareMenus();
            AddUpdateCheck();
            AddSqlServerMenus();
            AddSyncMenu();
            LoadShortcutBar();
            return true;
        }

        partial void AddEpisodePanes();
        partial void AddHistoryPane();
        partial void AddProgressNotes();
        partial void AddScheduler();
        partial void AddReportMenus();
        partial void AddImportExportMenus();
        partial void AddDatabaseCareMenus();
        partial void AddUpdateCheck();
        partial void AddSqlServerMenus();
        partial void AddSyncMenu();

        private EpisodeSubject EpisodeSubject
        {
            get { return (EpisodeSubject)_subject; }
        }

        public Episode CurrentEpisode
        {
            get { return EpisodeSubject.CurrentEpisode; }
        }

        public void RefreshCurrentEpisode()
        {
            EpisodeSubject.RefreshCurrentEpisode();
        }

        /// <summary>
        /// Makes the episode the current one and marks it as opened by the current user (-1 for
        /// the administrator). One opened by someone else is taken only when the user agrees.
        /// </summary>
        public void SelectEpisode(int episodeID)
        {
            string openedBy = Episode.OpenedBy(episodeID);
            if (openedBy != null && MessageBox.Show(this, "This record is currently opened by " + openedBy + ". Do you want to open it anyway?",
                Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            Episode episode = Episode.GetByID(episodeID);
            episode.CurrentUser = BLL.Common.CurrentProvider == null ? -1 : BLL.Common.CurrentProvider.ProviderID;
            episode.Save();
            LockSessions(SessionLockingOption.LockWhenLeavingEpisode);
            if (CurrentPane is Panes.BaseSessionPane)
            {
                LockSessions(SessionLockingOption.LockWhenLeavingNote);
            }
            EpisodeSubject.CurrentEpisode = episode;
            PatientName = episode.FullName;
        }

        /// <summary>
        /// Locks the current provider's past sessions of the open episode when Session.LockingOption
        /// locks on leaving what is being left: a session pane or the episode.
        /// </summary>
        public void LockSessions(SessionLockingOption leaving)
        {
            if (CurrentEpisode != null && Session.LockingOption == leaving && CurrentEpisode.Sessions.HasUnlockedSessions(BLL.Common.CurrentProvider))
            {
                CurrentEpisode.Sessions.LockSessions(BLL.Common.CurrentProvider);
            }
        }

        /// <summary>The name of the client being worked on, shown in the title and the menu bar.</summary>
        public string PatientName
        {
            set
            {
                _patientLabel.Text = value;
                Text = string.IsNullOrEmpty(value) ? Application.ProductName : Application.ProductName + " - " + value;
            }
        }

        public bool ShowLayoutEditMenuItem
        {
            set { _layoutEditMenuItem.Visible = value; }
        }

        private void SelectClient(object sender, CancelEventArgs e)
        {
            using (ClientSelect dialog = new ClientSelect())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedEpisodeID.HasValue)
                {
                    SelectEpisode(dialog.SelectedEpisodeID.Value);
                }
            }
            // The dialog opens no pane, so the current pane and header stay.
            e.Cancel = true;
        }

        /// <summary>
        /// Mono's close validates every control in turn, where .NET's takes the value being edited: a value taken
        /// before it pushes the row's stored values into every editor, over the one being edited. It is taken first.
        /// </summary>
        public override bool ValidateChildren()
        {
            Control editing = ActiveControl;
            while (editing is ContainerControl) editing = ((ContainerControl)editing).ActiveControl;
            for (; editing != null; editing = editing.Parent)
            {
                foreach (Binding binding in editing.DataBindings) binding.WriteValue();
            }
            return base.ValidateChildren();
        }

        /// <summary>
        /// Releases the current episode, locking its sessions when they are locked on leaving it, then
        /// makes the automatic backup when one is due.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (CurrentEpisode != null)
            {
                LockSessions(SessionLockingOption.LockWhenLeavingEpisode);
                CurrentEpisode.MarkAsClosed();
            }
            if (DatabaseBackup.TimeForAutomaticBackup)
            {
                DatabaseBackup.DoAutomaticBackup();
            }
        }
    }
}
