/*
 * Turns a word-processor template into a filled report. The template is scanned for "<:" and "</:"
 * markers, and each marker becomes a Tag object. The tags are grouped into nested regions, SQL
 * source queries and parameters. DataBind then runs every source query with the parameter values,
 * lets each top-level tag rewrite its part of the document, and binds headers and footers last.
 * Headers, footers and each repeated region row are bound through a nested DocumentReport built on
 * a copied range; it shares the caller's source tags, so the data loaded once is reused. Parsing
 * happens in the constructors and must finish before DataBind.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.Common;
using System.Collections.Generic;

using DevExpress.Office;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Utils;

using FENRERA.Windows;
using FENRERA.Configuration;

using FENRERA.Data.DataProviders;

namespace Ixbetor.Common.MailMerge
{
    /// <summary>
    /// Owns one document and the tag trees parsed from it; tags keep ranges into this document and
    /// edit it in place while binding.
    /// </summary>
    public class DocumentReport
    {
        protected Document _document;
        /// <summary>
        /// Tags not enclosed by any region, in document order; FillTags binds only these, and
        /// nested tags are reached through their region's Tags.
        /// </summary>
        TagCollection _documentTags = new TagCollection();
        /// <summary>
        /// The range constructor replaces this with the caller's collection, so nested reports read
        /// the same loaded DataTables and add any source tags they find to it.
        /// </summary>
        SourceTagCollection _sourceTags = new SourceTagCollection();
        ParamTagCollection _paramTags = new ParamTagCollection();
        /// <summary>
        /// Every opening region tag in parse order, plus a synthetic SectionTag for each top-level
        /// out tag of a top-level report.
        /// </summary>
        List<RegionTag> _regions = new List<RegionTag>();
        /// <summary>
        /// Names passed to HideRegion; ForeachTag replays them into each per-row nested report, so
        /// hiding also applies inside repeated content.
        /// </summary>
        internal List<string> _hiddenList = new List<string>();

        /// <summary>
        /// Static, so one value is shared by every DocumentReport in the process.
        /// </summary>
        private static byte[] _companyLogo = null;
        private static decimal? _logoWidth = null;
        private static decimal? _logoHeight = null;

        string _fileName;
        bool _dataSourceLoaded;

        public static byte[] CompanyLogo
        {
            get { return _companyLogo; }
            set { _companyLogo = value; }
        }

        public static decimal? LogoWidth
        {
            get { return _logoWidth; }
            set { _logoWidth = value; }
        }

        public static decimal? LogoHeight
        {
            get { return _logoHeight; }
            set { _logoHeight = value; }
        }


        /// <summary>
        /// Returns the live list, so values set on these ParamTags before DataBind become the query
        /// parameters.
        /// </summary>
        public List<ParamTag> Parameters
        {
            get { return _paramTags; }
        }


        public Document Document
        {
            get { return _document; }
        }

        public SourceTagCollection SourceTags
        {
            get { return _sourceTags; }
        }

        /// <summary>
        /// Builds a new filtered list on each call; regions with no name attribute read an empty
        /// name and are left out.
        /// </summary>
        public List<RegionTag> NamedRegions
        {
            get
            {
                List<RegionTag> list = new List<RegionTag>();
                foreach (RegionTag tag in _regions)
                {
                    if (!String.IsNullOrEmpty(tag.Name))
                    {
                        list.Add(tag);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Matches only a datefilter attribute of exactly "Y"; the attribute is re-read from the
        /// tag text on each access.
        /// </summary>
        public List<RegionTag> DateFilterRegions
        {
            get
            {
                List<RegionTag> list = new List<RegionTag>();
                foreach (RegionTag tag in _regions)
                {
                    if (tag.DateFilter)
                    {
                        list.Add(tag);
                    }
                }
                return list;
            }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Parses plain text in a throwaway server and adds the tags it finds to this report's
        /// collections; the flag makes every call after the first do nothing.
        /// </summary>
        public void LoadDataSource(string dataSource)
        {
            if (!_dataSourceLoaded)
            {
                RichEditDocumentServer server = new RichEditDocumentServer();
                server.Text = dataSource;
                ParseDocument(server.Document, null);
                _dataSourceLoaded = true;
            }
        }

        public void HideRegion(string regionName)
        {
            // Only the first region with that name is hidden here.
            RegionTag tag = NamedRegions.Find(delegate(RegionTag tag2) { return tag2.Name == regionName; });
            if (tag != null)
            {
                tag.Visible = false;
            }
            // Recorded even when no region matched, so nested reports created later by ForeachTag
            // can still hide it.
            _hiddenList.Add(regionName);
        }


        public DocumentReport(string fileName)
        {
            RichEditDocumentServer server = new RichEditDocumentServer();
            server.LoadDocument(fileName);
            _document = server.Document;

            server.Options.Export.Rtf.Compatibility.DuplicateObjectAsMetafile = false;

            // Remove trailing image, if found
            if (_document.Range.Length > 5)
            {
                // Covers the last five positions; the length check above keeps the start from
                // going negative.
                DocumentRange range = _document.CreateRange(_document.Range.End.ToInt() - 5, 5);
                DocumentImageCollection images = _document.GetImages(range);
                // The image is removed only when it is the single image in that span and its JPEG
                // bytes number exactly 844; any other trailing image stays.
                if (images.Count == 1 && images[0].Image.CanGetImageBytes(RichEditImageFormat.Jpeg) && images[0].Image.GetImageBytes(RichEditImageFormat.Jpeg).Length == 844)
                {
                    _document.Delete(images[0].Range);
                }                
            }

            // Parsing runs after the possible deletion, so tag ranges are taken from the final
            // content.
            ParseDocument();
            _fileName = fileName;
        }

        /// <summary>
        /// Copies the range into a new empty document. Top-level out tags are attached to
        /// parentRegion instead of to synthetic sections, unless parentRegion is null.
        /// </summary>
        public DocumentReport(DocumentRange range, SourceTagCollection sourceTags, RegionTag parentRegion)
        {
            RichEditDocumentServer server = new RichEditDocumentServer();
            _document = server.Document;
            _document.InsertDocumentContent(_document.Range.Start, range);
            _sourceTags = sourceTags;
            ParseDocument(parentRegion);
        }

        /// <summary>
        /// The setting comparison is case-sensitive. For "ODT" the extension is changed and
        /// _fileName is updated, so FileName reports the path actually written; otherwise the file
        /// is saved as OpenXml under its original name, whatever its extension.
        /// </summary>
        public void SaveDocument()
        {
            if (ConfigurationManager.LocalSettingsProfile.GetValue("Report", "ExportType", "DOCX") == "ODT")
            {
                _fileName = Path.GetDirectoryName(_fileName) + "\\" + Path.GetFileNameWithoutExtension(_fileName) + ".odt";
                _document.SaveDocument(_fileName, DocumentFormat.OpenDocument);
            }
            else
            {
                _document.SaveDocument(_fileName, DocumentFormat.OpenXml);
            }
        }

        private void ParseDocument()
        {
            ParseDocument(null);
        }

        private void ParseDocument(RegionTag parentRegion)
        {
            ParseDocument(_document, parentRegion);
        }

        /// <summary>
        /// Walks the markers left to right. Each step jumps to whichever of "&lt;:" and "&lt;/:"
        /// comes first, takes the text up to the next "&gt;", and builds a Tag from it. An
        /// open-region stack decides nesting, and unbalanced or mismatched regions throw.
        /// </summary>
        private void ParseDocument(Document document, RegionTag parentRegion)
        {
            int curPos = 0;
            Stack<RegionTag> tagStack = new Stack<RegionTag>();
            while (true)
            {
                int start1 = document.Find("<:", curPos);
                // Both searches are needed because "</:" does not contain "<:".
                int start2 = document.Find("</:", curPos);
                if (start1 == -1 && start2 == -1)
                    break;
                if (start1 != -1 && (start1 < start2 || start2 == -1))
                    curPos = start1;
                else
                    curPos = start2;
                // Find returns -1 when nothing is found, so adding 1 gives 0, which the next check
                // catches.
                int end = document.Find(">", curPos) + 1;
                if (end == 0)
                    throw new Exception("Missing End tag in document.");
                DocumentRange range = document.CreateRange(curPos, end - curPos);
                Tag tag = Tag.GetTag(range, document);

                if (tag is RegionTag)
                {
                    // An end tag closes the most recent opening tag, and both must be the same
                    // class. The end tag inherits the opener's IsInline, so both are deleted the
                    // same way.
                    if (tag.IsEndTag)
                    {
                        if (tagStack.Count == 0)
                        {
                            throw new Exception("Region tag mismatch in document");
                        }

                        RegionTag parent = tagStack.Pop();
                        if (tag.GetType() != parent.GetType())
                        {
                            throw new Exception("Region tag type mismatch in document");
                        }
                        // ParentDocument and EndTag are set only here, so they are null until a
                        // region's closing tag has been parsed.
                        parent.ParentDocument = this;
                        parent.EndTag = tag;
                        parent.EndTag._inlineOverride = parent.IsInline;
                    }
                    else
                    {
                        RegionTag regionTag = (RegionTag)tag;
                        if (tagStack.Count != 0)
                        {
                            // The innermost open region becomes the parent.
                            regionTag.ParentRegion = tagStack.Peek();
                        }
                        _regions.Add(regionTag);
                    }
                }
                else if (tag is SourceTag)
                {
                    _sourceTags.Add((SourceTag)tag);
                }
                else if (tag is ParamTag)
                {
                    _paramTags.Add((ParamTag)tag);
                }
                else if (tag is OutTag)
                {
                    // A top-level out tag in a nested report belongs to the caller's region. In a
                    // top-level report it gets its own new SectionTag; that tag has empty text, so
                    // it reads an empty source name and later takes the first source tag.
                    if (tagStack.Count == 0 && parentRegion != null)
                    {
                        ((OutTag)tag).ParentRegion = parentRegion;
                    }
                    else if (tagStack.Count == 0)
                    {
                        SectionTag sectionTag = new SectionTag();
                        ((OutTag)tag).ParentRegion = sectionTag;
                        _regions.Add(sectionTag);
                    }
                    else
                    {
                        ((OutTag)tag).ParentRegion = tagStack.Peek();
                    }
                }

                // Every tag, end tags included, goes into the innermost open region or the
                // top-level list. An end tag lands in the enclosing scope because its opener was
                // popped first.
                if (tagStack.Count != 0)
                {
                    tagStack.Peek().Tags.Add(tag);
                }
                else
                {
                    _documentTags.Add(tag);
                }

                if (tag is RegionTag && !tag.IsEndTag)
                {
                    // Pushed after being listed, so a region appears in its parent's Tags and not
                    // in its own.
                    tagStack.Push((RegionTag)tag);
                }

                curPos = end;
            }

            if (tagStack.Count != 0)
            {
                throw new Exception("Region tag mismatch in document");
            }

            // now fill in the data sources for the regions
            foreach (RegionTag tag in _regions)
            {
                // Runs over all regions on every parse, including those added by earlier parses.
                // Top-level regions without a source name use the first source tag, and nested
                // ones without one keep whatever DataSource they already have.
                if (tag.SourceName != "")
                {
                    tag.DataSource = _sourceTags.FindItem(tag.SourceName);
                }
                else if (tag.ParentRegion == null && _sourceTags.Count != 0)
                {
                    tag.DataSource = this._sourceTags[0];
                }
            }
        }

        /// <summary>
        /// Queries must run first so the tags read filled DataTables; headers and footers are bound
        /// after the body.
        /// </summary>
        public void DataBind(DataProvider dataProvider)
        {
            // first get the data from the database for the source tags
            LoadSourceTagData(dataProvider);
            // now fill in the documents tags
            FillTags(_documentTags, null);

            CheckHeaderFooter();
        }

        /// <summary>
        /// Every source's SQL runs as text, with each parameter named "@" plus the parameter name
        /// and a fresh array per source. Clearing before Load makes a rerun replace the rows
        /// instead of appending them.
        /// </summary>
        public virtual void LoadSourceTagData(DataProvider dataProvider)
        {
            foreach (SourceTag tag in _sourceTags)
            {
                DbParameter[] parameters = new DbParameter[_paramTags.Count];
                for (int i = 0; i < _paramTags.Count; i++)
                {
                    parameters[i] = dataProvider.CreateParameter("@" + _paramTags[i].Name, _paramTags[i].Value);
                }
                try
                {
                    IDataReader dataReader = dataProvider.ExecuteReader(CommandType.Text, tag.SQL, parameters);
                    tag.DataTable.Clear();
                    tag.DataTable.Load(dataReader);
                }
                catch (Exception ex)
                {
                    // The new message carries the source name and the inner message text.
                    throw new Exception("Error loading Source tag " + tag.SourceName + ":\r\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Used for one repeated row: no queries are run and headers and footers are not touched.
        /// </summary>
        internal void DataBind(DataRow parentRow)
        {
            FillTags(_documentTags, parentRow);
        }

        internal void DataBind()
        {
            FillTags(_documentTags, null);
        }

        private void CheckHeaderFooter()
        {
            foreach (Section section in this.Document.Sections)
            {
                SubDocument headFoot = section.BeginUpdateHeader();
                BindHeaderFooter(headFoot);

                headFoot = section.BeginUpdateFooter();
                BindHeaderFooter(headFoot);
            }
        }

        /// <summary>
        /// A nested report binds the header or footer content against the already loaded sources.
        /// The old content is then replaced with the bound copy, minus the copy's last position.
        /// </summary>
        private void BindHeaderFooter(SubDocument headFoot)
        {
            if (headFoot != null)
            {
                DocumentReport newDoc = new DocumentReport(headFoot.Range, _sourceTags, null);
                newDoc.DataBind();
                headFoot.Delete(headFoot.Range);
                headFoot.InsertDocumentContent(headFoot.Range.Start, newDoc.Document.Range.TrimLast(), InsertOptions.KeepSourceFormatting);
            }
        }

        /// <summary>
        /// Fill the tags specified with the values from the database.
        /// </summary>
        /// <param name="tags"></param>
        private void FillTags(TagCollection tags, DataRow parentRow)
        {
            // remove /**/ comments    
            while (true)
            {
                int start = Document.Find("/*", 0);
                if (start == -1)
                    break;
                int end = Document.Find("*/", start);
                if (end == -1)
                    throw new Exception("Comment tag mismatch.");
                end += 2;
                DocumentRange range = Document.CreateRange(start, end - start);
                Document.Delete(range);
            }

            foreach (Tag tag in tags)
            {
                // End tags are skipped; their region handles them when it binds.
                if (!tag.IsEndTag)
                {
                    tag.DataBind(_sourceTags, parentRow);
                }
            }
        }

        public string GetDataSource()
        {
            // Parameter text, a line break, then source text.
            string source = _paramTags.ToString();
            source += "\r\n" + _sourceTags.ToString();
            return source;
        }


    }

    public static class ExtentionMethods
    {
        /// <summary>
        /// Find a piece of text after a specific start position within a document.
        /// </summary>
        /// <param name="document"></param>
        /// <param name="text"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static int Find(this SubDocument document, string text, int start)
        {
            // Searches only a window of 100000 positions from start and returns an absolute
            // position, or -1 when there is no match.
            ISearchResult result = document.StartSearch(text, 0, SearchDirection.Forward, document.CreateRange(start, 100000));
            result.FindNext();
            if (result.CurrentResult == null)
                return -1;
            else
                return result.CurrentResult.Start.ToInt();
        }

        /// <summary>
        /// Delete the last character from a range
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        public static DocumentRange TrimLast(this DocumentRange range)
        {
            int start = range.Start.ToInt();
            // BeginUpdateDocument returns the sub-document that owns the range, so the new range
            // is created in the right part of the document.
            SubDocument doc = range.BeginUpdateDocument();

            // One position shorter: a range from 0 to 50 becomes positions 0 to 48, length 49.
            return doc.CreateRange(start, range.End.ToInt() - start - 1);
        }

        /// <summary>
        /// Allow to specify maximum width or height and ensure aspect ratio is preserved.
        /// </summary>
        /// <param name="docImage"></param>
        /// <param name="widthInInches"></param>
        /// <param name="heightInInches"></param>
        /// <param name="maxWidthInInches"></param>
        /// <param name="maxHeightInInches"></param>
        public static void ScaleImage(this DocumentImage docImage, decimal? widthInInches, decimal? heightInInches, decimal maxWidthInInches, decimal maxHeightInInches)
        {

            // we are gonna do our best to preserve the aspect ratio of the original image
            // when sizing - after calculating the scale value of the height
            float? scaleX = null;
            // 1440 twips make one inch. A 3-inch-wide image is 4320 twips wide; with
            // maxWidthInInches 2 and no explicit size, widthInInches becomes 2, so scaleX = 2880 /
            // 4320 ≈ 0.667. That scale is then used for both axes.
            float? scaleY = null;

            // if neither width or height parameters are available then use the
            // max set of widths in order to make images more uniform
            if (!widthInInches.HasValue && !heightInInches.HasValue)
            {
                // Only one limit is applied: width is checked first, and height only when the
                // width fits. If both fit, no scale is set.
                if ((decimal)docImage.Image.SizeInTwips.Width / 1440 > maxWidthInInches)
                {
                    widthInInches = maxWidthInInches;
                }
                else if ((decimal)docImage.Image.SizeInTwips.Height / 1440 > maxHeightInInches)
                {
                    heightInInches = maxHeightInInches;
                }
            }

            if (widthInInches.HasValue)
            {
                scaleX = Convert.ToSingle(widthInInches.Value * 1440) / docImage.Image.SizeInTwips.Width;
            }
            if (heightInInches.HasValue)
            {
                scaleY = Convert.ToSingle(heightInInches.Value * 1440) / docImage.Image.SizeInTwips.Height;
            }
            // When both sizes are given, each axis is scaled on its own, so the aspect ratio can
            // change.
            if (scaleX.HasValue && scaleY.HasValue)
            {
                docImage.ScaleX = scaleX.Value;
                docImage.ScaleY = scaleY.Value;
            }
            else if (scaleX.HasValue && !scaleY.HasValue)
            {
                docImage.ScaleX = scaleX.Value;
                docImage.ScaleY = scaleX.Value;
            }
            else if (!scaleX.HasValue && scaleY.HasValue)
            {
                docImage.ScaleX = scaleY.Value;
                docImage.ScaleY = scaleY.Value;
            }
        }
    }


}
