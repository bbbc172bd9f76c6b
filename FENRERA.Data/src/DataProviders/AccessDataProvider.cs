/*
 * Maps business objects to rows of an Access (Jet) database through OLE DB and runs raw SQL
 * against it. Commands come from the OleDb factory set in the constructor. They run on the shared
 * connection and current transaction inherited from DataProvider. An insert then reads the new key
 * back with SELECT @@IDENTITY on that same connection. DateTime parameters are switched to the Jet
 * date type wherever this class creates parameters. The maintenance members read the file and
 * password from the connection string, close the provider's connection, and swap in a compacted
 * copy of the file.
 */
#region Imports

using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Threading;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;

#endregion

namespace FENRERA.Data.DataProviders
{
  public class AccessDataProvider : DataProvider
    {
		#region Constructors
		public AccessDataProvider() : base()
		{
			// "System.Data.OleDb" is the invariant name registered for the OLE DB factory; commands
			// and parameters come from that factory.
			_dbFactory = DbProviderFactories.GetFactory("System.Data.OleDb");
		}
		
		/// <summary>
		/// Chains to the parameterless constructor first, so the OleDb factory exists before the
		/// connection string is stored through the base property.
		/// </summary>
		public AccessDataProvider(string connectionString) : this()
		{
			ConnectionString = connectionString;
		}
		#endregion
		
		#region Business Object Methods
		/// <summary>
		/// A public static GetAll on the class itself wins and its result is returned as is,
		/// invoked with no arguments. Otherwise an empty collectionType instance is created and
		/// filled with every row of the class's mapped table.
		/// </summary>
		public override IBusinessCollection GetAll(Type classType, Type collectionType)
		{
			IBusinessCollection theList;
			MethodInfo m = classType.GetMethod("GetAll", BindingFlags.Static | BindingFlags.Public);
			if (m != null)
			{
				theList = (IBusinessCollection) m.Invoke(null, null);
			}
			else
			{
				// Load the collection
				theList = Activator.CreateInstance(collectionType) as IBusinessCollection;
				// The table name is wrapped in brackets so Jet accepts names containing spaces.
				string table = ClassMap.GetClassMap(classType).Table;
				string commandText = "SELECT * FROM [" + table + "]";
				// The reader stays open on the shared connection, so it is closed only after Fill
				// has consumed it.
				IDataReader dr = ExecuteReader(CommandType.Text, commandText);
				theList.Fill(dr);
				dr.Close();
			}
			return theList;
		}
		
