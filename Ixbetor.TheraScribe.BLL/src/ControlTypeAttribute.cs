using System;
using System.Data;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;


namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Marks a field with the control type used for it. Allowed once per field; the type is fixed
    /// when the attribute is created.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class ControlTypeAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ControlTypeAttribute"/> class.
		/// </summary>
		/// <param name="fieldType">The field type.</param>
		public ControlTypeAttribute(FieldType fieldType)
		{
			_fieldType = fieldType;
		}

		private FieldType _fieldType;

		/// <summary>
		/// Gets the field type.
		/// </summary>
		/// <value>The field type.</value>
		public FieldType FieldType
		{
			get { return _fieldType; }
		}
	}
}
