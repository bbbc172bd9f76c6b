/*
 * Shared sync choices: which side receives an update, how objects are matched, and what action is
 * taken.
 */
namespace Ixbetor.TheraScribe.BLL.TheraSync
{
  public enum UpdateLocation
  {
    External,
    Therascribe,
    NotSet
  }

  public enum CompareBy
  {
    Primary,
    Alternate,
    Both
  }

  public enum SyncAction
  {
    Transfer,
    Delete,
    NoChange
  }
}
