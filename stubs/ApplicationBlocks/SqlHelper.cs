// Stand-in for Microsoft's Data Access Application Block (Microsoft.ApplicationBlocks.Data.SqlHelper),
// which no package registry serves. Only the members that SqlDataProvider calls, done over System.Data.SqlClient.
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    public static class SqlHelper
    {
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteReader(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            try
            {
                connection.Open();
                // The reader owns the connection: closing the reader closes it.
                return Detached(CreateCommand(connection, commandType, commandText, commandParameters), c => c.ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public static SqlDataReader ExecuteReader(SqlConnection connection, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return Detached(CreateCommand(connection, commandType, commandText, commandParameters), c => c.ExecuteReader());
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return CreateCommand(connection, commandType, commandText, null).ExecuteScalar();
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
        {
            return ExecuteDataset(connectionString, commandType, commandText, (SqlParameter[])null);
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                DataSet dataSet = new DataSet();
                using (SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(connection, commandType, commandText, commandParameters)))
                    Detached(adapter.SelectCommand, c => adapter.Fill(dataSet));
                return dataSet;
            }
        }

        /// <summary>Runs the command, then frees its parameters: callers hand the same ones to their next command.</summary>
        private static T Detached<T>(SqlCommand command, System.Func<SqlCommand, T> run)
        {
            try { return run(command); }
            finally { command.Parameters.Clear(); }
        }

        private static SqlCommand CreateCommand(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                // Unlike the library's block, which skips null entries and turns a null Value into
                // DBNull only for input and input-output parameters, this stub turns it into
                // DBNull for every direction and skips no entry.
                foreach (SqlParameter parameter in commandParameters)
                {
                    // A parameter can belong to only one command at a time.
                    if (parameter.Value == null)
                        parameter.Value = System.DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
    }
}
