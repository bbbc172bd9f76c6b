/*
 * Runs the two-way client sync between the practice database and a partner program's XML store,
 * checking both what the analysis reports and what each side holds after updating. Each test gets
 * a fresh trial database and its own temporary copy of the partner's sample file, reached through
 * an environment variable set in the constructor and cleared in Dispose. Analyze builds a
 * SyncProcess and loads it from the current data provider, so any edit to the partner file must be
 * saved before it is called. PartnerPatient rereads the file on every call, so it sees what
 * UpdateData wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.BLL.TheraSync;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The sync with the partner practice program (its stand-in, with a store of its own made from its
    /// sample: provider Dana Reyes, clients Ann Lee and Mark Owens with a session each) on a copy of the
    /// Trial template holding the clients Ann Lee and Ben Cole.
    /// </summary>
    public class SyncTests : IDisposable
    {
        private readonly TrialDatabase _db = new TrialDatabase();
        /// <summary>
        /// A new temporary file for each test instance; the constructor overwrites it with the
        /// sample, so tests never share partner data.
        /// </summary>
        private readonly string _partnerFile = Path.GetTempFileName();
        /// <summary>
        /// Both episodes exist before any sync runs: one is expected to link to an existing partner
        /// client, the other to be inserted on the partner side.
        /// </summary>
        private readonly Episode _lee = TrialDatabase.NewEpisode("Lee", new DateTime(2026, 10, 1));
        private readonly Episode _cole = TrialDatabase.NewEpisode("Cole", new DateTime(2026, 10, 1));

        public SyncTests()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TherapistHelperSample.xml"), _partnerFile, true);
            // Points the partner side at this test's copy; it must be set before any Analyze call,
            // and Dispose clears it.
            Environment.SetEnvironmentVariable("THERAPIST_HELPER_DATA", _partnerFile);
            // Setting gender locally gives the first sync a value to push, and gives the mismatch
            // test a local value that differs from the partner's.
            _lee.Gender = "F";
            _lee.Save();
            _cole.FirstName = "Ben";
            _cole.Save();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("THERAPIST_HELPER_DATA", null);
            File.Delete(_partnerFile);
            _db.Dispose();
        }

        private static SyncProcess Analyze()
        {
            SyncProcess sync = new SyncProcess();
            sync.LoadAndAnalyze(Common.CurrentDataProvider);
            return sync;
        }

        private XElement PartnerPatient(string lastName)
        {
            // Loads the file fresh each time and returns null when no client has that last name;
            // SingleOrDefault throws if two do.
            return XDocument.Load(_partnerFile).Root.Elements("Patient").SingleOrDefault(p => (string)p.Attribute("LastName") == lastName);
        }

        [Fact]
        public void FirstSyncLinksTheMatchAndAddsEachWay()
        {
            SyncProcess sync = Analyze();
            string patients = sync.PatientSummary();
            Assert.Contains("Inserting 1 new Patient into TheraScribe", patients);
            Assert.Contains("Inserting 1 new Patient into Therapist Helper", patients);
            // Assert.Same demands the linked episode's external item be the very object held in
            // the external collection, not an equal copy.
            Assert.Same(sync.Episodes.FindBy("EpisodeID", _lee.EpisodeID).SyncLink.ExternalItem,
                sync.Episodes.ExternalObjects.FindByExternalID("2"));
            Assert.Contains("Inserting 2 new Sessions into TheraScribe", sync.SessionSummary());

            // UpdateData writes both ways: the new partner client and sessions come into the local
            // database, and the new local client and local values go into the partner file.
            sync.UpdateData();

            Episode owens = Episode.GetByIDNumber("TH-1002");
            Assert.Equal("Owens", owens.LastName);
            Assert.Equal(new DateTime(2026, 11, 5, 14, 0, 0), Assert.Single(owens.Sessions).StartDateTime);
            Assert.Single(Episode.GetByID(_lee.EpisodeID).Sessions);
            // The inserted partner record carries back the local episode ID, which lets a later
            // sync find the pair already linked.
            Assert.Equal(_cole.EpisodeID, (int)PartnerPatient("Cole").Attribute("TherascribeID"));
            Assert.Equal("F", (string)PartnerPatient("Lee").Attribute("Gender"));
        }

        [Fact]
        public void SecondSyncFindsEverythingLinked()
        {
            Analyze().UpdateData();

            SyncProcess second = Analyze();
            // All three summaries empty means nothing is left to insert or change on either side.
            Assert.Equal("", second.ProviderSummary() + second.PatientSummary() + second.SessionSummary());
            // Three links: the two local episodes plus the client brought in from the partner.
            Assert.Equal(3, second.Episodes.GetSyncLinks().Count);
        }

        [Fact]
        public void MismatchIsResolvedAsTheSettingSays()
        {
            // The setting names which side gets updated on a mismatch; naming the local side makes
            // the partner's value overwrite the local one.
            new FENRERA.Configuration.Setting("Setting").SetValue("TheraSync", "PatientMismatchAction", (int)UpdateLocation.Therascribe);
            XElement partner = PartnerPatient("Lee");
            partner.Element("Session").Remove(); // else the new session marks the client changed
            partner.Document.Save(_partnerFile);

            SyncProcess sync = Analyze();
            PropertyMismatch gender = sync.Episodes.FindBy("EpisodeID", _lee.EpisodeID).SyncLink.PropertyMismatches.Single(m => m.FieldName == "Gender");
            // The mismatch holds each side's raw value: the local F and the partner's Female.
            Assert.Equal(new[] { "F", "Female" }, new[] { gender.TheraScribeValue, gender.ExternalValue });
            Assert.Contains("Changing data for 1 Patient in TheraScribe", sync.PatientSummary());
            sync.UpdateData();

            Assert.Equal("Female", Episode.GetByID(_lee.EpisodeID).Gender);
            Assert.Equal("Female", (string)PartnerPatient("Lee").Attribute("Gender"));
        }

        [Fact]
        public void BadPartnerBirthdayGivesTheCodesMessage()
        {
            XElement lee = PartnerPatient("Lee");
            // A birthday this early fails during analysis, before anything is written, and the
            // message names the client whose record must be corrected.
            lee.SetAttributeValue("BirthDay", "1700-01-01");
            lee.Document.Save(_partnerFile);

            Assert.Contains("is an invalid birthday.  Please correct it in Therapist Helper for patient Ann Lee",
                Assert.Throws<ApplicationException>(() => Analyze()).Message);
        }
    }
}
