/*
 * Builds and caches reflection-based mappings between business-object classes and database tables.
 * GetClassMap hands out one shared ClassMap per type. Its constructor walks the type's instance
 * fields up to BaseBusinessObject and wraps each field in a PropertyMap, which works out the
 * column name. For a field holding another business object or a business collection, the
 * PropertyMap fetches that type's ClassMap in turn. Table, lookup flag, primary key and parent
 * column come from class attributes, with name-based defaults. Before rows are read,
 * SetColumnIndexes records each mapped field's ordinal in the reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace FENRERA.Data.BusinessObjects.Mapping
{
    #region ClassMap

    public class ClassMap
    {
        #region constructors

        private ClassMap() { }

        /// <summary>
        /// Process-wide registry keyed by Type. Each map adds itself here from its own constructor,
        /// so later GetClassMap calls for a type return the same instance. ParentPropertyMaps
        /// relies on that when it compares maps by reference.
        /// </summary>
        internal static System.Collections.Hashtable _classMaps = new System.Collections.Hashtable();

        private Type _type;
        private string _table;
        private PropertyMap _primaryKeyMap;
        private System.Collections.ArrayList _propertyMaps = new System.Collections.ArrayList();
        private bool _isLookup = false;
        private string _parentColumn;

        public static ClassMap GetClassMap(Type classType)
        {
            ClassMap result = (ClassMap)_classMaps[classType];
            if (result == null)
            {
                result = new ClassMap(classType);
            }
            return result;
        }

        // Do not use this constructor!!! Use ClassMap.GetClassMap(Type t) instead.
        // It is marked as private to discourage use
        private ClassMap(Type classType)
        {
            // Registration comes before any field is mapped because PropertyMap calls GetClassMap
            // for referenced and child types. A type that refers back to itself, directly or
            // through another class, then finds this partly built map instead of starting a new
            // one.
            _classMaps.Add(classType, this);

            _type = classType;

            // Locate and store any columns defined using the Column attribute
            Type theType = _type;
            // Walks from the mapped type up through its base classes, reading only the fields
            // declared at each level. Fields declared on BaseBusinessObject itself are never
            // mapped, and the loop expects classType to derive from it.
            do
            {
                // Get a List of PropertyMaps for any field that is marked with the Column attribute
                FieldInfo[] fieldInfos = theType.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    Attribute attribute = Attribute.GetCustomAttribute(fieldInfo, typeof(ColumnAttribute));
                    if (attribute != null)
                    {
                        ColumnAttribute attrib = (ColumnAttribute)attribute;
                        // A Column attribute with IsMapped false leaves the field out entirely.
                        // Otherwise the attribute's Column value replaces the name-derived column,
                        // and fields with no attribute fall through to the derived name.
                        if (attrib.IsMapped)
                        {
                            _propertyMaps.Add(new PropertyMap(fieldInfo, this, attrib.Column));
                        }
                    }
                    else
                    {
                        _propertyMaps.Add(new PropertyMap(fieldInfo, this));
                    }
                }
                theType = theType.BaseType;
            } while (theType != typeof(BaseBusinessObject));

            // Determine what table this object belongs to by checking for a TableAttribute on the type
            object[] attribObjects;
            // With no Table attribute, the table name is the class name, so class Customer maps to
            // table Customer.
            attribObjects = _type.GetCustomAttributes(typeof(TableAttribute), true);
            if (attribObjects.Length > 0)
            {
                TableAttribute attrib = (TableAttribute)attribObjects[0];
                _table = attrib.Table;
            }
            else
            {
                _table = _type.Name;
            }

            attribObjects = _type.GetCustomAttributes(typeof(LookupAttribute), true);
            _isLookup = (attribObjects.Length > 0);

            // Locate this object's primary key by checking for a PrimaryKeyAttribute on the
            // type. If this is not found, expect a field named ObjectNameID
            attribObjects = _type.GetCustomAttributes(typeof(PrimaryKeyAttribute), true);
            string primaryKeyName;
            if (attribObjects.Length > 0)
            {
                primaryKeyName = ((PrimaryKeyAttribute)attribObjects[0]).PrimaryKey;
            }
            else
            {
                primaryKeyName = _type.Name + "ID";
            }

            // The key name is turned into a field name. Customer with no attribute gives
            // CustomerID and then _customerID, an attribute value OrderNo gives _orderNo, and a
            // name that already starts with an underscore is used unchanged.
            if (!primaryKeyName.StartsWith("_"))
            {
                primaryKeyName = "_" + primaryKeyName.Substring(0, 1).ToLower() + primaryKeyName.Substring(1);
            }
            // This is null when no mapped field has exactly that name, for example when the key
            // field has IsMapped false.
            _primaryKeyMap = GetPropertyMapForMemberName(primaryKeyName);

            // If the object has a ParentColumnAttribute, assign that to any collection in the class
            attribObjects = _type.GetCustomAttributes(typeof(ParentColumnAttribute), true);
            if (attribObjects.Length > 0)
            {
                ParentColumnAttribute attrib = (ParentColumnAttribute)attribObjects[0];
                _parentColumn = attrib.ParentColumn;
            }
        }

        #endregion

        #region public properties

        public Type Type { get { return _type; } }
        public PropertyMap PrimaryKeyMap { get { return _primaryKeyMap; } }
        public string ParentColumn { get { return _parentColumn; } set { _parentColumn = value; } }

        public System.Collections.ArrayList PropertyMaps
        {
            get { return _propertyMaps; }
        }

        public string Table { get { return _table; } }

        public bool IsLookup { get { return _isLookup; } }

        #endregion

        #region static methods

        private static string GetTable(Type objectType)
        {
            object[] attribs;
            attribs = objectType.GetCustomAttributes(typeof(TableAttribute), true);
            if (attribs.Length > 0)
            {
                TableAttribute attrib = (TableAttribute)attribs[0];
                return attrib.Table;
            }
            return objectType.Name;
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Resets every map to -1 first so that ordinals from an earlier reader of a different
        /// shape cannot survive. Each reader ordinal then goes to the map whose Column matches the
        /// name exactly, case-sensitively. Unmatched maps stay at -1, and if the reader repeats a
        /// name, the later ordinal wins.
        /// </summary>
        internal void SetColumnIndexes(IDataReader reader)
        {
            foreach (PropertyMap map in _propertyMaps)
            {
                map.ColumnIndex = -1;
            }
            for (int index = 0; index < reader.FieldCount; index++)
            {
                PropertyMap map = GetPropertyMapForColumn(reader.GetName(index));
                if (map != null)
                {
                    map.ColumnIndex = index;
                }
            }
        }

        #endregion

        #region lookup methods

        public PropertyMap GetPropertyMapForColumn(string column)
        {
            foreach (PropertyMap map in _propertyMaps)
            {
                if (map.Column == column)
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the raw field name including its underscore, such as _customerID, not the
        /// derived column.
        /// </summary>
        public PropertyMap GetPropertyMapForMemberName(string memberName)
        {
            foreach (PropertyMap map in _propertyMaps)
            {
                if (map.FieldInfo.Name == memberName)
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares only the short type name of collection fields, without namespace, and returns
        /// the first match.
        /// </summary>
        public PropertyMap GetPropertyMapForCollectionTypeName(string typeName)
        {
            foreach (PropertyMap map in _propertyMaps)
            {
                if (map.IsCollection && map.FieldInfo.FieldType.Name == typeName)
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilt on every read by scanning all registered class maps for collection fields whose
        /// element ClassMap is this one. Only types whose maps have already been built are found.
        /// </summary>
        public List<PropertyMap> ParentPropertyMaps
        {
            get
            {
                List<PropertyMap> maps = new List<PropertyMap>();

                foreach (ClassMap cMap in _classMaps.Values)
                {
                    foreach (PropertyMap pMap in cMap.PropertyMaps)
                    {
                        if (pMap.IsCollection && pMap.MemberClassMap == this)
                        {
                            maps.Add(pMap);
                        }
                    }
                }

                return maps;
               
            }
        }
        #endregion
    }

    #endregion

    #region PropertyMap

    /// <summary>
    /// Describes one mapped field and the column it uses. The field holds either a plain value, a
    /// business object or enum stored as an ID column, or a child collection with no column.
    /// </summary>
    public class PropertyMap
    {
        private FieldInfo _fieldInfo;
        private ClassMap _classMap;

        private string _column;

        private ClassMap _memberClassMap;
        private bool _isObject = false;
        private bool _isCollection = false;
        private PickList _pickList = null;
        private string _manyToManyTable = null;

        public PropertyMap(FieldInfo fieldInfo, ClassMap classMap) : this(fieldInfo, classMap, null) { }

        public PropertyMap(FieldInfo fieldInfo, ClassMap classMap, string column)
        {
            _fieldInfo = fieldInfo;
            _classMap = classMap;
            if (column != null)
            {
                _column = column;
            }
            else
            {
                // The default column drops the first character of the field name and upper-cases
                // the second, so _firstName becomes FirstName. The field name must therefore be at
                // least two characters long.
                _column = fieldInfo.Name[1].ToString().ToUpper() + fieldInfo.Name.Substring(2, fieldInfo.Name.Length - 2);
            }

            // A business-object field is stored as a foreign key, so its column gets an ID suffix:
            // _customer becomes CustomerID, and an explicit Column value Cust becomes CustID.
            if (_fieldInfo.FieldType.IsSubclassOf(typeof(BaseBusinessObject)))
            {
                // PickListValue fields resolve their PickList here through the data provider, by
                // the PickList attribute's name or else by the converted field name, so _status
                // looks up a list named Status. If no list matches, _pickList stays null.
                if (_fieldInfo.FieldType == typeof(PickListValue))
                {
                    PickListAttribute attrib = (PickListAttribute)Attribute.GetCustomAttribute(_fieldInfo, typeof(PickListAttribute));
                    if (attrib != null)
                    {
                        _pickList = PickList.GetPickList(attrib.PickListName);
                    }
                    else
                    {
                        // Automatically determine which pick list to use based on the property name
                        _pickList = PickList.GetPickList(fieldInfo.Name[1].ToString().ToUpper() + fieldInfo.Name.Substring(2, fieldInfo.Name.Length - 2));
                    }
                }
                _isObject = true;
                _column = _column + "ID";

                _memberClassMap = ClassMap.GetClassMap(_fieldInfo.FieldType);
            }
            else if (_fieldInfo.FieldType.GetInterface("IBusinessCollection") != null)
            {
                _isCollection = true;
                _column = "";

                // This code looks up the child type of the collection by using reflection!
                Type childType = (Type)_fieldInfo.FieldType.GetMethod("GetChildType", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy).Invoke(null, null);

                _memberClassMap = ClassMap.GetClassMap(childType);

                ManyToManyAttribute oneToManyAttribute = (ManyToManyAttribute)Attribute.GetCustomAttribute(_fieldInfo, typeof(ManyToManyAttribute));
                if (oneToManyAttribute != null)
                {
                    _manyToManyTable = oneToManyAttribute.ManyToManyTable;
                }
            }
            else if (_fieldInfo.FieldType.IsEnum)
            {
                _isObject = true;
                _column = _column + "ID";
            }
        }

        public FieldInfo FieldInfo
        {
            get { return _fieldInfo; }
            set { _fieldInfo = value; }
        }

        public ClassMap ClassMap
        {
            get { return _classMap; }
        }

        private int _columnIndex = -1;
        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        public string Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public bool IsObject
        {
            get { return _isObject; }
        }

        public bool IsCollection
        {
            get { return _isCollection; }
        }

        public string ManyToManyTable
        {
            get { return _manyToManyTable; }
            set { _manyToManyTable = value; }
        }

        public ClassMap MemberClassMap
        {
            get { return _memberClassMap; }
        }

        public string BracketedColumn
        {
            get { return "[" + this.Column + "]"; }
        }

        public string ParameterName
        {
            get { return "@" + _column.Replace(" ", ""); }
        }

        public PickList PickList
        {
            get { return _pickList; }
        }
    }

    #endregion
}
