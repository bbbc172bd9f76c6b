using System;
using System.Data;

namespace Ixbetor.Common.MailMerge
{
    /// <summary>
    /// &lt;:source name="Episode" sql="SELECT ..."&gt;: a named query whose rows the regions and
    /// out tags bind to. Inside attribute values &lt;, &gt;, &amp; and quotes are encoded.
    /// </summary>
    public class SourceTag : Tag
    {
        string _sourceName, _sql;
        readonly DataTable _dataTable = new DataTable();

        public string SourceName
        {
            get { return _sourceName ?? (_sourceName = GetValue("name")); }
            set { _sourceName = value; }
        }

        public string SQL
        {
            get { return _sql ?? (_sql = GetValue("sql")); }
            set { _sql = value; }
        }

        /// <summary>The rows loaded by DocumentReport.LoadSourceTagData.</summary>
        public DataTable DataTable
        {
            get { return _dataTable; }
        }

        /// <summary>The tag only declares data, so binding just takes it out of the document.</summary>
        public override void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
            RemoveTag();
        }

        public override string ToString()
        {
            return "<:source name=\"" + EncodeString(SourceName) + "\" sql=\"" + EncodeString(SQL) + "\">";
        }
    }

    /// <summary>&lt;:param name="EpisodeID"&gt;: a query parameter; the caller sets Value before DataBind.</summary>
    public class ParamTag : Tag
    {
        string _name;

        public string Name
        {
            get { return _name ?? (_name = GetValue("name")); }
            set { _name = value; }
        }

        public object Value { get; set; }

        public override void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
            RemoveTag();
        }

        public override string ToString()
        {
            return "<:param name=\"" + EncodeString(Name) + "\">";
        }
    }

    /// <summary>
    /// &lt;:="Column"&gt;: replaced by the column's value in the current row: the row of the
    /// enclosing region, or the first row of its region's source at the top level.
    /// </summary>
    public class OutTag : Tag
    {
        internal RegionTag ParentRegion { get; set; }

        public override void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
            DataRow row = parentRow;
            if (row == null && ParentRegion != null && ParentRegion.DataSource != null && ParentRegion.DataSource.DataTable.Rows.Count != 0)
            {
                row = ParentRegion.DataSource.DataTable.Rows[0];
            }
            string column = GetValue("=");
            string text = row == null || row.IsNull(column) ? "" : Convert.ToString(row[column]);
            // Inserted after the tag, so the text takes the tag's formatting; then the tag goes.
            int start = TagRange.Start.ToInt(), length = TagRange.Length;
            document.InsertText(TagRange.End, text);
            document.Delete(document.CreateRange(start, length));
        }
    }
}
