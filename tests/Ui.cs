using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Windows as a user meets them: their controls, a mouse on them, and the modal windows they open.</summary>
    internal static class Ui
    {
        /// <summary>The controls inside parent, each followed by those inside it.</summary>
        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control)) yield return child;
            }
        }

        /// <summary>The one control of that name inside parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Assert.IsAssignableFrom<T>(parent.Controls.Find(name, true).Single());
        }

        /// <summary>Clicks the first button inside parent that shows that text.</summary>
        public static void Press(Control parent, string text)
        {
            AllControls(parent).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>Calls the control's mouse handler of that name (OnMouseDown, OnMouseClick, ...) with the left button at the point.</summary>
        public static void Mouse(Control control, string method, Point at)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        /// <summary>The text a message box draws, kept in a field of Mono's message box form; null for other windows.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return message != null ? (string)message.GetValue(form) : null;
        }

        /// <summary>
        /// Runs the action; the first window of type T that it opens and shows is handed to answer.
        /// Returns that window's message (its title when it is no message box), null when none opened.
        /// </summary>
        public static string WithDialog<T>(Action action, Action<T> answer) where T : Form
        {
            string text = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    text = MessageText(dialog) ?? dialog.Text;
                    answer(dialog);
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    timer.Stop();
                }
            }
            return text;
        }

        /// <summary>Runs the action; the first window it opens and shows is handed to answer. Returns that window's message.</summary>
        public static string WithDialog(Action action, Action<Form> answer)
        {
            return WithDialog<Form>(action, answer);
        }
    }
}
