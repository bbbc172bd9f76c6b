/*
 * Represents a homework assignment identified by a planner number and a homework number, with
 * provider, title and assignment date as change-tracked properties. Goals and Suggestions have no
 * setters; reading either one triggers a single lookup in the Homework table keyed by the two
 * numbers. SaveHomeworkFile reads the stored file bytes for the same pair, writes them into a
 * given directory and returns the full path.
 */
using System;
using System.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using static FENRERA.Data.BusinessObjects.Validation.CommonRules;

namespace Ixbetor.TheraScribe.BLL {
	[Serializable()]
	public class PlanHomeworkCollection : BusinessList<PlanHomework>
	{}

	[Serializable()]
	public class PlanHomework : BusinessObject<PlanHomework> {
		private int _planHomeworkID;
		private DateTime? _dateAssigned = null;
		private Provider _provider;
		private short _plannerNumber;
		private short _homeworkNumber;
		private string _title;
		/// <summary>
		/// These three fields carry Column(false) and are filled only by GetHomeworkData.
		/// </summary>
		[Column(false)]
		private bool _loadedHomeworkInfo = false;
		[Column(false)]
		private string _goals;
		[Column(false)]
		private string _suggestions;

		public override object GetPrimaryKey() {
			return _planHomeworkID;
		}

		public int PlanHomeworkID {
			get { return _planHomeworkID; }
		}

		public Provider Provider {
			get { return _provider; }
			set {
				if (value != _provider) {
					_provider = value;
					base.PropertyHasChanged("Provider");
				}
			}
		}

		public short PlannerNumber {
			get { return _plannerNumber; }
			set {
				if (value != _plannerNumber) {
					_plannerNumber = value;
					base.PropertyHasChanged("PlannerNumber");
				}
			}
		}

		public short HomeworkNumber {
			get { return _homeworkNumber; }
			set {
				if (value != _homeworkNumber) {
					_homeworkNumber = value;
					base.PropertyHasChanged("HomeworkNumber");
				}
			}
		}

		public string Title {
			get { return _title; }
			set {
				if (value != _title) {
					_title = value;
					base.PropertyHasChanged("Title");
				}
			}
		}

		public DateTime? DateAssigned {
			get { return _dateAssigned; }
			set {
				if (value != _dateAssigned) {
					_dateAssigned = value;
					base.PropertyHasChanged("DateAssigned");
				}
			}
		}

		public string Goals {
			get {
				GetHomeworkData();
				return _goals;
			}
		}

		public string Suggestions {
			get {
				GetHomeworkData();
				return _suggestions;
			}
		}

		/// <summary>
		/// Runs once per instance: the flag is set before the query, so if no Homework row matches,
		/// Goals and Suggestions stay null and are not fetched again. The numbers used are those
		/// held at the first read, so changing PlannerNumber or HomeworkNumber later does not
		/// refresh the text.
		/// </summary>
		private void GetHomeworkData() {
			if (_loadedHomeworkInfo) return;
			_loadedHomeworkInfo = true;
			string sql = "SELECT Goals, Suggestions FROM Homework WHERE PlannerNumber = @PlannerNumber AND HomeworkNumber = @HomeworkNumber";
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, Common.CurrentDataProvider.CreateParameter("@PlannerNumber", _plannerNumber), Common.CurrentDataProvider.CreateParameter("@HomeworkNumber", _homeworkNumber));
			if (reader.Read()) {
				_goals = reader.GetString(0);
				_suggestions = reader.GetString(1);
			}
			reader.Close();
		}

		public string SaveHomeworkFile(string directory) {
			string sql = "SELECT FileName, FileObject FROM Homework WHERE PlannerNumber = @PlannerNumber AND HomeworkNumber = @HomeworkNumber";
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, sql, Common.CurrentDataProvider.CreateParameter("@PlannerNumber", _plannerNumber), Common.CurrentDataProvider.CreateParameter("@HomeworkNumber", _homeworkNumber));
			if (reader.Read()) {
				string filename = reader.GetString(0);
				string path = directory;
				// Adds a backslash only when it is missing, so "out" and "out\" both become "out\"
				// followed by the file name.
				if (!path.EndsWith(@"\")) path += @"\";
				path += filename;
				// FileMode.CreateNew below throws if the file already exists, so any earlier copy
				// is removed first.
				if (System.IO.File.Exists(path)) {
					System.IO.File.Delete(path);
				}

				// Calling GetBytes with a null buffer returns the field's total length, which
				// sizes the buffer for the second call that copies all of the bytes.
				long length = reader.GetBytes(1, 0, null, 0, 0);
				byte[] buffer = new byte[length];
				reader.GetBytes(1, 0, buffer, 0, (int) length);
				System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.CreateNew);
				System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);
				bw.Write(buffer);
				bw.Close();
				reader.Close();
				return path;
			}
			reader.Close();
			// When no row matches, no file is written and the caller gets null.
			return null;
		}

		protected override void AddBusinessRules() {
			ValidationRules.AddRule(StringMaxLength, new MaxLengthRuleArgs("Title", 255));
		}
	}
}
