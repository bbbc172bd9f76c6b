/*
 * Models one medication on a patient episode as a change-tracked business object, with a plain
 * list type to hold several. Its fields hold the medication's name, optional start and end dates,
 * dosage, frequency, prescribing physician and a free-text note. Setters write a field and then
 * call PropertyHasChanged with the property's name, and AddBusinessRules registers length limits
 * on four of the string properties through the base class's ValidationRules.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Adds nothing to BusinessList; all list behavior comes from the base.
    /// </summary>
    [Serializable()]
    public class EpisodeMedicationCollection : BusinessList<EpisodeMedication>
    {
    }

    /// <summary>
    /// One medication on an episode. Each setter raises a change only when the value really
    /// differs.
    /// </summary>
    [Serializable()]
    public class EpisodeMedication : BusinessObject<EpisodeMedication>
    {
        /// <summary>
        /// The key has no setter in this class; GetPrimaryKey returns it boxed as an object, and
        /// EpisodeMedicationID exposes it read-only.
        /// </summary>
        private int _episodeMedicationID;
        private string _name;
        /// <summary>
        /// Both dates start as null, so a new medication has no start or end until one is set, and
        /// either may stay null.
        /// </summary>
        private DateTime? _startDate = null;
        private DateTime? _endDate = null;
        private string _dosage;
        private string _frequency;
        private string _prescribingPhysician;
        private string _medicationNote;

        #region Properties
        public override object GetPrimaryKey()
        {
            return _episodeMedicationID;
        }
        //--------------------------------------------------------------------------------
        public int EpisodeMedicationID
        {
            get { return _episodeMedicationID; }
        }
        //--------------------------------------------------------------------------------
        public string Name
        {
            get{ return _name;}
            set
            {
                // String != compares by value and case, so retyping the same text raises no
                // change, but changing only its case does.
                if (value != _name)
                {
                    // The field is assigned before PropertyHasChanged runs, so anything reacting
                    // to the change reads the new value. The name string must match the property,
                    // as AddBusinessRules refers to properties by the same strings.
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public DateTime? StartDate
        {
            get{ return _startDate;}
            set
            {
                // Null means no date recorded. The nullable != treats two nulls as equal, so
                // clearing an empty date raises no change.
                if (value != _startDate)
                {
                    // Any DateTime is accepted, time of day included; nothing here trims it to a
                    // date.
                    _startDate = value;
                    PropertyHasChanged("StartDate");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public DateTime? EndDate
        {
            get{ return _endDate;}
            set
            {
                if (value != _endDate)
                {
                    _endDate = value;
                    PropertyHasChanged("EndDate");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Dosage
        {
            get{ return _dosage;}
            set
            {
                if (value != _dosage)
                {
                    _dosage = value;
                    PropertyHasChanged("Dosage");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Frequency
        {
            get{ return _frequency;}
            set
            {
                if (value != _frequency)
                {
                    _frequency = value;
                    PropertyHasChanged("Frequency");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string PrescribingPhysician
        {
            get{ return _prescribingPhysician;}
            set
            {
                if (value != _prescribingPhysician)
                {
                    // Unlike EpisodeModality, which holds a Provider object, the prescriber is
                    // stored as free text, so any name up to the 50-character limit is accepted.
                    _prescribingPhysician = value;
                    PropertyHasChanged("PrescribingPhysician");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string MedicationNote
        {
            get{ return _medicationNote;}
            set
            {
                if (value != _medicationNote)
                {
                    _medicationNote = value;
                    PropertyHasChanged("MedicationNote");
                }
            }
        }
        
         #endregion

        #region Business Rules
        protected override void AddBusinessRules()
        {
            // Name, Dosage, Frequency and PrescribingPhysician are limited to 50 characters.
            // MedicationNote has no length rule, and no rule ties StartDate to EndDate.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
            // Dosage and Frequency are text, so values with units or schedules are kept as typed,
            // with no numeric check; EpisodeModality's Frequency, by contrast, is a short.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dosage", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Frequency", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PrescribingPhysician", 50));
        }
        #endregion
    }
}
