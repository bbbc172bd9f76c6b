/*
 * Declares a single lookup, Find, that takes a column name and returns an untyped object.
 */
namespace FENRERA.BLL
{
  public interface IFieldCollection
  {
    object Find(string column);
  }
}
