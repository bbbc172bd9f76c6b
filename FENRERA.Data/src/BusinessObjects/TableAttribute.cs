/*
 * Declares a class-level attribute holding a table string. It can appear once per class and is
 * inherited.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Class, 
        Inherited=true, AllowMultiple=false)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Starts empty, but the constructor always assigns it.
        /// </summary>
        private string _table = ""; 

        public TableAttribute(string table)
        {
            this.Table = table;
        }
        public string Table
        {
            get
            {
                return _table;
            }
            set
            {
                _table = value;
            }
        }
    }
}
