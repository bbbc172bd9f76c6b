/*
 * Declares a field-level attribute carrying a column string and a mapping flag. It can appear once
 * per field and is inherited.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Field, 
        Inherited=true, AllowMultiple=false)]
    public class ColumnAttribute : Attribute
    {
        /// <summary>
        /// Defaults to an empty string until Column is set.
        /// </summary>
        private string _column = ""; 
        private bool _isMapped = true; 

        /// <summary>
        /// Sets the flag through the property, which overrides the true default.
        /// </summary>
        public ColumnAttribute(bool isMapped)
        {
            this.IsMapped = isMapped;
        }
        public string Column
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }
        public bool IsMapped
        {
            get
            {
                return _isMapped;
            }
            set
            {
                _isMapped = value;
            }
        }
    }
}
