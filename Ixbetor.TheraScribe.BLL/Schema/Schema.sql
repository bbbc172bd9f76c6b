-- The database layout at DatabaseUpdate.MinimumDBVersion, read two ways: tools/TemplateBuilder runs
-- every batch but the first two through the Jet stand-in to make the empty data files, and
-- SQLServerDatabaseTools.CreateDatabase runs all of it on SQL Server as the DBCreate resource.
-- Batches end at GO lines; keep CRLF line ends, CreateDatabase splits on "\r\nGO\r\n".
CREATE DATABASE [#DBName#]
GO
USE [#DBName#]
GO
CREATE TABLE Setting ([Section] varchar(255), [Entry] varchar(255), [Value] text, ImageValue image)
GO
CREATE TABLE PickList (PickListID int IDENTITY, Name varchar(100), Description varchar(255), SelectCommand text,
  ParentListID int, Type int, HasBlankItem bit, IsEditable bit, Category varchar(50), PRIMARY KEY (PickListID))
GO
CREATE TABLE PickListValue (PickListValueID int IDENTITY, PickListID int, ValueID int, DisplayText varchar(100),
  DisplayOrder int, ParentValueID int, PRIMARY KEY (PickListValueID))
GO
CREATE TABLE Patient (PatientID int IDENTITY, IsActive bit, IsTemplate bit, PatientGUID uniqueidentifier,
  PRIMARY KEY (PatientID))
GO
CREATE TABLE Provider (ProviderID int IDENTITY, FirstName varchar(50), LastName varchar(50),
  MiddleInitial varchar(1), Degree varchar(50), Title varchar(50), License varchar(50), EmailAddress varchar(200),
  UserID varchar(50), [Password] varchar(200), ExternalID varchar(255), IsActive bit, ActivationCode varchar(100),
  SecurityLevelID int, ProviderGUID uniqueidentifier, SignatureImage image, PRIMARY KEY (ProviderID))
GO
CREATE TABLE Team (TeamID int IDENTITY, TeamGUID uniqueidentifier, Description varchar(100), PRIMARY KEY (TeamID))
GO
CREATE TABLE ProviderTeam (ProviderID int, TeamID int)
GO
CREATE TABLE Appointment (AppointmentID int IDENTITY, ProviderID int, Start datetime, [End] datetime,
  Subject varchar(50), [Note] text, IsAllDayEvent bit, OutlookLinkID varchar(255), LastChanged datetime,
  Recurrence text, RecurrenceType int, PRIMARY KEY (AppointmentID))
GO
CREATE TABLE Episode (EpisodeID int IDENTITY, PatientID int, TeamID int, ProviderID int, SupervisorID int,
  IDNumber varchar(50), FirstName varchar(50), LastName varchar(50), MiddleInitial varchar(1),
  TreatmentStartDate datetime, TreatmentEndDate datetime, LastReviewDate datetime, HadPreviousTreatment bit,
  Address1 varchar(50), Address2 varchar(50), City varchar(50), State varchar(50), Zip varchar(50),
  HomePhone varchar(50), WorkPhone varchar(50), EmailAddress varchar(200), BirthDay datetime, Gender varchar(10),
  SocialSecurity varchar(12), MaritalStatus varchar(100), Race varchar(100), Employer varchar(50),
  ReferalSource varchar(50), Psychiatrist varchar(50), Physician varchar(50), MilitaryRank varchar(50),
  IntakeInterviewID int, InterviewDate datetime, PersonInterviewed varchar(100), GeneralNotes text,
  PrognosisRating varchar(100), PrognosisRationale text, Axis3 varchar(255), CurrentAxis5ID int, PriorAxis5ID int,
  StressSeverityID int, ModalityNote text, ApproachNote text, InterpretationNote text, Department varchar(50),
  Setting varchar(100), FamilyHistory text, DevelopmentalHistory text, SubstanceHistory text,
  SocioEconomicHistory text, PsychiatricHistory text, MedicalHistory text, AftercarePlanDischargeSummary text,
  ProjectedSessions smallint, CompetentFinancial varchar(100), CompetentSelfCare varchar(100),
  FollowUpCare varchar(100), ReferralMadeTo varchar(50), PlacementRecommendation varchar(100),
  VocationalPlan varchar(100), ProjectedResolutionDate datetime, DischargePercent varchar(100), PatientResponse text,
  SignificantOtherResponse text, AssessmentSummary text, CurrentUser int, LastOpenedDate datetime, LastOpenedBy int,
  EpisodeGUID uniqueidentifier, Deleted bit NOT NULL DEFAULT 0, LastExportedDate datetime, LastExportedBy int, LastChanged datetime,
  PatientProvidedNotice bit, PatientSignedAcknowledgement bit, ReceiptFormWitnessed bit, ExternalID varchar(255),
  PRIMARY KEY (EpisodeID))
GO
CREATE TABLE EpisodeSummary (EpisodeID int PRIMARY KEY, SecondaryProblems text, OtherProblems text,
  InsuranceCarriers text, Approaches text, Modalities text, Medications text, Axis1Diagnoses text,
  Axis2Diagnoses text, DischargeCriteria text, Strengths text, Weaknesses text, AssessmentResults text,
  Axis4Diagnoses text)
GO
CREATE TABLE EpisodeEvaluation (EpisodeEvaluationID int IDENTITY, EpisodeID int, EvaluationDate datetime,
  ImpressionSummary text, Appearance text, Mood text, Attitude text, Affect text, Speech text, MotorActivity text,
  Orientation text, SimpleCalculations text, SerialSevens text, ImmediateMemory text, RemoteMemory text,
  GeneralKnowledge text, ProverbInterpretations text, SimilaritiesDifferences text, Judgement text, Insight text,
  Intelligence text, IsLogicalAndOrganized bit, IsIllogical bit, IsLooseAssociations bit, IsTangential bit,
  IsDisorganized bit, IsFlightOfIdeas bit, IsBlocking bit, IsObsessive bit, HasHalNone bit, HasHalAuditory bit,
  HasHalVisual bit, HasHalOlfactory bit, HasDelNone bit, HasDelPersecutory bit, HasDelActionsControlled bit,
  HasDelThoughtsControlled bit, HasDelGrandiosity bit, HasDelBizarre bit, HasDelSomatic bit, HasDelInfidelity bit,
  SuicideRiskID int, ViolenceRiskID int, ChildAbuseRiskID int, PartnerAbuseRiskID int, ElderAbuseRiskID int,
  SuicideLastDate datetime, ViolenceLastDate datetime, ChildAbuseLastDate datetime, PartnerAbuseLastDate datetime,
  ElderAbuseLastDate datetime, SuicideRiskNote text, ViolenceRiskNote text, ChildAbuseRiskNote text,
  PartnerAbuseRiskNote text, ElderAbuseRiskNote text, PRIMARY KEY (EpisodeEvaluationID))
GO
CREATE TABLE EpisodeDisclosure (EpisodeDisclosureID int IDENTITY, EpisodeID int, ProviderID int,
  DisclosureDate datetime, Purpose text, WhatDisclosed text, IsAuthorizationOnFile bit, ToWhom varchar(255),
  AgencyName varchar(255), Address varchar(255), City varchar(50), State varchar(50), Zip varchar(50),
  PRIMARY KEY (EpisodeDisclosureID))
GO
CREATE TABLE EpisodeFile (EpisodeFileID int IDENTITY, EpisodeID int, Description varchar(200), FileName varchar(255),
  FileExtension varchar(20), FileObject image, PRIMARY KEY (EpisodeFileID))
GO
CREATE TABLE EpisodeInsurance (EpisodeInsuranceID int IDENTITY, EpisodeID int, Name varchar(50),
  Gatekeeper varchar(50), Phone varchar(50), IsActive bit, PRIMARY KEY (EpisodeInsuranceID))
GO
CREATE TABLE InsuranceAuthorization (InsuranceAuthorizationID int IDENTITY, EpisodeInsuranceID int,
  AuthorizationDate datetime, NumberSessionsAuthorized smallint, StartDate datetime, EndDate datetime,
  AuthorizationNumber varchar(50), SessionsUsed int, PRIMARY KEY (InsuranceAuthorizationID))
GO
CREATE TABLE EpisodeItem (EpisodeItemID int IDENTITY, EpisodeID int, PickListID int, Description varchar(255),
  PRIMARY KEY (EpisodeItemID))
GO
CREATE TABLE EpisodeMedication (EpisodeMedicationID int IDENTITY, EpisodeID int, Name varchar(50),
  StartDate datetime, EndDate datetime, Dosage varchar(50), Frequency varchar(50), PrescribingPhysician varchar(50),
  MedicationNote text, PRIMARY KEY (EpisodeMedicationID))
GO
CREATE TABLE EpisodeModality (EpisodeModalityID int IDENTITY, EpisodeID int, ProviderID int, Modality varchar(200),
  CPTCode varchar(50), Frequency smallint, FrequencyUnit varchar(100), PRIMARY KEY (EpisodeModalityID))
GO
CREATE TABLE CareLevel (CareLevelID int IDENTITY, EpisodeID int, CareLevelDate datetime,
  RecommendedCareLevel varchar(100), IsLeastRestrictive bit, DoesPatientAgree bit, IsCareLevelAvailable bit,
  PRIMARY KEY (CareLevelID))
GO
CREATE TABLE AssessmentResult (AssessmentResultID int IDENTITY, EpisodeID int, AssessmentInstrumentID int,
  TreatmentPhaseID int, AssessmentDataSourceID int, DateTested datetime, ScoreValue money, TestingDetails text,
  PRIMARY KEY (AssessmentResultID))
GO
CREATE TABLE AddictionAssessment (AddictionAssessmentID int IDENTITY, EpisodeID int, DateAssessed datetime,
  IntoxicationWithdrawal varchar(100), BiomedicalConditions varchar(100), EmotionalConditions varchar(100),
  ReadinessToChange varchar(100), RelapsePotential varchar(100), RecoveryEnvironment varchar(100),
  LevelOfCare varchar(100), Comment text, PRIMARY KEY (AddictionAssessmentID))
GO
CREATE TABLE AddictionStage (AddictionStageID int IDENTITY, EpisodeID int, ProblemAssessed varchar(200),
  DateAssessed datetime, StageOfChange varchar(100), Comment text, PRIMARY KEY (AddictionStageID))
GO
CREATE TABLE RequestedAmendment (RequestedAmendmentID int IDENTITY, EpisodeID int, RequestDate datetime,
  DataSection varchar(100), Amendment text, IsApproved bit, DenialReason varchar(150), PersonRequesting varchar(150),
  PersonApprovingDenying varchar(150), ApproveDenyDate datetime, PRIMARY KEY (RequestedAmendmentID))
GO
CREATE TABLE AccessLog (AccessLogID int IDENTITY, EpisodeID int, Provider varchar(150), WhenAccessed datetime,
  Comment varchar(255), ScreensVisited text, PRIMARY KEY (AccessLogID))
GO
CREATE TABLE InstrumentGroup (InstrumentGroupID int IDENTITY, Description varchar(100), ShortDescription varchar(25),
  IsCustom bit, InstrumentGroupGUID uniqueidentifier, PRIMARY KEY (InstrumentGroupID))
GO
CREATE TABLE AssessmentInstrument (AssessmentInstrumentID int IDENTITY, InstrumentGroupID int,
  ScaleDescription varchar(100), ShortDescription varchar(25), OrderNumber smallint, IsInactive bit,
  AssessmentInstrumentGUID uniqueidentifier, PRIMARY KEY (AssessmentInstrumentID))
GO
CREATE TABLE PlanProblem (PlanProblemID int IDENTITY, EpisodeID int, GroupID smallint, ProblemNumber smallint,
  ProblemTypeID int, ProblemDescription varchar(255), StatusChangeDate datetime, PRIMARY KEY (PlanProblemID))
GO
CREATE TABLE PlanGoal (PlanGoalID int IDENTITY, PlanProblemID int, GoalDescription varchar(255),
  PRIMARY KEY (PlanGoalID))
GO
CREATE TABLE PlanDefinition (PlanDefinitionID int IDENTITY, PlanProblemID int, DefinitionDescription text,
  DefinitionNumber smallint, PRIMARY KEY (PlanDefinitionID))
GO
CREATE TABLE PlanObjective (PlanObjectiveID int IDENTITY, PlanProblemID int, ObjectiveNumber smallint,
  ObjectiveDescription varchar(255), EntryDate datetime, TargetDate datetime, NumberOfSessions smallint,
  IsCritical bit, PlanObjectiveGUID uniqueidentifier, PRIMARY KEY (PlanObjectiveID))
GO
CREATE TABLE PlanIntervention (PlanInterventionID int IDENTITY, PlanObjectiveID int, InterventionNumber smallint,
  EntryDate datetime, ProviderID int, InterventionDescription text, NumberOfSessions smallint,
  PRIMARY KEY (PlanInterventionID))
GO
CREATE TABLE PlanHomework (PlanHomeworkID int IDENTITY, PlanObjectiveID int, DateAssigned datetime, ProviderID int,
  PlannerNumber smallint, HomeworkNumber smallint, Title varchar(255), PRIMARY KEY (PlanHomeworkID))
GO
CREATE TABLE PlanDiagnosis (PlanDiagnosisID int IDENTITY, EpisodeID int, DateAdded datetime, DateDeleted datetime,
  DiagnosisTypeID int, Description varchar(150), LegalCode varchar(25), PRIMARY KEY (PlanDiagnosisID))
GO
CREATE TABLE [Session] (SessionID int IDENTITY, EpisodeID int, StartDateTime datetime, EndDateTime datetime,
  ProviderID int, ProgressRatingID int, PsychotherapyNotes text, Modality varchar(200), CPTCode varchar(50),
  IsBillableContact bit, LockDate datetime, LockingProviderID int, ExternalID varchar(255),
  OutlookLinkID varchar(255), LastChanged datetime, TeamID int, RecurrenceID int, GroupSessionID int,
  DidNotAttend bit NOT NULL DEFAULT 0, CountAsAuthorized bit NOT NULL DEFAULT 0, PRIMARY KEY (SessionID))
GO
CREATE TABLE SessionAmendment (SessionAmendmentID int IDENTITY, SessionID int, DateEntered datetime, Amendment text,
  PRIMARY KEY (SessionAmendmentID))
GO
CREATE TABLE SessionProblem (SessionProblemID int IDENTITY, SessionID int, GroupID smallint, ProblemNumber smallint,
  ProblemDescription varchar(255), PRIMARY KEY (SessionProblemID))
GO
CREATE TABLE SessionPresentationNote (SessionPresentationNoteID int IDENTITY, SessionProblemID int, Description text,
  PRIMARY KEY (SessionPresentationNoteID))
GO
CREATE TABLE SessionInterventionNote (SessionInterventionNoteID int IDENTITY, SessionProblemID int, Description text,
  PRIMARY KEY (SessionInterventionNoteID))
GO
CREATE TABLE ObjectiveRating (ObjectiveRatingID int IDENTITY, SessionID int, PlanObjectiveID int,
  ProgressRatingID int, PRIMARY KEY (ObjectiveRatingID))
GO
CREATE TABLE FieldCategory (FieldCategoryID int IDENTITY, CategoryClassID int, Name varchar(50),
  Description varchar(100), FieldCategoryGUID uniqueidentifier, PRIMARY KEY (FieldCategoryID))
GO
CREATE TABLE Field (FieldID int IDENTITY, Name varchar(50), DisplayOrder int, FieldTypeID int,
  FieldGUID uniqueidentifier, FieldCategoryID int, PickListID int, Description varchar(200), PickListItems text,
  PRIMARY KEY (FieldID))
GO
CREATE TABLE FieldValue (FieldValueID int IDENTITY, ObjectID int, FieldID int, ValueText varchar(255),
  ValueDate datetime, ValueNumber money, ValueMemo text, PRIMARY KEY (FieldValueID))
GO
CREATE TABLE PatientFilter (PatientFilterID int IDENTITY, Description varchar(100), PRIMARY KEY (PatientFilterID))
GO
CREATE TABLE FilterItem (FilterItemID int IDENTITY, PatientFilterID int, FieldName varchar(100),
  [Operator] varchar(50), FilterValue varchar(255), Conjunction varchar(5), OrderNumber smallint,
  PRIMARY KEY (FilterItemID))
GO
CREATE TABLE OutcomeCriteria (OutcomeCriteriaID int IDENTITY, Description varchar(50), TypeOfData varchar(100),
  InstrumentGroup int, Subscale int, PointsOfComparison varchar(100), StatisticCalculated varchar(100),
  PRIMARY KEY (OutcomeCriteriaID))
GO
CREATE TABLE OutcomeCriteriaEpisode (OutcomeCriteriaEpisodeID int IDENTITY, OutcomeCriteriaID int, ObjectID int,
  ObjectTypeID int, PRIMARY KEY (OutcomeCriteriaEpisodeID))
GO
CREATE TABLE ICD9Diagnosis (ICD9DiagnosisID int IDENTITY, ICD9Code varchar(25), Description varchar(255),
  PRIMARY KEY (ICD9DiagnosisID))
GO
CREATE TABLE Insurance (InsuranceID int IDENTITY, Name varchar(50), DefaultGatekeeper varchar(50),
  DefaultPhone varchar(50), PRIMARY KEY (InsuranceID))
GO
CREATE TABLE Medication (MedicationID int IDENTITY, MedicationTypeID int, Name varchar(50), IsCustom bit,
  PRIMARY KEY (MedicationID))
GO
CREATE TABLE Modality (ModalityID int IDENTITY, Description varchar(200), CPTCode varchar(50),
  IsCustom bit NOT NULL DEFAULT 0, PRIMARY KEY (ModalityID))
GO
CREATE TABLE Report (ReportID int IDENTITY, Name varchar(200), ReportTypeID int, ReportObject image,
  IsCustom bit NOT NULL DEFAULT 0, UpdateDate datetime, DataSource text, PRIMARY KEY (ReportID))
GO
CREATE TABLE ScreenLayout (ScreenLayoutID int IDENTITY, Name varchar(255), Layout image, SelectedFields text,
  PRIMARY KEY (ScreenLayoutID))
GO
CREATE TABLE InterventionSubItem (InterventionSubItemID int IDENTITY, GroupID int, ProblemNumber int,
  InterventionNumber int, InterventionNoteNumber int, SubItemOrder int, ChildItemOrder int, Description text,
  PRIMARY KEY (InterventionSubItemID))
GO
CREATE TABLE PresentationSubItem (PresentationSubItemID int IDENTITY, GroupID int, ProblemNumber int,
  DefinitionNumber int, PresentationGroupNumber int, PresentationNoteNumber int, SubItemOrder int,
  ChildItemOrder int, Description text, PRIMARY KEY (PresentationSubItemID))
GO
CREATE TABLE ProblemGroup (GroupID smallint PRIMARY KEY, Description varchar(255))
GO
CREATE TABLE Problem (GroupID smallint, ProblemNumber smallint, Description varchar(255), IsCustom bit)
GO
CREATE TABLE BehavioralDefinition (GroupID smallint, ProblemNumber smallint, DefinitionNumber smallint,
  Description text, IsCustom bit)
GO
CREATE TABLE Goal (GroupID smallint, ProblemNumber smallint, GoalNumber smallint, Description text, IsCustom bit)
GO
CREATE TABLE Objective (GroupID smallint, ProblemNumber smallint, ObjectiveNumber smallint, Description text,
  IsCustom bit, IsEvidenceBased bit)
GO
CREATE TABLE Intervention (GroupID smallint, ProblemNumber smallint, InterventionNumber smallint, Description text,
  ShortDescription varchar(255), IsCustom bit, IsEvidenceBased bit)
GO
CREATE TABLE ObjectiveIntervention (GroupID smallint, ProblemNumber smallint, ObjectiveNumber smallint,
  InterventionNumber smallint)
GO
CREATE TABLE Diagnosis (GroupID smallint, ProblemNumber smallint, DiagnosisTypeID smallint, DiagnosisNumber smallint,
  OrderNumber smallint, Description varchar(255), LegalCode varchar(25), IsCustom bit)
GO
CREATE TABLE Planner (PlannerNumber smallint, Type varchar(3), GroupID smallint, Description varchar(255))
GO
CREATE TABLE Homework (PlannerNumber smallint, HomeworkNumber smallint, Title varchar(255), Goals text,
  Suggestions text, FileName varchar(255), FileObject image)
GO
CREATE TABLE HomeworkProblem (GroupID smallint, HomeworkNumber smallint, ProblemNumber smallint,
  PlannerNumber smallint, IsPrimaryProblem bit)
GO
CREATE TABLE InterventionNote (GroupID smallint, ProblemNumber smallint, InterventionNumber smallint,
  InterventionNoteNumber smallint, Description text, IsCustom bit)
GO
CREATE TABLE PresentationGroup (GroupID smallint, ProblemNumber smallint, DefinitionNumber smallint,
  PresentationGroupNumber smallint, Description text, IsCustom bit)
GO
CREATE TABLE PresentationNote (GroupID smallint, ProblemNumber smallint, DefinitionNumber smallint,
  PresentationGroupNumber smallint, PresentationNoteNumber smallint, Description text, IsCustom bit)
GO
CREATE TABLE DeletedEvent (DeletedEventID int IDENTITY, ProviderID int, OutlookLinkID varchar(255),
  PRIMARY KEY (DeletedEventID))
GO
CREATE TABLE PatientOutlookLink (PatientOutlookLinkID int IDENTITY, PatientID int, ProviderID int,
  OutlookLinkID varchar(255), PRIMARY KEY (PatientOutlookLinkID))
GO
CREATE TABLE SessionProvider (SessionProviderID int IDENTITY, GroupSessionID int, ProviderID int,
  OutlookLinkID varchar(255), PRIMARY KEY (SessionProviderID))
GO
CREATE TABLE SessionModality (SessionModalityID int IDENTITY, SessionID int, Modality varchar(200),
  CPTCode varchar(50), PRIMARY KEY (SessionModalityID))
GO
CREATE TABLE BiopsychosocialHistory (BiopsychosocialHistoryID int IDENTITY, EpisodeID int,
  PriorOutpatientPsychotherapyOccasionNumber varchar(50), PriorOutpatientPsychotherapyProviderName varchar(50),
  PriorOutpatientPsychotherapySessions varchar(50), PriorOutpatientPsychotherapy bit,
  PriorOutpatientPsychotherapyFamilyMember bit, PriorOutpatientPsychotherapyFamilyDetail text,
  PriorInpatientPsychotherapy bit, PriorInpatientOccasionNumber varchar(50), PriorInpatientFacilityName varchar(50),
  PriorInpatientFamilyMember bit, PriorInpatientFamilyDetail text, PriorPsychotropicMedicationUsage bit,
  PriorPsychotropicMedicationFamilyUsage bit, PriorPsychotropicMedicationFamilyUsageDetail text,
  FamilyHistoryMotherPresent varchar(50), FamilyHistoryFatherPresent varchar(50),
  FamilyHistoryStepmotherPresent varchar(50), FamilyHistoryStepfatherPresent varchar(50),
  FamilyHistoryBrotherPresent varchar(50), FamilyHistorySisterPresent varchar(50), FamilyHistoryOther varchar(50),
  FamilyHistoryOtherDetail varchar(50), FamilyHistoryParentsMarriedToEachOther bit,
  FamilyHistoryParentsSeparated bit, FamilyHistoryParentsSepartedYears varchar(50), FamilyHistoryParentsDivorced bit,
  FamilyHistoryParentsDivorcedYears varchar(50), FamilyHistoryParentsMotherRemarried bit,
  FamilyHistoryParentsMotherRemarriedNumber varchar(50), FamilyHistoryParentsFatherRemarried bit,
  FamilyHistoryParentsFatherRemarriedNumber varchar(50), FamilyHistoryParentsMotherInvolved bit,
  FamilyHistoryParentsFatherInvolved bit, FamilyHistoryParentsMotherDeceased bit,
  FamilyHistoryParentsMotherDeceasedYears varchar(50), FamilyHistoryParentsMotherDeceasedPatientAge varchar(50),
  FamilyHistoryParentsFatherDeceased bit, FamilyHistoryParentsFatherDeceasedYears varchar(50),
  FamilyHistoryParentsFatherDeceasedPatientAge varchar(50), FamilyHistoryFatherFullName varchar(100),
  FamilyHistoryFatherOccupation varchar(100), FamilyHistoryFatherEducation varchar(100),
  FamilyHistoryFatherHealth varchar(50), FamilyHistoryMotherFullName varchar(100),
  FamilyHistoryMotherOccupation varchar(100), FamilyHistoryMotherEducation varchar(100),
  FamilyHistoryMotherHealth varchar(50), FamilyHistoryExperienceOutstanding bit, FamilyHistoryExperienceNormal bit,
  FamilyHistoryExperienceChaotic bit, FamilyHistoryExperienceWitnessAbuse bit,
  FamilyHistoryExperienceExperiencedAbuse bit, FamilyHistoryAgeEmancipation varchar(50),
  FamilyHistoryCircumstances text, FamilyHistorySpecialCircumstancesChildhood text,
  FamilyHistoryIntimateRelationship varchar(50), FamilyHistoryRelationshipSatisfaction varchar(50),
  FamilyHistoryVisitationFrequency varchar(50), FamilyHistoryIssuesIntimateRelationship text,
  FamilyHistoryIssuesImmediateFamily text, MedicalHistoryCurrentPhysicalHealth varchar(50),
  MedicalHistoryCurrentPhysicalHealthDetail text, MedicalHistoryPrimaryCarePhysician varchar(50),
  MedicalHistoryPrimaryCarePhone varchar(50), MedicalHistoryPsychiatrist varchar(50),
  MedicalHistoryPsychiatristPhone varchar(50), MedicalHistoryCurrentMedications text,
  MedicalHistoryKnownAllergies text, MedicalHistoryTuberculosis bit, MedicalHistoryBirthDefects bit,
  MedicalHistoryEmotionalProblems bit, MedicalHistoryBehaviorProblems bit, MedicalHistoryThyroidProblems bit,
  MedicalHistoryCancer bit, MedicalHistoryMentalRetardation bit, MedicalHistoryHeartDisease bit,
  MedicalHistoryHighBloodPressure bit, MedicalHistoryAlcoholism bit, MedicalHistoryDrugAbuse bit,
  MedicalHistoryDiabetes bit, MedicalHistoryAlzheimersDementia bit, MedicalHistoryStroke bit,
  MedicalHistoryOther bit, MedicalHistoryOtherDetail text, SourcesSymptomPatientSelfReport bit,
  SourcesSymptomPatientsParentGuardian bit, SourcesSymptomOther bit, SourcesSymptomOtherDetail text,
  SourcesEmotionalPatientSelfReport bit, SourcesEmotionalPatientsParentGuardian bit, SourcesEmotionalOther bit,
  SourcesEmotionalOtherDetail text, SourcesFamilyPatientSelfReport bit, SourcesFamilyPatientsParentGuardian bit,
  SourcesFamilyOther bit, SourcesFamilyOtherDetail text, SourcesMedicalSubstancePatientSelfReport bit,
  SourcesMedicalSubstancePatientsParentGuardian bit, SourcesMedicalSubstanceOther bit,
  SourcesMedicalSubstanceOtherDetail text, SourcesDevelopmentalPatientSelfReport bit,
  SourcesDevelopmentalPatientsParentGuardian bit, SourcesDevelopmentalOther bit,
  SourcesDevelopmentalOtherDetail text, SourcesSocioEconomicSelfReport bit,
  SourcesSocioEconomicPatientsParentGuardian bit, SourcesSocioEconomicOther bit,
  SourcesSocioEconomicOtherDetail text, SourcesDataSource int, PriorOutpatientPsychotherapyStartDate datetime,
  PriorOutpatientPsychotherapyEndDate datetime, PriorInpatientStartDate datetime, PriorInpatientEndDate datetime,
  PRIMARY KEY (BiopsychosocialHistoryID))
GO
CREATE TABLE BiopsychosocialSymptom (BiopsychosocialSymptomID int IDENTITY, BiopsychosocialHistoryID int,
  Symptom varchar(200), Impact varchar(50), PRIMARY KEY (BiopsychosocialSymptomID))
GO
CREATE TABLE BiopsychosocialFamilyMember (BiopsychosocialFamilyMemberID int IDENTITY, BiopsychosocialHistoryID int,
  Type varchar(50), Name varchar(50), Age varchar(50), Sex varchar(50), Relationship varchar(50),
  PRIMARY KEY (BiopsychosocialFamilyMemberID))
GO
CREATE TABLE BiopsychosocialHospitalization (BiopsychosocialHospitalizationID int IDENTITY,
  BiopsychosocialHistoryID int, [Date] varchar(50), Age varchar(50), Reason varchar(200),
  PRIMARY KEY (BiopsychosocialHospitalizationID))
GO
CREATE TABLE BiopsychosocialLabTest (BiopsychosocialLabTestID int IDENTITY, BiopsychosocialHistoryID int,
  [Date] varchar(50), Result varchar(200), PRIMARY KEY (BiopsychosocialLabTestID))
GO
CREATE TABLE BiopsychosocialPriorHistory (BiopsychosocialPriorHistoryID int IDENTITY, BiopsychosocialHistoryID int,
  Type varchar(50), Name varchar(50), City varchar(50), State varchar(50), Phone varchar(50), Diagnosis varchar(50),
  InterventionModality varchar(50), WasBeneficial varchar(50), PRIMARY KEY (BiopsychosocialPriorHistoryID))
GO
CREATE TABLE BiopsychosocialDevelopmentalHistory (BiopsychosocialDevelopmentalHistoryID int IDENTITY, EpisodeID int,
  PregnancyProblemNone bit, HighBloodPressure bit, KidneyInfection bit, GermanMeasles bit, EmotionalStress bit,
  Bleeding bit, Alcohol bit, Drug bit, Cigarette bit, OtherPregnancyProblem bit,
  OtherPregnancyProblemDetail varchar(50), NormalDelivery bit, DifficultDelivery bit, CesareanDelivery bit,
  Complications bit, ComplicationsDetail text, BirthWeightLbs varchar(50), BirthWeightOz varchar(50),
  NoInfancyProblems bit, FeedingProblems bit, SleepProblems bit, ToiletTrainingProblems bit, Chickenpox bit,
  ChickenpoxAge varchar(50), GermanMeaslesChildhood bit, GermanMeaslesAgeChildhood varchar(50), RedMeasles bit,
  RedMeaslesAge varchar(50), RheumaticFever bit, RheumaticFeverAge varchar(50), WhoopingCough bit,
  WhoopingCoughAge varchar(50), ScarletFever bit, ScarletFeverAge varchar(50), Autism bit, EarInfections bit,
  Allergies bit, AllergiesDetail text, SignificantInjuries bit, SignificantInjuriesDetail text,
  ChronicHealthProblems bit, ChronicHealthProblemsDetail text, LeadPoisoning bit, LeadPoisoningAge varchar(50),
  Mumps bit, MumpsAge varchar(50), Diphtheria bit, DiphtheriaAge varchar(50), Poliomyelitis bit,
  PoliomyelitisAge varchar(50), Pneumonia bit, PneumoniaAge varchar(50), Tuberculosis bit,
  TuberculosisAge varchar(50), MentalRetardation bit, Asthma bit, Sitting bit, RollingOver bit, Standing bit,
  Walking bit, FeedingSelf bit, SpeakingWords bit, SpeakingSentences bit, ControllingBladder bit,
  ControllingBowels bit, SleepingAlone bit, DressingSelf bit, EngagingPeers bit, ToleratingSeparation bit,
  PlayingCooperatively bit, RidingTricycle bit, RidingBicycle bit, OtherDelayedMilestones bit,
  OtherDelayedMilestonesDetail text, DrugUse bit, AlchoholAbuse bit, ChronicLying bit, Stealing bit,
  ViolentTemper bit, FireSetting bit, Hyperactive bit, AnimalCruelty bit, AssaultsOthers bit, Disobediant bit,
  RepeatsWordsOfOthers bit, NotTrustworthy bit, HostileAngry bit, Indecisive bit, Immature bit, BizarreBehavior bit,
  SelfInjuriousThreats bit, FrequentlyTearful bit, FrequentlyDaydreams bit, LackOfAttachment bit, Distrustful bit,
  ExtremeWorrier bit, SelfInjuriousActs bit, Impulsive bit, EasilyDistracted bit, PoorConcentration bit,
  OftenSad bit, BreakThings bit, OtherEmotionalProblems bit, OtherEmotionalProblemsDetail text, NormalSocial bit,
  IsolatesSelf bit, VeryShy bit, AlienatesSelf bit, InappropriateSexPlay bit, DominatesOthers bit,
  AssociatesWIthActingOutPeers bit, OtherSocialInteraction bit, OtherSocialInteractionDetail text,
  NormalIntelligence bit, HighIntelligence bit, LearningProblems bit, AuthorityConflicts bit, AttentionProblems bit,
  Underachieving bit, MildRetardation bit, ModerateRetardation bit, SevereRetardation bit,
  CurrentHighestEducationLevel text, DescribeOtherProblems text, NoEmotionalProblems bit,
  PRIMARY KEY (BiopsychosocialDevelopmentalHistoryID))
GO
CREATE TABLE BiopsychosocialSocioEconomicHistory (BiopsychosocialSocioEconomicHistoryID int IDENTITY, EpisodeID int,
  HousingAdequate bit, Homeless bit, HousingOvercrowded bit, DependentOnOthersHousing bit, HousingDangerous bit,
  LivingCompanionsDysfunctional bit, SupportiveNetwork bit, FewFriends bit, SubstanceUseBasedFriends bit,
  NoFriends bit, DistantFromFamily bit, Heterosexual bit, Homosexual bit, Bisexual bit, SexuallyActive bit,
  SexuallySatisfied bit, SexuallyDisatisfied bit, FirstSexExperience bit, FirstSexExperienceAge varchar(50),
  FirstPregnancyFatherhood bit, FirstPregnancyFatherhoodAge varchar(50), Promiscuity bit,
  PromiscuityAgeStart varchar(50), PromiscuityAgeEnd varchar(50), UnsafeSex bit, UnsafeSexAgeStart varchar(50),
  UnsafeSexAgeEnd varchar(50), SexualAdditionalInformation text, EmployedSatisfied bit, EmployedDissatisfied bit,
  Unemployed bit, CoworkerConflicts bit, SupervisorConflicts bit, UnstableWorkHistory bit, Disabled bit,
  DisabledDetail text, MilitaryNever bit, MilitaryNoIncident bit, MilitaryWithIncident bit,
  MilitaryWithIncidentDetail text, NoFinancialProblems bit, LargeIndebtedness bit, PovertyIncome bit,
  ImpulsiveSpending bit, FiananceConflicts bit, NoLegalProblems bit, OnParoleProbation bit, ArrestNonSubstance bit,
  ArrestSubstanceRelated bit, CourtOrderedTreatment bit, JailPrison bit, JailPrisonTimes varchar(50),
  TotalTimeServed varchar(100), LegalDifficultyDescription text, CulturalIdentity text, CulturalIssuesToProblem text,
  ActiveInCommunity bit, FormerlyActiveInCommunity bit, Hobbies bit, SpiritualActivities bit,
  SpiritualActivitiesDetail text, PRIMARY KEY (BiopsychosocialSocioEconomicHistoryID))
GO
CREATE TABLE BiopsychosocialSubstanceUseHistory (BiopsychosocialSubstanceUseHistoryID int IDENTITY, EpisodeID int,
  SubstanceUseFather bit, SubstanceUseMother bit, SubstanceUseGrandparent bit, SubstanceUseSibling bit,
  SubstanceUseStepparent bit, SubstanceUseUncleAunt bit, SubstanceUseSpouse bit, SubstanceUseChildren bit,
  SubstanceUseOtherFamily bit, SubstanceUseOtherFamilyDetail text, NoHistory bit, ActiveAbuse bit,
  EarlyFullRemission bit, EarlyPartialRemission bit, SustainedFullRemission bit, SustainedPartialRemission bit,
  OutpatientAge varchar(50), Outpatient bit, Inpatient bit, InpatientAge varchar(50), TwelveStep bit,
  TwelveStepAge varchar(50), StoppedSelf bit, StoppedSelfAge varchar(50), OtherTreatment bit,
  OtherTreatmentAge varchar(50), OtherTreatmentDetail text, Hangovers bit, Seizures bit, Blackouts bit, Overdose bit,
  Withdrawal bit, Medical bit, Tolerance bit, LossOfControl bit, SleepDisturbance bit, Assults bit,
  SuicideImpulse bit, RelationshipConflicts bit, Binges bit, JobLoss bit, Arrests bit, OtherConsequence bit,
  OtherConsequenceDetail text, Alcohol bit, AlcoholFirstUseAge varchar(50), AlcoholLastUseAge varchar(50),
  AlcoholCurrentUse bit, AlcoholFrequency varchar(50), AlcoholAmount varchar(50), Amphetamines bit,
  AmphetaminesSpeedFirstUseAge varchar(50), AmphetaminesSpeedLastUseAge varchar(50), AmphetaminesSpeedCurrentUse bit,
  AmphetaminesSpeedFrequency varchar(50), AmphetaminesSpeedAmount varchar(50), Barbiturates bit,
  BarbituratesOwnersFirstUseAge varchar(50), BarbituratesOwnersLastUseAge varchar(50),
  BarbituratesOwnersCurrentUse bit, BarbituratesOwnersFrequency varchar(50), BarbituratesOwnersAmount varchar(50),
  Cocaine bit, CocaineFirstUseAge varchar(50), CocaineLastUseAge varchar(50), CocaineCurrentUse bit,
  CocaineFrequency varchar(50), CocaineAmount varchar(50), CrackCocaine bit, CrackCocaineFirstUseAge varchar(50),
  CrackCocaineLastUseAge varchar(50), CrackCocaineCurrentUse bit, CrackCocaineFrequency varchar(50),
  CrackCocaineAmount varchar(50), Hallucinogens bit, HallucinogensFirstUseAge varchar(50),
  HallucinogensLastUseAge varchar(50), HallucinogensCurrentUse bit, HallucinogensFrequency varchar(50),
  HallucinogensAmount varchar(50), Inhalants bit, InhalantsFirstUseAge varchar(50), InhalantsLastUseAge varchar(50),
  InhalantsCurrentUse bit, InhalantsFrequency varchar(50), InhalantsAmount varchar(50), Marijuana bit,
  MarijuanaHashishFirstUseAge varchar(50), MarijuanaHashishLastUseAge varchar(50), MarijuanaHashishCurrentUse bit,
  MarijuanaHashishFrequency varchar(50), MarijuanaHashishAmount varchar(50), PCP bit, PCPFirstUseAge varchar(50),
  PCPLastUseAge varchar(50), PCPCurrentUse bit, PCPFrequency varchar(50), PCPAmount varchar(50), Prescription bit,
  PrescriptionDetail text, PrescriptionFirstUseAge varchar(50), PrescriptionLastUseAge varchar(50),
  PrescriptionCurrentUse bit, PrescriptionFrequency varchar(50), PrescriptionAmount varchar(50),
  PrescriptionDescription varchar(100), OtherSubstance bit, OtherSubstanceDetail text, OtherFirstUseAge varchar(50),
  OtherLastUseAge varchar(50), OtherDescription varchar(100), OtherCurrentUse bit, OtherFrequency varchar(50),
  OtherAmount varchar(50), SuicideAttempts bit, Opioids bit, OpioidsFirstUseAge varchar(50),
  OpioidsLastUseAge varchar(50), OpioidsCurrentUse bit, OpioidsFrequency varchar(50), OpioidsAmount varchar(50),
  PRIMARY KEY (BiopsychosocialSubstanceUseHistoryID))
GO
CREATE UNIQUE INDEX IX_SessionObjective ON ObjectiveRating (SessionID, PlanObjectiveID)
GO
CREATE VIEW qryProviderName AS SELECT ProviderID, FirstName+' '+IIf(MiddleInitial Is Null,'',MiddleInitial+'. ')+LastName
  +IIf(Degree Is Null,'',', '+Degree) AS ProviderName, FirstName, LastName, Title, License, Degree, MiddleInitial,
  SignatureImage FROM Provider
