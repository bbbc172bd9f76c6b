/*
 * Records a care-level recommendation as an editable business object: an optional date, the
 * recommended level as text, and three yes/no answers about that recommendation. The class is
 * paired with a typed list. Each setter calls PropertyHasChanged only when the value actually
 * differs. The only validation rule limits the length of the recommended level.
 */
using System;
using System.Data.SqlClient;

using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

using BS = FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	#region CareLevel Collection
	[Serializable]
	public class CareLevelCollection : BusinessList<CareLevel>
	{
	}
	#endregion

	#region CareLevel Class
	[Serializable]
	public class CareLevel : BusinessObject<CareLevel>
	{
		#region Member Variables
		private int _careLevelID = 0;
		/// <summary>
		/// Nullable so that a record can exist before a date is chosen; the setter compares with
		/// lifted !=, so null to null is no change but null to a date is.
		/// </summary>
		private DateTime? _careLevelDate = null;
		private string _recommendedCareLevel = null;
		/// <summary>
		/// The three flags start false, so a new record reads as "no" for each question until it is
		/// set.
		/// </summary>
		private bool _isLeastRestrictive = false;
		private bool _doesPatientAgree = false;
		private bool _isCareLevelAvailable = false;
		#endregion

		#region Saving Methods
		public override object GetPrimaryKey()
		{
			return _careLevelID;
		}
		#endregion

		#region Properties
		public int CareLevelID
		{
			get{ return _careLevelID; }
		}
		public DateTime? CareLevelDate
		{
			get{ return _careLevelDate; }
			set
			{
				// For example, setting the same date again raises nothing, while clearing a set
				// date to null raises "CareLevelDate".
				if(value != _careLevelDate)
				{
					_careLevelDate = value;
					PropertyHasChanged("CareLevelDate");
				}
			}
		}
		public string RecommendedCareLevel
		{
			get{ return _recommendedCareLevel; }
			set
			{
				if(value != _recommendedCareLevel)
				{
					_recommendedCareLevel = value;
					PropertyHasChanged("RecommendedCareLevel");
				}
			}
		}
		public bool IsLeastRestrictive
		{
			get{ return _isLeastRestrictive; }
			set
			{
				if(value != _isLeastRestrictive)
				{
					_isLeastRestrictive = value;
					PropertyHasChanged("IsLeastRestrictive");
				}
			}
		}
		public bool DoesPatientAgree
		{
			get{ return _doesPatientAgree; }
			set
			{
				if(value != _doesPatientAgree)
				{
					_doesPatientAgree = value;
					PropertyHasChanged("DoesPatientAgree");
				}
			}
		}
		public bool IsCareLevelAvailable
		{
			get{ return _isCareLevelAvailable; }
			set
			{
				if(value != _isCareLevelAvailable)
				{
					_isCareLevelAvailable = value;
					PropertyHasChanged("IsCareLevelAvailable");
				}
			}
		}
		#endregion

		#region Business Rules
		protected override void AddBusinessRules()
		{
			// Only RecommendedCareLevel is length-checked, at 100 characters; the date and the
			// flags have no rules here.
			ValidationRules.AddRule(new RuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("RecommendedCareLevel", 100));
		}
		#endregion
	}
	#endregion
}
