using System;
using System.Collections.Generic;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// The rules of one business object. Rules run when their property changes, or all at once
    /// through CheckRules(); each broken rule stands in the broken-rules list until it passes.
    /// Adding the same rule for the same property again replaces it, so AddBusinessRules can run
    /// more than once on one object.
    /// </summary>
    public class ValidationRules
    {
        private class Rule
        {
            public RuleHandler Handler;
            public RuleArgs Args;
            public string Name;
        }

        private object _target;
        private List<Rule> _rules = new List<Rule>();
        private BrokenRulesCollection _brokenRules = new BrokenRulesCollection();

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
            _rules.RemoveAll(delegate(Rule r) { return r.Name == rule.Name; });
            _rules.Add(rule);
        }

        public bool IsValid
        {
            get { return _brokenRules.Count == 0; }
        }

        public BrokenRulesCollection GetBrokenRules()
        {
            return _brokenRules;
        }

        /// <summary>
        /// Runs the rules of one property.
        /// </summary>
        public void CheckRules(string propertyName)
        {
            foreach (Rule rule in _rules.ToArray())
                if (string.Compare(rule.Args.PropertyName, propertyName, true) == 0)
                    CheckRule(rule);
        }

        /// <summary>
        /// Runs every rule.
        /// </summary>
        public void CheckRules()
        {
            foreach (Rule rule in _rules.ToArray())
                CheckRule(rule);
        }

        private void CheckRule(Rule rule)
        {
            rule.Args.Description = null;
            if (rule.Handler(_target, rule.Args))
                _brokenRules.Remove(rule.Name);
            else
                _brokenRules.Add(rule.Name, rule.Args.Description, rule.Args.PropertyName);
        }
    }
}
