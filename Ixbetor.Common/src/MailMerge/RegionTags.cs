using System.Data;

namespace Ixbetor.Common.MailMerge
{
    /// <summary>
    /// &lt;:section&gt; ... &lt;/:section&gt;: the content stays once, bound to the first row of
    /// the region's data (its source filtered by LinkOn), or to the enclosing row when it has no
    /// source. A section whose visible condition fails is removed with its content. ParseDocument
    /// also makes a SectionTag without tags for each top-level out tag.
    /// </summary>
    internal class SectionTag : RegionTag
    {
        public override void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
            if (!IsVisible(sourceList, parentRow))
            {
                Clear();
                return;
            }
            DataRow row = parentRow;
            if (DataSource != null)
            {
                DataTable data = FilterData(parentRow);
                row = data.Rows.Count == 0 ? null : data.Rows[0];
            }
            foreach (Tag tag in Tags)
            {
                if (!tag.IsEndTag)
                {
                    tag.DataBind(sourceList, row);
                }
            }
            RemoveTag();
        }
    }

    /// <summary>
    /// &lt;:table&gt; ... &lt;/:table&gt; around table rows: the rows are repeated for each row of
    /// the region's data, the copies joining the table, as a foreach without separator.
    /// </summary>
    internal class TableTag : ForeachTag
    {
    }
}
