/*
 * Base for the database providers. It holds one lazily opened connection and a current
 * transaction, with a stack underneath for nested transactions. It also keeps a lookup-collection
 * cache keyed by business-object type and shared by every instance. UPDATE and DELETE statements
 * are built here from class maps and sent through the abstract ExecuteCommand, so subclasses
 * decide how commands actually run. SQLParameterValue turns mapped field values into typed
 * parameters for those statements. BeginTransaction must come before CommitTransaction or
 * AbortTransaction, each of which falls back to the enclosing transaction. GetLookup loads a
 * type's collection through the abstract GetAll on first use and caches it.
 */
#region Imports

using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

#endregion

namespace FENRERA.Data.DataProviders
{
	public abstract class DataProvider
	{
		#region Global Declarations
		
		/// <summary>
		/// Static, so SetLookup, ClearLookup and ClearLookups change what every provider instance
		/// sees; a missing key reads as null.
		/// </summary>
		protected static Hashtable _lookupLists = new Hashtable();
		protected DbProviderFactory _dbFactory;
		protected DbConnection _connection;
		protected DbTransaction _transaction;
		/// <summary>
		/// Holds the enclosing transactions while a nested one is current; its count is the nesting
		/// depth minus one.
		/// </summary>
		protected System.Collections.Generic.Stack<DbTransaction> _transactionStack = new System.Collections.Generic.Stack<DbTransaction>();
		
		private static DataProvider _currentDataProvider;
		private string _connectionString = "";
		
		/// <summary>
		/// Normally we want to use transactions when saving or deleting objects.  On rare occasions
		/// users may want to perform certain actions unreliably.  Check this flag and proceed accordingly.
		/// </summary>
		public bool UseTransactions = true;

		/// <summary>
		/// Set from the outermost BeginTransaction until the outermost commit or abort;
		/// AddTransaction reads it.
		/// </summary>
		protected bool _transactionActive;
		#endregion

		#region Constructors
		/// <summary>
		/// DataProvider constructor
		/// </summary>
		public DataProvider() {}

