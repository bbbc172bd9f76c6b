// Stand-in for the Infragistics UltraExplorerBar control, which no package registry serves: a plain
// WinForms control with clickable group headers, item buttons and control-container groups.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// OutlookNavigationPane and Listbar styles: the selected group's items (or its Container) fill the
    /// top, the headers of the first NavigationMaxGroupHeaders visible groups (-1: all) stack below,
    /// and the other groups become small buttons in the overflow strip at the bottom, whose UI elements
    /// pass through CreationFilter. ExplorerBar style: each header is followed by its items while the
    /// group is Expanded. Clicking a header raises GroupClick (and GroupExpanded when it expands an
    /// ExplorerBar group); clicking an item raises ItemClick, and the item becomes the ActiveItem when
    /// the handler brings it into view, as the main window does once it shows the item's pane.
    /// </summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        /// <summary>
        /// Header height, overflow height and all colours are fixed here; the Infragistics control
        /// takes them from its appearances, fonts and images.
        /// </summary>
        private const int HeaderHeight = 32, OverflowHeight = 30;
        private static readonly Color HeaderColor = Color.FromArgb(196, 218, 250);
        private static readonly Color SelectedColor = Color.FromArgb(255, 213, 140);
        private static readonly Color ActiveColor = Color.FromArgb(255, 231, 162);
        private static readonly Color HotColor = Color.FromArgb(255, 244, 204);

        private readonly UltraExplorerBarGroupsCollection _groups;
        private readonly UltraExplorerBarGroupSettings _groupSettings = new UltraExplorerBarGroupSettings();
        private readonly UltraExplorerBarItemSettings _itemSettings = new UltraExplorerBarItemSettings();
        private readonly FlowLayoutPanel _overflow = new FlowLayoutPanel();
        private readonly Button _quickCustomize;
        private readonly Font _boldFont;
        private IUIElementCreationFilter _creationFilter;
        private UltraExplorerBarGroup _selectedGroup;
        private UltraExplorerBarItem _activeItem, _clickedItem;
        private UltraExplorerBarStyle _style;
        private int _maxGroupHeaders = -1;

        public event GroupClickEventHandler GroupClick;
        public event GroupExpandedEventHandler GroupExpanded;
        public event ItemClickEventHandler ItemClick;
        public event ContextMenuInitializingEventHandler ContextMenuInitializing;
        public event NavigationContextMenuInitializingEventHandler NavigationContextMenuInitializing;

        public UltraExplorerBar()
        {
            _groups = new UltraExplorerBarGroupsCollection(this);
            _boldFont = new Font(Font, FontStyle.Bold);
            BackColor = Color.White;
            ImageSizeSmall = new Size(16, 16);
            ScrollBarLook = new UltraWinScrollBar.ScrollBarLook();
            _overflow.BackColor = HeaderColor;
            _overflow.Padding = new Padding(2);
            _quickCustomize = NewButton(new Size(24, 24));
            _quickCustomize.Text = "\u00bb";
            _quickCustomize.Click += delegate { ShowNavigationMenu(null, _quickCustomize, new Point(0, _quickCustomize.Height)); };
            Controls.Add(_overflow);
        }

        public UltraExplorerBarGroupsCollection Groups
        {
            get { return _groups; }
        }

        public UltraExplorerBarGroupSettings GroupSettings
        {
            get { return _groupSettings; }
        }

        public UltraExplorerBarItemSettings ItemSettings
        {
            get { return _itemSettings; }
        }

        /// <summary>
        /// Only the overflow strip's area element is ever passed through the filter in this stub,
        /// while the Infragistics control calls the creation filter for every UI element it builds.
        /// </summary>
        public IUIElementCreationFilter CreationFilter
        {
            get { return _creationFilter; }
            set { _creationFilter = value; PerformLayout(); }
        }

        public UltraExplorerBarStyle Style
        {
            get { return _style; }
            set { _style = value; PerformLayout(); }
        }

        public int NavigationMaxGroupHeaders
        {
            get { return _maxGroupHeaders; }
            set { _maxGroupHeaders = value; PerformLayout(); }
        }

        /// <summary>Sets the height of the item buttons (image height plus a margin).</summary>
        public Size ImageSizeSmall { get; set; }

        public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }

        /// <summary>Kept for the designer code; this stand-in never reorders groups.</summary>
        public bool NavigationAllowGroupReorder { get; set; }

        /// <summary>Kept for the designer code; the item lists use the standard scroll bars.</summary>
        public UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }

        public UltraExplorerBarItem ActiveItem
        {
            get { return _activeItem; }
            set
            {
                UltraExplorerBarItem old = _activeItem;
                _activeItem = value;
                StyleItem(old);
                StyleItem(value);
            }
        }

        internal UltraExplorerBarGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set { _selectedGroup = value; PerformLayout(); }
        }

        private bool IsNavigationStyle
        {
            get { return _style != UltraExplorerBarStyle.ExplorerBar; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }

        internal void GroupChanged(UltraExplorerBarGroup group)
        {
            if (group.Header == null)
            {
                group.Header = NewButton(new Size(Width, HeaderHeight));
                group.Header.Font = _boldFont;
                group.Header.FlatAppearance.BorderSize = 1;
                group.Header.FlatAppearance.BorderColor = Office2003Colors.OutlookNavPaneBorder;
                group.Header.Click += delegate { OnHeaderClick(group); };
                group.Header.MouseUp += delegate(object sender, MouseEventArgs e)
                {
                    if (e.Button == MouseButtons.Right && IsNavigationStyle)
                    {
                        ShowNavigationMenu(group, group.Header, e.Location);
                    }
                };
                group.OverflowButton = NewButton(new Size(24, 24));
                group.OverflowButton.Click += delegate { OnHeaderClick(group); };
                group.ItemPanel = new Panel();
                group.ItemPanel.AutoScroll = true;
                group.ItemPanel.Visible = false;
                Controls.Add(group.Header);
                Controls.Add(group.ItemPanel);
            }
            Appearance small = group.Settings.AppearancesSmall.HeaderAppearance, large = group.Settings.AppearancesLarge.HeaderAppearance;
            group.Header.Text = group.Text;
            // Only the group's own header appearances are read; the bar's GroupSettings
            // appearances are never used as a fallback, unlike the Infragistics settings
            // resolution.
            group.Header.Image = UseLargeGroupHeaderImages == DefaultableBoolean.True ? large.Image ?? small.Image : small.Image ?? large.Image;
            group.OverflowButton.Image = small.Image ?? large.Image;
            group.OverflowButton.Text = group.OverflowButton.Image == null && !string.IsNullOrEmpty(group.Text) ? group.Text.Substring(0, 1) : "";

            // The buttons are added last item first, so that docking to the top keeps the item order.
            group.ItemPanel.SuspendLayout();
            group.ItemPanel.Controls.Clear();
            for (int i = group.Items.Count - 1; i >= 0; i--)
            {
                UltraExplorerBarItem item = group.Items[i];
                if (item.Button == null)
                {
                    item.Button = NewButton(Size.Empty);
                    item.Button.Dock = DockStyle.Top;
                    item.Button.Click += delegate { OnItemClick(item); };
                    item.Button.MouseUp += delegate(object sender, MouseEventArgs e)
                    {
                        if (e.Button == MouseButtons.Right)
                        {
                            ShowItemMenu(item, e.Location);
                        }
                    };
                }
                bool useLarge = EffectiveStyle(group) == GroupStyle.LargeImagesWithText;
                Image smallImage = item.Settings.AppearancesSmall.Appearance.Image, largeImage = item.Settings.AppearancesLarge.Appearance.Image;
                item.Button.Image = useLarge ? largeImage ?? smallImage : smallImage ?? largeImage;
                item.Button.Text = item.Text;
                item.Button.Height = Math.Max(item.Button.Image == null ? 0 : item.Button.Image.Height, Math.Max(ImageSizeSmall.Height, Font.Height)) + 10;
                StyleItem(item);
                if (item.Visible)
                {
                    group.ItemPanel.Controls.Add(item.Button);
                }
            }
            group.ItemPanel.ResumeLayout();
            PerformLayout();
        }

        internal void EnsureItemInView(UltraExplorerBarItem item)
        {
            if (IsNavigationStyle)
            {
                SelectedGroup = item.Group;
            }
            else
            {
                item.Group.Expanded = true;
            }
            if (item.Button.Parent != null)
            {
                item.Group.ItemPanel.ScrollControlIntoView(item.Button);
            }
            if (item == _clickedItem)
            {
                ActiveItem = item;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width;
            List<UltraExplorerBarGroup> visible = _groups.Where(g => g.Visible).ToList();
            if (IsNavigationStyle)
            {
                if (!visible.Contains(_selectedGroup))
                {
                    _selectedGroup = visible.FirstOrDefault();
                }
                int headers = _maxGroupHeaders < 0 ? visible.Count : Math.Min(_maxGroupHeaders, visible.Count);
                int contentHeight = Math.Max(0, ClientSize.Height - OverflowHeight - headers * HeaderHeight);
                _overflow.Visible = true;
                _overflow.SetBounds(0, ClientSize.Height - OverflowHeight, width, OverflowHeight);
                BuildOverflow(visible.Skip(headers));
                foreach (UltraExplorerBarGroup group in _groups)
                {
                    int index = visible.IndexOf(group);
                    group.Header.Visible = index >= 0 && index < headers;
                    group.Header.SetBounds(0, contentHeight + index * HeaderHeight, width, HeaderHeight);
                    group.Header.BackColor = group == _selectedGroup ? SelectedColor : HeaderColor;
                    PlaceContent(group, group == _selectedGroup, new Rectangle(0, 0, width, contentHeight));
                }
            }
            else
            {
                _overflow.Visible = false;
                int top = 0;
                foreach (UltraExplorerBarGroup group in _groups)
                {
                    group.Header.Visible = group.Visible;
                    group.Header.BackColor = HeaderColor;
                    if (group.Visible)
                    {
                        group.Header.SetBounds(0, top, width, HeaderHeight);
                        top += HeaderHeight;
                    }
                    // ContainerHeight comes only from the group's own settings: the bar's
                    // GroupSettings.ContainerHeight is ignored, and a zero or negative value gives
                    // a fixed 150 pixels.
                    int height = EffectiveStyle(group) == GroupStyle.ControlContainer
                        ? (group.Settings.ContainerHeight > 0 ? group.Settings.ContainerHeight : 150)
                        : group.ItemPanel.Controls.Cast<Control>().Sum(c => c.Height);
                    bool shown = group.Visible && group.Expanded;
                    PlaceContent(group, shown, new Rectangle(0, top, width, height));
                    top += shown ? height : 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _boldFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private GroupStyle EffectiveStyle(UltraExplorerBarGroup group)
        {
            return group.Settings.Style != GroupStyle.Default ? group.Settings.Style : _groupSettings.Style;
        }

        private void PlaceContent(UltraExplorerBarGroup group, bool shown, Rectangle bounds)
        {
            bool container = EffectiveStyle(group) == GroupStyle.ControlContainer;
            group.ItemPanel.Visible = shown && !container;
            Control content = container ? group.Container : group.ItemPanel;
            if (content != null)
            {
                if (shown)
                {
                    content.Bounds = bounds;
                }
                content.Visible = shown;
            }
        }

        /// <summary>Builds the overflow strip's UI elements, lets CreationFilter change them, then shows their buttons.</summary>
        private void BuildOverflow(IEnumerable<UltraExplorerBarGroup> overflowGroups)
        {
            NavigationOverflowButtonAreaUIElement area = new NavigationOverflowButtonAreaUIElement();
            if (_creationFilter == null || !_creationFilter.BeforeCreateChildElements(area))
            {
                foreach (UltraExplorerBarGroup group in overflowGroups)
                {
                    area.ChildElements.Add(new NavigationOverflowButtonUIElement(group));
                }
                area.ChildElements.Add(new NavigationOverflowQuickCustomizeButtonUIElement());
                if (_creationFilter != null)
                {
                    _creationFilter.AfterCreateChildElements(area);
                }
            }
            List<Control> buttons = new List<Control>();
            foreach (UIElement element in area.ChildElements)
            {
                if (element is NavigationOverflowButtonUIElement)
                {
                    buttons.Add(((NavigationOverflowButtonUIElement)element).Group.OverflowButton);
                }
                else if (element is NavigationOverflowQuickCustomizeButtonUIElement)
                {
                    buttons.Add(_quickCustomize);
                }
            }
            if (!buttons.SequenceEqual(_overflow.Controls.Cast<Control>()))
            {
                _overflow.Controls.Clear();
                _overflow.Controls.AddRange(buttons.ToArray());
            }
        }

        private void OnHeaderClick(UltraExplorerBarGroup group)
        {
            if (IsNavigationStyle)
            {
                SelectedGroup = group;
            }
            else
            {
                // A header click always toggles the group here; no cancelable event is raised
                // before the toggle, unlike the expanding and collapsing events of the
                // Infragistics control.
                group.Expanded = !group.Expanded;
            }
            if (GroupClick != null)
            {
                GroupClick(this, new GroupEventArgs(group));
            }
            if (!IsNavigationStyle && group.Expanded && GroupExpanded != null)
            {
                GroupExpanded(this, new GroupEventArgs(group));
            }
        }

        private void OnItemClick(UltraExplorerBarItem item)
        {
            _clickedItem = item;
            if (ItemClick != null)
            {
                ItemClick(this, new ItemEventArgs(item));
            }
            _clickedItem = null;
        }

        private void ShowItemMenu(UltraExplorerBarItem item, Point location)
        {
            CancelableContextMenuInitializingEventArgs args = new CancelableContextMenuInitializingEventArgs(new ContextMenu(), item);
            if (ContextMenuInitializing != null)
            {
                ContextMenuInitializing(this, args);
            }
            if (!args.Cancel && args.ContextMenu != null && args.ContextMenu.MenuItems.Count > 0)
            {
                args.ContextMenu.Show(item.Button, location);
            }
        }

        /// <summary>The navigation menu changes how many group headers are shown.</summary>
        private void ShowNavigationMenu(UltraExplorerBarGroup group, Control control, Point location)
        {
            int shown = _groups.Count(g => g.Visible);
            if (_maxGroupHeaders >= 0)
            {
                shown = Math.Min(shown, _maxGroupHeaders);
            }
            // The stub's navigation menu offers only these two entries and changes nothing but
            // NavigationMaxGroupHeaders.
            ContextMenu menu = new ContextMenu(new[]
            {
                new MenuItem("Show &More Buttons", delegate { NavigationMaxGroupHeaders = shown + 1; }),
                new MenuItem("Show &Fewer Buttons", delegate { NavigationMaxGroupHeaders = Math.Max(0, shown - 1); })
            });
            CancelableNavigationContextMenuInitializingEventArgs args = new CancelableNavigationContextMenuInitializingEventArgs(menu, group);
            if (NavigationContextMenuInitializing != null)
            {
                NavigationContextMenuInitializing(this, args);
            }
            if (!args.Cancel && args.NavigationContextMenu != null && args.NavigationContextMenu.MenuItems.Count > 0)
            {
                args.NavigationContextMenu.Show(control, location);
            }
        }

        private void StyleItem(UltraExplorerBarItem item)
        {
            if (item == null || item.Button == null)
            {
                return;
            }
            bool active = item == _activeItem;
            // Of the active appearance, only the Bold flag is applied, read from AppearancesSmall
            // alone, and the colour is always the fixed ActiveColor; the Infragistics control
            // applies the whole active appearance.
            Appearance activeAppearance = item.Settings.AppearancesSmall.ActiveAppearance ?? _itemSettings.AppearancesSmall.ActiveAppearance;
            bool bold = active && activeAppearance != null && activeAppearance.FontData.BoldAsString == "True";
            item.Button.Font = bold ? _boldFont : Font;
            item.Button.BackColor = active ? ActiveColor : BackColor;
            bool hot = (item.Settings.HotTracking != DefaultableBoolean.Default ? item.Settings.HotTracking : _itemSettings.HotTracking) == DefaultableBoolean.True;
            item.Button.FlatAppearance.MouseOverBackColor = hot ? HotColor : item.Button.BackColor;
        }

        private static Button NewButton(Size size)
        {
            Button button = new Button();
            button.Size = size;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.UseVisualStyleBackColor = false;
            button.TabStop = false;
            return button;
        }
    }
}
