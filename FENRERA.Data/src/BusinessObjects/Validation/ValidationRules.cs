using System;
using System.Collections.Generic;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// The rules of one business object. Rules run when their property changes, or all at once
    /// through CheckRules(); each broken rule stands in the broken-rules list until it passes.
    /// Adding the same rule for the same property again replaces it, so AddBusinessRules can run
    /// more than once on one object. The rules and their results are not serialized: a copy
    /// starts with none, and its object adds its rules again once it is deserialized.
    /// </summary>
    [Serializable()]
    public class ValidationRules
    {
        private class Rule
        {
            public RuleHandler Handler;
            public RuleArgs Args;
            public string Name;
        }

        private object _target;
        [NonSerialized]
        private List<Rule> _rules;
        [NonSerialized]
        private BrokenRulesCollection _brokenRules;

        private List<Rule> Rules
        {
            get { return _rules ?? (_rules = new List<Rule>()); }
        }

        private BrokenRulesCollection BrokenRules
        {
            get { return _brokenRules ?? (_brokenRules = new BrokenRulesCollection()); }
        }

        public ValidationRules(object target)
        {
            _target = target;
        }

        public void AddRule(RuleHandler handler, string propertyName)
        {
            AddRule(handler, new RuleArgs(propertyName));
        }

        public void AddRule(RuleHandler handler, RuleArgs args)
        {
            Rule rule = new Rule();
            rule.Handler = handler;
            rule.Args = args;
            rule.Name = "rule://" + handler.Method.Name + "/" + args.ToString();
            Rules.RemoveAll(delegate(Rule r) { return r.Name == rule.Name; });
            Rules.Add(rule);
        }

        public bool IsValid
        {
            get { return BrokenRules.Count == 0; }
        }

        public BrokenRulesCollection GetBrokenRules()
        {
            return BrokenRules;
        }

        /// <summary>
        /// Runs the rules of one property.
        /// </summary>
        public void CheckRules(string propertyName)
        {
            foreach (Rule rule in Rules.ToArray())
                if (string.Compare(rule.Args.PropertyName, propertyName, true) == 0)
                    CheckRule(rule);
        }

        /// <summary>
        /// Runs every rule.
        /// </summary>
        public void CheckRules()
        {
            foreach (Rule rule in Rules.ToArray())
                CheckRule(rule);
        }

        private void CheckRule(Rule rule)
        {
            rule.Args.Description = null;
            if (rule.Handler(_target, rule.Args))
                BrokenRules.Remove(rule.Name);
            else
                BrokenRules.Add(rule.Name, rule.Args.Description, rule.Args.PropertyName);
        }
    }
}