		/// <summary>
		/// Stores the string through the ConnectionString property, so no connection is opened
		/// here.
		/// </summary>
		public DataProvider(string connectionString) : this()
		{
			ConnectionString = connectionString;
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// Process-wide slot with no checks; whatever was assigned last is returned.
		/// </summary>
		public static DataProvider CurrentDataProvider
		{
			get { return _currentDataProvider; }
			set { _currentDataProvider = value; }
		}
		#endregion

		#region Direct SQL methods
		public DbProviderFactory Factory
		{
			get { return _dbFactory; }
		}

		public virtual DbParameter CreateParameter(string parameterName, object value)
		{
			DbParameter param = _dbFactory.CreateParameter();
			param.ParameterName = parameterName;
			param.Value = value;
			param.Direction = ParameterDirection.Input;
			return param;
		}

		/// <summary>
		/// Copies the given values onto a new factory parameter; unlike the short overload,
		/// direction and type come from the caller.
		/// </summary>
		public DbParameter CreateParameter(string parameterName, DbType dbType, int size, ParameterDirection direction, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value, string xmlSchemaCollectionDatabase, string xmlSchemaCollectionOwningSchema, string xmlSchemaCollectionName)
		{
			DbParameter param = _dbFactory.CreateParameter();
			param.ParameterName = parameterName;
			param.DbType = dbType;
			param.Size = size;
			param.Direction = direction;
			param.SourceColumn = sourceColumn;
			param.SourceVersion = sourceVersion;
			param.SourceColumnNullMapping = sourceColumnNullMapping;
			param.Value = value;
			return param;
		}
		
		public string ConnectionString
		{
			get { return _connectionString; }
			// Closes and drops any existing connection so that the next GetConnection opens one
			// with the new string.
			set 
			{ 
				if (_connection != null)
				{
					if (_connection.State != ConnectionState.Closed)
					{
						_connection.Close();
					}
					_connection = null;
				}
				_connectionString = value;
			}
		}

		/// <summary>
		/// Creates the connection on first use and reopens it when closed. The same object is
		/// returned until ConnectionString changes or the connection is dropped.
		/// </summary>
		public virtual DbConnection GetConnection()
		{
			if (_connection == null)
			{
				_connection = _dbFactory.CreateConnection();
				_connection.ConnectionString = ConnectionString;
			}
			if (_connection.State == ConnectionState.Closed)
			{
				_connection.Open();
			}

			return _connection;
		}

		public DbTransaction CurrentTransaction
		{
			get { return _transaction; }
		}

		/// <summary>
		/// With one already open, the current transaction is pushed and a new one started on the
		/// same connection. For example, Begin, Begin leaves one on the stack; the first Commit
		/// pops back to the outer one and the second clears everything.
		/// </summary>
		public void BeginTransaction()
		{
			if (_transaction != null)
			{
				_transactionStack.Push(_transaction);
			}
			else
			{
				_transactionActive = true;
			}
			_transaction = GetConnection().BeginTransaction();
		}

		public void AbortTransaction()
		{
			// Does nothing when no transaction or connection exists.
			if ((_transaction != null) && (_connection != null))
			{
				_transaction.Rollback();
				// After an inner rollback, the enclosing transaction becomes current again; only
				// the outermost one resets the active flag.
				if (_transactionStack.Count > 0)
				{
					_transaction = _transactionStack.Pop();
				}
				else
				{
					_transactionActive = false;
					_transaction = null;
				}
			}
		}

		public void CommitTransaction()
		{
			if ((_transaction != null) && (_connection != null))
			{
				_transaction.Commit();
				if (_transactionStack.Count > 0)
				{
					_transaction = _transactionStack.Pop();
				}
				else
				{
					_transactionActive = false;
					_transaction = null;
				}
			}
		}
		#endregion

		#region Business Object Methods
		#region Database Updates  note-do-not-make-this-virtual
		/// <summary>
		/// Splits the class's property maps into UPDATE statements of at most 125 maps each. For
		/// example, 300 maps run three statements covering 0–124, 125–249 and 250–299. Only the
		/// first statement also writes the parent key.
		/// </summary>
		public void UpdateObject(BaseBusinessObject businessObject, BaseBusinessObject parentObject, PropertyMap propertyMapInParent)
		{
			ClassMap classMap = ClassMap.GetClassMap(businessObject.GetType());
			// Each UPDATE filters on the primary key, so a class without one cannot be updated.
			if (classMap.PrimaryKeyMap == null)
			{
				throw new ApplicationException("No PrimaryKeyMap in UpdateObject");
			}
				
			int limit = classMap.PropertyMaps.Count;
			int batch = 125;
			for (int i = 0; i < limit; i += batch)
			{
				RunUpdate(businessObject, parentObject, classMap, i, batch, (i == 0));
			}
		}
		
		private void RunUpdate(BaseBusinessObject businessObject, BaseBusinessObject parentObject, ClassMap classMap, int start, int limit, bool doParent)
		{
			#region Set up strings and paramaters
			string commandText = "UPDATE [" + classMap.Table + "] SET ";
			string parameters = "";
			
			string primaryKeyColumn = classMap.PrimaryKeyMap.BracketedColumn;
			string parentColumn = "";
			
			DbCommand command = _dbFactory.CreateCommand();
			#endregion
			
			#region Pre-parse parent
			// The parent column is set only in the first batch, and a map for that column is then
			// skipped in that batch so it is not assigned twice.
			if (parentObject != null)
			{
				if (doParent)
				{
					PropertyMap parentKeyMap = parentObject.ClassMap.PrimaryKeyMap;
					if (classMap.ParentColumn == null)
					{
						parameters = parentKeyMap.BracketedColumn + " = " + parentKeyMap.ParameterName;
						command.Parameters.Add(SQLParameterValue(parentKeyMap, parentObject));

						parentColumn = parentKeyMap.BracketedColumn;
					}
					else
					{
						parameters = "[" + classMap.ParentColumn + "] = @" + classMap.ParentColumn;
						command.Parameters.Add(SQLParameterValue(classMap.ParentColumn, parentKeyMap, parentObject));

						parentColumn = "[" + classMap.ParentColumn + "]";
					}
				}
			}
			#endregion

			#region Actually find columns, add parameters
			// Walks at most limit maps, counting from start, and stops early at the end of the
			// list.
			for (int i = start; i < classMap.PropertyMaps.Count && (i - start < limit); i++)
			{
				PropertyMap propertyMap = (PropertyMap) classMap.PropertyMaps[i];
				
				// The key goes only in the WHERE clause, and collections have no column of their
				// own.
				if ((propertyMap.BracketedColumn != primaryKeyColumn)
					&& (!propertyMap.IsCollection)
					&& (propertyMap.BracketedColumn != parentColumn))
				{
					// If every map in a batch is skipped, parameters stays empty and that batch
					// is not run.
					if (parameters != "")
					{ parameters = parameters + ", "; }
					parameters = parameters + propertyMap.BracketedColumn + " = " + propertyMap.ParameterName;
					command.Parameters.Add(SQLParameterValue(propertyMap, businessObject));
				}
			}
			#endregion
			
			#region Assemble command text
			if (parameters == "")
			{ return; }
			commandText = commandText + parameters;
			commandText = commandText + " WHERE " + primaryKeyColumn + " = " + classMap.PrimaryKeyMap.ParameterName;
			// The key parameter is added last because its placeholder comes last in the text and
			// parameters bind by position.
			command.Parameters.Add(SQLParameterValue(classMap.PrimaryKeyMap, businessObject));
			command.CommandText = commandText;
			#endregion
			
			ExecuteCommand(command);
		}
	
		/// <summary>
		/// Deletes the class's row by primary key. With a many-to-many parent map, it instead
		/// deletes the link row that matches both the parent key and this object's key.
		/// </summary>
		public void DeleteObject(BaseBusinessObject businessObject, BaseBusinessObject parentObject, PropertyMap propertyMapInParent)
		{
			ClassMap classMap = ClassMap.GetClassMap(businessObject.GetType());
			
			string table = classMap.Table;
			#region Predefinitions
			bool manyToMany = false;
			if (propertyMapInParent != null && propertyMapInParent.ManyToManyTable != null)
			{
				table = propertyMapInParent.ManyToManyTable;
				manyToMany = true;
			}
			#endregion
			
			DbCommand command = _dbFactory.CreateCommand();
			
			#region Assemble command text
			string commandText = "DELETE FROM [" + table + "]";
			
			if (manyToMany)
			{
				// parentObject must be non-null on this path, since its key map is read here.
				PropertyMap parentKeyMap = parentObject.ClassMap.PrimaryKeyMap;
				commandText += " WHERE " + parentKeyMap.Column + " = " + parentKeyMap.ParameterName;
				// The parent parameter is added before the child's to match their order in the
				// WHERE clause.
				command.Parameters.Add(SQLParameterValue(parentKeyMap, parentObject));
				commandText = commandText + " AND ";
			}
			else
			{ commandText = commandText + " WHERE "; }
			
			commandText = commandText + classMap.PrimaryKeyMap.Column + " = " + classMap.PrimaryKeyMap.ParameterName;
			command.Parameters.Add(SQLParameterValue(classMap.PrimaryKeyMap, businessObject));
			
			command.CommandText = commandText;
			#endregion

			ExecuteCommand(command);
		}
		#endregion
		#endregion
		
		#region Implementation
		protected DbParameter SQLParameterValue(PropertyMap propertyMap, BaseBusinessObject businessObject)
		{
			// Uses the property map's own parameter name.
			return SQLParameterValue(propertyMap.ParameterName, propertyMap, businessObject);
		}

		protected virtual DbParameter SQLParameterValue(string param, PropertyMap propertyMap, BaseBusinessObject businessObject)
		{
			#region Declarations
			// The field is read by reflection. Type starts as the field's declared type and is
			// replaced below when the stored value is converted.
			Type type = propertyMap.FieldInfo.FieldType;
			object value = propertyMap.FieldInfo.GetValue(businessObject);
			object paramValue;
			#endregion

			#region Set param value
			if (value == null)
			{
				paramValue = System.DBNull.Value;
			}
			else if (propertyMap.PickList != null && propertyMap.PickList.Type == PickListType.StoreValueID)
			{ //for store PickLists
				// Stores the picked item's ValueID as an integer instead of the object.
				paramValue = propertyMap.MemberClassMap.Type.GetProperty("ValueID").GetValue(value, null);
				type = typeof(Int32);
			}
			else if (type.IsEnum)
			{ //for enums
				// The "d" format gives the enum's numeric value as text; for example, a member
				// with value 3 is stored as the Int32 3.
				paramValue = Convert.ToInt32(Enum.Format(type, value, "d"));
				type = typeof(Int32);
			}
			else if (propertyMap.IsObject)
			{
				// A PickListValue with empty DisplayText counts as no selection and is stored as
				// NULL; any other object reference is stored as the referenced object's primary
				// key.
				if (value is PickListValue && string.IsNullOrEmpty(((PickListValue)value).DisplayText))
				{ paramValue = DBNull.Value; }
				else
				{ paramValue = propertyMap.MemberClassMap.PrimaryKeyMap.FieldInfo.GetValue(value); }
				
				// DbType then follows the key's field type; an int key matches none of the types
				// below.
				type = propertyMap.MemberClassMap.PrimaryKeyMap.FieldInfo.FieldType;
			}
			else
			{ paramValue = value; }
			#endregion

			DbParameter parameter = _dbFactory.CreateParameter();
			parameter.ParameterName = param;
			parameter.Value = paramValue;

			#region Set DbType
			// Only these types get an explicit DbType, nullable forms included; for any other type
			// the provider infers it from the value.
			if (type == typeof(bool) || type == typeof(bool?))
			{ parameter.DbType = DbType.Boolean; }
			else if (type == typeof(decimal) || type == typeof(decimal?))
			{ parameter.DbType = DbType.Decimal; }
			else if (type == typeof(DateTime) || type == typeof(DateTime?))
			{ parameter.DbType = DbType.DateTime; }
			else if (type == typeof(byte[]))
			{ parameter.DbType = DbType.Binary; }
			#endregion

			return parameter;
		}

		/// <summary>
		/// Returns the command text followed by one "name = value" line per parameter. DBNull shows
		/// as (null), binary or object parameters show as (binary), and anything else shows through
		/// Convert.ToString.
		/// </summary>
		public string GetCommandDetails(DbCommand command)
		{
			if (command == null)
			{
				return null;
			}
			else
			{
				string commandDetails = command.CommandText;
				foreach (DbParameter param in command.Parameters)
				{
					commandDetails = commandDetails + "\r\n" + param.ParameterName + " = ";
					if (param.Value == DBNull.Value)
					{
						commandDetails = commandDetails + "(null)";
					}
					else if (param.DbType == DbType.Binary || param.DbType == DbType.Object)
					{
						commandDetails = commandDetails + "(binary)";
					}
					else
					{
						commandDetails = commandDetails + Convert.ToString(param.Value);
					}
				}
				
				return commandDetails;
			}
		}
		#endregion
		
		#region Abstract methods
		public abstract IBusinessCollection GetAll(Type classType, Type collectionType);
		
		public abstract void InsertObject(BaseBusinessObject baseEditableObject, BaseBusinessObject parentObject, PropertyMap propertyMap);
		
		public abstract DbDataReader ExecuteReader(CommandType commandType, string commandText);
		public abstract DbDataReader ExecuteReader(CommandType commandType, string commandText, params DbParameter[] parameters);
		public abstract int ExecuteCommand(DbCommand command);
		public abstract int ExecuteCommand(string commandText);
		public abstract int ExecuteCommand(string commandText, params DbParameter[] parameters);
		public abstract object ExecuteScalar(string commandText);
		public abstract object ExecuteScalar(string commandText, object defaultValue);
		public abstract DataSet ExecuteDataSet(string commandText);
		public abstract DataSet ExecuteDataSet(string commandText, params DbParameter[] parameters);
		#endregion
		
		#region Lookup Methods
		/// <summary>
		/// The first call loads the full collection through GetAll and caches it. Later calls
		/// return that same instance, so changes to it are seen by every caller until it is
		/// cleared.
		/// </summary>
		public IBusinessCollection GetLookup(Type classType)
		{
			IBusinessCollection lookupList = (IBusinessCollection) _lookupLists[classType];
			if (lookupList == null)
			{
				Type collectionType = BaseBusinessObject.CollectionType(classType);
				lookupList = GetAll(classType, collectionType);
				_lookupLists.Add(classType, lookupList);
			}
			
			return lookupList;
		}

		/// <summary>
		/// Uses the same cache as the Type overload, keyed by typeof(T), and casts whatever is
		/// stored there to TCollection.
		/// </summary>
		public TCollection GetLookup<T, TCollection>()
			where T : BaseBusinessObject
			where TCollection : IBusinessCollection
		{
			TCollection lookupList = (TCollection) _lookupLists[typeof(T)];
			if (lookupList == null)
			{
				lookupList = (TCollection) GetAll(typeof(T), typeof(TCollection)); 
				_lookupLists.Add(typeof(T), lookupList);
			}

			return lookupList;
		}

		/// <summary>
		/// With includeNull, the cached items are copied into a new collection and a
		/// default-constructed object is appended. The cached list itself is left unchanged.
		/// </summary>
		public IBusinessCollection GetLookup(Type classType, bool includeNull)
		{
			IBusinessCollection lookupList = GetLookup(classType);
			if (!includeNull) { return lookupList; }
			
			
			Type collectionType = BaseBusinessObject.CollectionType(classType);
			IBusinessCollection returnList = (IBusinessCollection) Activator.CreateInstance(collectionType);
			foreach (BaseBusinessObject bo in lookupList)
			{
				returnList.Add(bo);
			}

			if (includeNull)
			{
				BaseBusinessObject newBo = (BaseBusinessObject) Activator.CreateInstance(classType);
				returnList.Add(newBo);
			}
			
			return returnList;
		}
		
		/// <summary>
		/// Searches the cached list by the class's primary-key column name and the given id.
		/// </summary>
		public BaseBusinessObject GetLookupItem(Type classType, int id)
		{
			IBusinessCollection lookupList = GetLookup(classType);
			return lookupList.BusinessObjectFindBy(ClassMap.GetClassMap(classType).PrimaryKeyMap.Column, id);
		}
		
		/// <summary>
		/// Keyed by the collection's ChildType, so it replaces whatever GetLookup cached for that
		/// type.
		/// </summary>
		public void SetLookup(IBusinessCollection col)
		{
			if (_lookupLists.Contains(col.ChildType))
			{ _lookupLists[col.ChildType] = col; }
			else
			{
				_lookupLists.Add(col.ChildType, col);
			}
		}
		
		public void ClearLookup(Type classType)
		{
			if (_lookupLists.Contains(classType))
			{
				_lookupLists.Remove(classType);
			}
		}
		
		public void ClearLookups()
		{
			_lookupLists.Clear();
		}
		
		public bool LookupContains(Type classType)
		{
			return _lookupLists.Contains(classType);
		}
		#endregion
		
		#region Helpers
		/// <summary>
		/// True only when transactions are enabled and no outermost transaction is open.
		/// </summary>
		public bool AddTransaction {
			get { return ((UseTransactions && !_transactionActive)); }
		}
		
		/// <summary>
		/// With a transaction, the command runs on that transaction's connection; without one, it
		/// runs on the shared connection with no transaction.
		/// </summary>
		public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText, DbParameter[] parameters)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.Connection = (transaction != null) ? transaction.Connection : GetConnection();
			command.Transaction = transaction;
			command.CommandType = commandType;
			command.CommandText = commandText;
			AttachParameters(command, parameters);
			return command.ExecuteNonQuery();
		}
		
