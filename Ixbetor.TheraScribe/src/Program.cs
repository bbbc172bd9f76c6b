/*
 * Starts the desktop application. Main turns away Guest accounts, registers the database provider
 * and builds TheraScribeApplication, whose constructor moves the log folder, moves the license
 * file and sets the edition from a mode= argument or from SetEditionMode. Main then passes that
 * object to the database, event and common classes, moves old config files to the roaming folder
 * and shows a splash screen. Except in the NewClinician edition, it then shows connection dialogs
 * until a database opens or the user cancels. Only after the database check and a successful login
 * does Run start the message loop, which creates MainForm through OnCreateMainForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FENRERA.Windows.Forms;
using FENRERA.Configuration;
using Ixbetor.TheraScribe.BLL;
using System.IO;
using System.Threading;
using FENRERA.Windows;
using Microsoft.VisualBasic.ApplicationServices;
using FENRERA.BLL;
using Ixbetor.TheraScribe.Dialogs;
using FENRERA.Licensing;
using Ixbetor.TheraScribe.Properties;
using System.Security.Principal;
using DatabaseConnect = Ixbetor.TheraScribe.BLL.DatabaseConnect;
using DataLogging = Microsoft.VisualBasic.Logging;

namespace Ixbetor.TheraScribe
{
    static class Program
    {
        /// <summary>
        /// Assigned once in Main, before any other startup step reads it, and also given to
        /// DatabaseConnect, EventCollection and Common so they share its Log.
        /// </summary>
        public static TheraScribeApplication theraScribeApp;

        /// <summary>
        /// Uses the Visual Basic application model, so the base class owns the message loop, the
        /// main form and shutdown, and raises UnhandledException.
        /// </summary>
        public class TheraScribeApplication : WindowsFormsApplicationBase
        {
            public TheraScribeApplication(string[] args)
            {
                // Replaces the last folder of the default log path with "Log". For example,
                // "C:\Data\App\5.3" becomes "C:\Data\App\Log". A path with no backslash is left as
                // it is.
                int slashLoc = Log.DefaultFileLogWriter.CustomLocation.LastIndexOf("\\");
                if (slashLoc != -1)
                {
                    Log.DefaultFileLogWriter.CustomLocation = Log.DefaultFileLogWriter.CustomLocation.Substring(0, slashLoc) + "\\Log";
                }
                // A new log file is started each day, and each trace line carries a date and time.
                Log.DefaultFileLogWriter.LogFileCreationSchedule = DataLogging.LogFileCreationScheduleOption.Daily;
                Log.DefaultFileLogWriter.TraceOutputOptions = System.Diagnostics.TraceOptions.DateTime;
                Common.LogMessage(Log, "Starting up: " + Ixbetor.TheraScribe.Common.ProgramVersion());

                // The handler is attached before any later constructor step can throw, so errors
                // from these steps reach the error dialog.
                UnhandledException += new Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventHandler(App_UnhandledException);

                Common.LogMessage(Log, "TS App 1");

                //need to move the License file from ProgramData to CommonData
                string oldPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Therascribe5.lic";
                Common.LogMessage(Log, "TS App 2");
                // The file moves only when the new location is empty and the old file exists, so
                // an existing license is never overwritten. The directory is created first because
                // File.Move needs the target folder to exist.
                if (!File.Exists(BLL.Common.LicensePath) && File.Exists(oldPath))
                {
                    Common.LogMessage(Log, "TS App 3");
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(BLL.Common.LicensePath));
                        File.Move(oldPath, BLL.Common.LicensePath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Relocating your license file as failed.  You will have to reactivate TheraScribe now.\r\n\r\n" + ex.Message, Application.ProductName);
                    }
                }

                Common.LogMessage(Log, "TS App 4");

                // The check ignores case, so "MODE=e" matches. After "mode=", Split always gives
                // at least two parts. "MODE=e" gives "E" (Enterprise), while "mode=" or "mode=x=y"
                // gives "" or "X", which fall through to Trial.
                if (args.Length > 0 && args[0].ToLower().StartsWith("mode="))
                {
                    // License parameters are set only when the edition comes from the command
                    // line. Otherwise SetEditionMode works out the edition.
                    EncryptedLicenseProvider.SetParameters("<LicenseParameters><RSAKeyValue><Modulus>2+R/ufX6LmsnOLLhM9FXkcPCCqV22Yg877UZoNYaWgbnaFWK5SVfqpIhdorL2sZK4pX5+IXBycH2MizYwfPoHLUSexpY1M7/CA9yTtdYonPIWfh49G9jjl39/vpKQaQs/dRtqsG5cebXJ12DsckLeviQiRDtmk95NuRvF2R1jYc=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>qHvDL4e8cR8kFjUnvlluJWcl8CCuUpefVhyPQv2229rrYnnCgGCNYunVH7+ULEsfzXa/vjrdtsZaKDSqOVobTbg2GI2bA804QpL32SvABVC3vj6ypKpwDBF9EqLqFC3rMmeiDu4b+f2pKVyU3On+8CdZEew4f21uhdR4UvqrQn4=</DesignSignature><RuntimeSignature>w7+/QDSAjiYfse4R7QASJfUi2Zecdx4qmnylqTcmBrnbdngoUeUj2M6HyVsiUYkzUlppK0XzUHDvqs99lo1gzs3gZmsCyFLPunHpCqW+opuyRz2x8kz+LeawQloNf8wTJkAGch+D/vs98BgyrVLIPlJtgGxYRqW8Syb0q9YhY8s=</RuntimeSignature></LicenseParameters>");

                    var edition = args[0].Split('=')[1].ToUpper();
                    if (edition == "E")
                    {
                        Ixbetor.TheraScribe.BLL.Common.EditionMode = EditionMode.Enterprise;
                    }
                    else if (edition == "S")
                    {
                        Ixbetor.TheraScribe.BLL.Common.EditionMode = EditionMode.SoloPractice;
                    }
                    else if (edition == "N")
                    {
                        Ixbetor.TheraScribe.BLL.Common.EditionMode = EditionMode.NewClinician;
                    }
                    else
                    {
                        Ixbetor.TheraScribe.BLL.Common.EditionMode = EditionMode.Trial;
                    }
                }
                else
                {
                    Ixbetor.TheraScribe.BLL.Common.SetEditionMode();
                }

                Common.LogMessage(Log, "Got Edition: " + Ixbetor.TheraScribe.BLL.Common.EditionDescription);

                // Setting this to false lets several copies of the application run at the same
                // time.
                this.IsSingleInstance = false;

                Common.LogMessage(Log, "TS App 6");
                Application.EnableVisualStyles();
                Common.LogMessage(Log, "TS App 7");
                this.EnableVisualStyles = true;
                Common.LogMessage(Log, "TS App 8");

                Common.LogMessage(Log, "TS App 10");

                // The process ends when the main form closes, even if other forms are still open.
                this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;


                Common.LogMessage(Log, "TS App 11");
                // Get the resource manager
                Ixbetor.Common.Common.AppResourceManager = Resources.ResourceManager;

                Common.LogMessage(Log, "TS App 12");
            }

            // Handler for the application OnCreateMainForm event
            protected override void OnCreateMainForm()
            {
                // The base class calls this from Run, so MainForm is built only after the database
                // and login steps in Main have passed.
                this.MainForm = new MainForm();
            }

            private void App_UnhandledException(object sender, Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
            {
                // If DatabaseVersion is null, the text ends with an empty "Database Version: "
                // part.
                string versions = "Version: " + Application.ProductVersion + "  Build: " + Common.BuildNumber + "  Database Version: ";
                if (DatabaseConnect.DatabaseVersion != null)
                {
                    versions += DatabaseConnect.DatabaseVersion.ToString();
                }

                Common.LogError(e.Exception);

                ErrorDisplay ed = new ErrorDisplay();
                ed.DisplayException(e.Exception, versions);

                DialogResult dr = ed.ShowDialog();

                // The base class ends the application after an unhandled exception unless
                // ExitApplication is cleared. Choosing OK keeps it running, and any other result
                // exits.
                if (dr == DialogResult.OK)
                {
                    e.ExitApplication = false;
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                // Guest accounts are rejected before any file, log or database work begins.
                bool isInGuestRole = principal.IsInRole("Guest");

                if (isInGuestRole)
                {
                    MessageBox.Show("TheraScribe does not support running in Guest mode.  Please login as a user with higher priveledges", Application.ProductName);
                    return;
                }
                // The Jet stand-in answers for System.Data.OleDb before the first connection.
                Jet.JetProviderFactory.Register();
                // The constructor reads args for the edition, so the edition is known before the
                // connection steps below check it.
                theraScribeApp = new TheraScribeApplication(args);
                Ixbetor.TheraScribe.BLL.DatabaseConnect.TS5Application = theraScribeApp;

                Common.LogMessage(theraScribeApp.Log, "Starting Point 0");

                EventCollection.TS5Application = theraScribeApp;
                Common.TS5Application = theraScribeApp;
                // The config app name and the static application references are set before any
                // settings profile is read.
                FENRERA.Configuration.ConfigurationManager.AppName = "TheraScribe 5";

                Common.LogMessage(theraScribeApp.Log, "Startup Point 1");

                //move the old config files from the local application data folder to the roaming one for folks who ran a previous version of TS5
                string cDataOld = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.CompanyName + "\\" + "TheraScribe 5" + "\\";
                string aDataNew = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.CompanyName + "\\" + "TheraScribe 5" + "\\";

                Common.LogMessage(theraScribeApp.Log, "Startup Point 2");

                string oldName;
                string newName;
                try
                {
                    // Each file is copied only if it is missing at the new location and present at
                    // the old one. Any IO error is ignored, and startup goes on with whatever
                    // files are there.
                    Directory.CreateDirectory(aDataNew);
                    oldName = cDataOld + "TheraScribe 5.xml";
                    newName = aDataNew + "TheraScribe 5.xml";
                    if (!File.Exists(newName) && File.Exists(oldName))
                    {
                        Common.LogMessage(theraScribeApp.Log, "Startup Point 2.5");
                        File.Move(oldName, newName);
                    }
                    
                    oldName = cDataOld + "CustomSpellCheck.txt";
                    newName = aDataNew + "CustomSpellCheck.txt";
                    if (!File.Exists(newName) && File.Exists(oldName))
                    {
                        File.Move(oldName, newName);
                    }
                }
                catch {}

                Common.LogMessage(theraScribeApp.Log, "Startup Point 3");
                
                //until we stop using the FENRERA config library - default to roaming for later on so it finds any config files that already exist in the local location;
                FENRERA.Configuration.ConfigurationManager.UseRoamingFolder = true;

                Common.LogMessage(theraScribeApp.Log, "Startup Point 4");

                SplashForm.Show(Ixbetor.TheraScribe.Common.SplashImage);
                // This blocks the UI thread for two seconds while the splash screen is showing.
                Thread.Sleep(2000);

                Common.LogMessage(theraScribeApp.Log, "Startup Point 5");
                bool connectSuccessful;
                DatabasePrompt dbp;

                // The NewClinician edition skips every database step and goes straight to login.
                if (BLL.Common.EditionMode != EditionMode.NewClinician)
                {
                    connectSuccessful = Ixbetor.TheraScribe.Common.TryConnecting(false);

                    Common.LogMessage(theraScribeApp.Log, "Startup Point 6");

                    // The Enterprise edition's database is on SQL Server: its connection dialog is the prompt.
                    if (!connectSuccessful && BLL.Common.EditionMode == EditionMode.Enterprise)
                    {
                        using (DatabaseConnectionSQLServer connection = new DatabaseConnectionSQLServer()) connection.ShowDialog();
                        // If the SQL Server dialog does not connect, Main returns and the
                        // application never runs. On success, the file prompt loop below is
                        // skipped.
                        if (!BLL.DatabaseConnect.ConnectedSuccessfully) return;
                        connectSuccessful = true;
                    }

                    // A new prompt is built on each pass. Cancelling returns from Main. Otherwise,
                    // if the dialog itself did not connect, its chosen file is tried.
                    while (!connectSuccessful)
                    {
                        dbp = new DatabasePrompt();
                        dbp.ShowInTaskbar = true;

                        Common.LogMessage(theraScribeApp.Log, "Startup Point 7");
                        if (dbp.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        Common.LogMessage(theraScribeApp.Log, "Startup Point 8");

                        connectSuccessful = BLL.DatabaseConnect.ConnectedSuccessfully;

                        Common.LogMessage(theraScribeApp.Log, "Startup Point 9");
                        if (!connectSuccessful)
                        {
                            connectSuccessful = Ixbetor.TheraScribe.Common.TryConnecting(dbp.DatabaseFile);

                            Common.LogMessage(theraScribeApp.Log, "Startup Point 10");
                        }
                        if (connectSuccessful)
                        {
                            Common.LogMessage(theraScribeApp.Log, "Startup Point 11");
                            // The file location is saved only after a successful connection. A new
                            // database also offers a backup setup.
                            ConfigurationManager.LocalSettingsProfile.SetValue("Database", "MDBLocation", dbp.DatabaseFile);

                            if (dbp.IsNew)
                            {
                                Ixbetor.TheraScribe.Common.PromptToSetupDatabaseBackup();
                            }
                        }
                    }
                    // An older database is updated before the login; one whose update fails is not opened.
                    if (!MainForm.CheckDatabaseAtStart()) return;
                }

                Common.LogMessage(theraScribeApp.Log, "Startup Point 12");

                LoginForm lf = new LoginForm();

                Common.LogMessage(theraScribeApp.Log, "Startup Point 13");

                // Run is reached only when login returns OK. Any other result ends Main without
                // creating the main form.
                if (lf.ShowDialog() == DialogResult.OK)
                {
                    Common.LogMessage(theraScribeApp.Log, "Startup Point 14");
                    theraScribeApp.Run(args);
                }
            }
            catch (ObjectDisposedException oex)
            {

                // Only ObjectDisposedException is caught here. The message is logged, and Main
                // then returns.
                Common.LogMessage(theraScribeApp.Log, "Startup Point 14: " + oex.Message);
            }
        }
    }
}
