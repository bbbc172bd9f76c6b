using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENRERA.Windows.Dialogs
{
    /// <summary>
    /// Base of the dialogs with OK and Cancel at the bottom right. The buttons carry DialogResult OK and
    /// Cancel, so a click closes the dialog with that result unless a Click handler sets DialogResult
    /// back to None; Enter and Escape press them. Derived dialogs place and relabel them.
    /// </summary>
    public class OkCancelDialog : Form
    {
        protected Button _okButton;
        protected Button _cancelButton;
        private static readonly Point OkAt = new Point(124, 138), CancelAt = new Point(205, 138);
        private bool _resultSet;

        public OkCancelDialog()
        {
            _okButton = NewButton("_okButton", "OK", DialogResult.OK, 1000);
            _cancelButton = NewButton("_cancelButton", "Cancel", DialogResult.Cancel, 1001);
            // No auto-scaling here: a derived dialog's own AutoScaleDimensions scales the buttons once, with the rest.
            SuspendLayout();
            ClientSize = new Size(292, 173);
            _okButton.Location = OkAt;
            _cancelButton.Location = CancelAt;
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// A derived dialog sizes itself with its layout suspended, where Mono moves no anchored control;
        /// so buttons it leaves where this base puts them follow the bottom-right corner here.
        /// </summary>
        protected override void SetClientSizeCore(int x, int y)
        {
            Size change = new Size(x, y) - ClientSize;
            base.SetClientSizeCore(x, y);
            if (_okButton.Location == OkAt && _cancelButton.Location == CancelAt)
            {
                _okButton.Location += change;
                _cancelButton.Location += change;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Anchored once the derived layout has placed the buttons, so that resizing a sizable
            // dialog keeps them at the bottom right.
            _okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TakeOverButtonResults(this);
            base.OnLoad(e);
        }

        /// <summary>The dialog's result; a Click handler that sets it decides the result of its button's click.</summary>
        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set
            {
                _resultSet = true;
                base.DialogResult = value;
            }
        }

        /// <summary>
        /// Mono applies a button's DialogResult, closing a modal form, before the button's Click handlers
        /// run. So the buttons carry none, and each applies its result after its handlers have run, unless
        /// a handler set the dialog's result itself (None keeps the dialog open).
        /// </summary>
        private void TakeOverButtonResults(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                Button button = control as Button;
                if (button != null && button.DialogResult != DialogResult.None)
                {
                    DialogResult result = button.DialogResult;
                    button.DialogResult = DialogResult.None;
                    button.Click += delegate
                    {
                        if (!_resultSet)
                        {
                            base.DialogResult = result;
                        }
                        _resultSet = false;
                    };
                }
                TakeOverButtonResults(control);
            }
        }

        private static Button NewButton(string name, string text, DialogResult result, int tabIndex)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.DialogResult = result;
            button.Size = new Size(75, 23);
            button.TabIndex = tabIndex;
            button.UseVisualStyleBackColor = true;
            return button;
        }
    }
}
