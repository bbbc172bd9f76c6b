/*
 * Exercises the program's update check: a request to the registration service for the newest
 * version, the frequency rule that decides whether a check is due, and the main window's single
 * check when it opens. The constructor finds a free loopback port and stores the service URL in
 * the local settings before any server runs. StartService runs a server that answers with a given
 * newest version, and disposing it stops the server. A successful answer records today in
 * LastUpdateCheck, while an error answer or an unreachable service leaves it unset.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FENRERA.Configuration;
using Ixbetor.TheraScribe;
using Ixbetor.TheraScribe.Registration;
using Xunit;
using BLLCommon = Ixbetor.TheraScribe.BLL.Common;
using CheckFrequency = Ixbetor.TheraScribe.BLL.Common.CheckFrequency;

namespace Tests
{
    /// <summary>
    /// The update check through the registration service proxy, against the stand-in service on a
    /// free localhost port that the setting points at.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        private const string ProgramVersion = "5.3.14247.33392";
        private readonly TrialDatabase _database = new TrialDatabase();
        private readonly int _port;

        public UpdateCheckTests()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so the server can bind that port itself.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            _port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ConfigurationManager.LocalSettingsProfile.SetValue("General", "RegistrationServiceUrl", "http://localhost:" + _port + "/RegistrationService.asmx");
        }

        public void Dispose()
        {
            _database.Dispose();
        }

        private RegistrationService.Server StartService(string newest)
        {
            return new RegistrationService.Server(_port, Version.Parse(newest), null);
        }

        [Fact]
        public void NewerVersionComesBackWithItsPriorityAndUrlAndTheCheckIsRecorded()
        {
            using (StartService("5.4.0.0"))
            {
                NewVersionInfo newVersion = new UpdateCheck().CheckForNewVersion(ProgramVersion);
                // A newer version comes back with priority 2 and an update URL built from the
                // service address and the version.
                Assert.Equal(2, newVersion.Priority);
                Assert.Equal("http://localhost:" + _port + "/Update/5.4.0.0", newVersion.UpdateURL);
                Assert.Null(newVersion.ErrorMessage);
                Assert.Equal(DateTime.Today, BLLCommon.LastUpdateCheck.Value.Date);
            }
        }

        [Fact]
        public void SameVersionComesBackWithNone()
        {
            using (StartService(ProgramVersion))
            {
                NewVersionInfo newVersion = new UpdateCheck().CheckForNewVersion(ProgramVersion);
                // Priority 0 with no URL means nothing newer is offered.
                Assert.Equal(0, newVersion.Priority);
                Assert.Null(newVersion.UpdateURL);
                Assert.Null(newVersion.ErrorMessage);
            }
        }

        [Fact]
        public void AnAnswerWithAnErrorIsNotRecordedAsACheck()
        {
            using (StartService("5.4.0.0"))
            {
                // A malformed version string gets an answer carrying an error message rather than
                // an exception, and the check date stays unset.
                NewVersionInfo newVersion = new UpdateCheck().CheckForNewVersion("Version: 5.3");
                Assert.NotEmpty(newVersion.ErrorMessage);
                Assert.Null(BLLCommon.LastUpdateCheck);
            }
        }

        [Fact]
        public void StoppedServiceGivesNullWithoutThrowing()
        {
            // Disposing the server at once leaves nothing listening, so CheckForNewVersion returns
            // null instead of throwing.
            StartService("5.4.0.0").Dispose();
            Assert.Null(new UpdateCheck().CheckForNewVersion(ProgramVersion));
            Assert.Null(BLLCommon.LastUpdateCheck);
        }

        /// <summary>
        /// Worked cases: Weekly at 6 days ago is not due but at 7 it is, Monthly at 27 is not but
        /// at 32 it is, and with no recorded check Daily is due while Never is not.
        /// </summary>
        [Theory]
        [InlineData(CheckFrequency.Never, null, false)]
        [InlineData(CheckFrequency.Daily, null, true)]
        [InlineData(CheckFrequency.Daily, 0, false)]
        [InlineData(CheckFrequency.Daily, 1, true)]
        [InlineData(CheckFrequency.Weekly, 6, false)]
        [InlineData(CheckFrequency.Weekly, 7, true)]
        [InlineData(CheckFrequency.Monthly, 27, false)]
        [InlineData(CheckFrequency.Monthly, 32, true)]
        public void TimeToCheckFollowsTheFrequency(CheckFrequency frequency, int? daysAgo, bool expected)
        {
            BLLCommon.UpdateCheckFrequency = frequency;
            // Dates count back from today, so each case is a whole number of days.
            BLLCommon.LastUpdateCheck = daysAgo.HasValue ? DateTime.Today.AddDays(-daysAgo.Value) : (DateTime?)null;
            Assert.Equal(expected, new UpdateCheck().TimeToCheck());
        }

        [Fact]
        public void MainWindowChecksOnceWhenItOpensAndStoresTheDate()
        {
            BLLCommon.UpdateCheckFrequency = CheckFrequency.Daily;
            BLLCommon.LastUpdateCheck = DateTime.Today.AddDays(-1);
            // The server reports an old version as newest, so the check comes back with nothing
            // newer to offer.
            using (RegistrationService.Server service = StartService("1.0.0.0"))
            {
                MainForm form = new MainForm();
                form.Show();
                DateTime until = DateTime.Now.AddSeconds(30);
                // Pumps messages for up to 30 seconds, because the window's check runs after it
                // opens and the date changes only when that check finishes.
                while (BLLCommon.LastUpdateCheck.Value.Date != DateTime.Today && DateTime.Now < until)
                    Application.DoEvents();
                Assert.Equal(DateTime.Today, BLLCommon.LastUpdateCheck.Value.Date);
                // Exactly one request proves that opening the window checks only once.
                Assert.Equal(1, service.Requests);
                form.Close();
            }
        }
    }
}
