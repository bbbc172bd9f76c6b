namespace Ixbetor.TheraScribe.BLL
{
  /// <summary>A name with a value, for short lists shown to the user.</summary>
  public class NameAndValue
  {
    public string Name { get; set; }
    public object Value { get; set; }
  }
}
