/*
 * Declares a field-level attribute naming a many table and, optionally, a foreign key. It can
 * appear once per field and is inherited by derived classes.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Field, 
        Inherited=true, AllowMultiple=false)]
    public class OneToManyAttribute : Attribute
    {
        /// <summary>
        /// Starts empty, but both constructors overwrite it.
        /// </summary>
        private string _manyTable = "";
        /// <summary>
        /// Stays null when only the table name is given.
        /// </summary>
        private string _foreignKey;
        public OneToManyAttribute(string manyTable)
        {
            this.ManyTable = manyTable;
        }
        public OneToManyAttribute(string manyTable, string foreignKey)
        {
            this.ManyTable = manyTable;
            this.ForeignKey = foreignKey;
        }
        public string ManyTable
        {
            get
            {
                return _manyTable;
            }
            set
            {
                _manyTable = value;
            }
        }
        public string ForeignKey
        {
            get
            {
                return _foreignKey;
            }
            set
            {
                _foreignKey = value;
            }
        }
    }
}
