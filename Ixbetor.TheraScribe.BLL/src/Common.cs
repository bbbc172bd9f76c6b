using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using FENRERA.Configuration;
using ConfigurationManager = FENRERA.Configuration.ConfigurationManager;
using FENRERA.Data.DataProviders;
using FENRERA.Licensing;
using FENRERA.Security;
using DevExpress.Office.Utils;

using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Logging;

namespace Ixbetor.TheraScribe.BLL {
    // The class used to store constants and global variables
    public static class Common {

        /// <summary>
        /// Handles the checking frequency of objects
        /// </summary>
        /// <remarks>
        /// CheckFrequency is used by the Update Check Frequency and the
        /// Outlook Import/Export check frequency to determine for how often
        /// the data should be checked or updated.
        /// </remarks>
        public enum CheckFrequency { Never, Daily, Weekly, Monthly };

        /// <summary>
        /// Handles the limit of episodes when in Trial mode
        /// </summary>
        /// <remarks>
        /// TrialModeEpisodeLimit is used by the AppInfo class when checking
        /// and registering the total of episodes used in the local database
        /// to see if the limit has been reached.
        /// </remarks>
        public const int TrialModeEpisodeLimit = 5;

        /// <summary>
        /// Specifies the Plan B Database version
        /// </summary>
        /// <remarks>
        /// DefaultDatabaseName is used by the AppInfo class to specify the
        /// correct version of the current database being linked to.
        /// </remarks>
        public const string DefaultDatabaseName = "Therascribe5";

        /// <summary>
        /// Holds the default login account for SQL Server
        /// </summary>
        /// <remarks>
        /// DefaultSQLLoginAccount is used by the AppInfo class
        /// </remarks>
        public const string DefaultSQLLoginAccount = "Therascribe5User";

        /// <summary>
        /// Holds the default password for SQL Server db
        /// </summary>
        /// <remarks>
        /// DefaultSQLPassword is used by the AppInfo class
        /// </remarks>
        public const string DefaultSQLPassword = "YOUR_SQL_PASSWORD";
        
        /// <summary>
        /// Holds the default customization customer
        /// </summary>
        /// <remarks>
        /// CustomizationCustomer is used as a customization for specific venders
        /// </remarks>
        public const string CustomizationCustomer = null;
        
        // The encryption key to use when storing user passwords
        private const string PasswordKey = "YOUR_PASSWORD_KEY";

        // The registration web service URL
        public const string RegistrationServiceUrl = "https://registration.example/RegistrationService.asmx";

        // The RSA key parameters to use when encrypting and decrypting registration licences
        public const string LicenceParameters = "<LicenseParameters><RSAKeyValue><Modulus>YOUR_RSA_MODULUS</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>YOUR_DESIGN_SIGNATURE</DesignSignature><RuntimeSignature>YOUR_RUNTIME_SIGNATURE</RuntimeSignature></LicenseParameters>";


        private static FENRERA.Data.DataProviders.DataProvider _provider = null;
        private static DatabaseType _providerType;
        /// <summary>
        /// Contains the DataProvider for current database in use
        /// </summary>
        /// <remarks>
        /// DataProvider is set from the GraphicalUserInterface
        /// </remarks>
        public static FENRERA.Data.DataProviders.DataProvider CurrentDataProvider {
            get {
                return _provider;
            }
            set {
                _provider = value;
                if (value is SqlDataProvider) _providerType = DatabaseType.SqlServer;
                else _providerType = DatabaseType.Access;
            }
        }

        /// <summary>
        /// Returns the type of database in use
        /// </summary>
        /// <remarks>
        /// DatabaseType is set when CurrentDataprovider is given a value
        /// </remarks>
        public static DatabaseType DatabaseType {
            get {
                return _providerType;
            }
        }

        // Holds the default password for the CurrentDatabase
        public static string DefaultDatabasePassword {
            get {
                if (EditionMode == BLL.EditionMode.Trial) return "YOUR_TRIAL_DATABASE_PASSWORD";
                else return DefaultSQLPassword;
            }
        }

        // Holds the default password for the opposite CurrentDatabase
        public static string OtherTypeDatabasePassword {
            get {
                if (EditionMode == BLL.EditionMode.Trial) return DefaultSQLPassword;
                else return "YOUR_TRIAL_DATABASE_PASSWORD";
            }
        }

        // The current Provider
        private static Provider _currentProvider = null;
        public static Provider CurrentProvider {
            get {
                return _currentProvider;
            }
            set {
                _currentProvider = value;
            }
        }

