namespace FENRERA.BLL
{
  /// <summary>
  /// Lists the kinds of element a layout item can represent, from fields and containers to input
  /// controls, each with a fixed integer code.
  /// </summary>
  public enum LayoutItemType : int
  {
    Field = 1,
    TabControl = 2,
    Tab = 3,
    GroupBox = 4,
    Label = 5,
    Line = 6,
    Grid = 7,
    ListBox = 8,
    ChooseCombo = 9,
    Button = 10,
    Panel = 11,
    TextBox = 12,
    Memo = 13,
    RichTextBox = 14,
    DropDown = 15,
    CheckBox = 16,
    DateTimePicker = 17,
    Other = 100
  }
}
