using System;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.BLL
{
  [Serializable()]
  public class EpisodeEvaluationCollection : BusinessList<EpisodeEvaluation>
  {
  }

  /// <summary>
  /// A mental status evaluation of the episode on a date: the examiner's findings as text, the
  /// thought-process, hallucination and delusion checks, and five risks, each a value of pick
  /// list 3 with the date last present and a note. Its columns are read and written through the
  /// mapping (episode load and save, import, export).
  /// </summary>
  [Serializable()]
  public class EpisodeEvaluation : BusinessObject<EpisodeEvaluation>
  {
    private int _episodeEvaluationID;
    private DateTime _evaluationDate = DateTime.Today;
    private string _impressionSummary, _appearance, _mood, _attitude, _affect, _speech, _motorActivity, _orientation,
      _simpleCalculations, _serialSevens, _immediateMemory, _remoteMemory, _generalKnowledge, _proverbInterpretations,
      _similaritiesDifferences, _judgement, _insight, _intelligence;
    private bool _isLogicalAndOrganized, _isIllogical, _isLooseAssociations, _isTangential, _isDisorganized,
      _isFlightOfIdeas, _isBlocking, _isObsessive;
    private bool _hasHalNone, _hasHalAuditory, _hasHalVisual, _hasHalOlfactory;
    private bool _hasDelNone, _hasDelPersecutory, _hasDelActionsControlled, _hasDelThoughtsControlled,
      _hasDelGrandiosity, _hasDelBizarre, _hasDelSomatic, _hasDelInfidelity;
    private int? _suicideRiskID, _violenceRiskID, _childAbuseRiskID, _partnerAbuseRiskID, _elderAbuseRiskID;
    private DateTime? _suicideLastDate, _violenceLastDate, _childAbuseLastDate, _partnerAbuseLastDate, _elderAbuseLastDate;
    private string _suicideRiskNote, _violenceRiskNote, _childAbuseRiskNote, _partnerAbuseRiskNote, _elderAbuseRiskNote;
  }
}