        /// <summary>
        /// Contains the SecurityLevel of the current Provider
        /// </summary>
        /// <remarks>
        /// CurrentProviderSecurityLevel is used to set the MainForm Menu
        /// </remarks>
        public static SecurityLevel CurrentProviderSecurityLevel {
            get {
                if (_currentProvider == null)
                    return SecurityLevel.Administrator;
                else
                    return _currentProvider.SecurityLevel;
            }
        }

        // Holds the Therascribe edition mode
        private static EditionMode _editionMode = EditionMode.Trial;
        public static EditionMode EditionMode {
            get {
                return _editionMode;
            }
            set {
                _editionMode = value;
            }
        }

        public static string EditionDescription {
            get {
                switch (_editionMode) {
                    case EditionMode.Enterprise:
                        return "Enterprise Edition";
                    case EditionMode.SmallPractice:
                        return "Small Practice Edition";
                    case EditionMode.Essential:
                        return "Essential 1.0 Edition";
                    default:
                        return "Trial Edition";
                }
            }
        }

        public static string EditionCode {
            get {
                switch (_editionMode) {
                    case EditionMode.Enterprise:
                        return "N";
                    case EditionMode.SmallPractice:
                        return "S";
                    case EditionMode.Essential:
                        return "E";
                    default:
                        return "T";
                }
            }
        }



        public static readonly string LicensePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Example Vendor\\TheraScribe 5\\Therascribe5.lic";
        private static EncryptedLicense _license = null;

        public static void SetEditionMode() {
            // Build the license
            EncryptedLicenseProvider.SetParameters(LicenceParameters);
            EncryptedLicenseProvider provider = new EncryptedLicenseProvider();
            _license = (EncryptedLicense)provider.GetLicense(LicensePath);

            if (_license != null) {
                // Is the product info more than the computer
                if (_license.ProductInfo.EndsWith(EncryptedLicense.GetComputerKey())) {
                    string programMode = _license.ProductInfo.Substring(0, 1);
                    switch (programMode) {
                        case "E":
                            _editionMode = EditionMode.Essential;
                            break;
                        case "S":
                            _editionMode = EditionMode.SmallPractice;
                            break;
                        case "N":
                            _editionMode = EditionMode.Enterprise;
                            break;
                        default:
                            _editionMode = EditionMode.Trial;
                            break;
                    }
                }
                else {
                    // The Product info not matching means it is an old serial
                    _editionMode = EditionMode.Trial;
                }
            }
            else {
                // Not licensed entirely
                _editionMode = EditionMode.Trial;
            }
        }

        public static string ActivationCode {
            get {
                if (_license == null) return null;
                else return _license.LicenseKey;
            }
        }


        private static String OutlookSection {
            get {
                String result = "Outlook";
                if (CurrentProvider != null)
                    result += CurrentProvider.ProviderID.ToString();
                return result;
            }
        }

        public static bool AutoExportEpisodes {
            get {
                if (EditionMode == EditionMode.Essential || EditionMode == EditionMode.Trial) return false;
                return ConfigurationManager.LocalSettingsProfile.GetValue(OutlookSection, "ExportEpisodes", false);
            }
            set {
                ConfigurationManager.LocalSettingsProfile.SetValue(OutlookSection, "ExportEpisodes", value);
            }
        }
        public static bool AutoExportEvents {
            get {
                if (EditionMode == EditionMode.Essential || EditionMode == EditionMode.Trial) return false;
                return ConfigurationManager.LocalSettingsProfile.GetValue(OutlookSection, "ExportEvents", false);
            }
            set {
                ConfigurationManager.LocalSettingsProfile.SetValue(OutlookSection, "ExportEvents", value);
            }
        }
        public enum IncludeEventsForExport {
            Past2Weeks, PastOneMonth, PastThreeMonths, PastSixMonths
        }
        public static IncludeEventsForExport OutlookEventsForExport {
            get {
                int value = ConfigurationManager.LocalSettingsProfile.GetValue(OutlookSection, "IncludeEventsForExport", (int)Common.IncludeEventsForExport.PastOneMonth);
                try {
                    return (IncludeEventsForExport)value;
                }
                catch {
                    return IncludeEventsForExport.PastOneMonth;
                }
            }
            set {
                ConfigurationManager.LocalSettingsProfile.SetValue(OutlookSection, "IncludeEventsForExport", (int)value);
            }
        }
        public static DateTime? LastOutlookChangeCheck {
            get {
                string setting = ConfigurationManager.LocalSettingsProfile.GetValue(OutlookSection, "LastChangeCheck", "");
                DateTime value;
                if (DateTime.TryParse(setting, out value))
                    return value;
                return null;
            }
            set {
                string setting = null;
                if (value.HasValue)
                    setting = value.Value.ToString("s");
                ConfigurationManager.LocalSettingsProfile.SetValue(OutlookSection, "LastChangeCheck", setting);
            }
        }



