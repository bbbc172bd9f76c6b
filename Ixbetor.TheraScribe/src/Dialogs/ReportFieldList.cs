using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.Common.MailMerge;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Lists the data sources of a Word template and the columns each gives, for writing its
    /// &lt;:="Column"&gt; tags.
    /// </summary>
    public class ReportFieldList : Form
    {
        private TreeView fieldTree = new TreeView();

        public ReportFieldList()
        {
            Text = "Report Fields";
            ClientSize = new Size(320, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            fieldTree.Name = "fieldTree";
            fieldTree.Dock = DockStyle.Fill;
            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Dock = DockStyle.Bottom;
            Controls.Add(fieldTree);
            Controls.Add(closeButton);
            CancelButton = closeButton;
        }

        /// <summary>
        /// Runs the report's sources, with no value for a parameter not yet given (so no rows), and
        /// lists each source with its columns, the custom fields included.
        /// </summary>
        public void LoadDocumentReport(ClinicalRecordDocumentReport report)
        {
            foreach (ParamTag param in report.Parameters)
            {
                if (param.Value == null)
                    param.Value = DBNull.Value;
            }
            report.LoadSourceTagData(BLL.Common.CurrentDataProvider);
            fieldTree.BeginUpdate();
            fieldTree.Nodes.Clear();
            foreach (SourceTag source in report.SourceTags)
            {
                TreeNode node = fieldTree.Nodes.Add(source.SourceName);
                foreach (DataColumn column in source.DataTable.Columns)
                    node.Nodes.Add(column.ColumnName);
            }
            fieldTree.ExpandAll();
            fieldTree.EndUpdate();
        }
    }
}
