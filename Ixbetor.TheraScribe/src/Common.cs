/*
 * Holds the application-level helpers that forms call: trial-mode gating, error and message
 * logging to the application log, version text, the splash bitmap, a privacy-disclosure prompt
 * before output, database connection with password prompting, and a backup prompt. Errors pass
 * through LogError, which calls ProgramVersion, so each logged entry carries the program, build
 * and database versions. Connecting has two stages. The bool overload chooses between the
 * file-based database, whose path comes from local settings, and SQL Server. For a file, it passes
 * the path to the string overload, which closes any open connection before connecting.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;
using FENRERA.Configuration;
using FENRERA.Data.BusinessObjects;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using DataSet = System.Data.DataSet;
using Ixbetor.Common.Dialogs;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;

namespace Ixbetor.TheraScribe {
    /// <summary>
    /// Static method for common functions used in building the speceis of this application
    /// </summary>
    ///
    internal class Common {
        #region Trial Mode Support

        /// <summary>
        /// Returns true after telling the user when the edition is Trial, so a caller aborts the
        /// feature on true and carries on when it gets false. Only EditionMode.Trial is blocked
        /// here, so TrialForBehavioralTherapy passes with no message.
        /// </summary>
        public static bool TrialModeCheck() {
            if (BLL.Common.EditionMode == EditionMode.Trial) {

                MessageBox.Show("This feature is disabled in Trial mode.", Application.ProductName);

                return true;
            }

            return false;
        }
        #endregion

        #region Error logging
        /// <summary>
        /// Logging comes first, so the entry is written and flushed before the modal error dialog
        /// blocks the caller.
        /// </summary>
        public static void LogAndDisplayError(Exception e, string message) {
            LogError(e);

            ErrorDisplay dlg = new ErrorDisplay();
            dlg.DisplaySoftException(e, message);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Builds one entry from the version line, the exception message and only the first inner
        /// exception's message, then the stack trace. Deeper inner exceptions are not included. The
        /// flush pushes the entry to the log file at once.
        /// </summary>
        public static void LogError(Exception e) {
            string version = ProgramVersion();
            string message = e.Message;
            if (e.InnerException != null) {
                message = message + "\r\nInner Exception: " + e.InnerException.Message;
            }

            // The leading blank lines separate entries in the shared log, so one failure yields
            // two blank lines, "Version: ...", the message and then the trace.
            Program.theraScribeApp.Log.WriteEntry("\r\n\r\n" + version + "\r\n" + message + "\r\n" + e.StackTrace + "\r\n");

            Program.theraScribeApp.Log.DefaultFileLogWriter.Flush();
          }

        // Program's start-up log calls and application hand-over, passed on to the business layer.
        public static void LogMessage(Microsoft.VisualBasic.Logging.Log log, string message) { BLL.Common.LogMessage(log, message); }
        /// <summary>
        /// Write-only: the application object goes straight to the business layer and nothing is
        /// kept in this class.
        /// </summary>
        public static Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase TS5Application { set { BLL.Common.TS5Application = value; } }

        /// <summary>
        /// Writes the message as given, with no version header, and flushes so it reaches the file
        /// straight away.
        /// </summary>
        public static void LogMessage(string message) {
            Program.theraScribeApp.Log.WriteEntry(message);

            Program.theraScribeApp.Log.DefaultFileLogWriter.Flush();
        }


        #endregion

        #region Version Info

        /// <summary>
        /// Takes the third and fourth parts of the executing assembly's version, so 5.0.1234.7
        /// gives "1234.7".
        /// </summary>
        public static string BuildNumber {
            get {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                int build = version.Build;
                string revision = version.Revision.ToString();
                return build.ToString() + "." + revision;
            }
        }

        /// <summary>
        /// Failures are logged rather than thrown. ret starts as the error text and is only
        /// replaced once the whole product and build part has been built, so a failure in
        /// BuildNumber leaves "Error getting version". A failure while reading the database version
        /// leaves text ending in "Database Version: ".
        /// </summary>
        public static string ProgramVersion() {
            //Stash the version number so we can log it later if users call
            string ret = "Error getting version";

            try {
                ret = "Version: " + Application.ProductVersion + "  Build: " + BuildNumber + "  Database Version: ";
                // When the database version is null the label stays empty, e.g. "Version: 5.0
                // Build: 1234.7  Database Version: ".
                if (DatabaseConnect.DatabaseVersion != null) {
                    ret += DatabaseConnect.DatabaseVersion.ToString();
                }
            }
            catch (Exception e) {
                LogMessage(e.Message + "\r\n" + e.StackTrace);
            }

            return ret;
        }
        #endregion

        #region Database Access

        /// <summary>
        /// Both trial editions use a different background resource from the other editions. The
        /// edition name, version and build, credits and activation code are then drawn onto the
        /// returned bitmap.
        /// </summary>
        public static Bitmap SplashImage {
            get {
                Bitmap ret;

                if (BLL.Common.EditionMode == EditionMode.TrialForBehavioralTherapy ||
                    BLL.Common.EditionMode == EditionMode.Trial) {
                    ret = Properties.Resources.SplashScreenWithout5;
                }
                else {
                    ret = Properties.Resources.SplashScreen;
                }

                // The text positions are fixed pixel offsets: 65,125 for the edition, 40,180 for
                // version and credits, and 40,370 for the code. They therefore depend on the
                // layout of the background image.
                Graphics graphics = Graphics.FromImage(ret);

                graphics.DrawString(BLL.Common.EditionDescription, new Font("Verdana", 16, FontStyle.Bold), Brushes.Black, 65, 125);

                graphics.DrawString("version " + Application.ProductVersion + "\n\nbuild " + Common.BuildNumber + "\n\n\n\nCopyright 2014\nJohn Example, Ph.D.\nand Sample Software Co.\n\nAll rights reserved.", new Font("Verdana", 12, FontStyle.Regular), Brushes.Black, 40, 180);

                // A null or empty activation code is shown as "Trial Mode", even in a non-trial
                // edition.
                string activationCode = BLL.Common.ActivationCode;
                if (string.IsNullOrEmpty(activationCode)) {
                    activationCode = "Trial Mode";
                }

                graphics.DrawString(activationCode, new Font("Verdana", 10.5F, FontStyle.Regular), Brushes.Black, 40, 370);

                return ret;
            }
        }

        /// <summary>
        /// Returns whether the caller may go on with the print or disclosure. With the "Prompt
        /// Disclosure Request" setting off it returns true at once. Otherwise Yes records a
        /// disclosure, No proceeds without one, and Cancel stops. showingProgressNotes only changes
        /// the opening wording, and whatDisclosed is copied into the new record.
        /// </summary>
        public static bool ConfirmInfoRelease(bool showingProgressNotes, string whatDisclosed) {
            //Ask user for permission
            Setting setting = new Setting("Setting");
            if (setting.GetValue("HIPAA", "Prompt Disclosure Request", true)) {
                string msg = "";
                if (showingProgressNotes) {
                    msg = "Printing of Psychotherapy Notes, or any disclosure of this patient's PHI\r\n" +
                        "to someone for a purposes OTHER THAN the one of the following requires\r\n" +
                        "a record of the request and signed authorization:";
                }
                else {
                    msg = "Any disclosure of this patient's PHI to someone for a purposes OTHER THAN \r\n" +
                        "the one of the following requires a record of the request and signed\r\n" +
                        "authorization:";
                }

                msg += "\r\n" +
                    "\r\n- Treatment, payment, or health care operations" +
                    "\r\n- Documenting domestic or child abuse" +
                    "\r\n- Subpoena or lawful request" +
                    "\r\n- Court ordered evaluation" +
                    "\r\n- Serious threat to safety of patient or others" +
                    "\r\n- Worker's compensation law compliance" +
                    "\r\n\r\nDo you wish to enter this information before continuing?";

                // Yes falls through to recording. Closing the box without choosing counts as
                // Cancel, because the box has a Cancel button.
                DialogResult result = MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.No) {
                    //Continue to print without recording information
                    return true;
                }

                if (result == DialogResult.Cancel) {
                    //Don't print
                    return false;
                }

                //Record information about the disclosure request
                DisclosureAuthorizationEdit dlg = new DisclosureAuthorizationEdit();
                // The new disclosure joins the current episode before the edit dialog opens, so it
                // is part of the episode while it is being edited. If the dialog is not confirmed
                // it is removed again, leaving the episode's list as it was.
                EpisodeDisclosure disclosure = EpisodeDisclosure.CreateNew();
                disclosure.WhatDisclosed = whatDisclosed;

                ((MainForm)MainForm.Instance).CurrentEpisode.Disclosures.Add(disclosure);

                dlg.EpisodeDisclosure = disclosure;

                // Only OK keeps the record; any other result removes it and stops the output.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    //Don't print
                    ((MainForm)MainForm.Instance).CurrentEpisode.Disclosures.Remove(disclosure);
                    
                    return false;
                }

                //Must save episode here, because print doesn't save episode never sees 
                //the unsaved disclosure and throws an exception
                ((MainForm)MainForm.Instance).CurrentEpisode.Save();
            }

            return true;
        }

        /// <summary>
        /// Connects using stored settings. For any edition other than SQL Server, it reads the
        /// database file path from local settings and hands it to the string overload. For SQL
        /// Server it calls DatabaseConnect.Connect and shows the reason if that fails. Exceptions
        /// are logged and reported as false.
        /// </summary>
        public static bool TryConnecting(bool messageIfDBNotSet) {
            try {
                string mdbLocation;

                if (BLL.Common.EditionMode != EditionMode.SQLServer) {

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - getting MDB location");

                    mdbLocation = null;
                    try
                    {
                        // A failure reading the setting is logged and rethrown. The outer catch
                        // then logs it again and returns false, so the caller only sees false.
                        mdbLocation = ConfigurationManager.LocalSettingsProfile.GetValue("Database", "MDBLocation", "");
                    }
                    catch (Exception e)
                    {
                        Common.LogError(e);
                        throw;
                    }

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - got: " + mdbLocation);

                    // With no path stored, messageIfDBNotSet decides what happens. False returns
                    // quietly. True goes on and tries the empty path, so a failure is reported
                    // through the string overload's message box instead of silently.
                    if (String.IsNullOrEmpty(mdbLocation) && !messageIfDBNotSet) {

                        BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - db not found");

                        return false;
                    }

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - db found");

                    return TryConnecting(mdbLocation);
                }
                else {

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - SQL Server test");

                    string results;
                    // On failure, results carries the reason text, which is shown to the user
                    // verbatim.
                    if (!DatabaseConnect.Connect(out results)) {

                        BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting - connect failed");

                        MessageBox.Show("Connecting to the server failed for the following reason:\r\n" + results, Application.ProductName);
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                Common.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Closes any open connection, then tries the file with the remembered password. Outside
        /// the Trial edition, each "Not a valid password." result brings up a password prompt. This
        /// repeats until the connection succeeds, the prompt returns false, or a different error
        /// comes back. A working password is stored in DatabaseConnect.MDBPassword for later
        /// connections. Any final failure is shown with its reason, and exceptions are logged and
        /// give false.
        /// </summary>
        public static bool TryConnecting(string dataFile) {
            string results;
            bool accessResult;
            string password = null;

            try {
                //Close any open connection
                DatabaseConnect.CloseConnection();

                BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 1");

                //Attempt to connect
                accessResult = DatabaseConnect.ConnectToFile(dataFile, DatabaseConnect.MDBPassword, out results);

                BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 2");

                // The Trial edition never prompts, so a password-protected file simply fails and
                // its reason is shown below.
                if (BLL.Common.EditionMode != EditionMode.Trial) {

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 3");

                    // The loop depends on this exact reason text. For example, if the remembered
                    // password fails, the user is prompted; a wrong entry shows "Invalid Database
                    // Password." and prompts again, and a right one is stored before the loop
                    // exits.
                    while (!accessResult && results == "Not a valid password.") {

                        BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 4");

                        // password is passed by ref so the box can fill it. A false return ends
                        // the loop with accessResult still false.
                        if (InputBox.Display("Please enter the Database Password for the file you selected", Application.ProductName, "", ref password, true)) {

                            BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 5");

                            accessResult = DatabaseConnect.ConnectToFile(dataFile, password, out results);

                            if (accessResult) {

                                BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 6");

                                //Remember
                                DatabaseConnect.MDBPassword = password;
                                break;
                            }

                            BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 7");
                        }
                        else {

                            BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 8");

                            break;
                        }

                        // This is reached only after a failed retry. Any other failure reason ends
                        // the loop through its condition and is reported below instead.
                        if (results == "Not a valid password.") {
                            MessageBox.Show("Invalid Database Password.", Application.ProductName);
                        }
                    }

                    BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 9");
                }

                BLL.Common.LogMessage(DatabaseConnect.TS5Application.Log, "TryConnecting 10: " + results);

                // This covers a failed first try, a failed retry and a dismissed password prompt,
                // so cancelling also shows the last reason.
                if (!accessResult) {
                    MessageBox.Show("Could not connect to the database for the following reason:\r\n" + results, Application.ProductName);
                }

                return accessResult;
            }
            catch (Exception e)
            {
                Common.LogError(e);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Yes turns on the default backup and reports the file name it returns. No sets
        /// BackupEnabled to false explicitly, so backups are left off rather than undecided.
        /// </summary>
        public static void PromptToSetupDatabaseBackup() {
            if (MessageBox.Show("TheraScribe can automatically backup you database when you close TheraScribe. Would you like to turn on weekly automatic backups now?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string fileName = Ixbetor.TheraScribe.BLL.DatabaseBackup.TurnOnDefaultBackup();

                MessageBox.Show("Your database will be backed up weekly to " + fileName + ".  To change settings, go to Tools, System Settings.", Application.ProductName);
            }
            else
            {
                MessageBox.Show("Please go to Tools, System Settings to turn on automatic backup of your database.", Application.ProductName);
                Ixbetor.TheraScribe.BLL.DatabaseBackup.BackupEnabled = false;
            }

        }

    }
}
