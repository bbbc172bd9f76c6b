/*
 * Models an insurance authorization: a dated approval of a number of sessions, valid between
 * optional start and end dates, with a count of sessions used; a companion list type holds several
 * of them. Date checks treat a missing start as 1 Jan 1900 and a missing end as 1 Jan 3000, so an
 * open side covers any realistic date. The limit and remaining-session properties compare the
 * authorized count against either SessionsUsed or the separate SessionsUsedOverall field. When no
 * authorized count is set, every limit reads as reached and nothing remains.
 */
using System;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable]
    public class InsuranceAuthorizationCollection : BusinessList<InsuranceAuthorization>
    {

    }

    [Serializable]
    public class InsuranceAuthorization : FENRERA.Data.BusinessObjects.BusinessObject<InsuranceAuthorization>
    {
        private int _insuranceAuthorizationID;
        /// <summary>
        /// New authorizations default to today's date instead of DateTime.MinValue.
        /// </summary>
        private DateTime _authorizationDate = DateTime.Today;
        /// <summary>
        /// These null defaults mean the value has not been entered. The properties below treat null
        /// differently from zero.
        /// </summary>
        private Nullable<short> _numberSessionsAuthorized = null;
        private Nullable<DateTime> _startDate = null;
        private Nullable<DateTime> _endDate = null;
        private string _authorizationNumber;
        private Nullable<int> _sessionsUsed = null;

        /// <summary>
        /// Unlike the private fields, this public field carries Column(false) and has no change
        /// notification. It feeds only ReachedOverallLimit and SessionsRemainingOverall.
        /// </summary>
        [Column(false)]
        public Nullable<int> SessionsUsedOverall = null;

        public override object GetPrimaryKey()
        {
            return _insuranceAuthorizationID;
        }

        public int InsuranceAuthorizationID
        {
            get { return _insuranceAuthorizationID; }
        }

        public DateTime AuthorizationDate
        {
            get { return _authorizationDate; }
            set
            {
                if (value != _authorizationDate)
                {
                    _authorizationDate = value;
                    PropertyHasChanged("AuthorizationDate");
                }
            }
        }

        public Nullable<short> NumberSessionsAuthorized
        {
            get { return _numberSessionsAuthorized; }
            set
            {
                if (value != _numberSessionsAuthorized)
                {
                    _numberSessionsAuthorized = value;
                    PropertyHasChanged("NumberSessionsAuthorized");
                }
            }
        }

        public Nullable<DateTime> StartDate
        {
            get { return _startDate; }
            set
            {
                if (value != _startDate)
                {
                    _startDate = value;
                    PropertyHasChanged("StartDate");
                }
            }
        }

        public Nullable<DateTime> EndDate
        {
            get { return _endDate; }
            set
            {
                if (value != _endDate)
                {
                    _endDate = value;
                    PropertyHasChanged("EndDate");
                }
            }
        }

        public string AuthorizationNumber
        {
            get { return _authorizationNumber; }
            set
            {
                if (value != _authorizationNumber)
                {
                    _authorizationNumber = value;
                    PropertyHasChanged("AuthorizationNumber");
                }
            }
        }

        /// <summary>
        /// Sets the used count without calling PropertyHasChanged. The SessionsUsed setter below
        /// does raise a notification for the same field.
        /// </summary>
        public void SetSessionsUsed(Nullable<int> value)
        {
            _sessionsUsed = value;
        }

        public Nullable<int> SessionsUsed
        {
            get { return _sessionsUsed; }
            set
            {
                if (value != _sessionsUsed)
                {
                    _sessionsUsed = value;
                    PropertyHasChanged("SessionsUsed");
                }
            }
        }

        /// <summary>
        /// Re-evaluated against DateTime.Today on every read, so the result can change from one day
        /// to the next.
        /// </summary>
        public bool IsCurrent
        {
            get
            {
                return IsValidForDate(DateTime.Today);
            }
        }
        

        public bool IsValidForDate(DateTime date)
        {
            // Both bounds are inclusive. Example: StartDate 1 Mar, EndDate null and date 15 Jun
            // give a range from 1 Mar to 1 Jan 3000, so the result is true.
            DateTime startDate = StartDate ?? new DateTime(1900,1,1);
            DateTime endDate = EndDate ?? new DateTime(3000,1,1);
            return date >= startDate && date <= endDate;
        }

        public bool ReachedLimit
        {
            get
            {
                // With no authorized count, the limit counts as reached, so such an authorization
                // reads as exhausted.
                if (!NumberSessionsAuthorized.HasValue) return true;

                int authorized = NumberSessionsAuthorized ?? 0;
                int used = _sessionsUsed ?? 0;

                // Example: 10 authorized and 10 used gives true. With 10 authorized and used still
                // null, the result is false, because a null used count never reaches the limit
                // even though it is read as 0 above.
                return used >= authorized && _sessionsUsed.HasValue && NumberSessionsAuthorized.HasValue;
            }
        }

        public bool ReachedOverallLimit
        {
            get
            {
                // Applies the same rule as ReachedLimit, but against SessionsUsedOverall.
                if (!NumberSessionsAuthorized.HasValue) return true;

                int authorized = NumberSessionsAuthorized ?? 0;
                int used = SessionsUsedOverall ?? 0;

                return used >= authorized && SessionsUsedOverall.HasValue && NumberSessionsAuthorized.HasValue;
            }
        }


        public int SessionsRemaining
        {
            get
            {
                // No authorized count gives 0, matching ReachedLimit's true. Otherwise a null used
                // count counts as 0. Example: 12 authorized and 5 used gives 7, and 12 authorized
                // with 15 used gives -3, since the result is not clamped.
                if (!NumberSessionsAuthorized.HasValue) return 0;

                return NumberSessionsAuthorized.Value - (_sessionsUsed ?? 0);
            }
        }

        public int SessionsRemainingOverall
        {
            get
            {
                if (!NumberSessionsAuthorized.HasValue) return 0;

                // Uses the same subtraction as SessionsRemaining, with SessionsUsedOverall in
                // place of the per-authorization count.
                return NumberSessionsAuthorized.Value - (SessionsUsedOverall ?? 0);
            }
        }


        protected override void AddBusinessRules()
        {
            // Only AuthorizationNumber is length-checked, at 50 characters. The dates and counts
            // have no rules here.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuthorizationNumber", 50));
        }

    }
}
