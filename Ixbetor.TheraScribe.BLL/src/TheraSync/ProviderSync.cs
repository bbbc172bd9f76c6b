using System;
using System.Data.Common;
using System.Windows.Forms;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.ComponentModel;
using System.Xml;
using FENRERA.Licensing;
using FENRERA.Configuration;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
    /// <summary>
    /// A strongly-typed collection of ProviderSync objects.
    /// </summary>    
    [Serializable]
    public class ProviderSyncCollection : SyncCollectionBase<ProviderSync> 
    {
        public override string TypeDescription { get { return "Provider"; } }
        /// <summary>
        /// Providers removed through the delete action are deactivated, not deleted, as
        /// UpdateLocalData shows.
        /// </summary>
        protected override string DeleteAction { get { return "Deactivating"; } }

        /// <summary>
        /// The order is: clear the external IDs of inactive providers, then handle the local
        /// records, then bring in the external ones.
        /// </summary>
        public override void UpdateLocalData()
        {
            // This must run on the local collection, whose ExternalObjects holds the external
            // side.
            if (ExternalObjects == null)
            {
                throw new Exception("Cannot call UpdateLocalData from the External objects");
            }
            string sql;

            // Set the external id of any inactive providers to null
            // Not needed for Tbird as this is done in the ActivateProviderByID method
            if (Common.EditionMode != EditionMode.Essential)
            {
                // Inactive providers lose their external ID so they no longer link to external
                // records. This step is skipped in the Essential edition.
                sql = @"UPDATE Provider SET ExternalID = Null WHERE IsActive = 0";
                Common.CurrentDataProvider.ExecuteCommand(sql);
            }

            // Set the external id of any providers to null
            // where the link has been removed or the delete action is Delete
            foreach (ProviderSync obj in this)
            {
                if (obj.LinkRemoved)
                {
                    obj.ExternalID = null;
                    // These setters do not call PropertyHasChanged, so MarkDirty is what flags the
                    // record as changed.
                    obj.MarkDirty();
                }
                else if (obj.SyncLink == null && obj.UnlinkedAction == SyncAction.Delete)
                {
                    // The delete action deactivates the provider and unlinks it; the row is kept.
                    obj.ExternalID = null;
                    obj.IsActive = false;
                    obj.MarkDirty();
                }
            }
            // Now transfer records from External objects.
            foreach (ProviderSync obj in ExternalObjects)
            {
                if (obj.SyncLink == null && obj.UnlinkedAction == SyncAction.Transfer)
                {
                    // First, check if the external id matches an inactive provider
                    if (obj.ExternalID != null && InactiveIDList.Contains(obj.ExternalID))
                    {
                        // In the Essential edition nothing is reactivated. In either edition, the
                        // object is still added below as a new record.
                        if (Common.EditionMode != EditionMode.Essential)
                        {
                            // This will reactivate the provider but also run updates, new credential checks and charges
                            // So don't do that for Tbird
                            Provider.ActivateProviderByExternalID(obj.ExternalID);
                        }
                    }
                    else if (Common.EditionMode == EditionMode.Essential)
                    {
                        // Don't add providers if licensed for Tbird
                        // As providers are just used for the app title for T_Bird
                        obj.IsActive = false;
                    }
                    else
                    {
                        obj.IsActive = true;
                    }

                    // Set the UserID
                    obj.UserID = obj.FirstName + obj.LastName;
                    // The UserID set just above is first name plus last name with no separator,
                    // passed through TrimLength with a limit of 50, for example "Ann" and "Lee"
                    // give "AnnLee". The object is flagged new before it joins the local
                    // collection.
                    obj.IsNew = true;
                    this.Add(obj);
                }
                else if (obj.SyncLink != null) obj.SyncLink.TransferToLocal();
            }
        }
    }

    /// <summary>
    /// A strongly-typed representation of the TherascribeClient Provider object.
    /// Provider represents a person who can provide treatment and can use TheraScribe.
    /// </summary>    
    [Serializable]
    [PrimaryKey("ProviderID")]
    [Table("Provider")]
    public class ProviderSync : SyncObjectBase<ProviderSync>
    {
        #region Private Instance Fields

        private int             _providerID;
        private string          _firstName;
        private string          _lastName;
        private string          _middleInitial;
        private string          _degree;
        private string          _title;
        private string          _license;
        private int             _securityLevelID         = 3;
        private string          _userID;
        private string          _activationCode;
        private bool            _isActive                = true;
        /// <summary>
        /// Each instance gets a new GUID when built.
        /// </summary>
        private Guid            _providerGUID            = Guid.NewGuid();

        #endregion

        #region Load constructors

        public ProviderSync() { }

        public ProviderSync(XmlReader reader) : base(reader) { }

        #endregion

        #region Business Properties and Methods

        /// <summary>
        /// Returns the object's primary key.
        /// </summary>
        public override object GetPrimaryKey() { return _providerID; }

        /// <summary>
        /// Gets the provider ID.
        /// </summary>
        public int ProviderID { get { return _providerID; } }

        /// <summary>
        /// Gets or sets the value for FirstName
        /// </summary>
        /// <value>FirstName</value>        
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                // FirstName cannot be changed after a T_Bird installation is activated.
                if (_activationCode == null)
                {
                    // Once an activation code is present, assignments are dropped without any
                    // error. Otherwise the value goes through TrimLength with a limit of 50.
                    _firstName = TrimLength(value, 50);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for LastName
        /// </summary>
        /// <value>LastName</value>        
        public string LastName
        {
            get { return _lastName; }
            set
            {
                // LastName cannot be changed after a T_Bird installation is activated.
                if (_activationCode == null)
                {
                    _lastName = TrimLength(value, 50);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for MiddleInitial
        /// </summary>
        /// <value>MiddleInitial</value>        
        public string MiddleInitial
        {
            get { return _middleInitial; }
            set 
            {
                // MiddleInitial cannot be changed after a T_Bird installation is activated.
                if (_activationCode == null)
                {
                    // The limit passed to TrimLength here is 1, not 50.
                    _middleInitial = TrimLength(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for Degree
        /// </summary>
        /// <value>Degree</value>        
        public string Degree
        {
            get { return _degree; }
            // Degree, Title, License and UserID have no activation-code guard, so they can always
            // be changed.
            set { _degree = TrimLength(value, 50); }
        }

        /// <summary>
        /// Gets or sets the value for Title
        /// </summary>
        /// <value>Title</value>        
        public string Title
        {
            get { return _title; }
            set { _title = TrimLength(value, 50); }
        }

        /// <summary>
        /// Gets or sets the value for License
        /// </summary>
        /// <value>License</value>        
        public string License
        {
            get { return _license; }
            set { _license = TrimLength(value, 50); }
        }

        /// <summary>
        /// Gets or sets the value for UserID
        /// </summary>
        /// <value>UserID</value>        
        public string UserID
        {
            get { return _userID; }
            set { _userID = TrimLength(value, 50); }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                // The setter has no activation-code guard and no change tracking. Callers use
                // MarkDirty when the change must be saved.
                _isActive = value;
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add instance rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "LastName");
            ValidationRules.AddRule(CommonRules.StringRequired, "FirstName"); 
        }

        #endregion

        #region Comparison

        /// <summary>
        /// Formats the object as a string for insert into an XML file.
        /// </summary>
        public override string ToString()
        {
            // The result is "Last, First", for example "Lee, Ann". Equals compares these strings.
            return _lastName + ", " + _firstName;
        }

        public override string CompareValue()
        {
            // The value is in lower case with no space, so "Lee, Ann" gives "lee,ann". A null
            // first or last name throws.
            return _lastName.ToLower() + "," + _firstName.ToLower();
        }

        /// <summary>
        /// Compares the business object to this business object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Providers with the same first and last names count as equal whatever their IDs. A
            // null argument throws.
            return this.ToString() == obj.ToString();
        }

        #endregion
    }
}
