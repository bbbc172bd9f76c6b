namespace Ixbetor.Common.Controls
{
  // Editable and Add are the names 005's designers use for EditGrid and AddButton.
  public enum GridType { SelectionGrid, EditGrid, Custom, Editable = EditGrid }
  public enum SidePanelButtonOptions { AddDeleteButtons, AddButton, NoButtons, HidePanel, Add = AddButton }
}
