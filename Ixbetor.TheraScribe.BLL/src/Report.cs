/*
 * Report is a stored report business object: a name, a type, a binary template, and an optional
 * custom SQL data source. Parameters scans that SQL for @-prefixed names and caches DbParameter
 * objects in _paramItems, and the DataSource setter clears that cache. HasParameters fills
 * @CurrentEpisodeID, then GetReportDataSet runs the SQL with the cached list. A template shorter
 * than 100 bytes is read as the name of a built-in resource template, which SaveReportFile and
 * AdminReportStream look up; a longer one is written out as it is. ImportReportFile loads a Word
 * file, moves a leading <:param or <:source block into DataSource and stores the rest as DOCX, and
 * static factories read the Report table by type or name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.IO;
using Ixbetor.TheraScribe.BLL.Properties;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Data.OleDb;

namespace Ixbetor.TheraScribe.BLL
{
    /// <summary>
    /// Created by BusinessObject Generator on 3/31/2008 10:41:03 AM.
    /// </summary>
    [Serializable]
    public class Report : BusinessObject<Report>
    {
        #region Private Members

        private int _reportID;
        private string _name = "";
        private ReportType _reportType;
        /// <summary>
        /// Starts as an empty array. A length from 1 to 99 is treated as a UTF-8 template name
        /// rather than document bytes.
        /// </summary>
        private byte[] _reportObject = new byte[0];
        private bool _isCustom = true;
        private DateTime? _updateDate = null;
        private string _dataSource = "";
		/// <summary>
		/// Built on demand by Parameters and kept out of the database and undo. The DataSource
		/// setter resets it to null so the next read scans the new SQL.
		/// </summary>
		[Column(false)]
		[NotUndoable]
		private List<DbParameter> _paramItems;

        #endregion
        //
        #region public Properties
		/// <summary>
		/// Gets the primary key of this instance
		/// </summary>
		/// <remarks>Useful if building a more generic collection.</remarks>
		/// <returns>The primary key of the object.</returns>
		public override object GetPrimaryKey() { return _reportID; }

        /// <summary>
        /// Gets or sets the value of the ReportID property.
        /// </summary>
        public int ReportID
        {
            get
            {
                return this._reportID;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (value != this._name)
                {
                    this._name = value;
                    this.PropertyHasChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ReportObject property.
        /// </summary>
        public byte[] ReportObject
        {
            get
            {
                return this._reportObject;
            }
            set
            {
                if (value != this._reportObject)
                {
                    this._reportObject = value;
                    this.PropertyHasChanged("ReportObject");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the IsCustom property.
        /// </summary>
        public bool IsCustom
        {
            get
            {
                return this._isCustom;
            }
            set
            {
                if (value != this._isCustom)
                {
                    this._isCustom = value;
                    this.PropertyHasChanged("IsCustom");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ReportType property.
        /// </summary>
        public ReportType ReportType
        {
            get
            {
                return this._reportType;
            }
            set
            {
                if (value != this._reportType)
                {
                    this._reportType = value;
                    this.PropertyHasChanged("ReportType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the UpdateDate property.
        /// </summary>
        public DateTime? UpdateDate
        {
            get
            {
                return this._updateDate;
            }
            set
            {
                if (value != this._updateDate)
                {
                    this._updateDate = value;
                    this.PropertyHasChanged("UpdateDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the DataSource property.
        /// </summary>
        public string DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                if (value != this._dataSource)
                {
                    // The cache is cleared before the SQL changes. Otherwise Parameters would keep
                    // returning the names parsed from the old text.
                    this._paramItems = null;
                    this._dataSource = value;
                    this.PropertyHasChanged("DataSource");
                }
            }
        }

        /// <summary>
        /// An empty data source means GetReportDataSet uses the patient-group episode query instead
        /// of custom SQL.
        /// </summary>
        public string DataSourceType
        {
            get
            {
                if (string.IsNullOrEmpty(_dataSource))
                    return "Selected Patient Group";
                return "Custom SQL";
            }
        }

        #endregion
        //
		public List<DbParameter> Parameters
		{
			get
			{
				// There is no parameter list without SQL or for the ClinicalRecord type. Callers
				// must handle null as well as an empty list.
				if (string.IsNullOrEmpty(_dataSource) || _reportType == ReportType.ClinicalRecord)
					return null;

				if (_paramItems != null)
					return _paramItems;

				StringCollection paramNames = new StringCollection();
				int startIdx = 0;
				while (true)
				{
					// Each pass finds the next '@' and cuts the name at the first delimiter in the
					// array below. For "WHERE EpisodeID = @CurrentEpisodeID AND D > @StartDate"
					// this yields "@CurrentEpisodeID" (cut at the space) and "@StartDate" (no
					// delimiter, so it runs to the end of the string).
					int idxAt = _dataSource.IndexOf("@", startIdx);
					if (idxAt == -1) break;
					int idxSpace = _dataSource.IndexOfAny(new char[] { ' ', ')', ',', '-', '+', '*', '/', '%', '&', '|', '~', '^', ';', '\r', '\n', '\t' }, idxAt);
					string paramName;
					if (idxSpace == -1)
						paramName = _dataSource.Substring(idxAt);
					else
						paramName = _dataSource.Substring(idxAt, idxSpace - idxAt);

					// A name repeated in the SQL becomes a single parameter.
					if (paramNames.Contains(paramName) == false)
						paramNames.Add(paramName);
					if (idxSpace == -1) break;
					// The next search starts at the delimiter, past the name just read.
					startIdx = idxSpace;
				}

				_paramItems = new List<DbParameter>();
				foreach (string s in paramNames)
				{
					// Parameters are created with a null value, and callers fill them before
					// GetReportDataSet runs.
					DbParameter param = Common.CurrentDataProvider.CreateParameter(s, null);
					// Outside the Enterprise edition, names ending in "date" (any case) are typed
					// as OLE DB dates where the provider returns an OleDbParameter.
					if (s.ToLower().EndsWith("date") && Common.EditionMode != EditionMode.Enterprise && param is OleDbParameter)
						((OleDbParameter)param).OleDbType = OleDbType.Date;
					_paramItems.Add(param);
				}
				return _paramItems;
			}
		}

		/// <summary>
		/// Checks to see if the report as any parameters other than the @CurrentEpisode and assigns it.
		/// </summary>
		public bool HasParameters(Episode currentEpisode)
		{
			// This reads Parameters, so it also builds the cache that GetReportDataSet uses. It
			// returns false when there is no SQL or no parameters.
			if (Parameters == null || Parameters.Count == 0)
				return false;

			bool foundCurrentEpisode = false;
			foreach (DbParameter param in Parameters)
			{
				// The match is exact and case-sensitive. A missing episode is passed as -1.
				if (param.ParameterName == "@CurrentEpisodeID")
				{
					if (currentEpisode == null)
						param.Value = -1;
					else
						param.Value = currentEpisode.EpisodeID;
					foundCurrentEpisode = true;
				}
			}

			// For example, SQL with only @CurrentEpisodeID returns false, because nothing is left
			// for the user to enter. Adding @StartDate makes it return true.
			if (foundCurrentEpisode && Parameters.Count == 1)
				return false;
			return true;
		}

		public DataSet GetReportDataSet(string whereClause)
		{
			DataSet ds;
			// whereClause applies only to the episode-data path. Custom SQL ignores it.
			if (string.IsNullOrEmpty(_dataSource))
			{
				ds = Episode.GetAllEpisodeData(whereClause).DataSet;
			}
			else if (_paramItems == null || _paramItems.Count == 0)
			{
				ds = Common.CurrentDataProvider.ExecuteDataSet(_dataSource);
			}
			else
			{
				ds = Common.CurrentDataProvider.ExecuteDataSet(_dataSource, _paramItems.ToArray());
			}
			// The name is "EpisodeData" whatever the source, so templates can bind to one fixed
			// name.
			ds.DataSetName = "EpisodeData";
			return ds;
		}
		public string GetReportFile()
		{
			// Each call makes a new random subfolder under the temp TS5Reports folder, so repeated
			// exports never collide. CleanupReportFolder later removes these folders.
			string path = Path.GetTempPath() + "TS5Reports\\";
			path += Path.GetRandomFileName() + "\\";
			Directory.CreateDirectory(path);

			string retVal;
			// The Biopsychosocial History DOCX gets its own file name. The other reports get
			// ClinicalRecord, with .doc for the ClinicalRecord type and .docx for everything else.
			if (this.Name == "Biopsychosocial History" && this.ReportType == ReportType.ClinicalRecordDOCX)
			{
				retVal = path + "BiopsychosocialHistory.docx";
			}
			else if (this.ReportType == ReportType.ClinicalRecord)
			{
				retVal = path + "ClinicalRecord.doc";
			}
			else
			{
				retVal = path + "ClinicalRecord.docx";
			}
			SaveReportFile(retVal);
			return retVal;
		}
		public void SaveReportFile(string fileName)
		{
			// FileMode.Create overwrites any existing file. The stream is closed through bw.Close
			// at the end.
			System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
			System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
			// An empty array skips this branch and writes a zero-byte file. Any other short array
			// is decoded, stripped of NUL characters and matched against the built-in template
			// names.
			if (_reportObject.Length < 100 && _reportObject.Length != 0)
			{
				string templateName = encoding.GetString(_reportObject).Replace("\0", "");
				if (templateName == "BiopsychosocialHistory")
				{
					bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.BiopsychosocialHistoryReport);
				}
                else if (templateName == "Lightly Formatted")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.LightlyFormatted);
                }
                else if (templateName == "Lightly Formatted Concise")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.LightlyFormattedConcise);
                }
                else if (templateName == "Richly Formatted")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.RichlyFormatted);
                }
                else if (templateName == "Richly Formatted Concise")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.RichlyFormattedConcise);
                }
                else if (templateName == "Classic Richly Formatted")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.ClassicRichlyFormatted);
                }
                else if (templateName == "Classic Richly Formatted Concise")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.ClassicRichlyFormattedConcise);
                }
                else if (templateName == "Session Data")
                {
                    bw.Write(Ixbetor.TheraScribe.BLL.Properties.Resource.SessionData);
                }
				else
				{
					throw new Exception("Invalid report template name: " + templateName);
				}
			}
			else
			{
				bw.Write(_reportObject);
			}
			bw.Close();
		}

		public System.IO.MemoryStream AdminReportStream
		{
			get
			{
				MemoryStream ms;
				// Unlike SaveReportFile, a zero length also lands here. It decodes to "", which
				// matches no name and throws.
				if (ReportObject.Length < 100)
				{
					System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
					string reportName = encoding.GetString(ReportObject).Replace("\0", "");
					if (reportName == "Time in Treatment")
					{
						ms = new MemoryStream(Ixbetor.TheraScribe.BLL.Properties.Resource.TimeInTreatment);
					}
					else if (reportName == "Clinical Documentation Timeline")
					{
						ms = new MemoryStream(Ixbetor.TheraScribe.BLL.Properties.Resource.DocumentationTimeline);
					}
					else if (reportName == "Provider Diagnosis Breakdown")
					{
						ms = new MemoryStream(Ixbetor.TheraScribe.BLL.Properties.Resource.DiagnosisBreakdown);
					}
					else
					{
						throw new Exception("Invalid Report " + reportName);
					}
				}
				else
				{
					// The stream wraps the stored array.
					ms = new MemoryStream(ReportObject);
				}
				return ms;
			}
		}

		public bool ImportReportFile(string fileName)
		{
			RichEditDocumentServer server = new RichEditDocumentServer();
			server.LoadDocument(fileName);
			Document doc = server.Document;
			//try to get section as early in the doc as possible for speed
			bool retVal = false;
			// Only the first 100 characters are searched for a "<:" marker, so a block placed
			// later is not detected.
			ISearchResult result = doc.StartSearch("<:" , SearchOptions.None, SearchDirection.Forward, doc.CreateRange(0, 100));
			result.FindNext();
			if (result.CurrentResult != null)
			{
				int methodStart = result.CurrentResult.Start.ToInt();
				// Eight characters are read from the marker, enough for "<:source" (8) and
				// "<:param" (7).
				DocumentRange tempRange = doc.CreateRange(result.CurrentResult.Start, result.CurrentResult.Start.ToInt() + 8);
				string tempText = doc.GetText(tempRange);
				if (tempText.StartsWith("<:param") || tempText.StartsWith("<:source"))
				{
					// The end of the block is the first "<:section" within the first 100000
					// characters. Without it, DataSource is left unchanged and the method returns
					// false.
					result = doc.StartSearch("<:section", SearchOptions.None, SearchDirection.Forward, doc.CreateRange(0, 100000));
					result.FindNext();
					if (result.CurrentResult != null)
					{
						// For example, a marker at 0 and "<:section" at 50 give methodEnd 49 and a
						// range of length 49, covering characters 0 through 48.
						int methodEnd = result.CurrentResult.Start.ToInt() - 1;
						DocumentRange methodRange = doc.CreateRange(methodStart, methodEnd - methodStart);
						// Setting DataSource also clears the cached parameter list.
						this.DataSource = doc.GetText(methodRange);
						// The block is removed so it does not appear in the stored template.
						doc.Delete(methodRange);
						retVal = true;
					}
				}
			}
			// The document is saved as OpenXml and typed as DOCX even when the imported file was a
			// .doc or had no block.
			this.ReportObject = doc.OpenXmlBytes;
			this.ReportType = ReportType.ClinicalRecordDOCX;
			return retVal;		
		}
		/// <summary>
		/// Use this to get the appropriate Browse Filter
		/// </summary>
		public string FileBrowseFilter
		{
			get 
			{ 
				// Every type other than the two Word types is treated as an XtraReport template.
				if (this._reportType == ReportType.ClinicalRecord)
					return "Microsoft Word Document (*.doc)|*.doc";
				else if (this._reportType == ReportType.ClinicalRecordDOCX)
					return "Microsoft Word Document (*.docx)|*.docx";
				return "XtraReport Template File (*.repx)|*.repx"; 
			}
		}

		/// <summary>
		/// Removes the per-export folders made by GetReportFile.
		/// </summary>
		public static void CleanupReportFolder()
		{
			string path = System.IO.Path.GetTempPath() + "TS5Reports\\";
			if (!System.IO.Directory.Exists(path))
				return;
			string[] folders = System.IO.Directory.GetDirectories(path);
			foreach(string folder in folders)
			{
				try
				{
					string[] files = System.IO.Directory.GetFiles(folder);
					foreach(string file in files)
					{
						// Setting the attributes to Archive alone replaces ReadOnly and any other
						// attributes, so the recursive delete can remove the files.
						System.IO.File.SetAttributes(file, System.IO.FileAttributes.Archive);
					}
					System.IO.Directory.Delete(folder, true);
				}
				catch{}
			}
		}

		public static byte[] BlankWordReport()
		{
			return Ixbetor.TheraScribe.BLL.Properties.Resource.EmptyWordDoc;
		}

		#region Static

		/// <summary>
		/// Returns "" (no filter) for a null provider, an administrator or a maintenance user.
		/// Otherwise it returns a SQL fragment, which can be used as the whereClause for
		/// GetReportDataSet.
		/// </summary>
		public static string EpisodesByProviderFilter(Provider provider)
		{
			if(provider == null ||
				provider.SecurityLevel == SecurityLevel.Administrator ||
				provider.SecurityLevel == SecurityLevel.Maintenance)
			{
				return "";
			}
			// For ProviderID 7 the fragment is " (ProviderID = 7 OR SupervisorID = 7 OR EpisodeID
			// IN (...WHERE ProviderTeam.ProviderID = 7))". It matches episodes the provider owns,
			// supervises or reaches through a team.
			return " (ProviderID = " + provider.ProviderID + " OR SupervisorID = " + provider.ProviderID + 
				" OR EpisodeID IN (SELECT Episode_2.EpisodeID FROM ProviderTeam INNER JOIN Episode AS Episode_2 ON ProviderTeam.TeamID = Episode_2.TeamID\r\n          WHERE ProviderTeam.ProviderID = " + provider.ProviderID + "))";
		}
		#endregion
        protected override void AddBusinessRules()
        {
            // Name is limited to 200 characters.
            this.ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Name", 200));
        }

        #region Factory Methods

		/// <summary>
		/// Factory Method to create a new ReportCollection of clinical record reports.
		/// </summary>
		public static ReportCollection GetClinicalRecordReports()
		{
			// Both Word-based types are returned by one query.
			DbParameter[] parameters = new DbParameter[2];
			parameters[0] = Common.CurrentDataProvider.CreateParameter("@ReportType1", ReportType.ClinicalRecord);
			parameters[1] = Common.CurrentDataProvider.CreateParameter("@ReportType2", ReportType.ClinicalRecordDOCX);
			IDataReader rdr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Report WHERE ReportTypeID IN (@ReportType1, @ReportType2)", parameters);
			ReportCollection coll = new ReportCollection();
			coll.Fill(rdr);
			rdr.Close();
			return coll;
		}
        /// <summary>
        /// Factory Method to create a new ReportCollection.
        /// </summary>
        public static ReportCollection GetByType(ReportType type)
        {
			// Either clinical record type returns both types together.
			if(type == ReportType.ClinicalRecord || type == ReportType.ClinicalRecordDOCX)
				return GetClinicalRecordReports();

            DbParameter[] parameters = new DbParameter[1];
            parameters[0] = Common.CurrentDataProvider.CreateParameter("@ReportType", type);
            IDataReader rdr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Report WHERE ReportTypeID = @ReportType", parameters);
            ReportCollection coll = new ReportCollection();
            coll.Fill(rdr);
            rdr.Close();
            return coll;
        }
		public static Report GetByName(string name)
		{
			DbParameter[] parameters = new DbParameter[1];
			parameters[0] = Common.CurrentDataProvider.CreateParameter("@Name", name);
			IDataReader rdr = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM Report WHERE Name = @Name", parameters);
			// Only the first matching row is used, and null is returned when no report has that
			// name.
			if (rdr.Read())
			{
				Report result = new Report();
				result.Fill(rdr);
				rdr.Close();
				return result;
			}
			rdr.Close();
			return null;
		}
        #endregion
    }
}
