using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FENRERA.Windows.Forms
{
    /// <summary>
    /// The start-up splash: a borderless window with a picture, centred on the screen. It runs on a
    /// thread of its own, so it keeps painting while the application starts on the main thread.
    /// </summary>
    public static class SplashForm
    {
        private static volatile Form _form;

        /// <summary>Shows the picture (a copy is taken) and returns once the window is up.</summary>
        public static void Show(Image image)
        {
            Stop();
            // Mono posts every worker's completion to the thread that made the first window; that must be
            // this thread, not the splash's, whose posts are lost once the splash ends.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            Image picture = (Image)image.Clone();
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(delegate()
            {
                Form form = new Form();
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowInTaskbar = false;
                form.ClientSize = picture.Size;
                form.BackgroundImage = picture;
                form.Shown += delegate { shown.Set(); };
                _form = form;
                Application.Run(form);
                picture.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Closed at exit before the runtime aborts background threads, so no abort reaches the error handler.
            AppDomain.CurrentDomain.ProcessExit += delegate { Stop(); thread.Join(2000); };
            shown.WaitOne(5000);
        }

        /// <summary>Keeps the splash above the other windows (such as the main window now loading) until Stop.</summary>
        public static void ToFront()
        {
            Post(delegate(Form form)
            {
                form.TopMost = true;
                form.BringToFront();
            });
        }

        /// <summary>Closes the splash, if one is shown.</summary>
        public static void Stop()
        {
            Post(delegate(Form form) { form.Close(); });
            _form = null;
        }

        private static void Post(Action<Form> action)
        {
            Form form = _form;
            try
            {
                if (form != null && form.IsHandleCreated)
                {
                    form.BeginInvoke((MethodInvoker)delegate { action(form); });
                }
            }
            catch (InvalidOperationException)
            {
                // The window closed in the meantime.
            }
        }
    }
}
