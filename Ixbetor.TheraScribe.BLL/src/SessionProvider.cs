/*
 * Business object linking a provider to a group session through GroupSessionID and ProviderID,
 * with an OutlookLinkID. The ID setters report changes through PropertyHasChanged only when the
 * value actually differs. ProviderName is looked up lazily from ProviderID and is not one of the
 * change-tracked properties.
 */
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    ///   This is a strongly typed business object to represent a Session Provider.
    /// </summary>
    public class SessionProvider : BusinessObject<SessionProvider> {
        #region Fields
        private int _sessionProviderID;
        private int _groupSessionID;
        private int _providerID;
        private string _outlookLinkID;

        /// <summary>
        /// Marked with Column(false), unlike the other fields.
        /// </summary>
        [Column(false)]
        private string _providerName;
        #endregion Fields

        #region Business Object overrides
        public override object GetPrimaryKey() {
            return _sessionProviderID;
        }

        #endregion Business Object overrides

        #region Property Accessors
        public int SessionProviderID { get { return _sessionProviderID; } }

        public int GroupSessionID {
            get { return _groupSessionID; }
            set {
                if (value != _groupSessionID) {
                    _groupSessionID = value;
                    PropertyHasChanged("GroupSessionID");
                }
            }
        }
        public int ProviderID {
            get { return _providerID; }
            set {
                if (value != _providerID) {
                    _providerID = value;
                    PropertyHasChanged("ProviderID");
                }
            }
        }

        public string OutlookLinkID {
            get { return _outlookLinkID; }
            set {
                if (value != _outlookLinkID) {
                    _outlookLinkID = value;
                    PropertyHasChanged("OutlookLinkID");
                }
            }
        }

        /// <summary>
        /// Read-only. On the first read with a non-zero ProviderID, the name is fetched with
        /// Provider.GetName and cached. Later reads return the cached value, even if ProviderID has
        /// changed since. If GetName returns null, the lookup is tried again on the next read. When
        /// ProviderID is 0, the result is null unless a name was cached earlier.
        /// </summary>
        public string ProviderName {
            get {
                if (ProviderID != 0 && _providerName == null) {
                    _providerName = Provider.GetName(_providerID);
                }
                return _providerName;
            }
        }

        #endregion Property Accessors
    }
}
