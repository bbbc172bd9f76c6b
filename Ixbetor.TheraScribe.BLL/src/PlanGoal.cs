/*
 * Defines the goal record with a single length-checked description and a list type for it. A
 * static query returns an episode's goals as ID and text pairs held in LookupItem.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using static FENRERA.Data.BusinessObjects.Validation.CommonRules;

namespace Ixbetor.TheraScribe.BLL {
	[Serializable()]
	public class PlanGoalCollection : BusinessList<PlanGoal> {}

	[Serializable()]
	[Lookup]
	public class PlanGoal : BusinessObject<PlanGoal> {
		private int _planGoalID;
		private string _goalDescription;

		public override object GetPrimaryKey() {
			return _planGoalID;
		}

		public int PlanGoalID {
			get { return _planGoalID; }
		}

		public string GoalDescription {
			get { return _goalDescription; }
			set {
				if (value != _goalDescription) {
					_goalDescription = value;
					base.PropertyHasChanged("GoalDescription");
				}
			}
		}

		protected override void AddBusinessRules() {
			ValidationRules.AddRule(StringMaxLength, new MaxLengthRuleArgs("GoalDescription", 255));
		}

		/// <summary>
		/// Joins each goal to its problem, keeps only problems of the given episode, and labels
		/// each row as problem text, a colon and a space, then goal text; for problem Anxiety and
		/// goal Sleep the label is "Anxiety: Sleep". Rows are sorted by problem and then by goal,
		/// and an episode with no goals gives an empty list.
		/// </summary>
		public static List<LookupItem> GetEpisodeGoals(int episodeID) {
			string sql = @"SELECT     PlanGoal.PlanGoalID, PlanProblem.ProblemDescription + ': ' + PlanGoal.GoalDescription AS Goal
FROM         PlanGoal INNER JOIN
                      PlanProblem ON PlanGoal.PlanProblemID = PlanProblem.PlanProblemID
WHERE     (PlanProblem.EpisodeID = @EpisodeID)
ORDER BY PlanProblem.ProblemDescription, PlanGoal.GoalDescription";
			DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, sql, Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID));
			List<LookupItem> items = new List<LookupItem>();
			while (reader.Read()) {
				LookupItem item = new LookupItem();
				// Column 0 is PlanGoalID and column 1 is the combined label, matching the SELECT
				// order.
				item.ID = reader.GetInt32(0);
				item.Description = reader.GetString(1);
				items.Add(item);
			}
			reader.Close();
			return items;
		}
	}

	/// <summary>
	/// Plain ID and text pair filled by GetEpisodeGoals.
	/// </summary>
	public class LookupItem {
		public int ID { get; set; }
		public string Description { get; set; }
	}
}
