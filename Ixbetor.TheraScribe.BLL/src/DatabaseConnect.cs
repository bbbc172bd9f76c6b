/*
 * Opens and validates the application's database connection, either a Jet database file or a SQL
 * Server catalog, chosen by Common.EditionMode, and records the outcome in shared static state.
 * Connect reads the stored settings and calls ConnectToFile or ConnectToServer. Both funnel into
 * TestConnection, which builds a provider and rejects TS4, version-incompatible or wrong-edition
 * databases. On success it installs the provider as Common.CurrentDataProvider and
 * DataProvider.CurrentDataProvider. ConnectToFile retries several fallback passwords before giving
 * up. Once _connectedSuccessfully is true, each connect method returns at once until
 * CloseConnection clears it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FENRERA.Data.DataProviders;
using Microsoft.VisualBasic.ApplicationServices;

namespace Ixbetor.TheraScribe.BLL
{
    public class DatabaseConnect
    {
        /// <summary>
        /// Compared for exact equality with error messages from TestConnection in ConnectToFile to
        /// decide whether the failure was a password rejection.
        /// </summary>
        public const string PasswordInvalid = "Not a valid password.";
        /// <summary>
        /// Set by TestConnection when the database still answers the TS4 Config query.
        /// ConnectToFile returns it unchanged when the TS4 password attempt produces it.
        /// </summary>
        private const string _ts4ConnectError = "You cannot connect to a TheraScribe 4 database.  Please create a new TheraScribe 5 database and import this TheraScribe 4 database into it.";

        /// <summary>
        /// Host application whose Log receives the trace entries. It must be assigned before any
        /// connect, login-failure or password call, because those methods write to it on entry.
        /// </summary>
        public static Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase TS5Application = null; 

        /// <summary>
        /// Shared connected flag. It is set only from the result of ConnectToFile or
        /// ConnectToServer, cleared by CloseConnection, and checked first by each connect method,
        /// so repeated calls reuse the existing connection.
        /// </summary>
        private static bool _connectedSuccessfully = false;
        public static bool ConnectedSuccessfully
        {
            get { return DatabaseConnect._connectedSuccessfully; }
            set { DatabaseConnect._connectedSuccessfully = value; }
        }

        /// <summary>
        /// The binary version of the current database file.
        /// Not the application's version, and not the actual version of the DB.  The version recorded in the DB.
        /// </summary>
        private static string _databaseVersion;
        public static string DatabaseVersion
        {
            get { return DatabaseConnect._databaseVersion; }
            // Writes through to the General/DBVersion setting of the connected database as well as
            // the cached field. TestConnection assigns the field directly, so reading the version
            // at connect time never writes it back.
            set { new FENRERA.Configuration.Setting("Setting").SetValue("General", "DBVersion", value); DatabaseConnect._databaseVersion = value; }
        }

        private static string _dbMinEXEVersion;
        public static string DbMinEXEVersion
        {
            get { return DatabaseConnect._dbMinEXEVersion; }
            // Persists to General/MinimumEXEVersion, the same entry TestConnection compares
            // against Application.ProductVersion.
            set { new FENRERA.Configuration.Setting("Setting").SetValue("General", "MinimumEXEVersion", value); DatabaseConnect._dbMinEXEVersion = value; }
        }

        /// <summary>
        /// Attempt to connect to the database using the selected MDB or SQL options.
        /// </summary>
        public static bool Connect(out string error)
        {
            TS5Application.Log.WriteEntry("Connect - start");

            // An existing connection is reused, and error is null in that case.
            if (_connectedSuccessfully)
            {
                TS5Application.Log.WriteEntry("Connect - bailing");
                error = null;
                return true;
            }

            // Editions other than Enterprise use a database file; Enterprise uses the SQL Server
            // settings in the else branch.
            if (Common.EditionMode != EditionMode.Enterprise)
            {
                TS5Application.Log.WriteEntry("Connect - getting file");
                // Connection settings come from the local settings profile, because no database is
                // open yet at this point.
                string fileName = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "MDBLocation", "");
                TS5Application.Log.WriteEntry("Connect - got " + fileName);
                if (fileName == "")
                {
                    TS5Application.Log.WriteEntry("Connect - no file");
                    error = "Your database connection has not yet been configured.";
                    return false;
                }
                TS5Application.Log.WriteEntry("Connect - getting password");
                string password = MDBPassword;
                TS5Application.Log.WriteEntry("Connect - got password");
                // A null stored password means none was saved (ChangeMDBPassword stores null for
                // the default), so the default is used. An empty string is kept as is and means a
                // blank password.
                if (password == null)
                {
                    TS5Application.Log.WriteEntry("Connect - get default password");
                    password = Common.DefaultDatabasePassword;
                }
                return ConnectToFile(fileName, password, out error); ;
            }
            else
            {
                TS5Application.Log.WriteEntry("Connect - getting server");
                string serverName = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "ServerName", "");
                if (serverName == "")
                {
                    TS5Application.Log.WriteEntry("Connect - server not found");
                    error = "Your database connection has not yet been configured.";
                    return false;
                }
                TS5Application.Log.WriteEntry("Connect - got server");
                // Missing database name, login and password settings fall back to fixed defaults.
                // Only the server name has no default and must be configured.
                string databaseName = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "DatabaseName", "Therascribe5");
                TS5Application.Log.WriteEntry("Connect - got database");
                string loginAccount = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "SQLLoginAccount", "Therascribe5User");
                TS5Application.Log.WriteEntry("Connect - got login");
                string loginPassword = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "SQLLoginPassword", "<DEFAULT_SQL_LOGIN_PASSWORD>");
                TS5Application.Log.WriteEntry("Connect - got password");

                return ConnectToServer(serverName, databaseName, loginAccount, loginPassword, out error); ;
            }
        }

        /// <summary>
        /// Attempt to connect to the database using the MDB option.
        /// </summary>
        /// <param name="fileName">File location.</param>
        /// <param name="errorMessage">If failed, report the connection error message.</param>
        public static bool ConnectToFile(string fileName, out string errorMessage)
        {
            // Uses the default password, which is the password CreateNewFile gives a freshly
            // copied template.
            return DatabaseConnect.ConnectToFile(fileName, Common.DefaultDatabasePassword, out errorMessage);
        }

        /// <summary>
        /// Attempt to connect to the database using the MDB option.
        /// </summary>
        /// <param name="fileName">File location.</param>
        /// <param name="password">Database password.</param>
        /// <param name="errorMessage">If failed, report the connection error message.</param>
        public static bool ConnectToFile(string fileName, string password, out string errorMessage)
        {
            TS5Application.Log.WriteEntry("ConnectToFile:  " + fileName + "  |  " + Common.EditionDescription);

            if (_connectedSuccessfully)
            {
                errorMessage = null;
                return true;
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Checking Filename");
            
            // Check that you specified a file
            if (string.IsNullOrEmpty(fileName))
            {
                errorMessage = "No database was specified.  Click on Connection to configure that.";
                return false;
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Edition Check");

            // Check that it is a local disk drive
            if (Common.EditionMode == EditionMode.Essential && ! DatabaseConnect.IsLocalDrive(fileName))
            {
                // Reached in the Essential edition for network, optical or removable drives. It is
                // also reached for any path that does not start with a drive letter, such as a UNC
                // share.
                errorMessage = "The database must be on a local hard drive for " + Common.EditionDescription + ".";
                return false;
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Check file existence");

            // Check that the file exists
            if (! System.IO.File.Exists(fileName))
            {
                errorMessage = "Could not locate the specified database file.";
                return false;
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Check if readonly");

            // Make sure it is not read-only
            System.IO.FileAttributes fileAttributes = System.IO.File.GetAttributes(fileName);
            // A read-only file is rejected here, before any connection is attempted.
            if ((fileAttributes & System.IO.FileAttributes.ReadOnly) != 0)
            {
                errorMessage = "The database file is marked as Read Only and cannot be used by TheraScribe.";
                return false;
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Build connection string");

            // Build the basic connection string and look for it in the connection strings list.
            string baseConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Persist Security Info=False";
            // Essential and Trial open the file in exclusive share mode, so no other process can
            // open it while connected.
            if (Common.EditionMode == EditionMode.Essential || Common.EditionMode == EditionMode.Trial)
            {
                baseConnectionString += ";Mode=Share Exclusive";
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Connection string:  " + baseConnectionString);

            // Create the password (if any).
            string connectionString = "";
            // The password clause is kept apart from baseConnectionString so that the fallbacks
            // below can append different passwords to the same base. A null or empty password adds
            // no clause at all.
            if (! string.IsNullOrEmpty(password))
            {
                connectionString += ";Jet OLEDB:Database Password=" + password;
            }

            //Network level error
            bool isConnectionError;

            //Try to test the connection
            bool connectionWorked = TestConnection(baseConnectionString + connectionString, out errorMessage, out isConnectionError);
            // The first failure message is saved here. It is restored at the end if every fallback
            // fails, so the user sees the original cause rather than the last retry's message.
            string originalError = errorMessage;
            TS5Application.Log.WriteEntry("ConnectToFile - Connection tested: " + errorMessage);

            // See if we need to repair the database
            if (! string.IsNullOrEmpty(errorMessage) && errorMessage.StartsWith("Unrecognized database format"))
            {
                // Asks the user before compacting and repairing the file. connectionWorked still
                // holds the failed first test, so this call returns false even after a successful
                // repair; a later connect attempt tests the repaired file.
                if (System.Windows.Forms.MessageBox.Show("It appears that the database is corrupted.  Do you want to attempt to repair it?", Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        AccessDataProvider dp = new AccessDataProvider(baseConnectionString + connectionString);
                        dp.CompactRepair();
                        dp.CloseConnection();
                    }
                    catch
                    {
                        // A repair exception ends the attempt with this message. Declining the
                        // prompt falls through and also returns false.
                        errorMessage = "The database repair failed.  This does not mean your data is lost, please contact TheraScribe Tech Support: Support@helpdesk.example.";
                        return false;
                    }
                }
            }
            //error other than invalid password, try to correct it
            else if (! connectionWorked)
            {
                // Check if it's a blank password
                if (!isConnectionError || errorMessage == PasswordInvalid)
                {
                    // Fallbacks run in two cases: when the file opened but a later check rejected
                    // it (isConnectionError false), or when the message equals PasswordInvalid.
                    // Any other open failure returns the first error directly.
                    TS5Application.Log.WriteEntry("ConnectToFile - Try default password: " + errorMessage);

                    // Did you try the default password?  (This will mean that someone has either explicitly confirmed the default value or has switched to Enterprise mode.)
                    if (password != Common.DefaultDatabasePassword)
                    {
                        // Skipped when the default was the password that just failed. A success
                        // saves the default as the stored password, so Connect uses it next time.
                        connectionWorked = TestConnection(baseConnectionString + ";Jet OLEDB:Database Password=" + Common.DefaultDatabasePassword, out errorMessage);
                        if (connectionWorked)
                        {
                            MDBPassword = Common.DefaultDatabasePassword;
                        }
                    }

                    TS5Application.Log.WriteEntry("ConnectToFile - Try blank password");

                    // The blank password is tried only if the first attempt used a non-empty one.
                    // A success saves an empty string, which Connect passes through as blank
                    // rather than replacing it with the default.
                    if (! connectionWorked && ! string.IsNullOrEmpty(password))
                    {
                        connectionWorked = TestConnection(baseConnectionString, out errorMessage);
                        if (connectionWorked)
                        {
                            MDBPassword = "";
                        }
                    }


                    TS5Application.Log.WriteEntry("ConnectToFile - Check if TS4");

                    // Check if it's TS4
                    if (! connectionWorked)
                    {
                        // A TS4 file opens with this password and then fails TestConnection's TS4
                        // check. That specific message is returned immediately instead of
                        // originalError.
                        connectionWorked = TestConnection(baseConnectionString + ";Jet OLEDB:Database Password=<TS4_DATABASE_PASSWORD>", out errorMessage);
                        if (!connectionWorked && errorMessage == _ts4ConnectError)
                        {
                            isConnectionError = false;
                            errorMessage = _ts4ConnectError;
                            return false;
                        }
                    }

                    //See if it's a trial
                    TS5Application.Log.WriteEntry("ConnectToFile - Check if Trial: " + errorMessage);

                    if (! connectionWorked)
                    {
                        // Last attempt with the other database type's password. A failure that is
                        // not a password rejection replaces originalError, so that more specific
                        // message is reported. A success here leaves the stored password
                        // unchanged.
                        connectionWorked = TestConnection(baseConnectionString + ";Jet OLEDB:Database Password=" + Common.OtherTypeDatabasePassword, out errorMessage);
                        if (! connectionWorked && errorMessage != PasswordInvalid)
                        {
                            originalError = errorMessage;
                        }
                    }

                    if (! connectionWorked)
                    {
                        // Every fallback failed, so the saved error is reported instead of the
                        // last retry's message.
                        errorMessage = originalError;
                    }
                }
            }

            TS5Application.Log.WriteEntry("ConnectToFile - Done checking: " + errorMessage);

            // The flag records the final outcome. A success from any attempt has already installed
            // its provider inside TestConnection.
            _connectedSuccessfully = connectionWorked;
            return connectionWorked;
        }

        /// <summary>
        /// Attempt to connect to the database using the SQL option.
        /// </summary>
        public static bool ConnectToServer(string serverName, string databaseName, string loginAccount, string loginPassword, out string errorMessage)
        {
            TS5Application.Log.WriteEntry("ConnectToServer - start");

            if (_connectedSuccessfully)
            {
                TS5Application.Log.WriteEntry("ConnectToServer - connected");
                errorMessage = null;
                return true;
            }

            // Check that you specified a server and a database
            if (string.IsNullOrEmpty(serverName))
            {
                TS5Application.Log.WriteEntry("ConnectToServer - No Server");
                errorMessage = "No server was specified.";
                return false;
            }
            if (string.IsNullOrEmpty(databaseName))
            {
                TS5Application.Log.WriteEntry("ConnectToServer - no DB");
                errorMessage = "No database was specified.";
                return false;
            }

            // Uses SQL Server authentication with explicit credentials. The logged copy below
            // leaves the password out.
            string connectionString = "User ID=" + loginAccount + ";Password=" + loginPassword + ";Persist Security Info=False;Data Source=" + serverName + ";Initial Catalog=" + databaseName;
            TS5Application.Log.WriteEntry("ConnectToServer - connection: User ID=" + loginAccount + ";Data Source=" + serverName + ";Initial Catalog=" + databaseName);

            bool connectionWorked = TestConnection(connectionString, out errorMessage);
            if (!connectionWorked)
            {
                TS5Application.Log.WriteEntry("ConnectToServer - failed " + errorMessage);
                // Known SQL Server message prefixes get an explanatory hint appended. A rejection
                // caused by Windows-only authentication replaces the message entirely.
                if (errorMessage.StartsWith("Login failed for user"))
                {
                    errorMessage += "\r\n\r\nThis may be because the database was not configured on the specified server.";
                }
                else if (errorMessage.StartsWith("An error has occurred while establishing a connection to the server"))
                {
                    errorMessage += "\r\n\r\nThis may be because the server you entered is not valid server name.";
                }
                else if (errorMessage.StartsWith("Cannot open database"))
                {
                    errorMessage += "\r\n\r\nThis may be because the database was not configured on the specified server.";
                }
                else if (errorMessage.EndsWith("The user is not associated with a trusted SQL Server connection."))
                {
                    errorMessage = "Cannot login to this server.  It appears that the Server Authentication setting in SQL Server is set to Windows Authentication only.  It must be configured to use Mixed Mode Authentication.";
                }
            }

            // As in ConnectToFile, the shared flag takes the test result, so a failed server
            // attempt also leaves it false.
            _connectedSuccessfully = connectionWorked;
            return connectionWorked;
        }

        /// <summary>
        /// Close the current database connection.
        /// </summary>
        public static void CloseConnection()
        {
            // Close the connection
            if (_connectedSuccessfully)
            {
                // Only the Access provider is explicitly closed; for Enterprise the provider
                // reference is simply dropped. Clearing the flag lets the next connect call test a
                // connection again.
                if (Common.EditionMode != EditionMode.Enterprise)
                {
                    (Common.CurrentDataProvider as AccessDataProvider).CloseConnection();
                }
                Common.CurrentDataProvider = null;
                _connectedSuccessfully = false;
            }
        }

        #region TestConnection
        //Without having to specify if there is an error.
        private static bool TestConnection(string connectionString, out string errorMessage)
        {
            // Discards the connection-error flag for callers that only need success and the
            // message.
            bool isConnectionError;
            return TestConnection(connectionString, out errorMessage, out isConnectionError);
        }

        /// <summary>
        /// Try to open a connection and determine if connection was good.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="errorMessage"></param>
        /// <param name="isConnectionError"></param>
        /// <returns></returns>
        private static bool TestConnection(string connectionString, out string errorMessage, out bool isConnectionError)
        {
            TS5Application.Log.WriteEntry("TestConnection - Start");

            //Set to false
            isConnectionError = false;

            // isConnectionError ends true only when the provider cannot be built or cannot open.
            // Rejections after a successful open leave it false, which ConnectToFile uses to
            // decide whether to try fallback passwords.
            DataProvider provider = null;
            try
            {
                // The provider type follows the edition, so the connection string must match it:
                // SQL Server syntax for Enterprise, Jet syntax for the rest.
                if (Common.EditionMode == EditionMode.Enterprise)
                {
                    provider = new SqlDataProvider(connectionString);
                }
                else
                {
                    provider = new AccessDataProvider(connectionString);
                }
            }
            catch (Exception ex)
            {
                // A failure while constructing the provider counts as a connection error too.
                errorMessage = ex.Message;
                isConnectionError = true;
                return false;
            }

            TS5Application.Log.WriteEntry("TestConnection - try connecting");

            if (!provider.TestConnection(out errorMessage))
            {
                isConnectionError = true;
                // The Access provider is closed on failure so the file is released before
                // ConnectToFile retries with another password.
                if (Common.EditionMode != EditionMode.Enterprise)
                {
                    (provider as AccessDataProvider).CloseConnection();
                }

                TS5Application.Log.WriteEntry("TestConnection - Failed:  " + errorMessage);
                return false;
            }

            TS5Application.Log.WriteEntry("TestConnection - Check if TS4");

            // Check that it is not a TS4 database.
            try
            {
                // Inverted probe: the query succeeds only when a Config table with an AdminPwd
                // item exists, which this code treats as TS4. Success therefore means rejection,
                // and an exception means the database is not TS4.
                provider.ExecuteScalar("SELECT [ItemValue] FROM Config WHERE [Item] = 'AdminPwd'", "");
                errorMessage = _ts4ConnectError;
                return false;
            }
            catch
            {
            }


            // Both values are cleared first. If the reads throw, the version stays null and the
            // four-part check below rejects the file.
            _databaseVersion = null;
            _dbMinEXEVersion = null;
            try
            {
                _databaseVersion = Convert.ToString(provider.ExecuteScalar("SELECT [Value] FROM Setting WHERE [Section] = 'General' AND [Entry] = 'DBVersion'", ""));
                _dbMinEXEVersion = Convert.ToString(provider.ExecuteScalar("SELECT [Value] FROM Setting WHERE [Section] = 'General' AND [Entry] = 'MinimumEXEVersion'", "5.0.61031.0"));
            }
            catch
            {
            }

            TS5Application.Log.WriteEntry("TestConnection - Version: " + _databaseVersion + "  |  " + _dbMinEXEVersion);

            // TS4.1 databases that use 5.1 controls have a version of 61031, change that.
            if (_databaseVersion == "61031")
            {
                _databaseVersion = "5.0.61031.0";
            }
            _databaseVersion = DatabaseConnect.DBVersionConvert(_databaseVersion);

            errorMessage = null;
            // After conversion, a usable version has exactly four dot-separated parts. A null,
            // empty or differently shaped value rejects the file.
            if (string.IsNullOrEmpty(_databaseVersion) || _databaseVersion.Split('.').Length != 4)
            {
                TS5Application.Log.WriteEntry("TestConnection - version check");
                errorMessage = "This data file is not compatible with this version of Therascribe.  Please select a different data file.";
            }
            else if (CompareVersion(Application.ProductVersion, _dbMinEXEVersion) == -1 && _dbMinEXEVersion != "2012.04.10.0")
            {
                TS5Application.Log.WriteEntry("TestConnection - upgrade check");
                errorMessage = "This data file is not compatible with this version of Therascribe.  Please upgrade your version of TheraScribe.";
            }

            // Check that trial and registered editions cannot interchange, and that essential mode does not get put in small practice mode.  (They all use Jet 4.0 passwords so it's valid but bad)
            if (errorMessage == null && Common.EditionMode != EditionMode.Enterprise)
            {
                // Runs only when no version error was found. The checks below can overwrite each
                // other's message; for an Essential edition, the mode message wins when both
                // apply.
                TS5Application.Log.WriteEntry("TestConnection - Trial check");
                string region;
                region = null;
                region = provider.ExecuteScalar("SELECT [Value] FROM Setting WHERE [Section] = 'General' AND [Entry] = 'Region'", "").ToString();
                // A trial database is recognized by one fixed Region value. Edition and database
                // must agree in both directions: trial with trial, registered with non-trial.
                bool isTrialDatabase = (region == "7a1");

                if (Common.EditionMode == EditionMode.Trial && ! isTrialDatabase)
                {
                    errorMessage = "You cannot connect to a non-trial mode database while in Trial mode.";
                }
                else if (Common.EditionMode != EditionMode.Trial)
                {
                    if (isTrialDatabase)
                    {
                        errorMessage = "You cannot connect to a trial mode database once you have registered.";
                    }
                }
                
                if (Common.EditionMode == EditionMode.Essential)
                {
                    // CreateNewFile writes Mode=Essential into new Essential databases, and any
                    // other stored value is rejected here.
                    string mode = provider.ExecuteScalar("SELECT [Value] FROM Setting WHERE [Section] = 'General' AND [Entry] = 'Mode'", "").ToString();
                    TS5Application.Log.WriteEntry("TestConnection - Essential check: " + mode);

                    if (mode != "Essential")
                    {
                        errorMessage = "It appears that you are opening a database created by the Small-Practice version of TheraScribe with the Essential version of the program, which is not allowed.  Open a database created by the Essential version.";
                    }
                }
            }

            if (errorMessage != null)
            {
                TS5Application.Log.WriteEntry("TestConnection - Got Error:  " + errorMessage);

                // On any validation error the Access provider is closed and
                // DataProvider.CurrentDataProvider is cleared. A rejected database therefore never
                // becomes the data library's current provider.
                if (Common.EditionMode != EditionMode.Enterprise)
                {
                    (provider as AccessDataProvider).CloseConnection();
                }
                DataProvider.CurrentDataProvider = null;
                return false;
            }

            // Both shared provider references are set before DefaultProviderCheck runs.
            Common.CurrentDataProvider = provider;
            DataProvider.CurrentDataProvider = provider;
            TS5Application.Log.WriteEntry("TestConnection - Done Checking");

            Provider.DefaultProviderCheck();

            TS5Application.Log.WriteEntry("TestConnection - Exiting");

            return true;
        }

        /// <summary>
        /// Convert 5.0 and 5.1 DBVersion values to the 4 part format.
        /// </summary>
        private static string DBVersionConvert(string version)
        {
            // Two fixed 5.1 values map directly. For a 5.0 value, the third part skips its first
            // digit and is then read as a two-digit month offset and a two-digit day, so it needs
            // at least five characters. Example: "5.0.71403.0" has month digits "14", which exceed
            // 12, so MM becomes 2 and the year 2007, giving "2007.02.03.0". Any other format is
            // returned unchanged.
            if (version == null) return null;
            if (version == "5.1.7031.0") return "2007.01.31.0";
            if (version == "5.1.7103.0") return "2007.04.13.0";
            if (version.StartsWith("5.0."))
            {
                string datePart = version.Split('.')[2];
                string YYYY;
                int MM = Convert.ToInt32(datePart.Substring(1, 2));
                if (MM <= 12)
                {
                    YYYY = "2006." + MM.ToString();
                }
                else
                {
                    MM -= 12;
                    YYYY = "2007." + MM.ToString("00");
                }
                YYYY += "." + datePart.Substring(3, 2) + ".0";
                return YYYY;
            }
            return version;
        }
        #endregion


        #region Login
        /// <summary>
        /// Check for the admin or the specified user name, and return the associated provider object.
        /// </summary>
        public static bool Login(string userName, string password, out Provider provider)
        {
            bool returnValue;
            // The built-in admin account exists only outside Trial and Essential, and its name
            // matches case-insensitively. It has no Provider object, so both the out value and
            // Common.CurrentProvider are null even on success.
            if (userName.ToLower() == "admin" && Common.EditionMode != EditionMode.Trial && Common.EditionMode != EditionMode.Essential)
            {
                provider = null;
                Common.CurrentProvider = null;
                returnValue = DatabaseConnect.IsAdminPassword(password);
            }
            else
            {
                // Any other name, and admin in Trial or Essential, is looked up as a regular
                // provider; a null result counts as a failed login.
                provider = Provider.LoginProvider(userName, password);
                Common.CurrentProvider = provider;
                returnValue = (provider != null);
            }

            //If faile to login, close the connection.
            if (!returnValue && Common.EditionMode != EditionMode.Enterprise)
            {
                (Common.CurrentDataProvider as AccessDataProvider).CloseConnection();
            }

            return returnValue;
        }

        public static void ChangeAdminPassword(string password)
        {
            // Stored encrypted in the General/AdminPassword setting of the connected database;
            // AdminPassword decrypts it on read.
            new FENRERA.Configuration.Setting("Setting").SetValue("General", "AdminPassword", Common.EncryptString(password));
        }

        public static bool IsAdminPassword(string password)
        {
            // A case-sensitive comparison against the decrypted stored password, or against
            // "admin" when none is stored.
            return (password == AdminPassword);
        }
        #endregion
        #region Admin Password

        /// <summary>
        /// Get the admin password stored in the database.
        /// The admin user is only available in registered versions not trial versions.
        /// </summary>
        public static string AdminPassword
        {
            get
            {
                // The null default tells a missing entry apart from a stored value. A missing
                // entry yields the literal "admin" and skips decryption.
                string unEncryptedPassword = new FENRERA.Configuration.Setting("Setting").GetValue("General", "AdminPassword", (string)null);
                if (unEncryptedPassword == null)
                {
                    unEncryptedPassword = "admin";
                }
                else
                {
                    unEncryptedPassword = Common.DecryptString(unEncryptedPassword);
                }
                return unEncryptedPassword;
            }
        }
        #endregion

        /// <summary>
        /// Check if the database is on a local disk (not a CD-ROM, not a network drive).
        /// </summary>
        private static bool IsLocalDrive(string fileName)
        {
            // Precondition: fileName is non-empty, which ConnectToFile checks before calling this.
            // Only the first character is used, so a path starting with a backslash, such as a UNC
            // share, is never treated as local.
            char driveChar = fileName[0];

            if (! char.IsLetter(driveChar)) return false;

            System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(driveChar.ToString());
            // Every other drive type passes, including fixed, RAM and unknown drives.
            if (driveInfo.DriveType == System.IO.DriveType.Network || 
                driveInfo.DriveType == System.IO.DriveType.CDRom || 
                driveInfo.DriveType == System.IO.DriveType.Removable)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create a new database file from the empty template and connect to it.
        /// </summary>
        public static bool CreateNewFile(string fileName, out string errorMessage)
        {
            // Close any current connection
            DatabaseConnect.CloseConnection();

            // Remove any existing file
            try 
	        {	        
		        // CloseConnection above clears the cached flag, so the ConnectToFile call at the
		        // end really tests the new file. An existing file is replaced; a delete failure
		        // returns its message before anything is copied.
		        if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
	        }
	        catch (Exception ex)
	        {
                errorMessage = ex.Message;
                return false;
	        }

            // Copy the base file
            if (Common.EditionMode == EditionMode.Trial)
            {
                // Trial gets its own template. Copy errors are not caught here and reach the
                // caller.
                System.IO.File.Copy(Application.StartupPath + "\\TS5EmptyTrial.dat", fileName);
            }
            else
            {
                    System.IO.File.Copy(Application.StartupPath + "\\TS5Empty.dat", fileName);
            }

            // Check if it is readonly
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
            // The copy carries over the template's attributes, so a read-only template would
            // otherwise fail ConnectToFile's read-only check.
            if ((fileInfo.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly;
            }

            // Flag the database as being this mode
            if (Common.EditionMode == EditionMode.Essential)
            {
                try
                {
                    // The mode row is written with the default password before connecting, so
                    // TestConnection's Essential mode check accepts the new file.
                    string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Persist Security Info=False;Jet OLEDB:Database Password=" + Common.DefaultDatabasePassword;

                    AccessDataProvider dp = new AccessDataProvider(connectionString);
                    dp.ExecuteCommand("INSERT INTO [Setting] ([Section], [Entry], [Value]) VALUES ('General', 'Mode', 'Essential')");
                    dp.CloseConnection();
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return false;
                }
            }

            // The new file goes through the full ConnectToFile validation, and that result becomes
            // this method's result.
            return DatabaseConnect.ConnectToFile(fileName, out errorMessage);
        }

        #region MDBPassword
        /// <summary>
        /// Get and Set the MDB password based on the application preferences.
        /// </summary>
        public static string MDBPassword
        {
            get
            {
                // Kept encrypted in the local settings profile. Null and empty values are stored
                // as they are, and Connect reads them as "use the default" and "blank"
                // respectively.
                string password = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "Password", (string)null);
                TS5Application.Log.WriteEntry("Get Password");

                if (! string.IsNullOrEmpty(password))
                {
                    password = Common.DecryptString(password);
                }
                TS5Application.Log.WriteEntry("Decrypt Password");

                return password;
            }
            set
            {
                string encryptedPassword = value;
                // Null or empty is saved without encryption, so the getter returns it unchanged.
                if (! string.IsNullOrEmpty(encryptedPassword))
                {
                    encryptedPassword = Common.EncryptString(encryptedPassword);
                }
                FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.SetValue("Database", "Password", encryptedPassword);
            }
        }

        /// <summary>
        /// Recreate the database using the current MDBFile and the default password.
        /// </summary>
        public static void ChangeMDBPassword()
        {
            DatabaseConnect.ChangeMDBPassword(Common.DefaultDatabasePassword);
        }

        /// <summary>
        /// Recreate the database with the current MDBFile and with the specified password.
        /// </summary>
        /// <param name="password"></param>
        public static void ChangeMDBPassword(string password)
        {
            // Only Access files carry a file password; in SQL mode this method throws instead.
            if (Common.DatabaseType == DatabaseType.Access)
            {
                try
                {
                    (Common.CurrentDataProvider as AccessDataProvider).ChangePassword(password);
                }
                catch (Exception ex)
                {
                    // An inner exception, when present, is rethrown in place of its wrapper, so
                    // callers see the underlying cause.
                    if (ex.InnerException != null)
                    {
                        throw ex.InnerException;
                    }
                    else
                    {
                        throw;
                    }
                }

                // Runs only after ChangePassword succeeded. The default is saved as null so
                // Connect falls back to Common.DefaultDatabasePassword; any other value is saved
                // encrypted.
                if (password == Common.DefaultDatabasePassword)
                {
                    DatabaseConnect.MDBPassword = null;
                }
                else
                {
                    DatabaseConnect.MDBPassword = password;
                }
            }
            else
            {
                throw new Exception("Cannot call ChangeMDBPassword in SQL mode.");
            }
        }

        /// <summary>
        /// This will return an encrypted password.
        /// </summary>
        /// <returns></returns>
        public static string GetEncryptedDefaultPassword()
        {
            string error;
            
            // Registered editions other than Essential keep the admin password as a database
            // setting, so a connection is made first if needed. Without a stored value, the
            // encrypted form of "admin" is returned.
            if (Common.EditionMode != EditionMode.Trial && Common.EditionMode != EditionMode.Essential)
            {
                if (! DatabaseConnect.ConnectedSuccessfully)
                {
                    if (! DatabaseConnect.Connect(out error))
                    {
                        MessageBox.Show("Unable to connect to the database: " + error, System.Windows.Forms.Application.ProductName);
                        return null;
                    }
                }

                return new FENRERA.Configuration.Setting("Setting").GetValue("General", "AdminPassword", Common.EncryptString("admin"));
            }
            else
            {
                // Trial and Essential have no admin login. The single provider's
                // UnencryptedPassword is returned, or null if there is no such provider.
                Provider admin = Provider.GetSingleProvider();
                if (admin == null) return null;

                return admin.UnencryptedPassword;
            }
        }
        #endregion

        #region Version Compare
        //-1 :  x < y
        // 0 :  x = y
        // 1 :  x > y
        public static int CompareVersion(string versionX, string versionY)
        {
            if (versionX == versionY) return 0;

            for (int i = 0; i < versionX.Split('.').Length; i++)
            {
                int x = Convert.ToInt32(versionX.Split('.')[i]);
                int y = Convert.ToInt32(versionY.Split('.')[i]);

                if (x < y) return -1;
                if (x > y) return 1;
            }

            return 0;
        }
        #endregion
    }
}
