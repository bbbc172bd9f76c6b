/*
 * Declares a marker attribute for classes with no data, allowed once per class.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Class, 
        Inherited=true, AllowMultiple=false)]
    public class LookupAttribute : Attribute
    {
        public LookupAttribute()
        {
        }
    }
}
