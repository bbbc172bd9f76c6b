namespace FENRERA.BLL
{
  /// <summary>
  /// Kinds of target a menu item links to; values default to 0, 1 and 2.
  /// </summary>
  public enum LinkType : int
  {
    Form,
    Delegate,
    Class
  }
}
