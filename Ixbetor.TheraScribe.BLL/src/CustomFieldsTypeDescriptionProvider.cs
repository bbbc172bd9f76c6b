/*
 * Makes user-defined custom fields appear as extra properties of Episode or Session objects
 * through the System.ComponentModel type-description system. GetTypeDescriptor wraps the
 * descriptor from the provider that was registered earlier in a CustomFieldsTypeDescriptor. That
 * descriptor merges the native properties with one CustomFieldPropertyDescriptor for each named
 * Field of the matching category. Reads and writes go through the component's FieldValues, looked
 * up by field name. Built collections are cached on the provider: one unfiltered collection, and
 * one filtered collection tied to the last attribute array used. ClearCache drops only the
 * filtered one.
 */
using System;
using System.ComponentModel;

namespace Ixbetor.TheraScribe.BLL
{
	public class CustomFieldsTypeDescriptionProvider : TypeDescriptionProvider
	{
		/// <summary>
		/// Remembers the last filtered property collection together with the exact attribute array
		/// that produced it.
		/// </summary>
		private class FilterCache
		{
			private Attribute[] _attributes;
			private PropertyDescriptorCollection _filteredProperties;
			public Attribute[] Attributes
			{
				get{return _attributes;}
				set{_attributes = value;}
			}
			public PropertyDescriptorCollection FilteredProperties
			{
				get{return _filteredProperties;}
				set{_filteredProperties = value;}
			}

			/// <summary>
			/// True only when both arrays are non-null, have the same length and match element by
			/// element in order, so the same attributes in a different order count as a miss.
			/// </summary>
			public bool IsValid(Attribute[] other)
			{
				if(other == null || _attributes == null)
				{
					return false;
				}
				if(_attributes.Length != other.Length) 
				{
					return false;
				}
				for(int i = 0; i < other.Length; i++)
				{
					if(!_attributes[i].Match(other[i]))
					{
						return false;
					}
				}
				return true;
			}
		}
		/// <summary>
		/// Presents one custom Field as a bindable property, named after the field and created with
		/// no attributes.
		/// </summary>
		public class CustomFieldPropertyDescriptor : PropertyDescriptor
		{
			private Field _field;

			public CustomFieldPropertyDescriptor(Field field) : base(field.Name, null)
			{
				_field = field;
			}

			#region Public Properties

			public Field Field
			{
				get
				{
					return _field;
				}
			}

			#endregion
		
			#region PropertyDescriptor Implementation

			/// <summary>
			/// Two descriptors are equal when they wrap equal Field objects, and GetHashCode
			/// follows the same field.
			/// </summary>
			public override bool Equals(object obj)
			{
				CustomFieldPropertyDescriptor descriptor = 
					obj as CustomFieldPropertyDescriptor;

				return descriptor != null && 
					descriptor._field.Equals(_field);
			}

			public override int GetHashCode()
			{
				return _field.GetHashCode();
			}

			public override bool IsReadOnly
			{
				get
				{
					return false;
				}
			}

			public override void ResetValue(object component)
			{
			}

			public override bool CanResetValue(object component)
			{
				return false;
			}

			public override bool ShouldSerializeValue(object component)
			{
				return true;
			}

			/// <summary>
			/// A field in the Session category belongs to Session; a field in any other category is
			/// reported as belonging to Episode.
			/// </summary>
			public override Type ComponentType
			{
				get
				{
					if (_field.FieldCategory.CategoryClass == CategoryClass.Session)
						return typeof (Session);
					return typeof (Episode);
				}
			}

			public override Type PropertyType
			{
				get
				{
					return _field.PropertyType;
				}
			}

			/// <summary>
			/// The component must implement ICustomFieldsUser or the cast throws. A null
			/// FieldValues collection, or no value with this field's name, gives null.
			/// </summary>
			public override object GetValue(object component)
			{
				FieldValueCollection fieldValues = ((ICustomFieldsUser) component).FieldValues;
				if (fieldValues != null)
				{
					FieldValue value = fieldValues.FindByName(_field.Name);
					if(value != null)
						return value.EditValue;
				}

				return null;
			}

