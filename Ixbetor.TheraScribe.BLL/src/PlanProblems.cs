/*
 * Defines a treatment-plan problem and a typed list of problems. A problem owns goal, objective
 * and definition collections, and it reports itself dirty when it is dirty or any of those
 * collections is. It sets itself as parent of its objectives collection, which lets each
 * PlanObjective reach it and call UpdateInterventionList when its interventions change.
 * AllInterventions flattens every objective's interventions into one collection, and
 * DeleteIntervention walks the same nesting to remove one. Static methods load an episode's
 * problems and search the Problem catalogue by description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Ixbetor.TheraScribe.BLL;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// The empty subclass gives a typed list that GetPlanProblemList can fill from a reader.
    /// </summary>
    [Serializable()]
    public class PlanProblemCollection : FENRERA.Data.BusinessObjects.BusinessList<PlanProblem>
    {
    }

    [Serializable()]
    [Lookup()]
    public class PlanProblem : FENRERA.Data.BusinessObjects.BusinessObject<PlanProblem>
    {
        public PlanProblem()
        {
            // PlanObjective relies on this link: its Parent.Parent is cast to PlanProblem. If the
            // PlanObjectives property is assigned a new collection, that collection does not get
            // this parent.
            this._planObjectives.Parent = this;
        }

        #region Business Properties and Methods
        #region Primary Key
        public override object GetPrimaryKey()
        {
            return this._planProblemID;
        }

        int _planProblemID;
        public int PlanProblemID
        {
            get { return this._planProblemID; }
        }
        #endregion Primary Key

        #region Member Variables

        short _groupID;
        public short GroupID
        {
            get { return this._groupID; }
            set
            {
                if (value != this._groupID)
                {
                    this._groupID = value;
                    PropertyHasChanged("GroupID");
                }
            }
        }

        short _problemNumber;
        public short ProblemNumber
        {
            set
            {
                if (value != this._problemNumber)
                {
                    this._problemNumber = value;
                    PropertyHasChanged("ProblemNumber");
                }
            }
            get { return this._problemNumber; }
        }

        ProblemType _problemType;
        public ProblemType ProblemType
        {
            get { return this._problemType; }
            set
            {
                if (value != this._problemType)
                {
                    this._problemType = value;
                    PropertyHasChanged("ProblemType");
                }
            }
        }


        string _problemDescription;
        public string ProblemDescription
        {
            get { return this._problemDescription; }
            set
            {
                if (value != this._problemDescription)
                {
                    this._problemDescription = value;
                    PropertyHasChanged("ProblemDescription");
                }
            }
        }


        DateTime? _statusChangeDate = null;
        public DateTime? StatusChangeDate
        {

            get { return this._statusChangeDate; }
            set
            {
                // A change is raised only when null-ness differs or both values differ. Null over
                // null and the same date over the same date raise nothing.
                DateTime? nullableDateTime = value;
                DateTime? nullableDateTime2 = this._statusChangeDate;
                if (nullableDateTime.HasValue != nullableDateTime2.HasValue ||
                    (nullableDateTime.HasValue && nullableDateTime.GetValueOrDefault() != nullableDateTime2.GetValueOrDefault()))
                {
                    this._statusChangeDate = value;
                    PropertyHasChanged("StatusChangeDate");
                }
            }
        }

        PlanGoalCollection _planGoals = new PlanGoalCollection();
        public PlanGoalCollection PlanGoals
        {
            get { return this._planGoals; }
            set { this._planGoals = value; }
        }

        PlanObjectiveCollection _planObjectives = new PlanObjectiveCollection();
        public PlanObjectiveCollection PlanObjectives
        {
            get { return this._planObjectives; }
            set { this._planObjectives = value; }
        }

        PlanDefinitionCollection _planDefinitions = new PlanDefinitionCollection();
        public PlanDefinitionCollection PlanDefinitions
        {
            get { return this._planDefinitions; }
            set { this._planDefinitions = value; }
        }
        #endregion Member Variables

        #region IsDirty
        public override bool IsDirty
        {
            get
            {
                // A change anywhere in the goals, objectives or definitions makes the whole
                // problem dirty.
                return base.IsDirty || this._planGoals.IsDirty || this._planObjectives.IsDirty || this._planDefinitions.IsDirty;
            }
        }
        #endregion IsDirty

        public PlanInterventionCollection AllInterventions
        {
            get
            {
                // A new collection is built on every read, so adding to or removing from the
                // result leaves the objectives untouched. Order follows the objectives, then each
                // objective's own intervention order.
                PlanInterventionCollection interventions = new PlanInterventionCollection();
                foreach (PlanObjective obj in this._planObjectives)
                {
                    foreach(PlanIntervention intervention in obj.Interventions)
                    {
                        interventions.Add(intervention);
                    }
                }
                return interventions;
            }
        }

        /// <summary>
        /// Matching is by instance, or by PlanInterventionID once saved. Only the first objective holding a match is changed,
        /// and nothing happens when there is no match.
        /// </summary>
        public void DeleteIntervention(PlanIntervention intervention)
        {
            foreach (PlanObjective obj in this._planObjectives)
            {
                foreach (PlanIntervention interv in obj.Interventions)
                {
                    // The ID check is skipped for unsaved items whose ID is 0, so two different
                    // new interventions never match each other by ID.
                    if (object.ReferenceEquals(interv, intervention) ||
                        (interv.PlanInterventionID != 0 && interv.PlanInterventionID == intervention.PlanInterventionID))
                    {
                        obj.Interventions.Remove(intervention, true);
                        // Returning right after Remove stops the loop from continuing over a
                        // collection that was just changed, and it limits the delete to the first
                        // match.
                        return;
                    }
                }
            }

        }
        internal void UpdateInterventionList()
        {
            // Raising a change for AllInterventions tells bound consumers to read the flattened
            // list again. PlanObjective calls this when its intervention list changes.
            PropertyHasChanged("AllInterventions");
        }
        protected override void AddBusinessRules()
        {
            // Problem descriptions longer than 255 characters fail validation.
            base.ValidationRules.AddRule(
                CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProblemDescription", 255));
        }
        #endregion Business Properties and Methods

        #region Static Methods
        public static PlanProblemCollection GetPlanProblemList(int episodeID)
        {
            // episodeID is an int, so the appended text is only digits. Every column of
            // PlanProblem is returned for the collection to map.
            IDataReader data =
               Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
               "SELECT * FROM PlanProblem WHERE EpisodeID = " + episodeID.ToString());
            PlanProblemCollection col = new PlanProblemCollection();
            col.Fill(data);
            // The reader is closed once Fill has consumed it. An episode with no problems gives an
            // empty collection.
            data.Close();
            return col;
        }

        public static System.Data.DataTable ProblemSearch(string problem)
        {
            // Each single quote in the search text is doubled so it stays inside the SQL literal.
            // A null search becomes an empty string, giving LIKE '%%', which matches every
            // non-null description.
            string sql = @"SELECT     Problem.GroupID, Problem.ProblemNumber, Problem.Description AS ProblemName, ProblemGroup.Description AS PlannerName
          FROM Problem INNER JOIN ProblemGroup ON Problem.GroupID = ProblemGroup.GroupID
          WHERE Problem.Description LIKE '%" + (problem ?? "").Replace("'", "''") + "%'";
            System.Data.DataSet ds = Common.CurrentDataProvider.ExecuteDataSet(sql);
            // Only the first table of the returned DataSet is handed back.
            return ds.Tables[0];
          
        }
        #endregion
    }
}
