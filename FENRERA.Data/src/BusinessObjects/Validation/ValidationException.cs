using System;

namespace FENRERA.Data.BusinessObjects.Validation
{
    /// <summary>
    /// Thrown when an object with broken rules is saved.
    /// </summary>
    [Serializable()]
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        { }
    }
}