        public static CheckFrequency UpdateCheckFrequency {
            get {
                string value = ConfigurationManager.LocalSettingsProfile.GetValue("General", "UpdateFrequency", "Daily");
                try {
                    return (CheckFrequency)Enum.Parse(typeof(CheckFrequency), value);
                }
                catch {
                    return CheckFrequency.Daily;
                }
            }
            set {
                ConfigurationManager.LocalSettingsProfile.SetValue("General", "UpdateFrequency", Enum.GetName(typeof(CheckFrequency), value));
            }
        }
        public static DateTime? LastUpdateCheck {
            get {
                string setting = ConfigurationManager.LocalSettingsProfile.GetValue("General", "LastUpdateCheck", "");
                DateTime value;
                if (DateTime.TryParse(setting, out value))
                    return value;
                return null;
            }
            set {
                string setting = null;
                if (value.HasValue)
                    setting = value.Value.ToString("s");
                ConfigurationManager.LocalSettingsProfile.SetValue("General", "LastUpdateCheck", setting);
            }
        }

        // The static application instance for use at any time
        public static WindowsFormsApplicationBase TS5Application = null;



        /// <summary>
        /// Returns True if the current Therascribe database file is approaching the size limit of 2GB
        /// </summary>
        /// <remarks>
        /// DatabaseApproachingSizeLimit is used by the MainForm.UpdateCompactDatabaseButton
        /// </remarks>
        public static bool DatabaseApproachingSizeLimit {
            get {
                if (DatabaseType == DatabaseType.SqlServer) return false;
                string fileLocation = FENRERA.Configuration.ConfigurationManager.LocalSettingsProfile.GetValue("Database", "MDBLocation", "");
                FileInfo myFile = new FileInfo(fileLocation);
                if (myFile.Length > 1024L * 1024 * 1024 * 3 / 2) return true;
                return false;
            }
        }

        #region Encryption Procedures

        /// <summary>
        /// To encrypt a password string
        /// </summary>
        /// <remarks>
        /// The encrypted String returned is slightly larger than the
        /// original value passed in
        /// </remarks>
        internal static string EncryptString(string value) {
            //Insert the salt here to better obscure the string
            Random r = new Random();
            string salt = Convert.ToInt32(r.NextDouble() * 1000).ToString("000").Substring(0, 3);

            return EncryptString(value, salt);
        }

        /// <summary>
        /// To encrypt a password with customized salt
        /// </summary>
        internal static string EncryptString(string value, string salt) {
            if (salt.Length > 9) throw new Exception("The encryption salt cannot be greater than 9 characters.");

            return Encryption.EncryptTripleDES(salt + value + salt.Length.ToString(), PasswordKey);
        }

