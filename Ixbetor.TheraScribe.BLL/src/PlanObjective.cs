/*
 * Holds one treatment-plan objective as a business object. Each setter stores a new value and
 * calls PropertyHasChanged only when that value differs from the current one. Dirtiness is rolled
 * up from the objective's homework and intervention collections. When the intervention list
 * changes, the change is forwarded to the owning PlanProblem two Parent levels up, so its combined
 * intervention view refreshes. Deleting removes the objective's ObjectiveRating rows first and
 * then runs the base delete. A static query lists an episode's objectives for lookup use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using Ixbetor.TheraScribe.BLL;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class PlanObjective : BusinessObject<PlanObjective>
    {
        static PlanObjective()
        {
        }
        public PlanObjective()
        {
            // The handler is attached to the intervention collection created by the field
            // initializer, so any add, remove or item change in it reaches the owning problem.
            _interventions.ListChanged += _interventions_ListChanged;
        }
        void _interventions_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Parent is the objectives collection and Parent.Parent is the PlanProblem that set
            // itself as that collection's parent. A detached objective has no such chain, and
            // nothing is forwarded.
            if (!_updating && this.Parent != null && this.Parent.Parent != null)
            {
                // The flag is set around the call so that a list change raised while the problem
                // is refreshing does not start a second, nested refresh.
                _updating = true;
                ((PlanProblem)this.Parent.Parent).UpdateInterventionList();
                _updating = false;
            }
        }
        #region Business Properties and Methods
        #region Primary Key
        public override object GetPrimaryKey()
        {
            return this._planObjectiveID;
        }

        /// <summary>
        /// Nothing in this class assigns the key, so it stays 0 until something outside the class
        /// sets it.
        /// </summary>
        int _planObjectiveID;
        public int PlanObjectiveID
        {
            get { return this._planObjectiveID; }
        }
        #endregion Primary Key
        #region Member Variables

        private short? _objectiveNumber = null;
        public short? ObjectiveNumber
        {
            get { return this._objectiveNumber; }
            set
            {
                
                // Lifted comparison on short? treats null as equal to null and unequal to any
                // number. So setting null over null raises no change, while setting 3 over null
                // does.
                if (value != this._objectiveNumber)
                {
                    this._objectiveNumber = value;
                    PropertyHasChanged("ObjectiveNumber");
                }
            }
        }

        string _objectiveDescription;
        public string ObjectiveDescription
        {
            get { return this._objectiveDescription; }
            set
            {
                if (value != this._objectiveDescription)
                {
                    this._objectiveDescription = value;
                    PropertyHasChanged("ObjectiveDescription");
                }
            }
        }

        private DateTime? _entryDate = null;
        public DateTime? EntryDate
        {
            get { return this._entryDate; }
            set
            {
                 DateTime? nullableDateTime = value;
                 DateTime? nullableDateTime2 = this._entryDate;
                
                // A change is raised when exactly one side is null, or when both have values that
                // differ. For example, null to a date raises one, and null to null or a date to
                // the same date raises none.
                if (nullableDateTime.HasValue != nullableDateTime2.HasValue ||
                    (nullableDateTime.HasValue && nullableDateTime.GetValueOrDefault() != nullableDateTime2.GetValueOrDefault()))
                {
                    this._entryDate = value;
                    PropertyHasChanged("EntryDate");
                }
            }
        }

        private DateTime? _targetDate = null;
        public DateTime? TargetDate
        {
            get { return this._targetDate; }
            set
            {
                DateTime? nullableDateTime = value;
                DateTime? nullableDateTime2 = this._targetDate;

                if (nullableDateTime.HasValue != nullableDateTime2.HasValue ||
                    (nullableDateTime.HasValue && nullableDateTime.GetValueOrDefault() != nullableDateTime2.GetValueOrDefault()))
                {
                    this._targetDate = value;
                    PropertyHasChanged("TargetDate");
                }
            }
        }

        private short? _numberOfSessions = null;
        public short? NumberOfSessions
        {
            get { return this._numberOfSessions; }
            set
            {

                if (value != this._numberOfSessions)
                {
                    this._numberOfSessions = value;
                    PropertyHasChanged("NumberOfSessions");
                }
            }
        }

        bool _isCritical =false;
        public bool IsCritical
        {
            get { return this._isCritical; }
            set
            {
                if (value != this._isCritical)
                {
                    this._isCritical = value;
                    PropertyHasChanged("IsCritical");
                }
            }
        }
        /// <summary>
        /// Each new instance starts with a fresh GUID, so two unsaved objectives never share one.
        /// </summary>
        Guid _planObjectiveGUID = Guid.NewGuid();
        public Guid PlanObjectiveGUID
        {
            get { return this._planObjectiveGUID; }
            set
            {
                if (value != this._planObjectiveGUID)
                {
                    this._planObjectiveGUID = value;
                    PropertyHasChanged("PlanObjectiveGUID");
                }
            }
        }

        PlanHomeworkCollection _homework = new PlanHomeworkCollection();
        public PlanHomeworkCollection Homework
        {
            get { return this._homework; }
            set { this._homework = value; }
        }

        PlanInterventionCollection _interventions = new PlanInterventionCollection();
        public PlanInterventionCollection Interventions
        {
            get { return this._interventions; }
            set { this._interventions = value; }
        }
        #endregion Member Variables

        #region IsDirty
        public override bool IsDirty
        {
            get
            {
                // Editing a homework item or an intervention marks the objective dirty even if
                // none of its own fields changed.
                return base.IsDirty || this._homework.IsDirty || this._interventions.IsDirty;
            }
        }
        #endregion IsDirty

        #region Delete
        public override void Delete(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
        {
            // The rating rows are removed before the base delete, so that no ObjectiveRating row
            // is left referring to this objective once it is gone. The key is an int, so the text
            // appended is only digits.
            Common.CurrentDataProvider.ExecuteCommand("DELETE FROM ObjectiveRating WHERE PlanObjectiveID = "
                + this._planObjectiveID.ToString());
            base.Delete(parentObject, propertyMap);
        }
        #endregion Delete
        protected override void AddBusinessRules()
        {
            // Descriptions longer than 255 characters fail validation.
            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectiveDescription", 255));
        }
        /// <summary>
        /// The flag is static, so one refresh in progress suppresses forwarding from every
        /// PlanObjective instance, not just this one.
        /// </summary>
        static bool _updating = false;
        #endregion Business Properties and Methods

        #region Static Methods
        public static List<LookupItem> GetEpisodeObjectives(int episodeID)
        {
            // Each row pairs an objective ID with the text "problem: objective". For example, the
            // problem "Anxiety" and the objective "Sleep 7 hours" give "Anxiety: Sleep 7 hours".
            // Rows are sorted by problem, then by objective.
            string sql = @"SELECT     PlanObjective.PlanObjectiveID, PlanProblem.ProblemDescription + ': ' + PlanObjective.ObjectiveDescription AS Goal
FROM         PlanProblem INNER JOIN
                      PlanObjective ON PlanProblem.PlanProblemID = PlanObjective.PlanProblemID
WHERE     (PlanProblem.EpisodeID = @EpisodeID)
ORDER BY PlanProblem.ProblemDescription, PlanObjective.ObjectiveDescription";
           System.Data.Common.DbParameter[] p = 
           {
               Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID), 
           };
           System.Data.Common.DbDataReader r =
               Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, sql, p);
           List<LookupItem> list = new List<LookupItem>();
           while (r.Read())
           {
               LookupItem i = new LookupItem();
               // Column 0 is the objective ID and column 1 the combined Goal text, matching the
               // SELECT order.
               i.ID = r.GetInt32(0);
               i.Description = r.GetString(1);
               list.Add(i);
           }
           // The reader is closed only after every row has been copied into the list. An episode
           // with no objectives returns an empty list.
           r.Close();
           return list;
        }
        #endregion
    }
}
