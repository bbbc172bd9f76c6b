using System;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// The property a rule checks, and the description the rule gives when it is broken.
    /// </summary>
    public class RuleArgs
    {
        private string _propertyName;
        private string _description;

        public RuleArgs(string propertyName)
        {
            _propertyName = propertyName;
        }

        public string PropertyName
        {
            get { return _propertyName; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The part of the rule's name that tells its arguments apart, e.g. "FirstName" in
        /// "rule://StringRequired/FirstName".
        /// </summary>
        public override string ToString()
        {
            return _propertyName;
        }
    }
}
