using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Ixbetor.Common.MailMerge;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe
{
    /// <summary>
    /// The Reports menu: clinical records of the current episode (Word templates merged with its
    /// data), administrative reports over the practice's data, and the properties of each report.
    /// The report lists are read from the database each time a menu opens.
    /// </summary>
    public partial class MainForm
    {
        partial void AddReportMenus()
        {
            AddMenuItem("&Reports", ReportListMenu("&Clinical Record", Report.GetClinicalRecordReports, RunClinicalRecord), false);
            AddMenuItem("&Reports", ReportListMenu("&Administrative", delegate { return Report.GetByType(ReportType.Administrative); }, RunAdministrativeReport), false);
            ToolStripMenuItem propertiesMenu = ReportListMenu("Report &Properties", AllReports, EditReportProperties);
            propertiesMenu.DropDownOpening += delegate
            {
                propertiesMenu.DropDownItems.Add(new ToolStripSeparator());
                propertiesMenu.DropDownItems.Add("New &Word Report...", null, delegate { NewReport(ReportType.ClinicalRecordDOCX); });
                propertiesMenu.DropDownItems.Add("New &Designer Report...", null, delegate { NewReport(ReportType.SqlDataReport); });
            };
            AddMenuItem("&Reports", propertiesMenu, false);
        }

        /// <summary>A menu that lists the reports of the collection when it opens; choosing one runs the action on it.</summary>
        private ToolStripMenuItem ReportListMenu(string text, Func<IEnumerable<Report>> reports, Action<Report> action)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            // A placeholder, so that the menu shows as one that opens.
            menu.DropDownItems.Add("(none)");
            menu.DropDownOpening += delegate
            {
                menu.DropDownItems.Clear();
                foreach (Report report in reports())
                {
                    Report chosen = report;
                    menu.DropDownItems.Add(report.Name, null, delegate { action(chosen); });
                }
            };
            return menu;
        }

        /// <summary>Both lists; each report stays in its own collection, which saves it.</summary>
        private static IEnumerable<Report> AllReports()
        {
            return Report.GetClinicalRecordReports().Concat(Report.GetByType(ReportType.Administrative));
        }

        /// <summary>
        /// Merges the clinical record for the current episode, after the disclosure prompt, saves
        /// the document and opens it.
        /// </summary>
        private void RunClinicalRecord(Report report)
        {
            if (CurrentEpisode == null)
            {
                MessageBox.Show(this, "Open a client before printing a clinical record.", Application.ProductName);
                return;
            }
            // The open pane saves first, so the record holds what is on screen; a broken rule is shown and stops it.
            if (!CurrentPane.CanChange())
                return;
            if (!Common.ConfirmInfoRelease(true, "Clinical record: " + report.Name))
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                OpenDocument(WriteClinicalRecord(report, CurrentEpisode.EpisodeID));
            }
            catch (Exception ex)
            {
                Common.LogAndDisplayError(ex, "The clinical record could not be made.");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Takes the report's template, merges it with its data source for the episode and saves
        /// it; returns the document's file.
        /// </summary>
        public static string WriteClinicalRecord(Report report, int episodeID)
        {
            ClinicalRecordDocumentReport document = LoadDocumentReport(report);
            foreach (ParamTag param in document.Parameters)
            {
                if (param.Name == "CurrentEpisodeID")
                    param.Value = episodeID;
            }
            document.DataBind(BLL.Common.CurrentDataProvider);
            document.SaveDocument();
            return document.FileName;
        }

        /// <summary>The report's Word template with the report's stored data sources loaded.</summary>
        private static ClinicalRecordDocumentReport LoadDocumentReport(Report report)
        {
            ClinicalRecordDocumentReport document = new ClinicalRecordDocumentReport(report.GetReportFile());
            document.LoadDataSource(report.DataSource);
            return document;
        }

        /// <summary>
        /// Opens a document with the program the system has for it. Without one the user is told
        /// where the document is.
        /// </summary>
        internal static void OpenDocument(string fileName)
        {
            try
            {
                Process.Start(fileName);
            }
            catch (Win32Exception)
            {
                MessageBox.Show("No program is set up to open this document. It is saved as:\r\n" + fileName, Application.ProductName);
            }
        }

        /// <summary>Lets the open pane save, asks for the report's parameters, if it has any, then previews it over its data.</summary>
        private void RunAdministrativeReport(Report report)
        {
            if (!CurrentPane.CanChange())
                return;
            if (report.HasParameters(CurrentEpisode))
            {
                using (ParameterEntry entry = new ParameterEntry())
                {
                    entry.SetParameters(report.Parameters);
                    if (entry.ShowDialog(this) != DialogResult.OK)
                        return;
                }
            }
            XtraReport xtraReport = new XtraReport();
            try
            {
                using (MemoryStream stream = report.AdminReportStream)
                    xtraReport.LoadLayout(stream);
                xtraReport.DataSource = report.GetReportDataSet(Report.EpisodesByProviderFilter(BLL.Common.CurrentProvider));
            }
            catch (Exception ex)
            {
                Common.LogAndDisplayError(ex, "The report could not be opened.");
                return;
            }
            xtraReport.ShowPreviewDialog();
        }

        private void NewReport(ReportType type)
        {
            ReportCollection reports = new ReportCollection();
            Report report = Report.CreateNew();
            report.Name = "New Report";
            report.ReportType = type;
            // A Word report starts from the blank document; a designer report from a new layout.
            if (type == ReportType.ClinicalRecordDOCX)
                report.ReportObject = Report.BlankWordReport();
            reports.Add(report);
            EditReportProperties(report);
        }

        /// <summary>
        /// Opens the report's properties (a new report straight into editing); on closing, its
        /// collection saves the changes, or the delete.
        /// </summary>
        private void EditReportProperties(Report report)
        {
            ReportCollection reports = (ReportCollection)report.Parent;
            using (ReportProperties dialog = new ReportProperties())
            {
                dialog.Report = report;
                if (report.ReportType != ReportType.SqlDataReport)
                {
                    dialog.DocumentReport = LoadDocumentReport(report);
                }
                dialog.AdministrativeWhereClause = Report.EpisodesByProviderFilter(BLL.Common.CurrentProvider);
                dialog.GoIntoEdit = report.IsNew;
                dialog.ShowDialog(this);
            }
            reports.Save();
        }
    }
}
