/*
 * Represents one Episode row as a sync record, holding patient details, provider links, diagnosis
 * lists and the episode's child sessions. The base class builds it from XML or a data reader and
 * drives Insert and Update. The overrides here do three extra things: create a Patient row on
 * insert, deactivate the patient and clear session external IDs when the episode is inactive, and
 * rewrite the PlanDiagnosis rows for axes 1 and 2 after the base write. CompareValue and
 * CompareAltValue supply name-based and ID-based comparison strings, and AddLink and RemoveLink
 * carry linking down to the Sessions collection. OutputToXML appends the axis lists to the base
 * XML.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Xml;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.Xml.Schema;

namespace Ixbetor.TheraScribe.BLL.TheraSync
{
  /// <summary>
  /// Episode
  /// </summary>
  [Serializable()]
  [Table("Episode")]
  [PrimaryKey("EpisodeID")]
  public class EpisodeSync : SyncObjectBase<EpisodeSync>
  {
    private int _episodeID;
    private string _firstName;
    private string _lastName;
    private string _middleInitial;
    private bool _hadPreviousTreatment;
    private ProviderSync _provider;
    private ProviderSync _supervisor;
    private ProviderSync _intakeInterview;
    private string _iDNumber;
    private string _address1;
    private string _address2;
    private string _city;
    private string _state;
    private string _zip;
    private string _homePhone;
    private string _workPhone;
    private string _gender;
    private string _socialSecurity;
    private string _maritalStatus;
    private string _race;
    private string _employer;
    private string _referalSource;
    private string _psychiatrist;
    private string _physician;
    private string _militaryRank;
    /// <summary>
    /// Axes 1, 2 and 4 are lists that WriteAxis puts into XML; only axes 1 and 2 are also stored as
    /// PlanDiagnosis rows by UpdateAxis.
    /// </summary>
    [Column(false)]
    private AxisSyncCollection _axis1;
    [Column(false)]
    private AxisSyncCollection _axis2;
    /// <summary>
    /// Axis 3 is plain text, unlike the list axes on either side of it.
    /// </summary>
    private string _axis3;
    [Column(false)]
    private AxisSyncCollection _axis4;
    /// <summary>
    /// Holds a pick-list entry, which CurrentAxis5 exposes as its string form.
    /// </summary>
    [PickList("Axis V")]
    private PickListValue _currentAxis5;
    [PickList("Axis V")]
    private PickListValue _priorAxis5;
    private string _generalNotes;
    private string _department;
    private string _setting;
    private string _familyHistory;
    private string _developmentalHistory;
    private string _substanceHistory;
    private string _socioEconomicHistory;
    private string _psychiatricHistory;
    private string _medicalHistory;
    /// <summary>
    /// Filled by Insert with the ID of the Patient row it creates.
    /// </summary>
    private int? _patientID = null;
    private DateTime? _treatmentStartDate = null;
    private DateTime? _treatmentEndDate = null;
    private DateTime? _lastReviewDate = null;
    private DateTime? _birthDay = null;
    private DateTime? _interviewDate = null;
    /// <summary>
    /// Starts as a fresh GUID when each instance is constructed.
    /// </summary>
    private Guid _episodeGUID = Guid.NewGuid();
    /// <summary>
    /// Defaults to true; if it is false, Update deactivates the patient and clears the sessions'
    /// external IDs.
    /// </summary>
    [Column(false)]
    private bool _isActive = true;
    /// <summary>
    /// Set by the reader constructors to the provider list passed in.
    /// </summary>
    [Column(false)]
    internal ProviderSyncCollection _providerList;
    /// <summary>
    /// Created when the object is built; Sessions has no setter, and IsDirty and RemoveLink use
    /// this field without a null check.
    /// </summary>
    private SessionSyncCollection _sessions = new SessionSyncCollection();

    /// <summary>
    /// Constructor
    /// </summary>
    public EpisodeSync()
    {
    }

    /// <summary>
    /// Constructor that takes an XmlReader
    /// </summary>
    public EpisodeSync(XmlReader reader, ProviderSyncCollection providerList)
      : base(reader, providerList)
    {
      // Assigned only after base(...) returns, so this field is still null while the base
      // constructor runs.
      this._providerList = providerList;
    }

    public EpisodeSync(IDataReader reader, ProviderSyncCollection providerList)
      : base(reader, providerList)
    {
      this._providerList = providerList;
    }
    #region Base method implementations


    /// <summary>
    /// Retrieve the primary key value for this object
    /// </summary>
    public override object GetPrimaryKey()
    {
      // The int key is returned boxed as an object.
      return this._episodeID;
    }

    #endregion

    #region Properties

    public int EpisodeID
    {
      get
      {
        return this._episodeID;
      }
    }

    public string FirstName
    {
      get
      {
        return this._firstName;
      }
      set
      {
        this._firstName = value;
      }
    }

    public string LastName
    {
      get
      {
        return this._lastName;
      }
      set
      {
        this._lastName = value;
      }
    }

    public string MiddleInitial
    {
      get
      {
        return this._middleInitial;
      }
      set
      {
        this._middleInitial = value;
      }
    }

    public DateTime? TreatmentStartDate
    {
      get
      {
        return this._treatmentStartDate;
      }
      set
      {
        this._treatmentStartDate = value;
      }
    }

    public DateTime? TreatmentEndDate
    {
      get
      {
        return this._treatmentEndDate;
      }
      set
      {
        this._treatmentEndDate = value;
      }
    }

    public bool HadPreviousTreatment
    {
      get
      {
        return this._hadPreviousTreatment;
      }
      set
      {
        this._hadPreviousTreatment = value;
      }
    }

    public ProviderSync Provider
    {
      get
      {
        return this._provider;
      }
      set
      {
        this._provider = value;
      }
    }

    public ProviderSync Supervisor
    {
      get
      {
        return this._supervisor;
      }
      set
      {
        this._supervisor = value;
      }
    }

    public ProviderSync IntakeInterview
    {
      get
      {
        return this._intakeInterview;
      }
      set
      {
        this._intakeInterview = value;
      }
    }

    public string IDNumber
    {
      get
      {
        return this._iDNumber;
      }
      set
      {
        this._iDNumber = value;
      }
    }

    public Nullable<DateTime> LastReviewDate
    {
      get
      {
        return this._lastReviewDate;
      }
      set
      {
        this._lastReviewDate = value;
      }
    }

    public string Address1
    {
      get
      {
        return this._address1;
      }
      set
      {
        this._address1 = value;
      }
    }

    public string Address2
    {
      get
      {
        return this._address2;
      }
      set
      {
        this._address2 = value;
      }
    }

    public string City
    {
      get
      {
        return this._city;
      }
      set
      {
        this._city = value;
      }
    }

    public string State
    {
      get
      {
        return this._state;
      }
      set
      {
        this._state = value;
      }
    }

    public string Zip
    {
      get
      {
        return this._zip;
      }
      set
      {
        this._zip = value;
      }
    }

    public string HomePhone
    {
      get
      {
        return this._homePhone;
      }
      set
      {
        this._homePhone = value;
      }
    }

    public string WorkPhone
    {
      get
      {
        return this._workPhone;
      }
      set
      {
        this._workPhone = value;
      }
    }

    /// <summary>
    /// Null is accepted; a date before 1 January 1753, the lowest value SQL Server's datetime type
    /// holds, throws. For example, 0001-01-01 is rejected and 1753-01-01 is stored. The message
    /// quotes the first and last name as they stand, so they appear only if they were assigned
    /// before BirthDay.
    /// </summary>
    public Nullable<DateTime> BirthDay
    {
      get
      {
        return this._birthDay;
      }
      set
      {
        if (value != null && (DateTime)value < new DateTime(1753, 1, 1))
        {
          throw new ApplicationException(((DateTime)value).ToShortDateString() + " is an invalid birthday.  Please correct it in Therapist Helper for patient " + this._firstName + " " + this._lastName);
        }
        this._birthDay = value;
      }
    }

    public string Gender
    {
      get
      {
        return this._gender;
      }
      set
      {
        this._gender = value;
      }
    }

    public string SocialSecurity
    {
      get
      {
        return this._socialSecurity;
      }
      set
      {
        this._socialSecurity = value;
      }
    }

    public string MaritalStatus
    {
      get
      {
        return this._maritalStatus;
      }
      set
      {
        this._maritalStatus = value;
      }
    }

    public string Race
    {
      get
      {
        return this._race;
      }
      set
      {
        this._race = value;
      }
    }

    public string Employer
    {
      get
      {
        return this._employer;
      }
      set
      {
        this._employer = value;
      }
    }

    public string ReferalSource
    {
      get
      {
        return this._referalSource;
      }
      set
      {
        this._referalSource = value;
      }
    }

    public string Psychiatrist
    {
      get
      {
        return this._psychiatrist;
      }
      set
      {
        this._psychiatrist = value;
      }
    }

    public string Physician
    {
      get
      {
        return this._physician;
      }
      set
      {
        this._physician = value;
      }
    }

    public string MilitaryRank
    {
      get
      {
        return this._militaryRank;
      }
      set
      {
        this._militaryRank = value;
      }
    }

    public Nullable<DateTime> InterviewDate
    {
      get
      {
        return this._interviewDate;
      }
      set
      {
        this._interviewDate = value;
      }
    }

    public AxisSyncCollection Axis1
    {
      get
      {
        return this._axis1;
      }
      set
      {
        this._axis1 = value;
      }
    }

    public AxisSyncCollection Axis2
    {
      get
      {
        return this._axis2;
      }
      set
      {
        this._axis2 = value;
      }
    }

    public string Axis3
    {
      get
      {
        return this._axis3;
      }
      set
      {
        this._axis3 = value;
      }
    }

    public AxisSyncCollection Axis4
    {
      get
      {
        return this._axis4;
      }
      set
      {
        this._axis4 = value;
      }
    }

    /// <summary>
    /// The setter looks the string up with Find in pick list 1 and stores whatever Find returns,
    /// and the getter gives back that entry's ToString or null. The value read back therefore comes
    /// from the pick list and may differ from the string that was set.
    /// </summary>
    public string CurrentAxis5
    {
      get
      {
        if (this._currentAxis5 == null)
        {
          return null;
        }
        else
        {
          return this._currentAxis5.ToString();
        }
      }
      set
      {
        if (value == null)
        {
          this._currentAxis5 = null;
        }
        else
        {
          this._currentAxis5 = PickList.GetPickList(1).Find(value, false);
        }
      }
    }

    /// <summary>
    /// Same lookup in pick list 1 as CurrentAxis5, stored in _priorAxis5.
    /// </summary>
    public string PriorAxis5
    {
      get
      {
        if (this._priorAxis5 == null)
        {
          return null;
        }
        else
        {
          return this._priorAxis5.ToString();
        }
      }
      set
      {
        if (value == null)
        {
          this._priorAxis5 = null;
        }
        else
        {
          this._priorAxis5 = PickList.GetPickList(1).Find(value, false);
        }
      }
    }

    /// <summary>
    /// Reads and writes the _generalNotes field.
    /// </summary>
    public string ClinicalNotes
    {
      get
      {
        return this._generalNotes;
      }
      set
      {
        this._generalNotes = value;
      }
    }

    public string Department
    {
      get
      {
        return this._department;
      }
      set
      {
        this._department = value;
      }
    }

    public string Setting
    {
      get
      {
        return this._setting;
      }
      set
      {
        this._setting = value;
      }
    }

    public string FamilyHistory
    {
      get
      {
        return this._familyHistory;
      }
      set
      {
        this._familyHistory = value;
      }
    }

    public string DevelopmentalHistory
    {
      get
      {
        return this._developmentalHistory;
      }
      set
      {
        this._developmentalHistory = value;
      }
    }

    public string SubstanceHistory
    {
      get
      {
        return this._substanceHistory;
      }
      set
      {
        this._substanceHistory = value;
      }
    }

    /// <summary>
    /// Reads and writes the _socioEconomicHistory field.
    /// </summary>
    public string EconomicHistory
    {
      get
      {
        return this._socioEconomicHistory;
      }
      set
      {
        this._socioEconomicHistory = value;
      }
    }

    public string PsychiatricHistory
    {
      get
      {
        return this._psychiatricHistory;
      }
      set
      {
        this._psychiatricHistory = value;
      }
    }

    public string MedicalHistory
    {
      get
      {
        return this._medicalHistory;
      }
      set
      {
        this._medicalHistory = value;
      }
    }

    #endregion

    /// <summary>
    /// Episode Active
    /// </summary>
    public bool IsActive
    {
      get
      {
        return this._isActive;
      }
      set
      {
        this._isActive = value;
      }
    }

    public SessionSyncCollection Sessions
    {
      get
      {
        return this._sessions;
      }
    }

    /// <summary>
    /// Dirty when the episode or its session collection has changes, so an edit to one session
    /// alone makes the episode dirty.
    /// </summary>
    public override bool IsDirty
    {
      get
      {
        return base.IsDirty || this._sessions.IsDirty;
      }
    }

    /// <summary>
    /// The Patient row is created and saved first, active and not a template, so _patientID already
    /// holds its ID when base.Insert writes the episode. Axis rows are then added with doDelete
    /// false, because a new episode has no PlanDiagnosis rows to clear, and only for a list whose
    /// BeenUpdated flag is set.
    /// </summary>
    public override void Insert(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
    {
      Patient patient = Patient.CreateNew();
      patient.IsActive = true;
      patient.IsTemplate = false;
      patient.Save();
      this._patientID = patient.PatientID;
      base.Insert(parentObject, propertyMap);
      if (this.Axis1 != null && this.Axis1.BeenUpdated) this.UpdateAxis(this.Axis1, 1, false);
      if (this.Axis2 != null && this.Axis2.BeenUpdated) this.UpdateAxis(this.Axis2, 2, false);

    }

    /// <summary>
    /// For an inactive episode, two commands run before base.Update: the patient linked through
    /// Episode.PatientID gets IsActive = 0, and ExternalID is cleared on every session of the
    /// episode. After the base update, changed axis 1 and 2 lists replace their stored rows.
    /// </summary>
    public override void Update(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
    {
      if (!this._isActive)
      {
        Common.CurrentDataProvider.ExecuteCommand("UPDATE Patient SET IsActive = 0 WHERE PatientID IN (SELECT PatientID FROM Episode WHERE EpisodeID = @EpisodeID)", new System.Data.Common.DbParameter[] { Common.CurrentDataProvider.CreateParameter("@EpisodeID", this._episodeID) });
        Common.CurrentDataProvider.ExecuteCommand("UPDATE [Session] SET ExternalID = Null WHERE EpisodeID = @EpisodeID", new System.Data.Common.DbParameter[] { Common.CurrentDataProvider.CreateParameter("@EpisodeID", this._episodeID) });
      }
      base.Update(parentObject, propertyMap);
      if (this.Axis1 != null && this.Axis1.BeenUpdated) this.UpdateAxis(this.Axis1, 1, true);
      if (this.Axis2 != null && this.Axis2.BeenUpdated) this.UpdateAxis(this.Axis2, 2, true);
    }

    /// <summary>
    /// With doDelete, every PlanDiagnosis row for this episode and diagnosis type is removed first,
    /// then one row is inserted per list entry, so the table ends up matching the list. Example:
    /// axis 2 with two entries deletes all type-2 rows and inserts two; an empty list leaves none.
    /// Without doDelete, the rows are only added.
    /// </summary>
    private void UpdateAxis(AxisSyncCollection axes, int type, bool doDelete)
    {
      if (doDelete)
      {
        System.Data.Common.DbParameter[] deleteParameters = new System.Data.Common.DbParameter[2];
        deleteParameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", this._episodeID);
        deleteParameters[1] = Common.CurrentDataProvider.CreateParameter("@DiagnosisTypeID", type);
        Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PlanDiagnosis WHERE EpisodeID = @EpisodeID AND DiagnosisTypeID = @DiagnosisTypeID", deleteParameters);
      }
      foreach (AxisSync diagnosis in axes)
      {
        System.Data.Common.DbParameter[] parameters = new System.Data.Common.DbParameter[4];
        parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", this._episodeID);
        parameters[1] = Common.CurrentDataProvider.CreateParameter("@DiagnosisTypeID", type);
        parameters[2] = Common.CurrentDataProvider.CreateParameter("@Description", diagnosis.Descripiton);
        parameters[3] = Common.CurrentDataProvider.CreateParameter("@LegalCode", diagnosis.LegalCode);
        Common.CurrentDataProvider.ExecuteCommand("INSERT INTO PlanDiagnosis (EpisodeID, DiagnosisTypeID, Description, LegalCode) VALUES (@EpisodeID, @DiagnosisTypeID, @Description, @LegalCode)", parameters);
      }
    }

    /// <summary>
    /// Validation fails unless both the last name and the first name are non-empty strings.
    /// </summary>
    protected override void AddBusinessRules()
    {
      base.ValidationRules.AddRule(CommonRules.StringRequired, "LastName");
      base.ValidationRules.AddRule(CommonRules.StringRequired, "FirstName");
    }

    /// <summary>
    /// Example: last name "B" and first name "A" give "B, A".
    /// </summary>
    public override string ToString()
    {
      return this._lastName + ", " + this._firstName;
    }

    /// <summary>
    /// Lower-cased last and first names joined by commas, with nulls becoming empty strings; the
    /// middle initial is added only when it is not null. Example: "Abc", "De", "F" give "abc,de,f",
    /// and without an initial "abc,de". An empty initial still adds a trailing comma: "abc,de,".
    /// </summary>
    public override string CompareValue()
    {
      if (this._middleInitial != null)
        return (this._lastName ?? "").ToLower() + "," + (this._firstName ?? "").ToLower() + "," + this._middleInitial.ToLower();
      else
        return (this._lastName ?? "").ToLower() + "," + (this._firstName ?? "").ToLower();
    }

    /// <summary>
    /// Never returns null: a missing ID number becomes an empty string.
    /// </summary>
    public override string CompareAltValue()
    {
      if (this._iDNumber == null) return "";
      return this._iDNumber;
    }

    /// <summary>
    /// After the base link, and only if the external episode carries external sessions: the
    /// Sessions parent is set if missing, the external sessions are copied in, then
    /// EstablishLinks(SyncAction.Delete) runs and then AutoMatch. If the external episode has no
    /// sessions, this episode's sessions are left as they were.
    /// </summary>
    public override void AddLink(SyncObjectBase<EpisodeSync> externalItem, bool isNew)
    {
      base.AddLink(externalItem, isNew);
      if (((EpisodeSync)externalItem).Sessions.ExternalObjects != null)
      {
        if (this.Sessions.Parent == null) this.Sessions.Parent = this;
        this.Sessions.ExternalObjects = ((EpisodeSync)externalItem).Sessions.ExternalObjects;
        this.Sessions.EstablishLinks(SyncAction.Delete);
        this.Sessions.AutoMatch();
      }
    }

    /// <summary>
    /// Undoes linking at both levels: it drops the external session list and calls RemoveLink on
    /// each session that still has a SyncLink, skipping the rest.
    /// </summary>
    public override void RemoveLink()
    {
      base.RemoveLink();
      this._sessions.ExternalObjects = null;
      foreach (var session in this._sessions)
      {
        if (session.SyncLink != null)
          session.RemoveLink();
      }
    }

    /// <summary>
    /// The base output comes first, then the lists for axes 1, 2 and 4 in that order, each skipped
    /// when null; axes 3 and 5 are not added here.
    /// </summary>
    internal override void OutputToXML(XmlWriter writer, string elementName)
    {
      base.OutputToXML(writer, elementName);
      if (this._axis1 != null) WriteAxis(writer, this._axis1, 1);
      if (this._axis2 != null) WriteAxis(writer, this._axis2, 2);
      if (this._axis4 != null) WriteAxis(writer, this._axis4, 4);
    }

    /// <summary>
    /// Writes a wrapper element named "Axis" plus the number plus "Diagnoses", with one child named
    /// "Axis" plus the number for each entry. Each child gets a Code attribute from LegalCode and a
    /// Description attribute from Descripiton, each left out when null. Example: number 2 with one
    /// entry gives Axis2Diagnoses containing a single Axis2 element.
    /// </summary>
    private void WriteAxis(XmlWriter writer, AxisSyncCollection axes, int number)
    {
      writer.WriteStartElement("Axis" + number.ToString() + "Diagnoses");
      foreach (AxisSync axis in axes)
      {
        writer.WriteStartElement("Axis" + number.ToString());
        if (axis.LegalCode != null) writer.WriteAttributeString("Code", axis.LegalCode);
        if (axis.Descripiton != null) writer.WriteAttributeString("Description", axis.Descripiton);
        writer.WriteEndElement();
      }
      writer.WriteEndElement();
    }
  }
}
