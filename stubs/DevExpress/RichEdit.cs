// Stand-in for the DevExpress suite (no package registry serves it): the RichEdit document server and the
// document API the project calls. A document is a flat sequence of positions (characters, one position per
// paragraph mark, one per image); ranges and positions are anchors that follow edits. Files are read and
// written by RichEditModel.cs through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.XtraRichEdit.Utils
{
    public enum RichEditImageFormat { Jpeg, Png }
}

namespace DevExpress.Office.Utils
{
    /// <summary>An image of the document: its bytes and its natural size.</summary>
    public class OfficeImage
    {
        readonly ImageData _data;

        internal OfficeImage(ImageData data) { _data = data; }

        public Size SizeInTwips { get { return _data.Twips; } }

        public bool CanGetImageBytes(RichEditImageFormat format) { return Bytes(format) != null; }

        public byte[] GetImageBytes(RichEditImageFormat format)
        {
            byte[] bytes = Bytes(format);
            if (bytes == null) throw new InvalidOperationException("The image (" + _data.ContentType + ") cannot be converted to " + format + ".");
            return bytes;
        }

        /// <summary>The stored bytes when they are already in that format, otherwise a conversion (null if impossible).</summary>
        byte[] Bytes(RichEditImageFormat format)
        {
            if (_data.Bytes == null) return null;
            if (_data.ContentType == (format == RichEditImageFormat.Jpeg ? "image/jpeg" : "image/png")) return _data.Bytes;
            try
            {
                using (var source = Image.FromStream(new MemoryStream(_data.Bytes)))
                using (var ms = new MemoryStream())
                {
                    source.Save(ms, format == RichEditImageFormat.Jpeg ? ImageFormat.Jpeg : ImageFormat.Png);
                    return ms.ToArray();
                }
            }
            catch (Exception) { return null; } // a format GDI+ cannot read
        }
    }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { OpenXml, OpenDocument }

    public class RichEditDocumentServer
    {
        readonly Document _document = new Document();
        readonly RichEditDocumentServerOptions _options = new RichEditDocumentServerOptions();

        public Document Document { get { return _document; } }
        public RichEditDocumentServerOptions Options { get { return _options; } }

        /// <summary>The text without the final paragraph mark; paragraphs are separated by "\r\n".</summary>
        public string Text
        {
            get { return _document.GetText(0, _document.Items.Count - 1); }
            set { _document.LoadText(value); }
        }

        /// <summary>Loads a DOCX file (the format is told by the content, not the extension).</summary>
        public void LoadDocument(string fileName) { _document.LoadFile(fileName); }
    }

    public class RichEditDocumentServerOptions
    {
        public ExportOptions Export { get; } = new ExportOptions();
    }

    public class ExportOptions
    {
        public RtfExportOptions Rtf { get; } = new RtfExportOptions();
    }

    public class RtfExportOptions
    {
        public RtfCompatibilityOptions Compatibility { get; } = new RtfCompatibilityOptions();
    }

