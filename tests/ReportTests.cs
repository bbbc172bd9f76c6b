/*
 * Runs the report paths against a fresh Trial database that each test instance owns. Tests build
 * and save episodes, then write a clinical record, fill report data sets, import a DOCX template
 * and export a designer layout. xUnit makes one instance per test, so each test starts from the
 * template's rows, and Dispose removes both the database and the temp DOCX. Dialogs opened during
 * a test are answered through Ui.WithDialog, whose timer finds the new window while the triggering
 * call is still blocked in it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Ixbetor.Common.MailMerge;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Panes;
using Xunit;
using MainForm = Ixbetor.TheraScribe.MainForm;

namespace Tests
{
    /// <summary>The reports of the Reports menu on a copy of the Trial template.</summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Copies the empty trial template and connects to it in the constructor; the copy is
        /// deleted when this instance is disposed.
        /// </summary>
        private readonly TrialDatabase _db = new TrialDatabase();
        /// <summary>
        /// A unique temp name keeps the import test from meeting a leftover file; the export test
        /// derives its .repx path from it.
        /// </summary>
        private readonly string _docx = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".docx");

        public void Dispose()
        {
            // File.Delete does not throw when the file is absent, so tests that never write the
            // DOCX still dispose cleanly.
            File.Delete(_docx);
            _db.Dispose();
        }

        [Fact]
        public void ClinicalRecordOfAnEpisodeWithTwoSessionsHoldsTheirDates()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", new DateTime(2026, 3, 2));
            DateTime[] dates = { new DateTime(2026, 3, 4, 10, 0, 0), new DateTime(2026, 3, 11, 15, 30, 0) };
            // Each session lasts one hour from its start; all are added before the single Save so
            // the record is written from stored rows.
            foreach (DateTime date in dates)
            {
                Session session = Session.CreateNew();
                session.StartDateTime = date;
                session.EndDateTime = date.AddHours(1);
                episode.Sessions.Add(session);
            }
            episode.Save();

            // Takes the path of the written document; the assertions below check only its plain
            // text.
            string file = MainForm.WriteClinicalRecord(Report.GetByName("Lightly Formatted"), episode.EpisodeID);
            RichEditDocumentServer saved = new RichEditDocumentServer();
            saved.LoadDocument(file);
            Assert.Contains("Client: Ann Lee", saved.Text);
            Assert.Contains("Treatment start: " + Convert.ToString(episode.TreatmentStartDate), saved.Text);
            // Session start times are expected one per line, in the order added, joined by CR LF
            // in DateTime's default string form.
            Assert.Contains("Sessions:\r\n" + dates[0] + "\r\n" + dates[1], saved.Text);
            // "<:" opens a template tag, as the import test shows; its absence means no tag was
            // left unfilled.
            Assert.DoesNotContain("<:", saved.Text);
        }

        [Fact]
        public void AdministrativeReportAsksForItsDateRangeAndFillsItsDataSet()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", new DateTime(2026, 3, 2));
            episode.Provider = Provider.GetAll(true).First();
            episode.Gender = "Female";
            PlanDiagnosis diagnosis = PlanDiagnosis.CreateNew();
            diagnosis.DiagnosisType = DiagnosisType.Axis1;
            diagnosis.LegalCode = "300.02";
            diagnosis.Description = "Generalized Anxiety Disorder";
            episode.PlanAxis1Diagnoses.Add(diagnosis);
            episode.Save();

            Report report = Report.GetByName("Provider Diagnosis Breakdown");
            // True means the report needs input before its data set can be built, which the
            // ParameterEntry dialog supplies.
            Assert.True(report.HasParameters(null));
            using (ParameterEntry entry = new ParameterEntry())
            {
                entry.SetParameters(report.Parameters);
                // The dialog is shown so that pressing AcceptButton runs its accept handling; the
                // date range encloses the episode's treatment start.
                entry.Show();
                ((DateTimePicker)entry.Controls["StartDate"]).Value = new DateTime(2026, 3, 1);
                ((DateTimePicker)entry.Controls["EndDate"]).Value = new DateTime(2026, 3, 31);
                entry.AcceptButton.PerformClick();
            }
            DataSet data = report.GetReportDataSet(Report.EpisodesByProviderFilter(null));
            // Single fails unless exactly one row comes back for the one diagnosis saved above.
            DataRow row = data.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("300.02", row["LegalCode"]);
            Assert.Equal(episode.EpisodeID, Convert.ToInt32(row["FemaleCount"]));
        }

        [Fact]
        public void DesignerReportOnTheSelectedPatientGroupListsTheEpisodes()
        {
            TrialDatabase.NewEpisode("Lee", new DateTime(2026, 3, 2)).Save();
            Report report = Report.CreateNew();
            report.ReportType = ReportType.SqlDataReport;
            // A new designer report starts with the selected patient group as its data source
            // type.
            Assert.Equal("Selected Patient Group", report.DataSourceType);
            DataTable episodes = report.GetReportDataSet(Report.EpisodesByProviderFilter(null)).Tables["Episode"];
            Assert.Equal("Lee", episodes.Rows.Cast<DataRow>().Single()["PatientLastName"]);
        }

        [Fact]
        public void ImportedDocxKeepsItsTemplateAndItsDataSourceCutFromIt()
        {
            // The param and source tags are expected to be cut out into DataSource, leaving only
            // the section as the stored template.
            string source = "<:param name=\"CurrentEpisodeID\">\r\n<:source name=\"Episode\" sql=\"SELECT * FROM Episode WHERE EpisodeID = @CurrentEpisodeID\">";
            RichEditDocumentServer server = new RichEditDocumentServer();
            server.Text = source + "\r\n<:section>Client: <:=\"LastName\"></:section>";
            server.Document.SaveDocument(_docx, DevExpress.XtraRichEdit.DocumentFormat.OpenXml);
            Report report = Report.CreateNew();
            report.ReportType = ReportType.ClinicalRecordDOCX;

            Assert.True(report.ImportReportFile(_docx));
            Assert.Equal(source, report.DataSource);
            server.LoadDocument(report.GetReportFile());
            Assert.Equal("<:section>Client: <:=\"LastName\"></:section>", server.Text.Trim());
            using (ReportProperties dialog = new ReportProperties())
            {
                dialog.Report = report;
                // The properties dialog gets the report and a document report loaded from the same
                // data source, so its combo should pick the Episode source and show its SQL.
                ClinicalRecordDocumentReport document = new ClinicalRecordDocumentReport(report.GetReportFile());
                document.LoadDataSource(report.DataSource);
                dialog.DocumentReport = document;
                LookUpEdit sources = (LookUpEdit)dialog.Controls["dataCombo"];
                Assert.Equal("Episode", ((SourceTag)sources.EditValue).SourceName);
                Assert.Equal("SELECT * FROM Episode WHERE EpisodeID = @CurrentEpisodeID", dialog.Controls["dataSourceText"].Text);
            }
        }

        [Fact]
        public void ClinicalRecordWithAnUnsavedSessionBreakingARuleShowsTheRuleAndNoRecord()
        {
            Episode episode = TrialDatabase.NewEpisode("Lee", new DateTime(2026, 3, 2));
            episode.Sessions.Add(new Session { StartDateTime = new DateTime(2026, 3, 4, 10, 0, 0), EndDateTime = new DateTime(2026, 3, 4, 11, 0, 0) });
            episode.Save();
            MainForm form = TrialDatabase.OpenInMainForm(episode);
            // Opens the session pane so the session below is the one the pane's binding source
            // holds.
            Assert.True(form.RunNavigationItem("Session Details"));
            Session session = (Session)((BaseLayoutPane)form.CurrentPane).PaneBindingSource.Current;
            // An end before the start breaks the rule the record run checks.
            session.EndDateTime = new DateTime(2026, 3, 4, 9, 0, 0);
            // RunClinicalRecord is non-public, so it is reached by reflection; Invoke blocks on
            // the message box until WithDialog's timer closes it.
            MethodInfo run = typeof(MainForm).GetMethod("RunClinicalRecord", BindingFlags.NonPublic | BindingFlags.Instance);

            string message = Ui.WithDialog(() => run.Invoke(form, new object[] { Report.GetByName("Lightly Formatted") }), box => box.Close());
            Assert.Equal("The Start Time cannot be after the End Time.", message);
            // Puts the session back within the rule before the form closes.
            session.EndDateTime = new DateTime(2026, 3, 4, 11, 0, 0);
            form.Close();
        }

        [Fact]
        public void ExportOfADesignerReportWithNoLayoutYetWritesTheBlankReport()
        {
            string file = Path.ChangeExtension(_docx, ".repx");
            Report report = Report.CreateNew();
            report.ReportType = ReportType.SqlDataReport;
            using (ReportProperties dialog = new ReportProperties())
            {
                dialog.Report = report;
                dialog.Show();
                // Export opens a save window; the exact type check skips classes derived from
                // ComboBox, and the empty one is taken as the file name box.
                Ui.WithDialog(() => Ui.Press(dialog, "Export"), save =>
                {
                    Ui.AllControls(save).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                    Ui.Press(save, "Save");
                });
                // The wait cursor shown during export must be reset once the save completes.
                Assert.Equal(Cursors.Default, dialog.Cursor);
            }
            Assert.True(File.Exists(file));
            File.Delete(file);
        }
    }
}
