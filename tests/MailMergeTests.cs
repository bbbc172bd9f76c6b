/*
 * Each test writes a throwaway DOCX with the Open XML SDK. One test merges it through
 * DocumentReport against a small Jet database and reads the result back as plain text with the
 * rich-edit server. The other reads the document's legacy form fields through the Word class.
 * Dispose deletes both temp files.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using DevExpress.XtraRichEdit;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FENRERA.Data.DataProviders;
using Ixbetor.Common.MailMerge;
using Xunit;

namespace Tests
{
    /// <summary>The mail merge as the clinical-record report runs it, over a Jet stand-in database, and Word's form fields.</summary>
    public class MailMergeTests : IDisposable
    {
        /// <summary>
        /// Separate GUIDs per file and per instance keep tests from touching each other's files.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "merge-" + Guid.NewGuid().ToString("N") + ".mdb");
        private readonly string _docx = Path.Combine(Path.GetTempPath(), "merge-" + Guid.NewGuid().ToString("N") + ".docx");

        public void Dispose()
        {
            // File.Delete does not throw for a missing file, so the form-field test, which never
            // creates the database, still disposes cleanly.
            File.Delete(_db);
            File.Delete(_docx);
        }

        /// <summary>Writes a DOCX with one paragraph per item; an item may be a string or a list of runs.</summary>
        private void WriteDocx(params object[] paragraphs)
        {
            // A string becomes one paragraph with one run, with spaces preserved so text around
            // tags survives. Any other item must be an OpenXmlElement[], or the cast throws.
            using (WordprocessingDocument doc = WordprocessingDocument.Create(_docx, WordprocessingDocumentType.Document))
            {
                Body body = new Body();
                foreach (object p in paragraphs)
                    body.AppendChild(p is string ? new Paragraph(new Run(new Text((string)p) { Space = SpaceProcessingModeValues.Preserve })) : new Paragraph((OpenXmlElement[])p));
                // The package is written when the using block disposes the document.
                doc.AddMainDocumentPart().Document = new Document(body);
            }
        }

        private AccessDataProvider Database()
        {
            Jet.JetProviderFactory.Register();
            // No password and no exclusive mode, so DocumentReport can open the file through this
            // provider's connection.
            string connection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _db;
            Jet.JetProviderFactory.CreateDatabase(connection);
            AccessDataProvider provider = new AccessDataProvider(connection);
            // The inserts that follow give no column lists, so they rely on the column order
            // declared here.
            provider.ExecuteCommand("CREATE TABLE Episode (EpisodeID int, FullName varchar(50))");
            provider.ExecuteCommand("CREATE TABLE Sessions (EpisodeID int, Num int, Note varchar(50))");
            provider.ExecuteCommand("INSERT INTO Episode VALUES (7, 'Ann Lee')");
            provider.ExecuteCommand("INSERT INTO Episode VALUES (8, 'Bob Ray')");
            // Episode 7's sessions are inserted with Num 2 first, so only the source's ORDER BY
            // Num puts Intake before Review. Episode 8's row must not appear in the output.
            provider.ExecuteCommand("INSERT INTO Sessions VALUES (7, 2, 'Review')");
            provider.ExecuteCommand("INSERT INTO Sessions VALUES (7, 1, 'Intake')");
            provider.ExecuteCommand("INSERT INTO Sessions VALUES (8, 1, 'Other')");
            return provider;
        }

        [Fact]
        public void TemplateMergesRowsOfItsSourcesAndDropsHiddenRegion()
        {
            // The data source block as ReportProperties stores it (params, then sources), cut from the template.
            string dataSource = "<:param name=\"EpisodeID\">\r\n<:source name=\"Episode\" sql=\"SELECT FullName FROM Episode WHERE EpisodeID = @EpisodeID\">\r\n"
                + "<:source name=\"Sessions\" sql=\"SELECT Num, Note FROM Sessions WHERE EpisodeID = @EpisodeID AND Note &lt;&gt; '' ORDER BY Num\">";
            WriteDocx("Client: <:=\"FullName\">", "<:foreach source=\"Sessions\">", "Session <:=\"Num\">: <:=\"Note\">", "</:foreach>",
                "<:section name=\"None\" visible=\"Sessions.rows.count = 0\">", "No sessions.", "</:section>",
                "Notes: <:foreach source=\"Sessions\" separator=\", \"><:=\"Note\"></:foreach>. /* a comment */End");
            AccessDataProvider provider = Database();
            try
            {
                DocumentReport report = new DocumentReport(_docx);
                // The stored block escapes <> as &lt;&gt;. SourceTags expose the unescaped SQL,
                // while GetDataSource is expected to return the block exactly as given.
                report.LoadDataSource(dataSource);
                Assert.Equal("Sessions", report.SourceTags[1].SourceName);
                Assert.Equal("SELECT Num, Note FROM Sessions WHERE EpisodeID = @EpisodeID AND Note <> '' ORDER BY Num", report.SourceTags[1].SQL);
                Assert.Equal(dataSource, report.GetDataSource());
                // The only parameter is EpisodeID. The value 7 makes both sources read the first
                // episode's rows.
                report.Parameters[0].Value = 7;
                report.DataBind(provider);
                report.SaveDocument();
            }
            finally
            {
                // Runs even when an assertion fails, so the file is closed before Dispose deletes
                // it.
                provider.ConnectionString = "";
            }
            RichEditDocumentServer saved = new RichEditDocumentServer();
            saved.LoadDocument(_docx);
            // Traced: the name line, then two session lines sorted by Num, then no "No sessions."
            // line because Sessions has two rows. The last line is the joined notes with the
            // comment removed.
            Assert.Equal("Client: Ann Lee\r\nSession 1: Intake\r\nSession 2: Review\r\nNotes: Intake, Review. End", saved.Text);
        }

        [Fact]
        public void WordReadsTheFormFieldsOfADocx()
        {
            // Builds the five runs of a legacy form field: a begin mark carrying the field's name
            // and kind, the field code, a separate mark, the shown result and an end mark.
            Func<string, OpenXmlElement, string, OpenXmlElement[]> field = (name, kind, result) => new OpenXmlElement[] {
                new Run(new FieldChar(new FormFieldData(new FormFieldName { Val = name }, kind)) { FieldCharType = FieldCharValues.Begin }),
                new Run(new FieldCode(" FORMTEXT ")), new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }),
                new Run(new Text(result)), new Run(new FieldChar { FieldCharType = FieldCharValues.End }) };
            // The check box's result text is empty, yet it is expected to read as "1" because its
            // Checked element is present.
            WriteDocx(field("Client", new TextInput(), "Ann Lee"), field("Consent", new CheckBox(new Checked()), ""));
            Ixbetor.Common.BLL.Word word = new Ixbetor.Common.BLL.Word(_docx);
            NameValueCollection fields = word.GetBookmarkValues();
            word.Close();
            // Keys come back in document order.
            Assert.Equal(new[] { "Client", "Consent" }, fields.AllKeys);
            Assert.Equal("Ann Lee", fields["Client"]);
            Assert.Equal("1", fields["Consent"]);
        }
    }
}
