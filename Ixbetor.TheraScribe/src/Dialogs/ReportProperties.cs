/*
 * Edits one stored report's name, data source and template, working one of two ways depending on
 * the report's ReportType. For SQL data reports, the template is an XtraReport layout kept as
 * bytes in ReportObject and edited in a modal designer that is fed the report's data set. For
 * other reports, the template is a Word document opened through the main window and read back from
 * disk when the user presses Save, and its named SQL sources come from a
 * ClinicalRecordDocumentReport. Callers must set Report before DocumentReport, because
 * DocumentReport's setter reads the report type. Closing the dialog runs SaveData, which copies
 * the name and data source back onto the Report object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;
using DevExpress.XtraReports.UI;
using System.IO;
using FENRERA.Configuration;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using FENRERA.Windows.Forms;
using DevExpress.XtraEditors;
using Ixbetor.Common.MailMerge;

namespace Ixbetor.TheraScribe.Dialogs
{
	public class ReportProperties : FENRERA.Windows.Dialogs.OkCancelDialog
	{
		/// <summary>
		/// The report being edited; every handler reads it, so it must be set before the dialog is
		/// shown.
		/// </summary>
		private Report _report;
		private bool _goIntoEdit;
		/// <summary>
		/// Filter passed unchanged to GetReportDataSet when the designer builds its data.
		/// </summary>
		private string _administrativeWhereClause;
		/// <summary>
		/// Parsed template whose SourceTags fill the data combo for document reports; it is
		/// replaced when a new template is imported.
		/// </summary>
		private ClinicalRecordDocumentReport _documentReport;
		/// <summary>
		/// Set when a source tag is added, removed or has its SQL edited, so SaveData rewrites
		/// DataSource for document reports only after such a change.
		/// </summary>
		private bool _sourceChanged;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.Panel editWaitPanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button cancelEditButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Label dataSourceLabel;
		private System.Windows.Forms.TextBox dataSourceText;
		private System.Windows.Forms.Label dataLabel;
		private System.Windows.Forms.Button fieldsButton;
		private System.Windows.Forms.Button addSourceButton;
		private System.Windows.Forms.Button deleteSourceButton;
		private DevExpress.XtraEditors.LookUpEdit dataCombo;

        #region Constructors

        public ReportProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #endregion Constructors

        #region Instance Properties

        public Report Report
		{
			get { return _report; }
			set
			{
				_report = value;
				// SQL reports pick between two fixed choices; the lookup columns are cleared so
				// the plain strings show, and the handler is called so the SQL box's enabled state
				// matches the stored choice.
				if (_report.ReportType == ReportType.SqlDataReport)
				{
					dataCombo.Text = _report.DataSourceType;
					dataSourceText.Text = _report.DataSource;
					dataCombo.Enabled = _report.IsCustom;
					dataCombo.Properties.Columns.Clear();
					dataCombo.Properties.DataSource = new string[] { "Selected Patient Group", "Custom SQL" };
					dataCombo.EditValue = _report.DataSourceType;
					dataCombo_SelectedIndexChanged(null, EventArgs.Empty);
					addSourceButton.Visible = false;
					deleteSourceButton.Visible = false;
				}
				else
				{
					// Document reports list named sources instead; the combo is filled later by
					// the DocumentReport setter.
					dataLabel.Text = "Data Source";
					dataSourceLabel.Text = "SQL Statement";
					addSourceButton.Enabled = _report.IsCustom;
					deleteSourceButton.Enabled = _report.IsCustom;
				}
				nameTextBox.Text = _report.Name;
				deleteButton.Enabled = _report.IsCustom;
				importButton.Enabled = _report.IsCustom;
				editButton.Enabled = _report.IsCustom;

				// Built-in reports can be viewed and exported, but not renamed, deleted, imported
				// over or edited, and their SQL cannot be changed.
				nameTextBox.ReadOnly = !_report.IsCustom;
				dataSourceText.ReadOnly = !_report.IsCustom;
			}
		}

		public bool GoIntoEdit
		{
			get { return _goIntoEdit; }
			set { _goIntoEdit = value; }
		}

		public string AdministrativeWhereClause
		{
			get { return _administrativeWhereClause; }
			set { _administrativeWhereClause = value; }
		}

		public ClinicalRecordDocumentReport DocumentReport
		{
			get { return _documentReport; }
			set
			{
				_documentReport = value;
				// Reads _report, so Report must already be assigned.
				if (_report.ReportType != ReportType.SqlDataReport)
					ConfigureDataSourceEdit();
			}
		}

		private void ConfigureDataSourceEdit()
		{
			dataCombo.Properties.DataSource = _documentReport.SourceTags;
			dataCombo.Properties.DisplayMember = "SourceName";
			// Selects the first source so its SQL shows at once; with no sources the combo stays
			// empty.
			if (_documentReport.SourceTags.Count > 0)
				dataCombo.EditValue = _documentReport.SourceTags[0];
		}

        #endregion Instance Properties

		#region Events Handling

		private void importButton_Click(object sender, EventArgs e)
		{
			// this should open a file browser to let the user choose the report
			// then save the report into the report_object field as a byte stream
			OpenFileDialog _dialog = new OpenFileDialog();
			_dialog.Title = "Select a TheraScribe Report Template Document";
			if (_report.ReportType == ReportType.SqlDataReport)
				_dialog.Filter = _report.FileBrowseFilter;
			else
				_dialog.Filter = "Microsoft Word Document (*.docx, *.doc)|*.docx;*.doc";
			if (_dialog.ShowDialog() == DialogResult.OK)
			{
                // Only a template that already has bytes needs the overwrite confirmation.
                if (_report.ReportObject.Length == 0 || 
                    MessageBox.Show("Are you sure you want to overwrite the template of the selected report?", 
                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
					try
					{
						if (_report.ReportType != ReportType.SqlDataReport)
						{
							bool result = _report.ImportReportFile(_dialog.FileName);
							if (result)
							{
								// The stored file is read again so the source list reflects the
								// new template, and the report's saved DataSource string is then
								// applied to it.
								string temp = _report.GetReportFile();
								_documentReport = new ClinicalRecordDocumentReport(temp);
								_documentReport.LoadDataSource(_report.DataSource);
								ConfigureDataSourceEdit();
							}
						}
						else
						{
							// Loading and saving through XtraReport stores the file as a
							// serialized layout, the same form that the designer and export read
							// back.
							XtraReport report = new XtraReport();
							report.LoadLayout(_dialog.FileName);
							System.IO.MemoryStream stream = new System.IO.MemoryStream();
							report.SaveLayout(stream);
							_report.ReportObject = stream.ToArray();
						}
					}
					catch (Exception ex)
					{
						// A failure in either branch is logged and shown; the report keeps
						// whatever state it had reached.
						Common.LogAndDisplayError(ex, "Import process failed");
					}
                }
			}
		}

		private void exportButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog _dialog = new SaveFileDialog();
			_dialog.Title = "TheraScribe Report Template Document Export";
			_dialog.Filter = _report.FileBrowseFilter;
			if(_dialog.ShowDialog() == DialogResult.OK)
			{
				if(_report.ReportType != ReportType.SqlDataReport)
					_report.SaveReportFile(_dialog.FileName);
				else
				{
					// The wait cursor is shown only for the layout round trip.
					this.Cursor = Cursors.WaitCursor;
					XtraReport report = new XtraReport();
					// Round trip through XtraReport to write the stored layout out as a layout
					// file. A built-in report stores only its name, so the layout comes through
					// AdminReportStream, as the designer takes it. A template still empty is
					// written out as the blank report.
					if (_report.ReportObject.Length != 0)
						report.LoadLayout(_report.AdminReportStream);
					report.SaveLayout(_dialog.FileName);
					this.Cursor = Cursors.Default;
				}
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			// Name and data source are committed first so the designer or the document sees
			// current values.
			SaveData();
			if (_report.ReportType != ReportType.SqlDataReport)
			{
				string reportFile = _report.GetReportFile();
				// Through the main window, which tells where the file is when no program opens it.
				MainForm.OpenDocument(reportFile);
				// display the edit buttons panel.  lock in the filename for what we just started editing.
				editWaitPanel.Dock = DockStyle.Fill;
				editWaitPanel.BringToFront();
				editWaitPanel.Visible = true;
				// Save reads this path back, so it must be the same file opened above.
				editWaitPanel.Tag = reportFile;
			}
			else
				OpenReportDesigner(_report);
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete this report?", 
                System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				((ReportCollection)_report.Parent).Remove(_report);
				// Setting DialogResult closes the modal dialog and tells the caller the collection
				// changed.
				DialogResult = DialogResult.OK;
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Path left in the panel's Tag by the Edit click.
			string reportFile = editWaitPanel.Tag.ToString();
			try
			{
				FileStream f = new FileStream(reportFile, FileMode.Open);
				// The whole file replaces the template bytes; the report is not saved here.
				_report.ReportObject = new byte[f.Length];
				f.Read(_report.ReportObject, 0, (int)f.Length);
				f.Close();
			}
			catch (Exception ex)
			{
				Common.LogAndDisplayError(ex, "The report save process failed");
				// Returning keeps the panel visible so Save can be tried again once Word has
				// released the file.
				return;
			}
			// hide the edit buttons panel
			editWaitPanel.Visible = false;
		}

		private void cancelEditButton_Click(object sender, EventArgs e)
		{
			// Leaves ReportObject untouched, so edits made on disk are not read.
			editWaitPanel.Visible = false;
		}

		private void _cancelButton_Click(object sender, EventArgs e)
		{
			// The Close button is the only visible exit because OK is hidden, so closing always
			// commits edits to the Report object.
			SaveData();
		}

		private void SaveData()
		{
			_report.Name = nameTextBox.Text;
			if (_report.ReportType == ReportType.SqlDataReport)
			{
				// Index 0 is "Selected Patient Group", which is stored as an empty DataSource; any
				// other choice stores the typed SQL.
				if (dataCombo.ItemIndex == 0)
					_report.DataSource = "";
				else
					_report.DataSource = dataSourceText.Text;
			}
			else
			{
				if (_sourceChanged)
				{
					// Serializes all current source tags back into one string.
					string fieldString = _documentReport.GetDataSource();
					_report.DataSource = fieldString;
				}
			}
		}

		private void ReportProperties_Shown(object sender, EventArgs e)
		{
			// Runs after Load, so the window bounds are already restored when editing starts.
			if (_goIntoEdit)
				editButton_Click(null, null);
		}

        #endregion Events Handling

        #region Instance Methods

        /// <summary>
        /// Opens the layout designer on the report's data and returns true only when the user chose
        /// to save and the layout was written back and saved. The layout is named from the record
        /// with spaces removed, so "Weekly Notes" becomes "WeeklyNotesReport".
        /// </summary>
        private bool OpenReportDesigner( Report reportRecord )
        {
            ReportDesignForm designForm = new ReportDesignForm();
			// Starts at the host window's bounds; LoadFormBounds below can replace them with
			// stored ones.
			designForm.Bounds = BaseHostForm.Instance.Bounds;
            XtraReport report = new XtraReport();

            MemoryStream stream;
			System.Drawing.Font f;
            // create an empty, blank report object due to lack of a current report.
            if (reportRecord.ReportObject.Length != 0)
            {
                stream = reportRecord.AdminReportStream;
                report.LoadLayout(stream);
                stream.Close();
            }
            else
            {
                // initialize a new report object
				f = new Font("Arial", 10);
				// A new blank report gets Arial 10, margins of 50 on every side in the report's
				// units, and a header band and a detail band.
				report.Font = f;
				report.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
				DevExpress.XtraReports.UI.ReportHeaderBand _rh = new ReportHeaderBand();
                _rh.Name = "ReportHeader";
				_rh.Font = f;
                report.Bands.Add(_rh);

				DevExpress.XtraReports.UI.DetailBand _d = new DevExpress.XtraReports.UI.DetailBand();
                _d.Name = "Detail";
				_d.Font = f;
                report.Bands.Add(_d);
            }
            // blow away old report name information and initialize the new name
            report.Name = reportRecord.Name.Replace(" ", "") + "Report";

            // Parameters are asked for only when the record has some for the current episode;
            // cancelling abandons the designer.
            if (reportRecord.Parameters != null && reportRecord.HasParameters(((MainForm)BaseHostForm.Instance).CurrentEpisode))
            {
                ParameterEntry frm = new ParameterEntry();
                frm.SetParameters(reportRecord.Parameters);
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }
            try
            {
                // A failed query shows its message and stops; a null data set stops silently.
                report.DataSource = _report.GetReportDataSet(_administrativeWhereClause);
            }
            catch (Exception ex)
            {
                Common.LogError(ex);
                System.Windows.Forms.MessageBox.Show("Encountered the following error when opening this report:\r\n" + ex.Message, System.Windows.Forms.Application.ProductName);
                return false;
            }
            if (report.DataSource == null)
                return false;

            designForm.OpenReport( report );

			// Bounds are applied after OpenReport and saved again after closing, so the designer
			// keeps its size between uses.
			ConfigurationManager.LoadFormBounds(designForm);

			designForm.Text = "TheraScribe Report Designer - " + reportRecord.Name;

            designForm.ReportRecord = reportRecord;
            DialogResult formResult = designForm.ShowDialog();

			ConfigurationManager.SaveFormBounds(designForm);

            // Only Yes counts as save; any other result discards the designer's changes.
            if (formResult == DialogResult.Yes)
            {
                // save the report back into the database
                MemoryStream ms = new MemoryStream();
                report.SaveLayout(ms);
                reportRecord.ReportObject = ms.ToArray();
                ms.Close();
                // Persists immediately, unlike the dialog's other paths, which only change the
                // object in memory.
                reportRecord.Save();
                return true;
            }

            return false;
        }

		#endregion Instance Methods

		/// <summary>
		/// Wired to EditValueChanged, and also called directly from the Report setter.
		/// </summary>
		private void dataCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_report.ReportType == ReportType.SqlDataReport)
			{
				// The SQL text is editable only for "Custom SQL".
				dataSourceText.Enabled = Convert.ToString(dataCombo.EditValue) == "Custom SQL";
				dataSourceLabel.Enabled = dataSourceText.Enabled;
			}
			else
			{
				// Shows the selected tag's SQL; with nothing selected the box is cleared.
				dataSourceText.Text = dataCombo.EditValue == null ? "" : ((SourceTag)dataCombo.EditValue).SQL;
			}
		}

		private void fieldsButton_Click(object sender, EventArgs e)
		{
			ReportFieldList dialog = new ReportFieldList();
			// Lists the fields of the current parsed template.
			dialog.LoadDocumentReport(_documentReport);
			dialog.ShowDialog();
		}

		private void ReportProperties_Load(object sender, EventArgs e)
		{
			// Restores stored bounds; FormClosing stores them again.
			ConfigurationManager.LoadFormBounds(this);
		}

		private void ReportProperties_FormClosing(object sender, FormClosingEventArgs e)
		{
			ConfigurationManager.SaveFormBounds(this);
		}

		private void dataSourceText_Validated(object sender, EventArgs e)
		{
			if (_report.ReportType != ReportType.SqlDataReport && dataCombo.EditValue != null)
			{
				// Writes the edited SQL into the selected tag itself, so the change lands in the
				// list that SaveData serializes.
				_sourceChanged = true;
				((SourceTag)dataCombo.EditValue).SQL = dataSourceText.Text;
			}
		}

		private void addSourceButton_Click(object sender, EventArgs e)
		{
			// The input box returns an empty string when cancelled, which is ignored the same as
			// an empty name.
			string result = Microsoft.VisualBasic.Interaction.InputBox("Enter a name for a new Data Source", Application.ProductName, "", -1, -1);
			if (!string.IsNullOrEmpty(result))
			{
				// Names must be unique among the tags; a duplicate is refused and nothing changes.
				if (_documentReport.SourceTags != null && _documentReport.SourceTags.FindItem(result) != null)
				{
					MessageBox.Show("That data source name is already used.", Application.ProductName);
					return;
				}
				SourceTag newTag = new SourceTag();
				newTag.SourceName = result;
				_documentReport.SourceTags.Add(newTag); // just go ahead and add it to the list.
				dataCombo.EditValue = newTag; // this will select the new tag and blank out the textbox
				_sourceChanged = true;
			}
		}

		private void deleteSourceButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you want to delete the selected Data Source?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				SourceTag selectedTag = (SourceTag)dataCombo.EditValue;
				_documentReport.SourceTags.Remove(selectedTag);
				_sourceChanged = true;
				// Moves the selection to the first item in the list, whose SQL then fills the box.
				dataCombo.ItemIndex = 0;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components before the base dialog's own cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Lays out the controls: the inherited OK button is hidden, Cancel is relabelled Close,
		/// the edit panel starts hidden, and the combo's EditValueChanged is bound to
		/// dataCombo_SelectedIndexChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.editButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.importButton = new System.Windows.Forms.Button();
			this.exportButton = new System.Windows.Forms.Button();
			this.editWaitPanel = new System.Windows.Forms.Panel();
			this.fieldsButton = new System.Windows.Forms.Button();
			this.cancelEditButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.dataSourceLabel = new System.Windows.Forms.Label();
			this.dataSourceText = new System.Windows.Forms.TextBox();
			this.dataLabel = new System.Windows.Forms.Label();
			this.addSourceButton = new System.Windows.Forms.Button();
			this.deleteSourceButton = new System.Windows.Forms.Button();
			this.dataCombo = new DevExpress.XtraEditors.LookUpEdit();
			this.editWaitPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataCombo.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// _okButton
			// 
			this._okButton.Location = new System.Drawing.Point(255, 294);
			this._okButton.Visible = false;
			// 
			// _cancelButton
			// 
			this._cancelButton.Location = new System.Drawing.Point(336, 294);
			this._cancelButton.Text = "Close";
			this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
			// 
			// nameTextBox
			// 
			this.nameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nameTextBox.Location = new System.Drawing.Point(80, 12);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(326, 20);
			this.nameTextBox.TabIndex = 14;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Name";
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.Location = new System.Drawing.Point(93, 265);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(75, 23);
			this.editButton.TabIndex = 16;
			this.editButton.Text = "Edit";
			this.editButton.UseVisualStyleBackColor = true;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.deleteButton.Location = new System.Drawing.Point(174, 265);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(75, 23);
			this.deleteButton.TabIndex = 17;
			this.deleteButton.Text = "Delete";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// importButton
			// 
			this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.importButton.Location = new System.Drawing.Point(255, 265);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(75, 23);
			this.importButton.TabIndex = 18;
			this.importButton.Text = "Import";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new System.EventHandler(this.importButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.Location = new System.Drawing.Point(336, 265);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(75, 23);
			this.exportButton.TabIndex = 19;
			this.exportButton.Text = "Export";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// editWaitPanel
			// 
			this.editWaitPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.editWaitPanel.Controls.Add(this.fieldsButton);
			this.editWaitPanel.Controls.Add(this.cancelEditButton);
			this.editWaitPanel.Controls.Add(this.saveButton);
			this.editWaitPanel.Controls.Add(this.label2);
			this.editWaitPanel.Location = new System.Drawing.Point(69, 276);
			this.editWaitPanel.Name = "editWaitPanel";
			this.editWaitPanel.Size = new System.Drawing.Size(282, 170);
			this.editWaitPanel.TabIndex = 20;
			this.editWaitPanel.Visible = false;
			// 
			// fieldsButton
			// 
			this.fieldsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.fieldsButton.Location = new System.Drawing.Point(101, 136);
			this.fieldsButton.Name = "fieldsButton";
			this.fieldsButton.Size = new System.Drawing.Size(75, 23);
			this.fieldsButton.TabIndex = 19;
			this.fieldsButton.Text = "View Fields";
			this.fieldsButton.UseVisualStyleBackColor = true;
			this.fieldsButton.Click += new System.EventHandler(this.fieldsButton_Click);
			// 
			// cancelEditButton
			// 
			this.cancelEditButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cancelEditButton.Location = new System.Drawing.Point(144, 107);
			this.cancelEditButton.Name = "cancelEditButton";
			this.cancelEditButton.Size = new System.Drawing.Size(75, 23);
			this.cancelEditButton.TabIndex = 18;
			this.cancelEditButton.Text = "Cancel";
			this.cancelEditButton.UseVisualStyleBackColor = true;
			this.cancelEditButton.Click += new System.EventHandler(this.cancelEditButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.saveButton.Location = new System.Drawing.Point(63, 107);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 17;
			this.saveButton.Text = "Save";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.Location = new System.Drawing.Point(3, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(276, 29);
			this.label2.TabIndex = 0;
			this.label2.Text = "When you are done editing this document and have closed down Word, select Save to save your changes.";
			// 
			// dataSourceLabel
			// 
			this.dataSourceLabel.AutoSize = true;
			this.dataSourceLabel.Location = new System.Drawing.Point(9, 61);
			this.dataSourceLabel.Name = "dataSourceLabel";
			this.dataSourceLabel.Size = new System.Drawing.Size(67, 13);
			this.dataSourceLabel.TabIndex = 22;
			this.dataSourceLabel.Text = "Data Source";
			// 
			// dataSourceText
			// 
			this.dataSourceText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataSourceText.Location = new System.Drawing.Point(12, 77);
			this.dataSourceText.Multiline = true;
			this.dataSourceText.Name = "dataSourceText";
			this.dataSourceText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataSourceText.Size = new System.Drawing.Size(397, 182);
			this.dataSourceText.TabIndex = 23;
			this.dataSourceText.Validated += new System.EventHandler(this.dataSourceText_Validated);
			// 
			// dataLabel
			// 
			this.dataLabel.AutoSize = true;
			this.dataLabel.Location = new System.Drawing.Point(9, 40);
			this.dataLabel.Name = "dataLabel";
			this.dataLabel.Size = new System.Drawing.Size(65, 13);
			this.dataLabel.TabIndex = 25;
			this.dataLabel.Text = "Report Data";
			// 
			// addSourceButton
			// 
			this.addSourceButton.Location = new System.Drawing.Point(255, 36);
			this.addSourceButton.Name = "addSourceButton";
			this.addSourceButton.Size = new System.Drawing.Size(65, 23);
			this.addSourceButton.TabIndex = 26;
			this.addSourceButton.Text = "Add";
			this.addSourceButton.UseVisualStyleBackColor = true;
			this.addSourceButton.Click += new System.EventHandler(this.addSourceButton_Click);
			// 
			// deleteSourceButton
			// 
			this.deleteSourceButton.Location = new System.Drawing.Point(326, 36);
			this.deleteSourceButton.Name = "deleteSourceButton";
			this.deleteSourceButton.Size = new System.Drawing.Size(65, 23);
			this.deleteSourceButton.TabIndex = 27;
			this.deleteSourceButton.Text = "Delete";
			this.deleteSourceButton.UseVisualStyleBackColor = true;
			this.deleteSourceButton.Click += new System.EventHandler(this.deleteSourceButton_Click);
			// 
			// dataCombo
			// 
			this.dataCombo.Location = new System.Drawing.Point(80, 37);
			this.dataCombo.Name = "dataCombo";
			this.dataCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dataCombo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SourceName", "SourceName")});
			this.dataCombo.Properties.DropDownRows = 15;
			this.dataCombo.Properties.NullText = "";
			this.dataCombo.Properties.ShowFooter = false;
			this.dataCombo.Properties.ShowHeader = false;
			this.dataCombo.Properties.ShowLines = false;
			this.dataCombo.Size = new System.Drawing.Size(167, 20);
			this.dataCombo.TabIndex = 28;
			this.dataCombo.EditValueChanged += new System.EventHandler(this.dataCombo_SelectedIndexChanged);
			// 
			// ReportProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(423, 329);
			this.Controls.Add(this.dataCombo);
			this.Controls.Add(this.deleteSourceButton);
			this.Controls.Add(this.addSourceButton);
			this.Controls.Add(this.editWaitPanel);
			this.Controls.Add(this.dataLabel);
			this.Controls.Add(this.dataSourceText);
			this.Controls.Add(this.dataSourceLabel);
			this.Controls.Add(this.exportButton);
			this.Controls.Add(this.importButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "ReportProperties";
			this.Text = "Report Properties";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportProperties_FormClosing);
			this.Load += new System.EventHandler(this.ReportProperties_Load);
			this.Shown += new System.EventHandler(this.ReportProperties_Shown);
			this.Controls.SetChildIndex(this.nameTextBox, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.editButton, 0);
			this.Controls.SetChildIndex(this.deleteButton, 0);
			this.Controls.SetChildIndex(this.importButton, 0);
			this.Controls.SetChildIndex(this.exportButton, 0);
			this.Controls.SetChildIndex(this.dataSourceLabel, 0);
			this.Controls.SetChildIndex(this.dataSourceText, 0);
			this.Controls.SetChildIndex(this._okButton, 0);
			this.Controls.SetChildIndex(this._cancelButton, 0);
			this.Controls.SetChildIndex(this.dataLabel, 0);
			this.Controls.SetChildIndex(this.editWaitPanel, 0);
			this.Controls.SetChildIndex(this.addSourceButton, 0);
			this.Controls.SetChildIndex(this.deleteSourceButton, 0);
			this.Controls.SetChildIndex(this.dataCombo, 0);
			this.editWaitPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataCombo.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
