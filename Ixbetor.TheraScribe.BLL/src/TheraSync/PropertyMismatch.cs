/*
 * Describes one field whose value differs between a TheraScribe record and an external system
 * record. It holds both raw string values, optional lookup objects for each side, and where the
 * update should be applied. The display properties show a lookup object's text in place of the raw
 * value when one is set. FriendlyFieldName derives a readable label from the field name.
 */
using System.Collections.Generic;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
    /// <summary>
    /// A strongly-typed collection of PropertyMismatch objects.
    /// </summary>    
    public class PropertyMismatchCollection : List<PropertyMismatch>
    { }

    /// <summary>
    /// A strongly-typed representation of the TherascribeClient PropertyMismatch object.
    /// PropertyMismatch represents a difference between a TheraScribe record and an external system record.
    /// </summary>    
    public class PropertyMismatch
    {
        private string         _fieldName;
        private string         _theraScribeValue;
        private string         _externalValue;
        /// <summary>
        /// This flag is set on its own; the display properties test the lookup objects for null and
        /// never read it.
        /// </summary>
        private bool           _isLookup;
        private object         _therascribeLookup;
        private object         _externalLookup;
        /// <summary>
        /// Starts as UpdateLocation.NotSet, and only the setter below changes it.
        /// </summary>
        private UpdateLocation _updateLocation = UpdateLocation.NotSet;

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public string TheraScribeValue
        {
            get { return _theraScribeValue; }
            set { _theraScribeValue = value; }
        }

        public string ExternalValue
        {
            get { return _externalValue; }
            set { _externalValue = value; }
        }

        public bool IsLookup
        {
            get { return _isLookup; }
            set { _isLookup = value; }
        }

        public object TherascribeLookup
        {
            get { return _therascribeLookup; }
            set { _therascribeLookup = value; }
        }

        public object ExternalLookup
        {
            get { return _externalLookup; }
            set { _externalLookup = value; }
        }

        public UpdateLocation UpdateLocation
        {
            get { return _updateLocation; }
            set { _updateLocation = value; }
        }

        public string TheraScribeDisplayValue
        {
            get
            {
                // A non-null lookup wins, and its ToString text is shown in place of
                // TheraScribeValue. Otherwise the raw value is returned, which may be null.
                if (TherascribeLookup != null)
                {
                    return TherascribeLookup.ToString();
                }
                else return TheraScribeValue;
            }
        }

        public string ExternalDisplayValue
        {
            get
            {
                // Same rule as TheraScribeDisplayValue, applied to the external side.
                if (ExternalLookup != null)
                {
                    return ExternalLookup.ToString();
                }
                else return ExternalValue;
            }
        }

        public string FriendlyFieldName
        {
            // Computed on each read through Common.ConvertToFriendlyName, so it always follows the
            // current FieldName.
            get { return Common.ConvertToFriendlyName(_fieldName); }
        }

    }
}
