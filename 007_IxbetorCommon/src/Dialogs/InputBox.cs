using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.Common.Dialogs
{
    /// <summary>
    /// A modal prompt for one line of text (optionally masked, for passwords) or for several lines.
    /// Each Display returns true on OK and false on Cancel.
    /// </summary>
    public class InputBox : Form
    {
        readonly TextBox _textBox = new TextBox();

        InputBox(string prompt, string title, string value, bool password, bool memo)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            int textHeight = memo ? 140 : 20;
            ClientSize = new Size(420, 90 + textHeight);

            Label label = new Label();
            label.Text = prompt;
            label.SetBounds(10, 8, 400, 32);
            _textBox.Multiline = _textBox.AcceptsReturn = memo;
            _textBox.ScrollBars = memo ? ScrollBars.Vertical : ScrollBars.None;
            _textBox.UseSystemPasswordChar = password;
            _textBox.SetBounds(10, 44, 400, textHeight);
            _textBox.Text = value;
            Button ok = new Button(), cancel = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(250, 56 + textHeight, 75, 25);
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(335, 56 + textHeight, 75, 25);
            Controls.AddRange(new Control[] { label, _textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The box starts with value, or with defaultResponse when value is empty, so a
        /// repeated prompt shows the last entry.</summary>
        public static bool Display(string prompt, string title, string defaultResponse, ref string value, bool password)
        {
            return Show(prompt, title, string.IsNullOrEmpty(value) ? defaultResponse : value, password, false, ref value);
        }

        public static bool Display(string prompt, string title, string defaultResponse, out string value)
        {
            value = null;
            return Show(prompt, title, defaultResponse, false, false, ref value);
        }

        public static bool DisplayMemo(string prompt, string title, string defaultResponse, out string value)
        {
            value = null;
            return Show(prompt, title, defaultResponse, false, true, ref value);
        }

        static bool Show(string prompt, string title, string text, bool password, bool memo, ref string value)
        {
            using (InputBox box = new InputBox(prompt, title, text, password, memo))
            {
                if (box.ShowDialog() != DialogResult.OK)
                    return false;
                value = box._textBox.Text;
                return true;
            }
        }
    }
}
