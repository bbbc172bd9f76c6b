/*
 * Represents one treatment episode of a patient as a business object. It holds demographic fields
 * kept separately from the patient, clinical notes, and a graph of child collections: sessions,
 * insurances with their authorizations, diagnoses, plan problems, pick-list items and custom field
 * values. GetByID loads the whole graph in one batch, and the overridden Insert, Update and Delete
 * write it back. Setters report changes through PropertyHasChanged, and IsDirty also looks at all
 * child collections except PreviousEpisodes. Authorization accounting has a fixed order:
 * RedistributeSessions first assigns countable sessions to usable authorizations, and
 * RemainingSessions and the alert methods then read the resulting counters. Static members build
 * dialect-specific reporting SQL, and under DatabaseType.Access each insert and update also
 * refreshes a denormalized EpisodeSummary row.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;
using System.Linq;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Some fields are tagged NonSerialized: the current user, the export stamps, LastChanged,
  /// PreviousEpisodes and ExternalID. Serialization leaves them out, and after deserialization they
  /// hold their type defaults because field initializers do not run then. PreviousEpisodes
  /// therefore comes back null, not as an empty collection. The ICustomFieldsUser side is served by
  /// FieldValues, which CreateNew, CopyEpisode and LoadCustomFields each replace with a freshly
  /// loaded collection.
  /// </summary>
  [Serializable]
  public class Episode : BusinessObject<Episode>, ICustomFieldsUser
  {
    #region Attributes

    private int _episodeID;
    /// <summary>
    /// Owning patient. Save and CopyEpisode dereference it without a null check, so those paths
    /// need a patient to be set. The two validation rules instead treat a missing patient as
    /// passing.
    /// </summary>
    private Patient _patient;
    private Team _team;
    private Provider _provider;
    private Provider _supervisor;
    private string _iDNumber;
    private string _firstName;
    private string _lastName;
    private string _middleInitial;
    /// <summary>
    /// Per patient, the start date acts as the discriminator. The uniqueness rule rejects a second
    /// episode of the same patient with an equal value. The reporting and alert queries treat a
    /// patient's latest episode as the one whose start date equals that patient's maximum.
    /// </summary>
    private DateTime? _treatmentStartDate = null;
    private DateTime? _treatmentEndDate = null;
    private DateTime? _lastReviewDate = null;
    private bool _hadPreviousTreatment;
    private string _address1;
    private string _address2;
    private string _city;
    private string _state;
    private string _zip;
    private string _homePhone;
    private string _workPhone;
    private string _emailAddress;
    private DateTime? _birthDay;
    private string _gender;
    private string _socialSecurity;
    private string _maritalStatus;
    private string _race;
    private string _employer;
    private string _referalSource;
    private string _psychiatrist;
    private string _physician;
    private string _militaryRank;
    private Provider _intakeInterview;
    private DateTime? _interviewDate;
    private string _personInterviewed;
    [ControlType(FieldType.RichText)]
    private string _generalNotes;
    private string _prognosisRating;
    [ControlType(FieldType.RichText)]
    private string _prognosisRationale;
    private string _axis3;
    [PickList("Axis V")]
    private PickListValue _currentAxis5;
    [PickList("Axis V")]
    private PickListValue _priorAxis5;
    [PickList("Stress Severity")]
    private PickListValue _stressSeverity;
    [ControlType(FieldType.RichText)]
    private string _modalityNote;
    [ControlType(FieldType.RichText)]
    private string _approachNote;
    [ControlType(FieldType.RichText)]
    private string _interpretationNote;
    private string _department;
    private string _setting;
    [ControlType(FieldType.RichText)]
    private string _familyHistory;
    [ControlType(FieldType.RichText)]
    private string _developmentalHistory;
    private string _substanceHistory;
    [ControlType(FieldType.RichText)]
    private string _socioEconomicHistory;
    [ControlType(FieldType.RichText)]
    private string _psychiatricHistory;
    [ControlType(FieldType.RichText)]
    private string _medicalHistory;
    [ControlType(FieldType.RichText)]
    private string _aftercarePlanDischargeSummary;
    private short? _projectedSessions = null;
    private string _competentFinancial;
    private string _competentSelfCare;
    private string _followUpCare;
    private string _referralMadeTo;
    private string _placementRecommendation;
    private string _vocationalPlan;
    private DateTime? _projectedResolutionDate;
    private string _dischargePercent;
    [ControlType(FieldType.RichText)]
    private string _patientResponse;
    [ControlType(FieldType.RichText)]
    private string _significantOtherResponse;
    [ControlType(FieldType.RichText)]
    private string _assessmentSummary;
    /// <summary>
    /// Provider ID of whoever currently has the episode open, stored in the CurrentUser column.
    /// OpenedBy compares the stored value with the calling provider and reports -1 as the
    /// administrator. MarkAsClosed sets it to null and saves.
    /// </summary>
    [NonSerialized]
    private int? _currentUser = null;
    private DateTime? _lastOpenedDate = null;
    private int? _lastOpenedBy = null;
    /// <summary>
    /// A new GUID is generated per instance unless one is assigned. Unlike EpisodeID, the GUID is
    /// the identity shared between rows. SaveRestored retires stored rows carrying the same GUID,
    /// and GetActiveEpisodeID finds the undeleted row among them. GetIDByGuid and GetByGuid look
    /// episodes up by it.
    /// </summary>
    private Guid _episodeGUID = Guid.NewGuid();
    private bool _deleted;
    [NonSerialized]
    private DateTime? _lastExportedDate = null;
    [NonSerialized]
    private int? _lastExportedBy = null;
    /// <summary>
    /// Written only inside Insert, on every insert, and inside Update, only when the episode's own
    /// fields are dirty. It has no setter, so no other code can move it.
    /// </summary>
    [NonSerialized]
    private DateTime? _lastChanged = null;
    private bool _patientProvidedNotice;
    private bool _patientSignedAcknowledgement;
    private bool _receiptFormWitnessed;

    /// <summary>
    /// Child collections are created eagerly, so on a constructed instance their getters return a
    /// collection rather than null. GetByID fills them in place, and ApplyDefaultValues,
    /// CopyEpisode and the pathway methods add to them.
    /// </summary>
    private EpisodeInsuranceCollection _episodeInsurances = new EpisodeInsuranceCollection();
    private CareLevelCollection _careLevels = new CareLevelCollection();
    private RequestedAmendmentCollection _requestedAmendments = new RequestedAmendmentCollection();
    private SessionCollection _sessions = new SessionCollection();
    private EpisodeDisclosureCollection _episodeDisclosures = new EpisodeDisclosureCollection();
    /// <summary>
    /// Axis 1 and Axis 2 diagnoses come from one PlanDiagnosis table. The DiagnosisType given to
    /// each collection matches the type GetByID checks when it splits the loaded rows between them.
    /// </summary>
    private PlanDiagnosisCollection _planAxis1Diagnoses = new PlanDiagnosisCollection(DiagnosisType.Axis1);
    private PlanDiagnosisCollection _planAxis2Diagnoses = new PlanDiagnosisCollection(DiagnosisType.Axis2);
    private EpisodeEvaluationCollection _episodeEvaluations = new EpisodeEvaluationCollection();
    private EpisodeFileCollection _episodeFiles = new EpisodeFileCollection();
    private AssessmentResultCollection _assessmentResults = new AssessmentResultCollection();
    /// <summary>
    /// These pick-list names are the same strings GetByID compares against PickList.Name when it
    /// sorts EpisodeItem rows into the five item collections. Renaming a list on either side leaves
    /// that list's items unloaded.
    /// </summary>
    private EpisodeItemCollection _dischargeCriteria = new EpisodeItemCollection("Discharge Criteria");
    private EpisodeItemCollection _strengths = new EpisodeItemCollection("Strengths");
    private EpisodeItemCollection _weaknesses = new EpisodeItemCollection("Weaknesses");
    private PlanProblemCollection _planProblems = new PlanProblemCollection();
    private EpisodeItemCollection _approaches = new EpisodeItemCollection("Approaches");
    private EpisodeModalityCollection _episodeModalitys = new EpisodeModalityCollection();
    private EpisodeMedicationCollection _episodeMedications = new EpisodeMedicationCollection();
    private EpisodeItemCollection _axis4Stressors = new EpisodeItemCollection("Stressors Axis IV");
    private AddictionAssessmentCollection _addictionAssessments = new AddictionAssessmentCollection();
    private AddictionStageCollection _addictionStages = new AddictionStageCollection();
    /// <summary>
    /// Read-only display list of the patient's other episodes. GetByID and CopyEpisode fill it from
    /// the database. It is the one collection IsDirty ignores.
    /// </summary>
    [NonSerialized]
    [Column(false)]
    private EpisodeInfoCollection _previousEpisodes = new EpisodeInfoCollection();
    /// <summary>
    /// Count of authorized-type sessions for which no authorization was found. It stays null until
    /// RedistributeSessions sets it. The SessionsNotAuthorizedOverall getter hides it whenever
    /// there is no active insurance.
    /// </summary>
    [Column(false)]
    private int? _sessionsNotAuthorizedOverall = null;
    /// <summary>
    /// Replaced wholesale rather than filled: CreateNew and CopyEpisode assign a freshly fetched
    /// set, and LoadCustomFields assigns the reloaded one.
    /// </summary>
    private FieldValueCollection _fieldValues = new FieldValueCollection();
    [NonSerialized]
    private string _externalID;

    #endregion
    #region Constructor
    /// <summary>
    /// Only sessions, insurances and files get their Parent pointed at this episode here. The other
    /// child collections are not given a parent by this class.
    /// </summary>
    public Episode()
    {
      _sessions.Parent = this;
      _episodeInsurances.Parent = this;
      _episodeFiles.Parent = this;
    }
    #endregion
    #region Properties

    /// <summary>
    /// Returns the int key boxed as object, which is 0 for an unsaved instance.
    /// </summary>
    public override object GetPrimaryKey()
    {
      return _episodeID;
    }

    public int EpisodeID
    {
      get { return _episodeID; }
    }

    public Patient Patient
    {
      get { return _patient; }
      // Like the setters below, this one assigns and calls PropertyHasChanged only when the new
      // value differs. For strings the != test compares content. For reference types such as
      // Patient it compares references, unless that type overloads the operator, so assigning an
      // equal but distinct instance still counts as a change.
      set
      {
        if (value != _patient)
        {
          _patient = value;
          PropertyHasChanged("Patient");
        }
      }
    }


    public Team Team
    {
      get { return _team; }
      set
      {
        if (value != _team)
        {
          _team = value;
          PropertyHasChanged("Team");
        }
      }
    }

    public Provider Provider
    {
      get { return _provider; }
      set
      {
        if (value != _provider)
        {
          _provider = value;
          PropertyHasChanged("Provider");
        }
      }
    }

    public Provider Supervisor
    {
      get { return _supervisor; }
      set
      {
        if (value != _supervisor)
        {
          _supervisor = value;
          PropertyHasChanged("Supervisor");
        }
      }
    }
    public string IDNumber
    {
      get { return _iDNumber; }
      set
      {
        if (value != _iDNumber)
        {
          _iDNumber = value;
          PropertyHasChanged("IDNumber");
        }
      }
    }
    public string FirstName
    {
      get { return _firstName; }
      set
      {
        if (value != _firstName)
        {
          _firstName = value;
          PropertyHasChanged("FirstName");
        }
      }
    }
    public string LastName
    {
      get { return _lastName; }
      set
      {
        if (value != _lastName)
        {
          _lastName = value;
          PropertyHasChanged("LastName");
        }
      }
    }
    public string MiddleInitial
    {
      get { return _middleInitial; }
      // The inequality test runs before whitespace is turned into null. Assigning "  " while the
      // stored value is null therefore still calls PropertyHasChanged, although the stored value
      // ends up null again. Turning blanks into null also keeps them within the one-character
      // limit set in AddBusinessRules.
      set
      {
        if (value != _middleInitial)
        {
          _middleInitial = value;
          if (string.IsNullOrWhiteSpace(_middleInitial))
          {
            _middleInitial = null; // force blank fields to be null
          }
          PropertyHasChanged("MiddleInitial");
        }
      }
    }
    public DateTime? TreatmentStartDate
    {
      get { return _treatmentStartDate; }
      set
      {
        if (value != _treatmentStartDate)
        {
          _treatmentStartDate = value;
          PropertyHasChanged("TreatmentStartDate");
        }
      }
    }
    public DateTime? TreatmentEndDate
    {
      get { return _treatmentEndDate; }
      set
      {
        if (value != _treatmentEndDate)
        {
          _treatmentEndDate = value;
          PropertyHasChanged("TreatmentEndDate");
        }
      }
    }
    public DateTime? LastReviewDate
    {
      get { return _lastReviewDate; }
      set
      {
        if (value != _lastReviewDate)
        {
          _lastReviewDate = value;
          PropertyHasChanged("LastReviewDate");
        }
      }
    }
    public bool HadPreviousTreatment
    {
      get { return _hadPreviousTreatment; }
      set
      {
        if (value != _hadPreviousTreatment)
        {
          _hadPreviousTreatment = value;
          PropertyHasChanged("HadPreviousTreatment");
        }
      }
    }
    public string Address1
    {
      get { return _address1; }
      set
      {
        if (value != _address1)
        {
          _address1 = value;
          PropertyHasChanged("Address1");
        }
      }
    }
    public string Address2
    {
      get { return _address2; }
      set
      {
        if (value != _address2)
        {
          _address2 = value;
          PropertyHasChanged("Address2");
        }
      }
    }
    public string City
    {
      get { return _city; }
      set
      {
        if (value != _city)
        {
          _city = value;
          PropertyHasChanged("City");
        }
      }
    }
    public string State
    {
      get { return _state; }
      set
      {
        if (value != _state)
        {
          _state = value;
          PropertyHasChanged("State");
        }
      }
    }
    public string Zip
    {
      get { return _zip; }
      set
      {
        if (value != _zip)
        {
          _zip = value;
          PropertyHasChanged("Zip");
        }
      }
    }
    public string HomePhone
    {
      get { return _homePhone; }
      set
      {
        if (value != _homePhone)
        {
          _homePhone = value;
          PropertyHasChanged("HomePhone");
        }
      }
    }
    public string WorkPhone
    {
      get { return _workPhone; }
      set
      {
        if (value != _workPhone)
        {
          _workPhone = value;
          PropertyHasChanged("WorkPhone");
        }
      }
    }
    public string EmailAddress
    {
      get { return _emailAddress; }
      set
      {
        if (value != _emailAddress)
        {
          _emailAddress = value;
          PropertyHasChanged("EmailAddress");
        }
      }
    }
    public DateTime? BirthDay
    {
      get { return _birthDay; }
      set
      {
        // Age has no backing field and is computed from the birthday, so a birthday change reports
        // Age as changed too.
        if (value != _birthDay)
        {
          _birthDay = value;
          PropertyHasChanged("BirthDay");
          PropertyHasChanged("Age");
        }
      }
    }
    public string Gender
    {
      get { return _gender; }
      set
      {
        if (value != _gender)
        {
          _gender = value;
          PropertyHasChanged("Gender");
        }
      }
    }
    public string SocialSecurity
    {
      get { return _socialSecurity; }
      set
      {
        if (value != _socialSecurity)
        {
          _socialSecurity = value;
          PropertyHasChanged("SocialSecurity");
        }
      }
    }
    public string MaritalStatus
    {
      get { return _maritalStatus; }
      set
      {
        if (value != _maritalStatus)
        {
          _maritalStatus = value;
          PropertyHasChanged("MaritalStatus");
        }
      }
    }
    public string Race
    {
      get { return _race; }
      set
      {
        if (value != _race)
        {
          _race = value;
          PropertyHasChanged("Race");
        }
      }
    }
    public string Employer
    {
      get { return _employer; }
      set
      {
        if (value != _employer)
        {
          _employer = value;
          PropertyHasChanged("Employer");
        }
      }
    }
    public string ReferalSource
    {
      get { return _referalSource; }
      set
      {
        if (value != _referalSource)
        {
          _referalSource = value;
          PropertyHasChanged("ReferalSource");
        }
      }
    }
    public string Psychiatrist
    {
      get { return _psychiatrist; }
      set
      {
        if (value != _psychiatrist)
        {
          _psychiatrist = value;
          PropertyHasChanged("Psychiatrist");
        }
      }
    }
    public string Physician
    {
      get { return _physician; }
      set
      {
        if (value != _physician)
        {
          _physician = value;
          PropertyHasChanged("Physician");
        }
      }
    }
    public string MilitaryRank
    {
      get { return _militaryRank; }
      set
      {
        if (value != _militaryRank)
        {
          _militaryRank = value;
          PropertyHasChanged("MilitaryRank");
        }
      }
    }
    public Provider IntakeInterview
    {
      get { return _intakeInterview; }
      set
      {
        if (value != _intakeInterview)
        {
          _intakeInterview = value;
          PropertyHasChanged("IntakeInterview");
        }
      }
    }
    public DateTime? InterviewDate
    {
      get { return _interviewDate; }
      set
      {
        if (value != _interviewDate)
        {
          _interviewDate = value;
          PropertyHasChanged("InterviewDate");
        }
      }
    }
    public string PersonInterviewed
    {
      get { return _personInterviewed; }
      set
      {
        if (value != _personInterviewed)
        {
          _personInterviewed = value;
          PropertyHasChanged("PersonInterviewed");
        }
      }
    }
    public string GeneralNotes
    {
      get { return _generalNotes; }
      set
      {
        if (value != _generalNotes)
        {
          _generalNotes = value;
          PropertyHasChanged("GeneralNotes");
        }
      }
    }
    public string PrognosisRating
    {
      get { return _prognosisRating; }
      set
      {
        if (value != _prognosisRating)
        {
          _prognosisRating = value;
          PropertyHasChanged("PrognosisRating");
        }
      }
    }
    public string PrognosisRationale
    {
      get { return _prognosisRationale; }
      set
      {
        if (value != _prognosisRationale)
        {
          _prognosisRationale = value;
          PropertyHasChanged("PrognosisRationale");
        }
      }
    }
    public string Axis3
    {
      get { return _axis3; }
      set
      {
        if (value != _axis3)
        {
          _axis3 = value;
          PropertyHasChanged("Axis3");
        }
      }
    }
    public PickListValue CurrentAxis5
    {
      get { return _currentAxis5; }
      set
      {
        if (value != _currentAxis5)
        {
          _currentAxis5 = value;
          PropertyHasChanged("CurrentAxis5");
        }
      }
    }
    public PickListValue PriorAxis5
    {
      get { return _priorAxis5; }
      set
      {
        if (value != _priorAxis5)
        {
          _priorAxis5 = value;
          PropertyHasChanged("PriorAxis5");
        }
      }
    }
    public PickListValue StressSeverity
    {
      get { return _stressSeverity; }
      set
      {
        if (value != _stressSeverity)
        {
          _stressSeverity = value;
          PropertyHasChanged("StressSeverity");
        }
      }
    }
    public string ModalityNote
    {
      get { return _modalityNote; }
      set
      {
        if (value != _modalityNote)
        {
          _modalityNote = value;
          PropertyHasChanged("ModalityNote");
        }
      }
    }
    public string ApproachNote
    {
      get { return _approachNote; }
      set
      {
        if (value != _approachNote)
        {
          _approachNote = value;
          PropertyHasChanged("ApproachNote");
        }
      }
    }
    public string InterpretationNote
    {
      get { return _interpretationNote; }
      set
      {
        if (value != _interpretationNote)
        {
          _interpretationNote = value;
          PropertyHasChanged("InterpretationNote");
        }
      }
    }
    public string Department
    {
      get { return _department; }
      set
      {
        if (value != _department)
        {
          _department = value;
          PropertyHasChanged("Department");
        }
      }
    }
    public string Setting
    {
      get { return _setting; }
      set
      {
        if (value != _setting)
        {
          _setting = value;
          PropertyHasChanged("Setting");
        }
      }
    }
    public string FamilyHistory
    {
      get { return _familyHistory; }
      set
      {
        if (value != _familyHistory)
        {
          _familyHistory = value;
          PropertyHasChanged("FamilyHistory");
        }
      }
    }
    public string DevelopmentalHistory
    {
      get { return _developmentalHistory; }
      set
      {
        if (value != _developmentalHistory)
        {
          _developmentalHistory = value;
          PropertyHasChanged("DevelopmentalHistory");
        }
      }
    }
    public string SubstanceHistory
    {
      get { return _substanceHistory; }
      set
      {
        if (value != _substanceHistory)
        {
          _substanceHistory = value;
          PropertyHasChanged("SubstanceHistory");
        }
      }
    }
    public string SocioEconomicHistory
    {
      get { return _socioEconomicHistory; }
      set
      {
        if (value != _socioEconomicHistory)
        {
          _socioEconomicHistory = value;
          PropertyHasChanged("SocioEconomicHistory");
        }
      }
    }
    public string PsychiatricHistory
    {
      get { return _psychiatricHistory; }
      set
      {
        if (value != _psychiatricHistory)
        {
          _psychiatricHistory = value;
          PropertyHasChanged("PsychiatricHistory");
        }
      }
    }
    public string MedicalHistory
    {
      get { return _medicalHistory; }
      set
      {
        if (value != _medicalHistory)
        {
          _medicalHistory = value;
          PropertyHasChanged("MedicalHistory");
        }
      }
    }
    public string AftercarePlanDischargeSummary
    {
      get { return _aftercarePlanDischargeSummary; }
      set
      {
        if (value != _aftercarePlanDischargeSummary)
        {
          _aftercarePlanDischargeSummary = value;
          PropertyHasChanged("AftercarePlanDischargeSummary");
        }
      }
    }
    public short? ProjectedSessions
    {
      get { return _projectedSessions; }
      set
      {
        if (value != _projectedSessions)
        {
          _projectedSessions = value;
          PropertyHasChanged("ProjectedSessions");
        }
      }
    }
    public string CompetentFinancial
    {
      get { return _competentFinancial; }
      set
      {
        if (value != _competentFinancial)
        {
          _competentFinancial = value;
          PropertyHasChanged("CompetentFinancial");
        }
      }
    }
    public string CompetentSelfCare
    {
      get { return _competentSelfCare; }
      set
      {
        if (value != _competentSelfCare)
        {
          _competentSelfCare = value;
          PropertyHasChanged("CompetentSelfCare");
        }
      }
    }
    public string FollowUpCare
    {
      get { return _followUpCare; }
      set
      {
        if (value != _followUpCare)
        {
          _followUpCare = value;
          PropertyHasChanged("FollowUpCare");
        }
      }
    }
    public string ReferralMadeTo
    {
      get { return _referralMadeTo; }
      set
      {
        if (value != _referralMadeTo)
        {
          _referralMadeTo = value;
          PropertyHasChanged("ReferralMadeTo");
        }
      }
    }
    public string PlacementRecommendation
    {
      get { return _placementRecommendation; }
      set
      {
        if (value != _placementRecommendation)
        {
          _placementRecommendation = value;
          PropertyHasChanged("PlacementRecommendation");
        }
      }
    }
    public string VocationalPlan
    {
      get { return _vocationalPlan; }
      set
      {
        if (value != _vocationalPlan)
        {
          _vocationalPlan = value;
          PropertyHasChanged("VocationalPlan");
        }
      }
    }
    public DateTime? ProjectedResolutionDate
    {
      get { return _projectedResolutionDate; }
      set
      {
        if (value != _projectedResolutionDate)
        {
          _projectedResolutionDate = value;
          PropertyHasChanged("ProjectedResolutionDate");
        }
      }
    }
    public string DischargePercent
    {
      get { return _dischargePercent; }
      set
      {
        if (value != _dischargePercent)
        {
          _dischargePercent = value;
          PropertyHasChanged("DischargePercent");
        }
      }
    }
    public string PatientResponse
    {
      get { return _patientResponse; }
      set
      {
        if (value != _patientResponse)
        {
          _patientResponse = value;
          PropertyHasChanged("PatientResponse");
        }
      }
    }
    public string SignificantOtherResponse
    {
      get { return _significantOtherResponse; }
      set
      {
        if (value != _significantOtherResponse)
        {
          _significantOtherResponse = value;
          PropertyHasChanged("SignificantOtherResponse");
        }
      }
    }
    public string AssessmentSummary
    {
      get { return _assessmentSummary; }
      set
      {
        if (value != _assessmentSummary)
        {
          _assessmentSummary = value;
          PropertyHasChanged("AssessmentSummary");
        }
      }
    }
    /// <summary>
    /// Lock marker backed by _currentUser. Setting it changes only the in-memory value; OpenedBy
    /// reads the stored column, so the change takes effect for other users only once the episode is
    /// saved.
    /// </summary>
    public int? CurrentUser
    {
      get { return _currentUser; }
      set
      {
        if (value != _currentUser)
        {
          _currentUser = value;
          PropertyHasChanged("CurrentUser");
        }
      }
    }
    public DateTime? LastOpenedDate
    {
      get { return _lastOpenedDate; }
      set
      {
        if (value != _lastOpenedDate)
        {
          _lastOpenedDate = value;
          PropertyHasChanged("LastOpenedDate");
        }
      }
    }
    public int? LastOpenedBy
    {
      get { return _lastOpenedBy; }
      set
      {
        if (value != _lastOpenedBy)
        {
          _lastOpenedBy = value;
          PropertyHasChanged("LastOpenedBy");
        }
      }
    }
    /// <summary>
    /// Assigning a GUID ties this instance to any stored rows that carry the same value.
    /// SaveRestored retires those rows when it saves this instance as their successor.
    /// </summary>
    public Guid EpisodeGUID
    {
      get { return _episodeGUID; }
      set
      {
        if (value != _episodeGUID)
        {
          _episodeGUID = value;
          PropertyHasChanged("EpisodeGUID");
        }
      }
    }
    public bool Deleted
    {
      get { return _deleted; }
      set
      {
        if (value != _deleted)
        {
          _deleted = value;
          PropertyHasChanged("Deleted");
        }
      }
    }
    public DateTime? LastExportedDate
    {
      get { return _lastExportedDate; }
      set
      {
        if (value != _lastExportedDate)
        {
          _lastExportedDate = value;
          PropertyHasChanged("LastExportedDate");
        }
      }
    }
    public int? LastExportedBy
    {
      get { return _lastExportedBy; }
      set
      {
        if (value != _lastExportedBy)
        {
          _lastExportedBy = value;
          PropertyHasChanged("LastExportedBy");
        }
      }
    }
    public bool PatientProvidedNotice
    {
      get { return _patientProvidedNotice; }
      set
      {
        if (value != _patientProvidedNotice)
        {
          _patientProvidedNotice = value;
          PropertyHasChanged("PatientProvidedNotice");
        }
      }
    }
    public bool PatientSignedAcknowledgement
    {
      get { return _patientSignedAcknowledgement; }
      set
      {
        if (value != _patientSignedAcknowledgement)
        {
          _patientSignedAcknowledgement = value;
          PropertyHasChanged("PatientSignedAcknowledgement");
        }
      }
    }
    public bool ReceiptFormWitnessed
    {
      get { return _receiptFormWitnessed; }
      set
      {
        if (value != _receiptFormWitnessed)
        {
          _receiptFormWitnessed = value;
          PropertyHasChanged("ReceiptFormWitnessed");
        }
      }
    }
    /// <summary>
    /// SaveRestored overwrites this with the value read from the stored row sharing the GUID.
    /// ActivateEpisodeByExternalID looks rows up by it. AddBusinessRules caps its length at 255.
    /// </summary>
    public string ExternalID
    {
      get { return _externalID; }
      set
      {
        if (value != _externalID)
        {
          _externalID = value;
          PropertyHasChanged("ExternalID");
        }
      }
    }
    /// <summary>
    /// This is not an editable property.
    /// </summary>
    public DateTime? LastChanged
    {
      // Set to the current time by Insert, and by Update when base.IsDirty is true. Edits that
      // touch only child collections leave it unchanged.
      get { return _lastChanged; }
    }

    /// <summary>
    /// Collection of Insurances
    /// </summary>
    public EpisodeInsuranceCollection Insurances
    {
      get { return _episodeInsurances; }
    }

    public List<EpisodeInsurance> ActiveInsurances
    {
      // Builds a new filtered list on each read, so the result is a snapshot. Adding to it does
      // not add to Insurances. Members below that read it twice filter the collection twice.
      get { return _episodeInsurances.Where(i => i.IsActive).ToList(); }
    }

    public CareLevelCollection CareLevels
    {
      get { return _careLevels; }
    }

    public RequestedAmendmentCollection RequestedAmendments
    {
      get { return _requestedAmendments; }
    }

    /// <summary>
    /// Collection of Sessions
    /// </summary>
    public SessionCollection Sessions
    {
      get { return _sessions; }
    }

    public EpisodeDisclosureCollection Disclosures
    {
      get { return _episodeDisclosures; }
    }

    public PlanDiagnosisCollection PlanAxis1Diagnoses
    {
      get { return _planAxis1Diagnoses; }
    }

    public PlanDiagnosisCollection PlanAxis2Diagnoses
    {
      get { return _planAxis2Diagnoses; }
    }

    public EpisodeEvaluationCollection Evaluations
    {
      get { return _episodeEvaluations; }
    }

    public EpisodeFileCollection Files
    {
      get { return _episodeFiles; }
    }

    public AssessmentResultCollection AssessmentResults
    {
      get { return _assessmentResults; }
    }

    public PlanProblemCollection PlanProblems
    {
      get { return _planProblems; }
    }

    public EpisodeModalityCollection Modalities
    {
      get { return _episodeModalitys; }
    }

    public EpisodeMedicationCollection Medications
    {
      get { return _episodeMedications; }
    }

    public EpisodeItemCollection DischargeCriteria
    {
      get { return _dischargeCriteria; }
    }

    public EpisodeItemCollection Strengths
    {
      get { return _strengths; }
    }

    public EpisodeItemCollection Weaknesses
    {
      get { return _weaknesses; }
    }

    public EpisodeItemCollection Approaches
    {
      get { return _approaches; }
    }

    public EpisodeItemCollection Axis4Stressors
    {
      get { return _axis4Stressors; }
    }

    public EpisodeInfoCollection PreviousEpisodes
    {
      // GetByID fills this with the patient's other undeleted episodes. CopyEpisode fills it with
      // all of the patient's undeleted episodes, the source included.
      get { return _previousEpisodes; }
    }

    public AddictionAssessmentCollection AddictionAssessments
    {
      get { return _addictionAssessments; }
    }

    public AddictionStageCollection AddictionStages
    {
      get { return _addictionStages; }
    }

    public FieldValueCollection FieldValues
    {
      get { return _fieldValues; }
    }

    /// <summary>
    /// True if this object or any child objects have changed
    /// </summary>
    public override bool IsDirty
    {
      // Covers the episode's own fields through base.IsDirty plus every child collection except
      // PreviousEpisodes. Update uses base.IsDirty alone to decide whether to stamp LastChanged.
      get
      {
        return base.IsDirty ||
          _episodeInsurances.IsDirty ||
          _careLevels.IsDirty ||
          _requestedAmendments.IsDirty ||
          _sessions.IsDirty ||
          _episodeDisclosures.IsDirty ||
          _planAxis1Diagnoses.IsDirty ||
          _planAxis2Diagnoses.IsDirty ||
          _episodeEvaluations.IsDirty ||
          _episodeFiles.IsDirty ||
          _assessmentResults.IsDirty ||
          _planProblems.IsDirty ||
          _episodeModalitys.IsDirty ||
          _episodeMedications.IsDirty ||
          _dischargeCriteria.IsDirty ||
          _strengths.IsDirty ||
          _weaknesses.IsDirty ||
          _approaches.IsDirty ||
          _axis4Stressors.IsDirty ||
          _addictionAssessments.IsDirty ||
          _addictionStages.IsDirty ||
          _fieldValues.IsDirty;
      }
    }

    public string FullName
    {
      get
      {
        // The middle initial gets a trailing period only when present, and Trim removes the stray
        // leading space left by a null first name. For example, "Ann", "B", "Lee" gives "Ann B.
        // Lee", and a null first name with "Lee" gives "Lee".
        string returnValue = _firstName;
        if (!string.IsNullOrEmpty(_middleInitial))
        {
          returnValue += " " + _middleInitial + ".";
        }
        returnValue += " " + _lastName;
        return returnValue.Trim();
      }
    }

    public int? Age
    {
      get
      {
        // The age is the year difference, reduced by one if this year's birthday has not yet come.
        // For example, born on 15 August and asked on 10 March fourteen years later: 14, and month
        // 3 < 8, so 13. A 29 February birthday counts as passed only from 1 March in common years,
        // because on 28 February the day test 28 < 29 still subtracts one.
        if (!_birthDay.HasValue)
        {
          return null;
        }
        int returnValue = (DateTime.Today.Year - _birthDay.Value.Year);
        if ((DateTime.Today.Month < _birthDay.Value.Month) ||
          ((DateTime.Today.Month == _birthDay.Value.Month) && (DateTime.Today.Day < _birthDay.Value.Day)))
        {
          returnValue--;
        }
        return returnValue;
      }
    }

    /// <summary>
    /// Number of sessions that have been used
    /// </summary>
    public int SessionsUsed
    {
      get
      {
        // Counts sessions whose IsBillableContact is set, regardless of insurance or authorization
        // dates. This differs from AuthorizedSessionsUsed, which counts CountAsAuthorized sessions
        // inside an authorization's date range.
        int returnValue = 0;
        foreach (Session s in _sessions)
        {
          if (s.IsBillableContact)
          {
            returnValue++;
          }
        }
        return returnValue;
      }
    }

    public string PrimaryProblemName
    {
      get
      {
        // Goes through PrimaryProblem, so with no primary problem the getter returns null and the
        // setter discards the value instead of creating a problem.
        PlanProblem p = PrimaryProblem;
        if (p != null)
        {
          return p.ProblemDescription;
        }
        return null;
      }
      set
      {
        PlanProblem p = PrimaryProblem;
        if (p != null)
        {
          p.ProblemDescription = value;
        }
      }
    }

    public PlanProblem PrimaryProblem
    {
      get
      {
        // Returns the first Primary problem in collection order. If several are marked Primary,
        // the rest are not seen here, by MakePrimary or by PrimarySecondaryProblems. Each access
        // rescans the collection.
        foreach (PlanProblem p in _planProblems)
        {
          if (p.ProblemType == ProblemType.Primary)
          {
            return p;
          }
        }
        return null;
      }
    }

    #endregion
    public static Episode CreateNew()
    {
      // Rules are checked at once, so the blank episode starts with its broken rules recorded,
      // such as the required last name and start date. It does not appear valid until the first
      // edit. Custom field values are fetched with a null object ID because no row exists yet.
      Episode returnValue = new Episode();
      returnValue.ValidationRules.CheckRules();
      returnValue._fieldValues = FieldValue.GetByObject(null, CategoryClass.Episode);
      return returnValue;
    }

    public void MarkAsClosed()
    {
      // Clears the lock before saving, so the saved row no longer names a user. Save also saves
      // the patient, which therefore must be set.
      CurrentUser = null;
      this.Save();
    }

    #region Episode Dates

    public bool CanCreateEpisodeForToday
    {
      get
      {
        // Counts rows that have this episode's own ID and a start date equal to today, and yields
        // true when the count is zero. A reader that returns no row yields false. The ID is
        // spliced into the text, while today's date is passed as a parameter.
        string commandText = "SELECT Count(*) FROM Episode WHERE EpisodeID = " + EpisodeID.ToString() +
          " AND TreatmentStartDate = @Date";
        DbParameter[] parameters = new DbParameter[1];
        parameters[0] = Common.CurrentDataProvider.CreateParameter("@date", DateTime.Today);
        DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text, commandText, parameters);
        bool result = (reader.Read() && reader.GetInt32(0) == 0);
        reader.Close();
        return result;
      }
    }

    #endregion

    #region Copy Methods

    public Episode CopyEpisode(Provider currentProvider)
    {
      // Builds an unsaved follow-up episode for the same patient. Custom fields are fetched fresh
      // rather than copied, so none of the source's custom values carry over.
      Episode result = new Episode();
      result._fieldValues = FieldValue.GetByObject(null, CategoryClass.Episode);
      result.Patient = Patient;
      // Provider and supervisor carry over only when a current provider is passed; with null, both
      // stay unset on the copy.
      if (currentProvider != null)
      {
        result.Provider = currentProvider;
        result.Supervisor = Supervisor;
      }
      result.IDNumber = IDNumber;
      result.FirstName = FirstName;
      result.LastName = LastName;
      result.MiddleInitial = MiddleInitial;
      // The copy is flagged as having had previous treatment because it follows this episode.
      // EmailAddress, team and all clinical collections are not copied. The start date becomes
      // today, which the uniqueness rule rejects if the patient already has an episode starting
      // today.
      result.HadPreviousTreatment = true;
      result.Address1 = Address1;
      result.Address2 = Address2;
      result.City = City;
      result.State = State;
      result.Zip = Zip;
      result.HomePhone = HomePhone;
      result.WorkPhone = WorkPhone;
      result.BirthDay = BirthDay;
      result.Gender = Gender;
      result.SocialSecurity = SocialSecurity;
      result.MaritalStatus = MaritalStatus;
      result.Race = Race;
      result.Employer = Employer;
      result.ReferalSource = ReferalSource;
      result.Psychiatrist = Psychiatrist;
      result.Physician = Physician;
      result.MilitaryRank = MilitaryRank;
      result.TreatmentStartDate = DateTime.Today;

      // fill episode previous info
      DbParameter[] parametersInner = new DbParameter[1];
      // Reads the source's patient ID, so _patient must be set. The copy has no row yet, so unlike
      // the matching query in GetByID this one cannot exclude itself. It lists every undeleted
      // episode of the patient, the source included.
      parametersInner[0] = Common.CurrentDataProvider.CreateParameter("@PatientID", _patient.PatientID);
      string commandTextInner = @"SELECT Episode.EpisodeID, Episode.TreatmentStartDate, Episode.TreatmentEndDate, 
            (SELECT TOP 1 ProblemDescription FROM PlanProblem WHERE ProblemTypeID = 1 AND PlanProblem.EpisodeID = Episode.EpisodeID) AS PrimaryProblem
          FROM  Episode 
          WHERE (Episode.Deleted = 0) AND (Episode.PatientID = @PatientID)";

      IDataReader readerInner = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandTextInner, parametersInner);
      result.PreviousEpisodes.Fill(readerInner);
      readerInner.Close();
      // Defaults are applied last. Psychiatrist, gender, city and state are filled only where the
      // copy still holds null, so copied values win. The default insurance, modality, care level
      // and approach are appended to the empty collections.
      result.ApplyDefaultValues();
      return result;
    }

    /// <summary>
    /// Saves this unsaved instance as the successor of the stored rows that share its GUID. The
    /// order matters. External IDs are read from the old rows before the UPDATE statements clear
    /// them. Then the old rows are flagged Deleted. Only then is this instance saved, so the new
    /// row ends up holding the IDs.
    /// </summary>
    public void SaveRestored()
    {
      if (!IsNew)
      {
        // A loaded episode would itself be among the rows flagged Deleted below, so only new
        // instances are accepted.
        throw new Exception("This can only be called on a new Episode");
      }
      // find the Episode ExternalID and save
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", _episodeGUID);
      // Only a non-null ExternalID is wanted. If no matching row has one, or no row matches, the
      // instance's ExternalID is set to null.
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT ExternalID FROM Episode WHERE EpisodeGUID = @EpisodeGUID AND ExternalID Is Not Null", parameters);
      if (reader.Read() && !reader.IsDBNull(0))
      {
        _externalID = reader.GetString(0);
      }
      else
      {
        _externalID = null;
      }
      reader.Close();
      reader.Dispose();
      // clear all the episode and session external ids
      DbParameter[] parameters1 = new DbParameter[1];
      parameters1[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", _episodeGUID);
      // Flags every stored row with this GUID as Deleted and clears its ExternalID. That leaves
      // the about-to-be-saved row as the only candidate for GetActiveEpisodeID.
      Common.CurrentDataProvider.ExecuteCommand("UPDATE Episode SET Deleted = 1, ExternalID = Null WHERE EpisodeGUID = @EpisodeGUID", parameters1);

      // In-memory sessions are paired with stored ones only by an exact match of start and end
      // times within the same GUID. A session with no stored twin, or whose twin has no external
      // ID, gets null. If two stored sessions share both times, the first row read wins.
      foreach (Session session in Sessions)
      {
        DbParameter[] parameters2 = new DbParameter[3];
        parameters2[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", _episodeGUID);
        parameters2[1] = Common.CurrentDataProvider.CreateParameter("@StartDateTime", session.StartDateTime);
        parameters2[2] = Common.CurrentDataProvider.CreateParameter("@EndDateTime", session.EndDateTime);
        string commandText2 = @"SELECT [Session].ExternalID FROM [Session] INNER JOIN Episode ON [Session].EpisodeID = Episode.EpisodeID 
          WHERE (EpisodeGUID = @EpisodeGUID) AND (StartDateTime = @StartDateTime) AND (EndDateTime = @EndDateTime) AND ([Session].ExternalID Is Not Null)";
        IDataReader reader2 = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText2, parameters2);
        if (reader2.Read() && !reader2.IsDBNull(0))
        {
          session.ExternalID = reader2.GetString(0);
        }
        else
        {
          session.ExternalID = null;
        }
        reader2.Close();
        reader2.Dispose();
      }

      DbParameter[] parameters3 = new DbParameter[1];
      parameters3[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", _episodeGUID);
      // Stored session IDs are cleared only after every in-memory session has copied its value.
      // Clearing them earlier would leave nothing to read in the loop above.
      Common.CurrentDataProvider.ExecuteCommand("UPDATE [Session] SET ExternalID = Null WHERE EpisodeID IN (SELECT EpisodeID FROM Episode WHERE EpisodeGUID = @EpisodeGUID)", parameters3);
      // Goes through the overridden Save, so the patient is saved as well.
      Save();
    }

    /// <summary>
    /// Self-joins Episode on EpisodeGUID to map any row, deleted or not, to a row with the same
    /// GUID that is not deleted. After SaveRestored this turns an older ID into the current one. It
    /// returns null when the scalar call returns null.
    /// </summary>
    public static int? GetActiveEpisodeID(int episodeID)
    {
      string commandText = @"SELECT Episode_1.EpisodeID
        FROM Episode INNER JOIN Episode AS Episode_1 ON Episode.EpisodeGUID = Episode_1.EpisodeGUID
        WHERE Episode_1.Deleted = 0 AND Episode.EpisodeID = " + episodeID.ToString();
      object obj = Common.CurrentDataProvider.ExecuteScalar(commandText, null);
      if (obj == null)
      {
        return null;
      }
      else
      {
        return Convert.ToInt32(obj);
      }
    }

    #endregion

    #region Episode Activity

    /// <summary>
    /// Determines if episode can be opened and returns the name of the user if it is already in use
    /// </summary>
    public static string OpenedBy(int episodeID)
    {
      // Returns null when the caller may open the episode, and otherwise the holder's name. The
      // value read is cast directly to int after the null check.
      object obj = Common.CurrentDataProvider.ExecuteScalar("SELECT CurrentUser FROM Episode WHERE EpisodeID = " + episodeID.ToString(), null);
      if (obj == null)
      {
        return null;
      }
      int assignedCurrentUser = (int)obj;
      // A caller with no current provider is treated as user -1. A lock held by -1 is therefore
      // that caller's own and does not block it.
      if (Common.CurrentProvider == null && assignedCurrentUser == -1)
      {
        return null;
      }
      // A lock held by the calling provider does not block that provider.
      if (Common.CurrentProvider != null && Common.CurrentProvider.ProviderID == assignedCurrentUser)
      {
        return null;
      }
      // Any other holder blocks the caller: -1 is reported as "Administrator", and a provider ID
      // is resolved through Provider.GetName.
      if (assignedCurrentUser == -1)
      {
        return "Administrator";
      }
      else
      {
        return Provider.GetName(assignedCurrentUser);
      }
    }

    #endregion

    #region Alerts

    /// <summary>
    /// Reads the "Sessions Remaining" threshold from the "Default" section of the configuration
    /// setting. A missing or non-numeric value turns the warning off instead of throwing.
    /// </summary>
    public bool SessionsRemainingWarning()
    {
      FENRERA.Configuration.Setting setting = new FENRERA.Configuration.Setting("Setting");
      string valueString = setting.GetValue("Default", "Sessions Remaining", "");
      int value;
      if (int.TryParse(valueString, out value))
      {
        return NumberSessionsRemainingWithinX(value);
      }
      return false;
    }

    /// <summary>
    /// Same pattern with the "Days Remaining" threshold. A value of 14, for example, warns when
    /// some insurance's latest authorization ends in fewer than 14 days.
    /// </summary>
    public bool ExpiringAuthorizationWarning()
    {
      FENRERA.Configuration.Setting setting = new FENRERA.Configuration.Setting("Setting");
      string valueString = setting.GetValue("Default", "Days Remaining", "");
      int value;
      if (int.TryParse(valueString, out value))
      {
        return LastAuthorizationWithinXDays(value);
      }
      return false;
    }

    /// <summary>
    /// Only active insurances with at least one authorization are considered. For each insurance
    /// name it finds the latest authorization end date, and it returns true when any of those dates
    /// is fewer than value days from today. Authorizations without an end date are ignored, so an
    /// insurance whose authorizations are all open-ended never triggers a warning.
    /// </summary>
    public bool LastAuthorizationWithinXDays(int value)
    {
      Dictionary<string, DateTime> latestAuthorizationEndDate = new Dictionary<string, DateTime>();
      foreach (EpisodeInsurance episodeInsurance in _episodeInsurances)
      {
        if (episodeInsurance.IsActive && (episodeInsurance.InsuranceAuthorizations.Count != 0))
        {
          DateTime? currentAuthorizationEndDate = null;
          DateTime top;
          // The dictionary is keyed by insurance name. Two active insurances with the same name
          // are merged, and the search for the later one starts from the date already stored for
          // the first.
          bool check = latestAuthorizationEndDate.TryGetValue(episodeInsurance.Name, out top);
          if (check)
          {
            currentAuthorizationEndDate = top;
          }
          foreach (InsuranceAuthorization insuranceAuthorization in episodeInsurance.InsuranceAuthorizations)
          {
            if (insuranceAuthorization.EndDate.HasValue)
            {
              // Skips any end date that is not later than the best found so far, so the loop keeps
              // the maximum. For example, end dates in 5, 30 and 10 days leave 30.
              if (currentAuthorizationEndDate.HasValue && !(currentAuthorizationEndDate.Value < insuranceAuthorization.EndDate))
              {
                continue;
              }
              currentAuthorizationEndDate = insuranceAuthorization.EndDate;
            }
          }
          if (currentAuthorizationEndDate.HasValue)
          {
            if (check)
            {
              latestAuthorizationEndDate[episodeInsurance.Name] = currentAuthorizationEndDate.Value;
            }
            else
            {
              latestAuthorizationEndDate.Add(episodeInsurance.Name, currentAuthorizationEndDate.Value);
            }
          }
        }
      }
      foreach (KeyValuePair<string, DateTime> item in latestAuthorizationEndDate)
      {
        TimeSpan days = item.Value - DateTime.Today;
        // TimeSpan.Days is the whole-day part. An end date already past gives a negative count,
        // which is below any positive threshold, so expired authorizations also raise the warning.
        if (days.Days < value)
        {
          return true;
        }
      }
      return false;
    }

    public bool NumberSessionsRemainingWithinX(int value)
    {
      // Strict comparison: with value 3, two remaining sessions warn and three do not. With no
      // active insurance RemainingSessions is null and nothing is raised.
      int? numberRemaining = RemainingSessions;
      if (numberRemaining.HasValue && (numberRemaining.Value < value))
      {
        return true;
      }
      return false;
    }

    #endregion

    public bool CanEditPrimaryProvider
    {
      get
      {
        // Common.CurrentProvider is dereferenced without a null check, so this needs a signed-in
        // provider. Administrators can always edit. Other providers can edit when no primary
        // provider is assigned yet or when they are that provider.
        if (Common.CurrentProvider.SecurityLevel == SecurityLevel.Administrator)
        {
          return true;
        }
        if (_provider == null)
        {
          return true;
        }
        if (_provider.ProviderID == Common.CurrentProvider.ProviderID)
        {
          return true;
        }
        return false;
      }
    }


    #region Readonly properties and ManageSessionCount

    public int? TotalSessionsAuthorized
    {
      get
      {
        // Null means no active insurance, which is different from 0: active insurance exists but
        // no authorization states a session count. Counts from all authorizations of active
        // insurances are added, current or not.
        if (ActiveInsurances.Count == 0)
        {
          return null;
        }
        int returnValue = 0;
        foreach (EpisodeInsurance insurance in ActiveInsurances)
        {
          foreach (InsuranceAuthorization auth in insurance.InsuranceAuthorizations)
          {
            if (auth.NumberSessionsAuthorized.HasValue)
            {
              returnValue += auth.NumberSessionsAuthorized.Value;
            }
          }
        }
        return returnValue;
      }
    }

    #region Counts

    public int? AuthorizedSessionsUsed
    {
      get
      {
        // A session counts if it is flagged CountAsAuthorized and its start falls inside any
        // authorization of an active insurance. This does not depend on RedistributeSessions
        // having run.
        if (ActiveInsurances.Count == 0)
        {
          return null;
        }
        int returnValue = 0;
        foreach (Session s in Sessions)
        {
          if (s.CountAsAuthorized && this.InRange(s.StartDateTime, false))
          {
            returnValue++;
          }
        }
        return returnValue;
      }
    }

    /// <summary>
    /// Missing authorization bounds are replaced by a fixed early date and a fixed far-future date,
    /// so an open-ended authorization covers any date on that side. When currentOnly is true, only
    /// authorizations reporting IsCurrent match.
    /// </summary>
    private bool InRange(DateTime date, bool currentOnly)
    {
      foreach (EpisodeInsurance insurance in ActiveInsurances)
      {
        foreach (InsuranceAuthorization ia in insurance.InsuranceAuthorizations)
        {
          DateTime StartDate = ia.StartDate ?? new DateTime(1900, 1, 1);
          DateTime EndDate = ia.EndDate ?? new DateTime(3000, 1, 1);
          // The start is compared with the full date and time, but the end is compared with the
          // date part only. A session at 15:00 on an authorization's last day therefore still
          // counts.
          if (date >= StartDate && date.Date <= EndDate)
          {
            if (!currentOnly || ia.IsCurrent)
            {
              return true;
            }
          }
        }
      }
      return false;
    }

    public int? SessionsNotAuthorizedOverall
    {
      get
      {
        // Returns the counter left by RedistributeSessions, but only while active insurance
        // exists. Without active insurance it returns null even if the counter holds a number.
        if (ActiveInsurances.Count == 0)
        {
          return null;
        }
        else
        {
          return _sessionsNotAuthorizedOverall;
        }
      }
    }
    #endregion


    public int? RemainingSessions
    {
      get
      {
        // Adds SessionsRemainingOverall from current authorizations only. The list is copied with
        // ToList before iterating. The result is null without active insurance.
        if (ActiveInsurances.Count == 0)
        {
          return null;
        }
        int returnValue = 0;
        foreach (EpisodeInsurance insurance in ActiveInsurances)
        {
          foreach (InsuranceAuthorization ia in insurance.InsuranceAuthorizations.ToList())
          {
            if (ia.IsCurrent)
            {
              returnValue += ia.SessionsRemainingOverall;
            }
          }
        }
        // A negative sum is reported as 0. For example, 5 and -2 give 3, while -4 alone gives 0.
        if (returnValue < 0)
        {
          return 0;
        }
        return returnValue;
      }
    }


    public void RedistributeSessions()
    {
      // Counters are reset on the authorizations of all insurances, inactive ones too. Only active
      // insurances receive sessions again in the loop below, so inactive ones end at zero.
      _sessionsNotAuthorizedOverall = 0;
      foreach (EpisodeInsurance insurance in Insurances)
      {
        foreach (InsuranceAuthorization insuranceAuthorization in insurance.InsuranceAuthorizations)
        {
          insuranceAuthorization.SessionsUsedOverall = 0;
        }
      }
      // Sessions are visited in start order because the choice of authorization depends on the
      // counts built up so far. For example, if authorization A allows two sessions and B follows
      // it, the first two countable sessions go to A. The third goes to B once A reports
      // ReachedOverallLimit, or to the unauthorized counter if B does not cover its date.
      foreach (Session session in Sessions.OrderBy(s => s.StartDateTime).ToList())
      {
        if (session.CountAsAuthorized)
        {
          // A null result means no active authorization is both below its limit and valid for the
          // session's date. The session is then counted in _sessionsNotAuthorizedOverall.
          InsuranceAuthorization appropriateAuthorization = GetApplicableAuthorization(session);
          if (appropriateAuthorization != null)
          {
            if (appropriateAuthorization.SessionsUsedOverall.HasValue)
            {
              appropriateAuthorization.SessionsUsedOverall++;
            }
            else
            {
              appropriateAuthorization.SessionsUsedOverall = 1;
            }
          }
          else
          {
            _sessionsNotAuthorizedOverall++;
          }
        }
      }
    }

    public void RefreshAuthorizations()
    {
      // These four values are computed and have no setters that would report a change, so callers
      // use this after changing authorizations or sessions.
      PropertyHasChanged("TotalSessionsAuthorized");
      PropertyHasChanged("SessionsUsed");
      PropertyHasChanged("RemainingSessions");
      PropertyHasChanged("SessionsNotAuthorizedOverall");
    }


    private InsuranceAuthorization GetApplicableAuthorization(Session session)
    {
      // Insurances are tried in collection order, and within one insurance authorizations are
      // sorted by start date, with a null start first. The first insurance with any usable
      // authorization wins, even if a later insurance has an earlier one.
      foreach (EpisodeInsurance insurance in ActiveInsurances)
      {
        List<InsuranceAuthorization> authorizations = insurance.InsuranceAuthorizations.OrderBy(a => a.StartDate).ToList();
        foreach (InsuranceAuthorization ia in authorizations)
        {
          if (!ia.ReachedOverallLimit && ia.IsValidForDate(session.SessionDate))
          {
            return ia;
          }
        }
      }
      return null;
    }

    #endregion


    #region Custom Methods

    /// <summary>
    /// Apply default data values from Configuration Setting. Usually called pre editing after setting PT demographics
    /// </summary>
    public void ApplyDefaultValues()
    {
      // Writes the backing fields directly, so PropertyHasChanged is not called for the scalar
      // defaults. Each call appends the default insurance, modality, care level and approach
      // again, so calling it twice yields two of each.
      FENRERA.Configuration.Setting setting = new FENRERA.Configuration.Setting("Setting");
      if (_psychiatrist == null)
      {
        _psychiatrist = setting.GetValue("Default", "Psychiatrist", (string)null);
      }
      if (_gender == null)
      {
        _gender = setting.GetValue("Default", "Gender", (string)null);
      }
      // Setting and department are overwritten unconditionally, with null when no default is
      // configured. This differs from the null-only checks above.
      _setting = setting.GetValue("Default", "Setting", (string)null);
      _department = setting.GetValue("Default", "Department", (string)null);
      // -1 is the "not configured" answer for the integer defaults. When a team is configured it
      // replaces any team already set, and the result of Team.GetByID is stored as returned.
      int teamID = setting.GetValue("Default", "Team", -1);
      if (teamID != -1)
      {
        _team = Team.GetByID(teamID);
      }
      if (_city == null)
      {
        _city = setting.GetValue("Default", "City", (string)null);
      }
      if (_state == null)
      {
        _state = setting.GetValue("Default", "State", (string)null);
      }
      // Copies the master insurance's name, default gatekeeper and default phone into a new
      // EpisodeInsurance. An unknown ID adds nothing.
      int insuranceID = setting.GetValue("Default", "Insurance", -1);
      if (insuranceID != -1)
      {
        Insurance ins = Insurance.GetByID(insuranceID);
        if (ins != null)
        {
          EpisodeInsurance episodeIns = new EpisodeInsurance();
          episodeIns.Name = ins.Name;
          episodeIns.Gatekeeper = ins.DefaultGatekeeper;
          episodeIns.Phone = ins.DefaultPhone;
          _episodeInsurances.Add(episodeIns);
        }
      }
      int modalityID = setting.GetValue("Default", "Modality", -1);
      if (modalityID != -1)
      {
        Modality modality = Modality.GetByID(modalityID);
        if (modality != null)
        {
          EpisodeModality episodeModality = new EpisodeModality();
          episodeModality.Modality = modality.Description;
          episodeModality.CPTCode = modality.CPTCode;
          // The frequency is narrowed with Convert.ToInt16, which throws OverflowException for
          // values outside the Int16 range. The interval unit is read whether or not a frequency
          // was configured.
          int freq = setting.GetValue("Default", "Frequency", -1);
          if (freq != -1)
          {
            episodeModality.Frequency = Convert.ToInt16(freq);
          }
          episodeModality.FrequencyUnit = setting.GetValue("Default", "Interval", (string)null);
          _episodeModalitys.Add(episodeModality);
        }
      }
      string careLevelString = setting.GetValue("Default", "CareLevel", (string)null);
      if (careLevelString != null)
      {
        CareLevel careLevel = new CareLevel();
        careLevel.RecommendedCareLevel = careLevelString;
        // The default care level is dated today and has all three agreement flags set, so the user
        // does not have to tick them.
        careLevel.CareLevelDate = DateTime.Today;
        careLevel.IsCareLevelAvailable = true;
        careLevel.IsLeastRestrictive = true;
        careLevel.DoesPatientAgree = true;
        _careLevels.Add(careLevel);
      }
      string approachString = setting.GetValue("Default", "Approach", (string)null);
      if (approachString != null)
      {
        // The approach is tied to the "Approaches" pick list, the same name GetByID uses to route
        // such items into Approaches on reload.
        EpisodeItem approach = EpisodeItem.CreateNew() as EpisodeItem;
        approach.PickList = PickList.GetPickList("Approaches");
        approach.Description = approachString;
        Approaches.Add(approach);
      }
      // Like setting and department, these text defaults overwrite the current values, with null
      // when no default is configured.
      _personInterviewed = setting.GetValue("Default", "Person Interviewed", (string)null);
      _dischargePercent = setting.GetValue("Default", "Percent Objectives Completed", (string)null);
      _competentSelfCare = setting.GetValue("Default", "Competent Self Care", (string)null);
      _competentFinancial = setting.GetValue("Default", "Competent Financial", (string)null);
      _followUpCare = setting.GetValue("Default", "Followup Care", (string)null);
      _referralMadeTo = setting.GetValue("Default", "Referral Made To", (string)null);
      _placementRecommendation = setting.GetValue("Default", "Placement Recommendation", (string)null);
      _vocationalPlan = setting.GetValue("Default", "Vocational Plan", (string)null);
    }

    /// <summary>
    /// Adds pathway problems to current episode as secondary
    /// </summary>
    public void ApplyClinicalPathwayAsSecondary(int pathwayEpisodeID)
    {
      // load the pathway episode which should be flagged as a pathway patient
      Episode pathwayEpisode = GetByID(pathwayEpisodeID, false);
      // Loads the pathway without the viewing-permission check and dereferences its Patient, so an
      // unknown ID throws rather than being skipped. Existing problems stay. Each copied problem
      // is forced to Secondary and gets its definitions, goals, objectives, interventions and
      // homework copied through CopyProblemData.
      if (!pathwayEpisode.Patient.IsTemplate)
      {
        throw new Exception("Cannot apply an episode as a pathway.");
      }
      foreach (PlanProblem problem in pathwayEpisode.PlanProblems)
      {
        PlanProblem newProblem = new PlanProblem();
        newProblem.Copy(problem);
        newProblem.ProblemType = ProblemType.Secondary;
        PlanProblems.Add(newProblem);
        CopyProblemData(problem, newProblem);
      }
    }

    /// <summary>
    /// Copies the Axis and Problems from the clinical pathway episode to the current episode.
    /// </summary>
    public void ApplyClinicalPathway(int pathwayEpisodeID)
    {
      // load the pathway episode which should be flagged as a pathway patient
      Episode pathwayEpisode = GetByID(pathwayEpisodeID, false);
      // Unlike the secondary variant, this replaces the plan. Sessions, problems, both diagnosis
      // collections and Axis IV stressors are deleted. Then the axis values, diagnoses, stressors
      // and problems are copied from the pathway, whose patient must be a template.
      if (!pathwayEpisode.Patient.IsTemplate)
      {
        throw new Exception("Cannot apply an episode as a pathway.");
      }
      // delete the existing episode sessions, problems and diagnoses
      this.Sessions.Delete();
      this.PlanProblems.Delete();
      this.PlanAxis1Diagnoses.Delete();
      this.PlanAxis2Diagnoses.Delete();
      this.Axis4Stressors.Delete();
      // re-assign the gaf and severity - shouldn't need id
      Axis3 = pathwayEpisode.Axis3;
      // These go through the properties, so each differing value is reported through
      // PropertyHasChanged. The pick-list values are assigned as the same objects the pathway
      // episode holds.
      CurrentAxis5 = pathwayEpisode.CurrentAxis5;
      PriorAxis5 = pathwayEpisode.PriorAxis5;
      StressSeverity = pathwayEpisode.StressSeverity;

      // assign plan diagnoses
      foreach (PlanDiagnosis diag in pathwayEpisode.PlanAxis1Diagnoses)
      {
        // Diagnoses are copied into new objects, so the pathway episode's own diagnoses stay
        // untouched.
        PlanDiagnosis newDiag = new PlanDiagnosis();
        newDiag.Copy(diag);
        this.PlanAxis1Diagnoses.Add(newDiag);
      }

      foreach (PlanDiagnosis diag in pathwayEpisode.PlanAxis2Diagnoses)
      {
        PlanDiagnosis newDiag = new PlanDiagnosis();
        newDiag.Copy(diag);
        this.PlanAxis2Diagnoses.Add(newDiag);
      }

      foreach (EpisodeItem item in pathwayEpisode.Axis4Stressors)
      {
        EpisodeItem newItem = new EpisodeItem();
        newItem.Copy(item);
        this.Axis4Stressors.Add(newItem);
      }

      // copy the problems
      foreach (PlanProblem problem in pathwayEpisode.PlanProblems)
      {
        // Copied problems keep whatever problem type the pathway gave them, so a pathway's primary
        // problem becomes this episode's primary problem.
        PlanProblem newProblem = new PlanProblem();
        newProblem.Copy(problem);
        PlanProblems.Add(newProblem);

        CopyProblemData(problem, newProblem);
      }
    }

    /// <summary>
    /// Each child collection on the new problem is replaced by a fresh one before filling. This
    /// keeps the copy from sharing collection instances with the source problem.
    /// </summary>
    private static void CopyProblemData(PlanProblem sourceProblem, PlanProblem newProblem)
    {
      //shallow copy problem definitions
      newProblem.PlanDefinitions = new PlanDefinitionCollection();
      foreach (PlanDefinition definition in sourceProblem.PlanDefinitions)
      {
        PlanDefinition newDefinition = new PlanDefinition();
        newDefinition.Copy(definition);
        newProblem.PlanDefinitions.Add(newDefinition);
      }

      //shallow copy goals
      newProblem.PlanGoals = new PlanGoalCollection();
      foreach (PlanGoal goal in sourceProblem.PlanGoals)
      {
        PlanGoal newGoal = new PlanGoal();
        newGoal.Copy(goal);
        newProblem.PlanGoals.Add(newGoal);
      }

      // deep copy the objectives/interventions and homeworks
      newProblem.PlanObjectives = new PlanObjectiveCollection();
      foreach (PlanObjective objective in sourceProblem.PlanObjectives)
      {
        PlanObjective newObjective = new PlanObjective();
        newObjective.Copy(objective);
        // Objectives and interventions get today's entry date instead of the pathway's. Homework,
        // goals and definitions keep the values Copy gives them.
        newObjective.EntryDate = DateTime.Today;
        newProblem.PlanObjectives.Add(newObjective);

        newObjective.Interventions = new PlanInterventionCollection();
        foreach (PlanIntervention intervention in objective.Interventions)
        {
          PlanIntervention newIntervention = new PlanIntervention();
          newIntervention.Copy(intervention);
          newIntervention.EntryDate = DateTime.Today;
          newObjective.Interventions.Add(newIntervention);
        }

        newObjective.Homework = new PlanHomeworkCollection();
        foreach (PlanHomework homework in objective.Homework)
        {
          PlanHomework newHomework = new PlanHomework();
          newHomework.Copy(homework);
          newObjective.Homework.Add(newHomework);
        }
      }
    }

    #endregion

    public void MakePrimary(PlanProblem planProblem)
    {
      // Demotes the current primary problem, stamping its status-change time, before promoting the
      // new one. Passing the problem that is already primary demotes and re-promotes it, so only
      // its timestamp changes. Only the first Primary found is demoted.
      if (PrimaryProblem != null)
      {
        PrimaryProblem.StatusChangeDate = DateTime.Now;
        PrimaryProblem.ProblemType = ProblemType.Secondary;
      }
      planProblem.StatusChangeDate = DateTime.Now;
      planProblem.ProblemType = ProblemType.Primary;
    }

    public List<PlanProblem> PrimarySecondaryProblems
    {
      get
      {
        // The primary problem comes first, then Secondary problems in collection order. Problems
        // of type Other are left out.
        List<PlanProblem> returnValue = new List<PlanProblem>();
        if (PrimaryProblem != null)
        {
          returnValue.Add(PrimaryProblem);
        }
        foreach (PlanProblem p in _planProblems)
        {
          if (p.ProblemType == ProblemType.Secondary)
          {
            returnValue.Add(p);
          }
        }
        return returnValue;
      }
    }

    public string ConvertTextGender(string source)
    {
      string returnValue = source;
      // Any gender value starting with "f" or "F" selects the feminine forms; any other non-empty
      // value selects the masculine ones. An empty or null gender returns the text unchanged.
      // Matching is case-sensitive, so only the all-lowercase and capitalized slash forms are
      // replaced.
      if (string.IsNullOrEmpty(_gender))
      {
        return returnValue;
      }
      if (_gender.ToLower().StartsWith("f"))
      {
        returnValue = returnValue.Replace("he/she", "she");
        returnValue = returnValue.Replace("his/hers", "hers");
        // "his/hers" must be replaced before "his/her". In the masculine branch the reverse order
        // would turn "his/hers" into "hiss", because the shorter pattern matches first and leaves
        // the trailing "s".
        returnValue = returnValue.Replace("his/her", "her");
        returnValue = returnValue.Replace("him/her", "her");
        returnValue = returnValue.Replace("himself/herself", "herself");
        returnValue = returnValue.Replace("He/She", "She");
        returnValue = returnValue.Replace("His/Hers", "Hers");
        returnValue = returnValue.Replace("His/Her", "Her");
        returnValue = returnValue.Replace("Him/Her", "Her");
        returnValue = returnValue.Replace("Himself/Herself", "Herself");
      }
      else
      {
        returnValue = returnValue.Replace("he/she", "he");
        returnValue = returnValue.Replace("his/hers", "his");
        returnValue = returnValue.Replace("his/her", "his");
        returnValue = returnValue.Replace("him/her", "him");
        returnValue = returnValue.Replace("himself/herself", "himself");
        returnValue = returnValue.Replace("He/She", "He");
        returnValue = returnValue.Replace("His/Hers", "His");
        returnValue = returnValue.Replace("His/Her", "His");
        returnValue = returnValue.Replace("Him/Her", "Him");
        returnValue = returnValue.Replace("Himself/Herself", "Himself");
      }
      return returnValue;
    }

    #region Static Methods

    public static int GetEpisodeCount()
    {
      // Counts episodes of non-template patients only. Rows flagged Deleted are included in the
      // count.
      return (int)Common.CurrentDataProvider.ExecuteScalar(@"SELECT Count(*) FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE Patient.IsTemplate = 0", 0);
    }

    /// <summary>
    /// Returns all episode data in a datatable
    /// </summary>
    /// <remarks>This is useful to create reports</remarks>
    public static DataTable GetAllEpisodeData(string whereClause)
    {
      DataTable returnValue;
      // The SqlServer path goes through Common.ExecuteDataset with an explicit 600 argument; the
      // other path uses the data provider directly. Either way the first table is named "Episode".
      if (Common.DatabaseType == DatabaseType.SqlServer)
      {
        DataSet result = Common.ExecuteDataset(GetAllEpisodeSQL(whereClause), 600);
        result.Tables[0].TableName = "Episode";
        returnValue = result.Tables[0];
      }
      else
      {
        returnValue = Common.CurrentDataProvider.ExecuteDataSet(GetAllEpisodeSQL(whereClause)).Tables[0];
        returnValue.TableName = "Episode";
      }
      // Sorting is applied to the default view only, so readers of the table's Rows still see
      // query order.
      returnValue.DefaultView.Sort = "PatientLastName, PatientFirstName";
      // Custom fields for the Episode category are added to the same table. That is why
      // GetAllDataFields lists them and why GetUniqueAllDataValues and GetAllDataFieldType treat
      // names with the "custom: " prefix separately.
      Field.AddCustomFieldData(returnValue, CategoryClass.Episode);
      return returnValue;
    }

    public static string GetAllEpisodeSQL(string whereClause)
    {
      // Both branches produce the same column names. The Access text uses Iif and IsNull with
      // nested parenthesized joins and reads concatenated lists from the EpisodeSummary table,
      // which UpdateSummaryTable maintains. The other text uses CASE and ISNULL and reads the same
      // list columns from dbo.GetConcatenatedItems().
      string baseData;
      if (Common.DatabaseType == DatabaseType.Access)
      {
        // IsLatestEpisode is "Yes" when the episode's start date equals the patient's maximum
        // start date. The last evaluation and the current care level are the rows with the highest
        // EvaluationDate and CareLevelDate for the episode.
        baseData = @"SELECT Episode.EpisodeID, Episode.IDNumber, Episode.FirstName + Iif(IsNull(Episode.MiddleInitial), ' ', ' ' + Episode.MiddleInitial + '. ') + Episode.LastName AS PatientFullName, 
                        Episode.FirstName AS PatientFirstName, Episode.LastName AS PatientLastName, qryProviderName_2.ProviderName AS ProviderFullName, 
                        qryProviderName_2.FirstName AS ProviderFirstName, qryProviderName_2.LastName AS ProviderLastName, 
                        qryProviderName_1.ProviderName AS SupervisorFullName, qryProviderName_1.FirstName AS SupervisorFirstName, 
                        qryProviderName_1.LastName AS SupervisorLastName, Team.Description AS TreatmentTeam, 
                        qryProviderName_3.ProviderName AS IntakeInterviewer, Episode.TreatmentStartDate, Episode.TreatmentEndDate, Episode.LastReviewDate, 
                        Iif(IsNull(qryIsMostRecent.EpisodeID), 'No', 'Yes') AS IsLatestEpisode, 
                        Iif(Episode.HadPreviousTreatment <> 0, 'Yes' , 'No') AS HadPreviousTreatment, Episode.Address1, Episode.Address2, 
                        Episode.City, Episode.State, Episode.Zip, Episode.HomePhone, Episode.WorkPhone, Episode.BirthDay, Episode.Gender, Episode.SocialSecurity, 
                        Episode.MaritalStatus, Episode.Race, Episode.Employer, Episode.ReferalSource, Episode.Psychiatrist, Episode.Physician, Episode.MilitaryRank, 
                        Episode.InterviewDate, Episode.PersonInterviewed, Episode.GeneralNotes, Episode.PrognosisRating, Episode.PrognosisRationale, Episode.Axis3, 
                        Episode.ModalityNote, Episode.ApproachNote, Episode.InterpretationNote, Episode.EmailAddress,
                            (SELECT TOP 1 ProblemDescription
                              FROM          PlanProblem
                              WHERE      ProblemTypeID = 1 AND PlanProblem.EpisodeID = Episode.EpisodeID) AS PrimaryProblem,
                            (SELECT     TOP 1 DisplayText
                              FROM          PickListValue
                              WHERE      (PickListID <> 0) AND (ValueID = Episode.CurrentAxis5ID)) AS GAFScoreCurrent,
                            (SELECT     TOP 1 DisplayText
                              FROM          PickListValue AS PickListValue_2
                              WHERE      (PickListID <> 0) AND (ValueID = Episode.PriorAxis5ID)) AS GAFScorePrior,
                            (SELECT     TOP 1 DisplayText
                              FROM          PickListValue AS PickListValue_1
                              WHERE      (PickListID = 2) AND (ValueID = Episode.StressSeverityID)) AS StressSeverity, Episode.Department, Episode.Setting, 
                        Episode.FamilyHistory, Episode.DevelopmentalHistory, Episode.SubstanceHistory, Episode.SocioEconomicHistory, Episode.PsychiatricHistory, 
                        Episode.MedicalHistory, Episode.AftercarePlanDischargeSummary, Episode.ProjectedSessions, Episode.CompetentFinancial, 
                        Episode.CompetentSelfCare, Episode.FollowUpCare, Episode.ReferralMadeTo, Episode.PlacementRecommendation, Episode.VocationalPlan, 
                        Episode.ProjectedResolutionDate, Episode.DischargePercent, Episode.PatientResponse, Episode.SignificantOtherResponse, 
                        Episode.AssessmentSummary, qryLastEvaluation.EvaluationDate, qryLastEvaluation.ImpressionSummary, qryLastEvaluation.Appearance, 
                        qryLastEvaluation.Mood, qryLastEvaluation.Attitude, qryLastEvaluation.Affect, qryLastEvaluation.Speech, qryLastEvaluation.MotorActivity, 
                        qryLastEvaluation.Orientation, qryLastEvaluation.SimpleCalculations, qryLastEvaluation.SerialSevens, qryLastEvaluation.ImmediateMemory, 
                        qryLastEvaluation.RemoteMemory, qryLastEvaluation.GeneralKnowledge, qryLastEvaluation.ProverbInterpretations, 
                        qryLastEvaluation.SimilaritiesDifferences, qryLastEvaluation.Judgement, qryLastEvaluation.Insight, qryLastEvaluation.Intelligence, 
                        Iif(qryLastEvaluation.IsLogicalAndOrganized <> 0, 'Yes', 'No') AS IsLogicalAndOrganized, 
                        Iif(qryLastEvaluation.IsIllogical <> 0, 'Yes', 'No') AS IsIllogical, 
                        Iif(qryLastEvaluation.IsLooseAssociations <> 0, 'Yes', 'No') AS IsLooseAssociations, 
                        Iif(qryLastEvaluation.IsTangential <> 0, 'Yes', 'No') AS IsTangential, 
                        Iif(qryLastEvaluation.IsDisorganized <> 0, 'Yes', 'No') AS IsDisorganized, 
                        Iif(qryLastEvaluation.IsFlightOfIdeas <> 0, 'Yes', 'No') AS IsFlightOfIdeas, 
                        Iif(qryLastEvaluation.IsBlocking <> 0, 'Yes', 'No') AS IsBlocking, 
                        Iif(qryLastEvaluation.IsObsessive <> 0, 'Yes', 'No') AS IsObsessive, 
                        Iif(qryLastEvaluation.HasHalNone <> 0, 'Yes', 'No') AS HasHalNone, 
                        Iif(qryLastEvaluation.HasHalAuditory <> 0, 'Yes', 'No') AS HasHalAuditory, 
                        Iif(qryLastEvaluation.HasHalVisual <> 0, 'Yes', 'No') AS HasHalVisual, 
                        Iif(qryLastEvaluation.HasHalOlfactory <> 0, 'Yes', 'No') AS HasHalOlfactory, 
                        Iif(qryLastEvaluation.HasDelNone <> 0, 'Yes', 'No') AS HasDelNone, 
                        Iif(qryLastEvaluation.HasDelPersecutory <> 0, 'Yes', 'No') AS HasDelPersecutory, 
                        Iif(qryLastEvaluation.HasDelActionsControlled <> 0, 'Yes', 'No') AS HasDelActionsControlled, 
                        Iif(qryLastEvaluation.HasDelThoughtsControlled <> 0, 'Yes', 'No') AS HasDelThoughtsControlled, 
                        Iif(qryLastEvaluation.HasDelGrandiosity <> 0, 'Yes', 'No') AS HasDelGrandiosity, 
                        Iif(qryLastEvaluation.HasDelBizarre <> 0, 'Yes', 'No') AS HasDelBizarre, 
                        Iif(qryLastEvaluation.HasDelSomatic <> 0, 'Yes', 'No') AS HasDelSomatic, 
                        Iif(qryLastEvaluation.HasDelInfidelity <> 0, 'Yes', 'No') AS HasDelInfidelity, qryLastEvaluation.SuicideRisk, 
                        qryLastEvaluation.ViolenceRisk, qryLastEvaluation.ChildAbuseRisk, qryLastEvaluation.PartnerAbuseRisk, qryLastEvaluation.ElderAbuseRisk, 
                        qryLastEvaluation.SuicideLastDate, qryLastEvaluation.ViolenceLastDate, qryLastEvaluation.ChildAbuseLastDate, 
                        qryLastEvaluation.PartnerAbuseLastDate, qryLastEvaluation.ElderAbuseLastDate, qryLastEvaluation.SuicideRiskNote, 
                        qryLastEvaluation.ViolenceRiskNote, qryLastEvaluation.ChildAbuseRiskNote, qryLastEvaluation.PartnerAbuseRiskNote, 
                        qryLastEvaluation.ElderAbuseRiskNote, qryCareLevel.RecommendedCareLevel, 
                        Iif(qryCareLevel.IsLeastRestrictive <> 0, 'Yes', 'No') AS IsLeastRestrictive, 
                        Iif(qryCareLevel.DoesPatientAgree <> 0, 'Yes', 'No') AS DoesPatientAgree, 
                        Iif(qryCareLevel.IsCareLevelAvailable <> 0, 'Yes', 'No') AS IsCareLevelAvailable,
                        EpisodeSummary.SecondaryProblems, EpisodeSummary.OtherProblems, EpisodeSummary.InsuranceCarriers, EpisodeSummary.Approaches, EpisodeSummary.Modalities, 
                        EpisodeSummary.Medications, EpisodeSummary.Axis1Diagnoses, EpisodeSummary.Axis2Diagnoses, EpisodeSummary.DischargeCriteria, EpisodeSummary.Strengths, 
                        EpisodeSummary.Weaknesses, EpisodeSummary.AssessmentResults, EpisodeSummary.Axis4Diagnoses, Patient.IsActive
        FROM ((((((((Episode INNER JOIN
                        Patient ON Episode.PatientID = Patient.PatientID) LEFT OUTER JOIN
                        EpisodeSummary ON EpisodeSummary.EpisodeID = Episode.EpisodeID) LEFT OUTER JOIN
                        qryProviderName AS qryProviderName_3 ON Episode.IntakeInterviewID = qryProviderName_3.ProviderID) LEFT OUTER JOIN
                            (SELECT     CareLevel.EpisodeID, CareLevel.RecommendedCareLevel, CareLevel.IsLeastRestrictive, CareLevel.DoesPatientAgree, 
                                                     CareLevel.IsCareLevelAvailable
                              FROM          CareLevel INNER JOIN
                                                         (SELECT     EpisodeID, MAX(CareLevelDate) AS LatestCareLevel
                                                           FROM          CareLevel AS CareLevel_1
                                                           GROUP BY EpisodeID) AS qryLatestCareLevel ON CareLevel.EpisodeID = qryLatestCareLevel.EpisodeID AND 
                                                     CareLevel.CareLevelDate = qryLatestCareLevel.LatestCareLevel) AS qryCareLevel ON 
                        Episode.EpisodeID = qryCareLevel.EpisodeID) LEFT OUTER JOIN
                        Team ON Episode.TeamID = Team.TeamID) LEFT OUTER JOIN
                        qryProviderName AS qryProviderName_1 ON Episode.SupervisorID = qryProviderName_1.ProviderID) LEFT OUTER JOIN
                        qryProviderName AS qryProviderName_2 ON Episode.ProviderID = qryProviderName_2.ProviderID) LEFT OUTER JOIN
                            (SELECT     EpisodeEvaluation.EpisodeEvaluationID, EpisodeEvaluation.EpisodeID, EpisodeEvaluation.EvaluationDate, 
                                                     EpisodeEvaluation.ImpressionSummary, EpisodeEvaluation.Appearance, EpisodeEvaluation.Mood, EpisodeEvaluation.Attitude, 
                                                     EpisodeEvaluation.Affect, EpisodeEvaluation.Speech, EpisodeEvaluation.MotorActivity, EpisodeEvaluation.Orientation, 
                                                     EpisodeEvaluation.SimpleCalculations, EpisodeEvaluation.SerialSevens, EpisodeEvaluation.ImmediateMemory, 
                                                     EpisodeEvaluation.RemoteMemory, EpisodeEvaluation.GeneralKnowledge, EpisodeEvaluation.ProverbInterpretations, 
                                                     EpisodeEvaluation.SimilaritiesDifferences, EpisodeEvaluation.Judgement, EpisodeEvaluation.Insight, EpisodeEvaluation.Intelligence, 
                                                     EpisodeEvaluation.IsLogicalAndOrganized, EpisodeEvaluation.IsIllogical, EpisodeEvaluation.IsLooseAssociations, 
                                                     EpisodeEvaluation.IsTangential, EpisodeEvaluation.IsDisorganized, EpisodeEvaluation.IsFlightOfIdeas, EpisodeEvaluation.IsBlocking, 
                                                     EpisodeEvaluation.IsObsessive, EpisodeEvaluation.HasHalNone, EpisodeEvaluation.HasHalAuditory, EpisodeEvaluation.HasHalVisual, 
                                                     EpisodeEvaluation.HasHalOlfactory, EpisodeEvaluation.HasDelNone, EpisodeEvaluation.HasDelPersecutory, 
                                                     EpisodeEvaluation.HasDelActionsControlled, EpisodeEvaluation.HasDelThoughtsControlled, EpisodeEvaluation.HasDelGrandiosity, 
                                                     EpisodeEvaluation.HasDelBizarre, EpisodeEvaluation.HasDelSomatic, EpisodeEvaluation.HasDelInfidelity, 
                                                     EpisodeEvaluation.SuicideRiskID, EpisodeEvaluation.ViolenceRiskID, EpisodeEvaluation.ChildAbuseRiskID, 
                                                     EpisodeEvaluation.PartnerAbuseRiskID, EpisodeEvaluation.ElderAbuseRiskID, EpisodeEvaluation.SuicideLastDate, 
                                                     EpisodeEvaluation.ViolenceLastDate, EpisodeEvaluation.ChildAbuseLastDate, EpisodeEvaluation.PartnerAbuseLastDate, 
                                                     EpisodeEvaluation.ElderAbuseLastDate, EpisodeEvaluation.SuicideRiskNote, EpisodeEvaluation.ViolenceRiskNote, 
                                                     EpisodeEvaluation.ChildAbuseRiskNote, EpisodeEvaluation.PartnerAbuseRiskNote, EpisodeEvaluation.ElderAbuseRiskNote,
                                                         (SELECT     TOP 1 DisplayText
                                                           FROM          PickListValue AS PickListValue_5
                                                           WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.SuicideRiskID)) AS SuicideRisk,
                                                         (SELECT     TOP 1 DisplayText
                                                           FROM          PickListValue AS PickListValue_4
                                                           WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ViolenceRiskID)) AS ViolenceRisk,
                                                         (SELECT     TOP 1 DisplayText
                                                           FROM          PickListValue AS PickListValue_3
                                                           WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ChildAbuseRiskID)) AS ChildAbuseRisk,
                                                         (SELECT     TOP 1 DisplayText
                                                           FROM          PickListValue AS PickListValue_2
                                                           WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.PartnerAbuseRiskID)) AS PartnerAbuseRisk,
                                                         (SELECT     TOP 1 DisplayText
                                                           FROM          PickListValue AS PickListValue_1
                                                           WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ElderAbuseRiskID)) AS ElderAbuseRisk
                              FROM          EpisodeEvaluation INNER JOIN
                                                         (SELECT     EpisodeID, MAX(EvaluationDate) AS MaxOfEvaluationDate
                                                           FROM          EpisodeEvaluation AS EpisodeEvaluation_1
                                                           GROUP BY EpisodeID) AS LastStatus ON EpisodeEvaluation.EvaluationDate = LastStatus.MaxOfEvaluationDate AND 
                                                     EpisodeEvaluation.EpisodeID = LastStatus.EpisodeID) AS qryLastEvaluation ON 
                        Episode.EpisodeID = qryLastEvaluation.EpisodeID) LEFT OUTER JOIN
                            (SELECT     Episode_2.EpisodeID
                              FROM          Episode AS Episode_2 INNER JOIN
                                                         (SELECT     MAX(TreatmentStartDate) AS LatestStartDate, PatientID
                                                           FROM          Episode AS Episode_1
                                                           GROUP BY PatientID) AS qryLatestEpisode ON Episode_2.PatientID = qryLatestEpisode.PatientID AND 
                                                     Episode_2.TreatmentStartDate = qryLatestEpisode.LatestStartDate) AS qryIsMostRecent ON 
                        Episode.EpisodeID = qryIsMostRecent.EpisodeID";
      }
      else
      {
        // The full-name expression works because concatenating a null middle initial makes the
        // ISNULL fallback apply: "Ann", null, "Lee" gives "Ann Lee", and with "B" it gives "Ann B.
        // Lee".
        baseData = @"SELECT Episode.EpisodeID, Episode.IDNumber, Episode.FirstName + ISNULL(' ' + Episode.MiddleInitial + '. ', ' ') + Episode.LastName AS PatientFullName, 
                      Episode.FirstName AS PatientFirstName, Episode.LastName AS PatientLastName, qryProviderName_2.ProviderName AS ProviderFullName, 
                      qryProviderName_2.FirstName AS ProviderFirstName, qryProviderName_2.LastName AS ProviderLastName, 
                      qryProviderName_1.ProviderName AS SupervisorFullName, qryProviderName_1.FirstName AS SupervisorFirstName, 
                      qryProviderName_1.LastName AS SupervisorLastName, Team.Description AS TreatmentTeam, 
                      qryProviderName_3.ProviderName AS IntakeInterviewer, Episode.TreatmentStartDate, Episode.TreatmentEndDate, Episode.LastReviewDate, 
                      CASE WHEN qryIsMostRecent.EpisodeID IS NULL THEN 'No' ELSE 'Yes' END AS IsLatestEpisode, 
                      CASE Episode.HadPreviousTreatment WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HadPreviousTreatment, Episode.Address1, Episode.Address2, 
                      Episode.City, Episode.State, Episode.Zip, Episode.HomePhone, Episode.WorkPhone, Episode.BirthDay, Episode.Gender, Episode.SocialSecurity, 
                      Episode.MaritalStatus, Episode.Race, Episode.Employer, Episode.ReferalSource, Episode.Psychiatrist, Episode.Physician, Episode.MilitaryRank, 
                      Episode.InterviewDate, Episode.PersonInterviewed, Episode.GeneralNotes, Episode.PrognosisRating, Episode.PrognosisRationale, Episode.Axis3, 
                      Episode.ModalityNote, Episode.ApproachNote, Episode.InterpretationNote, Episode.EmailAddress,
                          (SELECT TOP 1 ProblemDescription
                            FROM          PlanProblem
                            WHERE      ProblemTypeID = 1 AND PlanProblem.EpisodeID = Episode.EpisodeID) AS PrimaryProblem,
                          (SELECT     TOP 1 DisplayText
                            FROM          PickListValue
                            WHERE      (PickListID = 1) AND (ValueID = Episode.CurrentAxis5ID)) AS GAFScoreCurrent,
                          (SELECT     TOP 1 DisplayText
                            FROM          PickListValue AS PickListValue_2
                            WHERE      (PickListID = 1) AND (ValueID = Episode.PriorAxis5ID)) AS GAFScorePrior,
                          (SELECT     TOP 1 DisplayText
                            FROM          PickListValue AS PickListValue_1
                            WHERE      (PickListID = 2) AND (ValueID = Episode.StressSeverityID)) AS StressSeverity, Episode.Department, Episode.Setting, 
                      Episode.FamilyHistory, Episode.DevelopmentalHistory, Episode.SubstanceHistory, Episode.SocioEconomicHistory, Episode.PsychiatricHistory, 
                      Episode.MedicalHistory, Episode.AftercarePlanDischargeSummary, Episode.ProjectedSessions, Episode.CompetentFinancial, 
                      Episode.CompetentSelfCare, Episode.FollowUpCare, Episode.ReferralMadeTo, Episode.PlacementRecommendation, Episode.VocationalPlan, 
                      Episode.ProjectedResolutionDate, Episode.DischargePercent, Episode.PatientResponse, Episode.SignificantOtherResponse, 
                      Episode.AssessmentSummary, qryLastEvaluation.EvaluationDate, qryLastEvaluation.ImpressionSummary, qryLastEvaluation.Appearance, 
                      qryLastEvaluation.Mood, qryLastEvaluation.Attitude, qryLastEvaluation.Affect, qryLastEvaluation.Speech, qryLastEvaluation.MotorActivity, 
                      qryLastEvaluation.Orientation, qryLastEvaluation.SimpleCalculations, qryLastEvaluation.SerialSevens, qryLastEvaluation.ImmediateMemory, 
                      qryLastEvaluation.RemoteMemory, qryLastEvaluation.GeneralKnowledge, qryLastEvaluation.ProverbInterpretations, 
                      qryLastEvaluation.SimilaritiesDifferences, qryLastEvaluation.Judgement, qryLastEvaluation.Insight, qryLastEvaluation.Intelligence, 
                      CASE qryLastEvaluation.IsLogicalAndOrganized WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsLogicalAndOrganized, 
                      CASE qryLastEvaluation.IsIllogical WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsIllogical, 
                      CASE qryLastEvaluation.IsLooseAssociations WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsLooseAssociations, 
                      CASE qryLastEvaluation.IsTangential WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsTangential, 
                      CASE qryLastEvaluation.IsDisorganized WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsDisorganized, 
                      CASE qryLastEvaluation.IsFlightOfIdeas WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsFlightOfIdeas, 
                      CASE qryLastEvaluation.IsBlocking WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsBlocking, 
                      CASE qryLastEvaluation.IsObsessive WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsObsessive, 
                      CASE qryLastEvaluation.HasHalNone WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasHalNone, 
                      CASE qryLastEvaluation.HasHalAuditory WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasHalAuditory, 
                      CASE qryLastEvaluation.HasHalVisual WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasHalVisual, 
                      CASE qryLastEvaluation.HasHalOlfactory WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasHalOlfactory, 
                      CASE qryLastEvaluation.HasDelNone WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelNone, 
                      CASE qryLastEvaluation.HasDelPersecutory WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelPersecutory, 
                      CASE qryLastEvaluation.HasDelActionsControlled WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelActionsControlled, 
                      CASE qryLastEvaluation.HasDelThoughtsControlled WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelThoughtsControlled, 
                      CASE qryLastEvaluation.HasDelGrandiosity WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelGrandiosity, 
                      CASE qryLastEvaluation.HasDelBizarre WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelBizarre, 
                      CASE qryLastEvaluation.HasDelSomatic WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelSomatic, 
                      CASE qryLastEvaluation.HasDelInfidelity WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS HasDelInfidelity, qryLastEvaluation.SuicideRisk, 
                      qryLastEvaluation.ViolenceRisk, qryLastEvaluation.ChildAbuseRisk, qryLastEvaluation.PartnerAbuseRisk, qryLastEvaluation.ElderAbuseRisk, 
                      qryLastEvaluation.SuicideLastDate, qryLastEvaluation.ViolenceLastDate, qryLastEvaluation.ChildAbuseLastDate, 
                      qryLastEvaluation.PartnerAbuseLastDate, qryLastEvaluation.ElderAbuseLastDate, qryLastEvaluation.SuicideRiskNote, 
                      qryLastEvaluation.ViolenceRiskNote, qryLastEvaluation.ChildAbuseRiskNote, qryLastEvaluation.PartnerAbuseRiskNote, 
                      qryLastEvaluation.ElderAbuseRiskNote, qryCareLevel.RecommendedCareLevel, 
                      CASE qryCareLevel.IsLeastRestrictive WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsLeastRestrictive, 
                      CASE qryCareLevel.DoesPatientAgree WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS DoesPatientAgree, 
                      CASE qryCareLevel.IsCareLevelAvailable WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' END AS IsCareLevelAvailable, 
                      GetConcatenatedItems_1.SecondaryProblems, GetConcatenatedItems_1.OtherProblems, GetConcatenatedItems_1.InsuranceCarriers, 
                      GetConcatenatedItems_1.Approaches, GetConcatenatedItems_1.Modalities, GetConcatenatedItems_1.Medications, 
                      GetConcatenatedItems_1.Axis1Diagnoses, GetConcatenatedItems_1.Axis2Diagnoses, GetConcatenatedItems_1.DischargeCriteria, 
                      GetConcatenatedItems_1.Strengths, GetConcatenatedItems_1.Weaknesses, GetConcatenatedItems_1.AssessmentResults, 
                      GetConcatenatedItems_1.Axis4Diagnoses, Patient.IsActive
                FROM Episode INNER JOIN
                      Patient ON Episode.PatientID = Patient.PatientID LEFT OUTER JOIN
                      dbo.GetConcatenatedItems() AS GetConcatenatedItems_1 ON Episode.EpisodeID = GetConcatenatedItems_1.EpisodeID LEFT OUTER JOIN
                      qryProviderName AS qryProviderName_3 ON Episode.IntakeInterviewID = qryProviderName_3.ProviderID LEFT OUTER JOIN
                          (SELECT     CareLevel.EpisodeID, CareLevel.RecommendedCareLevel, CareLevel.IsLeastRestrictive, CareLevel.DoesPatientAgree, 
                                                   CareLevel.IsCareLevelAvailable
                            FROM          CareLevel INNER JOIN
                                                       (SELECT     EpisodeID, MAX(CareLevelDate) AS LatestCareLevel
                                                         FROM          CareLevel AS CareLevel_1
                                                         GROUP BY EpisodeID) AS qryLatestCareLevel ON CareLevel.EpisodeID = qryLatestCareLevel.EpisodeID AND 
                                                   CareLevel.CareLevelDate = qryLatestCareLevel.LatestCareLevel) AS qryCareLevel ON 
                      Episode.EpisodeID = qryCareLevel.EpisodeID LEFT OUTER JOIN
                      Team ON Episode.TeamID = Team.TeamID LEFT OUTER JOIN
                      qryProviderName AS qryProviderName_1 ON Episode.SupervisorID = qryProviderName_1.ProviderID LEFT OUTER JOIN
                      qryProviderName AS qryProviderName_2 ON Episode.ProviderID = qryProviderName_2.ProviderID LEFT OUTER JOIN
                          (SELECT     EpisodeEvaluation.EpisodeEvaluationID, EpisodeEvaluation.EpisodeID, EpisodeEvaluation.EvaluationDate, 
                                                   EpisodeEvaluation.ImpressionSummary, EpisodeEvaluation.Appearance, EpisodeEvaluation.Mood, EpisodeEvaluation.Attitude, 
                                                   EpisodeEvaluation.Affect, EpisodeEvaluation.Speech, EpisodeEvaluation.MotorActivity, EpisodeEvaluation.Orientation, 
                                                   EpisodeEvaluation.SimpleCalculations, EpisodeEvaluation.SerialSevens, EpisodeEvaluation.ImmediateMemory, 
                                                   EpisodeEvaluation.RemoteMemory, EpisodeEvaluation.GeneralKnowledge, EpisodeEvaluation.ProverbInterpretations, 
                                                   EpisodeEvaluation.SimilaritiesDifferences, EpisodeEvaluation.Judgement, EpisodeEvaluation.Insight, EpisodeEvaluation.Intelligence, 
                                                   EpisodeEvaluation.IsLogicalAndOrganized, EpisodeEvaluation.IsIllogical, EpisodeEvaluation.IsLooseAssociations, 
                                                   EpisodeEvaluation.IsTangential, EpisodeEvaluation.IsDisorganized, EpisodeEvaluation.IsFlightOfIdeas, EpisodeEvaluation.IsBlocking, 
                                                   EpisodeEvaluation.IsObsessive, EpisodeEvaluation.HasHalNone, EpisodeEvaluation.HasHalAuditory, EpisodeEvaluation.HasHalVisual, 
                                                   EpisodeEvaluation.HasHalOlfactory, EpisodeEvaluation.HasDelNone, EpisodeEvaluation.HasDelPersecutory, 
                                                   EpisodeEvaluation.HasDelActionsControlled, EpisodeEvaluation.HasDelThoughtsControlled, EpisodeEvaluation.HasDelGrandiosity, 
                                                   EpisodeEvaluation.HasDelBizarre, EpisodeEvaluation.HasDelSomatic, EpisodeEvaluation.HasDelInfidelity, 
                                                   EpisodeEvaluation.SuicideRiskID, EpisodeEvaluation.ViolenceRiskID, EpisodeEvaluation.ChildAbuseRiskID, 
                                                   EpisodeEvaluation.PartnerAbuseRiskID, EpisodeEvaluation.ElderAbuseRiskID, EpisodeEvaluation.SuicideLastDate, 
                                                   EpisodeEvaluation.ViolenceLastDate, EpisodeEvaluation.ChildAbuseLastDate, EpisodeEvaluation.PartnerAbuseLastDate, 
                                                   EpisodeEvaluation.ElderAbuseLastDate, EpisodeEvaluation.SuicideRiskNote, EpisodeEvaluation.ViolenceRiskNote, 
                                                   EpisodeEvaluation.ChildAbuseRiskNote, EpisodeEvaluation.PartnerAbuseRiskNote, EpisodeEvaluation.ElderAbuseRiskNote,
                                                       (SELECT     TOP 1 DisplayText
                                                         FROM          PickListValue AS PickListValue_5
                                                         WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.SuicideRiskID)) AS SuicideRisk,
                                                       (SELECT     TOP 1 DisplayText
                                                         FROM          PickListValue AS PickListValue_4
                                                         WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ViolenceRiskID)) AS ViolenceRisk,
                                                       (SELECT     TOP 1 DisplayText
                                                         FROM          PickListValue AS PickListValue_3
                                                         WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ChildAbuseRiskID)) AS ChildAbuseRisk,
                                                       (SELECT     TOP 1 DisplayText
                                                         FROM          PickListValue AS PickListValue_2
                                                         WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.PartnerAbuseRiskID)) AS PartnerAbuseRisk,
                                                       (SELECT     TOP 1 DisplayText
                                                         FROM          PickListValue AS PickListValue_1
                                                         WHERE      (PickListID = 3) AND (ValueID = EpisodeEvaluation.ElderAbuseRiskID)) AS ElderAbuseRisk
                            FROM          EpisodeEvaluation INNER JOIN
                                                       (SELECT     EpisodeID, MAX(EvaluationDate) AS MaxOfEvaluationDate
                                                         FROM          EpisodeEvaluation AS EpisodeEvaluation_1
                                                         GROUP BY EpisodeID) AS LastStatus ON EpisodeEvaluation.EvaluationDate = LastStatus.MaxOfEvaluationDate AND 
                                                   EpisodeEvaluation.EpisodeID = LastStatus.EpisodeID) AS qryLastEvaluation ON 
                      Episode.EpisodeID = qryLastEvaluation.EpisodeID LEFT OUTER JOIN
                          (SELECT     Episode_2.EpisodeID
                            FROM          Episode AS Episode_2 INNER JOIN
                                                       (SELECT     MAX(TreatmentStartDate) AS LatestStartDate, PatientID
                                                         FROM          Episode AS Episode_1
                                                         GROUP BY PatientID) AS qryLatestEpisode ON Episode_2.PatientID = qryLatestEpisode.PatientID AND 
                                                   Episode_2.TreatmentStartDate = qryLatestEpisode.LatestStartDate) AS qryIsMostRecent ON 
                      Episode.EpisodeID = qryIsMostRecent.EpisodeID";
      }
      // Restricts the report to non-template patients, undeleted episodes, and each patient's
      // latest undeleted episode by start date.
      string filter = @" WHERE (Patient.IsTemplate = 0) AND (Episode.Deleted = 0) 
        AND TreatmentStartDate = (SELECT MAX(TreatmentStartDate) AS Expr1 FROM Episode AS Episode_1 WHERE (PatientID = Episode.PatientID) AND (Deleted = 0))";
      // Basic and Advanced providers see only episodes where they are provider or supervisor, or
      // whose team they belong to. The provider ID is a number spliced into the text. Other
      // security levels get no extra filter.
      if (Common.CurrentProviderSecurityLevel == SecurityLevel.Basic || Common.CurrentProviderSecurityLevel == SecurityLevel.Advanced)
      {
        string id = Common.CurrentProvider.ProviderID.ToString();
        filter += " AND (Episode.ProviderID = " + id + " OR Episode.SupervisorID = " + id +
          @" OR Episode.EpisodeID IN (SELECT Episode_9.EpisodeID FROM ProviderTeam INNER JOIN Episode AS Episode_9 ON ProviderTeam.TeamID = Episode_9.TeamID
          WHERE ProviderTeam.ProviderID = " + id + "))";
      }
      // Wrapping the query as a derived table lets the caller's whereClause refer to output
      // aliases such as PatientLastName or IsLatestEpisode instead of base columns.
      baseData = "SELECT * FROM (" + baseData + filter + ") AS qry";
      if (!string.IsNullOrEmpty(whereClause))
      {
        baseData += " WHERE " + whereClause;
      }
      return baseData;
    }

    /// <summary>
    /// Returns the fields of the collection returned from GetAllEpisodeData
    /// Useful if the application is referencing the underlying datatable instead of the Report Designer
    /// </summary>
    public static StringCollection GetAllDataFields()
    {
      StringCollection returnValue = new StringCollection();
      // The condition "1 = 0" yields an empty table with the full schema, custom columns included,
      // so the column list costs no data rows.
      DataTable table = GetAllEpisodeData("1 = 0");
      foreach (DataColumn column in table.Columns)
      {
        // skip EpisodeID because it's bound to and shouldn't be reported
        if (column.ColumnName != "EpisodeID")
        {
          returnValue.Add(column.ColumnName);
        }
      }
      return returnValue;
    }

    /// <summary>
    /// Returns the unique values of the specified field
    /// </summary>
    public static StringCollection GetUniqueAllDataValues(string fieldName)
    {
      StringCollection returnValue = new StringCollection();

      // The prefix is removed with Replace, which strips every occurrence of "custom: " in the
      // name, not only the leading one. Values come from the FieldValue column named by the
      // field's binding property, grouped so each appears once.
      if (fieldName.StartsWith("custom: "))
      {
        // this is done against the FieldValue directly and doesn't try to add each episode to the underlying datatable
        string customName = fieldName.Replace("custom: ", "");
        Field f = Field.GetByName(customName);
        string commandText;
        if (f != null)
        {
          // memo/text fields can't be grouped against so convert them to a string
          if (f.FieldTypeBindingProperty == "ValueMemo" && Common.DatabaseType == DatabaseType.Access)
          {
            commandText = "SELECT Convert(varchar(100), " + f.FieldTypeBindingProperty + ") FROM FieldValue WHERE FieldID = " + f.FieldID.ToString() +
              " GROUP BY Convert(varchar(100), " + f.FieldTypeBindingProperty + ")";
          }
          else
          {
            commandText = "SELECT " + f.FieldTypeBindingProperty + " FROM FieldValue WHERE FieldID = " + f.FieldID.ToString() +
              " GROUP BY " + f.FieldTypeBindingProperty;
          }
        }
        else
        {
          // field was deleted, nothing else to do
          return returnValue;
        }

        DataTable resultTable;
        if (Common.DatabaseType == DatabaseType.Access)
        {
          resultTable = Common.ExecuteDataset(commandText, 600).Tables[0];
        }
        else
        {
          resultTable = Common.CurrentDataProvider.ExecuteDataSet(commandText).Tables[0];
        }
        foreach (DataRow row in resultTable.Rows)
        {
          // A database null becomes an empty string here, since DBNull.ToString returns "".
          returnValue.Add(row[0].ToString());
        }
        return returnValue;
      }
      else
      {
        // the 'Where' and 'Group' must not be immediately prefixed by the table name since
        // we're using a subquery. So we select from the all data sql with a blank where instead
        string safeFieldName = fieldName.Replace("]", "]]");
        // Closing brackets in the name are doubled so it stays one bracketed identifier; for
        // example "a]b" becomes "[a]]b]". The inner query is built with an empty whereClause, so
        // values come from all episodes the report filter lets through.
        string commandText = @"SELECT [" + safeFieldName + "] FROM (" + GetAllEpisodeSQL("") + ") AS qrySub GROUP BY [" + safeFieldName + "]";
        DataTable result;
        if (Common.DatabaseType == DatabaseType.Access)
        {
          result = Common.ExecuteDataset(commandText, 600).Tables[0];
        }
        else
        {
          result = Common.CurrentDataProvider.ExecuteDataSet(commandText).Tables[0];
        }
        foreach (DataRow row in result.Rows)
        {
          returnValue.Add(row[0].ToString());
        }
        return returnValue;
      }
    }

    public static Type GetAllDataFieldType(string fieldName)
    {
      // For a custom field the type comes from the field definition, and null is returned if the
      // field no longer exists.
      if (fieldName.StartsWith("custom: "))
      {
        string customName = fieldName.Replace("custom: ", "");
        Field f = Field.GetByName(customName);
        if (f != null)
        {
          return f.PropertyBaseType;
        }
        else
        {
          return null;
        }
      }
      string safeFieldName = fieldName.Replace("]", "]]");
      string baseQuery = GetAllEpisodeSQL("1 = 0");
      // Grouping on the requested column over an empty report yields a single-column table, whose
      // column type is the answer.
      baseQuery = @"SELECT [" + safeFieldName + "] FROM (" + baseQuery + ") AS qrySub GROUP BY [" + safeFieldName + "]";
      DataTable result;
      if (Common.DatabaseType == DatabaseType.Access)
      {
        result = Common.ExecuteDataset(baseQuery, 600).Tables[0];
      }
      else
      {
        result = Common.CurrentDataProvider.ExecuteDataSet(baseQuery).Tables[0];
      }
      return result.Columns[0].DataType;
    }

    #endregion

    public void RecalculateRemainingSessions()
    {
      // The episode-wide pass must come first, because it resets and refills the authorization
      // counters before each insurance redistributes with a null argument.
      RedistributeSessions();
      foreach (EpisodeInsurance insurance in Insurances)
      {
        insurance.RedistributeSessions(null);
      }
    }

    protected override void AddBusinessRules()
    {
      // TreatmentStartDate is registered twice: once as required and once for uniqueness per
      // patient, which runs a database query on every check.
      ValidationRules.AddRule(CommonRules.StringRequired, "LastName");
      ValidationRules.AddRule(FirstNameRequired, "FirstName");
      ValidationRules.AddRule(CommonRules.StringRequired, "TreatmentStartDate");
      ValidationRules.AddRule(TreatmentStartDateUniqueByPatient, "TreatmentStartDate");

      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDNumber", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FirstName", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LastName", 50));
      // Matches the MiddleInitial setter, which turns blank input into null so it passes this
      // one-character limit.
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MiddleInitial", 1));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Address1", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Address2", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("City", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("State", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Zip", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HomePhone", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkPhone", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmailAddress", 200));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 10));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SocialSecurity", 12));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaritalStatus", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Race", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Employer", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ReferalSource", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Psychiatrist", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Physician", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MilitaryRank", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PersonInterviewed", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PrognosisRating", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Axis3", 255));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Department", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Setting", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CompetentFinancial", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CompetentSelfCare", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FollowUpCare", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ReferralMadeTo", 50));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlacementRecommendation", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VocationalPlan", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DischargePercent", 100));
      ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ExternalID", 255));
    }

    private bool FirstNameRequired(object target, RuleArgs e)
    {
      // Without a patient the rule passes. Template patients, which are the source of clinical
      // pathways, may have an episode without a first name.
      if (Patient == null)
      {
        return true;
      }
      if (!Patient.IsTemplate && string.IsNullOrEmpty(_firstName))
      {
        e.Description = "First Name is required.";
        return false;
      }
      return true;
    }

    private bool TreatmentStartDateUniqueByPatient(object target, RuleArgs e)
    {
      // Asks the database for another episode of the same patient with the same start date. The
      // query has no Deleted filter, so episodes flagged deleted also block the date. On a new
      // episode @EpisodeID is 0.
      if (_patient == null)
      {
        return true;
      }
      DbParameter[] parameters = new DbParameter[3];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@PatientID", _patient.PatientID);
      parameters[1] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", _episodeID);
      parameters[2] = Common.CurrentDataProvider.CreateParameter("@TreatmentStartDate", _treatmentStartDate);
      string commandText = "SELECT EpisodeID FROM Episode WHERE PatientID = @PatientID AND EpisodeID <> @EpisodeID AND TreatmentStartDate = @TreatmentStartDate";
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText, parameters);
      bool result = reader.Read();
      reader.Close();
      if (result)
      {
        e.Description = "The Treatment Start Date cannot have the same value as another episode.";
        return false;
      }
      return true;
    }

    #region Data Access

    public PlanObjectiveCollection GetAllPlanObjectives()
    {
      // Reads the objectives of all this episode's problems straight from the database, not from
      // PlanProblems. Unsaved edits are not reflected, and an unsaved episode gets an empty
      // collection.
      string commandText = @"SELECT     PlanObjectiveID, PlanProblemID, ObjectiveNumber, ObjectiveDescription, EntryDate, TargetDate, NumberOfSessions, IsCritical, PlanObjectiveGUID
        FROM         PlanObjective
        WHERE     (PlanProblemID IN
                          (SELECT     PlanProblemID
                            FROM          PlanProblem
                            WHERE      (EpisodeID = @EpisodeID)))";
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", EpisodeID);
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText, parameters);
      PlanObjectiveCollection result = new PlanObjectiveCollection();
      result.Fill(reader);
      reader.Close();
      return result;
    }


    public override void Save()
    {
      // The patient is saved after the episode, which needs _patient to be set.
      base.Save();
      _patient.Save();
    }

    public override void Insert(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
    {
      // The patient is saved before the base insert, so the patient row exists before the episode
      // row that refers to it through PatientID. Insert always stamps LastChanged.
      Patient.Save();
      _lastChanged = DateTime.Now;
      base.Insert(parentObject, propertyMap);
      UpdateSummaryTable(false);
    }

    public override void Update(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
    {
      // Only the episode's own fields decide LastChanged; edits confined to child collections do
      // not stamp it.
      if (base.IsDirty)
      {
        _lastChanged = DateTime.Now;
      }
      base.Update(parentObject, propertyMap);
      UpdateSummaryTable(false);
      // When auto export is on and the episode has a link ID, the export runs on a background
      // delegate, so Update returns without waiting for it.
      if (Common.AutoExportEpisodes)
      {
        EpisodeInfo info = EpisodeInfo.GetByEpisode(this);
        if (!string.IsNullOrEmpty(info.OutlookLinkID))
        {
          Ixbetor.Common.Common.RunAsync(
            delegate()
            {
              info.ExportToOutlook();
            });
        }
      }
    }

    public override void Delete(BaseBusinessObject parentObject, FENRERA.Data.BusinessObjects.Mapping.PropertyMap propertyMap)
    {
      // Rows in tables that refer to the episode are removed with the ID spliced into the text
      // before the base delete runs. EpisodeSummary exists only under DatabaseType.Access.
      string idString = _episodeID.ToString();
      if (Common.DatabaseType == DatabaseType.Access)
      {
        Common.CurrentDataProvider.ExecuteCommand("DELETE FROM EpisodeSummary WHERE EpisodeID = " + idString);
      }
      Common.CurrentDataProvider.ExecuteCommand("DELETE FROM PlanDiagnosis WHERE EpisodeID = " + idString);
      Common.CurrentDataProvider.ExecuteCommand("DELETE FROM FieldValue WHERE ObjectID = " + idString +
        " AND FieldID IN (SELECT Field.FieldID FROM FieldCategory INNER JOIN Field ON FieldCategory.FieldCategoryID = Field.FieldCategoryID WHERE FieldCategory.CategoryClassID = 1)");
      // The four child tables of BiopsychosocialHistory are found through a subquery on that
      // table, so they must be deleted while the history rows still exist. The history table
      // itself is deleted after them.
      string commandText = @"DELETE FROM BiopsychosocialFamilyMember WHERE BiopsychosocialHistoryID IN (SELECT BiopsychosocialHistoryID FROM BiopsychosocialHistory WHERE EpisodeID = " + idString + ")";
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialHospitalization WHERE BiopsychosocialHistoryID IN (SELECT BiopsychosocialHistoryID FROM BiopsychosocialHistory WHERE EpisodeID = " + idString + ")";
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialLabTest WHERE BiopsychosocialHistoryID IN (SELECT BiopsychosocialHistoryID FROM BiopsychosocialHistory WHERE EpisodeID = " + idString + ")";
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialSymptom WHERE BiopsychosocialHistoryID IN (SELECT BiopsychosocialHistoryID FROM BiopsychosocialHistory WHERE EpisodeID = " + idString + ")";
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialPriorHistory WHERE BiopsychosocialHistoryID IN (SELECT BiopsychosocialHistoryID FROM BiopsychosocialHistory WHERE EpisodeID = " + idString + ")";
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialDevelopmentalHistory WHERE EpisodeID = " + idString;
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialHistory WHERE EpisodeID = " + idString;
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialSocioEconomicHistory WHERE EpisodeID = " + idString;
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      commandText = @"DELETE FROM BiopsychosocialSubstanceUseHistory WHERE EpisodeID = " + idString;
      Common.CurrentDataProvider.ExecuteCommand(commandText);
      base.Delete(parentObject, propertyMap);
    }

    private void UpdateSummaryTable(bool resetData)
    {
      // Only DatabaseType.Access keeps EpisodeSummary; the other database reads the same lists
      // from a function in GetAllEpisodeSQL.
      if (Common.DatabaseType != DatabaseType.Access)
      {
        return;
      }

      // Access uses queries instead of real views so we have to create a data table representation
      // insert a blank row if new
      bool newRecord = (int)Common.CurrentDataProvider.ExecuteScalar("SELECT EpisodeID FROM EpisodeSummary WHERE EpisodeID = " + _episodeID.ToString(), -1) == -1;

      // The scalar call is given -1 and its result compared with -1 to detect a missing summary
      // row. A new row gets every group rebuilt, so no column is left unset.
      if (newRecord)
      {
        resetData = true;
      }

      Dictionary<string, DbParameter> parameters = new Dictionary<string, DbParameter>();
      string concatItem;

      #region Problems
      // Each group is rebuilt only when its collection is dirty or a reset is forced. An unchanged
      // group adds no parameter and leaves its stored column as it was.
      if (_planProblems.IsDirty || resetData)
      {
        concatItem = null;
        foreach (PlanProblem p in _planProblems)
        {
          if (p.ProblemType == ProblemType.Secondary)
          {
            concatItem = ConcatAdd(concatItem, p.ProblemDescription);
          }
        }
        // An empty list is stored as null rather than as an empty string, and each later group
        // does the same.
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("SecondaryProblems", Common.CurrentDataProvider.CreateParameter("@SecondaryProblems", concatItem));
        // other problems
        concatItem = null;
        foreach (PlanProblem p in _planProblems)
        {
          if (p.ProblemType == ProblemType.Other)
          {
            concatItem = ConcatAdd(concatItem, p.ProblemDescription);
          }
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("OtherProblems", Common.CurrentDataProvider.CreateParameter("@OtherProblems", concatItem));
      }
      #endregion

      #region EpisodeInsurance
      if (_episodeInsurances.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeInsurance i in _episodeInsurances)
        {
          concatItem = ConcatAdd(concatItem, i.Name);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("InsuranceCarriers", Common.CurrentDataProvider.CreateParameter("@InsuranceCarriers", concatItem));
      }
      #endregion

      #region Approaches
      if (_approaches.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeItem t in _approaches)
        {
          concatItem = ConcatAdd(concatItem, t.Description);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Approaches", Common.CurrentDataProvider.CreateParameter("@Approaches", concatItem));
      }
      #endregion

      #region EpisodeModality
      if (_episodeModalitys.IsDirty || resetData)
      {
        concatItem = null;
        string displayString;
        foreach (EpisodeModality t in _episodeModalitys)
        {
          // A modality reads like "Therapy (X1) 2 times week". The code in parentheses is added
          // only when present, and the frequency only when both the count and the unit are
          // present.
          displayString = t.Modality;
          if (!string.IsNullOrEmpty(t.CPTCode))
          {
            displayString += " (" + t.CPTCode + ")";
          }
          if (t.Frequency.HasValue && !string.IsNullOrEmpty(t.FrequencyUnit))
          {
            displayString += " " + t.Frequency.Value.ToString() + " times " + t.FrequencyUnit;
          }
          concatItem = ConcatAdd(concatItem, displayString);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Modalities", Common.CurrentDataProvider.CreateParameter("@Modalities", concatItem));
      }
      #endregion

      #region EpisodeMedication
      if (_episodeMedications.IsDirty || resetData)
      {
        concatItem = null;
        string s;
        foreach (EpisodeMedication t in _episodeMedications)
        {
          // Dosage and frequency are appended only together; if either is missing only the name is
          // listed.
          s = t.Name;
          if (!string.IsNullOrEmpty(t.Dosage) && !string.IsNullOrEmpty(t.Frequency))
          {
            s += " " + t.Dosage + " " + t.Frequency;
          }
          concatItem = ConcatAdd(concatItem, s);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Medications", Common.CurrentDataProvider.CreateParameter("@Medications", concatItem));
      }
      #endregion

      #region PlanDiagnosis
      if (_planAxis1Diagnoses.IsDirty || resetData)
      {
        concatItem = null;
        foreach (PlanDiagnosis t in _planAxis1Diagnoses)
        {
          // The code is always appended in parentheses, so a missing code yields "Description ()".
          concatItem = ConcatAdd(concatItem, t.Description + " (" + t.LegalCode + ")");
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Axis1Diagnoses", Common.CurrentDataProvider.CreateParameter("@Axis1Diagnoses", concatItem));
      }
      if (_planAxis2Diagnoses.IsDirty || resetData)
      {
        concatItem = null;
        foreach (PlanDiagnosis t in _planAxis2Diagnoses)
        {
          concatItem = ConcatAdd(concatItem, t.Description + " (" + t.LegalCode + ")");
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Axis2Diagnoses", Common.CurrentDataProvider.CreateParameter("@Axis2Diagnoses", concatItem));
      }
      #endregion

      #region EpisodeItem
      if (_dischargeCriteria.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeItem t in _dischargeCriteria)
        {
          concatItem = ConcatAdd(concatItem, t.Description);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("DischargeCriteria", Common.CurrentDataProvider.CreateParameter("@DischargeCriteria", concatItem));
      }
      if (_strengths.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeItem t in _strengths)
        {
          concatItem = ConcatAdd(concatItem, t.Description);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Strengths", Common.CurrentDataProvider.CreateParameter("@Strengths", concatItem));
      }
      if (_weaknesses.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeItem t in _weaknesses)
        {
          concatItem = ConcatAdd(concatItem, t.Description);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Weaknesses", Common.CurrentDataProvider.CreateParameter("@Weaknesses", concatItem));
      }
      if (_assessmentResults.IsDirty || resetData)
      {
        concatItem = null;
        string item;
        foreach (AssessmentResult t in _assessmentResults)
        {
          // An assessment shows "Instrument: score" when a score exists, otherwise just the
          // instrument's long description.
          item = t.AssessmentInstrument.LongDescription;
          if (t.ScoreValue != null)
          {
            item = item + ": " + t.ScoreValue.Value.ToString();
          }
          concatItem = ConcatAdd(concatItem, item);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("AssessmentResults", Common.CurrentDataProvider.CreateParameter("@AssessmentResults", concatItem));
      }
      if (_axis4Stressors.IsDirty || resetData)
      {
        concatItem = null;
        foreach (EpisodeItem t in _axis4Stressors)
        {
          concatItem = ConcatAdd(concatItem, t.Description);
        }
        if (string.IsNullOrEmpty(concatItem))
        {
          concatItem = null;
        }
        parameters.Add("Axis4Diagnoses", Common.CurrentDataProvider.CreateParameter("@Axis4Diagnoses", concatItem));
      }
      #endregion


      // With nothing dirty no statement is issued. On a new record this branch is always reached,
      // because resetData was forced.
      if (parameters.Count != 0)
      {
        string query;
        if (newRecord)
        {
          // For an insert, EpisodeID is added before the column lists are built, so it becomes a
          // column and value like the others.
          parameters.Add("EpisodeID", Common.CurrentDataProvider.CreateParameter("@EpisodeID", _episodeID));

          // set up Insert statement
          string names = "";
          string values = "";
          foreach (KeyValuePair<string, DbParameter> pair in parameters)
          {
            names = ConcatAdd(names, "[" + pair.Key + "]");
            values = ConcatAdd(values, pair.Value.ParameterName);
          }
          query = "INSERT INTO EpisodeSummary (" + names + ") VALUES (" + values + ")";
        }
        else
        {
          // set up Update statement
          string setPart = null;
          foreach (KeyValuePair<string, DbParameter> pair in parameters)
          {
            setPart = ConcatAdd(setPart, "[" + pair.Key + "] = " + pair.Value.ParameterName);
          }
          query = "UPDATE EpisodeSummary SET " + setPart + @" WHERE EpisodeID = @EpisodeID";
          // For an update, EpisodeID is added after the SET text is built, so it is not updated
          // itself. It is still passed, last, matching the position of @EpisodeID at the end of
          // the text.
          parameters.Add("EpisodeID", Common.CurrentDataProvider.CreateParameter("@EpisodeID", _episodeID));
        }

        // run statement
        DbParameter[] paramArray = new DbParameter[parameters.Count];

        // The array follows the dictionary's enumeration order, which is the order the names were
        // concatenated into the statement.
        parameters.Values.CopyTo(paramArray, 0);

        Common.CurrentDataProvider.ExecuteCommand(query, paramArray);
      }
    }

    /// <summary>
    /// Helper function to concatenate a large number of strings with a comma in the middle
    /// </summary>
    private string ConcatAdd(string list, string item)
    {
      // Treats null and "" alike as an empty list. For example "a" then "b" gives "a, b", while a
      // null first item leaves the list null.
      if (string.IsNullOrEmpty(list))
      {
        return item;
      }
      else
      {
        return list + ", " + item;
      }
    }

    public static int? GetIDByGuid(Guid episodeGuid)
    {
      // Returns the first ID read. Rows flagged Deleted are not filtered out, so after
      // SaveRestored several rows can share the GUID.
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", episodeGuid);
      string commandText = "SELECT EpisodeID FROM Episode WHERE EpisodeGUID = @EpisodeGUID";
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText, parameters);
      int? returnValue;
      if (reader.Read())
      {
        returnValue = reader.GetInt32(0);
      }
      else
      {
        returnValue = null;
      }
      reader.Close();
      reader.Dispose();
      return returnValue;
    }

    public static Episode GetByGuid(Guid episodeGuid)
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeGUID", episodeGuid);
      string commandText = "SELECT EpisodeID FROM Episode WHERE EpisodeGUID = @EpisodeGUID";
      IDataReader reader;
      // Inside an open transaction the lookup runs on it, so a row inserted in that transaction is
      // found. The episode is then loaded through GetByID with the permission check.
      if (Common.CurrentDataProvider.CurrentTransaction != null)
      {
        reader = Common.CurrentDataProvider.ExecuteReader(Common.CurrentDataProvider.CurrentTransaction, CommandType.Text, commandText, parameters);
      }
      else
      {
        reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText, parameters);
      }
      Episode returnValue;
      if (reader.Read())
      {
        returnValue = Episode.GetByID(reader.GetInt32(0));
      }
      else
      {
        returnValue = null;
      }
      reader.Close();
      reader.Dispose();
      return returnValue;
    }

    public static List<NameAndValue> GetAllWithFewerThanXRemainingSessions(int value, Provider provider)
    {
      List<NameAndValue> returnValue = new List<NameAndValue>();
      // Loads only the data needed here: episode names plus insurances, authorizations and
      // sessions. RemainingSessions can then be evaluated for many episodes without a full GetByID
      // each.
      EpisodeCollection all = GetLimitedDataByProvider(provider);
      foreach (Episode e in all)
      {
        int? remaining = e.RemainingSessions;
        if (remaining.HasValue && remaining.Value < value)
        {
          returnValue.Add(new NameAndValue() { Name = e.FullName, Value = e.RemainingSessions.Value });
        }
      }
      return returnValue;
    }

    private static EpisodeCollection GetLimitedDataByProvider(Provider provider)
    {
      string where = @"WHERE EpisodeID IN (SELECT EpisodeID
        FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID
        WHERE Patient.IsTemplate = 0 AND (Deleted = 0)";
      where += @" AND Episode.EpisodeID IN (SELECT Episode.EpisodeID AS LatestEpisode
          FROM Episode INNER JOIN (SELECT MAX(TreatmentStartDate) AS TSD, PatientID
          FROM Episode WHERE Deleted = 0 GROUP BY PatientID) qryLatestEpisode ON Episode.PatientID = qryLatestEpisode.PatientID AND
          Episode.TreatmentStartDate = qryLatestEpisode.TSD WHERE Deleted = 0)";
      where += " AND Patient.IsActive <> 0";
      // A null provider means no provider filter. Basic and Advanced providers are limited to
      // their own, supervised and team episodes, the same rule as in GetAllEpisodeSQL.
      if (provider != null)
      {
        if (provider.SecurityLevel == SecurityLevel.Advanced || provider.SecurityLevel == SecurityLevel.Basic)
        {
          where += " AND (Episode.ProviderID = " + provider.ProviderID.ToString() + " OR Episode.SupervisorID = "
            + provider.ProviderID.ToString() + @" OR Episode.EpisodeID IN (SELECT Episode_2.EpisodeID FROM ProviderTeam INNER JOIN Episode AS Episode_2 ON ProviderTeam.TeamID = Episode_2.TeamID
          WHERE ProviderTeam.ProviderID = " + provider.ProviderID.ToString() + "))";
        }
      }
      where += ")";
      // Episodes and sessions are further limited to episodes that have an insurance row, since
      // without one RemainingSessions is null anyway.
      string otherWhere = where + " AND EpisodeID IN (SELECT EpisodeID FROM EpisodeInsurance)";
      // Four SELECTs run in one batch, and FillAll receives their tables in this order. Only
      // EpisodeID, FirstName and LastName are loaded for episodes, so FullName on these instances
      // lacks the middle initial.
      string commandText = @"
        SELECT EpisodeID, FirstName, LastName FROM Episode " + otherWhere + @";
        SELECT * FROM EpisodeInsurance " + where + @";
        SELECT InsuranceAuthorization.* FROM InsuranceAuthorization INNER JOIN EpisodeInsurance ON InsuranceAuthorization.EpisodeInsuranceID = EpisodeInsurance.EpisodeInsuranceID
            " + where + @";
        SELECT * FROM [Session] " + otherWhere;
      DataSet all = Common.CurrentDataProvider.ExecuteDataSet(commandText);
      EpisodeCollection returnValue = new EpisodeCollection();
      returnValue.FillAll(all);
      return returnValue;
    }

    public static Episode GetByID(int episodeID)
    {
      // This overload applies the permission check.
      return GetByID(episodeID, true);
    }

    public static Episode GetByID(int episodeID, bool securityCheck)
    {
      // The permission check is skipped when asked or when no provider is signed in. Otherwise a
      // provider not allowed to view the episode gets an ApplicationException instead of null.
      if (securityCheck && Common.CurrentProvider != null &&
          !Common.CurrentProvider.CanViewEpisode(episodeID))
      {
        throw new ApplicationException("You do not have permission to select this episode.");
      }
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID);
      // One batch loads the patient, all providers and teams, the episode row and its child
      // tables. FillAll receives the tables by position, so adding or reordering a SELECT changes
      // what each position holds.
      string commandText =
@"SELECT Patient.* FROM Patient INNER JOIN Episode ON Patient.PatientID = Episode.PatientID WHERE EpisodeID = @EpisodeID;
        SELECT * FROM Provider;
        SELECT Team.* FROM Team;
        SELECT * FROM Episode WHERE EpisodeID = @EpisodeID;SELECT EpisodeFileID, EpisodeID, Description, FileName, FileExtension FROM EpisodeFile WHERE EpisodeID = @EpisodeID; SELECT * FROM EpisodeEvaluation WHERE EpisodeID = @EpisodeID;
        SELECT * FROM EpisodeModality WHERE EpisodeID = @EpisodeID;        
        SELECT * FROM EpisodeInsurance WHERE EpisodeID = @EpisodeID;
        SELECT InsuranceAuthorization.* FROM InsuranceAuthorization INNER JOIN EpisodeInsurance ON InsuranceAuthorization.EpisodeInsuranceID = EpisodeInsurance.EpisodeInsuranceID
            WHERE EpisodeInsurance.EpisodeID = @EpisodeID;
        SELECT * FROM EpisodeMedication WHERE EpisodeID = @EpisodeID;
        SELECT * FROM CareLevel WHERE EpisodeID = @EpisodeID;
        SELECT * FROM AssessmentResult WHERE EpisodeID = @EpisodeID;
        SELECT * FROM EpisodeDisclosure WHERE EpisodeID = @EpisodeID;
        SELECT * FROM RequestedAmendment WHERE EpisodeID = @EpisodeID;
        SELECT * FROM AddictionAssessment WHERE EpisodeID = @EpisodeID;
        SELECT * FROM AddictionStage WHERE EpisodeID = @EpisodeID;
        SELECT * FROM PlanProblem WHERE EpisodeID = @EpisodeID;
        SELECT * FROM PlanGoal WHERE PlanProblemID IN (SELECT PlanProblemID FROM PlanProblem WHERE EpisodeID = @EpisodeID);
        SELECT * FROM PlanDefinition WHERE PlanProblemID IN (SELECT PlanProblemID FROM PlanProblem WHERE EpisodeID = @EpisodeID);
        SELECT * FROM PlanObjective WHERE PlanProblemID IN (SELECT PlanProblemID FROM PlanProblem WHERE EpisodeID = @EpisodeID);
        SELECT * FROM PlanIntervention WHERE PlanObjectiveID IN (SELECT PlanObjective.PlanObjectiveID FROM PlanObjective 
          INNER JOIN PlanProblem ON PlanObjective.PlanProblemID = PlanProblem.PlanProblemID WHERE PlanProblem.EpisodeID = @EpisodeID);
        SELECT * FROM PlanHomework WHERE PlanObjectiveID IN (SELECT PlanObjective.PlanObjectiveID FROM PlanObjective 
          INNER JOIN PlanProblem ON PlanObjective.PlanProblemID = PlanProblem.PlanProblemID WHERE PlanProblem.EpisodeID = @EpisodeID);        
        SELECT * FROM [Session] WHERE EpisodeID = @EpisodeID;
        SELECT * FROM ObjectiveRating WHERE SessionID IN (SELECT SessionID FROM [Session] WHERE EpisodeID = @EpisodeID);
        SELECT * FROM SessionAmendment WHERE SessionID IN (SELECT SessionID FROM [Session] WHERE EpisodeID = @EpisodeID);
        SELECT * FROM SessionProblem WHERE SessionID IN (SELECT SessionID FROM [Session] WHERE EpisodeID = @EpisodeID);
        SELECT * FROM SessionPresentationNote WHERE SessionProblemID IN (SELECT SessionProblem.SessionProblemID
          FROM [Session] INNER JOIN SessionProblem ON [Session].SessionID = SessionProblem.SessionID WHERE EpisodeID = @EpisodeID);
        SELECT * FROM SessionInterventionNote WHERE SessionProblemID IN (SELECT SessionProblem.SessionProblemID
          FROM [Session] INNER JOIN SessionProblem ON [Session].SessionID = SessionProblem.SessionID WHERE EpisodeID = @EpisodeID);
        ";
      // The SessionModality query is appended last, after the multi-line text.
      commandText += "SELECT * FROM SessionModality WHERE SessionID IN (SELECT SessionID FROM [Session] WHERE EpisodeID = @EpisodeID)";
      DataSet result = Common.CurrentDataProvider.ExecuteDataSet(commandText, parameters);
      Episode returnValue = new Episode();
      returnValue.FillAll(result);
      // An ID with no row leaves EpisodeID at 0 after FillAll, which is reported as null.
      if (returnValue.EpisodeID == 0)
      {
        return null;
      }

      // fill with & assign diagnosis
      IDataReader readerInner = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM PlanDiagnosis WHERE DateDeleted Is Null AND EpisodeID = @EpisodeID", parameters);
      PlanDiagnosis newProblem;
      // Only diagnoses without a deletion date are loaded. Each row is routed by its type, and a
      // type other than Axis1 or Axis2 is dropped.
      while (readerInner.Read())
      {
        newProblem = new PlanDiagnosis();
        newProblem.Fill(readerInner);
        if (newProblem.DiagnosisType == DiagnosisType.Axis1)
        {
          returnValue.PlanAxis1Diagnoses.Add(newProblem);
        }
        else if (newProblem.DiagnosisType == DiagnosisType.Axis2)
        {
          returnValue.PlanAxis2Diagnoses.Add(newProblem);
        }
      }
      // Clean marks are set after the loading adds, so rows just read are not counted as edits by
      // IsDirty.
      returnValue.PlanAxis1Diagnoses.MarkClean();
      returnValue.PlanAxis2Diagnoses.MarkClean();
      readerInner.Close();

      // fill and assign episode items
      readerInner = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT * FROM EpisodeItem WHERE EpisodeID = @EpisodeID", parameters);
      EpisodeItem newItem;
      while (readerInner.Read())
      {
        newItem = new EpisodeItem();
        newItem.Fill(readerInner);
        // Rows are routed by pick-list name. A list name other than these five leaves the item out
        // of every collection.
        if (newItem.PickList.Name == "Discharge Criteria")
        {
          returnValue.DischargeCriteria.Add(newItem);
        }
        else if (newItem.PickList.Name == "Stressors Axis IV")
        {
          returnValue.Axis4Stressors.Add(newItem);
        }
        else if (newItem.PickList.Name == "Strengths")
        {
          returnValue.Strengths.Add(newItem);
        }
        else if (newItem.PickList.Name == "Weaknesses")
        {
          returnValue.Weaknesses.Add(newItem);
        }
        else if (newItem.PickList.Name == "Approaches")
        {
          returnValue.Approaches.Add(newItem);
        }
      }
      returnValue.DischargeCriteria.MarkClean();
      returnValue.Axis4Stressors.MarkClean();
      returnValue.Strengths.MarkClean();
      returnValue.Weaknesses.MarkClean();
      returnValue.Approaches.MarkClean();
      readerInner.Close();

      // fill episode previous info
      commandText = @"SELECT Episode.EpisodeID, Episode.TreatmentStartDate, Episode.TreatmentEndDate, 
            (SELECT TOP 1 ProblemDescription FROM PlanProblem WHERE ProblemTypeID = 1 AND PlanProblem.EpisodeID = Episode.EpisodeID) AS PrimaryProblem
          FROM  Episode 
          WHERE (Episode.EpisodeID <> @EpisodeID) AND (Episode.Deleted = 0) AND (Episode.PatientID IN (SELECT PatientID FROM Episode AS Episode_1 WHERE (EpisodeID = @EpisodeID)))";
      // Other undeleted episodes of the same patient are found by looking up this episode's
      // patient inside the query.
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, commandText, parameters);
      returnValue.PreviousEpisodes.Fill(reader);
      reader.Close();

      // Custom fields load last because this also loads each session's custom values, which needs
      // Sessions filled.
      returnValue.LoadCustomFields();

      return returnValue;
    }

    /// <summary>
    /// Finds the most recently started undeleted, non-template episode with the given ID number. It
    /// returns null if none exists and goes through GetByID with the permission check.
    /// </summary>
    public static Episode GetByIDNumber(string idNumber)
    {
      string query = @"SELECT TOP 1 Episode.EpisodeID FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID 
        WHERE Patient.IsTemplate = 0 AND Deleted = 0 AND Episode.IDNumber = @IDNumber
        ORDER BY TreatmentStartDate DESC";
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@IDNumber", idNumber);
      IDataReader reader = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, query, parameters);
      Episode returnValue = null;
      if (reader.Read())
      {
        returnValue = Episode.GetByID(reader.GetInt32(0));
      }
      reader.Close();
      return returnValue;
    }

    public void LoadCustomFields()
    {
      string commandText = @"SELECT * FROM Field WHERE FieldCategoryID IN (SELECT FieldCategoryID FROM FieldCategory WHERE CategoryClassID = @CategoryClassID);
        SELECT * FROM FieldValue WHERE ObjectID = @ObjectID AND 
        FieldID IN (SELECT Field.FieldID FROM Field INNER JOIN FieldCategory ON Field.FieldCategoryID = FieldCategory.FieldCategoryID WHERE FieldCategory.CategoryClassID = @CategoryClassID)";
      DbParameter[] parameters = new DbParameter[2];
      // Enum.Format with "d" gives the numeric value of CategoryClass.Episode as text, which is
      // parsed back to the int the query compares with CategoryClassID.
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@CategoryClassID", Convert.ToInt32(Enum.Format(typeof(CategoryClass), CategoryClass.Episode, "d")));
      parameters[1] = Common.CurrentDataProvider.CreateParameter("@ObjectID", _episodeID);
      DataSet a = Common.CurrentDataProvider.ExecuteDataSet(commandText, parameters);
      FieldValueCollection results = new FieldValueCollection();
      results.FillAll(a);
      // The loaded values are sorted by DisplayOrder, then replace the current collection, so any
      // unsaved custom values are discarded.
      results.LoadOtherItems(CategoryClass.Episode, _episodeID);
      results.Sort("DisplayOrder");
      _fieldValues = results;
      // Session custom fields are fetched with one call per session, so load cost grows with the
      // session count.
      foreach (Session s in Sessions)
      {
        FieldValueCollection sv = FieldValue.GetByObject(s.SessionID, CategoryClass.Session);
        s.SetFieldValues(sv);
      }
    }

    #endregion

    /// <summary>
    /// Gets the first episode in the system, doing security checks.
    /// If there are none it will return Null.
    /// </summary>
    public static Episode GetFirstEpisode(Provider currentProvider)
    {
      // Empty unless the provider is Basic or Advanced. The right outer join keeps episodes
      // without a team, and the provider matches as team member, provider or supervisor.
      string filter = "";
      if (currentProvider != null)
      {
        if (currentProvider.SecurityLevel == SecurityLevel.Advanced || currentProvider.SecurityLevel == SecurityLevel.Basic)
        {
          filter = " AND Episode.EpisodeID IN (SELECT DISTINCT Episode.EpisodeID FROM ProviderTeam RIGHT OUTER JOIN Episode ON ProviderTeam.TeamID = Episode.TeamID\r\n          WHERE (" +
            currentProvider.ProviderID.ToString() + " IN (ProviderTeam.ProviderID, Episode.ProviderID, Episode.SupervisorID)))";
        }
      }
      string commandText =
        "SELECT TOP 1 Episode.EpisodeID FROM Episode INNER JOIN Patient ON Episode.PatientID = Patient.PatientID WHERE Patient.IsTemplate = 0 AND Deleted = 0" +
        filter + " ORDER BY LastName, FirstName";
      // -1 comes back when no row is found, which is reported as null. Otherwise the
      // alphabetically first episode is loaded with the permission check.
      int temp = (int)Common.CurrentDataProvider.ExecuteScalar(commandText, -1);
      if (temp == -1)
      {
        return null;
      }
      else
      {
        return GetByID(temp);
      }
    }

    /// <summary>
    /// Formats "Last, First MI (start date)". The middle initial gets no period here, unlike in
    /// FullName, and the date uses the current culture's short format. A null first name shows only
    /// the last name and also drops the date. No row gives an empty string.
    /// </summary>
    public static string GetName(int episodeID)
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@EpisodeID", episodeID);
      IDataReader r = Common.CurrentDataProvider.ExecuteReader(CommandType.Text, "SELECT FirstName, LastName, MiddleInitial, TreatmentStartDate FROM Episode WHERE EpisodeID = @EpisodeID AND LastName Is Not Null", parameters);
      string temp = "";
      if (r.Read())
      {
        if (r.IsDBNull(0))
        {
          temp = r.GetString(1);
        }
        else if (r.IsDBNull(2))
        {
          temp = r.GetString(1) + ", " + r.GetString(0);
        }
        else
        {
          temp = r.GetString(1) + ", " + r.GetString(0) + " " + r.GetString(2);
        }
        if (!r.IsDBNull(3) && !r.IsDBNull(0))
        {
          temp = temp + " (" + r.GetDateTime(3).ToShortDateString() + ")";
        }
      }
      r.Close();
      return temp;
    }

    /// <summary>
    /// Marks the patient or patients owning episodes with this external ID as active. An ID that
    /// matches nothing changes no rows.
    /// </summary>
    public static void ActivateEpisodeByExternalID(string externalID)
    {
      DbParameter[] parameters = new DbParameter[1];
      parameters[0] = Common.CurrentDataProvider.CreateParameter("@ExternalID", externalID);
      Common.CurrentDataProvider.ExecuteCommand("UPDATE Patient SET IsActive = 1 WHERE PatientID IN (SELECT PatientID FROM Episode WHERE ExternalID = @ExternalID)", parameters);
    }
  }
}
