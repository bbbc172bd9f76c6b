/*
 * Represents a table definition with a name and a key field, is tagged with the Lookup attribute,
 * and can export every row of the Table table to an XML file.
 */
using System;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessObject.
	/// 
	/// </summary>
	[Serializable(), Lookup]
  public class Table : BusinessObject<Table>
  {
		#region Event Handlers
		#endregion

		#region Declarations

		private int _tableID = default(int);
		private string _name = "";
		private string _keyField = null;

		#endregion

		#region Properties
		public int TableID
		{
			get	{	return _tableID; }
		}

		public override object GetPrimaryKey()
		{
			return _tableID;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (value != _name) 
				{
					_name = value;
					this.MarkDirty();
				}
			}
		}

		public string KeyField
		{
			get { return _keyField; }
			set
			{
				if (value != _keyField) 
				{
					_keyField = value;
					this.MarkDirty();
				}
			}
		}

		/// <summary>
		/// Only forwards the base value, since no child collection adds to it.
		/// </summary>
		public override bool IsDirty
		{
			get 
			{ 
				return base.IsDirty;
			}
		}
		#endregion
	    
        #region Methods
		  /// <summary>
		  /// Returns Name, which starts as an empty string rather than null.
		  /// </summary>
		  public override string ToString()
		  {
			  return Name;
		  }

        /// <param name="xmlFileName">The xml file name</param>
        public static void SaveToXml(string xmlFileName)
        {
            // The square brackets quote the table name Table, which is a reserved word in SQL.
            DataSet ds = DataProvider.CurrentDataProvider.ExecuteDataSet(@"SELECT * FROM [Table] ORDER BY TableID");
            // The single result table is renamed so that each row is written as a Table element.
            ds.Tables[0].TableName = "Table";
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataColumn item in table.Columns)
                {
                    // Every column becomes an attribute of its row element, and WriteSchema adds
                    // the XSD ahead of the data.
                    item.ColumnMapping = System.Data.MappingType.Attribute;
                }
            }
            ds.WriteXml(xmlFileName, XmlWriteMode.WriteSchema);
        }




	    #endregion
    }
}
