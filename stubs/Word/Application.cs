// Stand-in for the Word host program ("Word.Application"), which does not exist off Windows:
// Interaction.CreateObject finds this class by its ProgId. It offers the members the project calls
// late-bound: Documents.Open(fileName), Document.FormFields (Name, Result) and Document.Close(),
// reading the legacy form fields of a DOCX file.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Word
{
    [ProgId("Word.Application"), ComVisible(true)]
    public class Application
    {
        readonly Documents _documents = new Documents();

        public Documents Documents { get { return _documents; } }
    }

    public class Documents
    {
        public Document Open(object fileName)
        {
            return new Document((string)fileName);
        }
    }

    public class Document
    {
        internal static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        readonly List<FormField> _fields = new List<FormField>();

        internal Document(string fileName)
        {
            XDocument xml;
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            using (Stream stream = zip.GetEntry("word/document.xml").Open())
                xml = XDocument.Load(stream);
            // Fields may nest: each begin pushes, each end pops. Only fields whose begin carries
            // w:ffData are form fields; their result is the text between separate and end.
            var open = new Stack<KeyValuePair<XElement, StringBuilder>>();
            foreach (XElement e in xml.Descendants())
            {
                if (e.Name == W + "fldChar")
                {
                    string type = (string)e.Attribute(W + "fldCharType");
                    if (type == "begin")
                        open.Push(new KeyValuePair<XElement, StringBuilder>(e.Element(W + "ffData"), null));
                    else if (type == "separate" && open.Count != 0)
                        open.Push(new KeyValuePair<XElement, StringBuilder>(open.Pop().Key, new StringBuilder()));
                    else if (type == "end" && open.Count != 0)
                    {
                        var field = open.Pop();
                        if (field.Key != null)
                            _fields.Add(new FormField(field.Key, field.Value == null ? "" : field.Value.ToString()));
                    }
                }
                else if (e.Name == W + "t" || (e.Name == W + "tab" || e.Name == W + "br") && e.Parent.Name == W + "r")
                {
                    string text = e.Name == W + "t" ? e.Value : e.Name == W + "tab" ? "\t" : "\r";
                    foreach (var field in open)
                        if (field.Value != null)
                            field.Value.Append(text);
                }
            }
        }

        public FormFields FormFields { get { return new FormFields(_fields); } }

        public void Close()
        {
            _fields.Clear();
        }
    }

    public class FormFields : IEnumerable
    {
        readonly ArrayList _fields;

        internal FormFields(List<FormField> fields) { _fields = new ArrayList(fields); }

        public IEnumerator GetEnumerator() { return _fields.GetEnumerator(); }
    }

    public class FormField
    {
        /// <summary>Result as Word gives it: the text shown for a text field, "1"/"0" for a
        /// check box, the chosen entry for a drop-down.</summary>
        internal FormField(XElement ffData, string text)
        {
            XNamespace w = Document.W;
            XElement name = ffData.Element(w + "name"), box = ffData.Element(w + "checkBox"), list = ffData.Element(w + "ddList");
            Name = name == null ? "" : (string)name.Attribute(w + "val");
            Result = text;
            if (box != null)
            {
                XElement state = box.Element(w + "checked") ?? box.Element(w + "default");
                string val = state == null ? "0" : (string)state.Attribute(w + "val") ?? "1";
                Result = val == "1" || val == "true" || val == "on" ? "1" : "0";
            }
            else if (list != null)
            {
                List<string> entries = list.Elements(w + "listEntry").Select(x => (string)x.Attribute(w + "val")).ToList();
                XElement chosen = list.Element(w + "result") ?? list.Element(w + "default");
                int index = chosen == null ? 0 : (int)chosen.Attribute(w + "val");
                Result = index < entries.Count ? entries[index] : "";
            }
        }

        public string Name { get; private set; }
        public string Result { get; private set; }
    }
}