			/// <summary>
			/// FieldValues must be non-null here. A missing value for this field throws, and
			/// ValueChanged is raised only after EditValue has been written.
			/// </summary>
			public override void SetValue(object component, object value)
			{
				FieldValueCollection fieldValues = ((ICustomFieldsUser)component).FieldValues;
				FieldValue fieldValue = fieldValues.FindByName(_field.Name);
				if(fieldValue == null)
				{
					throw new Exception("The custom field " + _field.Name + " was not found in this object.");
				}

				fieldValue.EditValue = value;
				OnValueChanged(component, new EventArgs( ));
			}

			#endregion
		}
		
		/// <summary>
		/// Builds the merged property list for one object type, reading and writing the caches held
		/// by the owning provider.
		/// </summary>
		private class CustomFieldsTypeDescriptor : CustomTypeDescriptor
		{
			private Type _objectType;
			private CustomFieldsTypeDescriptionProvider _provider;

			public CustomFieldsTypeDescriptor(CustomFieldsTypeDescriptionProvider provider, ICustomTypeDescriptor descriptor, Type objectType) : base(descriptor)
			{
				if (provider == null)
				{
					throw new ArgumentNullException("provider");
				}
				if (descriptor == null)
				{
					throw new ArgumentNullException("descriptor");
				}
				if (objectType == null)
				{
					throw new ArgumentNullException("objectType");
				}
				_objectType = objectType;
				_provider = provider;
			}

			#region PropertyDescriptor Implementation

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties(null);
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				// A null or empty attribute array counts as unfiltered.
				bool filtering = ((attributes != null) && (attributes.Length > 0));
	
				// The caches belong to the provider, so every descriptor created by the same
				// provider shares them whatever its object type.
				FilterCache cache = _provider._filterCache;

				PropertyDescriptorCollection properties = _provider._propCache;
				// Use a cached version if possible
				if (filtering && cache != null && cache.IsValid(attributes))
				{
					return cache.FilteredProperties;
				}
				else if (!filtering && properties != null)
				{
					return properties;
				}
				// No cached property info available -- build a 
				// collection of PropertyDescriptors
				//
				properties = new PropertyDescriptorCollection(null);

				// Obtain the native properties from the base 
				// custom type descriptor object
				//
				foreach (PropertyDescriptor descriptor in 
					base.GetProperties(attributes))
				{
					properties.Add(descriptor);
				}

				// Get the custom properties from the underlying
				// component by matching the custom field name 
				// to the property name for this object
				//
				CategoryClass category = CategoryClass.Episode;

				// Only the exact Session type uses Session fields; every other type, including a
				// subclass of Session, gets Episode fields.
				if (_objectType == typeof (Session))
					category = CategoryClass.Session;

				FieldCollection customFields = Field.GetByClass(category);

				foreach (Field field in customFields)
				{
					// Fields with a null or empty name are skipped, because the name is the
					// property name and the lookup key.
					if (field.Name != null && field.Name.Length > 0)
					{
						CustomFieldPropertyDescriptor pd = 
							new CustomFieldPropertyDescriptor(field); 

						// AttributeCollection.Contains(Attribute[]) is true only when every
						// requested attribute is present; a descriptor created with no attributes
						// usually fails this.
						if (!filtering || (pd.Attributes.Contains(attributes)))
						{
							properties.Add(pd);
						}
					}
				}
				// A filtered result replaces the single filtered cache entry, so alternating
				// between two filters rebuilds the list each time.
				if(filtering)
				{
					cache = new FilterCache( );
					cache.FilteredProperties = properties; 
					cache.Attributes = attributes;
					_provider._filterCache = cache;
				}
				else
				{
					_provider._propCache = properties;
				}
				return properties;
			}

			#endregion
		}

		private TypeDescriptionProvider _baseProvider;
		private PropertyDescriptorCollection _propCache;
		private FilterCache _filterCache;

		/// <summary>
		/// The provider that is current for t when this one is constructed; GetTypeDescriptor asks
		/// it for the native description.
		/// </summary>
		public CustomFieldsTypeDescriptionProvider(Type t) 
		{
			_baseProvider = TypeDescriptor.GetProvider(t);
		}

		public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
		{
			ICustomTypeDescriptor baseDescriptor = 
				_baseProvider.GetTypeDescriptor(objectType, instance);

			return new CustomFieldsTypeDescriptor(this, 
				baseDescriptor, objectType);
		}

		/// <summary>
		/// The unfiltered _propCache is kept, so custom-field changes appear in unfiltered queries
		/// only after a new provider is created.
		/// </summary>
		public void ClearCache( )
		{
			_filterCache = null;
		}		
	}
}