    /// <summary>Kept for the callers; RTF is never written.</summary>
    public class RtfCompatibilityOptions
    {
        public bool DuplicateObjectAsMetafile { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions { None = 0, CaseSensitive = 1, WholeWord = 2 }

    public enum SearchDirection { Forward, Backward }

    public enum InsertOptions { KeepSourceFormatting, MatchDestinationFormatting, KeepTextOnly }

    /// <summary>A place in a (sub)document; it moves when text is inserted at or before it, or deleted before it.</summary>
    public class DocumentPosition
    {
        internal readonly SubDocument Owner;
        internal int Pos;

        internal DocumentPosition(SubDocument owner, int pos) { Owner = owner; Pos = pos; }

        public int ToInt() { return Pos; }
        public override string ToString() { return Pos.ToString(); }
    }

    public class DocumentRange
    {
        readonly DocumentPosition _start, _end;

        internal DocumentRange(DocumentPosition start, DocumentPosition end) { _start = start; _end = end; }

        public DocumentPosition Start { get { return _start; } }
        public DocumentPosition End { get { return _end; } }
        public int Length { get { return _end.Pos - _start.Pos; } }
        public SubDocument BeginUpdateDocument() { return _start.Owner; }
    }

    public interface ISearchResult
    {
        DocumentRange CurrentResult { get; }
        bool FindNext();
    }

    public class DocumentImage
    {
        readonly ImageData _data;
        readonly DocumentRange _range;

        internal DocumentImage(ImageData data, DocumentRange range) { _data = data; _range = range; }

        public OfficeImage Image { get { return new OfficeImage(_data); } }
        public DocumentRange Range { get { return _range; } }
        /// <summary>Shown width over natural width (1 = natural size).</summary>
        public float ScaleX { get { return _data.ScaleX; } set { _data.ScaleX = value; } }
        public float ScaleY { get { return _data.ScaleY; } set { _data.ScaleY = value; } }
    }

    public class DocumentImageCollection : ReadOnlyCollection<DocumentImage>
    {
        internal DocumentImageCollection(IList<DocumentImage> list) : base(list) { }
    }

    /// <summary>A section; its header and footer are the default ones, or null when it has none of its own.</summary>
    public class Section
    {
        internal SubDocument Header, Footer;

        public SubDocument BeginUpdateHeader() { return Header; }
        public SubDocument BeginUpdateFooter() { return Footer; }
    }

    public class SectionCollection : ReadOnlyCollection<Section>
    {
        internal SectionCollection(IList<Section> list) : base(list) { }
    }

    /// <summary>The body, a header or a footer: positions, search and edits.</summary>
    public class SubDocument
    {
        internal List<Item> Items = new List<Item> { Item.NewMark(null, Item.NoChain) };
        internal string PartId; // relationship id of a header or footer part
        List<WeakReference> _anchors = new List<WeakReference>();

        public DocumentRange Range { get { return CreateRange(0, Items.Count); } }

        public DocumentRange CreateRange(int start, int length)
        {
            start = Math.Max(0, Math.Min(start, Items.Count));
            return new DocumentRange(Anchor(start), Anchor(start + Math.Max(0, Math.Min(length, Items.Count - start))));
        }

        public DocumentRange CreateRange(DocumentPosition start, int length) { return CreateRange(Own(start), length); }

        /// <summary>Paragraph marks come out as "\r\n"; images give no text.</summary>
        public string GetText(DocumentRange range) { return GetText(Own(range.Start), range.End.Pos); }

        internal string GetText(int a, int b)
        {
            var sb = new StringBuilder();
            for (int i = a; i < b && i < Items.Count; i++)
            {
                Item x = Items[i];
                if (x.IsMark) sb.Append("\r\n");
                else if (x.Img == null) sb.Append(x.Ch);
            }
            return sb.ToString();
        }

        public DocumentImageCollection GetImages(DocumentRange range)
        {
            var list = new List<DocumentImage>();
            for (int i = Own(range.Start); i < range.End.Pos && i < Items.Count; i++)
                if (Items[i].Img != null) list.Add(new DocumentImage(Items[i].Img, CreateRange(i, 1)));
            return new DocumentImageCollection(list);
        }

        public ISearchResult StartSearch(string text, SearchOptions options, SearchDirection direction, DocumentRange range)
        {
            Own(range.Start);
            return new SearchResult(this, text, options, direction, range);
        }

        /// <summary>Removes the range. The final paragraph mark stays, and so does a table cell's last
        /// paragraph mark unless its whole row is inside the range (as in the editor).</summary>
        public void Delete(DocumentRange range)
        {
            int a = Own(range.Start), b = Math.Min(range.End.Pos, Items.Count - 1);
            if (a < b) DeleteItems(a, b);
        }

        /// <summary>Inserts text in the formatting of the text before it; line breaks start new paragraphs.</summary>
        public DocumentRange InsertText(DocumentPosition pos, string text)
        {
            int p = InsertPoint(pos);
            Item mark = Items[NextMark(p)];
            Item near = p > 0 && !Items[p - 1].IsMark ? Items[p - 1] : Items[p];
            var rpr = near.IsMark ? null : near.Rpr;
            var list = new List<Item>();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    list.Add(Item.SplitMark(mark));
                }
                else if (c >= ' ' || c == '\t' || c == '\v' || c == '\f') list.Add(new Item { Ch = c, Rpr = rpr });
            }
            return InsertItems(p, list);
        }

        public DocumentRange InsertDocumentContent(DocumentPosition pos, DocumentRange source)
        {
            return InsertDocumentContent(pos, source, InsertOptions.KeepSourceFormatting);
        }

