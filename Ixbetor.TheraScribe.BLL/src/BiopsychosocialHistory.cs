/*
 * Models the history and current-status section of a biopsychosocial history, along with the small
 * records listed under it. BiopsychosocialHistory keeps its answers in flat fields whose setters
 * all go through Set, and it owns five child collections, each pointed back at it in the
 * constructor. Its IsDirty folds in the children's IsDirty, ChildTables names one table per
 * collection, and EpisodeGUID looks the episode's GUID up in the database on every read. The
 * typed-list properties split the prior-history and family-member collections by a Type string.
 * Each child record class registers length limits on its text in AddBusinessRules.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Adds no members; it gives BiopsychosocialHistory a concrete, serializable list type, which
  /// BusinessList&lt;T&gt; keys by int.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialHistoryCollection : BusinessList<BiopsychosocialHistory>
  {
  }

  /// <summary>
  /// The history and current-status part of an episode's biopsychosocial history, one record per
  /// episode, with its prior treatments, family members, hospitalizations, lab tests and symptoms.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialHistory : BiopsychosocialRecord<BiopsychosocialHistory>
  {
    private int _biopsychosocialHistoryID;
    /// <summary>
    /// All free-text answers are strings, including ones that read like numbers, such as occasion
    /// numbers, session counts, years and ages. So "3", "about 3" and an empty string are stored
    /// alike, and any arithmetic has to parse them first.
    /// </summary>
    private string _priorOutpatientPsychotherapyOccasionNumber, _priorOutpatientPsychotherapyProviderName,
      _priorOutpatientPsychotherapySessions, _priorOutpatientPsychotherapyFamilyDetail,
      _priorInpatientOccasionNumber, _priorInpatientFacilityName, _priorInpatientFamilyDetail,
      _priorPsychotropicMedicationFamilyUsageDetail, _familyHistoryMotherPresent, _familyHistoryFatherPresent,
      _familyHistoryStepmotherPresent, _familyHistoryStepfatherPresent, _familyHistoryBrotherPresent,
      _familyHistorySisterPresent, _familyHistoryOther, _familyHistoryOtherDetail,
      _familyHistoryParentsSepartedYears, _familyHistoryParentsDivorcedYears,
      _familyHistoryParentsMotherRemarriedNumber, _familyHistoryParentsFatherRemarriedNumber,
      _familyHistoryParentsMotherDeceasedYears, _familyHistoryParentsMotherDeceasedPatientAge,
      _familyHistoryParentsFatherDeceasedYears, _familyHistoryParentsFatherDeceasedPatientAge,
      _familyHistoryFatherFullName, _familyHistoryFatherOccupation, _familyHistoryFatherEducation,
      _familyHistoryFatherHealth, _familyHistoryMotherFullName, _familyHistoryMotherOccupation,
      _familyHistoryMotherEducation, _familyHistoryMotherHealth, _familyHistoryAgeEmancipation,
      _familyHistoryCircumstances, _familyHistorySpecialCircumstancesChildhood, _familyHistoryIntimateRelationship,
      _familyHistoryRelationshipSatisfaction, _familyHistoryVisitationFrequency,
      _familyHistoryIssuesIntimateRelationship, _familyHistoryIssuesImmediateFamily,
      _medicalHistoryCurrentPhysicalHealth, _medicalHistoryCurrentPhysicalHealthDetail,
      _medicalHistoryPrimaryCarePhysician, _medicalHistoryPrimaryCarePhone, _medicalHistoryPsychiatrist,
      _medicalHistoryPsychiatristPhone, _medicalHistoryCurrentMedications, _medicalHistoryKnownAllergies,
      _medicalHistoryOtherDetail, _sourcesSymptomOtherDetail, _sourcesEmotionalOtherDetail,
      _sourcesFamilyOtherDetail, _sourcesMedicalSubstanceOtherDetail, _sourcesDevelopmentalOtherDetail,
      _sourcesSocioEconomicOtherDetail;
    /// <summary>
    /// Checklist answers are plain bools, where false covers both an unchecked box and a value that
    /// was never set.
    /// </summary>
    private bool _priorOutpatientPsychotherapy, _priorOutpatientPsychotherapyFamilyMember,
      _priorInpatientPsychotherapy, _priorInpatientFamilyMember, _priorPsychotropicMedicationUsage,
      _priorPsychotropicMedicationFamilyUsage, _familyHistoryParentsMarriedToEachOther,
      _familyHistoryParentsSeparated, _familyHistoryParentsDivorced, _familyHistoryParentsMotherRemarried,
      _familyHistoryParentsFatherRemarried, _familyHistoryParentsMotherInvolved, _familyHistoryParentsFatherInvolved,
      _familyHistoryParentsMotherDeceased, _familyHistoryParentsFatherDeceased, _familyHistoryExperienceOutstanding,
      _familyHistoryExperienceNormal, _familyHistoryExperienceChaotic, _familyHistoryExperienceWitnessAbuse,
      _familyHistoryExperienceExperiencedAbuse, _medicalHistoryTuberculosis, _medicalHistoryBirthDefects,
      _medicalHistoryEmotionalProblems, _medicalHistoryBehaviorProblems, _medicalHistoryThyroidProblems,
      _medicalHistoryCancer, _medicalHistoryMentalRetardation, _medicalHistoryHeartDisease,
      _medicalHistoryHighBloodPressure, _medicalHistoryAlcoholism, _medicalHistoryDrugAbuse, _medicalHistoryDiabetes,
      _medicalHistoryAlzheimersDementia, _medicalHistoryStroke, _sourcesSymptomPatientSelfReport,
      _sourcesSymptomPatientsParentGuardian, _sourcesSymptomOther, _sourcesEmotionalPatientSelfReport,
      _sourcesEmotionalPatientsParentGuardian, _sourcesEmotionalOther, _sourcesFamilyPatientSelfReport,
      _sourcesFamilyPatientsParentGuardian, _sourcesFamilyOther, _sourcesMedicalSubstancePatientSelfReport,
      _sourcesMedicalSubstancePatientsParentGuardian, _sourcesMedicalSubstanceOther,
      _sourcesDevelopmentalPatientSelfReport, _sourcesDevelopmentalPatientsParentGuardian,
      _sourcesDevelopmentalOther, _sourcesSocioEconomicSelfReport, _sourcesSocioEconomicPatientsParentGuardian,
      _sourcesSocioEconomicOther;
    /// <summary>
    /// _medicalHistoryOther alone among the medical flags is nullable, so it can hold an unanswered
    /// state that the bool flags beside it cannot.
    /// </summary>
    private bool? _medicalHistoryOther;
    /// <summary>
    /// Treatment dates are nullable; null means no date is held, rather than a default DateTime.
    /// </summary>
    private DateTime? _priorOutpatientPsychotherapyStartDate, _priorOutpatientPsychotherapyEndDate,
      _priorInpatientStartDate, _priorInpatientEndDate;
    /// <summary>
    /// _sourcesDataSource is a nullable int with no meaning or range set by this class; null means
    /// no value has been chosen.
    /// </summary>
    private int? _sourcesDataSource;

    /// <summary>
    /// The occasion number, provider name and session count are 50-character text.
    /// PriorOutpatientPsychotherapy is a separate flag that neither requires them nor clears them.
    /// </summary>
    public string PriorOutpatientPsychotherapyOccasionNumber { get { return _priorOutpatientPsychotherapyOccasionNumber; } set { Set(ref _priorOutpatientPsychotherapyOccasionNumber, value); } }
    public string PriorOutpatientPsychotherapyProviderName { get { return _priorOutpatientPsychotherapyProviderName; } set { Set(ref _priorOutpatientPsychotherapyProviderName, value); } }
    public string PriorOutpatientPsychotherapySessions { get { return _priorOutpatientPsychotherapySessions; } set { Set(ref _priorOutpatientPsychotherapySessions, value); } }
    /// <summary>
    /// The start and end dates are set independently, and the setters take any pair, including an
    /// end with no start or an end before the start.
    /// </summary>
    public DateTime? PriorOutpatientPsychotherapyStartDate { get { return _priorOutpatientPsychotherapyStartDate; } set { Set(ref _priorOutpatientPsychotherapyStartDate, value); } }
    public DateTime? PriorOutpatientPsychotherapyEndDate { get { return _priorOutpatientPsychotherapyEndDate; } set { Set(ref _priorOutpatientPsychotherapyEndDate, value); } }
    public bool PriorOutpatientPsychotherapy { get { return _priorOutpatientPsychotherapy; } set { Set(ref _priorOutpatientPsychotherapy, value); } }
    /// <summary>
    /// The family-member flag and its detail text are independent, so the detail stays when the
    /// flag is cleared; the same holds for the inpatient and medication family pairs below.
    /// </summary>
    public bool PriorOutpatientPsychotherapyFamilyMember { get { return _priorOutpatientPsychotherapyFamilyMember; } set { Set(ref _priorOutpatientPsychotherapyFamilyMember, value); } }
    public string PriorOutpatientPsychotherapyFamilyDetail { get { return _priorOutpatientPsychotherapyFamilyDetail; } set { Set(ref _priorOutpatientPsychotherapyFamilyDetail, value); } }
    /// <summary>
    /// Prior inpatient treatment; its start and end dates are declared at the end of the property
    /// list, after SourcesDataSource.
    /// </summary>
    public bool PriorInpatientPsychotherapy { get { return _priorInpatientPsychotherapy; } set { Set(ref _priorInpatientPsychotherapy, value); } }
    public string PriorInpatientOccasionNumber { get { return _priorInpatientOccasionNumber; } set { Set(ref _priorInpatientOccasionNumber, value); } }
    public string PriorInpatientFacilityName { get { return _priorInpatientFacilityName; } set { Set(ref _priorInpatientFacilityName, value); } }
    public bool PriorInpatientFamilyMember { get { return _priorInpatientFamilyMember; } set { Set(ref _priorInpatientFamilyMember, value); } }
    public string PriorInpatientFamilyDetail { get { return _priorInpatientFamilyDetail; } set { Set(ref _priorInpatientFamilyDetail, value); } }
    /// <summary>
    /// Medication use by the patient and by family are separate flags, and only the family one has
    /// a detail text.
    /// </summary>
    public bool PriorPsychotropicMedicationUsage { get { return _priorPsychotropicMedicationUsage; } set { Set(ref _priorPsychotropicMedicationUsage, value); } }
    public bool PriorPsychotropicMedicationFamilyUsage { get { return _priorPsychotropicMedicationFamilyUsage; } set { Set(ref _priorPsychotropicMedicationFamilyUsage, value); } }
    public string PriorPsychotropicMedicationFamilyUsageDetail { get { return _priorPsychotropicMedicationFamilyUsageDetail; } set { Set(ref _priorPsychotropicMedicationFamilyUsageDetail, value); } }
    /// <summary>
    /// Who is present is recorded per relative as text rather than as a bool, each limited to 50
    /// characters; FamilyHistoryOther and its detail follow the same pattern for anyone not listed.
    /// </summary>
    public string FamilyHistoryMotherPresent { get { return _familyHistoryMotherPresent; } set { Set(ref _familyHistoryMotherPresent, value); } }
    public string FamilyHistoryFatherPresent { get { return _familyHistoryFatherPresent; } set { Set(ref _familyHistoryFatherPresent, value); } }
    public string FamilyHistoryStepmotherPresent { get { return _familyHistoryStepmotherPresent; } set { Set(ref _familyHistoryStepmotherPresent, value); } }
    public string FamilyHistoryStepfatherPresent { get { return _familyHistoryStepfatherPresent; } set { Set(ref _familyHistoryStepfatherPresent, value); } }
    public string FamilyHistoryBrotherPresent { get { return _familyHistoryBrotherPresent; } set { Set(ref _familyHistoryBrotherPresent, value); } }
    public string FamilyHistorySisterPresent { get { return _familyHistorySisterPresent; } set { Set(ref _familyHistorySisterPresent, value); } }
    public string FamilyHistoryOther { get { return _familyHistoryOther; } set { Set(ref _familyHistoryOther, value); } }
    public string FamilyHistoryOtherDetail { get { return _familyHistoryOtherDetail; } set { Set(ref _familyHistoryOtherDetail, value); } }
    /// <summary>
    /// For parents divorced eight years ago, with the mother remarried once,
    /// FamilyHistoryParentsDivorced is true with FamilyHistoryParentsDivorcedYears "8", and
    /// FamilyHistoryParentsMotherRemarried is true with FamilyHistoryParentsMotherRemarriedNumber
    /// "1". The flags do not exclude each other, so FamilyHistoryParentsMarriedToEachOther can be
    /// true alongside them.
    /// </summary>
    public bool FamilyHistoryParentsMarriedToEachOther { get { return _familyHistoryParentsMarriedToEachOther; } set { Set(ref _familyHistoryParentsMarriedToEachOther, value); } }
    public bool FamilyHistoryParentsSeparated { get { return _familyHistoryParentsSeparated; } set { Set(ref _familyHistoryParentsSeparated, value); } }
    public string FamilyHistoryParentsSepartedYears { get { return _familyHistoryParentsSepartedYears; } set { Set(ref _familyHistoryParentsSepartedYears, value); } }
    public bool FamilyHistoryParentsDivorced { get { return _familyHistoryParentsDivorced; } set { Set(ref _familyHistoryParentsDivorced, value); } }
    public string FamilyHistoryParentsDivorcedYears { get { return _familyHistoryParentsDivorcedYears; } set { Set(ref _familyHistoryParentsDivorcedYears, value); } }
    public bool FamilyHistoryParentsMotherRemarried { get { return _familyHistoryParentsMotherRemarried; } set { Set(ref _familyHistoryParentsMotherRemarried, value); } }
    public string FamilyHistoryParentsMotherRemarriedNumber { get { return _familyHistoryParentsMotherRemarriedNumber; } set { Set(ref _familyHistoryParentsMotherRemarriedNumber, value); } }
    public bool FamilyHistoryParentsFatherRemarried { get { return _familyHistoryParentsFatherRemarried; } set { Set(ref _familyHistoryParentsFatherRemarried, value); } }
    public string FamilyHistoryParentsFatherRemarriedNumber { get { return _familyHistoryParentsFatherRemarriedNumber; } set { Set(ref _familyHistoryParentsFatherRemarriedNumber, value); } }
    /// <summary>
    /// Each parent's involvement is its own flag, independent of the deceased flags that follow.
    /// </summary>
    public bool FamilyHistoryParentsMotherInvolved { get { return _familyHistoryParentsMotherInvolved; } set { Set(ref _familyHistoryParentsMotherInvolved, value); } }
    public bool FamilyHistoryParentsFatherInvolved { get { return _familyHistoryParentsFatherInvolved; } set { Set(ref _familyHistoryParentsFatherInvolved, value); } }
    /// <summary>
    /// For a mother who died ten years ago, when the patient was twelve,
    /// FamilyHistoryParentsMotherDeceased is true, FamilyHistoryParentsMotherDeceasedYears is "10"
    /// and FamilyHistoryParentsMotherDeceasedPatientAge is "12". The father's three properties
    /// mirror these.
    /// </summary>
    public bool FamilyHistoryParentsMotherDeceased { get { return _familyHistoryParentsMotherDeceased; } set { Set(ref _familyHistoryParentsMotherDeceased, value); } }
    public string FamilyHistoryParentsMotherDeceasedYears { get { return _familyHistoryParentsMotherDeceasedYears; } set { Set(ref _familyHistoryParentsMotherDeceasedYears, value); } }
    public string FamilyHistoryParentsMotherDeceasedPatientAge { get { return _familyHistoryParentsMotherDeceasedPatientAge; } set { Set(ref _familyHistoryParentsMotherDeceasedPatientAge, value); } }
    public bool FamilyHistoryParentsFatherDeceased { get { return _familyHistoryParentsFatherDeceased; } set { Set(ref _familyHistoryParentsFatherDeceased, value); } }
    public string FamilyHistoryParentsFatherDeceasedYears { get { return _familyHistoryParentsFatherDeceasedYears; } set { Set(ref _familyHistoryParentsFatherDeceasedYears, value); } }
    public string FamilyHistoryParentsFatherDeceasedPatientAge { get { return _familyHistoryParentsFatherDeceasedPatientAge; } set { Set(ref _familyHistoryParentsFatherDeceasedPatientAge, value); } }
    /// <summary>
    /// Each parent's full name, occupation and education carry the 100-character limit, while each
    /// parent's health text carries the 50-character one.
    /// </summary>
    public string FamilyHistoryFatherFullName { get { return _familyHistoryFatherFullName; } set { Set(ref _familyHistoryFatherFullName, value); } }
    public string FamilyHistoryFatherOccupation { get { return _familyHistoryFatherOccupation; } set { Set(ref _familyHistoryFatherOccupation, value); } }
    public string FamilyHistoryFatherEducation { get { return _familyHistoryFatherEducation; } set { Set(ref _familyHistoryFatherEducation, value); } }
    public string FamilyHistoryFatherHealth { get { return _familyHistoryFatherHealth; } set { Set(ref _familyHistoryFatherHealth, value); } }
    public string FamilyHistoryMotherFullName { get { return _familyHistoryMotherFullName; } set { Set(ref _familyHistoryMotherFullName, value); } }
    public string FamilyHistoryMotherOccupation { get { return _familyHistoryMotherOccupation; } set { Set(ref _familyHistoryMotherOccupation, value); } }
    public string FamilyHistoryMotherEducation { get { return _familyHistoryMotherEducation; } set { Set(ref _familyHistoryMotherEducation, value); } }
    public string FamilyHistoryMotherHealth { get { return _familyHistoryMotherHealth; } set { Set(ref _familyHistoryMotherHealth, value); } }
    /// <summary>
    /// The childhood experience flags are independent: Outstanding, Normal, Chaotic and the two
    /// abuse flags can all be true together, since nothing here makes them a single choice.
    /// </summary>
    public bool FamilyHistoryExperienceOutstanding { get { return _familyHistoryExperienceOutstanding; } set { Set(ref _familyHistoryExperienceOutstanding, value); } }
    public bool FamilyHistoryExperienceNormal { get { return _familyHistoryExperienceNormal; } set { Set(ref _familyHistoryExperienceNormal, value); } }
    public bool FamilyHistoryExperienceChaotic { get { return _familyHistoryExperienceChaotic; } set { Set(ref _familyHistoryExperienceChaotic, value); } }
    public bool FamilyHistoryExperienceWitnessAbuse { get { return _familyHistoryExperienceWitnessAbuse; } set { Set(ref _familyHistoryExperienceWitnessAbuse, value); } }
    public bool FamilyHistoryExperienceExperiencedAbuse { get { return _familyHistoryExperienceExperiencedAbuse; } set { Set(ref _familyHistoryExperienceExperiencedAbuse, value); } }
    /// <summary>
    /// FamilyHistoryCircumstances, FamilyHistorySpecialCircumstancesChildhood and the two Issues
    /// properties are left out of AddBusinessRules, which makes them the family texts with no
    /// length limit here; the others in this run are limited to 50.
    /// </summary>
    public string FamilyHistoryAgeEmancipation { get { return _familyHistoryAgeEmancipation; } set { Set(ref _familyHistoryAgeEmancipation, value); } }
    public string FamilyHistoryCircumstances { get { return _familyHistoryCircumstances; } set { Set(ref _familyHistoryCircumstances, value); } }
    public string FamilyHistorySpecialCircumstancesChildhood { get { return _familyHistorySpecialCircumstancesChildhood; } set { Set(ref _familyHistorySpecialCircumstancesChildhood, value); } }
    public string FamilyHistoryIntimateRelationship { get { return _familyHistoryIntimateRelationship; } set { Set(ref _familyHistoryIntimateRelationship, value); } }
    public string FamilyHistoryRelationshipSatisfaction { get { return _familyHistoryRelationshipSatisfaction; } set { Set(ref _familyHistoryRelationshipSatisfaction, value); } }
    public string FamilyHistoryVisitationFrequency { get { return _familyHistoryVisitationFrequency; } set { Set(ref _familyHistoryVisitationFrequency, value); } }
    public string FamilyHistoryIssuesIntimateRelationship { get { return _familyHistoryIssuesIntimateRelationship; } set { Set(ref _familyHistoryIssuesIntimateRelationship, value); } }
    public string FamilyHistoryIssuesImmediateFamily { get { return _familyHistoryIssuesImmediateFamily; } set { Set(ref _familyHistoryIssuesImmediateFamily, value); } }
    /// <summary>
    /// The health summary, physicians and phones are limited to 50 characters, while the health
    /// detail, medication and allergy texts get no limit from this class.
    /// </summary>
    public string MedicalHistoryCurrentPhysicalHealth { get { return _medicalHistoryCurrentPhysicalHealth; } set { Set(ref _medicalHistoryCurrentPhysicalHealth, value); } }
    public string MedicalHistoryCurrentPhysicalHealthDetail { get { return _medicalHistoryCurrentPhysicalHealthDetail; } set { Set(ref _medicalHistoryCurrentPhysicalHealthDetail, value); } }
    public string MedicalHistoryPrimaryCarePhysician { get { return _medicalHistoryPrimaryCarePhysician; } set { Set(ref _medicalHistoryPrimaryCarePhysician, value); } }
    public string MedicalHistoryPrimaryCarePhone { get { return _medicalHistoryPrimaryCarePhone; } set { Set(ref _medicalHistoryPrimaryCarePhone, value); } }
    public string MedicalHistoryPsychiatrist { get { return _medicalHistoryPsychiatrist; } set { Set(ref _medicalHistoryPsychiatrist, value); } }
    public string MedicalHistoryPsychiatristPhone { get { return _medicalHistoryPsychiatristPhone; } set { Set(ref _medicalHistoryPsychiatristPhone, value); } }
    public string MedicalHistoryCurrentMedications { get { return _medicalHistoryCurrentMedications; } set { Set(ref _medicalHistoryCurrentMedications, value); } }
    public string MedicalHistoryKnownAllergies { get { return _medicalHistoryKnownAllergies; } set { Set(ref _medicalHistoryKnownAllergies, value); } }
    /// <summary>
    /// Family medical history, with one independent bool per condition.
    /// </summary>
    public bool MedicalHistoryTuberculosis { get { return _medicalHistoryTuberculosis; } set { Set(ref _medicalHistoryTuberculosis, value); } }
    public bool MedicalHistoryBirthDefects { get { return _medicalHistoryBirthDefects; } set { Set(ref _medicalHistoryBirthDefects, value); } }
    public bool MedicalHistoryEmotionalProblems { get { return _medicalHistoryEmotionalProblems; } set { Set(ref _medicalHistoryEmotionalProblems, value); } }
    public bool MedicalHistoryBehaviorProblems { get { return _medicalHistoryBehaviorProblems; } set { Set(ref _medicalHistoryBehaviorProblems, value); } }
    public bool MedicalHistoryThyroidProblems { get { return _medicalHistoryThyroidProblems; } set { Set(ref _medicalHistoryThyroidProblems, value); } }
    public bool MedicalHistoryCancer { get { return _medicalHistoryCancer; } set { Set(ref _medicalHistoryCancer, value); } }
    public bool MedicalHistoryMentalRetardation { get { return _medicalHistoryMentalRetardation; } set { Set(ref _medicalHistoryMentalRetardation, value); } }
    public bool MedicalHistoryHeartDisease { get { return _medicalHistoryHeartDisease; } set { Set(ref _medicalHistoryHeartDisease, value); } }
    public bool MedicalHistoryHighBloodPressure { get { return _medicalHistoryHighBloodPressure; } set { Set(ref _medicalHistoryHighBloodPressure, value); } }
    public bool MedicalHistoryAlcoholism { get { return _medicalHistoryAlcoholism; } set { Set(ref _medicalHistoryAlcoholism, value); } }
    public bool MedicalHistoryDrugAbuse { get { return _medicalHistoryDrugAbuse; } set { Set(ref _medicalHistoryDrugAbuse, value); } }
    public bool MedicalHistoryDiabetes { get { return _medicalHistoryDiabetes; } set { Set(ref _medicalHistoryDiabetes, value); } }
    public bool MedicalHistoryAlzheimersDementia { get { return _medicalHistoryAlzheimersDementia; } set { Set(ref _medicalHistoryAlzheimersDementia, value); } }
    public bool MedicalHistoryStroke { get { return _medicalHistoryStroke; } set { Set(ref _medicalHistoryStroke, value); } }
    /// <summary>
    /// Three states: null when never answered, false for no, true for yes. Code reading it must
    /// handle null, for example with HasValue or GetValueOrDefault(), before treating it as a bool.
    /// </summary>
    public bool? MedicalHistoryOther { get { return _medicalHistoryOther; } set { Set(ref _medicalHistoryOther, value); } }
    public string MedicalHistoryOtherDetail { get { return _medicalHistoryOtherDetail; } set { Set(ref _medicalHistoryOtherDetail, value); } }
    /// <summary>
    /// Sources of information come in six areas: symptom, emotional, family, medical/substance,
    /// developmental and socio-economic. Each area has a self-report flag, a parent/guardian flag,
    /// an other flag and an other-detail text. The flags of one area are independent, so several
    /// sources can be marked together.
    /// </summary>
    public bool SourcesSymptomPatientSelfReport { get { return _sourcesSymptomPatientSelfReport; } set { Set(ref _sourcesSymptomPatientSelfReport, value); } }
    public bool SourcesSymptomPatientsParentGuardian { get { return _sourcesSymptomPatientsParentGuardian; } set { Set(ref _sourcesSymptomPatientsParentGuardian, value); } }
    public bool SourcesSymptomOther { get { return _sourcesSymptomOther; } set { Set(ref _sourcesSymptomOther, value); } }
    public string SourcesSymptomOtherDetail { get { return _sourcesSymptomOtherDetail; } set { Set(ref _sourcesSymptomOtherDetail, value); } }
    public bool SourcesEmotionalPatientSelfReport { get { return _sourcesEmotionalPatientSelfReport; } set { Set(ref _sourcesEmotionalPatientSelfReport, value); } }
    public bool SourcesEmotionalPatientsParentGuardian { get { return _sourcesEmotionalPatientsParentGuardian; } set { Set(ref _sourcesEmotionalPatientsParentGuardian, value); } }
    public bool SourcesEmotionalOther { get { return _sourcesEmotionalOther; } set { Set(ref _sourcesEmotionalOther, value); } }
    public string SourcesEmotionalOtherDetail { get { return _sourcesEmotionalOtherDetail; } set { Set(ref _sourcesEmotionalOtherDetail, value); } }
    public bool SourcesFamilyPatientSelfReport { get { return _sourcesFamilyPatientSelfReport; } set { Set(ref _sourcesFamilyPatientSelfReport, value); } }
    public bool SourcesFamilyPatientsParentGuardian { get { return _sourcesFamilyPatientsParentGuardian; } set { Set(ref _sourcesFamilyPatientsParentGuardian, value); } }
    public bool SourcesFamilyOther { get { return _sourcesFamilyOther; } set { Set(ref _sourcesFamilyOther, value); } }
    public string SourcesFamilyOtherDetail { get { return _sourcesFamilyOtherDetail; } set { Set(ref _sourcesFamilyOtherDetail, value); } }
    public bool SourcesMedicalSubstancePatientSelfReport { get { return _sourcesMedicalSubstancePatientSelfReport; } set { Set(ref _sourcesMedicalSubstancePatientSelfReport, value); } }
    public bool SourcesMedicalSubstancePatientsParentGuardian { get { return _sourcesMedicalSubstancePatientsParentGuardian; } set { Set(ref _sourcesMedicalSubstancePatientsParentGuardian, value); } }
    public bool SourcesMedicalSubstanceOther { get { return _sourcesMedicalSubstanceOther; } set { Set(ref _sourcesMedicalSubstanceOther, value); } }
    public string SourcesMedicalSubstanceOtherDetail { get { return _sourcesMedicalSubstanceOtherDetail; } set { Set(ref _sourcesMedicalSubstanceOtherDetail, value); } }
    public bool SourcesDevelopmentalPatientSelfReport { get { return _sourcesDevelopmentalPatientSelfReport; } set { Set(ref _sourcesDevelopmentalPatientSelfReport, value); } }
    public bool SourcesDevelopmentalPatientsParentGuardian { get { return _sourcesDevelopmentalPatientsParentGuardian; } set { Set(ref _sourcesDevelopmentalPatientsParentGuardian, value); } }
    public bool SourcesDevelopmentalOther { get { return _sourcesDevelopmentalOther; } set { Set(ref _sourcesDevelopmentalOther, value); } }
    public string SourcesDevelopmentalOtherDetail { get { return _sourcesDevelopmentalOtherDetail; } set { Set(ref _sourcesDevelopmentalOtherDetail, value); } }
    public bool SourcesSocioEconomicSelfReport { get { return _sourcesSocioEconomicSelfReport; } set { Set(ref _sourcesSocioEconomicSelfReport, value); } }
    public bool SourcesSocioEconomicPatientsParentGuardian { get { return _sourcesSocioEconomicPatientsParentGuardian; } set { Set(ref _sourcesSocioEconomicPatientsParentGuardian, value); } }
    public bool SourcesSocioEconomicOther { get { return _sourcesSocioEconomicOther; } set { Set(ref _sourcesSocioEconomicOther, value); } }
    public string SourcesSocioEconomicOtherDetail { get { return _sourcesSocioEconomicOtherDetail; } set { Set(ref _sourcesSocioEconomicOtherDetail, value); } }
    public int? SourcesDataSource { get { return _sourcesDataSource; } set { Set(ref _sourcesDataSource, value); } }
    /// <summary>
    /// The inpatient dates are declared apart from the other inpatient properties but are set the
    /// same way, through Set.
    /// </summary>
    public DateTime? PriorInpatientStartDate { get { return _priorInpatientStartDate; } set { Set(ref _priorInpatientStartDate, value); } }
    public DateTime? PriorInpatientEndDate { get { return _priorInpatientEndDate; } set { Set(ref _priorInpatientEndDate, value); } }

    /// <summary>
    /// The five child collections are created with the object and exposed only through getters, and
    /// nothing in the class assigns them again, so each history keeps the same collection instances
    /// for its lifetime.
    /// </summary>
    private BiopsychosocialPriorHistoryCollection _priorHistories = new BiopsychosocialPriorHistoryCollection();
    private BiopsychosocialFamilyMemberCollection _familyMembers = new BiopsychosocialFamilyMemberCollection();
    private BiopsychosocialHospitalizationCollection _hospitalizations = new BiopsychosocialHospitalizationCollection();
    private BiopsychosocialLabTestCollection _labTests = new BiopsychosocialLabTestCollection();
    private BiopsychosocialSymptomCollection _symptoms = new BiopsychosocialSymptomCollection();

    /// <summary>
    /// Points each child collection at this history through Parent; C# runs the field initializers
    /// first, so the collections exist here. Any new child collection needs its own line here as
    /// well as its own entries in ChildTables and IsDirty.
    /// </summary>
    public BiopsychosocialHistory()
    {
      _priorHistories.Parent = this;
      _familyMembers.Parent = this;
      _hospitalizations.Parent = this;
      _labTests.Parent = this;
      _symptoms.Parent = this;
    }

    /// <summary>
    /// Builds a fresh array on every read, with one table name per child collection, in the same
    /// order as the fields: prior histories, family members, hospitalizations, lab tests, symptoms.
    /// The names are plain strings, so a renamed table has to be changed here by hand.
    /// </summary>
    internal override string[] ChildTables
    {
      get { return new[] { "BiopsychosocialPriorHistory", "BiopsychosocialFamilyMember", "BiopsychosocialHospitalization", "BiopsychosocialLabTest", "BiopsychosocialSymptom" }; }
    }

    /// <summary>
    /// The history counts as changed when its own fields or any child collection have changed, so
    /// an edit that only adds a lab test still makes the record dirty. The || chain stops at the
    /// first true, so later collections are not asked once an earlier one reports a change.
    /// </summary>
    public override bool IsDirty
    {
      get { return base.IsDirty || _priorHistories.IsDirty || _familyMembers.IsDirty || _hospitalizations.IsDirty || _labTests.IsDirty || _symptoms.IsDirty; }
    }

    /// <summary>The GUID of the history's episode; Guid.Empty while the episode is unknown.</summary>
    public Guid EpisodeGUID
    {
      // Runs a query on every read and caches nothing, so a loop that reads it ten times makes ten
      // round trips; the parameter keeps EpisodeID out of the SQL text.
      get
      {
        // The using block disposes the reader once the value is taken. With no Episode row, Read
        // returns false; with a NULL EpisodeGUID, IsDBNull is true. Both give Guid.Empty, so a
        // caller cannot tell the two apart.
        using (System.Data.Common.DbDataReader reader = Common.CurrentDataProvider.ExecuteReader(System.Data.CommandType.Text,
          "SELECT EpisodeGUID FROM Episode WHERE EpisodeID = @EpisodeID", Common.CurrentDataProvider.CreateParameter("@EpisodeID", EpisodeID)))
          return reader.Read() && !reader.IsDBNull(0) ? reader.GetGuid(0) : Guid.Empty;
      }
    }

    /// <summary>
    /// Each getter returns the one owned collection, so items added through it belong to this
    /// history and count toward IsDirty.
    /// </summary>
    public BiopsychosocialPriorHistoryCollection PriorHistories { get { return _priorHistories; } }
    public BiopsychosocialFamilyMemberCollection FamilyMembers { get { return _familyMembers; } }
    public BiopsychosocialHospitalizationCollection Hospitalizations { get { return _hospitalizations; } }
    public BiopsychosocialLabTestCollection LabTests { get { return _labTests; } }
    public BiopsychosocialSymptomCollection Symptoms { get { return _symptoms; } }

    // The prior histories and family members of one Type, for the grids that show them apart.
    public BiopsychosocialTypedList<BiopsychosocialPriorHistory> PriorInpatientHistories { get { return new BiopsychosocialTypedList<BiopsychosocialPriorHistory>(_priorHistories, "Inpatient"); } }
    /// <summary>
    /// Each read builds a new BiopsychosocialTypedList over the shared collection, so two reads
    /// give two objects. The Type filters are string literals that must equal the Type values the
    /// items carry.
    /// </summary>
    public BiopsychosocialTypedList<BiopsychosocialPriorHistory> PriorOutpatientHistories { get { return new BiopsychosocialTypedList<BiopsychosocialPriorHistory>(_priorHistories, "Outpatient"); } }
    public BiopsychosocialTypedList<BiopsychosocialFamilyMember> FamilyMembersInHousehold { get { return new BiopsychosocialTypedList<BiopsychosocialFamilyMember>(_familyMembers, "InHousehold"); } }
    public BiopsychosocialTypedList<BiopsychosocialFamilyMember> FamilyMembersOutOfHousehold { get { return new BiopsychosocialTypedList<BiopsychosocialFamilyMember>(_familyMembers, "OutOfHousehold"); } }

    /// <summary>
    /// Text properties are named as strings in two calls, one with a limit of 50 and one with a
    /// limit of 100; renaming a property leaves its string here unchanged, with no compiler error.
    /// The long free-text properties, such as FamilyHistoryCircumstances and the Sources detail
    /// texts, appear in neither call.
    /// </summary>
    protected override void AddBusinessRules()
    {
      MaxLengths(50, "PriorOutpatientPsychotherapyOccasionNumber", "PriorOutpatientPsychotherapyProviderName",
        "PriorOutpatientPsychotherapySessions", "PriorInpatientOccasionNumber", "PriorInpatientFacilityName",
        "FamilyHistoryMotherPresent", "FamilyHistoryFatherPresent", "FamilyHistoryStepmotherPresent",
        "FamilyHistoryStepfatherPresent", "FamilyHistoryBrotherPresent", "FamilyHistorySisterPresent",
        "FamilyHistoryOther", "FamilyHistoryOtherDetail", "FamilyHistoryParentsSepartedYears",
        "FamilyHistoryParentsDivorcedYears", "FamilyHistoryParentsMotherRemarriedNumber",
        "FamilyHistoryParentsFatherRemarriedNumber", "FamilyHistoryParentsMotherDeceasedYears",
        "FamilyHistoryParentsMotherDeceasedPatientAge", "FamilyHistoryParentsFatherDeceasedYears",
        "FamilyHistoryParentsFatherDeceasedPatientAge", "FamilyHistoryFatherHealth", "FamilyHistoryMotherHealth",
        "FamilyHistoryAgeEmancipation", "FamilyHistoryIntimateRelationship", "FamilyHistoryRelationshipSatisfaction",
        "FamilyHistoryVisitationFrequency", "MedicalHistoryCurrentPhysicalHealth",
        "MedicalHistoryPrimaryCarePhysician", "MedicalHistoryPrimaryCarePhone", "MedicalHistoryPsychiatrist",
        "MedicalHistoryPsychiatristPhone");
      MaxLengths(100, "FamilyHistoryFatherFullName", "FamilyHistoryFatherOccupation", "FamilyHistoryFatherEducation",
        "FamilyHistoryMotherFullName", "FamilyHistoryMotherOccupation", "FamilyHistoryMotherEducation");
    }
  }

  /// <summary>
  /// A serializable, int-keyed list type for prior histories; it holds both the inpatient and the
  /// outpatient ones, which the typed lists split by Type.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialPriorHistoryCollection : BusinessList<BiopsychosocialPriorHistory>
  {
  }

  /// <summary>
  /// A prior treatment of the patient; Type is "Inpatient" or "Outpatient".
  /// </summary>
  [Serializable()]
  public class BiopsychosocialPriorHistory : BiopsychosocialTypedItem<BiopsychosocialPriorHistory>
  {
    private int _biopsychosocialPriorHistoryID;
    /// <summary>
    /// Every prior-treatment detail is text, WasBeneficial included, which is a string and not a
    /// bool.
    /// </summary>
    private string _name, _city, _state, _phone, _diagnosis, _interventionModality, _wasBeneficial;

    public string Name { get { return _name; } set { Set(ref _name, value); } }
    public string City { get { return _city; } set { Set(ref _city, value); } }
    public string State { get { return _state; } set { Set(ref _state, value); } }
    public string Phone { get { return _phone; } set { Set(ref _phone, value); } }
    public string Diagnosis { get { return _diagnosis; } set { Set(ref _diagnosis, value); } }
    public string InterventionModality { get { return _interventionModality; } set { Set(ref _interventionModality, value); } }
    public string WasBeneficial { get { return _wasBeneficial; } set { Set(ref _wasBeneficial, value); } }

    /// <summary>
    /// base.AddBusinessRules() runs first, so whatever rules BiopsychosocialTypedItem registers
    /// stay in force; every text property of the item is then limited to 50 characters.
    /// </summary>
    protected override void AddBusinessRules()
    {
      base.AddBusinessRules();
      MaxLengths(50, "Name", "City", "State", "Phone", "Diagnosis", "InterventionModality", "WasBeneficial");
    }
  }

  /// <summary>
  /// A serializable, int-keyed list type for family members, holding both household groups in one
  /// list.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialFamilyMemberCollection : BusinessList<BiopsychosocialFamilyMember>
  {
  }

  /// <summary>
  /// A member of the patient's family; Type is "InHousehold" or "OutOfHousehold".
  /// </summary>
  [Serializable()]
  public class BiopsychosocialFamilyMember : BiopsychosocialTypedItem<BiopsychosocialFamilyMember>
  {
    private int _biopsychosocialFamilyMemberID;
    /// <summary>
    /// Age and Sex are text like Name and Relationship, so an age such as "6 months" is stored as
    /// given.
    /// </summary>
    private string _name, _age, _sex, _relationship;

    public string Name { get { return _name; } set { Set(ref _name, value); } }
    public string Age { get { return _age; } set { Set(ref _age, value); } }
    public string Sex { get { return _sex; } set { Set(ref _sex, value); } }
    public string Relationship { get { return _relationship; } set { Set(ref _relationship, value); } }

    /// <summary>
    /// Keeps the base rules, then limits all four text properties to 50 characters.
    /// </summary>
    protected override void AddBusinessRules()
    {
      base.AddBusinessRules();
      MaxLengths(50, "Name", "Age", "Sex", "Relationship");
    }
  }

  /// <summary>
  /// A serializable, int-keyed list type for hospitalizations.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialHospitalizationCollection : BusinessList<BiopsychosocialHospitalization>
  {
  }

  /// <summary>
  /// A hospitalization of the patient.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialHospitalization : BiopsychosocialObject<BiopsychosocialHospitalization>
  {
    private int _biopsychosocialHospitalizationID;
    /// <summary>
    /// Date is text rather than DateTime, so a partial value such as a year alone is accepted as
    /// written.
    /// </summary>
    private string _date, _age, _reason;

    public string Date { get { return _date; } set { Set(ref _date, value); } }
    public string Age { get { return _age; } set { Set(ref _age, value); } }
    public string Reason { get { return _reason; } set { Set(ref _reason, value); } }

    /// <summary>
    /// Two calls, because the limits differ: 50 for Date and Age, 200 for Reason.
    /// </summary>
    protected override void AddBusinessRules()
    {
      MaxLengths(50, "Date", "Age");
      MaxLengths(200, "Reason");
    }
  }

  /// <summary>
  /// A serializable, int-keyed list type for lab tests.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialLabTestCollection : BusinessList<BiopsychosocialLabTest>
  {
  }

  /// <summary>
  /// A lab test of the patient and its result.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialLabTest : BiopsychosocialObject<BiopsychosocialLabTest>
  {
    private int _biopsychosocialLabTestID;
    /// <summary>
    /// Both values are text; Date is not a DateTime, so no date parsing or range check applies to
    /// it.
    /// </summary>
    private string _date, _result;

    public string Date { get { return _date; } set { Set(ref _date, value); } }
    public string Result { get { return _result; } set { Set(ref _result, value); } }

    protected override void AddBusinessRules()
    {
      MaxLengths(50, "Date");
      MaxLengths(200, "Result");
    }
  }
}
