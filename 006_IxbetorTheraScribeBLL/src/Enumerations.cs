using System;

namespace Ixbetor.TheraScribe.BLL
{
  public enum EventType
  {
    Session = 0,
    Appointment
  }

  public enum ObjectType
  {
    Episode = 1,
    Group = 2
  }

  public enum ReportType
  {
    ClinicalRecord = 1,
    Administrative = 2,
    ClinicalRecordDOCX = 3
  }

  public enum EditionMode
  {
    Trial = 0, 
    Essential,
    SmallPractice,
    Enterprise
  }

  public enum DatabaseType
  {
    SqlServer = 0,
    Access
  }

  public enum FieldType
  {
    Text = 1,
    Number,
    YesNo,
    DateTime,
    Date,
    Time,
    LongText,
    RichText,
    Currency,
    PickList
  }

  public enum CategoryClass
  {
    Episode = 1,
    Session
  }

  public enum DiagnosisType
  {
    Axis1 = 1,
    Axis2
  }

  public enum ProblemType
  {
    Primary = 1,
    Secondary,
    Other
  }

  public enum SecurityLevel
  {
    Administrator = 1,
    Advanced,
    Basic,
    Maintenance
  }

  public enum SessionLockingOption
  {
    NoLocking = 0,
    LockWhenLeavingNote,
    LockWhenLeavingEpisode
  }

  internal enum GAFScoreType
  {
    Prior,
    Current
  }
}
