/*
 * Looks up images through a shared resource manager and runs delegates on background threads,
 * optionally calling a follow-up delegate when the work ends. Image lookups return null until
 * AppResourceManager is assigned. DelayCall and RunAsync each create a new BackgroundWorker per
 * call, so separate calls do not share state.
 */
namespace Ixbetor.Common
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using Ixbetor.Common.Controls;

    public class Common
    {
        public delegate void delayCallDelegate();

        /// <summary>
        /// Shared by every caller. It stays null until assigned, and both image lookups then return
        /// null.
        /// </summary>
        public static ResourceManager AppResourceManager;

        public static Image GetResourceImage(string imageName)
        {
            if (AppResourceManager == null)
            {
                return null;
            }
            object s = null;
            // An unknown name gives null, which falls through to the null return. A resource that
            // is not an Image makes the cast throw.
            s = AppResourceManager.GetObject(imageName);
            if (s != null)
            {
                return (Image)(s);
            }
            return null;
        }

        public static Image GetResourceImage(string imageName, int size)
        {
            if (AppResourceManager == null)
            {
                return null;
            }
            object s = null;
            // The size is appended to the name, so "Save" and 16 look up "Save16".
            s = AppResourceManager.GetObject(imageName + size.ToString());
            if (s != null)
            {
                return (Image)(s);
            }
            return null;
        }

        public static void DelayCall(delayCallDelegate method, int delay)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                // Blocks a pool thread for delay milliseconds.
                System.Threading.Thread.Sleep(delay);
            };
            bw.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) =>
            {
                // The completed event is raised through the synchronization context captured by
                // RunWorkerAsync, so a call from a UI thread runs method back on that thread.
                method();
            };
            bw.RunWorkerAsync();
        }

        public static void RunAsync(delayCallDelegate method, delayCallDelegate completedMethod)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                method();
            };
            // With a null completedMethod, no handler is attached. The one-argument overload
            // relies on this.
            if (completedMethod != null)
            {
                bw.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) =>
                {
                    completedMethod();
                };
            }
            bw.RunWorkerAsync();
        }

        public static void RunAsync(delayCallDelegate method)
        {
            RunAsync(method, null);
        }
    }


}
