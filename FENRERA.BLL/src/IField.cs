/*
 * Pairs a field definition with a value that can be read and replaced.
 */
namespace FENRERA.BLL
{
  public interface IField
  {
    Field Field { get; }
    object Value { get; set; }
  }
}
