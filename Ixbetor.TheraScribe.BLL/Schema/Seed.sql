-- The rows a new data file starts with, run by tools/TemplateBuilder after Schema.sql. An @Name is bound
-- to the string resource of that name in src/Properties/Resource.resx. The rows after the line that
-- names the trial file go into that file alone.
INSERT INTO Setting ([Section], [Entry], [Value]) VALUES ('General', 'DBVersion', '2013.05.02.0'),
  ('General', 'MinimumEXEVersion', '5.2.12150.0');
INSERT INTO PickList (PickListID, Name, Type, HasBlankItem, IsEditable) VALUES
  (1, 'Axis V', 2, 1, 0), (2, 'Stress Severity', 2, 1, 0), (3, 'Risk Level', 2, 1, 0), (4, 'Progress Rating', 2, 0, 0),
  (5, 'Treatment Phase', 2, 1, 0), (6, 'Assessment Data Source', 2, 1, 0), (7, 'Medication Type', 0, 1, 1), (8, 'Affect', 3, 1, 1),
  (9, 'Appearance', 3, 1, 1), (10, 'Approaches', 3, 1, 1), (11, 'Attitude', 3, 1, 1), (12, 'Stressors Axis IV', 3, 1, 1),
  (13, 'Discharge Criteria', 3, 1, 1), (14, 'Percent Objectives Completed', 3, 1, 1), (15, 'Department', 3, 1, 1), (16, 'Competent Financial', 3, 1, 1),
  (17, 'Followup Care', 3, 1, 1), (18, 'Gender', 3, 1, 1), (19, 'Immediate Memory', 3, 1, 1), (20, 'Insight', 3, 1, 1),
  (21, 'Intelligence', 3, 1, 1), (22, 'Judgement', 3, 1, 1), (23, 'Marital Status', 3, 1, 1), (24, 'Mood', 3, 1, 1),
  (25, 'Motor Activity', 3, 1, 1), (26, 'Orientation', 3, 1, 1), (27, 'Placement Recommendation', 3, 1, 1), (28, 'Prognosis Rating', 3, 1, 1),
  (29, 'Purpose', 3, 1, 1), (30, 'Race', 3, 1, 1), (31, 'Remote Memory', 3, 1, 1), (32, 'Recommended Care Level', 3, 1, 1),
  (33, 'Similarities Differences', 3, 1, 1), (34, 'Competent Self Care', 3, 1, 1), (35, 'Serial Sevens', 3, 1, 1), (36, 'Setting', 3, 1, 1),
  (37, 'Simple Calculations', 3, 1, 1), (38, 'Speech', 3, 1, 1), (39, 'Strengths', 3, 1, 1), (40, 'Vocational Plan', 3, 1, 1),
  (41, 'Weaknesses', 3, 1, 1);
INSERT INTO PickList (PickListID, Name, Type, HasBlankItem, IsEditable, Category) VALUES
  (42, 'Current Symptoms', 3, 0, 1, 'Assessment'), (43, 'Household Member Relationship', 3, 0, 1, 'Assessment'),
  (44, 'Child Relationship', 3, 0, 1, 'Assessment');
INSERT INTO PickListValue (PickListID, ValueID, DisplayText) VALUES
  (1, 10, '1-10'), (1, 20, '11-20'), (1, 30, '21-30'), (1, 40, '31-40'), (1, 50, '41-50'),
  (1, 60, '51-60'), (1, 70, '61-70'), (1, 80, '71-80'), (1, 90, '81-90'), (1, 100, '91-100'),
  (2, 1, 'None'), (2, 2, 'Mild'), (2, 3, 'Moderate'), (2, 4, 'Severe'), (2, 5, 'Extreme'),
  (2, 6, 'Catastrophic'), (3, 0, 'None'), (3, 1, 'Low'), (3, 2, 'Moderate'), (3, 3, 'High'),
  (4, 0, 'Not Rated'), (4, 1, 'Deteriorated'), (4, 2, 'No Change'), (4, 3, 'Some Progress'), (4, 4, 'Much Progress'),
  (4, 5, 'Goal Achieved'), (5, 1, 'Admission'), (5, 2, 'Baseline'), (5, 3, 'Discharge'), (5, 4, 'Follow-up'),
  (6, 1, 'Family'), (6, 2, 'Guardian'), (6, 3, 'Other'), (6, 4, 'Patient'), (6, 5, 'Records'),
  (6, 6, 'Significant Other'), (6, 7, 'Therapist');
