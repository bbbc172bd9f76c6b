using System;
using System.Reflection;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// Rules shared by business objects. Each reads the property named by its RuleArgs from the
    /// target and returns false, with a description, when the value breaks the rule.
    /// </summary>
    public static class CommonRules
    {
        /// <summary>
        /// The string property must not be null or empty.
        /// </summary>
        public static bool StringRequired(object target, RuleArgs e)
        {
            string value = Convert.ToString(GetPropertyValue(target, e.PropertyName));
            if (string.IsNullOrEmpty(value))
            {
                e.Description = e.PropertyName + " required";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The string property must not be longer than MaxLengthRuleArgs.MaxLength.
        /// </summary>
        public static bool StringMaxLength(object target, RuleArgs e)
        {
            int max = ((MaxLengthRuleArgs)e).MaxLength;
            string value = Convert.ToString(GetPropertyValue(target, e.PropertyName));
            if (value != null && value.Length > max)
            {
                e.Description = string.Format("{0} can not exceed {1} characters", e.PropertyName, max);
                return false;
            }
            return true;
        }

        public class MaxLengthRuleArgs : RuleArgs
        {
            private int _maxLength;

            public MaxLengthRuleArgs(string propertyName, int maxLength)
                : base(propertyName)
            {
                _maxLength = maxLength;
            }

            public int MaxLength
            {
                get { return _maxLength; }
            }

            public override string ToString()
            {
                return base.ToString() + "!" + _maxLength;
            }
        }

        private static object GetPropertyValue(object target, string propertyName)
        {
            PropertyInfo property = target.GetType().GetProperty(propertyName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            if (property == null)
                throw new ArgumentException("No property " + propertyName + " on " + target.GetType().Name);
            return property.GetValue(target, null);
        }
    }
}
