using System;
using System.Collections.Generic;

namespace Ixbetor.Common.MailMerge
{
    /// <summary>The tags directly inside a document or region, in document order.</summary>
    public class TagCollection : List<Tag>
    {
    }

    /// <summary>
    /// The data sources of a report. ToString writes them back as tag text that
    /// DocumentReport.LoadDataSource parses again.
    /// </summary>
    public class SourceTagCollection : List<SourceTag>
    {
        /// <summary>The source with that name, ignoring case (visible conditions are lowercased), or null.</summary>
        public SourceTag FindItem(string sourceName)
        {
            return Find(delegate(SourceTag tag) { return String.Equals(tag.SourceName, sourceName, StringComparison.OrdinalIgnoreCase); });
        }

        public override string ToString()
        {
            return String.Join("\r\n", ConvertAll(delegate(SourceTag tag) { return tag.ToString(); }).ToArray());
        }
    }

    /// <summary>The parameters of a report; each is passed to every source query as "@" + Name.</summary>
    public class ParamTagCollection : List<ParamTag>
    {
        public override string ToString()
        {
            return String.Join("\r\n", ConvertAll(delegate(ParamTag tag) { return tag.ToString(); }).ToArray());
        }
    }
}