INSERT INTO PickListValue (PickListID, DisplayText) VALUES
  (7, 'Antidepressant'), (7, 'Antipsychotic'), (7, 'Anxiolytic'), (7, 'Mood Stabilizer'), (7, 'Stimulant'),
  (18, 'Male'), (18, 'Female'), (23, 'Single'), (23, 'Married'), (23, 'Separated'),
  (23, 'Divorced'), (23, 'Widowed'), (42, 'Aggressive Behaviors'), (42, 'Agitation'), (42, 'Anorexia'),
  (42, 'Appetite Disturbance'), (42, 'Bingeing/Purging'), (42, 'Circumstantial Symptoms'), (42, 'Concomitant Medical Condition'), (42, 'Conduct Problems'),
  (42, 'Delusions'), (42, 'Depressed Mood'), (42, 'Dissociative States'), (42, 'Elevated Mood'), (42, 'Elimination Disturbance'),
  (42, 'Emotional Trauma Perpetrator'), (42, 'Emotional Trauma Victim'), (42, 'Emotionality'), (42, 'Fatigue/Low Energy'), (42, 'Generalized Anxiety'),
  (42, 'Grief'), (42, 'Guilt'), (42, 'Hallucinations'), (42, 'Hopelessness'), (42, 'Hyperactivity'),
  (42, 'Irritability'), (42, 'Laxative/Diuretic Abuse'), (42, 'Loose Associations'), (42, 'Mood Swings'), (42, 'Obsessions/Compulsions'),
  (42, 'Oppositional Behavior'), (42, 'Panic Attacks'), (42, 'Paranoid Ideation'), (42, 'Phobias'), (42, 'Physical Trauma Perpetrator'),
  (42, 'Physical Trauma Victim'), (42, 'Poor Concentration'), (42, 'Poor Grooming'), (42, 'Psychomotor Retardation'), (42, 'Self-Mutilation'),
  (42, 'Sexual Dysfunction'), (42, 'Sexual Trauma Perpetrator'), (42, 'Sexual Trauma Victim'), (42, 'Significant Weight Gain/Loss'), (42, 'Sleep Disturbance'),
  (42, 'Social Isolation'), (42, 'Somatic Complaints'), (42, 'Substance Abuse'), (42, 'Worthlessness');
INSERT INTO PickListValue (PickListID, DisplayText, DisplayOrder) VALUES
  (43, 'Wife', 1), (43, 'Husband', 2), (43, 'Son', 3), (43, 'Daughter', 4), (43, 'Father', 5),
  (43, 'Mother', 6), (43, 'Brother', 7), (43, 'Sister', 8), (43, 'Roommate', 9), (43, 'Other', 10),
  (44, 'Biological Son', 1), (44, 'Biological Daughter', 2), (44, 'Adopted Son', 3), (44, 'Adopted Daughter', 4);
INSERT INTO Modality (CPTCode, Description) VALUES
  ('96101', 'Psychological Testing, Interpretation and Reporting Per Hour by a Psychologist'),
  ('96102', 'Psychological Testing Per Hour by a Technician'),
  ('96103', 'Psychological Testing by a Computer'),
  ('96118', 'Neuropsychological Testing, Interpretation and Reporting Per Hour by a Psychologist'),
  ('96119', 'Neuropsychological Testing Per Hour by a Technician'),
  ('96120', 'Neuropsychological Testing by a Computer'),
  ('90791', 'Diagnostic Evaluation'),
  ('90792', 'Diagnostic Evaluation with Medical Services'),
  ('90832', 'Psychotherapy, 30 minutes with patient and/or family member'),
  ('90834', 'Psychotherapy, 45 minutes with patient and/or family member'),
  ('90837', 'Psychotherapy, 60 minutes with patient and/or family member'),
  ('90785', 'Interactive Complexity Add-on Code (use with primary service such as 90791, 90792, 90832, 90834, 90837, or 90853)'),
  ('90839', 'Psychotherapy for Crisis, first 60 minutes'),
  ('90840', 'Add-on Code for each additional 30 minutes of Crisis Psychotherapy (90839)'),
  ('90863', 'Add-on Code for Pharmacologic Management (use with Psychotherapy code such as 90832, 90834, 90837)');
