/*
 * Holds one episode's socio-economic history answers as yes/no flags and free-text fields, and
 * provides a typed list for carrying several such records. Each property reads its backing field
 * directly but writes through the inherited Set, so whatever the base class does on a change runs
 * on every write. AddBusinessRules then registers length limits, by property name, for the short
 * text answers. A new record starts with every flag false and every text field null, since nothing
 * here assigns them. Both classes are marked serializable, so every field must keep a serializable
 * type.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Typed list of socio-economic history records; it declares no members and takes all its
  /// behaviour from BusinessList.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialSocioEconomicHistoryCollection : BusinessList<BiopsychosocialSocioEconomicHistory>
  {
  }

  /// <summary>
  /// The socio-economic part of an episode's biopsychosocial history: one record per episode,
  /// mapped to its table column for column.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialSocioEconomicHistory : BiopsychosocialRecord<BiopsychosocialSocioEconomicHistory>
  {
    private int _biopsychosocialSocioEconomicHistoryID;
    /// <summary>
    /// Ages, counts and durations are kept as strings, so a value such as "16" or "about 20" is
    /// stored as typed and nothing here parses or compares it; a start age is never checked against
    /// its end age.
    /// </summary>
    private string _firstSexExperienceAge, _firstPregnancyFatherhoodAge, _promiscuityAgeStart, _promiscuityAgeEnd,
      _unsafeSexAgeStart, _unsafeSexAgeEnd, _sexualAdditionalInformation, _disabledDetail,
      _militaryWithIncidentDetail, _jailPrisonTimes, _totalTimeServed, _legalDifficultyDescription,
      _culturalIdentity, _culturalIssuesToProblem, _spiritualActivitiesDetail;
    /// <summary>
    /// Every answer is its own flag, and nothing in this class keeps related flags apart, so
    /// Unemployed and EmployedSatisfied, for example, can both be true at once.
    /// </summary>
    private bool _housingAdequate, _homeless, _housingOvercrowded, _dependentOnOthersHousing, _housingDangerous,
      _livingCompanionsDysfunctional, _supportiveNetwork, _fewFriends, _substanceUseBasedFriends, _noFriends,
      _distantFromFamily, _heterosexual, _homosexual, _bisexual, _sexuallyActive, _sexuallySatisfied,
      _sexuallyDisatisfied, _firstSexExperience, _firstPregnancyFatherhood, _promiscuity, _unsafeSex,
      _employedSatisfied, _employedDissatisfied, _unemployed, _coworkerConflicts, _supervisorConflicts,
      _unstableWorkHistory, _disabled, _militaryNever, _militaryNoIncident, _militaryWithIncident,
      _noFinancialProblems, _largeIndebtedness, _povertyIncome, _impulsiveSpending, _fiananceConflicts,
      _noLegalProblems, _onParoleProbation, _arrestNonSubstance, _arrestSubstanceRelated, _courtOrderedTreatment,
      _jailPrison, _activeInCommunity, _formerlyActiveInCommunity, _hobbies, _spiritualActivities;

    /// <summary>
    /// Every property has the same shape: the getter returns the field, and the setter passes the
    /// field by ref to Set. A new property should copy this shape so its writes take the same path
    /// as the rest.
    /// </summary>
    public bool HousingAdequate { get { return _housingAdequate; } set { Set(ref _housingAdequate, value); } }
    public bool Homeless { get { return _homeless; } set { Set(ref _homeless, value); } }
    public bool HousingOvercrowded { get { return _housingOvercrowded; } set { Set(ref _housingOvercrowded, value); } }
    public bool DependentOnOthersHousing { get { return _dependentOnOthersHousing; } set { Set(ref _dependentOnOthersHousing, value); } }
    public bool HousingDangerous { get { return _housingDangerous; } set { Set(ref _housingDangerous, value); } }
    public bool LivingCompanionsDysfunctional { get { return _livingCompanionsDysfunctional; } set { Set(ref _livingCompanionsDysfunctional, value); } }
    public bool SupportiveNetwork { get { return _supportiveNetwork; } set { Set(ref _supportiveNetwork, value); } }
    public bool FewFriends { get { return _fewFriends; } set { Set(ref _fewFriends, value); } }
    public bool SubstanceUseBasedFriends { get { return _substanceUseBasedFriends; } set { Set(ref _substanceUseBasedFriends, value); } }
    public bool NoFriends { get { return _noFriends; } set { Set(ref _noFriends, value); } }
    public bool DistantFromFamily { get { return _distantFromFamily; } set { Set(ref _distantFromFamily, value); } }
    /// <summary>
    /// The three orientation flags are independent, so any mix of them, including none at all, can
    /// be stored.
    /// </summary>
    public bool Heterosexual { get { return _heterosexual; } set { Set(ref _heterosexual, value); } }
    public bool Homosexual { get { return _homosexual; } set { Set(ref _homosexual, value); } }
    public bool Bisexual { get { return _bisexual; } set { Set(ref _bisexual, value); } }
    public bool SexuallyActive { get { return _sexuallyActive; } set { Set(ref _sexuallyActive, value); } }
    public bool SexuallySatisfied { get { return _sexuallySatisfied; } set { Set(ref _sexuallySatisfied, value); } }
    public bool SexuallyDisatisfied { get { return _sexuallyDisatisfied; } set { Set(ref _sexuallyDisatisfied, value); } }
    /// <summary>
    /// Each yes/no flag in this group sits beside a text age. Setting or clearing the flag neither
    /// fills nor clears the age, so the two can disagree.
    /// </summary>
    public bool FirstSexExperience { get { return _firstSexExperience; } set { Set(ref _firstSexExperience, value); } }
    public string FirstSexExperienceAge { get { return _firstSexExperienceAge; } set { Set(ref _firstSexExperienceAge, value); } }
    public bool FirstPregnancyFatherhood { get { return _firstPregnancyFatherhood; } set { Set(ref _firstPregnancyFatherhood, value); } }
    public string FirstPregnancyFatherhoodAge { get { return _firstPregnancyFatherhoodAge; } set { Set(ref _firstPregnancyFatherhoodAge, value); } }
    public bool Promiscuity { get { return _promiscuity; } set { Set(ref _promiscuity, value); } }
    public string PromiscuityAgeStart { get { return _promiscuityAgeStart; } set { Set(ref _promiscuityAgeStart, value); } }
    public string PromiscuityAgeEnd { get { return _promiscuityAgeEnd; } set { Set(ref _promiscuityAgeEnd, value); } }
    public bool UnsafeSex { get { return _unsafeSex; } set { Set(ref _unsafeSex, value); } }
    public string UnsafeSexAgeStart { get { return _unsafeSexAgeStart; } set { Set(ref _unsafeSexAgeStart, value); } }
    public string UnsafeSexAgeEnd { get { return _unsafeSexAgeEnd; } set { Set(ref _unsafeSexAgeEnd, value); } }
    /// <summary>
    /// Free text with no length rule in AddBusinessRules, unlike the age fields above it.
    /// </summary>
    public string SexualAdditionalInformation { get { return _sexualAdditionalInformation; } set { Set(ref _sexualAdditionalInformation, value); } }
    public bool EmployedSatisfied { get { return _employedSatisfied; } set { Set(ref _employedSatisfied, value); } }
    public bool EmployedDissatisfied { get { return _employedDissatisfied; } set { Set(ref _employedDissatisfied, value); } }
    public bool Unemployed { get { return _unemployed; } set { Set(ref _unemployed, value); } }
    public bool CoworkerConflicts { get { return _coworkerConflicts; } set { Set(ref _coworkerConflicts, value); } }
    public bool SupervisorConflicts { get { return _supervisorConflicts; } set { Set(ref _supervisorConflicts, value); } }
    public bool UnstableWorkHistory { get { return _unstableWorkHistory; } set { Set(ref _unstableWorkHistory, value); } }
    /// <summary>
    /// DisabledDetail is stored apart from Disabled, so clearing the flag leaves the detail text as
    /// it was.
    /// </summary>
    public bool Disabled { get { return _disabled; } set { Set(ref _disabled, value); } }
    public string DisabledDetail { get { return _disabledDetail; } set { Set(ref _disabledDetail, value); } }
    /// <summary>
    /// The three military answers are separate flags rather than one choice, so all three, or none,
    /// may be true.
    /// </summary>
    public bool MilitaryNever { get { return _militaryNever; } set { Set(ref _militaryNever, value); } }
    public bool MilitaryNoIncident { get { return _militaryNoIncident; } set { Set(ref _militaryNoIncident, value); } }
    public bool MilitaryWithIncident { get { return _militaryWithIncident; } set { Set(ref _militaryWithIncident, value); } }
    public string MilitaryWithIncidentDetail { get { return _militaryWithIncidentDetail; } set { Set(ref _militaryWithIncidentDetail, value); } }
    /// <summary>
    /// The financial flags follow the same pattern: NoFinancialProblems is not cleared when a
    /// problem flag such as LargeIndebtedness is set.
    /// </summary>
    public bool NoFinancialProblems { get { return _noFinancialProblems; } set { Set(ref _noFinancialProblems, value); } }
    public bool LargeIndebtedness { get { return _largeIndebtedness; } set { Set(ref _largeIndebtedness, value); } }
    public bool PovertyIncome { get { return _povertyIncome; } set { Set(ref _povertyIncome, value); } }
    public bool ImpulsiveSpending { get { return _impulsiveSpending; } set { Set(ref _impulsiveSpending, value); } }
    public bool FiananceConflicts { get { return _fiananceConflicts; } set { Set(ref _fiananceConflicts, value); } }
    public bool NoLegalProblems { get { return _noLegalProblems; } set { Set(ref _noLegalProblems, value); } }
    public bool OnParoleProbation { get { return _onParoleProbation; } set { Set(ref _onParoleProbation, value); } }
    public bool ArrestNonSubstance { get { return _arrestNonSubstance; } set { Set(ref _arrestNonSubstance, value); } }
    public bool ArrestSubstanceRelated { get { return _arrestSubstanceRelated; } set { Set(ref _arrestSubstanceRelated, value); } }
    public bool CourtOrderedTreatment { get { return _courtOrderedTreatment; } set { Set(ref _courtOrderedTreatment, value); } }
    public bool JailPrison { get { return _jailPrison; } set { Set(ref _jailPrison, value); } }
    /// <summary>
    /// JailPrisonTimes is capped at 50 characters and TotalTimeServed at 100 by AddBusinessRules;
    /// the description after them has no cap here.
    /// </summary>
    public string JailPrisonTimes { get { return _jailPrisonTimes; } set { Set(ref _jailPrisonTimes, value); } }
    public string TotalTimeServed { get { return _totalTimeServed; } set { Set(ref _totalTimeServed, value); } }
    public string LegalDifficultyDescription { get { return _legalDifficultyDescription; } set { Set(ref _legalDifficultyDescription, value); } }
    /// <summary>
    /// The cultural answers are free text only, with no matching flag and no length rule in this
    /// class.
    /// </summary>
    public string CulturalIdentity { get { return _culturalIdentity; } set { Set(ref _culturalIdentity, value); } }
    public string CulturalIssuesToProblem { get { return _culturalIssuesToProblem; } set { Set(ref _culturalIssuesToProblem, value); } }
    public bool ActiveInCommunity { get { return _activeInCommunity; } set { Set(ref _activeInCommunity, value); } }
    public bool FormerlyActiveInCommunity { get { return _formerlyActiveInCommunity; } set { Set(ref _formerlyActiveInCommunity, value); } }
    public bool Hobbies { get { return _hobbies; } set { Set(ref _hobbies, value); } }
    public bool SpiritualActivities { get { return _spiritualActivities; } set { Set(ref _spiritualActivities, value); } }
    /// <summary>
    /// The detail text is independent of SpiritualActivities and keeps its value whichever way the
    /// flag is set.
    /// </summary>
    public string SpiritualActivitiesDetail { get { return _spiritualActivitiesDetail; } set { Set(ref _spiritualActivitiesDetail, value); } }

    /// <summary>
    /// Overrides the base hook for rule setup; the only rules this record registers are maximum
    /// lengths, keyed by property name.
    /// </summary>
    protected override void AddBusinessRules()
    {
      // The property names are string literals, so renaming a property leaves its limit pointing
      // at the old name. A new age field has to be added to this list to get the same 50-character
      // cap. For example, "16" is within the limit, while a 51-character entry exceeds it.
      MaxLengths(50, "FirstSexExperienceAge", "FirstPregnancyFatherhoodAge", "PromiscuityAgeStart",
        "PromiscuityAgeEnd", "UnsafeSexAgeStart", "UnsafeSexAgeEnd", "JailPrisonTimes");
      // TotalTimeServed is the only field allowed 100 characters, twice the age limit above. Other
      // text, such as LegalDifficultyDescription or DisabledDetail, gets no limit from this
      // method.
      MaxLengths(100, "TotalTimeServed");
    }
  }
}
