/*
 * Copies rows between two databases for subclasses. CopyTable reads the chosen columns from a
 * source table through _sourceProvider. It then writes each row, one INSERT at a time, into a
 * table of the same or another name through Common.CurrentDataProvider. TableExists and
 * FieldExists probe the source schema by running a one-row query and treating any exception as
 * absence. Subclasses must assign _sourceProvider before calling any of these methods.
 */
using System.Data;
using System.Collections.Generic;
using FENRERA.Data.DataProviders;


namespace Ixbetor.TheraScribe.BLL
{
    public abstract class DataCopier
    {
        /// <summary>
        /// Connection that all reads and probes use; inserts go to Common.CurrentDataProvider
        /// instead, so source and destination can be different databases.
        /// </summary>
        protected DataProvider _sourceProvider;

        #region Copy Table Methods
        protected void CopyTable(string tableName, string[] fieldList, string whereClause)
        {
            CopyTable(tableName, fieldList, whereClause, false);
        }

        protected void CopyTable(string tableName, string[] fieldList, string whereClause, bool ignoreErrors)
        {
            CopyTable(tableName, tableName, fieldList, whereClause, ignoreErrors);
        }

        protected void CopyTable(string sourceTable, string destinationTable, string[] fieldList, string whereClause, bool ignoreErrors)
        {
            string fieldText = "";
            string valueText = "";

            foreach (string fieldName in fieldList)
            {
                if (fieldText.Length != 0)
                {
                    fieldText += ", ";
                    valueText += ", ";
                }

                fieldText += fieldName;
                valueText += "@" + fieldName;
            }

            string insertSql = "INSERT INTO " + destinationTable + " (" + fieldText + ") VALUES (" + valueText + ")";
            string sourceSql = "SELECT " + fieldText + " FROM " + sourceTable;
            if (! string.IsNullOrEmpty(whereClause))
            {
                sourceSql += " WHERE " + whereClause;
            }

            IDataReader reader = _sourceProvider.ExecuteReader(CommandType.Text, sourceSql);
            while (reader.Read())
            {
                // Each row gets a fresh parameter list, and values are looked up in the reader by
                // column name.
                List<System.Data.Common.DbParameter> args = new List<System.Data.Common.DbParameter>();

                foreach (string fieldName in fieldList)
                {
                    args.Add(Common.CurrentDataProvider.CreateParameter("@" + fieldName, reader[fieldName]));
                }
                // With ignoreErrors, a failing insert skips only that row and the copy continues.
                // Otherwise the exception ends the copy at that row.
                if (ignoreErrors)
                {
                    try
                    {
                        Common.CurrentDataProvider.ExecuteCommand(insertSql, args.ToArray());
                    }
                    catch
                    {
                    }
                }
                else
                {
                    Common.CurrentDataProvider.ExecuteCommand(insertSql, args.ToArray());
                }
            }
            reader.Close();
            reader.Dispose();
        }

        /// <summary>
        /// Tests to see if a table exists in the specified database.
        /// </summary>
        /// <param name="tableName"></param>
        protected bool TableExists(string tableName)
        {
            try
            {
                // Only whether the query throws matters; the returned reader is never read.
                _sourceProvider.ExecuteReader(CommandType.Text, "SELECT TOP 1 * FROM " + tableName);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests to see if a field exists in the specified table.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        protected bool FieldExists(string tableName, string fieldName)
        {
            try
            {
                // The field name is bracketed so that names with spaces or reserved words still
                // parse.
                _sourceProvider.ExecuteReader(CommandType.Text, "SELECT TOP 1 [" + fieldName + "] FROM " + tableName);
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

    }
}