INSERT INTO Report (ReportID, Name, ReportTypeID, ReportObject, DataSource) VALUES
  (1, 'Lightly Formatted', 3, 'Lightly Formatted', @ClinicalReportDataSourceAccessUpdate),
  (4, 'Lightly Formatted Concise', 3, 'Lightly Formatted Concise', @ClinicalReportDataSourceAccessUpdate),
  (5, 'Richly Formatted', 3, 'Richly Formatted', @ClinicalReportDataSourceAccessUpdate),
  (6, 'Richly Formatted Concise', 3, 'Richly Formatted Concise', @ClinicalReportDataSourceAccessUpdate),
  (17, 'Classic Richly Formatted', 3, 'Classic Richly Formatted', @ClinicalReportDataSourceAccessUpdate),
  (18, 'Classic Richly Formatted Concise', 3, 'Classic Richly Formatted Concise', @ClinicalReportDataSourceAccessUpdate),
  (7, 'Session Data', 3, 'Session Data', @SessionReportDataSourceAccessUpdate),
  (16, 'Biopsychosocial History', 3, 'BiopsychosocialHistory', @BiopsychosocialHistoryDataSourceAccess),
  (12, 'Time in Treatment for Current Patients', 2, 'Time in Treatment', @TimeInTreatmentDataSourceAccess),
  (11, 'Provider Diagnosis Breakdown', 2, 'Provider Diagnosis Breakdown',
    'SELECT Provider.LastName+'', ''+Provider.FirstName AS ProviderName, PlanDiagnosis.LegalCode,
    PlanDiagnosis.Description, IIf(Episode.Gender=''Female'',Episode.EpisodeID,Null) AS FemaleCount,
    IIf(Episode.Gender=''Male'',Episode.EpisodeID,Null) AS MaleCount, Episode.EpisodeID, Provider.ProviderID FROM
    (Provider INNER JOIN Episode ON Provider.ProviderID = Episode.ProviderID) INNER JOIN PlanDiagnosis ON
    Episode.EpisodeID = PlanDiagnosis.EpisodeID WHERE PlanDiagnosis.DiagnosisTypeID = 1 AND
    (Episode.TreatmentStartDate Between @StartDate And @EndDate) AND PlanDiagnosis.DateDeleted Is Null'),
  (13, 'Clinical Documentation Timeline', 2, 'Clinical Documentation Timeline',
    'SELECT Provider.LastName+'', ''+Provider.FirstName AS ProviderName, Episode.LastName+'', ''+Episode.FirstName
    AS PatientName, Episode.TreatmentStartDate, Episode.InterviewDate,
    DateDiff(''d'',TreatmentStartDate,InterviewDate) AS DayCount,
    DateDiff(''d'',TreatmentStartDate,IIf(TreatmentEndDate Is Null,Date(),TreatmentEndDate)) AS DaysInTreatment,
    (SELECT Count(*) FROM [Session] WHERE EpisodeID = Episode.EpisodeID) AS SessionCount, Episode.TreatmentEndDate
    FROM Provider INNER JOIN (Patient INNER JOIN Episode ON Patient.PatientID = Episode.PatientID) ON
    Provider.ProviderID = Episode.ProviderID WHERE Episode.Deleted = 0 AND Patient.IsTemplate = 0
    ORDER BY Provider.LastName, Provider.FirstName, Episode.LastName, Episode.FirstName');
-- TS5EmptyTrial.dat only
INSERT INTO Setting ([Section], [Entry], [Value]) VALUES ('General', 'Region', '7a1');
INSERT INTO Provider (FirstName, LastName, UserID, [Password], IsActive, SecurityLevelID, ProviderGUID)
  VALUES ('Trial', 'User', 'trial', 'ePnTfyKeOHaj9kDR7bXd5w==', 1, 1, '79b4f970-6ca9-5994-b844-76436e13dd8f');
