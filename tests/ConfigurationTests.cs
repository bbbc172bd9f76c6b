/*
 * Checks the XML settings profile and the database-backed Setting store. The profile tests give
 * ConfigurationManager a unique application name so that the profile file lands in a folder of its
 * own. Dispose deletes that folder, and its parent when it is left empty, and then puts back the
 * name and roaming flag captured when the instance was built. The Setting test builds a throwaway
 * Jet database holding only a Setting table and makes it the current provider for that test.
 */
using System;
using System.IO;
using FENRERA.Configuration;
using FENRERA.Data.DataProviders;
using Xunit;

namespace Tests
{
    public class ConfigurationTests : IDisposable
    {
        private readonly string _savedAppName = ConfigurationManager.AppName;
        private readonly bool _savedRoaming = ConfigurationManager.UseRoamingFolder;
        private readonly string _appName = "ConfigurationTests " + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            // The path is taken while the test's own AppName is still set; restoring the name
            // first would point it at the real application's folder.
            string folder = Path.GetDirectoryName(ConfigurationManager.LocalSettingsProfile.FileName);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            string company = Path.GetDirectoryName(folder);
            if (Directory.Exists(company) && Directory.GetFileSystemEntries(company).Length == 0) Directory.Delete(company);
            ConfigurationManager.AppName = _savedAppName;
            ConfigurationManager.UseRoamingFolder = _savedRoaming;
        }

        [Fact]
        public void ProfileValuesAreInItsFileWhenLoadedAgain()
        {
            ConfigurationManager.AppName = _appName;
            ConfigurationManager.UseRoamingFolder = true;
            Profile profile = ConfigurationManager.LocalSettingsProfile;
            // With roaming on, the file sits under the roaming application data folder, in a
            // folder named after the application.
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), profile.FileName);
            Assert.EndsWith(Path.Combine(_appName, _appName + ".xml"), profile.FileName);
            Assert.False(File.Exists(profile.FileName));

            profile.SetValue("Database", "MDBLocation", @"C:\Data\Clinic.mdb");
            profile.SetValue("MainForm", "Height", 750);
            profile.SetValue("Backup", "Enabled", true);
            profile.SetValue("General", "SelectionTreeFontSize", 9.5f);
            Assert.True(File.Exists(profile.FileName));

            // A new Profile on the same file reads from disk, so the values checked are the saved
            // ones, each coming back in the type of its default.
            Profile loaded = new Profile(profile.FileName);
            Assert.Equal(@"C:\Data\Clinic.mdb", loaded.GetValue("Database", "MDBLocation", ""));
            Assert.Equal(750, loaded.GetValue("MainForm", "Height", 0));
            Assert.True(loaded.GetValue("Backup", "Enabled", false));
            Assert.Equal(9.5f, loaded.GetValue("General", "SelectionTreeFontSize", 8f));

            // Setting null removes the entry, so a fresh load falls back to the default 0.
            loaded.SetValue("MainForm", "Height", null);
            Assert.Equal(0, new Profile(profile.FileName).GetValue("MainForm", "Height", 0));
        }

        [Fact]
        public void MissingOrUnreadableEntriesGiveTypedDefaults()
        {
            ConfigurationManager.AppName = _appName;
            Profile profile = ConfigurationManager.LocalSettingsProfile;
            Assert.Equal("Daily", profile.GetValue("General", "UpdateFrequency", "Daily"));
            Assert.Null(profile.GetValue("Calendar", "SelectedProviders", (string)null));
            Assert.Equal(30, profile.GetValue("Calendar", "TimeScale", 30));
            Assert.False(profile.GetValue("Backup", "Enabled", false));
            Assert.Equal(8f, profile.GetValue("General", "SelectionTreeFontSize", 8f));

            profile.SetValue("Calendar", "TimeScale", "thirty");
            // The default's type decides the conversion. An entry stored as text that is not a
            // number reads as the default 30 when asked for an int, but as the text itself when
            // asked for a string.
            Assert.Equal(30, profile.GetValue("Calendar", "TimeScale", 30));
            Assert.Equal("thirty", profile.GetValue("Calendar", "TimeScale", ""));
        }

        [Fact]
        public void SettingRoundTripsThroughTheDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "setting-" + Guid.NewGuid().ToString("N") + ".mdb");
            string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
            DataProvider saved = DataProvider.CurrentDataProvider;
            Jet.JetProviderFactory.Register();
            Jet.JetProviderFactory.CreateDatabase(connection);
            AccessDataProvider provider = new AccessDataProvider(connection);
            try
            {
                // Only the Setting table is needed, with the columns the Setting class works on.
                provider.ExecuteCommand("CREATE TABLE Setting ([Section] varchar(255), [Entry] varchar(255), [Value] text, ImageValue image)");
                DataProvider.CurrentDataProvider = provider;
                Setting setting = new Setting("Setting");
                Assert.True(setting.GetValue("HIPAA", "Prompt Disclosure Request", true));
                Assert.Null(setting.GetValue("Default", "Psychiatrist", (string)null));

                setting.SetValue("HIPAA", "Note Locking Option", 2);
                setting.SetValue("HIPAA", "Prompt Disclosure Request", false);
                // Setting the same section and entry again overwrites the row. The count below is
                // 3, one per distinct entry, not 4.
                setting.SetValue("HIPAA", "Prompt Disclosure Request", true);
                setting.SetValue("TheraSync", "SyncLastSucceded", new DateTime(2024, 3, 5));
                // A new Setting object reads 2, so the value was written to the table rather than
                // only kept in the first object.
                Assert.Equal(2, new Setting("Setting").GetValue<int>("HIPAA", "Note Locking Option", 1));
                Assert.True(setting.GetValue("HIPAA", "Prompt Disclosure Request", false));
                Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(setting.GetValue("TheraSync", "SyncLastSucceded", "")));
                Assert.Equal(3, provider.ExecuteScalar("SELECT Count(*) FROM Setting"));
            }
            finally
            {
                // The saved provider goes back before the file is removed, so later tests do not
                // use this database.
                DataProvider.CurrentDataProvider = saved;
                provider.ConnectionString = "";
                File.Delete(file);
            }
        }
    }
}
