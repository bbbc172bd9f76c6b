using System;
using System.Data.Common;
using Ixbetor.Common;
using FENRERA.Data.BusinessObjects.Validation;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
	/// <summary>
	/// Summary description for FieldValue.
	/// </summary>
	[Serializable]
	public class FieldValueCollection : BusinessList<FieldValue>
	{
		/// <summary>
		/// Set once the missing fields have been added. It keeps later calls from adding
		/// duplicates.
		/// </summary>
		private bool _othersLoaded;

		/// <summary>
		/// Loads the other items.
		/// </summary>
		/// <param name="categoryClass">The category class.</param>
		/// <param name="objectID">The object ID.</param>
		internal void LoadOtherItems(CategoryClass categoryClass, int? objectID)
		{
			// Adds an empty value for each field of the class that has none yet, so every field
			// can be edited. This runs only once per collection.
			if (_othersLoaded)
				return;
			foreach (Field field in Field.GetByClass(categoryClass))
			{
				FieldValue other = FindBy("Field", field) as FieldValue;
				if (other == null)
				{
					other = new FieldValue();
					// A null objectID leaves new values unassigned until SetObjectID is called
					// after the owner is saved.
					if (objectID != null)
						other.ObjectID = objectID;
					other.Field = field;
					Add(other);
				}
			}
			_othersLoaded = true;
		}



		/// <summary>
		/// Finds the name of the by.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public FieldValue FindByName(string name)
		{
			foreach (FieldValue value in this)
			{
				// The name comparison is exact and case-sensitive. It returns the first match, or
				// null if no value has that name.
				if (value.Field.Name == name)
					return value;
			}
			return null;
		}

		/// <summary>
		/// Sets the object ID.
		/// </summary>
		/// <param name="objectID">The object ID.</param>
		public void SetObjectID(int objectID)
		{
			// Gives every value in the collection the same owner, for example after a new episode
			// or session gets its ID.
			foreach (FieldValue value in this)
			{
				value.ObjectID = objectID;
			}
		}
	}
}
