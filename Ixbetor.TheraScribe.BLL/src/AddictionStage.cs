/*
 * Holds one stage-of-change assessment: the problem assessed, an optional date, the stage and a
 * comment. Each setter raises PropertyHasChanged only on a real change. AddBusinessRules caps the
 * problem text at 200 characters and the stage at 100.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class AddictionStageCollection : BusinessList<AddictionStage>
	{
	}
	
	[Serializable]
	public class AddictionStage : BusinessObject<AddictionStage>
	{		
		#region  Business Properties and Methods 
		private int _addictionStageID;		
		private string _problemAssessed;
		/// <summary>
		/// Starts null, so a new stage has no date until one is set.
		/// </summary>
		private System.DateTime? _dateAssessed = null;
		private string _stageOfChange;
		private string _comment;
		public override object GetPrimaryKey()
		{
			return _addictionStageID;
		}
		public int AddictionStageID
		{
			get{ return _addictionStageID; }
		}		

		public string ProblemAssessed
		{
			get { return _problemAssessed; }
			set 
			{ 
				if(value != _problemAssessed)
				{
					_problemAssessed = value;
					PropertyHasChanged("ProblemAssessed");
				}
			}
		}
		
		public System.DateTime? DateAssessed
		{
			get { return _dateAssessed; }
			set 
			{ 
				// The lifted != treats null and a date as different, so setting the date for the
				// first time or clearing it raises a change notice.
				if(value != _dateAssessed)
				{
					_dateAssessed = value;
					PropertyHasChanged("DateAssessed");
				}
			}
		}
		
		public string StageOfChange
		{
			get { return _stageOfChange; }
			set 
			{ 
				if(value != _stageOfChange)
				{
					_stageOfChange = value;
					PropertyHasChanged("StageOfChange");
				}
			}
		}
		
		public string Comment
		{
			get { return _comment; }
			set 
			{ 
				if(value != _comment)
				{
					_comment = value;
					PropertyHasChanged("Comment");
				}
			}
		}
		#endregion
		#region  Validation Rules 
		protected override void AddBusinessRules() 
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProblemAssessed", 200));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StageOfChange", 100));
		}
		#endregion
	}
}
