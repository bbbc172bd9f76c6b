/*
 * Stores one plan definition: a database key exposed read-only, a description and an optional
 * short number. Each setter changes the field and calls PropertyHasChanged only when the new value
 * differs, so assigning the same value does not mark the object as changed.
 */
using System;

using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class PlanDefinition : BusinessObject<PlanDefinition>
	{
		// *** Private Member Variables *** //
		private int _planDefinitionID;
		private string _definitionDescription;
        private Int16? _definitionNumber = null;

		// *** Public Business Object Methods *** //
		public override object GetPrimaryKey()
		{
			return _planDefinitionID;
		}

		// *** Public Accessors and Mutators *** //
		public int PlanDefinitionID
		{
			get { return _planDefinitionID; }
		}
		public string DefinitionDescription
		{
			get { return _definitionDescription; }
			set
			{
				if (value != _definitionDescription)
				{
					_definitionDescription = value;
					PropertyHasChanged("DefinitionDescription");
				}
			}
		}
        public Int16? DefinitionNumber
        {
            get { return _definitionNumber; }
            set
            {
                // Lifted comparison on Int16?: null to null counts as no change, while null to 0
                // counts as a change.
                if (value != _definitionNumber)
                {
                    _definitionNumber = value;
                    PropertyHasChanged("DefinitionNumber");
                }
            }
        }

		// *** Business Rules *** //
		protected override void  AddBusinessRules()
		{
 			base.AddBusinessRules();
		}
	}
}
