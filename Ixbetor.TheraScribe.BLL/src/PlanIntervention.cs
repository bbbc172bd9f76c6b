/*
 * Holds one intervention entry: provider, optional intervention number, entry date, description
 * and optional session count, each raising a change notice only when its value differs.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL {
	[Serializable()]
	public class PlanInterventionCollection : BusinessList<PlanIntervention>
	{}

	[Serializable()]
	public class PlanIntervention : BusinessObject<PlanIntervention> {
		private int _planInterventionID;
		/// <summary>
		/// Nullable so an intervention can exist without a number or a session count; in the
		/// setters, assigning null over null counts as no change.
		/// </summary>
		private short? _interventionNumber = null;
		private DateTime? _entryDate = null;
		private Provider _provider;
		private string _interventionDescription;
		private short? _numberOfSessions = null;

		public override object GetPrimaryKey() {
			return _planInterventionID;
		}

		public int PlanInterventionID {
			get { return _planInterventionID; }
		}

		/// <summary>
		/// Provider is compared with !=, so what counts as a change depends on how Provider defines
		/// that operator; without an overload it is reference equality.
		/// </summary>
		public Provider Provider {
			get { return _provider; }
			set {
				if (value != _provider) {
					_provider = value;
					base.PropertyHasChanged("Provider");
				}
			}
		}

		public short? InterventionNumber {
			get { return _interventionNumber; }
			set {
				if (value != _interventionNumber) {
					_interventionNumber = value;
					base.PropertyHasChanged("InterventionNumber");
				}
			}
		}

		public string InterventionDescription {
			get { return _interventionDescription; }
			set {
				if (value != _interventionDescription) {
					_interventionDescription = value;
					base.PropertyHasChanged("InterventionDescription");
				}
			}
		}

		public DateTime? EntryDate {
			get { return _entryDate; }
			set {
				if (value != _entryDate) {
					_entryDate = value;
					base.PropertyHasChanged("EntryDate");
				}
			}
		}

		public short? NumberOfSessions {
			get { return _numberOfSessions; }
			set {
				if (value != _numberOfSessions) {
					_numberOfSessions = value;
					base.PropertyHasChanged("NumberOfSessions");
				}
			}
		}

		/// <summary>
		/// Adds no rules of its own, so unlike the other plan classes no length limit is set on
		/// InterventionDescription here.
		/// </summary>
		protected override void AddBusinessRules() {
			base.AddBusinessRules();
		}
	}
}
