/*
 * Holds the developmental section of a biopsychosocial history as flat fields: yes/no answers in
 * bools, and ages, weights and details in strings. Each is exposed through a property whose setter
 * hands the field by reference to Set, so every change passes through the base record. The
 * collection class gives the record a serializable list type keyed by int. AddBusinessRules calls
 * MaxLengths once, with a limit of 50, over fifteen of the text properties named as strings.
 */
using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>
  /// Adds no members; it binds BusinessList&lt;T&gt; to this record type, which in turn fixes the
  /// list's key type to int.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialDevelopmentalHistoryCollection : BusinessList<BiopsychosocialDevelopmentalHistory>
  {
  }

  /// <summary>
  /// The developmental part of an episode's biopsychosocial history: one record per episode,
  /// mapped to its table column for column.
  /// </summary>
  [Serializable()]
  public class BiopsychosocialDevelopmentalHistory : BiopsychosocialRecord<BiopsychosocialDevelopmentalHistory>
  {
    private int _biopsychosocialDevelopmentalHistoryID;
    /// <summary>
    /// Ages, birth weights and details are kept as text, not numbers, so a value such as "about 3",
    /// or an empty string, is stored as given, and any arithmetic needs its own parsing. Birth
    /// weight is split in two: 7 lb 8 oz is "7" in _birthWeightLbs and "8" in _birthWeightOz.
    /// </summary>
    private string _otherPregnancyProblemDetail, _complicationsDetail, _birthWeightLbs, _birthWeightOz,
      _chickenpoxAge, _germanMeaslesAgeChildhood, _redMeaslesAge, _rheumaticFeverAge, _whoopingCoughAge,
      _scarletFeverAge, _allergiesDetail, _significantInjuriesDetail, _chronicHealthProblemsDetail,
      _leadPoisoningAge, _mumpsAge, _diphtheriaAge, _poliomyelitisAge, _pneumoniaAge, _tuberculosisAge,
      _otherDelayedMilestonesDetail, _otherEmotionalProblemsDetail, _otherSocialInteractionDetail,
      _currentHighestEducationLevel, _describeOtherProblems;
    /// <summary>
    /// Every checklist answer is a plain bool, so false stands both for an unchecked box and for a
    /// record never filled in; nothing in the class tells the two apart.
    /// </summary>
    private bool _pregnancyProblemNone, _highBloodPressure, _kidneyInfection, _germanMeasles, _emotionalStress,
      _bleeding, _alcohol, _drug, _cigarette, _otherPregnancyProblem, _normalDelivery, _difficultDelivery,
      _cesareanDelivery, _complications, _noInfancyProblems, _feedingProblems, _sleepProblems,
      _toiletTrainingProblems, _chickenpox, _germanMeaslesChildhood, _redMeasles, _rheumaticFever, _whoopingCough,
      _scarletFever, _autism, _earInfections, _allergies, _significantInjuries, _chronicHealthProblems,
      _leadPoisoning, _mumps, _diphtheria, _poliomyelitis, _pneumonia, _tuberculosis, _mentalRetardation, _asthma,
      _sitting, _rollingOver, _standing, _walking, _feedingSelf, _speakingWords, _speakingSentences,
      _controllingBladder, _controllingBowels, _sleepingAlone, _dressingSelf, _engagingPeers, _toleratingSeparation,
      _playingCooperatively, _ridingTricycle, _ridingBicycle, _otherDelayedMilestones, _drugUse, _alchoholAbuse,
      _chronicLying, _stealing, _violentTemper, _fireSetting, _hyperactive, _animalCruelty, _assaultsOthers,
      _disobediant, _repeatsWordsOfOthers, _notTrustworthy, _hostileAngry, _indecisive, _immature, _bizarreBehavior,
      _selfInjuriousThreats, _frequentlyTearful, _frequentlyDaydreams, _lackOfAttachment, _distrustful,
      _extremeWorrier, _selfInjuriousActs, _impulsive, _easilyDistracted, _poorConcentration, _oftenSad,
      _breakThings, _otherEmotionalProblems, _normalSocial, _isolatesSelf, _veryShy, _alienatesSelf,
      _inappropriateSexPlay, _dominatesOthers, _associatesWIthActingOutPeers, _otherSocialInteraction,
      _normalIntelligence, _highIntelligence, _learningProblems, _authorityConflicts, _attentionProblems,
      _underachieving, _mildRetardation, _moderateRetardation, _severeRetardation, _noEmotionalProblems;

    /// <summary>
    /// Pregnancy answers. PregnancyProblemNone is a flag of its own: setting it leaves
    /// HighBloodPressure and the others as they were, and setting one of them does not clear it, so
    /// any either-or rule has to live outside this class.
    /// </summary>
    public bool PregnancyProblemNone { get { return _pregnancyProblemNone; } set { Set(ref _pregnancyProblemNone, value); } }
    public bool HighBloodPressure { get { return _highBloodPressure; } set { Set(ref _highBloodPressure, value); } }
    public bool KidneyInfection { get { return _kidneyInfection; } set { Set(ref _kidneyInfection, value); } }
    public bool GermanMeasles { get { return _germanMeasles; } set { Set(ref _germanMeasles, value); } }
    public bool EmotionalStress { get { return _emotionalStress; } set { Set(ref _emotionalStress, value); } }
    public bool Bleeding { get { return _bleeding; } set { Set(ref _bleeding, value); } }
    public bool Alcohol { get { return _alcohol; } set { Set(ref _alcohol, value); } }
    public bool Drug { get { return _drug; } set { Set(ref _drug, value); } }
    public bool Cigarette { get { return _cigarette; } set { Set(ref _cigarette, value); } }
    /// <summary>
    /// OtherPregnancyProblem and OtherPregnancyProblemDetail are set independently, so unchecking
    /// the flag keeps the detail text.
    /// </summary>
    public bool OtherPregnancyProblem { get { return _otherPregnancyProblem; } set { Set(ref _otherPregnancyProblem, value); } }
    public string OtherPregnancyProblemDetail { get { return _otherPregnancyProblemDetail; } set { Set(ref _otherPregnancyProblemDetail, value); } }
    /// <summary>
    /// NormalDelivery, DifficultDelivery and CesareanDelivery are three separate flags rather than
    /// one choice, so any number of them, including none, can be true at once.
    /// </summary>
    public bool NormalDelivery { get { return _normalDelivery; } set { Set(ref _normalDelivery, value); } }
    public bool DifficultDelivery { get { return _difficultDelivery; } set { Set(ref _difficultDelivery, value); } }
    public bool CesareanDelivery { get { return _cesareanDelivery; } set { Set(ref _cesareanDelivery, value); } }
    /// <summary>
    /// ComplicationsDetail is not among the names passed to MaxLengths, unlike
    /// OtherPregnancyProblemDetail, so no length limit comes from this class.
    /// </summary>
    public bool Complications { get { return _complications; } set { Set(ref _complications, value); } }
    public string ComplicationsDetail { get { return _complicationsDetail; } set { Set(ref _complicationsDetail, value); } }
    /// <summary>
    /// Both weight parts fall under the 50-character limit set in AddBusinessRules; nothing here
    /// checks that they hold digits.
    /// </summary>
    public string BirthWeightLbs { get { return _birthWeightLbs; } set { Set(ref _birthWeightLbs, value); } }
    public string BirthWeightOz { get { return _birthWeightOz; } set { Set(ref _birthWeightOz, value); } }
    /// <summary>
    /// NoInfancyProblems neither clears FeedingProblems, SleepProblems or ToiletTrainingProblems
    /// nor is cleared by them.
    /// </summary>
    public bool NoInfancyProblems { get { return _noInfancyProblems; } set { Set(ref _noInfancyProblems, value); } }
    public bool FeedingProblems { get { return _feedingProblems; } set { Set(ref _feedingProblems, value); } }
    public bool SleepProblems { get { return _sleepProblems; } set { Set(ref _sleepProblems, value); } }
    public bool ToiletTrainingProblems { get { return _toiletTrainingProblems; } set { Set(ref _toiletTrainingProblems, value); } }
    /// <summary>
    /// Childhood illnesses come as a flag, followed for most of them by an Age text. The two are
    /// not linked, so clearing Chickenpox leaves ChickenpoxAge in place. Autism, EarInfections,
    /// MentalRetardation and Asthma have a flag only.
    /// </summary>
    public bool Chickenpox { get { return _chickenpox; } set { Set(ref _chickenpox, value); } }
    public string ChickenpoxAge { get { return _chickenpoxAge; } set { Set(ref _chickenpoxAge, value); } }
    /// <summary>
    /// GermanMeaslesChildhood and GermanMeaslesAgeChildhood are distinct from the pregnancy flag
    /// GermanMeasles, and the three are set apart from each other.
    /// </summary>
    public bool GermanMeaslesChildhood { get { return _germanMeaslesChildhood; } set { Set(ref _germanMeaslesChildhood, value); } }
    public string GermanMeaslesAgeChildhood { get { return _germanMeaslesAgeChildhood; } set { Set(ref _germanMeaslesAgeChildhood, value); } }
    public bool RedMeasles { get { return _redMeasles; } set { Set(ref _redMeasles, value); } }
    public string RedMeaslesAge { get { return _redMeaslesAge; } set { Set(ref _redMeaslesAge, value); } }
    public bool RheumaticFever { get { return _rheumaticFever; } set { Set(ref _rheumaticFever, value); } }
    public string RheumaticFeverAge { get { return _rheumaticFeverAge; } set { Set(ref _rheumaticFeverAge, value); } }
    public bool WhoopingCough { get { return _whoopingCough; } set { Set(ref _whoopingCough, value); } }
    public string WhoopingCoughAge { get { return _whoopingCoughAge; } set { Set(ref _whoopingCoughAge, value); } }
    public bool ScarletFever { get { return _scarletFever; } set { Set(ref _scarletFever, value); } }
    public string ScarletFeverAge { get { return _scarletFeverAge; } set { Set(ref _scarletFeverAge, value); } }
    public bool Autism { get { return _autism; } set { Set(ref _autism, value); } }
    public bool EarInfections { get { return _earInfections; } set { Set(ref _earInfections, value); } }
    /// <summary>
    /// Allergies, SignificantInjuries and ChronicHealthProblems pair with a Detail text rather than
    /// an age, and none of their Detail strings is among the names passed to MaxLengths.
    /// </summary>
    public bool Allergies { get { return _allergies; } set { Set(ref _allergies, value); } }
    public string AllergiesDetail { get { return _allergiesDetail; } set { Set(ref _allergiesDetail, value); } }
    public bool SignificantInjuries { get { return _significantInjuries; } set { Set(ref _significantInjuries, value); } }
    public string SignificantInjuriesDetail { get { return _significantInjuriesDetail; } set { Set(ref _significantInjuriesDetail, value); } }
    public bool ChronicHealthProblems { get { return _chronicHealthProblems; } set { Set(ref _chronicHealthProblems, value); } }
    public string ChronicHealthProblemsDetail { get { return _chronicHealthProblemsDetail; } set { Set(ref _chronicHealthProblemsDetail, value); } }
    public bool LeadPoisoning { get { return _leadPoisoning; } set { Set(ref _leadPoisoning, value); } }
    public string LeadPoisoningAge { get { return _leadPoisoningAge; } set { Set(ref _leadPoisoningAge, value); } }
    public bool Mumps { get { return _mumps; } set { Set(ref _mumps, value); } }
    public string MumpsAge { get { return _mumpsAge; } set { Set(ref _mumpsAge, value); } }
    public bool Diphtheria { get { return _diphtheria; } set { Set(ref _diphtheria, value); } }
    public string DiphtheriaAge { get { return _diphtheriaAge; } set { Set(ref _diphtheriaAge, value); } }
    public bool Poliomyelitis { get { return _poliomyelitis; } set { Set(ref _poliomyelitis, value); } }
    public string PoliomyelitisAge { get { return _poliomyelitisAge; } set { Set(ref _poliomyelitisAge, value); } }
    public bool Pneumonia { get { return _pneumonia; } set { Set(ref _pneumonia, value); } }
    public string PneumoniaAge { get { return _pneumoniaAge; } set { Set(ref _pneumoniaAge, value); } }
    public bool Tuberculosis { get { return _tuberculosis; } set { Set(ref _tuberculosis, value); } }
    public string TuberculosisAge { get { return _tuberculosisAge; } set { Set(ref _tuberculosisAge, value); } }
    public bool MentalRetardation { get { return _mentalRetardation; } set { Set(ref _mentalRetardation, value); } }
    public bool Asthma { get { return _asthma; } set { Set(ref _asthma, value); } }
    /// <summary>
    /// Milestones take one bool each, from Sitting through RidingBicycle, with
    /// OtherDelayedMilestones and its Detail text for anything not listed; that detail gets no
    /// length limit in AddBusinessRules.
    /// </summary>
    public bool Sitting { get { return _sitting; } set { Set(ref _sitting, value); } }
    public bool RollingOver { get { return _rollingOver; } set { Set(ref _rollingOver, value); } }
    public bool Standing { get { return _standing; } set { Set(ref _standing, value); } }
    public bool Walking { get { return _walking; } set { Set(ref _walking, value); } }
    public bool FeedingSelf { get { return _feedingSelf; } set { Set(ref _feedingSelf, value); } }
    public bool SpeakingWords { get { return _speakingWords; } set { Set(ref _speakingWords, value); } }
    public bool SpeakingSentences { get { return _speakingSentences; } set { Set(ref _speakingSentences, value); } }
    public bool ControllingBladder { get { return _controllingBladder; } set { Set(ref _controllingBladder, value); } }
    public bool ControllingBowels { get { return _controllingBowels; } set { Set(ref _controllingBowels, value); } }
    public bool SleepingAlone { get { return _sleepingAlone; } set { Set(ref _sleepingAlone, value); } }
    public bool DressingSelf { get { return _dressingSelf; } set { Set(ref _dressingSelf, value); } }
    public bool EngagingPeers { get { return _engagingPeers; } set { Set(ref _engagingPeers, value); } }
    public bool ToleratingSeparation { get { return _toleratingSeparation; } set { Set(ref _toleratingSeparation, value); } }
    public bool PlayingCooperatively { get { return _playingCooperatively; } set { Set(ref _playingCooperatively, value); } }
    public bool RidingTricycle { get { return _ridingTricycle; } set { Set(ref _ridingTricycle, value); } }
    public bool RidingBicycle { get { return _ridingBicycle; } set { Set(ref _ridingBicycle, value); } }
    public bool OtherDelayedMilestones { get { return _otherDelayedMilestones; } set { Set(ref _otherDelayedMilestones, value); } }
    public string OtherDelayedMilestonesDetail { get { return _otherDelayedMilestonesDetail; } set { Set(ref _otherDelayedMilestonesDetail, value); } }
    /// <summary>
    /// Emotional and behavioural flags, all independent of one another. NoEmotionalProblems is
    /// declared apart, at the end of the class, and is set on its own like the rest.
    /// </summary>
    public bool DrugUse { get { return _drugUse; } set { Set(ref _drugUse, value); } }
    public bool AlchoholAbuse { get { return _alchoholAbuse; } set { Set(ref _alchoholAbuse, value); } }
    public bool ChronicLying { get { return _chronicLying; } set { Set(ref _chronicLying, value); } }
    public bool Stealing { get { return _stealing; } set { Set(ref _stealing, value); } }
    public bool ViolentTemper { get { return _violentTemper; } set { Set(ref _violentTemper, value); } }
    public bool FireSetting { get { return _fireSetting; } set { Set(ref _fireSetting, value); } }
    public bool Hyperactive { get { return _hyperactive; } set { Set(ref _hyperactive, value); } }
    public bool AnimalCruelty { get { return _animalCruelty; } set { Set(ref _animalCruelty, value); } }
    public bool AssaultsOthers { get { return _assaultsOthers; } set { Set(ref _assaultsOthers, value); } }
    public bool Disobediant { get { return _disobediant; } set { Set(ref _disobediant, value); } }
    public bool RepeatsWordsOfOthers { get { return _repeatsWordsOfOthers; } set { Set(ref _repeatsWordsOfOthers, value); } }
    public bool NotTrustworthy { get { return _notTrustworthy; } set { Set(ref _notTrustworthy, value); } }
    public bool HostileAngry { get { return _hostileAngry; } set { Set(ref _hostileAngry, value); } }
    public bool Indecisive { get { return _indecisive; } set { Set(ref _indecisive, value); } }
    public bool Immature { get { return _immature; } set { Set(ref _immature, value); } }
    public bool BizarreBehavior { get { return _bizarreBehavior; } set { Set(ref _bizarreBehavior, value); } }
    public bool SelfInjuriousThreats { get { return _selfInjuriousThreats; } set { Set(ref _selfInjuriousThreats, value); } }
    public bool FrequentlyTearful { get { return _frequentlyTearful; } set { Set(ref _frequentlyTearful, value); } }
    public bool FrequentlyDaydreams { get { return _frequentlyDaydreams; } set { Set(ref _frequentlyDaydreams, value); } }
    public bool LackOfAttachment { get { return _lackOfAttachment; } set { Set(ref _lackOfAttachment, value); } }
    public bool Distrustful { get { return _distrustful; } set { Set(ref _distrustful, value); } }
    public bool ExtremeWorrier { get { return _extremeWorrier; } set { Set(ref _extremeWorrier, value); } }
    public bool SelfInjuriousActs { get { return _selfInjuriousActs; } set { Set(ref _selfInjuriousActs, value); } }
    public bool Impulsive { get { return _impulsive; } set { Set(ref _impulsive, value); } }
    public bool EasilyDistracted { get { return _easilyDistracted; } set { Set(ref _easilyDistracted, value); } }
    public bool PoorConcentration { get { return _poorConcentration; } set { Set(ref _poorConcentration, value); } }
    public bool OftenSad { get { return _oftenSad; } set { Set(ref _oftenSad, value); } }
    public bool BreakThings { get { return _breakThings; } set { Set(ref _breakThings, value); } }
    /// <summary>
    /// OtherEmotionalProblems and its Detail text are set independently, and the detail has no
    /// MaxLengths entry.
    /// </summary>
    public bool OtherEmotionalProblems { get { return _otherEmotionalProblems; } set { Set(ref _otherEmotionalProblems, value); } }
    public string OtherEmotionalProblemsDetail { get { return _otherEmotionalProblemsDetail; } set { Set(ref _otherEmotionalProblemsDetail, value); } }
    /// <summary>
    /// NormalSocial sits beside IsolatesSelf, VeryShy and the others as one more independent bool,
    /// so a record can hold it together with any of them.
    /// </summary>
    public bool NormalSocial { get { return _normalSocial; } set { Set(ref _normalSocial, value); } }
    public bool IsolatesSelf { get { return _isolatesSelf; } set { Set(ref _isolatesSelf, value); } }
    public bool VeryShy { get { return _veryShy; } set { Set(ref _veryShy, value); } }
    public bool AlienatesSelf { get { return _alienatesSelf; } set { Set(ref _alienatesSelf, value); } }
    public bool InappropriateSexPlay { get { return _inappropriateSexPlay; } set { Set(ref _inappropriateSexPlay, value); } }
    public bool DominatesOthers { get { return _dominatesOthers; } set { Set(ref _dominatesOthers, value); } }
    public bool AssociatesWIthActingOutPeers { get { return _associatesWIthActingOutPeers; } set { Set(ref _associatesWIthActingOutPeers, value); } }
    public bool OtherSocialInteraction { get { return _otherSocialInteraction; } set { Set(ref _otherSocialInteraction, value); } }
    public string OtherSocialInteractionDetail { get { return _otherSocialInteractionDetail; } set { Set(ref _otherSocialInteractionDetail, value); } }
    /// <summary>
    /// NormalIntelligence, HighIntelligence and the three retardation levels are separate bools, so
    /// the record itself allows several at once, or none.
    /// </summary>
    public bool NormalIntelligence { get { return _normalIntelligence; } set { Set(ref _normalIntelligence, value); } }
    public bool HighIntelligence { get { return _highIntelligence; } set { Set(ref _highIntelligence, value); } }
    public bool LearningProblems { get { return _learningProblems; } set { Set(ref _learningProblems, value); } }
    public bool AuthorityConflicts { get { return _authorityConflicts; } set { Set(ref _authorityConflicts, value); } }
    public bool AttentionProblems { get { return _attentionProblems; } set { Set(ref _attentionProblems, value); } }
    public bool Underachieving { get { return _underachieving; } set { Set(ref _underachieving, value); } }
    public bool MildRetardation { get { return _mildRetardation; } set { Set(ref _mildRetardation, value); } }
    public bool ModerateRetardation { get { return _moderateRetardation; } set { Set(ref _moderateRetardation, value); } }
    public bool SevereRetardation { get { return _severeRetardation; } set { Set(ref _severeRetardation, value); } }
    /// <summary>
    /// CurrentHighestEducationLevel and DescribeOtherProblems are free text with no MaxLengths
    /// entry here.
    /// </summary>
    public string CurrentHighestEducationLevel { get { return _currentHighestEducationLevel; } set { Set(ref _currentHighestEducationLevel, value); } }
    public string DescribeOtherProblems { get { return _describeOtherProblems; } set { Set(ref _describeOtherProblems, value); } }
    public bool NoEmotionalProblems { get { return _noEmotionalProblems; } set { Set(ref _noEmotionalProblems, value); } }

    /// <summary>
    /// Property names reach MaxLengths as strings, so each must match its property name exactly,
    /// spelling included. Renaming a property leaves the string here unchanged, and the compiler
    /// will not flag it. All fifteen share the limit of 50. Text properties left out, such as
    /// AllergiesDetail, get no limit from this method.
    /// </summary>
    protected override void AddBusinessRules()
    {
      MaxLengths(50, "OtherPregnancyProblemDetail", "BirthWeightLbs", "BirthWeightOz", "ChickenpoxAge",
        "GermanMeaslesAgeChildhood", "RedMeaslesAge", "RheumaticFeverAge", "WhoopingCoughAge", "ScarletFeverAge",
        "LeadPoisoningAge", "MumpsAge", "DiphtheriaAge", "PoliomyelitisAge", "PneumoniaAge", "TuberculosisAge");
    }
  }
}
