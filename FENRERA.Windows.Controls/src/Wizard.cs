/*
 * Hosts page controls supplied by the caller in one panel and swaps them in as the user clicks
 * Back and Next. _pageIndex is the only navigation state, and ShowPage is the only place that sets
 * it. The pages must be in the list before the control loads, since OnLoad shows the first one.
 * Both ways out only set the parent form's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FENRERA.Windows.Controls
{
    /// <summary>
    /// Steps through the controls in Pages, one at a time, with the buttons buttonBack, buttonNext and
    /// buttonCancel at the bottom right. Next on the last page reads "Finish" and closes the parent
    /// form with OK; Cancel closes it with Cancel.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly List<Control> _pages = new List<Control>();
        private readonly Panel _pagePanel = new Panel();
        private readonly Button _back, _next, _cancel;
        private int _pageIndex;

        public Wizard()
        {
            Size = new Size(400, 300);
            // The panel fills the top 260 pixels and stretches with the control; the buttons sit
            // at y 268, 25 pixels high, and are anchored bottom-right so they keep their place.
            _pagePanel.SetBounds(0, 0, 400, 260);
            _pagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _back = NewButton("buttonBack", "< &Back", 162, delegate { ShowPage(_pageIndex - 1); });
            _next = NewButton("buttonNext", "&Next >", 238, delegate { Next(); });
            _cancel = NewButton("buttonCancel", "Cancel", 322, delegate { Finish(DialogResult.Cancel); });
            Controls.Add(_pagePanel);
        }

        public IList<Control> Pages
        {
            get { return _pages; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ShowPage(0);
        }

        private void Next()
        {
            if (_pageIndex >= _pages.Count - 1)
            {
                Finish(DialogResult.OK);
            }
            else
            {
                ShowPage(_pageIndex + 1);
            }
        }

        private void ShowPage(int index)
        {
            // Clamps the index into the list. With no pages, Math.Min gives -1 and Math.Max lifts
            // it to 0, so no page is added, Back is disabled and Next reads Finish.
            _pageIndex = Math.Max(0, Math.Min(index, _pages.Count - 1));
            // Clear detaches the old page without disposing it, so the same control can be shown
            // again later.
            _pagePanel.Controls.Clear();
            if (_pages.Count > 0)
            {
                _pages[_pageIndex].Dock = DockStyle.Fill;
                _pagePanel.Controls.Add(_pages[_pageIndex]);
            }
            _back.Enabled = _pageIndex > 0;
            _next.Text = _pageIndex >= _pages.Count - 1 ? "&Finish" : "&Next >";
        }

        private void Finish(DialogResult result)
        {
            if (ParentForm != null)
            {
                // Setting DialogResult on a form shown with ShowDialog closes that form; with no
                // parent form, the click does nothing.
                ParentForm.DialogResult = result;
            }
        }

        private Button NewButton(string name, string text, int left, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(left, 268, 70, 25);
            button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button.Click += click;
            Controls.Add(button);
            return button;
        }
    }
}
