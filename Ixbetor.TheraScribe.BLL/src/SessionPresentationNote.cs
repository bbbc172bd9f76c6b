using System;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.ComponentModel;

namespace Ixbetor.TheraScribe.BLL
{    
    #region Collection Class

    /// <summary>
    /// A strongly-typed collection of SessionPresentationNote objects.
    /// </summary>
    [Serializable]
    public class SessionPresentationNoteCollection : BusinessList<SessionPresentationNote> 
    { }

    #endregion

    #region Business Object

    /// <summary>
    /// A strongly-typed representation of the Therascribe SessionPresentationNote object.
    /// SessionPresentationNote represents a presentation note associated with 
    /// a particular problem from a session.
    /// </summary>    
    [Serializable]
    [Lookup]
    public class SessionPresentationNote : BusinessObject<SessionPresentationNote>
    {
        #region Private Instance Fields

        /// <summary>
        /// A note belongs to a SessionProblem through its SessionPresentationNotes collection and
        /// keeps no ID of that problem.
        /// </summary>
        private int        _sessionPresentationNoteID;
        private string     _description;

        #endregion

        #region Business Properties and Methods
        
        /// <summary>
        /// Return the primary key value.
        /// </summary>
        public override object GetPrimaryKey() { return _sessionPresentationNoteID; }

        /// <summary>
        /// Gets the session presentation note ID.
        /// </summary>
        public int SessionPresentationNoteID { get { return _sessionPresentationNoteID; } }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>Description</value>        
        public string Description
        {
            get { return _description; }
            set
            {
                // Equal values are ignored. A real change marks the note dirty, and through the
                // IsDirty properties also its problem and its session.
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add instance rules and rules from base classes.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // No rules of its own are added, so no length limit on the description is checked
            // here.
            base.AddBusinessRules();
        }

        #endregion
    }

    #endregion
}
