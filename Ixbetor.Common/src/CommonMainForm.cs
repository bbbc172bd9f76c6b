/*
 * Hosts the application's main window shell: a left explorer bar of navigation groups and items, a
 * header bar, a central pane area and a bottom action toolbar. Each explorer item, control group,
 * shortcut button and Go-menu command carries a NavigationItem, and all of them funnel into
 * OpenForm. OpenForm asks the current pane whether it may be left, runs the item's handler (which
 * typically calls ShowPane), then updates the header and the explorer selection. ShowPane swaps
 * panes in PanePanel, closes and, unless KeepOpen, disposes the old one, and clears the action
 * toolbar so the new pane can add its own buttons. Window size, splitter position and navigation
 * header count are read from the local settings profile in OnLoad and written back in OnClosed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using FENRERA.Windows.Controls;
using FENRERA.Windows.Patterns;
using System.Collections.Generic;
using FENRERA.Windows.Panes;
using FENRERA.BLL;
using System.Collections;
using Infragistics.Win.UltraWinExplorerBar;
using FENRERA.Windows.Forms;
using Infragistics.Win;
using FENRERA.Configuration;
using FENRERA.Windows.Patterns.Panes;
using FENRERA.Data;

namespace Ixbetor.Common
{
    /// <summary>
    /// Base main form that derived application forms extend. It implements IUIElementCreationFilter
    /// so it can strip an element from the explorer bar's overflow area.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	public class CommonMainForm : BaseHostForm, IUIElementCreationFilter
	{
        /// <summary>
        /// Exposes the live collection, so items added through it become visible to OpenForm
        /// lookups, RunNavigationItem and shortcut creation.
        /// </summary>
        public NavigationItemCollection NavigationItems
        {
            get { return _navigationItems; }
        }

        /// <summary>
        /// The pane now docked in PanePanel, or null between RemoveCurrentPane and the next
        /// assignment in ShowPane.
        /// </summary>
        protected BasePane _currentPane;
        private Command _exitCommand;
        /// <summary>
        /// The explorer item last opened or clicked; next/previous screen navigation starts from it
        /// and stays within its group.
        /// </summary>
        protected UltraExplorerBarItem _currentItem;
        /// <summary>
        /// Only stored and exposed here; this class never reads it.
        /// </summary>
        private object _actionParameter;
        /// <summary>
        /// Handed to every pane that implements IObserver when ShowPane shows it.
        /// </summary>
        protected Patterns.Subject _subject;
        /// <summary>
        /// Topic name opened by the header help icon and the F1 Help Documentation menu item.
        /// </summary>
        private string _helpKeyword;
        /// <summary>
        /// Not assigned in this class, so a derived form must set it before ConfigureForm runs; it
        /// is marked KeepOpen there and is closed separately in OnClosed.
        /// </summary>
        protected Panes.HomePane _homePane;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        protected System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Host for the current pane; panes are added to and removed from its Controls by ShowPane
        /// and RemoveCurrentPane.
        /// </summary>
        public System.Windows.Forms.Panel PanePanel;
        protected System.Windows.Forms.ToolStrip shortcutToolBar;
        private FENRERA.Windows.Controls.HeaderBar headerBar;
        private System.Windows.Forms.ToolStrip actionToolbar;
        private System.Windows.Forms.ToolStripMenuItem helpDocumentationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homeScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem technicalSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientCompassWebSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        protected System.Windows.Forms.HelpProvider helpProvider;
        protected Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar _mainExplorerBar;
        protected DevExpress.LookAndFeel.DefaultLookAndFeel _defaultLookAndFeel;
        protected System.Windows.Forms.MenuStrip _mainMenu;
        protected System.Windows.Forms.SplitContainer _mainSplitContainer;
        protected System.Windows.Forms.Panel _mainPanel;
        protected System.Windows.Forms.ToolStripMenuItem goToolStripMenuItem;

        public BasePane CurrentPane
        {
            get { return _currentPane; }
        }

        /// <summary>
        /// Every registered NavigationItem, including the "Home" item added by ConfigureForm and
        /// items registered by AddNavigationItem that have no explorer entry.
        /// </summary>
        protected NavigationItemCollection _navigationItems = new NavigationItemCollection();
        /// <summary>
        /// Parallel to the explorer bar's group list: entry i holds the groupLocation requested for
        /// group i, letting InsertGroup keep groups ordered by that number. The indexes stay
        /// aligned only while every group is added through InsertGroup.
        /// </summary>
        private ArrayList _groupPositions = new ArrayList();

        /// <summary>
        /// Builds the designer layout, adds the help icon, wires commands, and then, outside the
        /// designer, lets ConfigureForm decide whether the application continues.
        /// </summary>
        public CommonMainForm()
        {
            InitializeComponent();
            // The help icon is created in code and parented to the header bar, anchored top-right
            // so it follows the header's right edge on resize.
            PictureBox helpPictureBox = new PictureBox();
            headerBar.Controls.Add(helpPictureBox);
            helpPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            helpPictureBox.BackColor = Color.Transparent;
            helpPictureBox.Image = Common.GetResourceImage("Help", 24);
            helpPictureBox.Location = new Point(680, 8);
            helpPictureBox.Name = "helpPictureBox";
            helpPictureBox.Size = new Size(24, 24);
            // Overrides the y of the Location set above; together with the header-height Height
            // and CenterImage, this centres the 24-pixel icon vertically in the bar.
            helpPictureBox.Top = 0;
            helpPictureBox.Height = headerBar.Height;
            helpPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            helpPictureBox.TabIndex = 2;
            helpPictureBox.TabStop = false;
            helpPictureBox.Cursor = Cursors.Hand;
            helpPictureBox.BringToFront();
            helpPictureBox.Click += new EventHandler(helpPictureBox_Click);

            // HelpFile is virtual and returns null here, so the help provider has a real file only
            // when a derived form overrides it.
            helpProvider.HelpNamespace = HelpFile;

            _mainPanel.BackColor = Infragistics.Win.Office2003Colors.MainMenuBarGradientLight;
            _mainSplitContainer.BackColor = Infragistics.Win.Office2003Colors.MainMenuBarGradientLight;

            // Runs before the design-time check, so the exit command is connected in the designer
            // as well.
            InitializeCommands();

            // In the designer ConfigureForm is skipped, which keeps the home pane and
            // configuration work out of design mode.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // A false result from ConfigureForm, possible only in an override because this base
            // version always returns true, asks the application to exit and closes this form.
            if (!ConfigureForm())
            {
                Application.Exit();
                Close();
            }
        }

        /// <summary>
        /// Shows the topic for whatever HelpKeyword holds at click time; the F1 menu item routes
        /// here too.
        /// </summary>
        void helpPictureBox_Click(object sender, EventArgs e)
        {
            ShowHelp(_helpKeyword);
        }

        /// <summary>
        /// The topic is the keyword plus ".html" inside HelpFile; a null keyword concatenates to
        /// just ".html".
        /// </summary>
        public void ShowHelp(string keyword)
        {
            Help.ShowHelp(this, HelpFile, HelpNavigator.Topic, keyword +  ".html");
        }

        /// <summary>
        /// Derived forms override this to name their help file; the constructor copies it into the
        /// help provider once.
        /// </summary>
        public virtual string HelpFile
        {
            get { return null; }
        }

        public string HelpKeyword
        {
            get { return _helpKeyword; }
            set { _helpKeyword = value; }
        }

        /// <summary>
        /// Passed through untouched; any reader lives outside this class.
        /// </summary>
        public object ActionParameter
        {
            get
            {
                return _actionParameter;
            }
            set
            {
                _actionParameter = value;
            }
        }

        /// <summary>
        /// Uses the same keyword + ".html" topic convention as ShowHelp, but the help provider
        /// shows it only when the given control has focus and help is requested.
        /// </summary>
        public void SetControlHelp(Control control, string keyword)
        {
            helpProvider.SetHelpNavigator(control, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(control, keyword + ".html");
        }

        /// <summary>
        /// Registers the "Home" navigation item, then shows the home pane at once. The Home menu
        /// command finds that item by name later, so the name must stay "Home". Override to add
        /// navigation; return false to make the constructor exit the application.
        /// </summary>
        protected virtual bool ConfigureForm()
        {
            // Method-group conversion binds the two-argument ShowHomePane overload to the item's
            // handler, so OpenForm can invoke it with a CancelEventArgs.
            NavigationItem homeItem = new NavigationItem("Home", "Home");
            homeItem.EventHandler = ShowHomePane;
            _navigationItems.Add(homeItem);

            // KeepOpen stops RemoveCurrentPane from disposing the home pane when another pane
            // replaces it, so the same instance can be shown again.
            _homePane.KeepOpen = true;
            HomePane = _homePane;
            ShowHomePane();

            return true;
        }

        /// <summary>
        /// Sets up a first-run window size, restores the splitter and navigation header count, then
        /// dismisses the splash form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The splash form is brought to the front first so it stays visible while the layout
            // below is restored.
            SplashForm.ToFront();

            // Despite its name, this flag marks a first run (no stored height) and later triggers
            // centring.
            bool homeScreenShown = false;
            // if this is the first time the form is loaded, set a default size
            if (ConfigurationManager.LocalSettingsProfile.GetValue("MainForm", "Height", 0) == 0)
            {
                // First-run size is 950x750, shrunk to 90% of the working area on a smaller
                // screen. Example: an 800x600 working area gives width 720 and height 540.
                int newWidth = 950;
                int newHeight = 750;

                if (Screen.PrimaryScreen.WorkingArea.Width < newWidth)
                {
                    newWidth = Convert.ToInt32(Screen.PrimaryScreen.WorkingArea.Width * 0.9);
                }

                if (Screen.PrimaryScreen.WorkingArea.Height < newHeight)
                {
                    newHeight = Convert.ToInt32(Screen.PrimaryScreen.WorkingArea.Height * 0.9);
                }

                // The computed size is written to the profile before base.OnLoad runs, and future
                // loads skip this block because Height is no longer 0.
                ConfigurationManager.LocalSettingsProfile.SetValue("MainForm", "Height", newHeight);
                ConfigurationManager.LocalSettingsProfile.SetValue("MainForm", "Width", newWidth);

                homeScreenShown = true;
            }

            base.OnLoad(e);

            // Centring happens after base.OnLoad so it uses the final size.
            if (homeScreenShown)
            {
                CenterToScreen();
            }

            // From here on the explorer bar calls back into AfterCreateChildElements and
            // BeforeCreateChildElements whenever it builds UI elements.
            _mainExplorerBar.CreationFilter = this;

            // set up the outlook bar and splitter here
            string splitter = ConfigurationManager.LocalSettingsProfile.GetValue("MainForm", "Splitter", "");
            // An empty value means nothing was saved yet, so the designer distance of 208 stays; a
            // stored value that is not an integer makes Convert.ToInt32 throw.
            if (splitter != "")
            {
                _mainSplitContainer.SplitterDistance = Convert.ToInt32(splitter);
            }

            // Defaults to "7" rather than empty, so a first run shows at most seven large group
            // headers before the rest overflow.
            string outLookSplitter = ConfigurationManager.LocalSettingsProfile.GetValue("MainForm", "OutlookBarSplitter", "7");
            if (outLookSplitter != "")
            {
                _mainExplorerBar.NavigationMaxGroupHeaders = Convert.ToInt32(outLookSplitter);
            }

            // Forces the form to paint now, before the pause and before the splash form is
            // stopped.
            this.Update();

            System.Threading.Thread.Sleep(1000);
            SplashForm.Stop();
        }

        /// <summary>
        /// Returns an empty collection here; derived forms override it to supply home pane content.
        /// </summary>
        protected virtual HtmlContentSectionCollection GetHomePaneContent()
        {
            return new HtmlContentSectionCollection();
        }

        /// <summary>
        /// Opens the first item in the first explorer group whose NavigationItem allows tabbing.
        /// Every item there must carry a NavigationItem tag, or the cast throws; with no groups,
        /// indexing Groups[0] fails.
        /// </summary>
        protected void SelectFirstPane()
        {
            foreach (UltraExplorerBarItem item in _mainExplorerBar.Groups[0].Items)
            {
                if (((NavigationItem)item.Tag).AllowTabTo)
                {
                    OpenForm((NavigationItem)item.Tag);
                    return;
                }
            }
        }

        /// <summary>
        /// Focus is requested 100 ms later through Common.DelayCall, not immediately.
        /// </summary>
        protected void setFocus()
        {
            Common.delayCallDelegate del = new Common.delayCallDelegate(delegate()
            {
                this.Focus();
            });

            Common.DelayCall(del, 100);
        }

        /// <summary>
        /// Virtual so derived forms can add commands; an override should still call this to keep
        /// Exit connected.
        /// </summary>
        protected virtual void InitializeCommands()
        {
            _exitCommand = new Command(new Command.Action(Exit_Action));

            ToolStripItemCommander.Connect(exitToolStripMenuItem, _exitCommand);
        }

        /// <summary>
        /// Goes through Close, so FormClosing can still cancel the exit when the current pane
        /// refuses CanChange.
        /// </summary>
        private void Exit_Action()
        {
            Close();
        }

        /// <summary>
        /// Loads the image at 24 pixels, matching the action toolbar's ImageScalingSize.
        /// </summary>
        public override void AddCommandItem(string commandName, string imageName, EventHandler eventHandler)
        {
            AddCommandItem(commandName, Common.GetResourceImage(imageName, 24), eventHandler);
        }

        /// <summary>
        /// Adds a plain push button to the action toolbar, unless a button with the same name
        /// already exists. Either way the toolbar is shown, so a pane can call this repeatedly
        /// without creating duplicates.
        /// </summary>
        public override void AddCommandItem(string commandName, Image commandImage, EventHandler eventHandler)
        {
            // Names are compared with Find on the toolbar's own items only; the name doubles as
            // the button text.
            if (actionToolbar.Items.Find(commandName, false).Length == 0)
            {
                ToolStripButton commandButton = new ToolStripButton(commandName, commandImage);
                commandButton.TextImageRelation = TextImageRelation.ImageBeforeText;
                commandButton.ImageScaling = ToolStripItemImageScaling.None;
                commandButton.Font = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
                commandButton.Padding = new Padding(3);
                commandButton.Click += eventHandler;
                commandButton.Name = commandName;

                actionToolbar.Items.Add(commandButton);
            }

            // ShowPane hides and empties the toolbar on each pane change, so adding any button is
            // what makes it visible again.
            actionToolbar.Visible = true;
        }

        /// <summary>
        /// Adds a toggle button belonging to an option group, or returns the existing button of
        /// that name unchanged (its group tag and handlers are not updated). Buttons sharing the
        /// same optionGroup string behave like radio buttons.
        /// </summary>
        public ToolStripButton AddCommandItem(string commandName, string imageName, EventHandler eventHandler, string optionGroup)
        {
            if (actionToolbar.Items.Find(commandName, false).Length == 0)
            {
                ToolStripButton commandButton = new ToolStripButton(commandName, Common.GetResourceImage(imageName, 24));
                commandButton.TextImageRelation = TextImageRelation.ImageBeforeText;
                commandButton.ImageScaling = ToolStripItemImageScaling.None;
                commandButton.Font = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
                commandButton.Padding = new Padding(3);
                // CheckOnClick toggles the state on every click; the extra handler below then
                // forces this button checked and unchecks the others in its group.
                commandButton.CheckOnClick = true;
                commandButton.Tag = optionGroup;
                commandButton.Click += eventHandler;
                // Subscribed after the caller's handler, so it runs second. It compares each
                // button's Tag text with optionGroup; example: clicking "Week" in group "View"
                // unchecks "Day" and "Month" with the same tag, and leaves "Week" checked even if
                // it was already checked.
                commandButton.Click += delegate(object sender, EventArgs e)
                {
                    foreach (ToolStripItem item in actionToolbar.Items)
                    {
                        if (item is ToolStripButton && item.Tag != null && item.Tag.ToString() == optionGroup && item != commandButton)
                        {
                            ((ToolStripButton)item).Checked = false;
                        }
                    }
                    commandButton.Checked = true;
                };
                commandButton.Name = commandName;

                actionToolbar.Items.Add(commandButton);
                actionToolbar.Visible = true;

                return commandButton;
            }
            else
            {
                // The existing button is returned without making the toolbar visible, unlike the
                // add path.
                return (ToolStripButton)actionToolbar.Items.Find(commandName, false)[0];
            }
        }

        /// <summary>
        /// Separators have no name check, so each call adds another one; ShowPane clears them along
        /// with the buttons.
        /// </summary>
        public void AddToolStripSeparator()
        {
            actionToolbar.Items.Add(new ToolStripSeparator());
        }

        #region explorer bar

        /// <summary>
        /// Resolves the image name twice, at 24 pixels for small and 32 pixels for large
        /// appearances.
        /// </summary>
        public void AddExplorerBarItem(string menuName, string menuItem, string imageName, NavigationItem navigationItem, int groupLocation, Image groupImage)
        {
            AddExplorerBarItem(menuName, menuItem, Common.GetResourceImage(imageName, 24), Common.GetResourceImage(imageName, 32), navigationItem, groupLocation, groupImage);
        }

        /// <summary>
        /// Adds an item to the explorer group keyed menuName, creating the group if needed. The
        /// group image and groupLocation only take effect when the group is created. The item's Tag
        /// must be the NavigationItem, because click handling and next/previous navigation cast
        /// item tags to it.
        /// </summary>
        public void AddExplorerBarItem(string menuName, string menuItem, Image smallImage, Image largeImage, NavigationItem navigationItem, int groupLocation, Image groupImage)
        {
            UltraExplorerBarItem newItem = new UltraExplorerBarItem();
            newItem.Key = menuItem;
            newItem.Text = menuItem;
            newItem.Tag = navigationItem;
            newItem.Settings.AppearancesSmall.Appearance.Image = smallImage;
            newItem.Settings.AppearancesLarge.Appearance.Image = largeImage;

            // Groups are found by Key, which is set to menuName, so a later call with the same
            // menuName joins the existing group.
            if (_mainExplorerBar.Groups.Exists(menuName))
            {
                _mainExplorerBar.Groups[menuName].Items.Add(newItem);
            }
            else
            {
                // A new group starts collapsed and is placed among existing groups by
                // groupLocation.
                UltraExplorerBarGroup newGroup = new UltraExplorerBarGroup();
                newGroup.Key = menuName;
                newGroup.Text = menuName;

                newGroup.Items.Add(newItem);
                newGroup.Expanded = false;
                newGroup.Settings.AppearancesSmall.HeaderAppearance.Image = groupImage;
                newGroup.Settings.AppearancesLarge.HeaderAppearance.Image = groupImage;

                InsertGroup(newGroup, groupLocation);
            }
        }

        #region Navigation controls

        /// <summary>
        /// Registers a navigation item only; it gets no explorer entry and is reached through
        /// RunNavigationItem, a shortcut button or a FindNavigationItemByLinkCode result.
        /// </summary>
        public override void AddNavigationItem(string navigationTool, string menuName, string menuItem, Image menuImage, CancelEventHandler eventHandler, int groupLocation)
        {
            NavigationItem item = new NavigationItem();
            item.Name = menuItem;
            item.Image = menuImage;
            // Without an image, "Window" becomes the image name, which OpenForm's SetHeader and
            // CreateShortcutButton resolve from resources.
            if (menuImage == null) 
            {
                item.ImageName = "Window";
            }
            item.EventHandler = eventHandler;

            _navigationItems.Add(item);
        }

        /// <summary>
        /// Creates an explorer group that hosts a user control instead of items. The group Tag
        /// holds the CancelEventHandler, which GroupExpanded invokes each time the group expands.
        /// </summary>
        public override void AddNavigationItem(string navigationTool, string menuName, Image menuImage, CancelEventHandler eventHandler, UserControl control, bool expanded, int groupLocation)
        {
            UltraExplorerBarGroup newGroup = new UltraExplorerBarGroup();
            newGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            newGroup.Key = menuName;
            newGroup.Text = menuName;
            // The hosted control gets a fixed 200-pixel container height.
            newGroup.Settings.ContainerHeight = 200;
            newGroup.Tag = eventHandler;
            newGroup.Expanded = expanded;
            
            UltraExplorerBarContainerControl container = new UltraExplorerBarContainerControl();
            container.SuspendLayout();
            container.Controls.Add(control);

            // The container starts hidden and far off-screen. It is added to the explorer bar's
            // Controls and also assigned as the group's Container.
            container.Location = new System.Drawing.Point(-10000, -10000);
            container.Visible = false;
            newGroup.Container = container;

            _mainExplorerBar.Controls.Add(container);
            container.ResumeLayout(false);
            
            InsertGroup(newGroup, groupLocation);
        }

        /// <summary>
        /// Same control-container group as AddNavigationItem, but tagged with a NavigationItem
        /// instead of a handler, so GroupClick and OpenForm treat the group itself as the
        /// navigation target and select it.
        /// </summary>
        public void AddNavigationControlItem(string navigationTool, string menuName, Image menuImage, NavigationItem navigationItem, Control control, bool expanded, int groupLocation, Image groupImage)
        {
            UltraExplorerBarGroup newGroup = new UltraExplorerBarGroup();
            newGroup.Key = menuName;
            newGroup.Text = menuName;
            newGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            newGroup.Settings.AppearancesSmall.HeaderAppearance.Image = groupImage;
            newGroup.Settings.AppearancesLarge.HeaderAppearance.Image = groupImage;

            newGroup.Settings.ContainerHeight = 200;
            newGroup.Tag = navigationItem;
            newGroup.Expanded = expanded;

            UltraExplorerBarContainerControl container = new UltraExplorerBarContainerControl();
            container.SuspendLayout();
            // Filling the container makes the control take the full 200-pixel container height and
            // the bar's width.
            control.Dock = DockStyle.Fill;
            container.Controls.Add(control);

            container.Location = new System.Drawing.Point(-10000, -10000);
            container.Visible = false;
            newGroup.Container = container;

            _mainExplorerBar.Controls.Add(container);
            container.ResumeLayout(false);

            InsertGroup(newGroup, groupLocation);
        }

        #endregion

        /// <summary>
        /// Places the group before the first recorded group with a larger groupLocation; otherwise
        /// it appends. Example: positions [1, 5] and a new location 3 insert at index 1, giving [1,
        /// 3, 5]; location 7 finds nothing larger and is appended. Locations 0 and -1 always
        /// append.
        /// </summary>
        private void InsertGroup(UltraExplorerBarGroup newGroup, int groupLocation)
        {
            bool inserted = false;

            // Recorded -1 or 0 entries never exceed a positive location, so they never serve as an
            // insertion point.
            if (groupLocation > 0)
            {
                for (int i = 0; i < _groupPositions.Count; i++)
                {
                    int currentLoc = (int)_groupPositions[i];
                    if (currentLoc > groupLocation)
                    {
                        _mainExplorerBar.Groups.Insert(i, newGroup);
                        _groupPositions.Insert(i, groupLocation);
                        inserted = true;
                        break;
                    }
                }
            }

            // The -1 test adds nothing the !inserted test doesn't already cover, because
            // non-positive locations never set inserted.
            if (groupLocation == -1 || !inserted)
            {
                _mainExplorerBar.Groups.Add(newGroup);
                _groupPositions.Add(groupLocation);
            }
        }

        #endregion

        /// <summary>
        /// Wraps text, image and click handler in a new menu item and delegates placement to the
        /// overload below.
        /// </summary>
        public void AddMenuItem(string menuName, string menuItem, Image menuImage, EventHandler eventHandler, bool insertAtBeginning)
        {
            ToolStripMenuItem newToolStripItem = new ToolStripMenuItem(menuItem,
                menuImage, eventHandler);
            AddMenuItem(menuName, newToolStripItem, insertAtBeginning);
        }

        /// <summary>
        /// Puts the item in the drop-down of the top-level menu whose Text equals menuName, or at
        /// top level when menuName is null. With no match, a new top-level menu named menuName is
        /// appended after the existing ones.
        /// </summary>
        public void AddMenuItem(string menuName, ToolStripItem newToolStripItem,
            bool insertAtBeginning)
        {
            bool itemAdded = false;

            // Matching uses the exact Text, including mnemonic ampersands: "&File" reaches the
            // designer's File menu, while "File" creates a second menu.
            if (menuName != null)
            {
                ToolStripMenuItem foundItem;
                foreach (ToolStripItem item in _mainMenu.Items)
                {
                    // we only look for menu items, not buttons
                    if (item is ToolStripMenuItem)
                    {
                        foundItem = item as ToolStripMenuItem;
                        // if we found the desired item, add it to its drop down list
                        if (item.Text == menuName)
                        {
                            // Position 0 puts the item above existing entries such as Exit;
                            // otherwise it goes last.
                            if (insertAtBeginning)
                            {
                                foundItem.DropDownItems.Insert(0, newToolStripItem);
                            }
                            else
                            {
                                foundItem.DropDownItems.Add(newToolStripItem);
                            }
                            itemAdded = true;
                            break;
                        }
                    }
                }
            }
            // without a menu name the item goes on the first level menu (e.g. the exit menu item)
            else
            {
                // insertAtBeginning is not applied here; top-level items are always appended.
                _mainMenu.Items.Add(newToolStripItem);
                itemAdded = true;
            }

            // if we never added the item, this is a new menu; create it
            if (!itemAdded)
            {
                // The new menu has only this item, so insertAtBeginning makes no difference.
                ToolStripMenuItem newMenuItem = new ToolStripMenuItem(menuName);
                _mainMenu.Items.Add(newMenuItem);
                newMenuItem.DropDownItems.Add(newToolStripItem);
            }
        }

        #region Navigation methods

        /// <summary>
        /// Acts on the first group whose Text matches; the loop ends there, so duplicate group
        /// names beyond the first are left unchanged. The methods below follow the same first-match
        /// rule.
        /// </summary>
        public override void HideNavigationMenu(string navigationTool, string menuName)
        {

            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    group.Visible = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Reverses HideNavigationMenu for the first group whose Text matches.
        /// </summary>
        public override void ShowNavigationMenu(string navigationTool, string menuName)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    group.Visible = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Expanding a control-container group raises GroupExpanded, which runs any
        /// CancelEventHandler stored in the group Tag.
        /// </summary>
        public override void ExpandNavigationItem(string navigationTool, string menuName)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    group.Expanded = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Collapses the first group whose Text matches.
        /// </summary>
        public override void CollapseNavigationItem(string navigationTool, string menuName)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    group.Expanded = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Searches items only within the first matching group; an item of that name in a later
        /// group with the same name is not reached.
        /// </summary>
        public override void HideNavigationItem(string navigationTool, string menuName, string menuItem)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    foreach (UltraExplorerBarItem item in group.Items)
                    {
                        if (item.Text == menuItem)
                        {
                            item.Visible = false;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Same first-group, first-item search as HideNavigationItem.
        /// </summary>
        public override void ShowNavigationItem(string navigationTool, string menuName, string menuItem)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    foreach (UltraExplorerBarItem item in group.Items)
                    {
                        if (item.Text == menuItem)
                        {
                            item.Visible = true;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the first matching item from the first matching group; its NavigationItem stays
        /// in NavigationItems, so RunNavigationItem can still open it.
        /// </summary>
        public override void RemoveNavigationItem(string navigationTool, string menuName, string menuItem)
        {
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                if (group.Text == menuName)
                {
                    foreach (UltraExplorerBarItem item in group.Items)
                    {
                        if (item.Text == menuItem)
                        {
                            // The break right after Remove ends the enumeration of the collection
                            // that was just changed.
                            group.Items.Remove(item);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// The string overload has no implementation here and throws; derived forms that resolve
        /// panes by name must override it.
        /// </summary>
        public virtual bool ShowPane(string typeName)
        {
            throw new Exception("ShowPane overload not implemented.");
        }

        /// <summary>
        /// Returns early when a pane of exactly this type is showing; otherwise it creates a new
        /// instance through the parameterless constructor the type must have.
        /// </summary>
        public override bool ShowPane(System.Type type)
        {
            // if the desired pane is already shown, do nothing
            if (_currentPane != null && _currentPane.GetType() == type)
            {
                return true;
            }

            // Each call for a type not currently showing creates a fresh instance, even if an
            // earlier one was kept open.
            BasePane newPane = (BasePane)Activator.CreateInstance(type);
            
            return ShowPane(newPane);            
        }

        /// <summary>
        /// Replaces the current pane with this one and always returns true. It does not ask the
        /// current pane CanChange; OpenForm and FormClosing do that. Reshowing the pane that is
        /// already current closes and reopens it without removing it.
        /// </summary>
        public override bool ShowPane(BasePane pane)
        {
            // if the new pane implements IObserver, set up
            // it's subject
            if (pane is IObserver)
            {
                ((IObserver)pane).Subject = _subject;
            }

            // Layout is suspended across the swap and resumed only after Open and focus, so the
            // panel relayouts once.
            SuspendLayout();
            PanePanel.SuspendLayout();

            // close the previous pane, even if we are reloading the same 
            // pane in case we need to save and cleanup; remove it
            // if a different pane is going to be loaded
            if (_currentPane != null)
            {
                // Close is called on the outgoing pane even when it is the same instance about to
                // reopen.
                _currentPane.Close();

                // Comparison uses the pane's Equals; when it reports the same pane, the pane stays
                // in PanePanel.
                if (!_currentPane.Equals(pane))
                {
                    RemoveCurrentPane();
                }
            }

            // if there are any action items, remove them; the new pane
            // will add any that it wants
            actionToolbar.Items.Clear();
            // The toolbar stays hidden unless the new pane's Open adds buttons through
            // AddCommandItem.
            actionToolbar.Visible = false;

            // fill the pane to the parent container
            pane.Dock = DockStyle.Fill;

            // add the new pane to the parent container
            if (pane.Parent != PanePanel)
            {
                // The parent check keeps a reshown pane from being added to PanePanel twice.
                PanePanel.Controls.Add(pane);
            }

            // Assigned before Open so code the pane runs during Open already sees it as
            // CurrentPane.
            _currentPane = pane;

            // Open runs while the pane is docked but before layout resumes; FocusFirstControl
            // relies on its child controls existing.
            _currentPane.Open();

            // Runs while layout is still suspended, after Open has built the pane's controls.
            FocusFirstControl();

            PanePanel.ResumeLayout();
            ResumeLayout();

            return true;
        }

        /// <summary>
        /// Walks down the first tab-order child at each level until it reaches a control with no
        /// children. Example: pane &gt; group box &gt; text box focuses the text box. A Label leaf
        /// is skipped by moving to its next siblings in tab order.
        /// </summary>
        private void FocusFirstControl()
        {
            // this guarantees that the first control on the new pane is focused
            Control parent = _currentPane.GetNextControl(null, true);

            // Each step takes the first tab-order child of the current control's first child.
            while (parent != null && parent.Controls.Count != 0)
            {
                parent = parent.Controls[0].GetNextControl(null, true);
            }

            // skip labels for focus purposes because they can't get focus
            if (parent is Label)
            {
                // The walk stops when GetNextControl returns null at the end of the siblings, or
                // when it wraps back to the starting label; in both cases nothing suitable
                // receives focus.
                Control startParent = parent;

                do
                {
                    parent = parent.Parent.GetNextControl(parent, true);
                }
                while (parent is Label && parent != startParent);
            }

            if (parent != null)
            {
                parent.Focus();
            }
        }

        /// <summary>
        /// Detaches the current pane and its ToolStrip from PanePanel and clears the action
        /// toolbar. It disposes the pane only when KeepOpen is false, then leaves _currentPane null
        /// until ShowPane assigns the next pane.
        /// </summary>
        private void RemoveCurrentPane()
        {
            if (_currentPane != null)
            {
                // A pane's ToolStrip is removed explicitly from PanePanel, and its parent cleared,
                // in addition to the pane itself.
                if (_currentPane.ToolStrip != null)
                {
                    PanePanel.Controls.Remove(_currentPane.ToolStrip);
                    _currentPane.ToolStrip.Parent = null;
                }

                PanePanel.Controls.Remove(_currentPane);

                actionToolbar.Items.Clear();

                // A KeepOpen pane such as the home pane survives removal and can be added back
                // later with its state intact.
                if (!_currentPane.KeepOpen)
                {
                    _currentPane.Dispose();
                }

                _currentPane = null;
            }
        }

        /// <summary>
        /// Opens a registered navigation item by name and throws when the name is unknown. An item
        /// that also appears in the explorer bar is first scrolled into view and made active.
        /// </summary>
        public bool RunNavigationItem(string name)
        {
            NavigationItem navigationItem = _navigationItems.FindByName(name);

            if (navigationItem == null)
            {
                throw new Exception("Invalid navigation item: " + name);
            }

            // Only item tags are checked here; a group tagged with the item is left for OpenForm
            // to select.
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (item.Tag == navigationItem)
                    {
                        // The item is activated before OpenForm runs, so it remains active even if
                        // OpenForm returns false.
                        item.EnsureItemInView();
                        item.Active = true;
                        
                        return OpenForm(navigationItem);                       
                    }                    
                }
            }

            // Items with no explorer entry, such as those from AddNavigationItem or the Home item,
            // are opened directly.
            return OpenForm(navigationItem);
        }

        /// <summary>
        /// Returns the first registered item whose LinkCode equals the given code.
        /// </summary>
        public NavigationItem FindNavigationItemByLinkCode(string linkCode)
        {
            return _navigationItems.Find(delegate(NavigationItem item) 
            { 
                return item.LinkCode == linkCode;
            });
        }

        /// <summary>
        /// The single path for opening a navigation item. It returns false when the current pane
        /// refuses to change or the item's handler sets Cancel, and true otherwise, including for
        /// items found in no explorer group.
        /// </summary>
        protected bool OpenForm(NavigationItem navigationItem)
        {
            // check if we can leave this form
            if (_currentPane != null && !_currentPane.CanChange())
            {
                return false;
            }

            // The handler typically calls ShowPane; an item without a handler still updates the
            // header and selection.
            if (navigationItem.EventHandler != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                navigationItem.EventHandler(navigationItem, args);

                if (args.Cancel == true)
                {
                    return false;
                }
            }

            // Only items that allow tabbing change the header; the Image wins over ImageName,
            // which resolves at 32 pixels.
            if (navigationItem.AllowTabTo)
            {
                if (navigationItem.Image != null)
                {
                    SetHeader(navigationItem.Name, navigationItem.Image);
                }
                else
                {
                    SetHeader(navigationItem.Name, navigationItem.ImageName);
                }
            }

            // The group tag is checked first, so a control-container group tagged with this item
            // is selected and its items are not searched.
            foreach (UltraExplorerBarGroup group in _mainExplorerBar.Groups)
            {
                // Groups tagged with a CancelEventHandler fail the type test and fall through to
                // the item search.
                if (group.Tag is NavigationItem && ((NavigationItem)group.Tag) == navigationItem)
                {
                    group.Selected = true;
                    return true;
                }

                foreach (UltraExplorerBarItem item in group.Items)
                {
                    // Tags are compared as references after the cast, so a duplicate
                    // NavigationItem with equal fields would not match.
                    if (item.Tag != null && (NavigationItem)item.Tag == navigationItem) 
                    {
                        item.EnsureItemInView();
                        // Recording the item here lets next/previous navigation continue from an
                        // item opened by RunNavigationItem or a shortcut.
                        _currentItem = item;
                        return true;
                    }
                }                
            }

            // this is a navigation item that doesn't belong to a group
            return true;
        }

        /// <summary>
        /// Requires _currentItem to be set; it clears both that item's active state and the bar's
        /// ActiveItem.
        /// </summary>
        protected void DeleselectCurrentExplorerBarItem()
        {
            _currentItem.Active = false;
            _mainExplorerBar.ActiveItem = null;
        }

        /// <summary>
        /// Also called directly by GroupClick and next/previous navigation with a null sender.
        /// </summary>
        private void _mainExplorerBar_ItemClick(object sender, ItemEventArgs e)
        {
            OpenForm((NavigationItem)e.Item.Tag);
            // Assigned after OpenForm and regardless of its result, so next/previous navigation
            // starts from the clicked item.
            _currentItem = e.Item;
        }

        /// <summary>
        /// Used by OpenForm when the item carries its own image.
        /// </summary>
        public void SetHeader(string headerText, Image headerImage)
        {
            headerBar.Text = headerText;
            headerBar.Image = headerImage;
        }

        /// <summary>
        /// Resolves the image name at 32 pixels, the same size OpenForm and ShowHomePane use for
        /// the header.
        /// </summary>
        public void SetHeader(string headerText, string headerImageName)
        {
            headerBar.Text = headerText;
            headerBar.Image = Common.GetResourceImage(headerImageName, 32);
        }

        /// <summary>
        /// Builds the shortcut bar from a comma-separated list of navigation item names stored in
        /// the local profile. The separator is added first, ahead of every button.
        /// </summary>
        protected virtual void LoadShortcutBar()
        {
            // A missing setting yields an empty string, whose Split returns one empty entry that
            // CreateShortcutButton only turns into a button if it names a registered item.
            string shortcutList = ConfigurationManager.LocalSettingsProfile.GetValue("MainForm", "ShortCutBarList", "").ToString().Trim();
            shortcutToolBar.Items.Add(new ToolStripSeparator());
            // Entries are not trimmed individually, so any spaces after the commas stay in the
            // names passed on.
            string[] itemsOnStrip = shortcutList.Split(',');
            foreach (string item in itemsOnStrip)
            {
                CreateShortcutButton(item);
            }
        }

        /// <summary>
        /// Adds a button that opens the named navigation item through OpenForm; names not found in
        /// NavigationItems produce no button.
        /// </summary>
        protected void CreateShortcutButton(string item)
        {
            NavigationItem shortcutItem = _navigationItems.FindByName(item);

            if (shortcutItem != null)
            {
                // The image falls back from the item's Image, to its ImageName at 32 pixels, to
                // the "Resources.Window32" resource.
                Image itemImage = shortcutItem.Image;
                if (itemImage == null) 
                {
                    itemImage = Common.GetResourceImage(shortcutItem.ImageName, 32);
                }
                if (itemImage == null)
                {
                    itemImage = Common.GetResourceImage("Resources.Window32");
                }

                ToolStripButton button = new ToolStripButton(shortcutItem.Name,
                    itemImage);

                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.ImageScaling = ToolStripItemImageScaling.None;
                button.Font = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
                // The NavigationItem in the Tag is what ShortcutBarButton_Click reads back.
                button.Tag = shortcutItem;
                button.Click += new EventHandler(ShortcutBarButton_Click);

                shortcutToolBar.Items.Add(button);
            }
        }

        /// <summary>
        /// Shows the home pane directly through ShowPane, without asking the current pane CanChange
        /// as OpenForm does.
        /// </summary>
        public void ShowHomePane()
        {
            ShowHomePane(null, null);
        }

        /// <summary>
        /// Also serves as the Home item's CancelEventHandler; it never sets Cancel, so OpenForm
        /// continues after it.
        /// </summary>
        private void ShowHomePane(object sender, EventArgs e)
        {
            ShowPane(_homePane);
            // The header is set after ShowPane so the home pane's own Open cannot leave a
            // different title behind.
            headerBar.Image = Common.GetResourceImage("Home", 32);
            headerBar.Text = "Home";
        }

        /// <summary>
        /// Sender must be a button created by CreateShortcutButton, whose Tag holds the
        /// NavigationItem.
        /// </summary>
        private void ShortcutBarButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            NavigationItem navigationItem = (NavigationItem)button.Tag;

            OpenForm(navigationItem);
        }

        /// <summary>
        /// A group tagged with a NavigationItem opens that item. Any other group acts as a click on
        /// its first item, so a group with neither does nothing.
        /// </summary>
        private void _mainExplorerBar_GroupClick(object sender, GroupEventArgs e)
        {
            if (e.Group.Tag is NavigationItem)
            {
                OpenForm((NavigationItem)e.Group.Tag);
            }
            else if (e.Group.Items.Count > 0)
            {
                // The first item is opened even when its AllowTabTo is false, unlike
                // SelectFirstPane.
                e.Group.Items[0].EnsureItemInView();
                _mainExplorerBar_ItemClick(null, new ItemEventArgs(e.Group.Items[0]));
                e.Group.Items[0].Active = true;
            }
        }

        /// <summary>
        /// Runs the CancelEventHandler stored by AddNavigationItem on every expansion, passing the
        /// explorer bar as sender; the Cancel flag it may set is not read.
        /// </summary>
        private void _mainExplorerBar_GroupExpanded(object sender, GroupEventArgs e)
        {
            if (e.Group.Tag is CancelEventHandler)
            {
                ((CancelEventHandler)(e.Group.Tag))(sender, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Draws a one-pixel solid border on all four sides of the paint clip rectangle; both split
        /// container panels use it.
        /// </summary>
        private void PaintPanelWithBorder(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            // Each side uses the same colour, width and solid style.
            int borderWidth = 1;
            Color borderColor = Infragistics.Win.Office2003Colors.OutlookNavPaneBorder;
            // top, left and bottom
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, borderColor, borderWidth, ButtonBorderStyle.Solid, borderColor, borderWidth,
                ButtonBorderStyle.Solid, borderColor, borderWidth,
                ButtonBorderStyle.Solid, borderColor, borderWidth, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Closes the current pane, saves layout settings, and closes the home pane before the base
        /// close logic runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (_currentPane != null)
            {
                _currentPane.Close();
            }

            //save some of the user options here
            ConfigurationManager.LocalSettingsProfile.SetValue("MainForm", "Splitter",
                _mainSplitContainer.SplitterDistance);
            // Both values are read back by OnLoad on the next start; the header count is stored as
            // a string, matching OnLoad's string default of "7".
            ConfigurationManager.LocalSettingsProfile.SetValue("MainForm", "OutlookBarSplitter",
                _mainExplorerBar.NavigationMaxGroupHeaders.ToString());

            // The home pane is KeepOpen and never disposed by RemoveCurrentPane, so it gets its
            // own Close here.
            _homePane.Close();

            base.OnClosed(e);
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent; it cancels closing, whether from the Exit
        /// command or the window frame, when the current pane refuses CanChange.
        /// </summary>
        protected virtual void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_currentPane != null)
            {
                // cancel the closing of the form if the current pane doesn't allow
                // changes to be discarded
                if (!_currentPane.CanChange())
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shares the help icon's behaviour, so F1 opens the HelpKeyword topic.
        /// </summary>
        private void helpDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            helpPictureBox_Click(null, null);
        }

        #region IUIElementCreationFilter Members

        /// <summary>
        /// Called by the explorer bar once its elements are created. It takes the quick-customize
        /// button out of the navigation overflow button area.
        /// </summary>
        public void AfterCreateChildElements(Infragistics.Win.UIElement parent)
        {
            if (parent.GetType().Equals(typeof(NavigationOverflowButtonAreaUIElement)))
            {
                foreach (UIElement each in parent.ChildElements)
                {
                    if (each.GetType().Equals(typeof(NavigationOverflowQuickCustomizeButtonUIElement)))
                    {
                        parent.ChildElements.Remove(each);
                    }
                }
            }
        }

        /// <summary>
        /// Returning false lets the explorer bar create child elements normally before
        /// AfterCreateChildElements trims them.
        /// </summary>
        public bool BeforeCreateChildElements(Infragistics.Win.UIElement parent)
        {
            return false;
        }

        #endregion

        /// <summary>
        /// Ctrl+Tab: moves to the next item in the current item's group that allows tabbing,
        /// wrapping to the start. Example: with four items and the current at index 3, the search
        /// moves to index 0. It does nothing until an item has been opened or clicked.
        /// </summary>
        private void nextScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                return;
            }

            // The do-while steps first, so the current item is only reached again after a full
            // lap, which happens when it is the group's only tabbable item.
            int nextIndex = _currentItem.Index;
            do
            {
                nextIndex++;
                // if we wrap around self the list, start at the beginning
                if (nextIndex >= _currentItem.Group.Items.Count)
                {
                    nextIndex = 0;
                }
            }
            while (!((NavigationItem)_currentItem.Group.Items[nextIndex].Tag).AllowTabTo);

            // The click handler replaces _currentItem with the target, which is in the same group,
            // so the index still addresses the right item on the next two lines.
            _mainExplorerBar_ItemClick(null, new ItemEventArgs(_currentItem.Group.Items[nextIndex]));
            _currentItem.Group.Items[nextIndex].Active = true;
            _currentItem.Group.Items[nextIndex].EnsureItemInView();
        }

        /// <summary>
        /// Ctrl+Shift+Tab: mirror of next-screen navigation, stepping backwards and wrapping from
        /// index 0 to the last item.
        /// </summary>
        private void previousScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_currentItem == null)
            {
                return;
            }

            int previousIndex = _currentItem.Index;
            do
            {
                previousIndex--;
                // if we wrap around self the list, start at the end
                if (previousIndex < 0)
                {
                    // Example: in a group of four, stepping back from index 0 gives index 3.
                    previousIndex = _currentItem.Group.Items.Count - 1;
                }
            }
            while (!((NavigationItem)_currentItem.Group.Items[previousIndex].Tag).AllowTabTo);
            
            // Goes through the click handler so OpenForm's CanChange and cancel checks apply.
            _mainExplorerBar_ItemClick(null, new ItemEventArgs(_currentItem.Group.Items[previousIndex]));
            _currentItem.Group.Items[previousIndex].Active = true;
            _currentItem.Group.Items[previousIndex].EnsureItemInView();
        }

        /// <summary>
        /// Ctrl+H: finds the "Home" item registered by ConfigureForm and opens it through OpenForm,
        /// so the current pane's CanChange is respected.
        /// </summary>
        private void homeScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenForm(_navigationItems.FindByName("Home"));
        }

        /// <summary>
        /// Opens a fixed web page through the shell, which hands it to the default browser.
        /// </summary>
        private void clientCompassWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.product-site.example");
        }

        /// <summary>
        /// Opens the support web page through the shell in the same way.
        /// </summary>
        private void technicalSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.product-site.example/support");
        }

        /// <summary>
        /// Cancels the explorer bar's general context menu every time it would open.
        /// </summary>
        private void _mainExplorerBar_ContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
        {
            // we don't want that context menu
            e.Cancel = true;
        }

        /// <summary>
        /// Removes the first entry only when the navigation context menu has exactly two entries;
        /// other menus are left as they are.
        /// </summary>
        private void _mainExplorerBar_NavigationContextMenuInitializing(object sender, CancelableNavigationContextMenuInitializingEventArgs e)
        {
            if (e.NavigationContextMenu.MenuItems.Count == 2)
            {
                e.NavigationContextMenu.MenuItems.Remove(e.NavigationContextMenu.MenuItems[0]);
            }
        }

        /// <summary>
        /// Disposes designer components such as the header bar and look-and-feel component, then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: menu strip at the top, the shortcut bar below it, and a split container
        /// filling the rest, with the explorer bar on the left and the header, PanePanel and bottom
        /// action toolbar on the right. It also binds the explorer bar events and Go/Help menu
        /// handlers, and the Ctrl+H, Ctrl+Tab, Ctrl+Shift+Tab and F1 shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this._mainExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.PanePanel = new System.Windows.Forms.Panel();
            this.actionToolbar = new System.Windows.Forms.ToolStrip();
            this.headerBar = new FENRERA.Windows.Controls.HeaderBar(this.components);
            this._mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homeScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.nextScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpDocumentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientCompassWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutToolBar = new System.Windows.Forms.ToolStrip();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this._defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this._mainPanel.SuspendLayout();
            this._mainSplitContainer.Panel1.SuspendLayout();
            this._mainSplitContainer.Panel2.SuspendLayout();
            this._mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mainExplorerBar)).BeginInit();
            this._mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.BackColor = System.Drawing.SystemColors.Control;
            this._mainPanel.Controls.Add(this._mainSplitContainer);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 49);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(4);
            this._mainPanel.Size = new System.Drawing.Size(772, 471);
            this._mainPanel.TabIndex = 2;
            // 
            // _mainSplitContainer
            // 
            this._mainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._mainSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this._mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._mainSplitContainer.Location = new System.Drawing.Point(4, 7);
            this._mainSplitContainer.Name = "_mainSplitContainer";
            // 
            // _mainSplitContainer.Panel1
            // 
            this._mainSplitContainer.Panel1.Controls.Add(this._mainExplorerBar);
            this._mainSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(1);
            this._mainSplitContainer.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintPanelWithBorder);
            // 
            // _mainSplitContainer.Panel2
            // 
            this._mainSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._mainSplitContainer.Panel2.Controls.Add(this.PanePanel);
            this._mainSplitContainer.Panel2.Controls.Add(this.actionToolbar);
            this._mainSplitContainer.Panel2.Controls.Add(this.headerBar);
            this._mainSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(1);
            this._mainSplitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintPanelWithBorder);
            this._mainSplitContainer.Size = new System.Drawing.Size(764, 460);
            this._mainSplitContainer.SplitterDistance = 208;
            this._mainSplitContainer.TabIndex = 1;
            this._mainSplitContainer.TabStop = false;
            this._mainSplitContainer.Text = "splitContainer1";
            // 
            // _mainExplorerBar
            // 
            this._mainExplorerBar.Cursor = System.Windows.Forms.Cursors.Default;
            this._mainExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainExplorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            this._mainExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.SmallImagesWithText;
            this._mainExplorerBar.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this._mainExplorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this._mainExplorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this._mainExplorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance1.FontData.BoldAsString = "True";
            this._mainExplorerBar.ItemSettings.AppearancesSmall.ActiveAppearance = appearance1;
            this._mainExplorerBar.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._mainExplorerBar.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            this._mainExplorerBar.Location = new System.Drawing.Point(1, 1);
            this._mainExplorerBar.Name = "_mainExplorerBar";
            this._mainExplorerBar.NavigationAllowGroupReorder = false;
            scrollBarLook1.ScrollBarArrowStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarArrowStyle.None;
            this._mainExplorerBar.ScrollBarLook = scrollBarLook1;
            this._mainExplorerBar.Size = new System.Drawing.Size(206, 458);
            this._mainExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this._mainExplorerBar.TabIndex = 0;
            this._mainExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.True;
            this._mainExplorerBar.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this._mainExplorerBar_GroupClick);
            this._mainExplorerBar.ContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.ContextMenuInitializingEventHandler(this._mainExplorerBar_ContextMenuInitializing);
            this._mainExplorerBar.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this._mainExplorerBar_ItemClick);
            this._mainExplorerBar.NavigationContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.NavigationContextMenuInitializingEventHandler(this._mainExplorerBar_NavigationContextMenuInitializing);
            this._mainExplorerBar.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this._mainExplorerBar_GroupExpanded);
            // 
            // PanePanel
            // 
            this.PanePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanePanel.Location = new System.Drawing.Point(1, 41);
            this.PanePanel.Name = "PanePanel";
            this.PanePanel.Padding = new System.Windows.Forms.Padding(5);
            this.PanePanel.Size = new System.Drawing.Size(550, 382);
            this.PanePanel.TabIndex = 7;
            // 
            // actionToolbar
            // 
            this.actionToolbar.AutoSize = false;
            this.actionToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.actionToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.actionToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.actionToolbar.Location = new System.Drawing.Point(1, 423);
            this.actionToolbar.Name = "actionToolbar";
            this.actionToolbar.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.actionToolbar.Size = new System.Drawing.Size(550, 36);
            this.actionToolbar.TabIndex = 9;
            this.actionToolbar.Text = "toolStrip1";
            // 
            // headerBar
            // 
            this.headerBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerBar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerBar.ForeColor = System.Drawing.SystemColors.Window;
            this.headerBar.Image = null;
            this.headerBar.Location = new System.Drawing.Point(1, 1);
            this.headerBar.Name = "headerBar";
            this.headerBar.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.headerBar.Size = new System.Drawing.Size(550, 40);
            this.headerBar.TabIndex = 8;
            // 
            // _mainMenu
            // 
            this._mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.goToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this._mainMenu.Location = new System.Drawing.Point(0, 0);
            this._mainMenu.Name = "_mainMenu";
            this._mainMenu.Size = new System.Drawing.Size(772, 24);
            this._mainMenu.TabIndex = 0;
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem1.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homeScreenToolStripMenuItem,
            this.toolStripSeparator1,
            this.nextScreenToolStripMenuItem,
            this.previousScreenToolStripMenuItem});
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.goToolStripMenuItem.Text = "&Go";
            // 
            // homeScreenToolStripMenuItem
            // 
            this.homeScreenToolStripMenuItem.Name = "homeScreenToolStripMenuItem";
            this.homeScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.homeScreenToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.homeScreenToolStripMenuItem.Text = "&Home Screen";
            this.homeScreenToolStripMenuItem.Click += new System.EventHandler(this.homeScreenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // nextScreenToolStripMenuItem
            // 
            this.nextScreenToolStripMenuItem.Name = "nextScreenToolStripMenuItem";
            this.nextScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Tab)));
            this.nextScreenToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.nextScreenToolStripMenuItem.Text = "&Next Screen";
            this.nextScreenToolStripMenuItem.Click += new System.EventHandler(this.nextScreenToolStripMenuItem_Click);
            // 
            // previousScreenToolStripMenuItem
            // 
            this.previousScreenToolStripMenuItem.Name = "previousScreenToolStripMenuItem";
            this.previousScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Tab)));
            this.previousScreenToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.previousScreenToolStripMenuItem.Text = "&Previous Screen";
            this.previousScreenToolStripMenuItem.Click += new System.EventHandler(this.previousScreenToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpDocumentationToolStripMenuItem,
            this.technicalSupportToolStripMenuItem,
            this.clientCompassWebSiteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem1.Text = "&Help";
            // 
            // helpDocumentationToolStripMenuItem
            // 
            this.helpDocumentationToolStripMenuItem.Name = "helpDocumentationToolStripMenuItem";
            this.helpDocumentationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpDocumentationToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.helpDocumentationToolStripMenuItem.Text = "&Help Documentation";
            this.helpDocumentationToolStripMenuItem.Click += new System.EventHandler(this.helpDocumentationToolStripMenuItem_Click);
            // 
            // technicalSupportToolStripMenuItem
            // 
            this.technicalSupportToolStripMenuItem.Name = "technicalSupportToolStripMenuItem";
            this.technicalSupportToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.technicalSupportToolStripMenuItem.Text = "&Technical Support";
            this.technicalSupportToolStripMenuItem.Click += new System.EventHandler(this.technicalSupportToolStripMenuItem_Click);
            // 
            // clientCompassWebSiteToolStripMenuItem
            // 
            this.clientCompassWebSiteToolStripMenuItem.Name = "clientCompassWebSiteToolStripMenuItem";
            this.clientCompassWebSiteToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.clientCompassWebSiteToolStripMenuItem.Text = "TheraScribe &Website";
            this.clientCompassWebSiteToolStripMenuItem.Click += new System.EventHandler(this.clientCompassWebSiteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // shortcutToolBar
            // 
            this.shortcutToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.shortcutToolBar.Location = new System.Drawing.Point(0, 24);
            this.shortcutToolBar.Name = "shortcutToolBar";
            this.shortcutToolBar.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.shortcutToolBar.ShowItemToolTips = false;
            this.shortcutToolBar.Size = new System.Drawing.Size(772, 25);
            this.shortcutToolBar.TabIndex = 3;
            this.shortcutToolBar.Text = "toolStrip1";
            // 
            // _defaultLookAndFeel
            // 
            this._defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._defaultLookAndFeel.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // CommonMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 520);
            this.Controls.Add(this._mainPanel);
            this.Controls.Add(this.shortcutToolBar);
            this.Controls.Add(this._mainMenu);
            this.KeyPreview = true;
            this.MainMenuStrip = this._mainMenu;
            this.MinimumSize = new System.Drawing.Size(950, 700);
            this.Name = "CommonMainForm";
            this.Text = "TheraScribe CommonMainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this._mainPanel.ResumeLayout(false);
            this._mainSplitContainer.Panel1.ResumeLayout(false);
            this._mainSplitContainer.Panel2.ResumeLayout(false);
            this._mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mainExplorerBar)).EndInit();
            this._mainMenu.ResumeLayout(false);
            this._mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
