namespace Ixbetor.Common.Controls
{
  public enum GridType { SelectionGrid, EditGrid, Custom }
  public enum SidePanelButtonOptions { AddDeleteButtons, AddButton, NoButtons, HidePanel }
}
