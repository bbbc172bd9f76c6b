/*
 * Declares a class-level attribute holding one parent column string. It can appear once per class
 * and is inherited.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Class, 
        Inherited=true, AllowMultiple=false)]
    public class ParentColumnAttribute : Attribute
    {
        /// <summary>
        /// Starts empty, but the constructor always assigns it.
        /// </summary>
        private string _parentColumn = ""; 

        public ParentColumnAttribute(string parentColumn)
        {
            this.ParentColumn = parentColumn;
        }
        public string ParentColumn
        {
            get
            {
                return _parentColumn;
            }
            set
            {
                _parentColumn = value;
            }
        }
    }
}
