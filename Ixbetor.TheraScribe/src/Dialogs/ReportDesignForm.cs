using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// The report designer window for an administrative (designer layout) report. Save closes it
    /// with Yes, which tells ReportProperties to store the layout; Close discards the changes.
    /// </summary>
    public class ReportDesignForm : Form
    {
        private XRDesignPanel designPanel = new XRDesignPanel();
        private Report _reportRecord;

        public ReportDesignForm()
        {
            Text = "Report Designer";
            ClientSize = new Size(800, 560);
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            designPanel.Name = "designPanel";
            designPanel.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 35;
            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.DialogResult = DialogResult.No;
            Button saveButton = new Button();
            saveButton.Name = "saveButton";
            saveButton.Text = "&Save";
            saveButton.DialogResult = DialogResult.Yes;
            buttons.Controls.AddRange(new Control[] { closeButton, saveButton });
            Controls.Add(designPanel);
            Controls.Add(buttons);
            CancelButton = closeButton;
        }

        /// <summary>The report record whose layout is being designed.</summary>
        public Report ReportRecord
        {
            get { return _reportRecord; }
            set { _reportRecord = value; }
        }

        public void OpenReport(XtraReport report)
        {
            designPanel.OpenReport(report);
        }
    }
}
