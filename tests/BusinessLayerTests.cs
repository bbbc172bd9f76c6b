/*
 * Runs the business objects against a fresh copy of the trial template for every test. The field
 * initializer copies the file, and the constructor registers the Jet provider, sets the Trial
 * edition and connects; Dispose closes the connection and deletes the copy. The tests save an
 * episode with a session and read it back, check that validation stops a save, log in with the
 * seeded account, and check which files ConnectToFile accepts in Trial mode.
 */
using System;
using System.IO;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.DataProviders;
using Ixbetor.TheraScribe.BLL;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The business layer on a copy of the trial data file the build makes, connected in Trial mode
    /// through DatabaseConnect as the program connects.
    /// </summary>
    public class BusinessLayerTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the copy exists before it is
        /// connected. xUnit builds a new instance for each test, so no test sees another test's
        /// changes.
        /// </summary>
        private readonly string _file = CopyTemplate("TS5EmptyTrial.dat");

        public BusinessLayerTests()
        {
            Jet.JetProviderFactory.Register();
            // The application object is static and shared, so it is made once and kept for later
            // tests.
            if (DatabaseConnect.TS5Application == null) DatabaseConnect.TS5Application = new WindowsFormsApplicationBase();
            Common.EditionMode = EditionMode.Trial;
            string error;
            // If the connection fails, its error becomes the assertion message.
            Assert.True(DatabaseConnect.ConnectToFile(_file, out error), error);
        }

        public void Dispose()
        {
            DatabaseConnect.CloseConnection();
            File.Delete(_file);
        }

        private static string CopyTemplate(string name)
        {
            // GetTempFileName already creates an empty file, which is why the copy below must
            // overwrite it.
            string copy = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), copy, true);
            return copy;
        }

        [Fact]
        public void PatientEpisodeAndSessionAreSavedAndReadBack()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", new DateTime(2024, 3, 4));
            Session session = new Session();
            session.StartDateTime = new DateTime(2024, 3, 5, 9, 0, 0);
            session.EndDateTime = new DateTime(2024, 3, 5, 9, 50, 0);
            session.PsychotherapyNotes = "First visit.";
            episode.Sessions.Add(session);
            // One Save of the episode also stores the session added to its Sessions, as the single
            // session read back shows.
            episode.Save();

            Episode read = Episode.GetByID(episode.EpisodeID);
            Assert.Equal(episode.Patient.PatientID, read.Patient.PatientID);
            Assert.Equal(new[] { "Ann", "Lee" }, new[] { read.FirstName, read.LastName });
            Assert.Equal(episode.TreatmentStartDate, read.TreatmentStartDate);
            Session readSession = Assert.Single(read.Sessions);
            Assert.Equal(session.SessionID, readSession.SessionID);
            Assert.Equal(session.StartDateTime, readSession.StartDateTime);
            Assert.Equal(session.EndDateTime, readSession.EndDateTime);
            Assert.Equal("First visit.", readSession.PsychotherapyNotes);
        }

        [Fact]
        public void SaveRefusesAnEpisodeWithoutItsRequiredLastName()
        {
            Episode episode = TrialDatabase.NewEpisode("", new DateTime(2024, 3, 4));
            Assert.False(episode.IsValid);
            Assert.NotNull(episode.BrokenRules["LastName"]);
            Assert.Throws<ValidationException>(() => episode.Save());
            // A count of zero shows that the refused save wrote no Episode row.
            Assert.Equal(0, Common.CurrentDataProvider.ExecuteScalar("SELECT Count(*) FROM Episode", -1));
        }

        [Fact]
        public void LoginProviderAcceptsTheSeededTrialLoginOnly()
        {
            Assert.Equal("trial", Provider.LoginProvider("trial", "trial").UserID);
            Assert.Null(Provider.LoginProvider("trial", "wrong"));
        }

        [Fact]
        public void ConnectToFileTakesOnlyTheTrialFileInTrialMode()
        {
            Assert.IsType<AccessDataProvider>(Common.CurrentDataProvider);
            Assert.Equal(DatabaseUpdate.MinimumDBVersion, DatabaseConnect.DatabaseVersion);
            // The fixture's connection is closed first, so each later ConnectToFile starts
            // unconnected.
            DatabaseConnect.CloseConnection();

            string error, other = CopyTemplate("TS5Empty.dat");
            try
            {
                Assert.False(DatabaseConnect.ConnectToFile(other, out error));
                Assert.Equal("You cannot connect to a non-trial mode database while in Trial mode.", error);
            }
            finally
            {
                File.Delete(other);
            }
            Assert.False(DatabaseConnect.ConnectToFile(_file + ".missing", out error));
            Assert.Equal("Could not locate the specified database file.", error);
        }
    }
}
