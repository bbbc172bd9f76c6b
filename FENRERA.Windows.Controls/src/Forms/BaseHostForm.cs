using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Configuration;
using FENRERA.Windows.Panes;

namespace FENRERA.Windows.Forms
{
    /// <summary>
    /// The application's main window: it shows one pane at a time and offers the navigation and
    /// command items that lead to panes. The last one constructed is Instance. Its bounds are restored
    /// on load and saved on close through ConfigurationManager (section: the form's class name).
    /// </summary>
    public abstract class BaseHostForm : Form
    {
        private static BaseHostForm _instance;

        protected BaseHostForm()
        {
            _instance = this;
        }

        public static BaseHostForm Instance
        {
            get { return _instance; }
        }

        /// <summary>The pane shown when the user goes home.</summary>
        public BasePane HomePane { get; set; }

        /// <summary>Adds a button that runs eventHandler to the current pane's commands.</summary>
        public abstract void AddCommandItem(string commandName, string imageName, EventHandler eventHandler);

        public abstract void AddCommandItem(string commandName, Image commandImage, EventHandler eventHandler);

        /// <summary>Registers a named entry whose handler shows its pane.</summary>
        public abstract void AddNavigationItem(string navigationTool, string menuName, string menuItem, Image menuImage, CancelEventHandler eventHandler, int groupLocation);

        /// <summary>Adds a navigation group that hosts control.</summary>
        public abstract void AddNavigationItem(string navigationTool, string menuName, Image menuImage, CancelEventHandler eventHandler, UserControl control, bool expanded, int groupLocation);

        public abstract void HideNavigationMenu(string navigationTool, string menuName);

        public abstract void ShowNavigationMenu(string navigationTool, string menuName);

        public abstract void ExpandNavigationItem(string navigationTool, string menuName);

        public abstract void CollapseNavigationItem(string navigationTool, string menuName);

        public abstract void HideNavigationItem(string navigationTool, string menuName, string menuItem);

        public abstract void ShowNavigationItem(string navigationTool, string menuName, string menuItem);

        public abstract void RemoveNavigationItem(string navigationTool, string menuName, string menuItem);

        /// <summary>Shows a new pane of the type, which needs a public parameterless constructor.</summary>
        public virtual bool ShowPane(Type type)
        {
            return ShowPane((BasePane)Activator.CreateInstance(type));
        }

        /// <summary>Replaces the current pane with this one; false when it could not be shown.</summary>
        public abstract bool ShowPane(BasePane pane);

        protected override void OnLoad(EventArgs e)
        {
            ConfigurationManager.LoadFormBounds(this);
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            ConfigurationManager.SaveFormBounds(this);
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (_instance == this)
            {
                _instance = null;
            }
            base.Dispose(disposing);
        }
    }
}
