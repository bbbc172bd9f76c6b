/*
 * Defines the template tags. Tag.GetTag reads a marker's text, picks a subclass by the name after
 * "<:" or "</:", and stores the raw text. Attributes are read from that text on demand through
 * GetValue, with entity decoding. Regions add an end tag, child tags, parent links, a data source
 * and row filtering. ForeachTag binds by copying its inner content once per filtered row into a
 * nested DocumentReport, inserting each bound copy at its opening tag, and then deleting the
 * template content and both tags.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

using FENRERA.Data.DataProviders;

namespace Ixbetor.Common.MailMerge
{
    public abstract class Tag
    {
        bool _isEndTag;
        /// <summary>
        /// The full marker text from "&lt;" to "&gt;", which attribute lookups search.
        /// </summary>
        string _tagValue = "";
        DocumentRange _range;
        bool _visible = true;
        /// <summary>
        /// Set only on end tags, by the parser, from the opening tag's IsInline.
        /// </summary>
        internal bool? _inlineOverride = null;

        protected Document document;

        public static Tag GetTag(DocumentRange selection, Document document)
        {
            Tag tag = null;
            bool isEndTag = false;
            string text = document.GetText(selection);

            string tagName = "";

            // There may be some left over characters at the beginning.  Clear them out.
            if (!text.StartsWith("<"))
                text = text.Substring(text.IndexOf('<'));

            if (text.StartsWith("<:"))
            {
                // The name runs from after "<:" up to the first quote, space or ">" (curly quotes
                // count too), lowercased: "<:foreach source=...>" gives "foreach", "<:= ...>"
                // gives "=".
                tagName = text.Substring(2, text.IndexOfAny(new char[] { '"', ' ', '>', '”', '“' }) - 2).ToLower();
            }
            else if (text.StartsWith("</:"))
            {
                isEndTag = true;
                // "</:foreach>" has no space, so the name ends at ">" (index 10), giving
                // Substring(3, 7) = "foreach".
                int curPos = text.IndexOf(" ");
                if (curPos == -1)
                {
                    curPos = text.IndexOf(">");
                }
                tagName = text.Substring(3, curPos - 3).ToLower();
            }

            if (tagName == "=")
            {
                tag = new OutTag();
            }
            else if (tagName == "source")
            {
                tag = new SourceTag();
            }
            else if (tagName == "table")
            {
                tag = new TableTag();
            }
            else if (tagName == "section")
            {
                tag = new SectionTag();
            }
            else if (tagName == "foreach")
            {
                tag = new ForeachTag();
            }
            else if (tagName == "param")
            {
                tag = new ParamTag();
            }
            else
            {
                // Any name other than the six listed throws.
                throw new Exception("Invalid tag type syntax: " + tagName);
            }

            tag._isEndTag = isEndTag;
            tag._tagValue = text;
            tag.document = document;
            tag._range = selection;

            return tag;
        }

        protected string TagValue
        {
            get { return _tagValue; }
        }

        public DocumentRange TagRange
        {
            get { return _range; }
        }

        internal bool IsEndTag
        {
            get { return _isEndTag; }
        }

        internal virtual bool IsInline
        {
            // False for every tag unless the override has been set to true or a subclass overrides
            // this.
            get { return _inlineOverride.HasValue && _inlineOverride.Value; }
        }

        public virtual void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
        }
        internal virtual void RemoveTag()
        {
            RemoveTag(this);
        }

        /// <summary>
        /// Uses this tag's IsInline even when removing another tag. Inline tags lose exactly their
        /// text; otherwise one more position is deleted, so a tag at 10 of length 8 removes
        /// positions 10 to 18.
        /// </summary>
        internal void RemoveTag(Tag tag)
        {
            if (IsInline)
            {
                document.Delete(tag.TagRange);
            }
            else
            {
                DocumentRange endTagRange = document.CreateRange(tag.TagRange.Start, tag.TagRange.Length + 1);
                document.Delete(endTagRange);
            }
        }

        protected bool HasAttribute(string name)
        {
            // A case-insensitive substring test on a space followed by the name, so any word
            // starting with the name matches.
            string nameFind = " " + name.ToLower();
            return TagValue.ToLower().Contains(nameFind);
        }

        /// <summary>
        /// Read values out of the tag.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal string GetValue(string key)
        {
            // Search is case-insensitive, but the value keeps its original case. For <:foreach
            // source="Orders">, "source=" is found at 10 and the value starts at 10 + 6 + 2 = 18,
            // giving "Orders". For key "=", <:="Name"> finds "=" at 2 and starts at 4.
            string nameFind = key.ToLower();
            if (key != "=")
            {
                nameFind += "=";
            }
            int curPos = TagValue.ToLower().IndexOf(nameFind);
            // A missing attribute reads as an empty string; a value with no closing quote throws.
            if (curPos == -1)
                return "";

            string value;
            if (key == "=")
            {
                value = TagValue.Substring(curPos + 2);
            }
            else
            {
                value = TagValue.Substring(curPos + key.Length + 2);
            }

            curPos = value.IndexOfAny(new char[] { '"', '”', '“' });
            if (curPos == -1)
                throw new Exception("Tag quote mismatch for attribute " + key);
            value = value.Substring(0, curPos);

            value = DecodeString(value);

            return value;
        }

        protected static string DecodeString(string value)
        {
            // &amp; is decoded after &lt; and &gt;, so "&amp;lt;" becomes a literal "&lt;", which
            // is what EncodeString makes from "&lt;".
            value = value.Replace("&lt;", "<");
            value = value.Replace("&gt;", ">");
            value = value.Replace("&amp;", "&");
            // A quote is written as "'&quot;", including the leading apostrophe.
            value = value.Replace("'&quot;", "\"");

            return value;
        }

        protected static string EncodeString(string value)
        {
            // "&" first, so the entities written below are not encoded again.
            value = value.Replace("&", "&amp;");
            value = value.Replace("<", "&lt;");
            value = value.Replace(">", "&gt;");
            value = value.Replace("\"", "'&quot;");
            return value;
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// A false Visible flag, set by HideRegion, wins before the attribute is read. The
        /// lowercased attribute supports four forms: "col.hasvalue" (needs a non-null parentRow),
        /// "src.rows.count != 0" or "= 0", and "src.select(col).rows.count != 0" or "= 0". Any
        /// other form throws.
        /// </summary>
        protected bool IsVisible(SourceTagCollection sourceList, DataRow parentRow)
        {
            if (!_visible)
            {
                return false;
            }
            string visibleStr = GetValue("visible").ToLower();
            if (visibleStr.Length == 0)
            {
                return true;
            }
            if (visibleStr.EndsWith("hasvalue"))
            {
                return !parentRow.IsNull(visibleStr.Split(new char[] { '.' })[0]);
            }
            string[] visibles = visibleStr.Split(new char[] { '.' });
            SourceTag tag = sourceList.FindItem(visibles[0]);
            if (visibles.Length == 3 && visibles[1] == "rows")
            {
                if (visibles[2] == "count != 0")
                {
                    return (tag.DataTable.Rows.Count != 0);
                }
                else if (visibles[2] == "count = 0")
                {
                    return (tag.DataTable.Rows.Count == 0);
                }
            }
            else if (visibles.Length == 4 && visibles[1].StartsWith("select("))
            {
                // "items.select(orderid).rows.count = 0" splits into four parts; the column is
                // "orderid", and with a parent value of 42 the filter becomes "orderid = 42".
                string column = visibles[1].Split(new char[] { '(', ')' })[1];
                DataRow[] rows = tag.DataTable.Select(column + " = " + parentRow[column].ToString());
                if (visibles[3] == "count != 0")
                {
                    return (rows.Length != 0);
                }
                else if (visibles[3] == "count = 0")
                {
                    return (rows.Length == 0);
                }
            }
            throw new Exception("Unsupported Visible option: " + visibleStr);
        }
    }

    public abstract class RegionTag : Tag
    {
        /// <summary>
        /// Assigned by the parser from the source attribute, or from the first source for top-level
        /// regions without one.
        /// </summary>
        SourceTag _dataSource;
        Tag _endTag;
        RegionTag _parentRegion;
        protected DocumentReport _parentDocument;
        string _name;

        public SourceTag DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        public virtual Tag EndTag
        {
            get { return _endTag; }
            set { _endTag = value; }
        }

        public TagCollection Tags
        {
            get { return _tags; }
        }

        internal RegionTag ParentRegion
        {
            get { return _parentRegion; }
            set { _parentRegion = value; }
        }

        internal DocumentReport ParentDocument
        {
            get { return _parentDocument; }
            set { _parentDocument = value; }
        }

        public string SourceName
        {
            get { return GetValue("source"); }
        }

        public string Name
        {
            // Cached on first read; an empty name is cached too, since only null triggers a read.
            get
            {
                if (_name == null)
                {
                    _name = GetValue("name");
                }
                return _name;
            }
        }

        public bool Restrict
        {
            // Exactly "Y" is required; the value is compared with its original case.
            get { return GetValue("restrict") == "Y"; }
        }

        public bool DateFilter
        {
            get { return GetValue("datefilter") == "Y"; }
        }

        public RegionTag NamedParent
        {
            // Climbs the ParentRegion chain and skips unnamed regions.
            get
            {
                for (RegionTag regionTag = ParentRegion; regionTag != null; regionTag = regionTag.ParentRegion)
                {
                    if (!String.IsNullOrEmpty(regionTag.Name))
                    {
                        return regionTag;
                    }
                }
                return null;
            }
        }

        public List<RegionTag> NamedChildren
        {
            // Named regions whose nearest named ancestor is this one; it needs ParentDocument,
            // which the parser sets when the end tag is matched.
            get
            {
                List<RegionTag> list = new List<RegionTag>();
                foreach (RegionTag tag in ParentDocument.NamedRegions)
                {
                    var parent = tag.NamedParent;
                    if (parent != null && parent == this)
                    {
                        list.Add(tag);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Without LinkOn or a parent row, the source table itself is returned, not a copy.
        /// Otherwise LinkOn="OrderId, Line" with parent values 7 and 2 builds "OrderId = '7' AND
        /// Line = '2'", with single quotes in values doubled.
        /// </summary>
        public DataTable FilterData(DataRow parentRow)
        {
            string linkString = GetValue("LinkOn");

            if (linkString.Length == 0 || parentRow == null)
            {
                return _dataSource.DataTable;
            }
            else
            {
                string linkOn = "";

                string[] linkSplitOn = linkString.Split(new char[] { ',' });

                foreach (string linkItem in linkSplitOn)
                {
                    if (linkOn != "")
                        linkOn += " AND ";

                    string temp = parentRow[linkItem.Trim()].ToString();
                    temp = "'" + temp.Replace("'", "''") + "'";
                    linkOn += linkItem.Trim() + " = " + temp;
                }

                DataRow[] rows = _dataSource.DataTable.Select(linkOn);
                // Clone copies the schema only; each selected row is copied value by value into a
                // new row, because a DataRow belongs to one table.
                DataTable table = _dataSource.DataTable.Clone();

                // add the selected rows into the datatable
                foreach (DataRow resultRow in rows)
                {
                    DataRow row2 = table.NewRow();
                    for (int i = 0; i < _dataSource.DataTable.Columns.Count; i++)
                    {
                        row2[i] = resultRow[i];
                    }
                    table.Rows.Add(row2);
                }
                return table;
            }
        }

        internal override void RemoveTag()
        {
            // Both tags are removed with this region's inline mode, the start tag first.
            base.RemoveTag();
            RemoveTag(EndTag);
        }

        public void Clear()
        {
            // Spans from the opening tag's start to one position past the end tag: start 10 with
            // the end tag ending at 40 deletes positions 10 to 40.
            int length = EndTag.TagRange.End.ToInt() - TagRange.Start.ToInt() + 1;
            DocumentRange range = document.CreateRange(TagRange.Start, length);
            document.Delete(range);
        }

        public override string ToString()
        {
            // Named regions that sit under another named region get a " - " prefix.
            if (NamedParent != null)
            {
                return " - " + Name;
            }
            else
            {
                return Name;
            }
        }

        TagCollection _tags = new TagCollection();
    }

    internal class ForeachTag : RegionTag
    {
        public string Separator
        {
            get { return GetValue("separator"); }
        }

        public override void DataBind(SourceTagCollection sourceList, DataRow parentRow)
        {
            string separator = this.Separator;

            // Hidden regions and regions with no matching rows are deleted entirely, tags
            // included.
            if (!IsVisible(sourceList, parentRow))
            {
                Clear();
                return;
            }

            DataTable tempData = FilterData(parentRow);
            if (tempData.Rows.Count == 0)
            {
                Clear();
                return;
            }

            DocumentRange tagContent;
            if (String.IsNullOrEmpty(separator))
            {
                // Without a separator, the content starts one position after the opening tag,
                // matching the extra position that non-inline removal deletes. With an opening tag
                // ending at 20 and the end tag starting at 50, that gives positions 21 to 49. With
                // a separator, the content is everything from 20 to 49.
                tagContent = document.CreateRange(TagRange.End.ToInt() + 1, EndTag.TagRange.Start.ToInt() - TagRange.End.ToInt() - 1);
            }
            else
            {
                tagContent = document.CreateRange(TagRange.End.ToInt(), EndTag.TagRange.Start.ToInt() - TagRange.End.ToInt());
            }

            for (int i = 0; i < tempData.Rows.Count; i++)
            {
                DataRow row = tempData.Rows[i];
                // Each row gets a fresh nested report on the template content, with this region as
                // parent, so its top-level out tags bind to this region.
                DocumentReport doc = new DocumentReport(tagContent, sourceList, this);

                foreach (string region in _parentDocument._hiddenList)
                {
                    doc.HideRegion(region);
                }
                doc.DataBind(row);
                document.InsertDocumentContent(TagRange.Start, doc.Document.Range.TrimLast(), InsertOptions.KeepSourceFormatting);
                // The separator goes between rows, never after the last one.
                if (!String.IsNullOrEmpty(separator) && i != tempData.Rows.Count - 1)
                {
                    document.InsertText(TagRange.Start, separator);
                }
            }
            // The template content is deleted only after every row has been copied from it.
            document.Delete(tagContent);
            RemoveTag();
        }

        internal override bool IsInline
        {
            get
            {
                if (IsEndTag)
                {
                    return base.IsInline;
                }
                else
                {
                    // The opening tag is inline only when a separator is given; the end tag uses
                    // the override that the parser copied from the opener.
                    return (Separator.Length != 0);
                }
            }
        }
    }
}
