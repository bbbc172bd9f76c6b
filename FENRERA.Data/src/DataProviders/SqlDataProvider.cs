/*
 * Runs the data provider's SQL Server operations: reading collections and objects, building INSERT
 * statements from class maps, and executing commands. Writes go through ExecuteCommand, which
 * reuses or opens a provider connection and enlists the current _transaction. Reads, scalars and
 * datasets go through SqlHelper with ConnectionString or a caller's connection instead, so they do
 * not run under _transaction. InsertObject depends on ExecuteCommand finishing before it reads
 * back the generated key, and CloseConnection releases the connection that ExecuteCommand left
 * open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FENRERA.Data.BusinessObjects;
using System.Data;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects.Mapping;
using Microsoft.ApplicationBlocks.Data;
using System.Data.Common;
using System.Threading;

namespace FENRERA.Data.DataProviders
{
    public class SqlDataProvider : DataProvider
    {

        #region Constructors

        public SqlDataProvider()
        {
            // The SqlClient factory is kept in _dbFactory so provider-neutral objects can be
            // created for SQL Server.
            _dbFactory = System.Data.Common.DbProviderFactories.GetFactory("System.Data.SqlClient");
        }

        /// <summary>
        /// Chains to the parameterless constructor so the factory is set before the connection
        /// string is assigned.
        /// </summary>
        public SqlDataProvider(string connectionString) : this()
        {
            this.ConnectionString = connectionString;
        }

        #endregion


        #region Public Methods


        public override IBusinessCollection GetAll(Type classType, Type collectionType)
        {
            IBusinessCollection collection;
            
            // A public static GetAll on the business class takes priority; when found,
            // collectionType is ignored and the method is invoked with no arguments.
            MethodInfo getAll = classType.GetMethod("GetAll", BindingFlags.Static | BindingFlags.Public);
            if (getAll != null)
            {
                collection = (IBusinessCollection)getAll.Invoke(null, null);
            }
            else
            {
                // The fallback needs a parameterless constructor on collectionType; e.g. a class
                // mapped to table Customer is loaded with SELECT * FROM [Customer] and filled from
                // that reader.
                collection = Activator.CreateInstance(collectionType) as IBusinessCollection;
                string tableName = ClassMap.GetClassMap(classType).Table;
                string commandText = "SELECT * FROM [" + tableName + "]";
                IDataReader reader = ExecuteReader(CommandType.Text, commandText);
                ((IBusinessComponent)collection).Fill(reader);
                reader.Close();
            }
            

            return collection;
        }


        /// <summary>
        /// Builds one INSERT in one of two modes: a link-table row holding the two primary keys, or
        /// a full row from the object's mapped properties plus an optional parent key, followed by
        /// reading back the new identity.
        /// </summary>
        public override void InsertObject(BaseBusinessObject businessObject, BaseBusinessObject parentObject, PropertyMap propertyMapInParent)
        {

            string tableName = ClassMap.GetClassMap(businessObject.GetType()).Table;
            ClassMap parentClassMap = null;
            bool manyToManyInsert = false;
            
            if (parentObject != null)
                parentClassMap = parentObject.ClassMap;

            // A parent property with a ManyToManyTable switches the target table; parentObject
            // must then be non-null, because its class map supplies the first key column.
            if(propertyMapInParent != null && propertyMapInParent.ManyToManyTable != null)
            {
                tableName = propertyMapInParent.ManyToManyTable;
                manyToManyInsert = true;
            }


            string commandText = "INSERT INTO [" + tableName + "]";

            string columnNames = "";
            string parameterNames = "";

            ClassMap map = businessObject.ClassMap; ;
            // In the normal mode the primary key column is left out of the column list, and its
            // value comes back from SCOPE_IDENTITY after the insert.
            string primaryKeyName = map.PrimaryKeyMap.BracketedColumn;

            SqlCommand command = new SqlCommand();
            

            if(manyToManyInsert)
            {
                columnNames += parentClassMap.PrimaryKeyMap.BracketedColumn;
                parameterNames += parentClassMap.PrimaryKeyMap.ParameterName;
                command.Parameters.Add(SQLParameterValue(parentClassMap.PrimaryKeyMap, parentObject));

                columnNames += ", " + primaryKeyName;
                parameterNames += ", " + map.PrimaryKeyMap.ParameterName;
                command.Parameters.Add(SQLParameterValue(map.PrimaryKeyMap, businessObject));

            }
            else
            {
                // Collection properties are skipped because they are not columns of this table.
                foreach (PropertyMap propMap in map.PropertyMaps)
                {
                    if (propMap != map.PrimaryKeyMap && !propMap.IsCollection)
                    {
                        // A separator is added only once a column is already listed, so the first
                        // column has no leading comma.
                        if (columnNames != "")
                        {
                            columnNames += ", ";
                            parameterNames += ", ";
                        }

                        columnNames += propMap.BracketedColumn;
                        parameterNames += propMap.ParameterName;

                        command.Parameters.Add(SQLParameterValue(propMap, businessObject));
                    }
                }

                if(parentObject != null)
                {
                    // The parent column is ParentColumn when set, otherwise the parent's primary
                    // key column; it is added only when not already among the mapped columns, so a
                    // child that maps that column itself does not get it twice.
                    if(!columnNames.Contains(map.ParentColumn == null ? parentClassMap.PrimaryKeyMap.BracketedColumn : "[" + map.ParentColumn + "]"))
                    {
                        if (map.ParentColumn == null)
                        {
                            columnNames += ", " + parentClassMap.PrimaryKeyMap.BracketedColumn;
                            parameterNames += ", " + parentClassMap.PrimaryKeyMap.ParameterName;
                            command.Parameters.Add(SQLParameterValue(parentClassMap.PrimaryKeyMap, parentObject));
                        }
                        else
                        {
                            columnNames += ", [" + map.ParentColumn + "]";
                            // With ParentColumn "OrderRef" this appends ", [OrderRef]" and ",
                            // @OrderRef", and the named overload binds the parent's primary key
                            // value to that parameter.
                            parameterNames += ", @" + map.ParentColumn;
                            command.Parameters.Add(SQLParameterValue(map.ParentColumn, parentClassMap.PrimaryKeyMap, parentObject));
                        }
                    }
                }
            }

            commandText += " (" + columnNames + ") VALUES (" + parameterNames + ")";

            if (!manyToManyInsert)
            {
                // The identity value is read in the same batch, so SCOPE_IDENTITY returns the key
                // generated by this INSERT and is returned through the Int output parameter.
                commandText += "; SET @NewKeyValue = SCOPE_IDENTITY( ); SELECT @NewKeyValue";
                command.Parameters.Add("@NewKeyValue", SqlDbType.Int).Direction = ParameterDirection.Output;
            }

            command.CommandText = commandText;


            ExecuteCommand(command);

            if (!manyToManyInsert)
            {
                // The output value is read only after ExecuteCommand has run; link-table inserts
                // create no key, so nothing is set for them.
                businessObject.SetPrimaryKey(command.Parameters["@NewKeyValue"].Value);
            }
        }



        /// <summary>
        /// Uses the command's own connection or one from GetConnection, opens it only when its
        /// state is Closed, and leaves it open afterwards; CloseConnection releases it.
        /// </summary>
        public override int ExecuteCommand(DbCommand command)
        {
            int returnValue = 0;
            
            if(command.Connection == null)
                command.Connection = GetConnection();

            if(command.Connection.State == System.Data.ConnectionState.Closed)
                command.Connection.Open();

            try
            {
                // A transaction already set on the command is kept; otherwise the provider's
                // _transaction is attached, which may be null.
                if (command.Transaction == null)
                    command.Transaction = _transaction;

                returnValue = command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The new exception's message joins the original message and the command details,
                // and its inner exception is ex.InnerException.
                string commandData = GetCommandDetails(command);
                throw new Exception(ex.Message + "\r\n" + commandData, ex.InnerException);
            }
            return returnValue;
        }


        public override int ExecuteCommand(string commandText)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = commandText;
            return ExecuteCommand(command);
        }

        public override int ExecuteCommand(string commandText, System.Data.Common.DbParameter[] parameters)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = commandText;
            // Null input or input-output values become DBNull.Value so the parameter is sent as
            // SQL NULL; output-only parameters are left untouched, and a parameter that is not a
            // SqlParameter fails the cast.
            foreach (DbParameter parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input)
                {
                    if (parameter.Value == null)
                        parameter.Value = DBNull.Value;
                }
                command.Parameters.Add((SqlParameter)parameter);
            }

            return ExecuteCommand(command);
        }


        /// <summary>
        /// The reader runs on a connection opened from ConnectionString, not the connection or
        /// transaction used by ExecuteCommand.
        /// </summary>
        public override System.Data.Common.DbDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(ConnectionString, commandType, commandText);
        }



        public override System.Data.Common.DbDataReader ExecuteReader(CommandType commandType, string commandText, System.Data.Common.DbParameter[] parameters)
        {
            List<SqlParameter> sqlParameters = new List<SqlParameter>();

            foreach (DbParameter parameter in parameters)
            {
                sqlParameters.Add((SqlParameter)parameter);
            }

            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(ConnectionString, commandType, commandText, sqlParameters.ToArray());
        }

        /// <summary>
        /// Takes SqlParameter[] directly and passes it through without copying into a new list.
        /// </summary>
        public IDataReader  ExecuteReader(CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(ConnectionString, commandType, commandText, parameters);
        }

        /// <summary>
        /// Runs on the caller's connection, which the caller opens and closes.
        /// </summary>
        public IDataReader ExecuteReader(CommandType commandType, string commandText, SqlParameter[] parameters, SqlConnection connection)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(connection, commandType, commandText, parameters);
        }

        public IDataReader ExecuteProcedure(string commandText, SqlParameter[] parameters)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(ConnectionString, CommandType.StoredProcedure, commandText, parameters);
        }

        public override object ExecuteScalar(string commandText)
        {
            return ExecuteScalar(commandText, null);
        }

        /// <summary>
        /// Null and DBNull both give defaultValue; e.g. SELECT MAX(ID) over an empty table returns
        /// DBNull, so defaultValue is returned.
        /// </summary>
        public override object ExecuteScalar(string commandText, object defaultValue)
        {
            object result = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteScalar(ConnectionString, CommandType.Text, commandText);
            if (result != null && result != DBNull.Value)
                return result;

            return defaultValue;
        }


        public override System.Data.DataSet ExecuteDataSet(string commandText)
        {
            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, commandText);
        }

        public override System.Data.DataSet ExecuteDataSet(string commandText, System.Data.Common.DbParameter[] parameters)
        {

            List<SqlParameter> sqlParameters = new List<SqlParameter>();

            foreach (DbParameter parameter in parameters)
            {
                sqlParameters.Add((SqlParameter)parameter);
            }

            return Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ConnectionString, CommandType.Text, commandText, sqlParameters.ToArray());
        }



        /// <summary>
        /// T must have a parameterless constructor; the new instance fills itself from the reader,
        /// and the reader is then closed.
        /// </summary>
        public T GetObject<T>(CommandType commandType, string commandText) where T : IBusinessComponent
        {
            SqlDataReader reader = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteReader(ConnectionString, commandType, commandText);
            T obj = Activator.CreateInstance<T>();

            obj.Fill(reader);

            reader.Close();

            return obj;
        }



        /// <summary>
        /// Does nothing when no connection is held; otherwise it closes it if needed, disposes it
        /// and clears the field, so the next ExecuteCommand without a connection asks GetConnection
        /// again.
        /// </summary>
        public void CloseConnection()
        {
            if(_connection != null)
            {
                if (_connection.State != System.Data.ConnectionState.Closed)
                    _connection.Close();
                
                _connection.Dispose();
                _connection = null;

                // Each release also forces a full garbage collection and blocks the calling thread
                // for one second.
                GC.Collect();
                Thread.Sleep(1000);
            }
            
        }
        
        #endregion


    }
}
