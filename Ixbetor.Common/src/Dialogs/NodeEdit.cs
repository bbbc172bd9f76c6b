namespace Ixbetor.Common.Dialogs
{
    /// <summary>
    /// Edits the text of a tree node, which may be a long note, in InputBox's sizable window whose
    /// word-wrapped box grows with it. DisplayMemo returns true on OK and false on Cancel.
    /// </summary>
    public static class NodeEdit
    {
        public static bool DisplayMemo(string prompt, string title, string defaultResponse, out string value)
        {
            return InputBox.DisplayMemo(prompt, title, defaultResponse, out value, true);
        }
    }
}
