/*
 * Defines the integer codes the business layer uses for event kinds, report and field types,
 * editions, database backends, security roles and session locking. Several members are aliases
 * that reuse an earlier member's value, so both names compare equal and either one parses to the
 * same number.
 */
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
    ClinicalRecordDOCX = 3,
    /// <summary>
    /// Alias of Administrative, so both names carry the value 2.
    /// </summary>
    SqlDataReport = Administrative
  }

  public enum EditionMode
  {
    Trial = 0, 
    Essential,
    SmallPractice,
    Enterprise,
    /// <summary>
    /// NewClinician is 4 and Free is 5. The last three names reuse earlier values, so Trial and
    /// TrialForBehavioralTherapy are both 0.
    /// </summary>
    NewClinician, Free, TrialForBehavioralTherapy = Trial, SoloPractice = Essential, SQLServer = Enterprise
  }

  public enum DatabaseType
  {
    SqlServer = 0,
    Access,
    SQLServer = SqlServer, MSAccess = Access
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
    PickList,
    /// <summary>
    /// These are aliases only. For example, Memo and LongText are both 7, and CheckBox and YesNo
    /// are both 3.
    /// </summary>
    SelectList = PickList, Rtf = RichText, CheckBox = YesNo, Decimal = Number, Memo = LongText
  }

  public enum CategoryClass
  {
    Episode = 1,
    Session
  }

  public enum DiagnosisType
  {
    /// <summary>
    /// Numbering starts at 1, so a zero value matches no member.
    /// </summary>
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
    Maintenance,
    ReadOnly, Reception, ServiceProvider, StudentIntern
  }

  public enum SessionLockingOption
  {
    NoLocking = 0,
    LockWhenLeavingNote,
    LockWhenLeavingEpisode,
    None = NoLocking
  }

  internal enum GAFScoreType
  {
    Prior,
    Current
  }
}
