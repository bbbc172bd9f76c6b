// Stand-in for the DevExpress suite (no package registry serves it): the document model behind the RichEdit
// document server, and its DOCX (DocumentFormat.OpenXml) and ODT files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DevExpress.XtraRichEdit.API.Native;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DevExpress.XtraRichEdit.Model
{
    /// <summary>
    /// Turns a DOCX package into a flat list of positions (one per character, image or paragraph
    /// mark, each mark carrying the chain of table cells that holds it) and writes that list back
    /// out. Load reads the body and the default headers and footers into such lists and keeps the
    /// original package bytes. Save reopens those bytes and replaces the body and each referenced
    /// header or footer part with XML rebuilt through Block.Tree, which regroups runs of marks that
    /// share cells into nested tables. It then deletes image parts that no relationship id still
    /// names. OdtFile writes the same list as bare OpenDocument text inside a stored zip.
    /// </summary>
    internal sealed class XTable { public OpenXmlElement Pr, Grid; }
    internal sealed class XRow { public XTable Table; public OpenXmlElement Pr; }
    internal sealed class XCell { public XRow Row; public OpenXmlElement Pr; }

    internal sealed class ImageData
    {
        public byte[] Bytes;
        public string ContentType, PartUri, RelId; // where the image came from, to reuse its part
        public Size Twips;                         // natural size
        public float ScaleX = 1, ScaleY = 1;
        public OpenXmlElement Drawing;             // the w:drawing it was read from

        public ImageData Clone() { return (ImageData)MemberwiseClone(); }
    }

    /// <summary>One position: a character, a paragraph mark (with the paragraph's properties and its
    /// table path, outermost cell first) or an image. Opaque inline XML (fields, etc.) rides on the
    /// next position. The XML parts are shared and never changed; they are cloned when written.</summary>
    internal sealed class Item
    {
        public static readonly XCell[] NoChain = new XCell[0];
        public char Ch;
        public bool IsMark;
        public OpenXmlElement Rpr, Ppr;
        public List<OpenXmlElement> Before;
        public XCell[] Chain = NoChain;
        public ImageData Img;

        public static Item NewMark(OpenXmlElement ppr, XCell[] chain) { return new Item { Ch = '\n', IsMark = true, Ppr = ppr, Chain = chain }; }

        /// <summary>A mark for a paragraph split off before this one: same properties, no section break.</summary>
        public static Item SplitMark(Item mark)
        {
            OpenXmlElement ppr = mark.Ppr;
            if (ppr != null && ppr.GetFirstChild<W.SectionProperties>() != null)
            {
                ppr = ppr.CloneNode(true);
                ppr.RemoveAllChildren<W.SectionProperties>();
            }
            return NewMark(ppr, mark.Chain);
        }

        public Item Clone()
        {
            var c = (Item)MemberwiseClone();
            if (Img != null) c.Img = Img.Clone();
            return c;
        }

        public static bool SameChain(XCell[] x, XCell[] y)
        {
            if (x.Length != y.Length) return false;
            for (int i = 0; i < x.Length; i++) if (x[i] != y[i]) return false;
            return true;
        }
    }

    /// <summary>A paragraph (Start..Mark) or a table made of rows of cells holding blocks.</summary>
    internal sealed class Block
    {
        public int Start, Mark;
        public XTable Table;
        public List<List<KeyValuePair<XCell, List<Block>>>> Rows;

        public static List<Block> Tree(List<Item> items)
        {
            var paras = new List<int[]>();
            for (int i = 0, s = 0; i < items.Count; i++)
                if (items[i].IsMark) { paras.Add(new[] { s, i }); s = i + 1; }
            return Build(items, paras, 0, paras.Count, 0);
        }

        static List<Block> Build(List<Item> items, List<int[]> paras, int lo, int hi, int d)
        {
            Func<int, XCell[]> chain = k => items[paras[k][1]].Chain;
            var list = new List<Block>();
            for (int i = lo; i < hi;)
            {
                if (chain(i).Length <= d) { list.Add(new Block { Start = paras[i][0], Mark = paras[i][1] }); i++; continue; }
                var b = new Block { Table = chain(i)[d].Row.Table, Rows = new List<List<KeyValuePair<XCell, List<Block>>>>() };
                int j = i;
                while (j < hi && chain(j).Length > d && chain(j)[d].Row.Table == b.Table) j++;
                XRow row = null;
                for (int k = i; k < j;)
                {
                    XCell c = chain(k)[d];
                    int m = k;
                    while (m < j && chain(m)[d] == c) m++;
                    if (c.Row != row) { b.Rows.Add(new List<KeyValuePair<XCell, List<Block>>>()); row = c.Row; }
                    b.Rows[b.Rows.Count - 1].Add(new KeyValuePair<XCell, List<Block>>(c, Build(items, paras, k, m, d + 1)));
                    k = m;
                }
                list.Add(b);
                i = j;
            }
            return list;
        }
    }

    internal static class DocxFile
    {
        const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        /// <summary>
        /// Bookmark and comment ranges, permission ranges and tracked deletions listed here are
        /// discarded while reading, so bookmarks and comments do not survive a load and save here,
        /// unlike DevExpress RichEdit, whose document model keeps both.
        /// </summary>
        static readonly HashSet<string> Dropped = new HashSet<string> { "bookmarkStart", "bookmarkEnd", "proofErr", "del", "moveFrom",
            "commentRangeStart", "commentRangeEnd", "permStart", "permEnd", "lastRenderedPageBreak" };

        static OpenXmlElement Clone(OpenXmlElement e) { return e == null ? null : e.CloneNode(true); }

        static W.Run NewRun(OpenXmlElement rpr, params OpenXmlElement[] content)
        {
            var run = new W.Run();
            if (rpr != null) run.Append(Clone(rpr));
            run.Append(content);
            return run;
        }

        // ---------- reading ----------

        public static void Load(Document doc, byte[] bytes)
        {
            using (var wd = WordprocessingDocument.Open(new MemoryStream(bytes, false), false))
            {
                MainDocumentPart main = wd.MainDocumentPart;
                W.Body body = main.Document.Body ?? new W.Body();
                doc.Package = bytes;
                doc.Reset(ReadStory(body, main));
                var final = body.GetFirstChild<W.SectionProperties>();
                doc.FinalSectionProperties = Clone(final);
                var stories = new Dictionary<string, SubDocument>();
                var sections = new List<Section>();
                foreach (Item x in doc.Items)
                {
                    var sp = x.IsMark && x.Ppr != null ? x.Ppr.GetFirstChild<W.SectionProperties>() : null;
                    if (sp != null) sections.Add(ReadSection(sp, main, stories));
                }
                sections.Add(final != null ? ReadSection(final, main, stories) : new Section());
                doc.SectionList = sections;
            }
        }

        static Section ReadSection(W.SectionProperties sp, MainDocumentPart main, Dictionary<string, SubDocument> stories)
        {
            Func<IEnumerable<string>, SubDocument> story = ids =>
            {
                string id = ids.FirstOrDefault();
                if (id == null) return null;
                SubDocument sd;
                if (!stories.TryGetValue(id, out sd))
                {
                    OpenXmlPart part = main.GetPartById(id);
                    sd = new SubDocument { PartId = id };
                    sd.Reset(ReadStory(part.RootElement, part));
                    stories[id] = sd;
                }
                return sd;
            };
            return new Section
            {
                Header = story(sp.Elements<W.HeaderReference>().Where(h => h.Type == null || h.Type.Value == W.HeaderFooterValues.Default).Select(h => h.Id.Value)),
                Footer = story(sp.Elements<W.FooterReference>().Where(h => h.Type == null || h.Type.Value == W.HeaderFooterValues.Default).Select(h => h.Id.Value)),
            };
        }

        static List<Item> ReadStory(OpenXmlElement root, OpenXmlPart part)
        {
            var items = new List<Item>();
            ReadBlocks(root, Item.NoChain, items, part);
            if (items.Count == 0 || items[items.Count - 1].Chain.Length > 0) items.Add(Item.NewMark(null, Item.NoChain));
            return items;
        }

        /// <summary>The child elements, with content controls (sdt) replaced by their content.</summary>
        static IEnumerable<OpenXmlElement> Kids(OpenXmlElement parent)
        {
            foreach (OpenXmlElement e in parent.ChildElements)
            {
                if (e.LocalName == "sdt")
                {
                    var content = e.ChildElements.FirstOrDefault(c => c.LocalName == "sdtContent");
                    if (content != null) foreach (var k in Kids(content)) yield return k;
                }
                else yield return e;
            }
        }

        static void ReadBlocks(OpenXmlElement parent, XCell[] chain, List<Item> items, OpenXmlPart part)
        {
            foreach (OpenXmlElement e in Kids(parent))
            {
                if (e is W.Paragraph) ReadParagraph((W.Paragraph)e, chain, items, part);
                else if (e is W.Table) ReadTable((W.Table)e, chain, items, part);
            }
        }

        static void ReadTable(W.Table t, XCell[] chain, List<Item> items, OpenXmlPart part)
        {
            var table = new XTable { Pr = Clone(t.GetFirstChild<W.TableProperties>()), Grid = Clone(t.GetFirstChild<W.TableGrid>()) };
            foreach (var tr in Kids(t).OfType<W.TableRow>())
            {
                var row = new XRow { Table = table, Pr = Clone(tr.GetFirstChild<W.TableRowProperties>()) };
                foreach (var tc in Kids(tr).OfType<W.TableCell>())
                {
                    var cell = new XCell { Row = row, Pr = Clone(tc.GetFirstChild<W.TableCellProperties>()) };
                    var sub = new XCell[chain.Length + 1];
                    chain.CopyTo(sub, 0);
                    sub[chain.Length] = cell;
                    int before = items.Count;
                    ReadBlocks(tc, sub, items, part);
                    if (items.Count == before) items.Add(Item.NewMark(null, sub));
                }
            }
        }

        static void ReadParagraph(W.Paragraph p, XCell[] chain, List<Item> items, OpenXmlPart part)
        {
            var pending = new List<OpenXmlElement>();
            ReadInline(p, items, pending, part);
            Item mark = Item.NewMark(Clone(p.ParagraphProperties), chain);
            Add(items, pending, mark);
        }

        static void Add(List<Item> items, List<OpenXmlElement> pending, Item x)
        {
            if (pending.Count > 0) { x.Before = new List<OpenXmlElement>(pending); pending.Clear(); }
            items.Add(x);
        }

        static void ReadInline(OpenXmlElement parent, List<Item> items, List<OpenXmlElement> pending, OpenXmlPart part)
        {
            foreach (OpenXmlElement e in Kids(parent))
            {
                if (e is W.ParagraphProperties || Dropped.Contains(e.LocalName)) continue;
                var run = e as W.Run;
                if (run == null)
                {
                    if (e is W.Hyperlink || e.LocalName == "ins" || e.LocalName == "smartTag" || e.LocalName == "customXml") ReadInline(e, items, pending, part);
                    else pending.Add(Clone(e)); // fields (fldSimple), math, ...: kept as they are
                    continue;
                }
                OpenXmlElement rpr = Clone(run.RunProperties);
                foreach (OpenXmlElement k in run.ChildElements)
                {
                    if (k is W.RunProperties || Dropped.Contains(k.LocalName)) continue;
                    if (k is W.Text) foreach (char c in ((W.Text)k).Text) Add(items, pending, new Item { Ch = c, Rpr = rpr });
                    else if (k is W.TabChar) Add(items, pending, new Item { Ch = '\t', Rpr = rpr });
                    else if (k is W.CarriageReturn) Add(items, pending, new Item { Ch = '\v', Rpr = rpr });
                    else if (k is W.Break && (((W.Break)k).Type == null || ((W.Break)k).Type.Value != W.BreakValues.Column))
                        Add(items, pending, new Item { Ch = ((W.Break)k).Type != null && ((W.Break)k).Type.Value == W.BreakValues.Page ? '\f' : '\v', Rpr = rpr });
                    else
                    {
                        ImageData img = k is W.Drawing ? ReadImage(k, part) : null;
                        if (img != null) Add(items, pending, new Item { Ch = '\uFFFC', Rpr = rpr, Img = img });
                        else pending.Add(NewRun(rpr, Clone(k)));
                    }
                }
            }
        }

        static ImageData ReadImage(OpenXmlElement drawing, OpenXmlPart part)
        {
            var blip = drawing.Descendants<A.Blip>().FirstOrDefault();
            var extent = drawing.Descendants<DW.Extent>().FirstOrDefault();
            if (blip == null || blip.Embed == null || extent == null) return null;
            var ip = part.Parts.Where(pp => pp.RelationshipId == blip.Embed.Value).Select(pp => pp.OpenXmlPart).OfType<ImagePart>().FirstOrDefault();
            if (ip == null) return null;
            var ms = new MemoryStream();
            using (Stream s = ip.GetStream()) s.CopyTo(ms);
            var img = new ImageData { Bytes = ms.ToArray(), ContentType = ip.ContentType, PartUri = part.Uri.ToString(), RelId = blip.Embed.Value, Drawing = Clone(drawing) };
            var shown = new Size((int)(extent.Cx.Value / 635), (int)(extent.Cy.Value / 635));
            img.Twips = NaturalTwips(img.Bytes) ?? shown;
            img.ScaleX = img.Twips.Width > 0 ? (float)shown.Width / img.Twips.Width : 1;
            img.ScaleY = img.Twips.Height > 0 ? (float)shown.Height / img.Twips.Height : 1;
            return img;
        }

        static Size? NaturalTwips(byte[] bytes)
        {
            try
            {
                using (var image = Image.FromStream(new MemoryStream(bytes)))
                {
                    float dx = image.HorizontalResolution > 1 ? image.HorizontalResolution : 96, dy = image.VerticalResolution > 1 ? image.VerticalResolution : 96;
                    return new Size((int)Math.Round(image.Width * 1440 / dx), (int)Math.Round(image.Height * 1440 / dy));
                }
            }
            catch (Exception) { return null; } // a format GDI+ cannot read (e.g. EMF): the shown size is used
        }

        // ---------- writing ----------

        public static byte[] Save(Document doc)
        {
            var ms = new MemoryStream();
            if (doc.Package != null) ms.Write(doc.Package, 0, doc.Package.Length);
            else
                using (var wd = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document))
                    wd.AddMainDocumentPart().Document = new W.Document(new W.Body());
            ms.Position = 0;
            using (var wd = WordprocessingDocument.Open(ms, true))
            {
                MainDocumentPart main = wd.MainDocumentPart;
                var writer = new Writer();
                W.Body body = main.Document.Body ?? (main.Document.Body = new W.Body());
                body.RemoveAllChildren();
                writer.Story(body, doc.Items, main);
                if (doc.FinalSectionProperties != null) body.Append(Clone((OpenXmlElement)doc.FinalSectionProperties));
                main.Document.Save();
                Cleanup(main, main.Document);
                var done = new HashSet<string>();
                foreach (Section s in doc.SectionList)
                    foreach (SubDocument sd in new[] { s.Header, s.Footer })
                    {
                        if (sd == null || !done.Add(sd.PartId)) continue;
                        OpenXmlPart part = main.GetPartById(sd.PartId);
                        OpenXmlPartRootElement root = part.RootElement;
                        root.RemoveAllChildren();
                        writer.Story(root, sd.Items, part);
                        root.Save();
                        Cleanup(part, root);
                    }
            }
            return ms.ToArray();
        }

        /// <summary>Drops image parts nothing refers to any more (deleted images).</summary>
        static void Cleanup(OpenXmlPart part, OpenXmlElement root)
        {
            var used = new HashSet<string>();
            foreach (OpenXmlElement e in root.Descendants())
                foreach (OpenXmlAttribute at in e.GetAttributes())
                    if (at.NamespaceUri == RelNs || at.LocalName == "relid") used.Add(at.Value);
            foreach (var pp in part.Parts.Where(pp => pp.OpenXmlPart is ImagePart && !used.Contains(pp.RelationshipId)).ToList())
                part.DeletePart(pp.RelationshipId);
        }

        sealed class Writer
        {
            uint _drawingId;
            List<Item> _items;
            OpenXmlPart _part;
            Dictionary<byte[], string> _newImages;

            public void Story(OpenXmlElement root, List<Item> items, OpenXmlPart part)
            {
                _items = items;
                _part = part;
                _newImages = new Dictionary<byte[], string>();
                Blocks(root, Block.Tree(items));
            }

            void Blocks(OpenXmlElement parent, List<Block> blocks)
            {
                foreach (Block b in blocks)
                {
                    if (b.Table == null) { parent.Append(Paragraph(b)); continue; }
                    var tbl = new W.Table(Clone(b.Table.Pr) ?? new W.TableProperties());
                    tbl.Append(Clone(b.Table.Grid) ?? new W.TableGrid(Enumerable.Range(0, b.Rows.Max(r => r.Count)).Select(i => new W.GridColumn { Width = "2000" })));
                    foreach (var row in b.Rows)
                    {
                        var tr = new W.TableRow();
                        if (row[0].Key.Row.Pr != null) tr.Append(Clone(row[0].Key.Row.Pr));
                        foreach (var cell in row)
                        {
                            var tc = new W.TableCell();
                            if (cell.Key.Pr != null) tc.Append(Clone(cell.Key.Pr));
                            Blocks(tc, cell.Value);
                            if (!(tc.LastChild is W.Paragraph)) tc.Append(new W.Paragraph());
                            tr.Append(tc);
                        }
                        tbl.Append(tr);
                    }
                    parent.Append(tbl);
                }
            }

            W.Paragraph Paragraph(Block b)
            {
                var p = new W.Paragraph();
                if (_items[b.Mark].Ppr != null) p.Append(Clone(_items[b.Mark].Ppr));
                W.Run run = null;
                OpenXmlElement runRpr = null;
                var text = new StringBuilder();
                Action flush = () => { if (text.Length > 0) { run.Append(new W.Text(text.ToString()) { Space = SpaceProcessingModeValues.Preserve }); text.Clear(); } };
                for (int i = b.Start; i <= b.Mark; i++)
                {
                    Item x = _items[i];
                    if (x.Before != null || x.IsMark || x.Img != null || (run != null && x.Rpr != runRpr))
                    {
                        if (run != null) flush();
                        run = null;
                    }
                    if (x.Before != null) foreach (OpenXmlElement o in x.Before) p.Append(Clone(o));
                    if (x.IsMark) break;
                    if (x.Img != null) { p.Append(NewRun(x.Rpr, Drawing(x.Img))); continue; }
                    if (run == null) { run = p.AppendChild(NewRun(x.Rpr)); runRpr = x.Rpr; }
                    if (x.Ch == '\t' || x.Ch == '\v' || x.Ch == '\f')
                    {
                        flush();
                        run.Append(x.Ch == '\t' ? (OpenXmlElement)new W.TabChar() : x.Ch == '\f' ? new W.Break { Type = W.BreakValues.Page } : new W.Break());
                    }
                    else text.Append(x.Ch);
                }
                return p;
            }

            OpenXmlElement Drawing(ImageData img)
            {
                long cx = (long)Math.Round(img.Twips.Width * img.ScaleX * 635.0), cy = (long)Math.Round(img.Twips.Height * img.ScaleY * 635.0);
                OpenXmlElement d = Clone(img.Drawing);
                foreach (var e in d.Descendants<DW.Extent>()) { e.Cx = cx; e.Cy = cy; }
                foreach (var e in d.Descendants<A.Extents>()) { e.Cx = cx; e.Cy = cy; }
                foreach (var e in d.Descendants<A.Blip>()) e.Embed = ImageId(img);
                foreach (var e in d.Descendants<DW.DocProperties>()) e.Id = ++_drawingId;
                return d;
            }

            /// <summary>The image's own part when it is still in this part, otherwise a new part.</summary>
            string ImageId(ImageData img)
            {
                string id;
                if (img.PartUri == _part.Uri.ToString() && _part.Parts.Any(pp => pp.RelationshipId == img.RelId)) return img.RelId;
                if (_newImages.TryGetValue(img.Bytes, out id)) return id;
                int n = 1;
                while (_part.Parts.Any(pp => pp.RelationshipId == "rIdImg" + n)) n++;
                var ip = _part.AddNewPart<ImagePart>(img.ContentType, "rIdImg" + n);
                ip.FeedData(new MemoryStream(img.Bytes));
                return _newImages[img.Bytes] = "rIdImg" + n;
            }
        }
    }

    /// <summary>A minimal OpenDocument text: paragraphs, tabs, line breaks, tables and images, no
    /// character or paragraph formatting, no headers or footers.</summary>
    internal static class OdtFile
    {
        const string Office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0", Text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0",
            Table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0", Draw = "urn:oasis:names:tc:opendocument:xmlns:drawing:1.0",
            Svg = "urn:oasis:names:tc:opendocument:xmlns:svg-compatible:1.0", XLink = "http://www.w3.org/1999/xlink",
            Manifest = "urn:oasis:names:tc:opendocument:xmlns:manifest:1.0";

        public static byte[] Save(Document doc)
        {
            var pictures = new List<ImageData>();
            var content = new MemoryStream();
            using (var x = XmlWriter.Create(content, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                x.WriteStartElement("office", "document-content", Office);
                foreach (var ns in new[] { new[] { "text", Text }, new[] { "table", Table }, new[] { "draw", Draw }, new[] { "svg", Svg }, new[] { "xlink", XLink } })
                    x.WriteAttributeString("xmlns", ns[0], null, ns[1]);
                x.WriteAttributeString("office", "version", Office, "1.2");
                x.WriteStartElement("office", "body", Office);
                x.WriteStartElement("office", "text", Office);
                Blocks(x, doc.Items, Block.Tree(doc.Items), pictures);
                x.WriteEndDocument();
            }
            var manifest = new MemoryStream();
            using (var x = XmlWriter.Create(manifest, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                x.WriteStartElement("manifest", "manifest", Manifest);
                x.WriteAttributeString("manifest", "version", Manifest, "1.2");
                FileEntry(x, "/", "application/vnd.oasis.opendocument.text");
                FileEntry(x, "content.xml", "text/xml");
                for (int i = 0; i < pictures.Count; i++) FileEntry(x, PictureName(pictures[i], i), pictures[i].ContentType);
                x.WriteEndDocument();
            }
            var entries = new List<KeyValuePair<string, byte[]>>
            {
                new KeyValuePair<string, byte[]>("mimetype", Encoding.ASCII.GetBytes("application/vnd.oasis.opendocument.text")),
                new KeyValuePair<string, byte[]>("content.xml", content.ToArray()),
                new KeyValuePair<string, byte[]>("META-INF/manifest.xml", manifest.ToArray()),
            };
            for (int i = 0; i < pictures.Count; i++) entries.Add(new KeyValuePair<string, byte[]>(PictureName(pictures[i], i), pictures[i].Bytes));
            return StoredZip(entries);
        }

        static string PictureName(ImageData img, int i)
        {
            return "Pictures/image" + (i + 1) + "." + img.ContentType.Substring(img.ContentType.IndexOf('/') + 1);
        }

        /// <summary>A zip with every entry stored (ODF wants "mimetype" first and uncompressed).</summary>
        static byte[] StoredZip(List<KeyValuePair<string, byte[]>> entries)
        {
            var ms = new MemoryStream();
            var central = new MemoryStream();
            var w = new BinaryWriter(ms);
            var c = new BinaryWriter(central);
            foreach (var e in entries)
            {
                byte[] name = Encoding.UTF8.GetBytes(e.Key);
                uint crc = 0xFFFFFFFF;
                foreach (byte b in e.Value)
                {
                    crc ^= b;
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
                crc = ~crc;
                int offset = (int)ms.Position;
                w.Write(0x04034b50); w.Write((short)20); w.Write((short)0); w.Write((short)0); w.Write((short)0); w.Write((short)0x21);
                w.Write(crc); w.Write(e.Value.Length); w.Write(e.Value.Length); w.Write((short)name.Length); w.Write((short)0);
                w.Write(name); w.Write(e.Value);
                c.Write(0x02014b50); c.Write((short)20); c.Write((short)20); c.Write((short)0); c.Write((short)0); c.Write((short)0); c.Write((short)0x21);
                c.Write(crc); c.Write(e.Value.Length); c.Write(e.Value.Length); c.Write((short)name.Length);
                c.Write((short)0); c.Write((short)0); c.Write((short)0); c.Write((short)0); c.Write(0); c.Write(offset); c.Write(name);
            }
            int directory = (int)ms.Position;
            w.Write(central.ToArray());
            w.Write(0x06054b50); w.Write((short)0); w.Write((short)0); w.Write((short)entries.Count); w.Write((short)entries.Count);
            w.Write((int)central.Length); w.Write(directory); w.Write((short)0);
            return ms.ToArray();
        }

        static void FileEntry(XmlWriter x, string path, string type)
        {
            x.WriteStartElement("manifest", "file-entry", Manifest);
            x.WriteAttributeString("manifest", "full-path", Manifest, path);
            x.WriteAttributeString("manifest", "media-type", Manifest, type);
            x.WriteEndElement();
        }

        static void Blocks(XmlWriter x, List<Item> items, List<Block> blocks, List<ImageData> pictures)
        {
            foreach (Block b in blocks)
            {
                if (b.Table == null) { Paragraph(x, items, b, pictures); continue; }
                x.WriteStartElement("table", "table", Table);
                x.WriteStartElement("table", "table-column", Table);
                x.WriteAttributeString("table", "number-columns-repeated", Table, b.Rows.Max(r => r.Count).ToString());
                x.WriteEndElement();
                foreach (var row in b.Rows)
                {
                    x.WriteStartElement("table", "table-row", Table);
                    foreach (var cell in row)
                    {
                        x.WriteStartElement("table", "table-cell", Table);
                        x.WriteAttributeString("office", "value-type", Office, "string");
                        Blocks(x, items, cell.Value, pictures);
                        x.WriteEndElement();
                    }
                    x.WriteEndElement();
                }
                x.WriteEndElement();
            }
        }

        static void Paragraph(XmlWriter x, List<Item> items, Block b, List<ImageData> pictures)
        {
            x.WriteStartElement("text", "p", Text);
            for (int i = b.Start; i < b.Mark; i++)
            {
                Item it = items[i];
                if (it.Img != null)
                {
                    x.WriteStartElement("draw", "frame", Draw);
                    x.WriteAttributeString("text", "anchor-type", Text, "as-char");
                    x.WriteAttributeString("svg", "width", Svg, (it.Img.Twips.Width * it.Img.ScaleX / 1440).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + "in");
                    x.WriteAttributeString("svg", "height", Svg, (it.Img.Twips.Height * it.Img.ScaleY / 1440).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + "in");
                    x.WriteStartElement("draw", "image", Draw);
                    x.WriteAttributeString("xlink", "href", XLink, PictureName(it.Img, pictures.Count));
                    x.WriteEndElement();
                    x.WriteEndElement();
                    pictures.Add(it.Img);
                }
                else if (it.Ch == '\t') x.WriteElementString("text", "tab", Text, null);
                else if (it.Ch == '\v' || it.Ch == '\f') x.WriteElementString("text", "line-break", Text, null);
                else if (it.Ch == ' ' && (i == b.Start || items[i - 1].Ch == ' ')) x.WriteElementString("text", "s", Text, null);
                else x.WriteString(it.Ch.ToString());
            }
            x.WriteEndElement();
        }
    }
}