        /// <summary>Copies the source range (text, paragraphs, table rows and cells, images) with its
        /// formatting. Rows of a table inserted next to rows of the same table join it.</summary>
        public DocumentRange InsertDocumentContent(DocumentPosition pos, DocumentRange source, InsertOptions options)
        {
            SubDocument from = source.Start.Owner;
            // The source's final paragraph mark is not copied: text before it joins the target paragraph.
            List<Item> items = from.CopyItems(source.Start.Pos, Math.Min(source.End.Pos, from.Items.Count - 1));
            return InsertItems(InsertPoint(pos), items);
        }

        int Own(DocumentPosition pos)
        {
            if (pos.Owner != this) throw new ArgumentException("The position belongs to another document.");
            return Math.Min(pos.Pos, Items.Count);
        }

        int InsertPoint(DocumentPosition pos) { return Math.Min(Own(pos), Items.Count - 1); }

        int NextMark(int i)
        {
            while (!Items[i].IsMark) i++;
            return i;
        }

        DocumentPosition Anchor(int pos)
        {
            var dp = new DocumentPosition(this, pos);
            _anchors.Add(new WeakReference(dp));
            return dp;
        }

        /// <summary>Moves the live anchors: map gets an old position and returns the new one.</summary>
        void MoveAnchors(Func<int, int> map)
        {
            var kept = new List<WeakReference>(_anchors.Count);
            foreach (WeakReference w in _anchors)
            {
                var dp = w.Target as DocumentPosition;
                if (dp == null) continue;
                dp.Pos = map(dp.Pos);
                kept.Add(w);
            }
            _anchors = kept;
        }

        /// <summary>Forgets the anchors (the content was replaced by a load).</summary>
        internal void Reset(List<Item> items)
        {
            Items = items;
            _anchors = new List<WeakReference>();
        }

        internal List<Item> CopyItems(int a, int b)
        {
            var map = new Dictionary<object, object>();
            var list = new List<Item>(Math.Max(0, b - a));
            for (int i = a; i < b; i++)
            {
                Item x = Items[i].Clone();
                if (x.Chain.Length > 0) x.Chain = Array.ConvertAll(x.Chain, c => CopyCell(c, map));
                list.Add(x);
            }
            return list;
        }

        /// <summary>Copies get their own rows and cells but stay in the same table.</summary>
        static XCell CopyCell(XCell c, Dictionary<object, object> map)
        {
            object cell, row;
            if (!map.TryGetValue(c, out cell))
            {
                if (!map.TryGetValue(c.Row, out row)) map[c.Row] = row = new XRow { Table = c.Row.Table, Pr = c.Row.Pr };
                map[c] = cell = new XCell { Row = (XRow)row, Pr = c.Pr };
            }
            return (XCell)cell;
        }

        internal DocumentRange InsertItems(int p, List<Item> items)
        {
            if (items.Count == 0) return CreateRange(p, 0);
            Item target = Items[NextMark(p)];
            if (p > 0 && !Items[p - 1].IsMark && items.Exists(x => x.IsMark && x.Chain.Length > 0))
            {
                // A table cannot start mid-paragraph: split the paragraph first.
                Items.Insert(p, Item.SplitMark(target));
                int at = p++;
                MoveAnchors(q => q >= at ? q + 1 : q);
            }
            foreach (Item x in items)
                if (x.IsMark) x.Chain = Rebase(x.Chain, target.Chain);
            Items.InsertRange(p, items);
            int n = items.Count;
            MoveAnchors(q => q >= p ? q + n : q);
            return CreateRange(p, n);
        }

        /// <summary>Places an inserted paragraph's table path inside the target's: a table already on
        /// the target path is joined, any other table is nested in the target cell.</summary>
        static XCell[] Rebase(XCell[] chain, XCell[] target)
        {
            if (chain.Length == 0) return target;
            int keep = Array.FindIndex(target, c => c.Row.Table == chain[0].Row.Table);
            if (keep < 0) keep = target.Length;
            var result = new XCell[keep + chain.Length];
            Array.Copy(target, result, keep);
            Array.Copy(chain, 0, result, keep, chain.Length);
            return result;
        }

        void DeleteItems(int a, int b)
        {
            var del = new bool[b - a];
            bool leftover = a > 0 && !Items[a - 1].IsMark; // text of the paragraph left before the range
            for (int i = a; i < b; i++)
            {
                Item x = Items[i];
                if (!x.IsMark) { del[i - a] = true; continue; }
                XCell[] next = Items[NextMark(i + 1)].Chain;
                if (Item.SameChain(x.Chain, next) || (!leftover && RowsCovered(x.Chain, next, a, b))) del[i - a] = true;
                else leftover = false;
            }
            var prefix = new int[b - a + 1];
            for (int k = 0; k < del.Length; k++) prefix[k + 1] = prefix[k] + (del[k] ? 1 : 0);
            var items = new List<Item>(Items.Count - prefix[b - a]);
            for (int i = 0; i < Items.Count; i++)
                if (i < a || i >= b || !del[i - a]) items.Add(Items[i]);
            Items = items;
            MoveAnchors(q => q <= a ? q : q - (q >= b ? prefix[b - a] : prefix[q - a]));
        }

