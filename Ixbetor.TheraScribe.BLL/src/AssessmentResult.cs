/*
 * Records one administration of an assessment instrument: which instrument was used, the treatment
 * phase and data source as pick-list values, the test date, an optional score and testing details.
 * Setters raise PropertyHasChanged only on a real change. InstrumentName and HasScore read through
 * to the instrument and its group.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class AssessmentResultCollection : BusinessList<AssessmentResult>
	{
	}
	
	[Serializable]
	public class AssessmentResult : BusinessObject<AssessmentResult>
	{		
		#region  Business Properties and Methods 
		private int _assessmentResultID;		
		private AssessmentInstrument _assessmentInstrument;
		[PickList("Treatment Phase")]
		private PickListValue _treatmentPhase;
		[PickList("Assessment Data Source")]
		private PickListValue _assessmentDataSource;
		/// <summary>
		/// A new result is dated today by default but, being nullable, can be cleared; the score
		/// starts empty.
		/// </summary>
		private System.DateTime? _dateTested = new DateTime?(DateTime.Today);
		private decimal? _scoreValue = null;
		private string _testingDetails;
		public override object GetPrimaryKey()
		{
			return _assessmentResultID;
		}
		public int AssessmentResultID
		{
			get{ return _assessmentResultID; }
		}		
		
		public AssessmentInstrument AssessmentInstrument
		{
			get { return _assessmentInstrument; }
			set 
			{ 
				if(value != _assessmentInstrument)
				{
					_assessmentInstrument = value;
					PropertyHasChanged("AssessmentInstrument");
				}
			}
		}
		
		public System.DateTime? DateTested
		{
			get { return _dateTested; }
			set 
			{ 
				if(value != _dateTested)
				{
					_dateTested = value;
					PropertyHasChanged("DateTested");
				}
			}
		}
		
		public decimal? ScoreValue
		{
			get { return _scoreValue; }
			set 
			{ 
				if(value != _scoreValue)
				{
					_scoreValue = value;
					PropertyHasChanged("ScoreValue");
				}
			}
		}
		
		public PickListValue TreatmentPhase
		{
			get { return _treatmentPhase; }
			set 
			{ 
				if(value != _treatmentPhase)
				{
					_treatmentPhase = value;
					PropertyHasChanged("TreatmentPhase");
				}
			}
		}
		
		public PickListValue AssessmentDataSource
		{
			get { return _assessmentDataSource; }
			set 
			{ 
				if(value != _assessmentDataSource)
				{
					_assessmentDataSource = value;
					PropertyHasChanged("AssessmentDataSource");
				}
			}
		}
		
		public string TestingDetails
		{
			get { return _testingDetails; }
			set 
			{ 
				if(value != _testingDetails)
				{
					_testingDetails = value;
					PropertyHasChanged("TestingDetails");
				}
			}
		}		
		
		public string InstrumentName
		{
			get 
			{ 
				// Null when no instrument is set; otherwise the instrument's LongDescription, such
				// as "Grp: Scale A".
				if (_assessmentInstrument == null)
					return null;
				return _assessmentInstrument.LongDescription; 
			}
		}

		public bool HasScore
		{
			get
			{
				// With no instrument or no group, the answer defaults to true, so a score is
				// allowed until a group says otherwise. Reading InstrumentGroup may load it from
				// the database on first access.
				if (_assessmentInstrument == null || _assessmentInstrument.InstrumentGroup == null)
					return true;

				return _assessmentInstrument.InstrumentGroup.HasScores;
			}
		}
		#endregion
		#region  Validation Rules 
		protected override void AddBusinessRules() 
		{
			// Adds no rules of its own, so no field in this class is length-checked or required
			// here.
			base.AddBusinessRules();
		}
		#endregion
	}
}
