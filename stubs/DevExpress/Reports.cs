// Stand-in for the DevExpress suite (see Editors.cs): the XtraReports members the reports call. A
// report keeps its layout as the .repx XML it loads and saves (its name, font, margins and bands; what
// else the file holds is written back as it came). A report engine is a renderer, so the designer and
// the print preview are plain: they show the bands and the rows and columns of the report's data.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A band of a report; its .repx element is kept so that its controls survive a save.</summary>
    public class Band : Component
    {
        internal XElement Layout;

        public string Name { get; set; }
        public Font Font { get; set; }
    }

    public class ReportHeaderBand : Band { }

    public class DetailBand : Band { }

    public class BandCollection : Collection<Band> { }

    public class XtraReport : Component
    {
        readonly BandCollection _bands = new BandCollection();
        XElement _layout;

        public string Name { get; set; }
        public Font Font { get; set; }
        public Margins Margins { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public BandCollection Bands { get { return _bands; } }

        public void LoadLayout(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                LoadLayout(stream);
        }

        /// <summary>Reads a .repx layout; NUL bytes after the XML (a whole MemoryStream buffer) are ignored.</summary>
        public void LoadLayout(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            string xml = Encoding.UTF8.GetString(copy.ToArray()).TrimEnd('\0');
            _layout = XElement.Parse(xml.Substring(xml.IndexOf('<')));
            Name = (string)_layout.Attribute("Name");
            string font = (string)_layout.Attribute("Font"), margins = (string)_layout.Attribute("Margins");
            Font = font == null ? null : (Font)new FontConverter().ConvertFromInvariantString(font);
            if (margins != null)
            {
                int[] m = margins.Split(',').Select(s => int.Parse(s.Trim())).ToArray();
                Margins = new Margins(m[0], m[1], m[2], m[3]);
            }
            _bands.Clear();
            XElement bands = _layout.Element("Bands");
            if (bands == null) return;
            foreach (XElement item in bands.Elements())
            {
                string type = (string)item.Attribute("ControlType");
                Band band = type == "DetailBand" ? new DetailBand() : type == "ReportHeaderBand" ? new ReportHeaderBand() : new Band();
                band.Name = (string)item.Attribute("Name");
                band.Layout = item;
                _bands.Add(band);
            }
        }

        public void SaveLayout(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                SaveLayout(stream);
        }

        public void SaveLayout(Stream stream)
        {
            XElement root = _layout == null ? new XElement("XtraReportsLayoutSerializer",
                new XAttribute("SerializerVersion", "12.2.0.0"), new XAttribute("ControlType", "DevExpress.XtraReports.UI.XtraReport, DevExpress.XtraReports.v12.2"),
                new XAttribute("Version", "12.2")) : new XElement(_layout);
            root.SetAttributeValue("Name", Name);
            root.SetAttributeValue("Font", Font == null ? null : new FontConverter().ConvertToInvariantString(Font));
            root.SetAttributeValue("Margins", Margins == null ? null : Margins.Left + ", " + Margins.Right + ", " + Margins.Top + ", " + Margins.Bottom);
            XElement bands = new XElement("Bands");
            for (int i = 0; i < _bands.Count; i++)
            {
                Band band = _bands[i];
                XElement item = band.Layout == null ? new XElement("Item") : new XElement(band.Layout);
                item.Name = "Item" + (i + 1);
                item.SetAttributeValue("ControlType", band.GetType() == typeof(Band) ? (string)item.Attribute("ControlType") : band.GetType().Name);
                item.SetAttributeValue("Name", band.Name);
                if (band.Font != null) item.SetAttributeValue("Font", new FontConverter().ConvertToInvariantString(band.Font));
                bands.Add(item);
            }
            root.Elements("Bands").Remove();
            root.Add(bands);
            byte[] bytes = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), root).Declaration + "\r\n" + root);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The preview: the rows and columns of the report's data in a modal window.</summary>
        public void ShowPreviewDialog()
        {
            using (Form form = new Form())
            {
                form.Text = "Preview - " + Name;
                form.Size = new Size(900, 600);
                form.StartPosition = FormStartPosition.CenterParent;
                Button close = new Button();
                close.Text = "Close";
                close.Dock = DockStyle.Bottom;
                close.DialogResult = DialogResult.Cancel;
                form.CancelButton = close;
                form.Controls.Add(CreateDataGrid());
                form.Controls.Add(close);
                form.ShowDialog();
            }
        }

        /// <summary>A read-only grid over the data member's table (the first one when none is named).</summary>
        internal DataGridView CreateDataGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Name = "reportDataGrid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            DataSet set = DataSource as DataSet;
            if (set != null)
                grid.DataSource = string.IsNullOrEmpty(DataMember) ? (set.Tables.Count == 0 ? null : set.Tables[0]) : set.Tables[DataMember];
            else
                grid.DataSource = DataSource;
            return grid;
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The designer surface: the report's bands and, beside them, its data.</summary>
    public class XRDesignPanel : Panel
    {
        XtraReport _report;

        public XtraReport Report { get { return _report; } }

        public void OpenReport(XtraReport report)
        {
            _report = report;
            Controls.Clear();
            ListBox bands = new ListBox();
            bands.Name = "bandList";
            bands.Dock = DockStyle.Left;
            bands.Width = 160;
            foreach (Band band in report.Bands)
                bands.Items.Add(band.Name);
            Controls.Add(report.CreateDataGrid());
            Controls.Add(bands);
        }
    }
}
