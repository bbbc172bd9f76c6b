/*
 * Holds one addiction assessment: a date, seven text fields rating the assessment dimensions and
 * the level of care, and a comment. Each property setter stores a new value and raises
 * PropertyHasChanged only when it differs from the current one. AddBusinessRules caps the rated
 * text fields so that validation flags overlong entries. AddictionAssessmentCollection is the list
 * type for these objects.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// Empty subclass of BusinessList that only names the list type for AddictionAssessment items.
	/// </summary>
	[Serializable]
	public class AddictionAssessmentCollection : BusinessList<AddictionAssessment>
	{
	}
	
	[Serializable]
	public class AddictionAssessment : BusinessObject<AddictionAssessment>
	{		
		#region  Business Properties and Methods 
		private int _addictionAssessmentID;		
		/// <summary>
		/// Set to DateTime.Today when the object is built, which is the current date at midnight. A
		/// new assessment is therefore dated today unless it is set otherwise. Because the type is
		/// not nullable, it can never be empty.
		/// </summary>
		private System.DateTime _dateAssessed = DateTime.Today;
		private string _intoxicationWithdrawal;
		private string _biomedicalConditions;
		private string _emotionalConditions;
		private string _readinessToChange;
		private string _relapsePotential;
		private string _recoveryEnvironment;
		private string _levelOfCare;
		private string _comment;
		/// <summary>
		/// Returns the AddictionAssessmentID field boxed as an object; the property below exposes
		/// it read-only.
		/// </summary>
		public override object GetPrimaryKey()
		{
			return _addictionAssessmentID;
		}
		public int AddictionAssessmentID
		{
			get{ return _addictionAssessmentID; }
		}		
		
		public System.DateTime DateAssessed
		{
			get { return _dateAssessed; }
			set 
			{ 
				// DateTime compares by value, so reassigning the same date and time raises no
				// change notice.
				if(value != _dateAssessed)
				{
					_dateAssessed = value;
					PropertyHasChanged("DateAssessed");
				}
			}
		}
		
		public string IntoxicationWithdrawal
		{
			get { return _intoxicationWithdrawal; }
			set 
			{ 
				// String != compares text, not references, so an equal string from another source
				// raises no change notice. Changing null to "" does count as a change.
				if(value != _intoxicationWithdrawal)
				{
					_intoxicationWithdrawal = value;
					PropertyHasChanged("IntoxicationWithdrawal");
				}
			}
		}
		
		public string BiomedicalConditions
		{
			get { return _biomedicalConditions; }
			set 
			{ 
				if(value != _biomedicalConditions)
				{
					_biomedicalConditions = value;
					PropertyHasChanged("BiomedicalConditions");
				}
			}
		}
		
		public string EmotionalConditions
		{
			get { return _emotionalConditions; }
			set 
			{ 
				if(value != _emotionalConditions)
				{
					_emotionalConditions = value;
					PropertyHasChanged("EmotionalConditions");
				}
			}
		}
		
		public string ReadinessToChange
		{
			get { return _readinessToChange; }
			set 
			{ 
				if(value != _readinessToChange)
				{
					_readinessToChange = value;
					PropertyHasChanged("ReadinessToChange");
				}
			}
		}
		
		public string RelapsePotential
		{
			get { return _relapsePotential; }
			set 
			{ 
				if(value != _relapsePotential)
				{
					_relapsePotential = value;
					PropertyHasChanged("RelapsePotential");
				}
			}
		}
		
		public string RecoveryEnvironment
		{
			get { return _recoveryEnvironment; }
			set 
			{ 
				if(value != _recoveryEnvironment)
				{
					_recoveryEnvironment = value;
					PropertyHasChanged("RecoveryEnvironment");
				}
			}
		}
		
		public string LevelOfCare
		{
			get { return _levelOfCare; }
			set 
			{ 
				if(value != _levelOfCare)
				{
					_levelOfCare = value;
					PropertyHasChanged("LevelOfCare");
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
		/// <summary>
		/// Each of these seven fields may hold at most 100 characters, so a 101-character entry
		/// breaks its rule. Comment has no length rule, and no field here is required.
		/// </summary>
		protected override void AddBusinessRules() 
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IntoxicationWithdrawal", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BiomedicalConditions", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmotionalConditions", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ReadinessToChange", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RelapsePotential", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RecoveryEnvironment", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LevelOfCare", 100));
		}
		#endregion
	}
}
