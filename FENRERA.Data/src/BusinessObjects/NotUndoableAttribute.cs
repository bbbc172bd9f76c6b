/*
 * Declares a field-level marker that makes the undo snapshot logic skip a field.
 */
using System;

namespace FENRERA.Data.BusinessObjects
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NotUndoableAttribute : System.Attribute
    {
        public NotUndoableAttribute()
        {
        }
    }
}
