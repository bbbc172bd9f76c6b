/*
 * Holds one symptom and a description of its impact as an editable business object, and defines a
 * typed list of such objects. The numeric ID is the primary key and has no public setter. The two
 * text fields report changes through PropertyHasChanged, and validation rules limit their lengths.
 */
using System;
using System.Data.SqlClient;

using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

using BS = FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	#region BiopsychosocialSymptom Collection
	[Serializable]
	public class BiopsychosocialSymptomCollection : BusinessList<BiopsychosocialSymptom>
	{
	}
	#endregion

	#region BiopsychosocialSymptom Class
	public class BiopsychosocialSymptom : BusinessObject<BiopsychosocialSymptom>
	{
		#region Member Variables
		/// <summary>
		/// Returned by GetPrimaryKey and exposed only through a read-only property.
		/// </summary>
		private int _biopsychosocialSymptomID = 0;
		private string _symptom = null;
		private string _impact = null;
		#endregion

		#region Saving Methods
		public override object GetPrimaryKey()
		{
			return _biopsychosocialSymptomID;
		}
		#endregion

		#region Properties
		public int BiopsychosocialSymptomID
		{
			get{ return _biopsychosocialSymptomID; }
		}

		public string Symptom
		{
			get{ return _symptom; }
			set
			{
				// Reassigning the current value skips PropertyHasChanged, so only a real change is
				// reported.
				if(value != _symptom)
				{
					_symptom = value;
					PropertyHasChanged("Symptom");
				}
			}
		}
		public string Impact
		{
			get{ return _impact; }
			set
			{
				if(value != _impact)
				{
					_impact = value;
					PropertyHasChanged("Impact");
				}
			}
		}
		#endregion

		#region Business Rules
		protected override void AddBusinessRules()
		{
			// Symptom may be up to 200 characters and Impact up to 50; a longer value breaks the
			// rule for that property.
			ValidationRules.AddRule(new RuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("Symptom", 200));
			ValidationRules.AddRule(new RuleHandler(CommonRules.StringMaxLength), new CommonRules.MaxLengthRuleArgs("Impact", 50));
		}
		#endregion
	}
	#endregion
}
