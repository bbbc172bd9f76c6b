/*
 * Declares a class-level attribute holding a primary key string. It can appear once per class and
 * is inherited by derived classes.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Class, 
        Inherited=true, AllowMultiple=false)]
    public class PrimaryKeyAttribute : Attribute
    {
        /// <summary>
        /// Starts empty, but the constructor always assigns it.
        /// </summary>
        private string _primaryKey = ""; 

        public PrimaryKeyAttribute(string primaryKey)
        {
            this.PrimaryKey = primaryKey;
        }//PrimaryKeyAttribute
        public string PrimaryKey
        {
            get
            {
                return _primaryKey;
            }
            set
            {
                _primaryKey = value;
            }
        }//property_PrimaryKey
    }//class_PrimaryKeyAttribute
}
