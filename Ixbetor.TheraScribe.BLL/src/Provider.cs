/*
 * Models a provider (clinician) record: name parts, login, encrypted password, security level,
 * GUID and activation code, with static queries that load providers through
 * Common.CurrentDataProvider. Each property setter normalizes its value and calls
 * PropertyHasChanged only on a real change. Activation is checked per instance and cached in
 * _hasValidActivation. A static list of activated provider IDs, _activatedProviders, is built
 * lazily by GetActivated or SetActivatedIDs. That list is discarded by ResetCache, Insert, Delete
 * and the ActivationCode setter, so the next activated-provider query rebuilds it from the
 * database.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.BusinessObjects.Mapping;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    ///	Provider Object
    /// </summary>
    /// <remarks>
    /// Summary description for Provider
    /// </remarks>
    [Serializable()]
    public class Provider : BusinessObject<Provider>
    {
 
        #region Constructors

        /// <summary>
        /// The field initializers give each new instance IsActive true, SecurityLevel Basic and a
        /// freshly generated ProviderGUID.
        /// </summary>
        public Provider()
        {
        }
        #endregion
        #region Fields

        /// <summary>
        /// DefaultProviderCheck assigns this value as the login password of the provider it
        /// creates; the Password setter stores it encrypted.
        /// </summary>
        public const string DefaultProviderPassword = "password";

        private int _providerID;
        private string _firstName;
        private string _lastName;
        private string _middleInitial;
        private string _degree;
        private string _title;
        private string _license;
        private string _emailAddress;
        private string _userID;
        /// <summary>
        /// Holds the encrypted text, never the plain password; Password decrypts it on read and
        /// UnencryptedPassword exposes it as stored.
        /// </summary>
        private string _password;
        /// <summary>
        /// Binary serialization skips this field, so a deserialized copy reports a null ExternalID.
        /// </summary>
        [NonSerialized]
        private string _externalID;
        private bool _isActive = true;
        private string _activationCode;
 

        // fields not to be persisted 
        [Column(false)]
        private byte[] _fileBytes;

        /// <summary>
        /// The SecurityLevel getter ignores this stored value for the provider whose GUID equals
        /// DefaultProviderGUID.
        /// </summary>
        private SecurityLevel _securityLevel = SecurityLevel.Basic;
        /// <summary>
        /// Every new instance starts with its own random GUID unless it is assigned or filled from
        /// a row.
        /// </summary>
        private Guid _providerGUID = Guid.NewGuid();
        /// <summary>
        /// Marks the single built-in provider; GetSingleProvider looks it up and the SecurityLevel
        /// getter always reports Administrator for it.
        /// </summary>
        public static readonly Guid DefaultProviderGUID = new Guid("79B4F970-6CA9-5994-B844-76436E13DD8F");
        /// <summary>
        /// Excluded from persistence by Column(false); the list is exposed through AlternateGUIDs
        /// and nothing in this class adds to it.
        /// </summary>
        [Column(false)]
        private List<Guid> _alternateGUIDs = new List<Guid>();
        /// <summary>
        /// Null means not yet computed; the ActivationCode setter resets it to null so the next
        /// HasValidActivation read recomputes.
        /// </summary>
        [Column(false)]
        private bool? _hasValidActivation = null;
        /// <summary>
        /// Shared by all instances; null means the list must be rebuilt from the database before
        /// use.
        /// </summary>
        private static List<int> _activatedProviders = null;

 
        #endregion

        #region Override Methods

        public override object GetPrimaryKey()
        {
            return _providerID;
        }
        #endregion
        #region Public Fields

        /// <summary>
        /// There is no setter, so a newly constructed Provider reports 0 until its fields are
        /// filled from a row.
        /// </summary>
        public int ProviderID
        {
            get { return _providerID; }
        }
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                // The comparison uses the untrimmed value, so assigning " Ann " over a stored
                // "Ann" stores "Ann" again and still raises a change; a null value throws from
                // Trim unless the field is already null.
                if (value != this._firstName)
                {
                    this._firstName = value.Trim();
                    PropertyHasChanged("FirstName");
                }
            }
        }
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value != this._lastName)
                {
                    this._lastName = value.Trim();
                    PropertyHasChanged("LastName");
                }
            }
        }
        public string MiddleInitial
        {
            get
            {
                return _middleInitial;
            }
            set
            {
                if (value != this._middleInitial)
                {
                    // Blank or whitespace-only input becomes null, so the name formatters leave
                    // out the initial; for example "  " is stored as null.
                    if (string.IsNullOrWhiteSpace(value)) this._middleInitial = null;
                    else this._middleInitial = value.Trim();
                    PropertyHasChanged("MiddleInitial");
                }
            }
        }
        public string Degree
        {
            get
            {
                return _degree;
            }
            set
            {
                if (value != this._degree)
                {
                    // Stored as given, without the trimming applied to the name fields.
                    this._degree = value;
                     PropertyHasChanged("Degree");
                }
            }
        }
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (value != this._title)
                {
                    this._title = value;
                    PropertyHasChanged("Title");
                }
            }
        }
        public string License
        {
            get
            {
                return _license;
            }
            set
            {
                if (value != this._license)
                {
                    this._license = value;
                    PropertyHasChanged("License");
                }
            }
        }
        public string EmailAddress
        {
            get
            {
                return _emailAddress;
            }
            set
            {
                if (value != this._emailAddress)
                {
                    this._emailAddress = value;
                    PropertyHasChanged("EmailAddress");
                }
            }
        }
        public string UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                if (value != this._userID)
                {
                    this._userID = value;
                    PropertyHasChanged("UserID");
                }
            }
        }
        public string Password
        {
            get
            {
                // An empty stored value returns null without calling DecryptString.
                if (string.IsNullOrEmpty(_password)) return null;
                else return Common.DecryptString(_password);
            }
            set
            {
                // Clearing always raises the change notification, even when the password was
                // already empty.
                if (string.IsNullOrEmpty(value))
                {
                    _password = null;
                    PropertyHasChanged("Password");
                    return;
                }
                // The comparison is done on the encrypted text, so a change is reported only when
                // the new ciphertext differs from the stored one.
                string pwd = Common.EncryptString(value);
                if (pwd != _password)
                {
                    _password = pwd;
                    PropertyHasChanged("Password");
                }
            }
        }
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (value != this._isActive)
                {
                    this._isActive = value;
                    PropertyHasChanged("IsActive");
                }
            }
        }
        public SecurityLevel SecurityLevel
        {
            get
            {
                // The stored level is bypassed here, but the setter still records whatever is
                // assigned for the default provider.
                if (_providerGUID == DefaultProviderGUID)
                    return SecurityLevel.Administrator;
                else return _securityLevel;
            }
            set
            {
                if (value != this._securityLevel)
                {
                    this._securityLevel = value;
                     PropertyHasChanged("SecurityLevel");
                }
            }
        }
        public Guid ProviderGUID
        {
            get
            {
                return _providerGUID;
            }
            set
            {
                if (value != this._providerGUID)
                {
                    this._providerGUID = value;

                    PropertyHasChanged("ProviderGUID");
                }
            }
        }
        public string ExternalID
        {
            get
            {
                return _externalID;
            }
            set
            {
                if (value != this._externalID)
                {
                    this._externalID = value;

                    PropertyHasChanged("ExternalID");
                }
            }
        }
        public string ActivationCode
        {
            get
            {
                return _activationCode;
            }
            set
            {
                if (value != _activationCode)
                {
                    _activationCode = value;
                    // A new code invalidates the cached validity and the static activated-ID list,
                    // because this provider may join or leave that set; HasActivation and
                    // HasValidActivation are notified because both derive from the code.
                    _hasValidActivation = null;
                    PropertyHasChanged("ActivationCode");
                    PropertyHasChanged("HasActivation");
                    PropertyHasChanged("HasValidActivation");
                    _activatedProviders = null;
                }
            }
        }
        public string FullName
        {
            get
            {
                if (this == null) return null;
                // With Last "Smith", First "Ann", MiddleInitial "B" and Degree "PhD", this builds
                // "Smith, Ann B (PhD)".
                string s = _lastName + ", " + _firstName;
                if (!string.IsNullOrEmpty(_middleInitial))
                    s += " " + _middleInitial;
                if (!string.IsNullOrEmpty(_degree))
                    s += " (" + _degree + ")";
                return s;
            }
        }
        public string LastFirstMiddle
        {
            get
            {
                // With the same names this gives "Smith, Ann B."; with no initial it gives "Smith,
                // Ann".
                string s = _lastName + ", " + _firstName;
                if (!string.IsNullOrEmpty(_middleInitial))
                    s += " " + _middleInitial + ".";
                return s;
            }
        }
        public string FirstMiddleLast
        {
            get
            {
                // With the same names this gives "Ann B. Smith"; with no initial it gives "Ann
                // Smith".
                string s = _firstName;
                if (!string.IsNullOrEmpty(_middleInitial))
                    s += " " + _middleInitial + ".";
                s += " " + _lastName;
                return s;
            }
        }
        public bool HasActivation
        {
            get
            {
                // Essential and Trial editions count every provider as having an activation;
                // otherwise any non-empty code counts, whether or not it is valid.
                if (Common.EditionMode == EditionMode.Essential || Common.EditionMode == EditionMode.Trial) return true;
                return !string.IsNullOrEmpty(_activationCode);
            }
        }
        public bool HasValidActivation
        {
            get
            {
                // A cached result is returned without re-checking the code.
                if (_hasValidActivation.HasValue)
                    return _hasValidActivation.Value;

                // These editions need no per-provider code, so the result is cached as true.
                if (Common.EditionMode == EditionMode.Essential || Common.EditionMode == EditionMode.Trial)
                {
                    _hasValidActivation = true;
                    return true;
                }
                else if (HasActivation && _activationCode.Length < 15)
                {
                    // Codes shorter than 15 characters are checked against the provider's name
                    // parts by UserNameEncoding.Decrypt; this result is not stored in
                    // _hasValidActivation, so each read repeats the check.
                    return RegistrationBLL.UserNameEncoding.Decrypt(_firstName, _middleInitial, _lastName, _activationCode);
                }
                else if (HasActivation)
                {

                    // Longer codes are treated as license keys; ValidateLicenseKey returns null
                    // when the key is not accepted.
                    FENRERA.Licensing.EncryptedLicenseProvider licenseFactory = new FENRERA.Licensing.EncryptedLicenseProvider(); 
                    FENRERA.Licensing.EncryptedLicense license = licenseFactory.ValidateLicenseKey(_activationCode);
                    if (license == null)
                        _hasValidActivation = false;  // not a legit license
                    else
                    {
                        // A 4-argument checksum of first, middle and last name concatenated, with
                        // a null initial adding nothing, must match the license ProductInfo, which
                        // ties the key to this provider's name.
                        string info  = FENRERA.Licensing.EncryptedLicense.Checksum(_firstName +_middleInitial+_lastName, 4);
                        _hasValidActivation = license.ProductInfo == info;
                    }
                }
                else
                    _hasValidActivation = false;
                // Every branch except the short-code one has set the cached value before this
                // point.
                return _hasValidActivation.Value;

            }
        }
        /// <summary>
        /// Returns the encrypted form as stored, without decrypting.
        /// </summary>
        internal string UnencryptedPassword
        {
            get { return _password; }
        }
        /// <summary>
        /// Returns the live list, so callers that add or remove GUIDs change this instance
        /// directly.
        /// </summary>
        public List<Guid> AlternateGUIDs
        {
            get { return _alternateGUIDs; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only Basic and Advanced providers are restricted; any other stored level can view every
        /// episode. The field is read directly, so the default provider's Administrator override
        /// does not apply here.
        /// </summary>
        public bool CanViewEpisode(int episodeID)
        {
            if (_securityLevel == SecurityLevel.Advanced || _securityLevel == SecurityLevel.Basic)
            {
                // The right join keeps episodes without a team, and the provider matches as a team
                // member, the episode's provider or its supervisor.
                string cmd = "SELECT Episode.EpisodeID FROM ProviderTeam RIGHT OUTER JOIN Episode ON ProviderTeam.TeamID = Episode.TeamID\r\n"+
                             "          WHERE ("+_providerID.ToString()+" IN (ProviderTeam.ProviderID, Episode.ProviderID, Episode.SupervisorID)) AND Episode.EpisodeID = "+episodeID.ToString();
                object o = Common.CurrentDataProvider.ExecuteScalar(cmd, -1);
                // The result is compared with the -1 passed alongside the query; any other value
                // means a matching episode row was found.
                return ((int)o != -1);
            }
            else 
                return true;
        }

        /// <summary>
        /// This method is used by the Web Provider Registration utility to set the status of a
        /// Provider record to IsActive. Since a web user is not validated and authenticated, we
        /// need to provide access to this table through a stored procedure, so that the record 
        /// can be updated. Also, the external ID field is encrypted on the web version for security
        /// reasons, so we need to be able to set IsActive without reading the external ID.
        /// </summary>
        /// <param name="externalID"></param>
        public static void ActivateProviderByExternalID(string externalID)
        {
            // The external ID goes in as a parameter, and every row with that external ID is set
            // active.
            Common.CurrentDataProvider.ExecuteCommand("UPDATE Provider SET IsActive = 1 WHERE ExternalID = @ExternalID",
                        Common.CurrentDataProvider.CreateParameter("@ExternalID", externalID));
        }

        /// <summary>
        /// DefaultProviderCheck acts only in the Essential edition, clearing the static cache first
        /// so the lookup and any later activation queries start fresh.
        /// </summary>
        public static void DefaultProviderCheck()
        {
            if (Common.EditionMode == EditionMode.Essential)
            {
                ResetCache();

                // An existing default provider is left untouched, so repeated calls create at most
                // one.
                Provider provider = GetSingleProvider();
                if (provider == null)
                {
                    provider = new Provider();
                    provider.FirstName = "Default";
                    provider.LastName = "Provider";
                    provider.UserID = "user";
                    provider.IsActive = true;
                    provider.Password = DefaultProviderPassword;
                    provider.SecurityLevel = SecurityLevel.Administrator;
                    // Assigning the default GUID also makes the SecurityLevel getter report
                    // Administrator for this record.
                    provider.ProviderGUID = DefaultProviderGUID;
                    provider.Save();

                }
            }
        }

        /// <summary>
        /// Stores a signature value for this provider in the database.
        /// </summary>
        /// <param name="bytes">The array of bytes that make up the signature.</param>
        public void StoreSignature(byte[] bytes)
        {
            // Keeping the bytes lets SignatureBytes return them without querying the database
            // again.
            _fileBytes = bytes;
            DbParameter param = Common.CurrentDataProvider.CreateParameter("@FileObject", _fileBytes);
            // On SQL Server the parameter type is forced to Binary; the cast expects
            // CreateParameter to return a SqlParameter on that database.
            if (Common.DatabaseType == DatabaseType.SqlServer)
                ((System.Data.SqlClient.SqlParameter)param).DbType = System.Data.DbType.Binary;
            // The ProviderID in the WHERE clause must already be set, so the record has to exist
            // before a signature is stored.
            Common.CurrentDataProvider.ExecuteCommand("UPDATE Provider SET SignatureImage = @FileObject WHERE ProviderID = " + this.ProviderID.ToString(), param);
        }

        /// <summary>
        /// Returns an array of bytes corresponding to the signature for this provider from the database.
        /// </summary>
        /// <returns>the signature as an array of bytes</returns>
        public byte[] SignatureBytes()
        {
            // Loads lazily; when the column holds DBNull the field stays null, so later calls
            // query again.
            if (_fileBytes == null)
            {
                object o = Common.CurrentDataProvider.ExecuteScalar("SELECT SignatureImage FROM Provider WHERE ProviderID = " + this.ProviderID.ToString());
                if (o != DBNull.Value)
                    _fileBytes = (byte[])o;
            }
            return _fileBytes;
        }

       
        #endregion
        #region Validation

        /// <summary>
        /// Besides the uniqueness rule, these rules require first name, last name and password and
        /// cap each text field's length, with MiddleInitial limited to one character.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Add validation rules and rule args
            ValidationRules.AddRule(CommonRules.StringRequired, "FirstName");
            ValidationRules.AddRule(CommonRules.StringRequired, "LastName");
            // The required check is applied to the Password property, which is the decrypted
            // value.
            ValidationRules.AddRule(CommonRules.StringRequired, "Password");
            ValidationRules.AddRule(UserIDUnique, "UserID");

            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FirstName", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LastName", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MiddleInitial", 1));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Degree", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Title", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("License", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmailAddress", 200));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserID", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Password", 200));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ExternalID", 255));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ActivationCode", 100));
         }

        /// <summary>
        /// Rejects an empty login and the name "admin" in any casing, then checks case-insensitive
        /// uniqueness only against the other providers in the parent collection; the database is
        /// not queried.
        /// </summary>
        private bool UserIDUnique(object target, RuleArgs e)
        {
            if (string.IsNullOrEmpty(_userID))
            {
                e.Description = "Login Name is required."; ;
                return false;
            }
            if (_userID.ToLower() == "admin")
            {
                e.Description = "The user cannot have a Login Name of 'admin'";
                return false;
            }
            // A provider without a parent collection passes, since there are no siblings to
            // compare against.
            if (Parent == null)
                return true;
            foreach (Provider prov in (ProviderCollection)Parent)
            {
                // Siblings with the same ProviderID are skipped so the provider is not compared
                // with itself.
                if (prov.ProviderID != this._providerID)
                {
                    if (prov.UserID.ToLower() == this._userID.ToLower())
                    {
                        e.Description = "The Login Name must be unique";
                        return false;
                    }
                }
            }
            return true;
        }

    

        #endregion
        #region Insert/Update

        /// <summary>
        /// Only Insert and Delete are overridden, so adding or removing a provider clears the
        /// activated-ID cache and the next activated query rebuilds it.
        /// </summary>
        public override void Insert(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            base.Insert(parentObject, propertyMap);
            ResetCache();
        }

        public override void Delete(BaseBusinessObject parentObject, PropertyMap propertyMap)
        {
            base.Delete(parentObject, propertyMap);
            ResetCache();
        }

        #endregion
        #region Static Methods

        /// <summary>
        /// LoginProvider returns the provider only when an active row matches the user name and the
        /// password check passes; in every other case it returns null.
        /// </summary>
        public static Provider LoginProvider(string userName, string password)
        {
            DbParameter param = Common.CurrentDataProvider.CreateParameter("@UserName", userName);
            // Two result sets come back, the provider row and its teams, and FillAll receives both
            // tables.
            string cmdText =    "SELECT * FROM Provider WHERE UserID = @UserName AND IsActive <> 0;\r\n"+
                                "        SELECT Team.* FROM (ProviderTeam INNER JOIN Team ON ProviderTeam.TeamID = Team.TeamID) INNER JOIN Provider ON ProviderTeam.ProviderID = Provider.ProviderID\r\n"+
                                "          WHERE UserID = @UserName;";
            DataSet set = Common.CurrentDataProvider.ExecuteDataSet(cmdText, param);
            if (set.Tables[0].Rows.Count == 0)
                return null;
            Provider provider = new Provider();
            provider.FillAll(set);
            // A provider with no stored password logs in only when the supplied password is also
            // empty.
            if (string.IsNullOrEmpty(provider.Password) && string.IsNullOrEmpty(password))  // no password set
                return provider;

            // The decrypted password must equal the input exactly, including case; a stored
            // password with an empty input fails here.
            if (provider.Password != password)
                return null;

            return provider;
        }

        public static void ResetCache()
        { 
            // Only the shared ID list is dropped; per-instance _hasValidActivation values on
            // loaded providers are kept.
            _activatedProviders = null;
        }

        public static ProviderCollection GetAll(bool excludeInactive)
        {
            string cmdText;
            // Either form sorts by last name and then first name.
            if (excludeInactive)
                cmdText = "SELECT * FROM Provider WHERE IsActive <> 0 ORDER BY LastName, FirstName";
            else
                cmdText = "SELECT * FROM Provider ORDER BY LastName, FirstName";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
            ProviderCollection collection = new ProviderCollection();
            collection.Fill(reader);
            reader.Close();
            return collection;
        }

        public static ProviderCollection GetAll(int includeProviderID)
        {
            // Returns every active provider plus one specific provider even if inactive; for
            // example, passing 12 keeps an inactive provider 12 in the list.
            string cmdText = "SELECT * FROM Provider WHERE IsActive <> 0  OR ProviderID = " + includeProviderID.ToString() + " ORDER BY LastName, FirstName";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
            ProviderCollection collection = new ProviderCollection();
            collection.Fill(reader);
            reader.Close();
            return collection;
        }

        /// <summary>
        /// Builds the IN-list text from the cache; IDs 3 and 7 give "3, 7", and an empty cache
        /// gives null.
        /// </summary>
        private static string GetActivatedIDs()
        {
            string s = null;
            SetActivatedIDs();
            foreach (int id in _activatedProviders)
            {
                if (s == null)
                    s = id.ToString();
                else
                    s += ", " + id.ToString();
            }
            return s;
        }

        /// <summary>
        /// Builds the cache from every provider, inactive ones included, keeping those whose
        /// HasValidActivation is true; it does nothing if the cache already exists.
        /// </summary>
        private static void SetActivatedIDs()
        {
            if (_activatedProviders == null)
            {
                _activatedProviders = new List<int>();
                ProviderCollection providers = GetAll(false);
                foreach (Provider provider in providers)
                {
                    if (provider.HasValidActivation)
                        _activatedProviders.Add(provider.ProviderID);
                }
            }
        }
        /// <summary>
        /// When the cache is null, one pass both builds it and fills the result. That pass keeps
        /// only active providers and also adds includeProviderID, so the cache then differs from
        /// what SetActivatedIDs would build.
        /// </summary>
        public static ProviderCollection GetActivated(int? includeProviderID)
        {
            ProviderCollection collection = new ProviderCollection();
            if (_activatedProviders == null)
            {
                _activatedProviders = new List<int>();
                ProviderCollection providers = GetAll(false);
                foreach (Provider provider in providers)
                {
                    if (provider.IsActive && (provider.HasValidActivation || (includeProviderID.HasValue && provider.ProviderID == includeProviderID.Value)))
                    {
                        _activatedProviders.Add(provider.ProviderID);
                        collection.Add(provider);
                    }
                }
            }
            else if (_activatedProviders.Count > 0)
            {
                // If no activated providers (because no valid license yet), just return an empty collection.
                string extraID = "";
                if (includeProviderID.HasValue)
                    extraID = " OR ProviderID = " + includeProviderID.Value.ToString();
                // With cache 3 and 7 and includeProviderID 9 this gives "(IsActive <> 0 AND
                // ProviderID IN (3, 7)) OR ProviderID = 9", so provider 9 is returned even if
                // inactive.
                string cmdText = "SELECT * FROM Provider WHERE (IsActive <> 0 AND ProviderID  IN (" + GetActivatedIDs() + ")) " + extraID + " ORDER BY LastName, FirstName";
                IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
                collection.Fill(reader);
                reader.Close();
            }
            return collection;
        }

        public static ProviderCollection GetActivated()
        {
            // Same as GetActivated with no extra provider to include.
            return GetActivated(null);
        }

        public static ProviderCollection GetByActivationState(bool isActivated)
        {
            ProviderCollection collection = new ProviderCollection();
            string not = "";
            // "NOT" turns the filter into providers outside the activated set.
            if (!isActivated) not = "NOT";
            // When no provider is activated, GetActivatedIDs returns null and "-1" is used so the
            // IN clause still has a value.
            string cmdText = "SELECT * FROM Provider WHERE ProviderID "+not+" IN (" + (GetActivatedIDs() ?? "-1") + ")  ORDER BY LastName, FirstName";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
            collection.Fill(reader);
            reader.Close();
            return collection;
        }

        public static Provider GetByGuid(Guid providerGuid)
        {
            DbParameter param = Common.CurrentDataProvider.CreateParameter("@ProviderGUID", providerGuid);
            // The GUID is passed as a parameter; only the first matching row is read.
            IDataReader dr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Provider WHERE ProviderGUID = @ProviderGUID", param);
            if (dr.Read())
            {
                Provider provider = new Provider();
                provider.Fill(dr);
                dr.Close();
                return provider;
            }
            else
            {
                dr.Close();
                return null;
            }
        }

        public static Provider GetByID(int id)
        {
            // Only the first row of the filled collection is returned, and null is returned when
            // none match.
            string cmdText = "SELECT * FROM Provider WHERE ProviderID = " + id.ToString();
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
            ProviderCollection collection = new ProviderCollection();
            collection.Fill(reader);
            reader.Close();
            if (collection.Count == 0)
                return null;
            else
                return collection[0];
        }

        /// <summary>
        /// Each comma-separated part that parses as an integer is kept and re-formatted, so only
        /// numeric text reaches the query; "4, x, 12" becomes "4, 12". Null input, or input with no
        /// numeric parts, returns an empty collection without querying.
        /// </summary>
        public static ProviderCollection GetByIDList(string idList)
        {
            ProviderCollection collection = new ProviderCollection();
            List<string> ids = new List<string>();
            if (idList != null)
            {
                foreach (string part in idList.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                        ids.Add(id.ToString());
                }
            }
            if (ids.Count == 0)
                return collection;
            string cmdText = "SELECT * FROM Provider WHERE ProviderID IN (" + string.Join(", ", ids.ToArray()) + ")  ORDER BY LastName, FirstName";
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, cmdText);
            collection.Fill(reader);
            reader.Close();
            return collection;

        }

        public static Provider GetSingleProvider()
        {
            // The single provider is the one holding DefaultProviderGUID, created by
            // DefaultProviderCheck.
            return GetByGuid(DefaultProviderGUID);
        }
        public static string GetName(int id)
        { 
            Provider p;
            // In the Essential edition the id is ignored and the default provider's name is
            // returned.
            if (Common.EditionMode == EditionMode.Essential)// Single user version
                p = GetSingleProvider();
            else
                p = GetByID(id);
            // Returns FullName, or null when no provider is found.
            if (p != null)
                return p.FullName;
            else
                return null;
        }

        

        #endregion
    }
    /// <summary>
    /// Serializable list of Report objects with no members of its own.
    /// </summary>
    [Serializable()]
    public class ReportCollection : BusinessList<Report> { }

}
