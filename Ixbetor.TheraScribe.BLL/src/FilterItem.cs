/*
 * Holds one condition of a stored filter: a field name, an operator, a value, the conjunction that
 * joins it to other conditions, and an optional order. Each setter raises PropertyHasChanged only
 * when the value actually differs, and AddBusinessRules caps the length of each string.
 */
using System;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;


namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class FilterItem : BusinessObject<FilterItem>
    {
        #region Private Fields

        private int _filterItemID;
        private string _fieldName;
        private string _operator;
        private string _filterValue;
    	private string _conjunction;
        /// <summary>
        /// The order is null until set; FilterItemCollection assigns the next number when it
        /// creates an item through AddingNew.
        /// </summary>
        private short? _orderNumber = null;

        #endregion

        #region Public Properties

        public override object GetPrimaryKey()
        {
            // Returns the database identity used as the key; it has no public setter.
            return (_filterItemID);
        }

        public int FilterItemID
        {
            get { return _filterItemID; }
        }

        public Nullable<short> OrderNumber
        {
            get { return _orderNumber; }
            set
            {
                // Comparing short? values with != treats two nulls as equal, so setting null over
                // null raises no change notification.
                if (value != _orderNumber)
                {
                    _orderNumber = value;
                    PropertyHasChanged("OrderNumber");
                }
            }
        }

        public string FieldName
        {
            get { return _fieldName; }
            set
            {
                if (value != _fieldName)
                {
                    _fieldName = value;
                    PropertyHasChanged("FieldName");
                }
            }
        }

        public string Operator
        {
            get { return _operator; }
            set
            {
                if (value != _operator)
                {
                    _operator = value;
                    PropertyHasChanged("Operator");
                }
            }
        }

        public string FilterValue
        {
            get { return _filterValue; }
            set
            {
                if (value != _filterValue)
                {
                    _filterValue = value;
                    PropertyHasChanged("FilterValue");
                }
            }
        }

        public string Conjunction
        {
            get { return _conjunction; }
            set
            {
                if (value != _conjunction)
                {
                    _conjunction = value;
                    PropertyHasChanged("Conjunction");
                }
            }
        }
        #endregion
        #region Business Rules
        protected override void AddBusinessRules()
        {
            // These are maximum-length rules; for example, a Conjunction of six characters fails
            // validation.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FieldName", 100));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Operator", 50));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FilterValue", 255));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Conjunction", 5));
        }
        #endregion

    }
}
