using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace FENRERA.Data.BusinessObjects
{
    /// <summary>
    /// This class is used to map properties between two objects (source or to or a dictionary (IDictionary) 
    /// and an object).  The propertites of the source/IDictionary are copied to properties of the target object.
    /// This generic class allows for easy transferrance of property values (of like types) between
    /// objects of different types. If there are any internal exceptions, they are wrapped in argument errors
    /// and re-thrown. It is the responsibility of the caller to handle exceptions.
    /// </summary> 
    /// <remarks>Property comparison is case-insensitive</remarks>
    public static class DataMapper
    {
        #region Public

        #region IDictionary to Object

        /// <summary>
        /// This method maps/copies a IDctionary (HashTable, ControllerContext, etc) to an object.
        /// </summary> 
        /// <param name="source">IDictionary object that is the source of the mapping/copying</param>
        /// <param name="target">Object that is the target of the mapping/copying</param>
        public static void Map(IDictionary source, object target)
        {
            // The false fills suppressExceptions, so the first failed property stops the mapping
            // and surfaces as an ArgumentException.
            Map(source, target, false);
        } //Map

        /// <summary>
        /// This method maps/copies a IDctionary (HashTable, ControllerContext, etc) to an object.
        /// </summary> 
        /// <param name="source">IDictionary object that is the source of the mapping/copying</param>
        /// <param name="target">Object that is the target of the mapping/copying</param>
        /// <param name="ignoreList">List of fields (strings) that are to be ignored during the mapping proceedure</param>
        public static void Map(IDictionary source, object target, params string[] ignoreList )
        {
            // Passing false makes failures throw; use the four-argument overload to keep going
            // past bad keys.
            Map(source, target, false, ignoreList);
        } //Map

        /// <summary>
        /// This method maps/copies a IDctionary (HashTable, ControllerContext, etc) to an object.
        /// </summary> 
        /// <param name="target">Object that is the target of the mapping/copying</param>
        /// <param name="source">KeyValuePair object that is the source of the mapping/copying</param>
        /// <param name="suppressExceptions">Boolean value.  Will suppress exceptions when set to true</param>
        /// <param name="ignoreList">List of fields (strings) that are to be ignored during the mapping proceedure</param>
        public static void Map(IDictionary source, object target, bool suppressExceptions, params string[] ignoreList)
        {
            // Ignore entries must match a key exactly, including case.
            List<string> toIgnore = new List<string>(ignoreList);
            string key = null;

            // The enumerator is walked by hand so the finally block can dispose it if it
            // implements IDisposable, even when a copy throws.
            IEnumerator enumerator = source.Keys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    // Every key must be a string. Any other key type throws InvalidCastException
                    // here, outside the inner try, so it is neither wrapped nor suppressed.
                    key = (string)enumerator.Current;
                    if (!toIgnore.Contains(key))
                    {
                        try
                        {
                            // Keys are taken as target property names. A key with no matching
                            // public property fails inside SetPropertyValue and is reported like
                            // any other copy failure.
                            SetPropertyValue(target, key, source[key]);
                        }
                        catch (Exception ex)
                        {
                            if (!suppressExceptions)
                            {
                                // The message carries the failing key, e.g. "PropertyCopyFailed
                                // (Age)", and keeps the original error as InnerException.
                                // Properties set before the failure keep their new values.
                                throw new ArgumentException(
                                    String.Format("{0} ({1})", "PropertyCopyFailed", key), ex);
                            }
                        }
                    } //if
                } //while
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        } //Map
        #endregion

        #region Object to Object

        /// <summary>
        /// This method maps/copies a source object to a target object
        /// </summary> 
        /// <param name="target">Object that is the target of the mapping/copying</param>
        /// <param name="source">Object that is the source of the mapping/copying</param>
        public static void Map(object source, object target)
        {
            // suppressExceptions is false here, so the first failed property throws.
            Map(source, target, false);
        } //Map

        /// <summary>
        /// This method maps/copies a source object to a target object
        /// </summary> 
        /// <param name="target">Object that is the target of the mapping/copying</param>
        /// <param name="source">Object that is the source of the mapping/copying</param>
        /// <param name="ignoreList">List of fields (strings) that are to be ignored during the mapping proceedure</param>
        public static void Map(object source, object target, params string[] ignoreList)
        {
            Map(source, target, false, ignoreList);
        } //Map

        /// <summary>
        /// This method maps/copies a source object to a target object
        /// </summary> 
        /// <param name="target">Object that is the target of the mapping/copying</param>
        /// <param name="source">Object that is the source of the mapping/copying</param>
        /// <param name="suppressExceptions">Boolean value.  Will suppress exceptions when set to true</param>
        /// <param name="ignoreList">List of fields (strings) that are to be ignored during the mapping proceedure</param>
        public static void Map(object source, object target, bool suppressExceptions, params string[] ignoreList)
        {
            // A null source throws on GetType before anything is copied.
            List<string> toIgnore = new List<string>(ignoreList);
            // Only the source type's browsable properties are read; the target property is looked
            // up by name for each one.
            PropertyInfo[] sourceProperties = GetSourceProperties(source.GetType());
            foreach (PropertyInfo sourceProperty in sourceProperties)
            {
                string propertyName = sourceProperty.Name;
                if (!toIgnore.Contains(propertyName))
                {
                    try
                    {
                        // The getter runs inside the try, so an error while reading the source is
                        // reported the same way as an error while writing the target.
                        SetPropertyValue(target, propertyName, sourceProperty.GetValue(source, null));
                    }
                    catch (Exception ex)
                    {
                        if (!suppressExceptions)
                        {
                            throw new ArgumentException(
                                String.Format("{0} ({1})", "PropertyCopyFailed", propertyName), ex);
                        }
                    }
                } //if
            } //foreach
        } //Map
        #endregion

        #endregion

        #region Private

        /// <summary>
        /// Gets a collection of properties that will be used to retrieve 
        /// source property values.  Only properties whose Browsable attribute
        /// is set to true are returned (e.g. Browsable(true))
        /// </summary>
        private static PropertyInfo[] GetSourceProperties(Type sourceType)
        {
            // Properties without a Browsable attribute count as browsable, so only those marked
            // [Browsable(false)] are left out.
            List<PropertyInfo> props = new List<PropertyInfo>();
            PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(sourceType);
           
            foreach (PropertyDescriptor descriptor in propertyDescriptors)
            {
                if (descriptor.IsBrowsable)
                {
                    // Each descriptor is mapped back to the CLR property of the same name so the
                    // caller can read it with GetValue.
                    props.Add(sourceType.GetProperty(descriptor.Name));
                }
            } //foreach
            return props.ToArray();
        }//GetSourceProperties

        /// <summary>
        /// Given an object, property name and value, set the property value
        /// </summary> 
        public static void SetPropertyValue(object target, string propertyName, object value)
        {
            //Get the property object 
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // A null value is assigned as is; no type check or conversion happens on this path.
            if (value == null)
            {
                //Gracefully handle null values
                property.SetValue(target, value, null);
                return;
            }
            // Both types pass through Utilities.GetPropertyType first, so the checks below compare
            // those results, not the raw types.
            Type propertyType = Utilities.GetPropertyType(property.PropertyType);
            Type valueType = Utilities.GetPropertyType(value.GetType());

             //The assignment types are the same -- string to string, int to int (copy it straight across)
            if (propertyType.Equals(valueType))
            {
                property.SetValue(target, value, null);
                return;
            }

            //The assignment types are different - Value is a string, Property type is a Guid
            if (propertyType.Equals(typeof(Guid)))
            {
                // Any value of another type is turned into text and parsed. Text that is not in a
                // Guid format throws FormatException.
                property.SetValue(target, new Guid(value.ToString()), null);
                return;
            }
            
            //The assignment types are different - Value is a string, Property is an enum
            if (propertyType.IsEnum && (valueType.Equals(typeof(string))))
            {
                // Enum.Parse takes a member name or a numeric string such as "2", and it matches
                // names case-sensitively.
                property.SetValue(target, Enum.Parse(propertyType, value.ToString()), null);
                return;
            }

            //The assignment types are different - Value is a number, Property is an enum
            if (propertyType.IsEnum)
            {
                property.SetValue(target, Enum.ToObject(propertyType, value), null);
                return;
            }
            //The assignment types are different - value type is a string (e.g. "Some value") and 
            //property type is an int/bool/etc
            property.SetValue(target, Convert.ChangeType(value, propertyType), null);
            // The preceding Convert.ChangeType uses the current culture and needs a value that
            // implements IConvertible. For an int property, "42" becomes 42, while "abc" throws
            // FormatException.
            return;
        } //SetPropertyValue
        #endregion
    } //Class
} //Namespace