        /// <summary>True when every table row that ends between this mark and the next lies within [a, b).</summary>
        bool RowsCovered(XCell[] chain, XCell[] next, int a, int b)
        {
            foreach (XCell c in chain)
            {
                if (Array.IndexOf(next, c) >= 0) continue;
                int first = -1, last = -1, start = 0;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (!Items[i].IsMark) continue;
                    if (Array.Exists(Items[i].Chain, z => z.Row == c.Row)) { if (first < 0) first = start; last = i; }
                    start = i + 1;
                }
                if (first < a || last >= b) return false;
            }
            return true;
        }

        internal int Find(string text, int a, int b, SearchOptions options, bool forward)
        {
            if (string.IsNullOrEmpty(text) || b - a < text.Length) return -1;
            var sb = new StringBuilder(b - a);
            for (int i = a; i < b; i++) sb.Append(Items[i].IsMark ? '\n' : Items[i].Ch);
            string s = sb.ToString();
            var cmp = (options & SearchOptions.CaseSensitive) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int k = forward ? s.IndexOf(text, cmp) : s.LastIndexOf(text, cmp);
            while (k >= 0 && (options & SearchOptions.WholeWord) != 0
                && ((k > 0 && char.IsLetterOrDigit(s[k - 1])) || (k + text.Length < s.Length && char.IsLetterOrDigit(s[k + text.Length]))))
                k = forward ? (k + 1 < s.Length ? s.IndexOf(text, k + 1, cmp) : -1) : (k > 0 ? s.LastIndexOf(text, k - 1, cmp) : -1);
            return k < 0 ? -1 : a + k;
        }

        sealed class SearchResult : ISearchResult
        {
            readonly SubDocument _doc;
            readonly string _text;
            readonly SearchOptions _options;
            readonly bool _forward;
            readonly DocumentRange _scope;
            DocumentRange _current;

            public SearchResult(SubDocument doc, string text, SearchOptions options, SearchDirection direction, DocumentRange scope)
            {
                _doc = doc; _text = text; _options = options; _forward = direction == SearchDirection.Forward; _scope = scope;
            }

            public DocumentRange CurrentResult { get { return _current; } }

            public bool FindNext()
            {
                int a = _scope.Start.Pos, b = Math.Min(_scope.End.Pos, _doc.Items.Count);
                if (_current != null)
                {
                    if (_forward) a = _current.End.Pos; else b = _current.Start.Pos;
                }
                int k = _doc.Find(_text, a, b, _options, _forward);
                _current = k < 0 ? null : _doc.CreateRange(k, _text.Length);
                return _current != null;
            }
        }
    }

    /// <summary>The main document: the body, its sections with their headers and footers, load and save.</summary>
    public class Document : SubDocument
    {
        internal byte[] Package;             // the loaded DOCX, the base the next save starts from
        internal object FinalSectionProperties; // the body's own sectPr (an OpenXmlElement)
        internal List<Section> SectionList = new List<Section> { new Section() };

        public SectionCollection Sections { get { return new SectionCollection(SectionList); } }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            File.WriteAllBytes(fileName, format == DocumentFormat.OpenXml ? DocxFile.Save(this) : OdtFile.Save(this));
        }

        /// <summary>The document as a DOCX file.</summary>
        public byte[] OpenXmlBytes { get { return DocxFile.Save(this); } }

        internal void LoadFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            if (bytes.Length < 4 || bytes[0] != 'P' || bytes[1] != 'K')
                throw new NotSupportedException("Only Word 2007+ documents (.docx) can be loaded; '" + fileName + "' is in another format (save it as .docx).");
            DocxFile.Load(this, bytes);
        }

        internal void LoadText(string text)
        {
            Package = null;
            FinalSectionProperties = null;
            SectionList = new List<Section> { new Section() };
            Reset(new List<Item> { Item.NewMark(null, Item.NoChain) });
            InsertText(Range.Start, text ?? "");
        }
    }
}