	    /// <summary>
	    /// Builds one INSERT whose column list, placeholder list and parameter collection grow in
	    /// step. With a many-to-many map in the parent, the row goes to the link table and holds
	    /// only the parent key and then the child key. Otherwise it holds every mapped non-key,
	    /// non-collection column, plus the parent's key when a parent is given.
	    /// </summary>
	    public override void InsertObject(BusinessObjects.BaseBusinessObject businessObject, BusinessObjects.BaseBusinessObject parentObject, BusinessObjects.Mapping.PropertyMap propertyMapInParent)
	    {
			#region Set up strings, paramaters
			string table = ClassMap.GetClassMap(businessObject.GetType()).Table;
			ClassMap parentMap = null;
			bool manyToMany = false;
			// parentMap stays null without a parent, so both the many-to-many path and the
			// parent-column step need parentObject to be non-null.
			if (parentObject != null)
			{ parentMap = parentObject.ClassMap; }
			if (propertyMapInParent != null && propertyMapInParent.ManyToManyTable != null)
			{
				table = propertyMapInParent.ManyToManyTable;
				manyToMany = true;
			}
			
			string commandText = "INSERT INTO [" + table + "]";
			string columns = "";
			string parameters = "";
			
			ClassMap currentMap = businessObject.ClassMap;
			string primaryKeyColumn = currentMap.PrimaryKeyMap.BracketedColumn;
			DbCommand command = _dbFactory.CreateCommand();
			#endregion

			#region Find columns to insert, and add command parameters
			// Link rows get no identity read-back, because both of their values are existing keys.
			if (manyToMany)
			{
				columns = columns + parentMap.PrimaryKeyMap.BracketedColumn;
				parameters = parameters + parentMap.PrimaryKeyMap.ParameterName;
				command.Parameters.Add(SQLParameterValue(parentMap.PrimaryKeyMap, parentObject));
				
				columns = columns + ", " + primaryKeyColumn;
				parameters = parameters + ", " + currentMap.PrimaryKeyMap.ParameterName;
				command.Parameters.Add(SQLParameterValue(currentMap.PrimaryKeyMap, businessObject));
			}
			else
			{
				foreach(PropertyMap propertyMap in currentMap.PropertyMaps)
				{
					// The key column is left out of ordinary inserts; its value is read back after
					// execution.
					if ((propertyMap != currentMap.PrimaryKeyMap) && 
						(!(propertyMap.IsCollection)))
					{
						// OleDb binds parameters by position, so the nth column must line up with
						// the nth placeholder and the nth added parameter; the separator is added
						// to both strings together.
						if (columns != "")
						{
						columns = columns + ", ";
						parameters = parameters + ", ";
						}
						columns = columns + propertyMap.BracketedColumn;
						parameters = parameters + propertyMap.ParameterName;
						command.Parameters.Add(SQLParameterValue(propertyMap, businessObject));
					}
				}
				
				// A substring test on the column list stops the parent key being written twice.
				// For example, with ParentColumn null and a parent key of [OrderID], nothing is
				// added if a mapped property already writes [OrderID]; with ParentColumn
				// "OwnerID", the text tested is "[OwnerID]".
				if (	(parentObject != null)
					&& (!(columns.Contains(currentMap.ParentColumn == null ? parentMap.PrimaryKeyMap.BracketedColumn : "[" + currentMap.ParentColumn + "]"))))
				{
					if (currentMap.ParentColumn == null)
					{
						columns = columns + ", " + parentMap.PrimaryKeyMap.BracketedColumn;
						parameters = parameters + ", " + parentMap.PrimaryKeyMap.ParameterName;
						command.Parameters.Add(SQLParameterValue(parentMap.PrimaryKeyMap, parentObject));
					}
					else
					{
						columns = columns + ", [" + currentMap.ParentColumn + "]";
						// The placeholder is named after ParentColumn, and its value is the
						// parent's primary key, bound by position.
						parameters = parameters + ", @" + currentMap.ParentColumn;
						command.Parameters.Add(SQLParameterValue(currentMap.ParentColumn, parentMap.PrimaryKeyMap, parentObject));
					}
					
				}
			}
			#endregion
			
			commandText = commandText + " (" + columns + ") VALUES (" + parameters + ")";
			command.CommandText = commandText;
			
			// ExecuteCommand and ExecuteScalar both go through GetConnection and _transaction.
			// @@IDENTITY is therefore read on the connection that did the insert, which is where
			// Jet keeps that value.
			ExecuteCommand(command);
			if (!manyToMany)
			{
				object newId = ExecuteScalar("SELECT @@IDENTITY");
				businessObject.SetPrimaryKey(newId);
			}
	    }
	    #endregion
		
		#region Helpers
		protected override DbParameter SQLParameterValue(string param, PropertyMap propertyMap, BaseBusinessObject businessObject)
		{
			DbParameter parameter = base.SQLParameterValue(param, propertyMap, businessObject);
			// DateTime parameters that are OleDb parameters are switched to OleDbType.Date, Jet's
			// date type, for both mapped and hand-built parameters.
			if (parameter is OleDbParameter oleDbParameter && parameter.DbType == DbType.DateTime)
			{
				oleDbParameter.OleDbType = OleDbType.Date;
			}
			return parameter;
		}

		#endregion
		
		#region Direct SQL methods
		public override DbParameter CreateParameter(string parameterName, object value)
		{
			DbParameter param = base.CreateParameter(parameterName, value);
			// Setting Value lets the provider infer DbType, so a DateTime value shows up here as
			// DbType.DateTime and is switched to the Jet Date type.
			if (param is OleDbParameter oleDbParameter && param.DbType == DbType.DateTime)
			{
				oleDbParameter.OleDbType = OleDbType.Date;
			}
			return param;
		}

		public override int ExecuteCommand(DbCommand command)
		{
			int result = 0;
			// GetConnection already returns an open connection; the next line reopens a closed
			// connection that the caller attached to the command.
			if (command.Connection == null) { command.Connection = GetConnection(); }
			if (command.Connection.State == ConnectionState.Closed) command.Connection.Open();
			try
			{
				// A transaction already attached to the command is kept; otherwise the command
				// joins the provider's current one, which is null when none is open.
				if (command.Transaction == null) command.Transaction = _transaction;
				result = command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				string commandDetails = GetCommandDetails(command);
				// The rethrown exception carries the original message followed by the command text
				// and one "name = value" line per parameter.
				throw new Exception(ex.Message + "\r\n" + commandDetails, ex.InnerException);
			}
			
			return result;
		}
		
		public override int ExecuteCommand(string commandText)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.CommandText = commandText;
			return ExecuteCommand(command);
		}

