/*
 * Declares a field-level attribute holding a pick list name. It can appear once per field and is
 * inherited.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Field, 
        Inherited=true, AllowMultiple=false)]
    public class PickListAttribute : Attribute
    {
        private string _pickListName;

        public PickListAttribute(string pickListName)
        {
            // The constructor writes the field directly; the setter does the same thing.
            _pickListName = pickListName;
        }
        public string PickListName
        {
            get
            {
                return _pickListName;
            }
            set
            {
                _pickListName = value;
            }
        }
    }
}
