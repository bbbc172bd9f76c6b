/*
 * Describes an assessment instrument, or scale, that belongs to an instrument group: its
 * description texts, an optional sort number, an inactive flag and a GUID. The group is loaded on
 * first use through InstrumentGroup.GetByInstrtument and then kept, and LongDescription and
 * FullDescription build display strings from it. The static factories read rows with ExecuteReader
 * and Fill. GetByGuid and GetByID return one instrument or null, and GetAll returns the whole
 * table sorted by group, then by scale description.
 */
using System;
using System.Data;
using FENRERA.Data;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
	[Serializable]
	public class AssessmentInstrumentCollection : BusinessList<AssessmentInstrument>
	{
	}
	
	[Serializable]
	[Lookup]
	public class AssessmentInstrument : BusinessObject<AssessmentInstrument>
	{		
		#region  Business Properties and Methods 
		private int _assessmentInstrumentID;		
		private string _scaleDescription;
		private string _shortDescription;
		private short? _orderNumber = null;
		private bool _isInactive;
		/// <summary>
		/// Each new instance gets a fresh GUID when it is built. Only a getter exposes it, and
		/// GetByGuid finds instruments by this value.
		/// </summary>
		private Guid _assessmentInstrumentGUID = System.Guid.NewGuid();
		
		/// <summary>
		/// Marked Column(false). It starts null and is filled lazily by the InstrumentGroup getter.
		/// </summary>
		[Column(false)]
		private InstrumentGroup _instrumentGroup;
		public override object GetPrimaryKey()
		{
			return _assessmentInstrumentID;
		}
		
		public int AssessmentInstrumentID
		{
			get{ return _assessmentInstrumentID; }
		}		
		
		public string ScaleDescription
		{
			get { return _scaleDescription; }
			set 
			{ 
				if(value != _scaleDescription)
				{
					_scaleDescription = value;
					PropertyHasChanged("ScaleDescription");
				}
			}
		}
		
		public string ShortDescription
		{
			get { return _shortDescription; }
			set 
			{ 
				if(value != _shortDescription)
				{
					_shortDescription = value;
					PropertyHasChanged("ShortDescription");
				}
			}
		}
		
		public short? OrderNumber
		{
			get { return _orderNumber; }
			set 
			{ 
                // Setting 3 over null, or null over 3, raises a change notice; setting 3 over 3
                // does not.
                if ((value != _orderNumber) || (value.HasValue != _orderNumber.HasValue))
                {
					_orderNumber = value;
					PropertyHasChanged("OrderNumber");
				}
			}
		}
		
		public bool IsInactive
		{
			get { return _isInactive; }
			set 
			{ 
				if(value != _isInactive)
				{
					_isInactive = value;
					PropertyHasChanged("IsInactive");
				}
			}
		}
		
		public Guid AssessmentInstrumentGUID
		{
			get{ return _assessmentInstrumentGUID; }
		}		

		public string LongDescription
		{
			get 
			{ 
				string description = _scaleDescription;
				// For example, group short text "Grp" with scale "Scale A" gives "Grp: Scale A". A
				// null or empty group short text leaves just the scale description.
				if (!string.IsNullOrEmpty(this.InstrumentGroup.ShortDescription))
					description = this.InstrumentGroup.ShortDescription + ": " + description;
				return description;
			}
		}

		public InstrumentGroup InstrumentGroup
		{
			get { 
				// Looked up once from this instrument's ID and then reused. If the lookup returns
				// null, it runs again on the next read.
				if (_instrumentGroup == null)
					_instrumentGroup = InstrumentGroup.GetByInstrtument(_assessmentInstrumentID);
				return _instrumentGroup; 
			}
		}

		public string FullDescription
		{
			get
			{
				// Uses the group's Description rather than its short text, so "Group" with "Scale
				// A" gives "Group - Scale A".
				return this.InstrumentGroup.Description + " - " + this.ScaleDescription;
			}
		}

		#endregion
		#region  Validation Rules 
		protected override void AddBusinessRules() 
		{
			// ScaleDescription must be present and at most 100 characters long; ShortDescription
			// may have up to 25.
			ValidationRules.AddRule(CommonRules.StringRequired, "ScaleDescription");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ScaleDescription", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ShortDescription", 25));
		}
		#endregion

		#region  Factory Methods 
		public static AssessmentInstrument GetByGuid(Guid assessmentInstrumentGuid)
		{
			// The GUID is passed as a parameter rather than placed in the SQL text.
			System.Data.Common.DbParameter[] parameters = 
			{
				Common.CurrentDataProvider.CreateParameter("@AssessmentInstrumentGUID", assessmentInstrumentGuid)
			};
			
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
				"SELECT * FROM AssessmentInstrument WHERE AssessmentInstrumentGUID = @AssessmentInstrumentGUID", parameters);
			// Only the first matching row is read. With no row, the reader is closed and null is
			// returned.
			if (reader.Read())
			{
				AssessmentInstrument newAssessmentInstrument = new AssessmentInstrument();
				newAssessmentInstrument.Fill(reader);
				reader.Close();
				
				return newAssessmentInstrument;
			}
			
			reader.Close();
			return null;
		}

		public static AssessmentInstrument GetByID(int id)
		{
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
				"SELECT * FROM AssessmentInstrument WHERE AssessmentInstrumentID = " + id);
			if (reader.Read())
			{
				AssessmentInstrument newAssessmentInstrument = new AssessmentInstrument();
				newAssessmentInstrument.Fill(reader);
				reader.Close();
				
				return newAssessmentInstrument;
			}
			
			reader.Close();
			return null;
		}
		

		public static AssessmentInstrumentCollection GetAll()
		{
			// Rows are grouped by InstrumentGroupID and sorted by ScaleDescription within each
			// group; an empty table gives an empty collection.
			IDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
				"SELECT * FROM AssessmentInstrument ORDER BY InstrumentGroupID, ScaleDescription");
			AssessmentInstrumentCollection collection = new AssessmentInstrumentCollection();
			collection.Fill(reader);
			reader.Close();
			
			return collection;
		}
		#endregion
	}
}
