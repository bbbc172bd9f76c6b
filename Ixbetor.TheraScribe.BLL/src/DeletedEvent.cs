/*
 * Business object for one deleted-event record, keyed by an integer ID and holding a provider ID
 * and a link ID string. Setters call PropertyHasChanged only when the value actually differs. The
 * static GetByProvider selects all DeletedEvent rows for a provider's ID and loads them into a
 * DeletedEventCollection.
 */
using System;
using FENRERA.Data.BusinessObjects;
using System.Data;
using System.Data.Common;

namespace Ixbetor.TheraScribe.BLL {
    [Serializable()]
    public class DeletedEvent : BusinessObject<DeletedEvent> {

        #region Variables

        /// <summary>
        /// Returned by GetPrimaryKey; it has no setter, so DeletedEventID is read-only to callers.
        /// </summary>
        private int _deletedEventID;

        private int _providerID;

        private string _outlookLinkID;

        #endregion

        #region BusinessObject

        public override object GetPrimaryKey() {
            return this._deletedEventID;
        }

        #endregion

        #region Properties

        public int DeletedEventID {
            get { return this._deletedEventID; }
        }

        public int ProviderID {
            get { return this._providerID; }
            set {
                // Assigning the same ID again skips PropertyHasChanged.
                if (value != this._providerID) {
                    this._providerID = value;
                    this.PropertyHasChanged("ProviderID");
                }
            }
        }


        public string OutlookLinkID {
            get { return this._outlookLinkID; }
            set {
                // String != compares contents, so assigning an equal string skips
                // PropertyHasChanged.
                if (value != this._outlookLinkID) {
                    this._outlookLinkID = value;
                    this.PropertyHasChanged("OutlookLinkID");
                }
            }
        }

        #endregion

        #region BusinessRules

        /// <summary>
        /// No rules are added beyond the base ones.
        /// </summary>
        protected override void AddBusinessRules() {
            base.AddBusinessRules();
        }

        #endregion

        #region Methods

        public static DeletedEventCollection GetByProvider(Provider provider) {
            string sql = "SELECT * FROM DeletedEvent WHERE ProviderID = @ProviderID";
            // The provider ID goes in as a parameter, not in the SQL text; a null provider throws
            // here.
            DbParameter[] parms = new DbParameter[] {
                Common.CurrentDataProvider.CreateParameter("@ProviderID",provider.ProviderID)
            };
            DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(sql, parms);
            DeletedEventCollection returnValue = new DeletedEventCollection();
            returnValue.FillAll(ds);
            return returnValue;
        }


        #endregion

    }
}
