/*
 * Declares a field-level attribute naming a many-to-many table and, optionally, a foreign key. It
 * can appear once per field and is inherited by derived classes.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Field, 
        Inherited=true, AllowMultiple=false)]
    public class ManyToManyAttribute : Attribute
    {
        private string _manyToManyTable;
        /// <summary>
        /// Stays null when the one-argument constructor is used.
        /// </summary>
        private string _foreignKey;

        public ManyToManyAttribute(string manyToManyTable)
        {
            this.ManyToManyTable = manyToManyTable;
        }
        /// <summary>
        /// Both values go through their setters, so this constructor matches setting each property
        /// afterward.
        /// </summary>
        public ManyToManyAttribute(string manyToManyTableName, string foreignKey)
        {
            this.ManyToManyTable = manyToManyTableName;
            this.ForeignKey = foreignKey;
        }
        public string ManyToManyTable
        {
            get
            {
                return _manyToManyTable;
            }
            set
            {
                _manyToManyTable = value;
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
