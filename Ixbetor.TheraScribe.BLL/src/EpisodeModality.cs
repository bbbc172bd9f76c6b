/*
 * Holds one treatment modality for an episode, with its provider, CPT code and a frequency made of
 * a count and a unit, plus an empty collection type for lists of them. Each setter reports a
 * change through PropertyHasChanged only when the new value differs, and the validation rules cap
 * the three text fields.
 */
using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Adds nothing to BusinessList; it exists as a named, serializable list type for modalities.
    /// </summary>
    [Serializable()]
    public class EpisodeModalityCollection : BusinessList<EpisodeModality>
    {
    }

    [Serializable()]
    public class EpisodeModality : BusinessObject<EpisodeModality>
    {
        private int _episodeModalityID;
        private Provider _provider;
        private string _modality;
        private string _cPTCode;
        /// <summary>
        /// A null frequency means none has been given; it is separate from the FrequencyUnit text
        /// that goes with it.
        /// </summary>
        private short? _frequency = null;
        private string _frequencyUnit;

        #region Properties
        public override object GetPrimaryKey()
        {
            return _episodeModalityID;
        }
        //--------------------------------------------------------------------------------
        public int EpisodeModalityID
        {
            get { return _episodeModalityID; }
        }
        //--------------------------------------------------------------------------------
        public Provider Provider
        {
            get
            {
                return _provider;
            }
            set
            {
                // Provider is compared with !=. Unless Provider overloads that operator, this is a
                // reference check, so assigning a different instance with the same data still
                // counts as a change.
                if (value != _provider)
                {
                    _provider = value;
                    PropertyHasChanged("Provider");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Modality
        {
            get{ return _modality;}
            set
            {
                if (value != _modality)
                {
                    _modality = value;
                    PropertyHasChanged("Modality");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string CPTCode
        {
            get{ return _cPTCode;}
            set
            {
                if (value != _cPTCode)
                {
                    _cPTCode = value;
                    PropertyHasChanged("CPTCode");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public short? Frequency
        {
            get{ return _frequency;}
            set
            {
                // The comparison is lifted over nullable values, so setting null when the value is
                // already null reports nothing, while null against any number counts as a change.
                if (value != _frequency)
                {
                    _frequency = value;
                    PropertyHasChanged("Frequency");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string FrequencyUnit
        {
            get{ return _frequencyUnit;}
            set
            {
                if (value != _frequencyUnit)
                {
                    _frequencyUnit = value;
                    PropertyHasChanged("FrequencyUnit");
                }
            }
        }
        
         #endregion

        #region Business Rules
        protected override void AddBusinessRules()
        {
            // Modality may be up to 200 characters, CPTCode up to 50 and FrequencyUnit up to 100.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Modality", 200));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CPTCode", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FrequencyUnit", 100));
        }
        #endregion
    }
}
