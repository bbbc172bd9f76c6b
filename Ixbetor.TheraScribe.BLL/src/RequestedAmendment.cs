using System;
using System.Data.Common;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Created by BusinessObject Generator on 2/10/2010 3:37:50 PM.
    /// </summary>
    [Serializable]
    public class RequestedAmendmentCollection : BusinessList<RequestedAmendment>
    {
    }

    /// <summary>
    /// Created by BusinessObject Generator on 2/10/2010 3:37:48 PM.
    /// </summary>
    [Serializable]
    public class RequestedAmendment : BusinessObject<RequestedAmendment>
    {
        #region Private Members

        /// <summary>
        /// The ID has no setter. It is filled from the Report row when loaded.
        /// </summary>
        private int _requestedAmendmentID;
        private DateTime? _requestDate = null;
        private string _dataSection;
        private string _amendment;
        /// <summary>
        /// A new request starts with IsApproved false, and ApproveDenyDate null until a decision is
        /// recorded.
        /// </summary>
        private bool _isApproved;
        private string _denialReason;
        private string _personRequesting;
        private string _personApprovingDenying;
        private DateTime? _approveDenyDate = null;

        #endregion
        //
        #region public Properties
		/// <summary>
		/// Gets the primary key of this instance
		/// </summary>
		/// <remarks>Useful if building a more generic collection.</remarks>
		/// <returns>The primary key of the object.</returns>
		public override object GetPrimaryKey() { return _requestedAmendmentID; }

        /// <summary>
        /// Gets or sets the value of the RequestedAmendmentID property.
        /// </summary>
        public int RequestedAmendmentID
        {
            // Read-only. It is filled from the database row.
            get
            {
                return this._requestedAmendmentID;
            }
        }

        /// <summary>
        /// Gets or sets the value of the RequestDate property.
        /// </summary>
        public DateTime? RequestDate
        {
            get
            {
                return this._requestDate;
            }
            set
            {
                // Comparing nullable dates treats null as equal only to null, so clearing a set
                // date counts as a change.
                if (value != this._requestDate)
                {
                    this._requestDate = value;
                    this.PropertyHasChanged("RequestDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the DataSection property.
        /// </summary>
        public string DataSection
        {
            get
            {
                return this._dataSection;
            }
            set
            {
                // Setters raise PropertyHasChanged only on an actual change, so assigning the same
                // value leaves the object clean.
                if (value != this._dataSection)
                {
                    this._dataSection = value;
                    this.PropertyHasChanged("DataSection");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the Amendment property.
        /// </summary>
        public string Amendment
        {
            get
            {
                return this._amendment;
            }
            set
            {
                // Amendment has no length rule, unlike the short text fields.
                if (value != this._amendment)
                {
                    this._amendment = value;
                    this.PropertyHasChanged("Amendment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the IsApproved property.
        /// </summary>
        public bool IsApproved
        {
            get
            {
                return this._isApproved;
            }
            set
            {
                // The flag marks a change only when it flips.
                if (value != this._isApproved)
                {
                    this._isApproved = value;
                    this.PropertyHasChanged("IsApproved");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the DenialReason property.
        /// </summary>
        public string DenialReason
        {
            get
            {
                return this._denialReason;
            }
            set
            {
                if (value != this._denialReason)
                {
                    this._denialReason = value;
                    this.PropertyHasChanged("DenialReason");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the PersonRequesting property.
        /// </summary>
        public string PersonRequesting
        {
            get
            {
                return this._personRequesting;
            }
            set
            {
                if (value != this._personRequesting)
                {
                    this._personRequesting = value;
                    this.PropertyHasChanged("PersonRequesting");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the PersonApprovingDenying property.
        /// </summary>
        public string PersonApprovingDenying
        {
            get
            {
                return this._personApprovingDenying;
            }
            set
            {
                if (value != this._personApprovingDenying)
                {
                    this._personApprovingDenying = value;
                    this.PropertyHasChanged("PersonApprovingDenying");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ApproveDenyDate property.
        /// </summary>
        public DateTime? ApproveDenyDate
        {
            get
            {
                return this._approveDenyDate;
            }
            set
            {
                if (value != this._approveDenyDate)
                {
                    this._approveDenyDate = value;
                    this.PropertyHasChanged("ApproveDenyDate");
                }
            }
        }

        #endregion
        //
        protected override void AddBusinessRules()
        {
            // DataSection is limited to 100 characters. DenialReason and both person names are
            // limited to 150.
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("DataSection", 100));
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("DenialReason", 150));
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("PersonRequesting", 150));
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("PersonApprovingDenying", 150));
        }
    }
}
