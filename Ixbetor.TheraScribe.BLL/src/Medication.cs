/*
 * Defines a medication record with a pick-list type, a name and a custom flag, plus a list type
 * that holds medications. Setters raise a change notification only on a real change, and the name
 * is limited to 50 characters. Two static loaders query the Medication table through the current
 * data provider. One returns every row ordered by type ID and then name; the other returns only
 * one type's rows, ordered by name. Both fill a new collection and close the reader.
 */
using System;
using System.Data;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
        [Serializable]
        public class MedicationCollection : BusinessList<Medication>
        { }

    [Serializable]
    public class Medication : BusinessObject<Medication>
    {
        private int _medicationID;
        /// <summary>
        /// The PickList attribute names the pick list that this field's values belong to.
        /// </summary>
        [PickList("Medication Type")]
        private PickListValue _medicationType;
        private string _name;
        private bool _isCustom;

        public override object GetPrimaryKey()
        {
            return _medicationID;
        }

        public int MedicationID
        {
            get { return _medicationID; }
        }
        
        public PickListValue MedicationType
        {
            get { return _medicationType; }
            set
            {
                // Change detection uses the != operator on PickListValue, so whether two entries
                // count as equal depends on that type.
                if (value != _medicationType)
                {
                    _medicationType = value;
                    PropertyHasChanged("MedicationType");
                }
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
        }

        public bool IsCustom
        {
            get { return _isCustom; }
            set
            {
                if (value != _isCustom)
                {
                    _isCustom = value;
                    PropertyHasChanged("IsCustom");
                }
            }
        }

        protected override void AddBusinessRules()
        {
            // Only the name is length-checked. The type and the custom flag have no rules.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
        }

        public static MedicationCollection GetAll()
        {
            // Ordering by MedicationTypeID and then Name keeps medications grouped by type and
            // alphabetical within each group.
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Medication ORDER BY MedicationTypeID, Name");

            MedicationCollection medicationCollection = new MedicationCollection();
            medicationCollection.Fill(reader);
            reader.Close();

            return medicationCollection;
        }

        public static MedicationCollection GetAllByType(PickListValue type)
        {
            // The type's PickListValueID is written into the query text, so a null type throws
            // before any query runs. Sorting is by name only, because every returned row shares
            // one type.
            IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Medication WHERE MedicationTypeID = " + type.PickListValueID.ToString() + " ORDER BY Name");

            MedicationCollection medicationCollection = new MedicationCollection();
            medicationCollection.Fill(reader);
            reader.Close();

            return medicationCollection;
        }


    }

}
