/*
 * Business object for one session modality, holding a modality label and a CPT code and keyed by
 * SessionModalityID. The property setters record a change through PropertyHasChanged only when the
 * new value differs from the current one, so assigning the same value leaves the object unchanged.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    ///   This is a strongly typed business object to represent a Session Modality.
    /// </summary>
    [Serializable()]
    public class SessionModality : BusinessObject<SessionModality> {
        #region Fields
        private int _sessionModalityID;
        public string _modality;
        private string _cPTCode;
        #endregion Fields

        #region Business Object overrides
        /// <summary>
        /// Returns the ID field, which has no public setter in this class.
        /// </summary>
        public override object GetPrimaryKey() {
            return _sessionModalityID;
        }
        #endregion Business Object overrides

        #region Property Accessors
        public int SessionModalityID { get { return _sessionModalityID; } }
        public string Modality {
            get { return _modality; }
            set {
                if (value != _modality) {
                    _modality = value;
                    PropertyHasChanged("Modality");
                }
            }
        }

        public string CPTCode {
            get { return _cPTCode; }
            set {
                if (value != _cPTCode) {
                    _cPTCode = value;
                    PropertyHasChanged("CPTCode");
                }
            }
        }
        #endregion Property Accessors
    }
}
