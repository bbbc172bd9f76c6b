using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using FENRERA.Data.DataProviders;


namespace Ixbetor.TheraScribe.BLL {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public class ProblemGroupTableAdapter : global::System.ComponentModel.Component
    {
        
        private DbDataAdapter _adapter;
        
        private DbConnection _connection;
        
        private DbCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public ProblemGroupTableAdapter()
        {
            this.ClearBeforeFill = true;
        }
        
        private DbDataAdapter Adapter
        {
            get
            {
                if ((this._adapter == null))
                {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        public DbConnection Connection
        {
            get
            {
                if ((this._connection == null))
                {
                    this.InitConnection();
                }
                return this._connection;
            }
            set
            {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null))
                {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null))
                {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null))
                {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    if ((this.CommandCollection[i] != null))
                    {
                        ((DbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        protected DbCommand[] CommandCollection
        {
            get
            {
                if ((this._commandCollection == null))
                {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill
        {
            get
            {
                return this._clearBeforeFill;
            }
            set
            {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter()
        {
            this._adapter = Common.CurrentDataProvider.Factory.CreateDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "ProblemGroup";
            tableMapping.ColumnMappings.Add("GroupID", "GroupID");
            tableMapping.ColumnMappings.Add("Description", "Description");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = Common.CurrentDataProvider.Factory.CreateCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [ProblemGroup] WHERE (([GroupID] = @Original_GroupID) AND ((@IsNull_Description = 1 AND [Description] IS NULL) OR ([Description] = @Original_Description)))";
            this._adapter.DeleteCommand.CommandType = System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Original_GroupID", System.Data.DbType.Int16, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@IsNull_Description", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.DeleteCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Original_Description", System.Data.DbType.String, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.InsertCommand = Common.CurrentDataProvider.Factory.CreateCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ProblemGroup] ([GroupID], [Description]) VALUES (@GroupID, @Descript" +
                "ion)";
            this._adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", System.Data.DbType.Int16, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.InsertCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Description", System.Data.DbType.String, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand = Common.CurrentDataProvider.Factory.CreateCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE [ProblemGroup] SET [GroupID] = @GroupID, [Description] = @Description WHERE (([GroupID] = @Original_GroupID) AND ((@IsNull_Description = 1 AND [Description] IS NULL) OR ([Description] = @Original_Description)))";
            this._adapter.UpdateCommand.CommandType = System.Data.CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", System.Data.DbType.Int16, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Description", System.Data.DbType.String, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Original_GroupID", System.Data.DbType.Int16, 0, System.Data.ParameterDirection.Input, 0, 0, "GroupID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@IsNull_Description", System.Data.DbType.Int32, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Original, true, null, "", "", ""));
            this._adapter.UpdateCommand.Parameters.Add(Common.CurrentDataProvider.CreateParameter("@Original_Description", System.Data.DbType.String, 0, System.Data.ParameterDirection.Input, 0, 0, "Description", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        
        private void InitConnection()
        {
        }
        
        private void InitCommandCollection()
        {
            this._commandCollection = new DbCommand[2];
            this._commandCollection[0] = Common.CurrentDataProvider.Factory.CreateCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT GroupID, Description FROM ProblemGroup ORDER BY Description";
            this._commandCollection[0].CommandType = System.Data.CommandType.Text;
            this._commandCollection[1] = Common.CurrentDataProvider.Factory.CreateCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT GroupID, Description FROM ProblemGroup\r\nWHERE GroupID = @GroupID";
            this._commandCollection[1].CommandType = System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(Common.CurrentDataProvider.CreateParameter("@GroupID", System.Data.DbType.Int16, 2, System.Data.ParameterDirection.Input, 0, 0, "GroupID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(PlannerLibrary.ProblemGroupDataTable dataTable)
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual PlannerLibrary.ProblemGroupDataTable GetData()
        {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            PlannerLibrary.ProblemGroupDataTable dataTable = new PlannerLibrary.ProblemGroupDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillByGroupID(PlannerLibrary.ProblemGroupDataTable dataTable, int GroupID)
        {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            ((DbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((int)(GroupID));
            if ((this.ClearBeforeFill == true))
            {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual PlannerLibrary.ProblemGroupDataTable GetByGroupID(int GroupID)
        {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            ((DbParameter)(this.Adapter.SelectCommand.Parameters[0])).Value = ((int)(GroupID));
            PlannerLibrary.ProblemGroupDataTable dataTable = new PlannerLibrary.ProblemGroupDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PlannerLibrary.ProblemGroupDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PlannerLibrary dataSet)
        {
            return this.Adapter.Update(dataSet, "ProblemGroup");
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow)
        {
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows)
        {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(short Original_GroupID, string Original_Description)
        {
            ((DbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((short)(Original_GroupID));
            if ((Original_Description == null))
            {
                ((DbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(1));
                ((DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else
            {
                ((DbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(0));
                ((DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((string)(Original_Description));
            }
            ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(short GroupID, string Description)
        {
            ((DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((short)(GroupID));
            if ((Description == null))
            {
                ((DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else
            {
                ((DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(Description));
            }
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(short GroupID, string Description, short Original_GroupID, string Original_Description)
        {
            ((DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((short)(GroupID));
            if ((Description == null))
            {
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else
            {
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(Description));
            }
            ((DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((short)(Original_GroupID));
            if ((Original_Description == null))
            {
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((object)(1));
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else
            {
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((object)(0));
                ((DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(Original_Description));
            }
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open))
            {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try
            {
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally
            {
                if ((previousConnectionState == ConnectionState.Closed))
                {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
