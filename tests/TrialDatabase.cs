using System;
using System.IO;
using FENRERA.Configuration;
using Ixbetor.TheraScribe.BLL;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A fresh copy of the Trial template, connected in Trial mode as the program's start connects,
    /// with settings of its own; disposing closes the connection and removes both.
    /// </summary>
    public class TrialDatabase : IDisposable
    {
        private readonly string _savedAppName = ConfigurationManager.AppName;
        public readonly string File = Path.GetTempFileName();

        public TrialDatabase()
        {
            ConfigurationManager.AppName = "Tests " + Guid.NewGuid().ToString("N");
            System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TS5EmptyTrial.dat"), File, true);
            Jet.JetProviderFactory.Register();
            if (DatabaseConnect.TS5Application == null) DatabaseConnect.TS5Application = new WindowsFormsApplicationBase();
            Common.EditionMode = EditionMode.Trial;
            Common.CurrentProvider = null;
            DatabaseConnect.CloseConnection();
            string results;
            Assert.True(DatabaseConnect.ConnectToFile(File, DatabaseConnect.MDBPassword, out results), results);
            Assert.Null(results);
        }

        /// <summary>An episode of a new client, Ann with the last name given, not yet saved.</summary>
        public static Episode NewEpisode(string lastName, DateTime treatmentStart)
        {
            Episode episode = Episode.CreateNew();
            episode.Patient = Patient.CreateNew();
            episode.FirstName = "Ann";
            episode.LastName = lastName;
            episode.TreatmentStartDate = treatmentStart;
            return episode;
        }

        /// <summary>A shown main window with the saved episode open, as a pick in the client list opens it.</summary>
        public static Ixbetor.TheraScribe.MainForm OpenInMainForm(Episode episode)
        {
            Ixbetor.TheraScribe.MainForm form = new Ixbetor.TheraScribe.MainForm();
            form.Show();
            form.SelectEpisode(episode.EpisodeID);
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        public void Dispose()
        {
            DatabaseConnect.CloseConnection();
            System.IO.File.Delete(File);
            string folder = Path.GetDirectoryName(ConfigurationManager.LocalSettingsProfile.FileName);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            ConfigurationManager.AppName = _savedAppName;
        }
    }
}
