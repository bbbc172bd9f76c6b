/*
 * Builds the dialog in code. Each list row's Tag holds its EpisodeInfo, so SelectedEpisodeID can
 * read the episode ID back from the selected row. Open is enabled only while exactly one row is
 * selected, and double-clicking a row clicks Open, which closes the dialog with OK. Both Add
 * buttons end in SaveNewEpisode. It stamps the start date and the current provider, checks
 * IsValid, saves, and refills the list with the new episode selected, so the caller can open it at
 * once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Picks a client's episode to work on, or adds a client (with a first episode) or a new
    /// episode for the selected client. OK returns the chosen episode in SelectedEpisodeID.
    /// </summary>
    public class ClientSelect : Form
    {
        /// <summary>
        /// Each row holds an EpisodeInfo in its Tag. Both SelectedEpisodeID and the Open button's
        /// enabled state depend on which row is selected here.
        /// </summary>
        private ListView episodesList = new ListView();
        private TextBox firstNameText = new TextBox();
        private TextBox lastNameText = new TextBox();
        /// <summary>
        /// Supplies the start date for a new client and for a new episode alike; SaveNewEpisode
        /// reads only its date part.
        /// </summary>
        private DateTimePicker startDatePicker = new DateTimePicker();
        /// <summary>
        /// Its DialogResult is OK, so a click closes the form. It stays disabled until exactly one
        /// row is selected.
        /// </summary>
        private Button openButton = new Button();

        public ClientSelect()
        {
            Text = "Clients";
            ClientSize = new Size(480, 390);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            episodesList.Name = "episodesList";
            episodesList.View = View.Details;
            episodesList.FullRowSelect = true;
            episodesList.HideSelection = false;
            episodesList.MultiSelect = false;
            episodesList.SetBounds(12, 12, 456, 210);
            episodesList.Columns.Add("Client", 220);
            episodesList.Columns.Add("Episode start", 110);
            episodesList.Columns.Add("ID number", 100);
            // MultiSelect is false, so the count is 0 or 1. This keeps Open disabled whenever
            // FillList or the user clears the selection.
            episodesList.SelectedIndexChanged += delegate { openButton.Enabled = episodesList.SelectedItems.Count == 1; };
            // Going through PerformClick applies the same enabled rule and closes the form with
            // the button's OK result.
            episodesList.DoubleClick += delegate { if (openButton.Enabled) openButton.PerformClick(); };
            GroupBox newBox = new GroupBox();
            newBox.Text = "New client or episode";
            newBox.SetBounds(12, 230, 456, 115);
            firstNameText.Name = "firstNameText";
            lastNameText.Name = "lastNameText";
            startDatePicker.Format = DateTimePickerFormat.Short;
            firstNameText.SetBounds(100, 20, 150, 20);
            lastNameText.SetBounds(100, 50, 150, 20);
            startDatePicker.SetBounds(100, 80, 150, 20);
            newBox.Controls.AddRange(new Control[] { Caption("First name:", 23), firstNameText, Caption("Last name:", 53), lastNameText,
                Caption("Episode start:", 83), startDatePicker,
                NewButton("Add &Client", 20, AddClient), NewButton("Add &Episode", 50, AddEpisode) });
            openButton.Text = "&Open";
            openButton.Enabled = false;
            openButton.DialogResult = DialogResult.OK;
            openButton.SetBounds(312, 355, 75, 23);
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(393, 355, 75, 23);
            Controls.AddRange(new Control[] { episodesList, newBox, openButton, cancelButton });
            AcceptButton = openButton;
            CancelButton = cancelButton;
            // Passing 0 selects a row only if an episode has ID 0, so the dialog normally opens
            // with nothing selected and Open disabled.
            FillList(0);
        }

        /// <summary>The episode chosen; null while none is selected.</summary>
        public int? SelectedEpisodeID
        {
            // The cast of Tag holds because FillList is the only place rows are added, and it
            // always stores an EpisodeInfo.
            get { return episodesList.SelectedItems.Count == 1 ? (int?)((EpisodeInfo)episodesList.SelectedItems[0].Tag).EpisodeID : null; }
        }

        private static Label Caption(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(10, top, 88, 20);
            return label;
        }

        private static Button NewButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            // Strips ampersands and spaces, so "Add &Client" gets the Name "AddClient".
            button.Name = text.Replace("&", "").Replace(" ", "");
            button.Text = text;
            button.SetBounds(340, top, 105, 23);
            button.Click += click;
            return button;
        }

        /// <summary>Lists the active clients' episodes and selects the given one.</summary>
        private void FillList(int selectEpisodeID)
        {
            // Clearing drops the old selection. Each new row is then selected only if its ID
            // matches, so at most the matching row ends up selected.
            episodesList.Items.Clear();
            foreach (EpisodeInfo info in EpisodeInfo.GetAll(false, true, BLL.Common.CurrentProvider))
            {
                ListViewItem item = new ListViewItem(new[] { info.FullName,
                    info.TreatmentStartDate.HasValue ? info.TreatmentStartDate.Value.ToShortDateString() : "", info.IDNumber });
                item.Tag = info;
                episodesList.Items.Add(item);
                // Setting Selected raises SelectedIndexChanged, which enables Open for the
                // re-selected row.
                item.Selected = info.EpisodeID == selectEpisodeID;
            }
        }

        private void AddClient(object sender, EventArgs e)
        {
            Episode episode = Episode.CreateNew();
            episode.Patient = Patient.CreateNew();
            // The names are only trimmed here; any check on them happens through episode.IsValid
            // in SaveNewEpisode.
            episode.FirstName = firstNameText.Text.Trim();
            episode.LastName = lastNameText.Text.Trim();
            SaveNewEpisode(episode);
        }

        /// <summary>A new episode for the selected client, copied from the selected one as a previous treatment.</summary>
        private void AddEpisode(object sender, EventArgs e)
        {
            // A new episode is copied from the selected one, so a row must be selected first.
            if (SelectedEpisodeID == null)
            {
                MessageBox.Show("Select the client for the new episode first.", Application.ProductName);
                return;
            }
            // Loads the full episode behind the selected row. CopyEpisode then gives the new
            // episode, which SaveNewEpisode finishes and saves.
            Episode previous = Episode.GetByID(SelectedEpisodeID.Value, false);
            SaveNewEpisode(previous.CopyEpisode(BLL.Common.CurrentProvider));
        }

        private void SaveNewEpisode(Episode episode)
        {
            // Date drops the time of day from the picker's value.
            episode.TreatmentStartDate = startDatePicker.Value.Date;
            episode.Provider = BLL.Common.CurrentProvider;
            // When the episode is invalid nothing is saved, and the name boxes keep their text so
            // the user can correct it.
            if (!episode.IsValid)
            {
                MessageBox.Show(episode.Error, Application.ProductName);
                return;
            }
            episode.Save();
            // Refilling after Save selects the row with the episode's ID. The name boxes are
            // cleared only after a successful save.
            FillList(episode.EpisodeID);
            firstNameText.Clear();
            lastNameText.Clear();
        }
    }
}
