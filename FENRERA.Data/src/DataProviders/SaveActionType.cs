/*
 * Names the three kinds of save action: add, update and delete.
 */
namespace FENRERA.Data.DataProviders
{
  public enum SaveActionType
  {
    Add,
    Update,
    Delete
  }
}
