using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.Common.Dialogs
{
    /// <summary>
    /// Edits the text of a tree node, which may be a long note, in a sizable window whose
    /// word-wrapped box grows with it. DisplayMemo returns true on OK and false on Cancel.
    /// </summary>
    public class NodeEdit : Form
    {
        readonly TextBox _textBox = new TextBox();

        NodeEdit(string prompt, string title, string text)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(520, 260);
            MinimumSize = new Size(300, 200);

            Label label = new Label();
            label.Text = prompt;
            label.Dock = DockStyle.Top;
            label.Height = 24;
            _textBox.Multiline = _textBox.AcceptsReturn = _textBox.WordWrap = true;
            _textBox.ScrollBars = ScrollBars.Vertical;
            _textBox.Dock = DockStyle.Fill;
            _textBox.Text = text;
            Panel buttons = new Panel();
            buttons.Width = ClientSize.Width;
            buttons.Height = 36;
            buttons.Dock = DockStyle.Bottom;
            Button ok = new Button(), cancel = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            ok.Anchor = cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ok.SetBounds(ClientSize.Width - 170, 6, 75, 25);
            cancel.SetBounds(ClientSize.Width - 85, 6, 75, 25);
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.AddRange(new Control[] { _textBox, buttons, label });
            CancelButton = cancel;
        }

        public static bool DisplayMemo(string prompt, string title, string defaultResponse, out string value)
        {
            value = null;
            using (NodeEdit edit = new NodeEdit(prompt, title, defaultResponse))
            {
                if (edit.ShowDialog() != DialogResult.OK)
                    return false;
                value = edit._textBox.Text;
                return true;
            }
        }
    }
}
