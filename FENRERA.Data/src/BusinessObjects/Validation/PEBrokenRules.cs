/*
 * Keeps a list of broken rules that callers can read but only this assembly can change. Add and
 * Remove briefly lift the read-only flag to edit the list, then set it back. Rule names are unique
 * ignoring case, because Add first removes any rule with the same name. Callers can look a rule up
 * by property name, or get all descriptions as one text.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// Manages the collection of broken business rules
    /// </summary>
    public class BrokenRulesCollection : 
      ReadOnlyBindingList<BrokenRule>
    {
        internal BrokenRulesCollection()
            : base()
        { }

        /// <summary>
        /// Replaces rather than duplicates: adding "Required" when "required" already exists leaves
        /// a single entry holding the new description and property.
        /// </summary>
        internal void Add(string ruleName, string description, string property)
        {
            Remove(ruleName);

            // The list is opened for writing only around the insert and then closed again.
            IsReadOnly = false;
            Add(new BrokenRule(ruleName, description, property));
            IsReadOnly = true;
        }

        internal void Remove(string ruleName)
        {
            IsReadOnly = false;
            for (int index = 0; index < Count; index++)
            {
                // The comparison ignores case. The break removes only the first match and also
                // stops the loop before the index shifts.
                if (string.Compare(this[index].RuleName, ruleName, true) == 0)
                {
                    RemoveAt(index);
                    break;
                }
            }
            IsReadOnly = true;
        }

        /// <summary>
        /// Gets the broken rule for the specific property (if any).
        /// </summary>
        /// <param name="property">Property name to check</param>
        public BrokenRule this[string property]
        {
            // Returns the first rule whose property matches, ignoring case, or null when none
            // matches; a property with several rules yields only the earliest one.
            get
            {
                foreach (var rule in this)
                    if (string.Compare(rule.Property, property, true) == 0)
                        return rule;
                return null;
            }
        }

        /// <summary>
        /// Retrieve the error/broken rule for this object/entity
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Descriptions are joined with Environment.NewLine between them and none at the end:
            // rules "A" and "B" give "A" + NewLine + "B", and an empty list gives "".
            StringBuilder sb = new StringBuilder();
            bool addSeperater = false;
            foreach (BrokenRule rule in this)
            {

                if (addSeperater)
                    sb.Append(Environment.NewLine);
                else
                    addSeperater = true;
                sb.Append(rule.Description);
            }
            return sb.ToString();
        }//ToString

    } //class

    /// <summary>
    /// A single broken business rule
    /// </summary>
    public class BrokenRule
    {
        private string _description;
        private string _property;
        private string _ruleName;

        /// <summary>
        /// Only code in this assembly can create a rule, and its values cannot change after
        /// construction.
        /// </summary>
        internal BrokenRule(string ruleName, string description, string property)
        {
            _ruleName = ruleName;
            _description = description;
            _property = property;
        }//BrokenRule

        public string Description
        {
            get { return _description; }
        }//Description

        public string Property
        {
            get { return _property; }
        }//Property

        public string RuleName
        {
            get { return _ruleName; }
        }//RuleName
    }//BrokenRule()
} //namespace
