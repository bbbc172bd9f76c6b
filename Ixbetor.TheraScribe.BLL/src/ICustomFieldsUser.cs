/*
 * Lets any object expose its custom field values through a single read-only property.
 */
namespace Ixbetor.TheraScribe.BLL
{
  public interface ICustomFieldsUser
  {
    FieldValueCollection FieldValues { get; }
  }
}
