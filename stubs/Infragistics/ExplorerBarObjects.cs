// Stand-in for the groups, items, settings, event arguments and navigation-pane UI elements of the
// Infragistics UltraExplorerBar, which no package registry serves: the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane }

    public enum GroupStyle { Default, SmallImagesWithText, LargeImagesWithText, ControlContainer }

    public enum ItemDragStyle { Default, None }

    public enum ItemHotTrackStyle { Default, None, HighlightEntireItem }

    public class GroupAppearances
    {
        private readonly Appearance _headerAppearance = new Appearance();

        public Appearance HeaderAppearance
        {
            get { return _headerAppearance; }
        }
    }

    public class ItemAppearances
    {
        private readonly Appearance _appearance = new Appearance();

        public Appearance Appearance
        {
            get { return _appearance; }
        }

        /// <summary>Applied to the active item; null leaves it to the bar's ItemSettings.</summary>
        public Appearance ActiveAppearance { get; set; }
    }

    /// <summary>Settings of one group, or (UltraExplorerBar.GroupSettings) the defaults of all groups.</summary>
    public class UltraExplorerBarGroupSettings
    {
        private readonly GroupAppearances _small = new GroupAppearances(), _large = new GroupAppearances();

        /// <summary>
        /// No code in this stub reads ShowExpansionIndicator, so ExplorerBar headers never draw an
        /// expansion arrow, whereas the Infragistics control draws one unless this is False.
        /// </summary>
        public DefaultableBoolean ShowExpansionIndicator { get; set; }

        public GroupStyle Style { get; set; }

        /// <summary>Height of a ControlContainer group's Container in the ExplorerBar style.</summary>
        public int ContainerHeight { get; set; }

        public GroupAppearances AppearancesSmall
        {
            get { return _small; }
        }

        public GroupAppearances AppearancesLarge
        {
            get { return _large; }
        }
    }

    /// <summary>Settings of one item, or (UltraExplorerBar.ItemSettings) the defaults of all items.</summary>
    public class UltraExplorerBarItemSettings
    {
        private readonly ItemAppearances _small = new ItemAppearances(), _large = new ItemAppearances();

        /// <summary>
        /// Nothing in this stub reads AllowDragCopy, AllowDragMove or AllowEdit, so items can never
        /// be dragged or renamed in place here; the Infragistics control supports both when these
        /// settings allow it.
        /// </summary>
        public ItemDragStyle AllowDragCopy { get; set; }

        public ItemDragStyle AllowDragMove { get; set; }

        public DefaultableBoolean AllowEdit { get; set; }

        public DefaultableBoolean HotTracking { get; set; }

        /// <summary>
        /// The stub never reads HotTrackStyle; only HotTracking decides whether a hovered item gets
        /// the hot colour.
        /// </summary>
        public ItemHotTrackStyle HotTrackStyle { get; set; }

        public ItemAppearances AppearancesSmall
        {
            get { return _small; }
        }

        public ItemAppearances AppearancesLarge
        {
            get { return _large; }
        }
    }

    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class UltraExplorerBarGroup
    {
        private readonly UltraExplorerBarItemsCollection _items;
        private readonly UltraExplorerBarGroupSettings _settings = new UltraExplorerBarGroupSettings();
        private string _text;
        private bool _expanded = true, _visible = true;
        private UltraExplorerBarContainerControl _container;
        internal UltraExplorerBar Bar;
        internal Button Header, OverflowButton;
        internal Panel ItemPanel;

        public UltraExplorerBarGroup()
        {
            _items = new UltraExplorerBarItemsCollection(this);
        }

        public string Key { get; set; }

        public object Tag { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; Changed(); }
        }

        public UltraExplorerBarItemsCollection Items
        {
            get { return _items; }
        }

        public UltraExplorerBarGroupSettings Settings
        {
            get { return _settings; }
        }

        /// <summary>The control a ControlContainer group shows; the caller adds it to the bar's Controls.</summary>
        public UltraExplorerBarContainerControl Container
        {
            get { return _container; }
            set { _container = value; Changed(); }
        }

        /// <summary>Shows the items under the header; only the ExplorerBar style uses it.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        /// <summary>The group whose content the navigation pane and listbar styles show.</summary>
        public bool Selected
        {
            get { return Bar != null && Bar.SelectedGroup == this; }
            set
            {
                if (Bar != null && value)
                {
                    Bar.SelectedGroup = this;
                }
            }
        }

        internal void Changed()
        {
            if (Bar != null)
            {
                Bar.GroupChanged(this);
            }
        }
    }

    public class UltraExplorerBarItem
    {
        private readonly UltraExplorerBarItemSettings _settings = new UltraExplorerBarItemSettings();
        private string _text;
        private bool _visible = true;
        internal Button Button;

        public string Key { get; set; }

        public object Tag { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; Changed(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public UltraExplorerBarItemSettings Settings
        {
            get { return _settings; }
        }

        public UltraExplorerBarGroup Group { get; internal set; }

        public int Index
        {
            get { return Group == null ? -1 : Group.Items.IndexOf(this); }
        }

        private UltraExplorerBar Bar
        {
            get { return Group == null ? null : Group.Bar; }
        }

        public bool Active
        {
            get { return Bar != null && Bar.ActiveItem == this; }
            set
            {
                if (Bar != null && (value || Active))
                {
                    Bar.ActiveItem = value ? this : null;
                }
            }
        }

        /// <summary>Opens the item's group and scrolls the item into sight.</summary>
        public void EnsureItemInView()
        {
            if (Bar != null)
            {
                Bar.EnsureItemInView(this);
            }
        }

        private void Changed()
        {
            if (Group != null)
            {
                Group.Changed();
            }
        }
    }

    public class UltraExplorerBarGroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> _list = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar _bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            _bar = bar;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public UltraExplorerBarGroup this[int index]
        {
            get { return _list[index]; }
        }

        public UltraExplorerBarGroup this[string key]
        {
            get
            {
                UltraExplorerBarGroup group = _list.Find(g => g.Key == key);
                if (group == null)
                {
                    throw new ArgumentException("No group has the key '" + key + "'.", "key");
                }
                return group;
            }
        }

        public bool Exists(string key)
        {
            return _list.Exists(g => g.Key == key);
        }

        public void Add(UltraExplorerBarGroup group)
        {
            Insert(_list.Count, group);
        }

        public void Insert(int index, UltraExplorerBarGroup group)
        {
            _list.Insert(index, group);
            group.Bar = _bar;
            _bar.GroupChanged(group);
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraExplorerBarItemsCollection : IEnumerable<UltraExplorerBarItem>
    {
        private readonly List<UltraExplorerBarItem> _list = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup _group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            _group = group;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public UltraExplorerBarItem this[int index]
        {
            get { return _list[index]; }
        }

        public void Add(UltraExplorerBarItem item)
        {
            _list.Add(item);
            item.Group = _group;
            _group.Changed();
        }

        public void Remove(UltraExplorerBarItem item)
        {
            if (_list.Remove(item))
            {
                item.Active = false;
                item.Group = null;
                _group.Changed();
            }
        }

        internal int IndexOf(UltraExplorerBarItem item)
        {
            return _list.IndexOf(item);
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    /// <summary>Raised before an item's context menu shows; Cancel or an empty menu shows nothing.</summary>
    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableContextMenuInitializingEventArgs(ContextMenu contextMenu, UltraExplorerBarItem item)
        {
            ContextMenu = contextMenu;
            Item = item;
        }

        public ContextMenu ContextMenu { get; set; }

        public UltraExplorerBarItem Item { get; private set; }
    }

    /// <summary>Raised before the navigation pane's menu (header right-click, quick-customize button) shows.</summary>
    public class CancelableNavigationContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableNavigationContextMenuInitializingEventArgs(ContextMenu navigationContextMenu, UltraExplorerBarGroup group)
        {
            NavigationContextMenu = navigationContextMenu;
            Group = group;
        }

        public ContextMenu NavigationContextMenu { get; set; }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public delegate void GroupClickEventHandler(object sender, GroupEventArgs e);

    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);

    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);

    public delegate void NavigationContextMenuInitializingEventHandler(object sender, CancelableNavigationContextMenuInitializingEventArgs e);

    /// <summary>The strip under the navigation pane's headers; its children are built on each layout.</summary>
    public class NavigationOverflowButtonAreaUIElement : UIElement
    {
    }

    /// <summary>A small button in the overflow strip for a group whose header does not fit.</summary>
    public class NavigationOverflowButtonUIElement : UIElement
    {
        public NavigationOverflowButtonUIElement(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    /// <summary>The overflow strip's button that opens the navigation menu.</summary>
    public class NavigationOverflowQuickCustomizeButtonUIElement : UIElement
    {
    }
}
