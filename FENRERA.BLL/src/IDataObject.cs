/*
 * Declares a contract for objects that expose their data through a field collection.
 */
namespace FENRERA.BLL
{
  public interface IDataObject
  {
    DataObjectFieldCollection Fields { get; }
  }
}
