/*
 * Delegate type for a validation rule: takes a target object and RuleArgs, returns bool.
 */
namespace FENRERA.Data.BusinessObjects.Validation
{
		public delegate bool RuleHandler(
				object target, RuleArgs e);

}
