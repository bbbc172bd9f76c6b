using System.Drawing;
using System.Windows.Forms;

namespace Ixbetor.Common.Dialogs
{
    /// <summary>
    /// A modal prompt for one line of text (optionally masked, for passwords) or for several lines.
    /// Each Display returns true on OK and false on Cancel. A memo may also open in a sizable window.
    /// </summary>
    public class InputBox : Form
    {
        readonly TextBox _textBox = new TextBox();

        InputBox(string prompt, string title, string value, bool password, bool memo, bool sizable)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;

            Label label = new Label();
            label.Text = prompt;
            _textBox.Multiline = _textBox.AcceptsReturn = memo;
            _textBox.ScrollBars = memo ? ScrollBars.Vertical : ScrollBars.None;
            _textBox.UseSystemPasswordChar = password;
            _textBox.Text = value;
            Button ok = new Button(), cancel = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            if (sizable)
            {
                LayOutSizable(label, ok, cancel);
            }
            else
            {
                LayOutFixed(label, memo, ok, cancel);
            }
            CancelButton = cancel;
        }

        /// <summary>A fixed dialog with a one-line box, or a taller one for several lines.</summary>
        void LayOutFixed(Label label, bool memo, Button ok, Button cancel)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            int textHeight = memo ? 140 : 20;
            ClientSize = new Size(420, 90 + textHeight);
            label.SetBounds(10, 8, 400, 32);
            _textBox.SetBounds(10, 44, 400, textHeight);
            ok.SetBounds(250, 56 + textHeight, 75, 25);
            cancel.SetBounds(335, 56 + textHeight, 75, 25);
            Controls.AddRange(new Control[] { label, _textBox, ok, cancel });
            AcceptButton = ok;
        }

        /// <summary>
        /// A sizable window whose word-wrapped box fills the space between the prompt and the
        /// buttons, so a long note grows with the window and the buttons stay in view. Enter
        /// stays in the box: there is no accept button.
        /// </summary>
        void LayOutSizable(Label label, Button ok, Button cancel)
        {
            ClientSize = new Size(520, 260);
            MinimumSize = new Size(300, 200);
            label.Dock = DockStyle.Top;
            label.Height = 24;
            _textBox.WordWrap = true;
            _textBox.Dock = DockStyle.Fill;
            Panel buttons = new Panel();
            buttons.Width = ClientSize.Width;
            buttons.Height = 36;
            buttons.Dock = DockStyle.Bottom;
            ok.Anchor = cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ok.SetBounds(ClientSize.Width - 170, 6, 75, 25);
            cancel.SetBounds(ClientSize.Width - 85, 6, 75, 25);
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.AddRange(new Control[] { _textBox, buttons, label });
        }

        /// <summary>The box starts with value, or with defaultResponse when value is empty, so a
        /// repeated prompt shows the last entry.</summary>
        public static bool Display(string prompt, string title, string defaultResponse, ref string value, bool password)
        {
            return Show(prompt, title, string.IsNullOrEmpty(value) ? defaultResponse : value, password, false, false, ref value);
        }

        public static bool Display(string prompt, string title, string defaultResponse, out string value)
        {
            value = null;
            return Show(prompt, title, defaultResponse, false, false, false, ref value);
        }

        public static bool DisplayMemo(string prompt, string title, string defaultResponse, out string value)
        {
            return DisplayMemo(prompt, title, defaultResponse, out value, false);
        }

        /// <summary>A sizable window (see LayOutSizable) when sizable, else the fixed dialog.</summary>
        public static bool DisplayMemo(string prompt, string title, string defaultResponse, out string value, bool sizable)
        {
            value = null;
            return Show(prompt, title, defaultResponse, false, true, sizable, ref value);
        }

        static bool Show(string prompt, string title, string text, bool password, bool memo, bool sizable, ref string value)
        {
            using (InputBox box = new InputBox(prompt, title, text, password, memo, sizable))
            {
                if (box.ShowDialog() != DialogResult.OK)
                    return false;
                value = box._textBox.Text;
                return true;
            }
        }
    }
}
