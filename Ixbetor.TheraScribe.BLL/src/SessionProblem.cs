using System;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{    
    #region Collection Class

    /// <summary>
    /// A strongly-typed collection of SessionProblem objects.
    /// </summary>
    [Serializable]
    public class SessionProblemCollection : BusinessList<SessionProblem> 
    { }

    #endregion
    
    #region Business Object

    /// <summary>
    /// A strongly-typed representation of the Therascribe SessionProblem object.
    /// SessionProblem represents a problem that was worked on and discussed during a session.
    /// Each problem can have multiple presentation and intervention notes.
    /// </summary>    
    [Serializable]
    public class SessionProblem : BusinessObject<SessionProblem>
    {
        #region Private Instance Fields

        /// <summary>
        /// The notes for a problem are stored as child collections, not as columns on the problem.
        /// The problem itself keeps only the number, the group and the description.
        /// </summary>
        private int                 _sessionProblemID;
        /// <summary>
        /// GroupID and ProblemNumber are nullable. Null means not set, and the setters treat a
        /// change from null to a value as a real change.
        /// </summary>
        private short?              _groupID            = null;
        private short?              _problemNumber      = null;
        private string              _problemDescription;
        /// <summary>
        /// Both note collections exist from construction, so their getters and IsDirty never return
        /// or check a null collection.
        /// </summary>
        private SessionPresentationNoteCollection _sessionPresentationNotes 
                                                          = new SessionPresentationNoteCollection();
        private SessionInterventionNoteCollection _sessionInterventionNotes 
                                                          = new SessionInterventionNoteCollection();
        
        #endregion

        #region Business Properties and Methods
        
        /// <summary>
        /// Return the primary key value.
        /// </summary>
        public override object GetPrimaryKey() { return _sessionProblemID; }

        /// <summary>
        /// Gets the session problem ID.
        /// </summary>
        public int SessionProblemID { get { return _sessionProblemID; } }

        /// <summary>
        /// Gets or sets the id of the group session that the problem was discussed in.
        /// </summary>
        /// <value>GroupID</value>        
        public short? GroupID
        {
            get { return _groupID; }
            set
            {
                if (value != _groupID)
                {
                    _groupID = value;
                    PropertyHasChanged("GroupID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the problem number.
        /// </summary>
        /// <value>ProblemNumber</value>        
        public short? ProblemNumber
        {
            get { return _problemNumber; }
            set
            {
                if (value != _problemNumber)
                {
                    _problemNumber = value;
                    PropertyHasChanged("ProblemNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the problem description.
        /// </summary>
        /// <value>ProblemDescription</value>        
        public string ProblemDescription
        {
            get { return _problemDescription; }
            set
            {
                if (value != _problemDescription)
                {
                    _problemDescription = value;
                    PropertyHasChanged("ProblemDescription");
                }
            }
        }

        /// <summary>
        /// Returns a list of all the session's presentation notes for this problem.
        /// </summary>
        public SessionPresentationNoteCollection SessionPresentationNotes
        {
            get { return _sessionPresentationNotes; }
        }

        /// <summary>
        /// Returns a list of all the session's intervention notes for this problem.
        /// </summary>
        public SessionInterventionNoteCollection SessionInterventionNotes
        {
            get { return _sessionInterventionNotes; }
        }

        /// <summary>
        /// Returns true if this object or any of it's children are dirty.
        /// </summary>
        public override bool IsDirty
        {
            // A changed note makes this problem dirty. Through SessionEdit.IsDirty it also makes
            // the owning session dirty.
            get
            {
                // If any child collections are dirty then mark this object as dirty as well.
                return (base.IsDirty ||
                    _sessionPresentationNotes.IsDirty ||
                    _sessionInterventionNotes.IsDirty);
            }
        }

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add instance rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // A description over 255 characters makes the problem invalid. No StringRequired rule
            // is added, so an empty description is allowed.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProblemDescription", 255));
        }

        #endregion
   }

    #endregion
}