        /// <summary>
        /// To decrypt a password string
        /// </summary>
        /// <remarks>
        /// If an empty string is passed in, the returned value will
        /// be the empty string as well
        /// </remarks>
        internal static string DecryptString(string value) {
            //If the password was never set
            if (string.IsNullOrEmpty(value)) {
                return value;
            }
            string final;

            try {
                final = Encryption.DecryptTripleDES(value, PasswordKey);
            }
            catch {
                throw new Exception("Error decrypting password.");
            }

            //Retrieve the integer "salt" added on the end for how many were used initially
            string numberString = final.Substring(final.Length - 1, 1);
            if (!char.IsNumber(numberString, 0)) {
                throw new Exception("Error decrypting password.");
            }
            int number = Convert.ToInt32(numberString);

            return final.Substring(number, final.Length - (number + 1));
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// To convert a fieldname to a friendly name
        /// </summary>
        public static string ConvertToFriendlyName(string name) {
            //Perform common case work to make the name expected more accurately
            if (name == "CPTCode") return "CPT Code";
            if (name.EndsWith("ID")) name = name.Substring(0, name.Length - 2);

            string friendlyName = "";
            foreach (char aChar in name) {
                //Upper case indicates a new word
                if (friendlyName.Length != 0 && (char.IsNumber(aChar) || char.IsUpper(aChar))) friendlyName += " ";
                friendlyName += aChar;
            }
            return friendlyName;
        }

        /// <summary>
        /// To execute SQLServer specific Dataset with results
        /// </summary>
        /// <remarks>
        /// This method is used for SQL send specific calls in other methods.
        /// </remarks>
        public static DataSet ExecuteDataset(string sql, int timeout) {
            if (DatabaseType != DatabaseType.SqlServer) throw new Exception("Invalid call to ExecuteDataset");

            System.Data.SqlClient.SqlConnection conn = (System.Data.SqlClient.SqlConnection)CurrentDataProvider.GetConnection();
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(sql, conn);
            cmd.CommandTimeout = timeout;

            using (System.Data.SqlClient.SqlDataAdapter sda = new System.Data.SqlClient.SqlDataAdapter(cmd)) {
                DataSet ds = new DataSet();
                sda.Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// To deactivate the TheraScribe application
        /// </summary>
        /// <remarks>
        /// This method is used to deactivate from the Registration Wizard
        /// </remarks>
        public static void DeactivateTherascribe() {
            File.Delete(LicensePath);
        }

        public static void StoreSettingImage(string section, string entry, Byte[] image) {
            // See if the entry already exists
            string sql = "SELECT Count(*) FROM [Setting] WHERE [Section] = @Section AND Entry = @Entry ";
            DbParameter[] parameters = new DbParameter[2];
            parameters[0] = CurrentDataProvider.CreateParameter("@Section", section);
            parameters[1] = CurrentDataProvider.CreateParameter("@Entry", entry);
            System.Data.Common.DbDataReader reader = CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);

            parameters = new DbParameter[3];
            parameters[0] = CurrentDataProvider.CreateParameter("@Image", image);
            if (DatabaseType == DatabaseType.SqlServer) ((System.Data.SqlClient.SqlParameter)parameters[0]).DbType = DbType.Binary;
            parameters[1] = CurrentDataProvider.CreateParameter("@Section", section);
            parameters[2] = CurrentDataProvider.CreateParameter("@Entry", entry);

            if (reader.Read() && reader.GetInt32(0) == 0) {
                //Insert, not already there
                sql = "INSERT INTO [Setting] (ImageValue, [Section], Entry) VALUES (@Image, @Section, @Entry)";
            }
            else {
                //Update, already exists
                sql = "UPDATE [Setting] SET ImageValue = @Image WHERE [Section] = @Section AND Entry = @Entry";
            }
            reader.Close();
            CurrentDataProvider.ExecuteCommand(sql, parameters);
        }

        /// <summary>
        /// To retrieve a setting image
        /// </summary>
        /// <remarks>
        /// GetSettingImage is used to retrieve an image hosted in the Setting data table.
        /// </remarks>
        public static byte[] GetSettingImage(string section, string entry) {
            string sql = "SELECT ImageValue FROM [Setting] WHERE [Section] = @Section AND [Entry] = @Entry";
            DbParameter[] parameters = new DbParameter[2];
            parameters[0] = CurrentDataProvider.CreateParameter("@Section", section ?? "");
            parameters[1] = CurrentDataProvider.CreateParameter("@Entry", entry ?? "");
            System.Data.Common.DbDataReader reader = CurrentDataProvider.ExecuteReader(CommandType.Text, sql, parameters);
            object result = null;
            if (reader.Read() && !reader.IsDBNull(0)) result = reader.GetValue(0);
            reader.Close();

            //Returned value is byte[] object or null
            if (result != null) return (byte[])result;
            else return null;
        }


        /// <summary>
        /// Logs a message in TheraScribe's TSLog
        /// </summary>
        /// <remarks>
        /// LogMessage is used to log error messages from other classes.
        /// </remarks>
        public static void LogMessage(this Log log, string message) {
            log.WriteEntry(message);
            log.DefaultFileLogWriter.Flush();
        }

        /// <summary>
        /// Gets the last AutoIncremented inserted value
        /// </summary>
        /// <remarks>
        /// GetLastAutoincrementInserted is called immediately after performing
        /// an insert to retrieve the newly inserted ID.
        /// </remarks>
        public static int GetLastAutoincrementInserted(string table) {
            string sql;
            if (DatabaseType == DatabaseType.SqlServer) sql = "SELECT IDENT_CURRENT('" + (table ?? "").Replace("'", "''") + "') AS ID";
            else sql = "SELECT @@IDENTITY AS ID";

            return Convert.ToInt32(CurrentDataProvider.ExecuteScalar(sql));
        }

        /// <summary>
        /// Gets or sets the Default Setting for the Document General Credentials Section
        /// </summary>
        /// <remarks>
        /// This property is used on the ManageClient table form on the
        /// plannerDataSet.Episode_Notes_Pertaining.RowChanging event.
        /// It is used to set the Sessions As Authorized of the EditCredential
        /// Form to the value required depending on the setting.
        /// </remarks>
        public static bool DefaultSessionsAsAuthorized {
            get {
                FENRERA.Configuration.Setting setting = new FENRERA.Configuration.Setting("Setting");
                string section = "Default";
                string entry = "Sessions As Authorized";

                //Default to false
                return setting.GetValue(section, entry, false);
            }
            set {
                FENRERA.Configuration.Setting setting = new FENRERA.Configuration.Setting("Setting");
                string section = "Default";
                string entry = "Sessions As Authorized";
                setting.SetValue(section, entry, value);
            }
        }
    }
}
#endregion
