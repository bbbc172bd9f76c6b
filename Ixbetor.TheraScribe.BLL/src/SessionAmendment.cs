using System;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace Ixbetor.TheraScribe.BLL
{
    #region Collection Class

    /// <summary>
    /// A strongly-typed collection of SessionAmendment objects.
    /// </summary>
    [Serializable]
    public class SessionAmendmentCollection : BusinessList<SessionAmendment> { }

    #endregion

    #region Business Object

    /// <summary>
    /// A strongly-typed representation of the TherascribeClient SessionAmendment object.
    /// SessionAmendment represents an amendment that has been made to a session note.
    /// </summary>    
    [Serializable]
    public class SessionAmendment : BusinessObject<SessionAmendment>
    {
        #region Private Instance Fields

        /// <summary>
        /// An amendment is owned by one session through SessionEdit.SessionAmendments and holds no
        /// field pointing back to that session.
        /// </summary>
        private int          _sessionAmendmentID;
        private DateTime?    _dateEntered        = null;
        private string       _amendment;

        #endregion

        #region Business Properties and Methods
        
        /// <summary>
        /// Return the primary key value.
        /// </summary>
        public override object GetPrimaryKey() { return _sessionAmendmentID; }

        /// <summary>
        /// Gets the session amendment ID.
        /// </summary>
        public int SessionAmendmentID { get { return _sessionAmendmentID; } }

        /// <summary>
        /// Gets or sets the value for DateEntered
        /// </summary>
        /// <value>DateEntered</value>        
        public DateTime? DateEntered
        {
            get { return _dateEntered; }
            set
            {
                // Assigning an equal value raises no change notice, so setting a field to what it
                // already holds leaves the amendment clean.
                if (value != _dateEntered)
                {
                    _dateEntered = value;
                    PropertyHasChanged("DateEntered");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for Amendment
        /// </summary>
        /// <value>Amendment</value>        
        public string Amendment
        {
            get { return _amendment; }
            set
            {
                if (value != _amendment)
                {
                    _amendment = value;
                    PropertyHasChanged("Amendment");
                }
            }
        }

        /// <summary>
        /// Returns plain text version of the Amendment.
        /// </summary>
        public string AmendmentText
        {
            get
            {
                // A null amendment gives null here, not an empty string.
                if (_amendment == null) return null;
                // The stored text may be RTF or plain text. Only values that begin with the RTF
                // header are converted; anything else is returned unchanged.
                if (_amendment.StartsWith(@"{\rtf1\"))
                {
                    // The RichTextBox is never shown. It only turns the RTF into plain text, so
                    // formatting is lost in the result.
                    RichTextBox rtb = new RichTextBox();
                    rtb.Rtf = _amendment;
                    return rtb.Text;
                }
                else return _amendment;
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add instance rules and rules from base classes.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
        }

        #endregion
    }
    #endregion
}