		/// <summary>
		/// Same connection choice as ExecuteNonQuery; the reader is returned open and the caller
		/// must close it.
		/// </summary>
		public DbDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText, DbParameter[] parameters)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.Connection = (transaction != null) ? transaction.Connection : GetConnection();
			command.Transaction = transaction;
			command.CommandType = commandType;
			command.CommandText = commandText;
			AttachParameters(command, parameters);
			return command.ExecuteReader();
		}
		
		/// <summary>
		/// Null entries are skipped. Input and input-output parameters with a null Value get
		/// DBNull.Value, because ADO.NET treats a null Value as not set.
		/// </summary>
		protected void AttachParameters(DbCommand command, DbParameter[] commandParameters)
		{
			if (command == null) throw new ArgumentNullException("command");
			if (commandParameters != null)
			{
				foreach (DbParameter p in commandParameters)
				{
					if (p != null)
					{
						// Check for derived output value with no value assigned
						if ((p.Direction == ParameterDirection.InputOutput) ||
							(p.Direction == ParameterDirection.Input))
						{
							if (p.Value == null) { p.Value = DBNull.Value; }
						}
						command.Parameters.Add(p);
					}
				}
			}
		}
		
		/// <summary>
		/// Opens the shared connection, or reuses it, and leaves it open; on failure it returns
		/// false with the exception message.
		/// </summary>
		public bool TestConnection(out string errorMessage)
		{
			try
			{
				GetConnection();
				errorMessage = "";
				return true;
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
			
		}
		#endregion
	}
}
