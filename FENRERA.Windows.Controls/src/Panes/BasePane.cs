using System.Windows.Forms;
using FENRERA.Windows.Forms;

namespace FENRERA.Windows.Panes
{
    /// <summary>
    /// A screen shown in the host form's pane area. The host calls CanChange before leaving the pane,
    /// Close when it is replaced (then disposes it unless KeepOpen), and Open each time it is shown;
    /// Open runs LoadPane, where panes load their data and add their command items.
    /// </summary>
    public class BasePane : UserControl
    {
        /// <summary>Keeps the pane alive when another pane replaces it, so it can be shown again.</summary>
        public bool KeepOpen { get; set; }

        /// <summary>A tool strip of the pane's own that the host places beside it, if any.</summary>
        public ToolStrip ToolStrip { get; set; }

        /// <summary>The form showing the pane, or the application's host form before it is shown.</summary>
        public BaseHostForm HostForm
        {
            get { return FindForm() as BaseHostForm ?? BaseHostForm.Instance; }
        }

        public virtual void LoadPane()
        {
        }

        public virtual void Open()
        {
            LoadPane();
        }

        /// <summary>Returns false to keep the pane (for example when its changes cannot be saved).</summary>
        public virtual bool CanChange()
        {
            return true;
        }

        /// <summary>Panes save and clean up here as they are left; the base has nothing to do.</summary>
        public virtual bool Close()
        {
            return true;
        }
    }
}
