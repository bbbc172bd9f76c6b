/*
 * Each test gets a freshly copied and connected trial data file from TrialDatabase and releases it
 * in Dispose. The tests check the connection state and version, the login dialog's refusal and
 * acceptance, and the main window's episode selection. They also check the mark the main window
 * leaves on an episode while open and clears when closed.
 */
using System;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>
    /// The program's start on a fresh copy of the trial data file, in Trial mode: the connection,
    /// the login form and the main window, with settings of their own.
    /// </summary>
    public class ProgramStartTests : IDisposable
    {
        private readonly TrialDatabase _database = new TrialDatabase();

        public void Dispose()
        {
            _database.Dispose();
        }

        [Fact]
        public void ConnectToFileOpensAFreshTrialFileAsTryConnectingDoes()
        {
            // The TrialDatabase constructor is expected to have connected already.
            Assert.True(DatabaseConnect.ConnectedSuccessfully);
            Assert.Equal(DatabaseUpdate.MinimumDBVersion, DatabaseConnect.DatabaseVersion);
        }

        [Fact]
        public void LoginFormRefusesAWrongPasswordAndTakesTheSeededLogin()
        {
            using (LoginForm form = new LoginForm())
            {
                // Shown first so its controls are live before the clicks.
                form.Show();
                Ui.Find<TextBox>(form, "userNameText").Text = "trial";
                Ui.Find<TextBox>(form, "passwordText").Text = "wrong";
                Ui.Find<Button>(form, "okButton").PerformClick();
                // A refused login leaves DialogResult at None, so the dialog stays open and shows
                // a message.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.NotEmpty(Ui.Find<Label>(form, "messageLabel").Text);

                Ui.Find<TextBox>(form, "passwordText").Text = "trial";
                Ui.Find<Button>(form, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // After a successful login, the current provider records the signed-in user.
                Assert.Equal("trial", Common.CurrentProvider.UserID);
            }
        }

        [Fact]
        public void MainFormOpensOnAConnectedDatabaseAndClosesCleanly()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", DateTime.Today);
            episode.Save();

            MainForm form = new MainForm();
            form.Show();
            // Lets queued load and layout messages run before the window is checked.
            Application.DoEvents();
            Assert.True(form.Visible);
            Assert.NotNull(form.NavigationItems.FindByName("Clients"));
            form.SelectEpisode(episode.EpisodeID);
            Assert.Equal("Lee", form.CurrentEpisode.LastName);
            // While the window has the episode selected, CurrentUser holds -1. Closing the window
            // is expected to clear it back to null.
            Assert.Equal(-1, Episode.GetByID(episode.EpisodeID).CurrentUser);

            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Null(Episode.GetByID(episode.EpisodeID).CurrentUser);
        }
    }
}
