/*
 * Tests the window framework: a host form that swaps panes in its client area, an OK/Cancel dialog
 * whose OK handler can veto closing, and the layout of the database login dialog. Each test runs
 * under a unique application name, so the local settings profile, where the host form keeps its
 * size, goes to a fresh folder that Dispose deletes before restoring the previous name. Host
 * implements only ShowPane; every command and navigation member throws, so a test that reaches one
 * of them fails at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENRERA.Configuration;
using FENRERA.Windows.Forms;
using FENRERA.Windows.Panes;
using Xunit;

namespace Tests
{
    public class WindowFrameworkTests : IDisposable
    {
        /// <summary>
        /// Read before the constructor changes the name, so that Dispose can put the previous name
        /// back.
        /// </summary>
        private readonly string _savedAppName = ConfigurationManager.AppName;

        public WindowFrameworkTests()
        {
            ConfigurationManager.AppName = "WindowFrameworkTests " + Guid.NewGuid().ToString("N");
        }

        public void Dispose()
        {
            // The folder is found while the unique name is still set, so it is this test's own.
            string folder = Path.GetDirectoryName(ConfigurationManager.LocalSettingsProfile.FileName);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            ConfigurationManager.AppName = _savedAppName;
        }

        /// <summary>
        /// Counts LoadPane calls and records which host was set when the load ran.
        /// </summary>
        private class CountingPane : BasePane
        {
            public int Loads;
            public BaseHostForm LoadedBy;

            public override void LoadPane()
            {
                Loads++;
                LoadedBy = HostForm;
            }
        }

        /// <summary>Shows one pane at a time in the form's client area.</summary>
        private class Host : BaseHostForm
        {
            private BasePane _current;

            /// <summary>
            /// Closes the current pane and removes it from the controls, disposing it unless
            /// KeepOpen is set so that a kept pane can be shown again later; then it docks, adds
            /// and opens the new pane.
            /// </summary>
            public override bool ShowPane(BasePane pane)
            {
                if (_current != null)
                {
                    _current.Close();
                    Controls.Remove(_current);
                    if (!_current.KeepOpen) _current.Dispose();
                }
                pane.Dock = DockStyle.Fill;
                Controls.Add(pane);
                _current = pane;
                // Opening comes last, so the pane is already a child of the host when it loads.
                pane.Open();
                return true;
            }

            public override void AddCommandItem(string commandName, string imageName, EventHandler eventHandler) => throw new NotSupportedException();
            public override void AddCommandItem(string commandName, Image commandImage, EventHandler eventHandler) => throw new NotSupportedException();
            public override void AddNavigationItem(string navigationTool, string menuName, string menuItem, Image menuImage, CancelEventHandler eventHandler, int groupLocation) => throw new NotSupportedException();
            public override void AddNavigationItem(string navigationTool, string menuName, Image menuImage, CancelEventHandler eventHandler, UserControl control, bool expanded, int groupLocation) => throw new NotSupportedException();
            public override void HideNavigationMenu(string navigationTool, string menuName) => throw new NotSupportedException();
            public override void ShowNavigationMenu(string navigationTool, string menuName) => throw new NotSupportedException();
            public override void ExpandNavigationItem(string navigationTool, string menuName) => throw new NotSupportedException();
            public override void CollapseNavigationItem(string navigationTool, string menuName) => throw new NotSupportedException();
            public override void HideNavigationItem(string navigationTool, string menuName, string menuItem) => throw new NotSupportedException();
            public override void ShowNavigationItem(string navigationTool, string menuName, string menuItem) => throw new NotSupportedException();
            public override void RemoveNavigationItem(string navigationTool, string menuName, string menuItem) => throw new NotSupportedException();
        }

        [Fact]
        public void HostFormShowsPanesByTypeAndRestoresItsSize()
        {
            using (Host host = new Host())
            {
                host.Size = new Size(640, 480);
                host.Show();
                // Showing the form makes it the framework's single Instance.
                Assert.Same(host, BaseHostForm.Instance);

                CountingPane home = new CountingPane { KeepOpen = true };
                host.ShowPane(home);
                // The type overload reaches the override above: afterwards exactly one
                // CountingPane is among the controls, a newly made one, so home was removed but
                // kept alive by KeepOpen.
                host.ShowPane(typeof(CountingPane));
                CountingPane other = host.Controls.OfType<CountingPane>().Single();
                Assert.NotSame(home, other);
                Assert.Same(host, other.LoadedBy);

                // Each showing loads the pane again.
                host.ShowPane(home);
                Assert.Equal(2, home.Loads);
                host.Close();
            }
            using (Host again = new Host())
            {
                again.Show();
                // A second host with no size given opens at 640 by 480, read back from the
                // settings the first host saved.
                Assert.Equal(new Size(640, 480), again.Size);
                again.Close();
            }
        }
        private class KeepOpenDialog : FENRERA.Windows.Dialogs.OkCancelDialog
        {
            /// <summary>
            /// While this is true, the OK handler resets DialogResult to None, which keeps the
            /// modal dialog open.
            /// </summary>
            public bool Refuse = true;
            public int Clicks;

            public KeepOpenDialog()
            {
                // The handler counts every click, whether or not it lets the dialog close.
                _okButton.Click += delegate
                {
                    Clicks++;
                    if (Refuse) DialogResult = DialogResult.None;
                };
            }
        }

        [Fact]
        public void OkHandlerThatSetsNoneKeepsTheModalDialogOpenAndOtherwiseItClosesWithOk()
        {
            using (KeepOpenDialog dialog = new KeepOpenDialog())
            {
                int closingsAfterRefusal = -1;
                int closings = 0;
                dialog.FormClosing += delegate { closings++; };
                dialog.Shown += delegate
                {
                    // BeginInvoke defers the clicks until the modal loop is running, so the close
                    // they trigger is what ends ShowDialog.
                    dialog.BeginInvoke((MethodInvoker)delegate
                    {
                        dialog.AcceptButton.PerformClick();
                        // The first click is refused, so this must capture 0: no FormClosing was
                        // raised at all.
                        closingsAfterRefusal = closings;
                        dialog.Refuse = false;
                        // The second click is allowed and closes the dialog with OK, giving one
                        // closing and two clicks in total.
                        dialog.AcceptButton.PerformClick();
                    });
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(0, closingsAfterRefusal);
                Assert.Equal(1, closings);
                Assert.Equal(2, dialog.Clicks);
            }
        }

        [Fact]
        public void DatabaseLoginShowsItsOkAndCancelWhole()
        {
            using (Ixbetor.TheraScribe.Dialogs.DatabaseLogin dialog = new Ixbetor.TheraScribe.Dialogs.DatabaseLogin())
            {
                dialog.Show();
                // Each button must lie wholly inside the client area and be the child found at its
                // own centre, so nothing covers or clips it.
                foreach (Button button in new[] { dialog.AcceptButton, dialog.CancelButton })
                {
                    Assert.True(dialog.ClientRectangle.Contains(button.Bounds), button.Text + " at " + button.Bounds + " in " + dialog.ClientSize);
                    // The probe point is the button's centre: for a 75 by 23 button at (10, 20),
                    // integer halves 37 and 11 give (47, 31).
                    Assert.Same(button, dialog.GetChildAtPoint(button.Location + new Size(button.Width / 2, button.Height / 2)));
                }
            }
        }
    }
}