		/// <summary>
		/// The parameters pass through AttachParameters, so null input values go out as DBNull.
		/// </summary>
		public override int ExecuteCommand(string commandText, DbParameter[] parameters)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.CommandText = commandText;
			AttachParameters(command, parameters);
			return ExecuteCommand(command);
		}

		public override DbDataReader ExecuteReader(CommandType commandType, string commandText)
		{
			return ExecuteReader(commandType, commandText, null);
		}

		/// <summary>
		/// GetConnection creates and opens the shared connection that the four-argument overload
		/// runs its command on.
		/// </summary>
		public override DbDataReader ExecuteReader(CommandType commandType, string commandText, DbParameter[] parameters)
		{
			return ExecuteReader(commandType, commandText, parameters, GetConnection());
		}
		
		public DbDataReader ExecuteReader(CommandType commandType, string commandText, DbParameter[] parameters, DbConnection connection)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.Connection = _connection; 
			command.CommandText = commandText;
			command.Transaction = _transaction;
			
			if (parameters != null)
			{
				AttachParameters(command, parameters);
			}
			
			// The reader is handed back open, and the connection stays open after it is closed, so
			// the caller only has to close the reader.
			DbDataReader drResult = command.ExecuteReader();
			// Clean the command object of all parameters
			command.Parameters.Clear();
			return (drResult);
		}

		public override object ExecuteScalar(string commandText)
		{
			return ExecuteScalar(commandText, null);
		}
		
		/// <summary>
		/// No row (null) and a NULL column (DBNull) both give defaultValue. For example, SELECT MAX
		/// over an empty table returns defaultValue, and null from the one-argument overload.
		/// </summary>
		public override object ExecuteScalar(string commandText, object defaultValue)
		{
			DbCommand command = _dbFactory.CreateCommand();
			command.CommandText = commandText;
			command.Connection = GetConnection();
			command.Transaction = _transaction;
			object result = command.ExecuteScalar();
			if (result != null && result != System.DBNull.Value)
				return result;
			return defaultValue;
		}

		public override DataSet ExecuteDataSet(string commandText)
		{
			return ExecuteDataSet(commandText, null);
		}
		
		public override DataSet ExecuteDataSet(string commandText, DbParameter[] parameters)
		{
			// Splits on every ';' with no regard for quoting. Each non-empty piece runs separately
			// with the parameters it names, in the order it names them (Access binds by position),
			// and loads into its own table.
			string[] subCmdText = commandText.Split(new char[] { ';' });
			DataSet result = new DataSet();
			foreach (string s in subCmdText)
			{
			    // Empty or blank pieces are skipped, such as the one left after a trailing ';', so
			    // they add no table.
			    if (s.Trim().Length != 0)
			    {
			        DataTable table = new DataTable();
			        IDataReader dr = ExecuteReader(CommandType.Text, s, ParametersNamedIn(s, parameters));
			        table.Load(dr);
			        dr.Close();
			        result.Tables.Add(table);
			    }
			}
			
			return result;
		}
		
		/// <summary>
		/// The parameters whose names the statement uses, in the order of their first use; the
		/// whole array when one of its names is not among them.
		/// </summary>
		private static DbParameter[] ParametersNamedIn(string statement, DbParameter[] parameters)
		{
			if (parameters == null)
			{
				return null;
			}
			System.Collections.Generic.List<DbParameter> used = new System.Collections.Generic.List<DbParameter>();
			// The lookbehind skips names written with a double @: for "@@IDENTITY", neither @
			// starts a match.
			foreach (System.Text.RegularExpressions.Match name in System.Text.RegularExpressions.Regex.Matches(statement, @"(?<!@)@\w+"))
			{
				DbParameter parameter = Array.Find(parameters, p => string.Equals(p.ParameterName, name.Value, StringComparison.OrdinalIgnoreCase));
				if (parameter == null)
				{
					// An unknown name gives back the full array. For example, a statement using @a
					// and @x with only @a supplied gets the whole array unchanged.
					return parameters;
				}
				// A repeated name is kept once, at its first use. For example, text using @b, @a,
				// @b with the array [a, b] yields [b, a].
				if (!used.Contains(parameter))
				{
					used.Add(parameter);
				}
			}
			// A statement that names no parameters gets an empty array and runs without
			// parameters.
			return used.ToArray();
		}

		/// <summary>
		/// T is created through its parameterless constructor, and its Fill decides how many rows
		/// of the reader it consumes.
		/// </summary>
		public T GetObject<T>(CommandType commandType, string commandText)
			where T : IBusinessComponent
		{
			IDataReader dr = ExecuteReader(commandType, commandText);
			T returnObject = (T) Activator.CreateInstance(typeof(T));
			returnObject.Fill(dr);
			dr.Close();
			return returnObject;
		}
		#endregion
		
		#region Database maintenance
		/// <summary>
		/// The connection string is parsed on every call; the indexer throws if no "Data Source"
		/// key is present.
		/// </summary>
		public string DatabaseFile
		{
			get
			{
				DbConnectionStringBuilder connectionStringBuilder = new DbConnectionStringBuilder();
				connectionStringBuilder.ConnectionString = this.ConnectionString;
				return connectionStringBuilder["Data Source"].ToString();
			}
		}

		/// <summary>
		/// null means the connection string has no password key; CompactRepair treats null and
		/// empty alike.
		/// </summary>
		public string DatabasePassword
		{
			get
			{
				DbConnectionStringBuilder connectionStringBuilder = new DbConnectionStringBuilder();
				connectionStringBuilder.ConnectionString = ConnectionString;
				if (connectionStringBuilder.ContainsKey("Jet OLEDB:Database Password"))
				{
					return connectionStringBuilder["Jet OLEDB:Database Password"].ToString();
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Clearing the field makes the next GetConnection build a fresh connection from the
		/// current connection string.
		/// </summary>
		public void CloseConnection()
		{
			if (_connection != null)
			{
				if (_connection.State != ConnectionState.Closed)
				{
					_connection.Close();
				}
				_connection.Dispose();
				_connection = null;

				//just to make sure open connections are closed
				GC.Collect();
				//get errors w/o this...deleting file alleging that's in use
				Thread.Sleep(500);
			}
		}
		
		/// <summary>
		/// Passing the same password twice compacts the file and leaves the connection string as it
		/// is.
		/// </summary>
		public void CompactRepair()
		{
			CompactRepair(DatabasePassword, DatabasePassword);
		}
		
		/// <summary>
		/// This method closes this provider's own connection, but no other open connections, and does not
		/// ask for permission.  It creates a compacted copy of your DB, and then replaces the original with it.
		/// </summary>
		private void CompactRepair(string originalPassword, string newPassword)
		{
			//close any conns in this object reference
			CloseConnection();
			
			//File information
			string originalFile = this.DatabaseFile;
			FileInfo originalFileInfo = new FileInfo(originalFile);
			// For example, C:\data\app.mdb gives C:\data\app.compact.bak; any leftover file at
			// that path is deleted before the compacted copy is written there.
			string backupFile = originalFileInfo.DirectoryName + "\\" + originalFileInfo.Name.Replace(originalFileInfo.Extension, "") + ".compact.bak";
			if (File.Exists(backupFile))
			{
				File.Delete(backupFile);
			}
			
			//Connection strings
			string originalConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + originalFile;
			if (!string.IsNullOrEmpty(originalPassword))
			{
				originalConn = originalConn + ";Jet OLEDB:Database Password=" + originalPassword; 
			}
			string newConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + backupFile;
			if (!string.IsNullOrEmpty(newPassword))
			{
				newConn = newConn + ";Jet OLEDB:Database Password=" + newPassword;
			}
			
			//invoke the stuff
			object jetEngine = Microsoft.VisualBasic.Interaction.CreateObject("JRO.JetEngine");
			Type type = jetEngine.GetType();
			// Late-bound COM call that writes a compacted copy of the source database to the
			// target, using the new password.
			type.InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, jetEngine, new object[] { originalConn, newConn });
			// These steps run only if compaction succeeded; if CompactDatabase throws, the
			// original file is still in place.
			File.Delete(originalFile);
			File.Move(backupFile, originalFile);
			
			#region Also change password, if necessary
			// The stored connection string is updated so later connections open with the new
			// password; an empty or null password removes the key.
			if (originalPassword != newPassword)
			{
				DbConnectionStringBuilder connectionStringBuilder = new DbConnectionStringBuilder();
				connectionStringBuilder.ConnectionString = this.ConnectionString;
				if (string.IsNullOrEmpty(newPassword))
				{
					connectionStringBuilder.Remove("Jet OLEDB:Database Password");
				}
				else
				{
					connectionStringBuilder["Jet OLEDB:Database Password"] = newPassword;
				}
				this.ConnectionString = connectionStringBuilder.ConnectionString;
			}
			#endregion
		}
		
		/// <summary>
		/// The password is changed as part of a compaction, from the current password to
		/// newPassword.
		/// </summary>
		public void ChangePassword(string newPassword)
		{
			this.CompactRepair(this.DatabasePassword, newPassword);
		}
		
		/// <summary>
		/// Reports only the read-only attribute of the database file.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				FileInfo info = new FileInfo(this.DatabaseFile);
				return info.IsReadOnly;
			}
		}
		#endregion
	}
}
