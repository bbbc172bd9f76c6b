/*
 * Holds one diagnosis entry with its type, description, legal code and added and deleted dates,
 * and calls the base change notice whenever a property really changes. Deletion is a
 * stamp-and-update step rather than a removal, and validation caps the two text fields.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using static FENRERA.Data.BusinessObjects.Validation.CommonRules;

namespace Ixbetor.TheraScribe.BLL {
	[Serializable()]
	public class PlanDiagnosis : BusinessObject<PlanDiagnosis> {
		private int _planDiagnosisID;
		private DateTime? _dateAdded = null;
		private DateTime? _dateDeleted = null;
		private DiagnosisType _diagnosisType;
		private string _description;
		private string _legalCode;

		public override object GetPrimaryKey() {
			return _planDiagnosisID;
		}

		/// <summary>
		/// Read-only here; nothing in this class assigns _planDiagnosisID, and GetPrimaryKey
		/// returns the same value.
		/// </summary>
		public int PlanDiagnosisID {
			get { return _planDiagnosisID; }
		}

		public DiagnosisType DiagnosisType {
			get { return _diagnosisType; }
			set {
				// The comparison keeps PropertyHasChanged from firing when the same value is
				// assigned again; the same pattern, with the property's own name as the string,
				// recurs in every setter below.
				if (value != _diagnosisType) {
					_diagnosisType = value;
					base.PropertyHasChanged("DiagnosisType");
				}
			}
		}

		public string Description {
			get { return _description; }
			set {
				if (value != _description) {
					_description = value;
					base.PropertyHasChanged("Description");
				}
			}
		}

		public string LegalCode {
			get { return _legalCode; }
			set {
				if (value != _legalCode) {
					_legalCode = value;
					base.PropertyHasChanged("LegalCode");
				}
			}
		}

		public DateTime? DateAdded {
			get { return _dateAdded; }
			set {
				if (value != _dateAdded) {
					_dateAdded = value;
					base.PropertyHasChanged("DateAdded");
				}
			}
		}

		public DateTime? DateDeleted {
			get { return _dateDeleted; }
			set {
				if (value != _dateDeleted) {
					_dateDeleted = value;
					base.PropertyHasChanged("DateDeleted");
				}
			}
		}

		/// <summary>
		/// Sets DateDeleted to the current local time through the property, so its change notice
		/// fires, and then passes the same parent and map to Update instead of calling a base
		/// delete.
		/// </summary>
		public override void Delete(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap) {
			this.DateDeleted = DateTime.Now;
			Update(parentObject, propertyMap);
		}

		protected override void AddBusinessRules() {
			// Limits count characters: Description may hold up to 150 and LegalCode up to 25.
			ValidationRules.AddRule(StringMaxLength, new MaxLengthRuleArgs("Description", 150));
			ValidationRules.AddRule(StringMaxLength, new MaxLengthRuleArgs("LegalCode", 25));
		}
	}
}
