/*
 * Holds the diagnoses of one DiagnosisType for a plan; each item added through the AddingNew event
 * gets that type stamped on it.
 */
using System;

using FENRERA.Security;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class PlanDiagnosisCollection : FENRERA.Data.BusinessObjects.BusinessList<PlanDiagnosis>
	{
		private DiagnosisType _diagnosisType = DiagnosisType.Axis1;

        /// <summary>
        /// Should never be called outside of Profile object, can cause
        /// improper collection binding
        /// </summary>
		internal PlanDiagnosisCollection(DiagnosisType diagnosisType)
		{
			_diagnosisType = diagnosisType;
			this.AddingNew += new System.ComponentModel.AddingNewEventHandler(EpisodeItemCollection_AddingNew);
		}

		private void EpisodeItemCollection_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
		{
			PlanDiagnosis item = (PlanDiagnosis)e.NewObject;
			// If no object was supplied, a new PlanDiagnosis is made so the type can still be set
			// before it enters the list.
			if (item == null)
			{
				item = new PlanDiagnosis();
				e.NewObject = item;
			}
			item.DiagnosisType = _diagnosisType;
		}
	}
}
