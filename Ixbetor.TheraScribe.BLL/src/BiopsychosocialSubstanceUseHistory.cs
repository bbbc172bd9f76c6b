/*
 * Keeps the substance-use answers of a biopsychosocial history as plain fields behind properties,
 * and declares length limits for its text answers. The answers fall into family-history flags, a
 * set of status flags, treatment history with ages, consequence flags, and one block per
 * substance. Each substance block holds a used flag, first and last use age, a current-use flag,
 * frequency and amount. Every setter writes through the base record's Set helper, and
 * AddBusinessRules is the only place rules are declared; nothing here computes one answer from
 * another or checks that answers agree. The collection type is an empty typed list of these
 * records.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Adds no members of its own; everything a caller uses comes from BusinessList typed to this
  /// record.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialSubstanceUseHistoryCollection : BusinessList<BiopsychosocialSubstanceUseHistory>
  {
  }

  /// <summary>
  /// The substance-use part of an episode's biopsychosocial history: one record per episode,
  /// mapped to its table column for column.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialSubstanceUseHistory : BiopsychosocialRecord<BiopsychosocialSubstanceUseHistory>
  {
    private int _biopsychosocialSubstanceUseHistoryID;
    /// <summary>
    /// Every text answer, ages included, is held as a string, so an age such as "about 16" or an
    /// empty value is never parsed here. The only rule placed on these fields is the length limit
    /// in AddBusinessRules, and some of them have none.
    /// </summary>
    private string _substanceUseOtherFamilyDetail, _outpatientAge, _inpatientAge, _twelveStepAge, _stoppedSelfAge,
      _otherTreatmentAge, _otherTreatmentDetail, _otherConsequenceDetail, _alcoholFirstUseAge, _alcoholLastUseAge,
      _alcoholFrequency, _alcoholAmount, _amphetaminesSpeedFirstUseAge, _amphetaminesSpeedLastUseAge,
      _amphetaminesSpeedFrequency, _amphetaminesSpeedAmount, _barbituratesOwnersFirstUseAge,
      _barbituratesOwnersLastUseAge, _barbituratesOwnersFrequency, _barbituratesOwnersAmount, _cocaineFirstUseAge,
      _cocaineLastUseAge, _cocaineFrequency, _cocaineAmount, _crackCocaineFirstUseAge, _crackCocaineLastUseAge,
      _crackCocaineFrequency, _crackCocaineAmount, _hallucinogensFirstUseAge, _hallucinogensLastUseAge,
      _hallucinogensFrequency, _hallucinogensAmount, _inhalantsFirstUseAge, _inhalantsLastUseAge,
      _inhalantsFrequency, _inhalantsAmount, _marijuanaHashishFirstUseAge, _marijuanaHashishLastUseAge,
      _marijuanaHashishFrequency, _marijuanaHashishAmount, _pCPFirstUseAge, _pCPLastUseAge, _pCPFrequency,
      _pCPAmount, _prescriptionDetail, _prescriptionFirstUseAge, _prescriptionLastUseAge, _prescriptionFrequency,
      _prescriptionAmount, _prescriptionDescription, _otherSubstanceDetail, _otherFirstUseAge, _otherLastUseAge,
      _otherDescription, _otherFrequency, _otherAmount, _opioidsFirstUseAge, _opioidsLastUseAge, _opioidsFrequency,
      _opioidsAmount;
    /// <summary>
    /// Unset bool fields are false, so a new record starts with every checkbox answer as "no" until
    /// a setter runs.
    /// </summary>
    private bool _substanceUseFather, _substanceUseMother, _substanceUseGrandparent, _substanceUseSibling,
      _substanceUseStepparent, _substanceUseUncleAunt, _substanceUseSpouse, _substanceUseChildren,
      _substanceUseOtherFamily, _noHistory, _activeAbuse, _earlyFullRemission, _earlyPartialRemission,
      _sustainedFullRemission, _sustainedPartialRemission, _outpatient, _inpatient, _twelveStep, _stoppedSelf,
      _otherTreatment, _hangovers, _seizures, _blackouts, _overdose, _withdrawal, _medical, _tolerance,
      _lossOfControl, _sleepDisturbance, _assults, _suicideImpulse, _relationshipConflicts, _binges, _jobLoss,
      _arrests, _otherConsequence, _alcohol, _alcoholCurrentUse, _amphetamines, _amphetaminesSpeedCurrentUse,
      _barbiturates, _barbituratesOwnersCurrentUse, _cocaine, _cocaineCurrentUse, _crackCocaine,
      _crackCocaineCurrentUse, _hallucinogens, _hallucinogensCurrentUse, _inhalants, _inhalantsCurrentUse,
      _marijuana, _marijuanaHashishCurrentUse, _pCP, _pCPCurrentUse, _prescription, _prescriptionCurrentUse,
      _otherSubstance, _otherCurrentUse, _suicideAttempts, _opioids, _opioidsCurrentUse;

    /// <summary>
    /// Each property has the same shape: the getter returns its field and the setter passes the
    /// field by reference, with the new value, to the base class's Set, so whatever Set does on a
    /// change applies to every answer alike. A property added to this class should keep that shape
    /// rather than assign its field directly, or it will bypass Set.
    /// </summary>
    public bool SubstanceUseFather { get { return _substanceUseFather; } set { Set(ref _substanceUseFather, value); } }
    public bool SubstanceUseMother { get { return _substanceUseMother; } set { Set(ref _substanceUseMother, value); } }
    public bool SubstanceUseGrandparent { get { return _substanceUseGrandparent; } set { Set(ref _substanceUseGrandparent, value); } }
    public bool SubstanceUseSibling { get { return _substanceUseSibling; } set { Set(ref _substanceUseSibling, value); } }
    public bool SubstanceUseStepparent { get { return _substanceUseStepparent; } set { Set(ref _substanceUseStepparent, value); } }
    public bool SubstanceUseUncleAunt { get { return _substanceUseUncleAunt; } set { Set(ref _substanceUseUncleAunt, value); } }
    public bool SubstanceUseSpouse { get { return _substanceUseSpouse; } set { Set(ref _substanceUseSpouse, value); } }
    public bool SubstanceUseChildren { get { return _substanceUseChildren; } set { Set(ref _substanceUseChildren, value); } }
    /// <summary>
    /// The relatives' flags are independent of each other. SubstanceUseOtherFamilyDetail is text
    /// beside the SubstanceUseOtherFamily flag, and nothing here ties them, so the detail can be
    /// filled while the flag stays false, or the reverse; it is also in neither length list below.
    /// </summary>
    public bool SubstanceUseOtherFamily { get { return _substanceUseOtherFamily; } set { Set(ref _substanceUseOtherFamily, value); } }
    public string SubstanceUseOtherFamilyDetail { get { return _substanceUseOtherFamilyDetail; } set { Set(ref _substanceUseOtherFamilyDetail, value); } }
    /// <summary>
    /// NoHistory and the five status flags after it are separate bools. Nothing in this class keeps
    /// at most one of them true, or clears the others when NoHistory is set, so any such rule has
    /// to be kept by whoever sets them.
    /// </summary>
    public bool NoHistory { get { return _noHistory; } set { Set(ref _noHistory, value); } }
    public bool ActiveAbuse { get { return _activeAbuse; } set { Set(ref _activeAbuse, value); } }
    public bool EarlyFullRemission { get { return _earlyFullRemission; } set { Set(ref _earlyFullRemission, value); } }
    public bool EarlyPartialRemission { get { return _earlyPartialRemission; } set { Set(ref _earlyPartialRemission, value); } }
    public bool SustainedFullRemission { get { return _sustainedFullRemission; } set { Set(ref _sustainedFullRemission, value); } }
    public bool SustainedPartialRemission { get { return _sustainedPartialRemission; } set { Set(ref _sustainedPartialRemission, value); } }
    /// <summary>
    /// Each treatment setting pairs a flag with an age string. The pairs are declared in mixed
    /// order (OutpatientAge before Outpatient, Inpatient before InpatientAge), which has no effect
    /// on storage since each property has its own field.
    /// </summary>
    public string OutpatientAge { get { return _outpatientAge; } set { Set(ref _outpatientAge, value); } }
    public bool Outpatient { get { return _outpatient; } set { Set(ref _outpatient, value); } }
    public bool Inpatient { get { return _inpatient; } set { Set(ref _inpatient, value); } }
    public string InpatientAge { get { return _inpatientAge; } set { Set(ref _inpatientAge, value); } }
    public bool TwelveStep { get { return _twelveStep; } set { Set(ref _twelveStep, value); } }
    public string TwelveStepAge { get { return _twelveStepAge; } set { Set(ref _twelveStepAge, value); } }
    public bool StoppedSelf { get { return _stoppedSelf; } set { Set(ref _stoppedSelf, value); } }
    public string StoppedSelfAge { get { return _stoppedSelfAge; } set { Set(ref _stoppedSelfAge, value); } }
    public bool OtherTreatment { get { return _otherTreatment; } set { Set(ref _otherTreatment, value); } }
    public string OtherTreatmentAge { get { return _otherTreatmentAge; } set { Set(ref _otherTreatmentAge, value); } }
    /// <summary>
    /// OtherTreatmentDetail, unlike OtherTreatmentAge, is not named in AddBusinessRules, so no
    /// length limit is set on it here.
    /// </summary>
    public string OtherTreatmentDetail { get { return _otherTreatmentDetail; } set { Set(ref _otherTreatmentDetail, value); } }
    /// <summary>
    /// The consequence flags run through OtherConsequence, each its own bool with no dependency on
    /// the substance blocks below; SuicideAttempts further down is a separate flag from
    /// SuicideImpulse here.
    /// </summary>
    public bool Hangovers { get { return _hangovers; } set { Set(ref _hangovers, value); } }
    public bool Seizures { get { return _seizures; } set { Set(ref _seizures, value); } }
    public bool Blackouts { get { return _blackouts; } set { Set(ref _blackouts, value); } }
    public bool Overdose { get { return _overdose; } set { Set(ref _overdose, value); } }
    public bool Withdrawal { get { return _withdrawal; } set { Set(ref _withdrawal, value); } }
    public bool Medical { get { return _medical; } set { Set(ref _medical, value); } }
    public bool Tolerance { get { return _tolerance; } set { Set(ref _tolerance, value); } }
    public bool LossOfControl { get { return _lossOfControl; } set { Set(ref _lossOfControl, value); } }
    public bool SleepDisturbance { get { return _sleepDisturbance; } set { Set(ref _sleepDisturbance, value); } }
    public bool Assults { get { return _assults; } set { Set(ref _assults, value); } }
    public bool SuicideImpulse { get { return _suicideImpulse; } set { Set(ref _suicideImpulse, value); } }
    public bool RelationshipConflicts { get { return _relationshipConflicts; } set { Set(ref _relationshipConflicts, value); } }
    public bool Binges { get { return _binges; } set { Set(ref _binges, value); } }
    public bool JobLoss { get { return _jobLoss; } set { Set(ref _jobLoss, value); } }
    public bool Arrests { get { return _arrests; } set { Set(ref _arrests, value); } }
    public bool OtherConsequence { get { return _otherConsequence; } set { Set(ref _otherConsequence, value); } }
    /// <summary>
    /// Free text for OtherConsequence; like the other detail strings, it has no length rule in this
    /// class.
    /// </summary>
    public string OtherConsequenceDetail { get { return _otherConsequenceDetail; } set { Set(ref _otherConsequenceDetail, value); } }
    /// <summary>
    /// Each substance block follows this layout: a used flag, first-use and last-use ages as
    /// strings, a current-use flag, then frequency and amount strings. The four strings of every
    /// block carry the 50-character limit, while the flags carry no rule, so a block can hold ages
    /// or amounts while its used flag is false.
    /// </summary>
    public bool Alcohol { get { return _alcohol; } set { Set(ref _alcohol, value); } }
    public string AlcoholFirstUseAge { get { return _alcoholFirstUseAge; } set { Set(ref _alcoholFirstUseAge, value); } }
    public string AlcoholLastUseAge { get { return _alcoholLastUseAge; } set { Set(ref _alcoholLastUseAge, value); } }
    /// <summary>
    /// The current-use flag is kept apart from the last-use age; nothing here clears
    /// AlcoholCurrentUse when AlcoholLastUseAge is entered, and the same holds in every block.
    /// </summary>
    public bool AlcoholCurrentUse { get { return _alcoholCurrentUse; } set { Set(ref _alcoholCurrentUse, value); } }
    public string AlcoholFrequency { get { return _alcoholFrequency; } set { Set(ref _alcoholFrequency, value); } }
    public string AlcoholAmount { get { return _alcoholAmount; } set { Set(ref _alcoholAmount, value); } }
    /// <summary>
    /// The used flag is Amphetamines, but the block's other properties and fields carry the
    /// AmphetaminesSpeed prefix, so a search by one prefix misses part of the block. Barbiturates
    /// with BarbituratesOwners follows the same split.
    /// </summary>
    public bool Amphetamines { get { return _amphetamines; } set { Set(ref _amphetamines, value); } }
    public string AmphetaminesSpeedFirstUseAge { get { return _amphetaminesSpeedFirstUseAge; } set { Set(ref _amphetaminesSpeedFirstUseAge, value); } }
    public string AmphetaminesSpeedLastUseAge { get { return _amphetaminesSpeedLastUseAge; } set { Set(ref _amphetaminesSpeedLastUseAge, value); } }
    public bool AmphetaminesSpeedCurrentUse { get { return _amphetaminesSpeedCurrentUse; } set { Set(ref _amphetaminesSpeedCurrentUse, value); } }
    public string AmphetaminesSpeedFrequency { get { return _amphetaminesSpeedFrequency; } set { Set(ref _amphetaminesSpeedFrequency, value); } }
    public string AmphetaminesSpeedAmount { get { return _amphetaminesSpeedAmount; } set { Set(ref _amphetaminesSpeedAmount, value); } }
    public bool Barbiturates { get { return _barbiturates; } set { Set(ref _barbiturates, value); } }
    public string BarbituratesOwnersFirstUseAge { get { return _barbituratesOwnersFirstUseAge; } set { Set(ref _barbituratesOwnersFirstUseAge, value); } }
    public string BarbituratesOwnersLastUseAge { get { return _barbituratesOwnersLastUseAge; } set { Set(ref _barbituratesOwnersLastUseAge, value); } }
    public bool BarbituratesOwnersCurrentUse { get { return _barbituratesOwnersCurrentUse; } set { Set(ref _barbituratesOwnersCurrentUse, value); } }
    public string BarbituratesOwnersFrequency { get { return _barbituratesOwnersFrequency; } set { Set(ref _barbituratesOwnersFrequency, value); } }
    public string BarbituratesOwnersAmount { get { return _barbituratesOwnersAmount; } set { Set(ref _barbituratesOwnersAmount, value); } }
    public bool Cocaine { get { return _cocaine; } set { Set(ref _cocaine, value); } }
    public string CocaineFirstUseAge { get { return _cocaineFirstUseAge; } set { Set(ref _cocaineFirstUseAge, value); } }
    public string CocaineLastUseAge { get { return _cocaineLastUseAge; } set { Set(ref _cocaineLastUseAge, value); } }
    public bool CocaineCurrentUse { get { return _cocaineCurrentUse; } set { Set(ref _cocaineCurrentUse, value); } }
    public string CocaineFrequency { get { return _cocaineFrequency; } set { Set(ref _cocaineFrequency, value); } }
    public string CocaineAmount { get { return _cocaineAmount; } set { Set(ref _cocaineAmount, value); } }
    public bool CrackCocaine { get { return _crackCocaine; } set { Set(ref _crackCocaine, value); } }
    public string CrackCocaineFirstUseAge { get { return _crackCocaineFirstUseAge; } set { Set(ref _crackCocaineFirstUseAge, value); } }
    public string CrackCocaineLastUseAge { get { return _crackCocaineLastUseAge; } set { Set(ref _crackCocaineLastUseAge, value); } }
    public bool CrackCocaineCurrentUse { get { return _crackCocaineCurrentUse; } set { Set(ref _crackCocaineCurrentUse, value); } }
    public string CrackCocaineFrequency { get { return _crackCocaineFrequency; } set { Set(ref _crackCocaineFrequency, value); } }
    public string CrackCocaineAmount { get { return _crackCocaineAmount; } set { Set(ref _crackCocaineAmount, value); } }
    public bool Hallucinogens { get { return _hallucinogens; } set { Set(ref _hallucinogens, value); } }
    public string HallucinogensFirstUseAge { get { return _hallucinogensFirstUseAge; } set { Set(ref _hallucinogensFirstUseAge, value); } }
    public string HallucinogensLastUseAge { get { return _hallucinogensLastUseAge; } set { Set(ref _hallucinogensLastUseAge, value); } }
    public bool HallucinogensCurrentUse { get { return _hallucinogensCurrentUse; } set { Set(ref _hallucinogensCurrentUse, value); } }
    public string HallucinogensFrequency { get { return _hallucinogensFrequency; } set { Set(ref _hallucinogensFrequency, value); } }
    public string HallucinogensAmount { get { return _hallucinogensAmount; } set { Set(ref _hallucinogensAmount, value); } }
    public bool Inhalants { get { return _inhalants; } set { Set(ref _inhalants, value); } }
    public string InhalantsFirstUseAge { get { return _inhalantsFirstUseAge; } set { Set(ref _inhalantsFirstUseAge, value); } }
    public string InhalantsLastUseAge { get { return _inhalantsLastUseAge; } set { Set(ref _inhalantsLastUseAge, value); } }
    public bool InhalantsCurrentUse { get { return _inhalantsCurrentUse; } set { Set(ref _inhalantsCurrentUse, value); } }
    public string InhalantsFrequency { get { return _inhalantsFrequency; } set { Set(ref _inhalantsFrequency, value); } }
    public string InhalantsAmount { get { return _inhalantsAmount; } set { Set(ref _inhalantsAmount, value); } }
    /// <summary>
    /// Marijuana is the flag for the block whose other members, and their rule names below, use the
    /// MarijuanaHashish prefix.
    /// </summary>
    public bool Marijuana { get { return _marijuana; } set { Set(ref _marijuana, value); } }
    public string MarijuanaHashishFirstUseAge { get { return _marijuanaHashishFirstUseAge; } set { Set(ref _marijuanaHashishFirstUseAge, value); } }
    public string MarijuanaHashishLastUseAge { get { return _marijuanaHashishLastUseAge; } set { Set(ref _marijuanaHashishLastUseAge, value); } }
    public bool MarijuanaHashishCurrentUse { get { return _marijuanaHashishCurrentUse; } set { Set(ref _marijuanaHashishCurrentUse, value); } }
    public string MarijuanaHashishFrequency { get { return _marijuanaHashishFrequency; } set { Set(ref _marijuanaHashishFrequency, value); } }
    public string MarijuanaHashishAmount { get { return _marijuanaHashishAmount; } set { Set(ref _marijuanaHashishAmount, value); } }
    /// <summary>
    /// These property names start with PCP while their fields start with _pCP; the rule names in
    /// AddBusinessRules use the property spelling.
    /// </summary>
    public bool PCP { get { return _pCP; } set { Set(ref _pCP, value); } }
    public string PCPFirstUseAge { get { return _pCPFirstUseAge; } set { Set(ref _pCPFirstUseAge, value); } }
    public string PCPLastUseAge { get { return _pCPLastUseAge; } set { Set(ref _pCPLastUseAge, value); } }
    public bool PCPCurrentUse { get { return _pCPCurrentUse; } set { Set(ref _pCPCurrentUse, value); } }
    public string PCPFrequency { get { return _pCPFrequency; } set { Set(ref _pCPFrequency, value); } }
    public string PCPAmount { get { return _pCPAmount; } set { Set(ref _pCPAmount, value); } }
    /// <summary>
    /// The prescription block adds two strings to the usual layout: PrescriptionDetail, which has
    /// no length rule, and PrescriptionDescription, which has a 100-character limit rather than 50.
    /// </summary>
    public bool Prescription { get { return _prescription; } set { Set(ref _prescription, value); } }
    public string PrescriptionDetail { get { return _prescriptionDetail; } set { Set(ref _prescriptionDetail, value); } }
    public string PrescriptionFirstUseAge { get { return _prescriptionFirstUseAge; } set { Set(ref _prescriptionFirstUseAge, value); } }
    public string PrescriptionLastUseAge { get { return _prescriptionLastUseAge; } set { Set(ref _prescriptionLastUseAge, value); } }
    public bool PrescriptionCurrentUse { get { return _prescriptionCurrentUse; } set { Set(ref _prescriptionCurrentUse, value); } }
    public string PrescriptionFrequency { get { return _prescriptionFrequency; } set { Set(ref _prescriptionFrequency, value); } }
    public string PrescriptionAmount { get { return _prescriptionAmount; } set { Set(ref _prescriptionAmount, value); } }
    public string PrescriptionDescription { get { return _prescriptionDescription; } set { Set(ref _prescriptionDescription, value); } }
    /// <summary>
    /// In this block the detail properties drop the flag's full name: OtherSubstance and
    /// OtherSubstanceDetail, then OtherFirstUseAge through OtherAmount. These names are distinct
    /// from OtherTreatment and OtherConsequence above, though they share the prefix.
    /// OtherDescription takes the 100-character limit and OtherSubstanceDetail none.
    /// </summary>
    public bool OtherSubstance { get { return _otherSubstance; } set { Set(ref _otherSubstance, value); } }
    public string OtherSubstanceDetail { get { return _otherSubstanceDetail; } set { Set(ref _otherSubstanceDetail, value); } }
    public string OtherFirstUseAge { get { return _otherFirstUseAge; } set { Set(ref _otherFirstUseAge, value); } }
    public string OtherLastUseAge { get { return _otherLastUseAge; } set { Set(ref _otherLastUseAge, value); } }
    public string OtherDescription { get { return _otherDescription; } set { Set(ref _otherDescription, value); } }
    public bool OtherCurrentUse { get { return _otherCurrentUse; } set { Set(ref _otherCurrentUse, value); } }
    public string OtherFrequency { get { return _otherFrequency; } set { Set(ref _otherFrequency, value); } }
    public string OtherAmount { get { return _otherAmount; } set { Set(ref _otherAmount, value); } }
    /// <summary>
    /// SuicideAttempts sits between the other-substance and opioid blocks but belongs to neither;
    /// it is a plain flag with no related strings.
    /// </summary>
    public bool SuicideAttempts { get { return _suicideAttempts; } set { Set(ref _suicideAttempts, value); } }
    /// <summary>
    /// The opioid block is declared last and is also last in the 50-character list, with the same
    /// layout as the others.
    /// </summary>
    public bool Opioids { get { return _opioids; } set { Set(ref _opioids, value); } }
    public string OpioidsFirstUseAge { get { return _opioidsFirstUseAge; } set { Set(ref _opioidsFirstUseAge, value); } }
    public string OpioidsLastUseAge { get { return _opioidsLastUseAge; } set { Set(ref _opioidsLastUseAge, value); } }
    public bool OpioidsCurrentUse { get { return _opioidsCurrentUse; } set { Set(ref _opioidsCurrentUse, value); } }
    public string OpioidsFrequency { get { return _opioidsFrequency; } set { Set(ref _opioidsFrequency, value); } }
    public string OpioidsAmount { get { return _opioidsAmount; } set { Set(ref _opioidsAmount, value); } }

    /// <summary>
    /// Overrides the base record's rule hook and declares only maximum lengths. No rule here checks
    /// that an age is numeric, that last use is not before first use, or that flags and texts
    /// agree.
    /// </summary>
    protected override void AddBusinessRules()
    {
      // Every age, frequency and amount property of each treatment and substance block gets a
      // limit of 50. The names are plain strings that the compiler does not check against the
      // properties, so renaming a property or adding a block needs this list changed by hand. The
      // five detail strings (family, treatment, consequence, prescription, other substance) appear
      // in neither list.
      MaxLengths(50, "OutpatientAge", "InpatientAge", "TwelveStepAge", "StoppedSelfAge", "OtherTreatmentAge",
        "AlcoholFirstUseAge", "AlcoholLastUseAge", "AlcoholFrequency", "AlcoholAmount",
        "AmphetaminesSpeedFirstUseAge", "AmphetaminesSpeedLastUseAge", "AmphetaminesSpeedFrequency",
        "AmphetaminesSpeedAmount", "BarbituratesOwnersFirstUseAge", "BarbituratesOwnersLastUseAge",
        "BarbituratesOwnersFrequency", "BarbituratesOwnersAmount", "CocaineFirstUseAge", "CocaineLastUseAge",
        "CocaineFrequency", "CocaineAmount", "CrackCocaineFirstUseAge", "CrackCocaineLastUseAge",
        "CrackCocaineFrequency", "CrackCocaineAmount", "HallucinogensFirstUseAge", "HallucinogensLastUseAge",
        "HallucinogensFrequency", "HallucinogensAmount", "InhalantsFirstUseAge", "InhalantsLastUseAge",
        "InhalantsFrequency", "InhalantsAmount", "MarijuanaHashishFirstUseAge", "MarijuanaHashishLastUseAge",
        "MarijuanaHashishFrequency", "MarijuanaHashishAmount", "PCPFirstUseAge", "PCPLastUseAge", "PCPFrequency",
        "PCPAmount", "PrescriptionFirstUseAge", "PrescriptionLastUseAge", "PrescriptionFrequency",
        "PrescriptionAmount", "OtherFirstUseAge", "OtherLastUseAge", "OtherFrequency", "OtherAmount",
        "OpioidsFirstUseAge", "OpioidsLastUseAge", "OpioidsFrequency", "OpioidsAmount");
      // The two description fields get a wider limit of 100; a 60-character description fits here
      // but would exceed the 50 given to the fields above.
      MaxLengths(100, "PrescriptionDescription", "OtherDescription");
    }
  }
}
