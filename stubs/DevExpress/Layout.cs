// Stand-in for the DevExpress suite (see Editors.cs): the layout control. A LayoutControl places the
// controls of its items in rows: items of a group with the same Location.Y share a row, side by side
// by Location.X, with widths in the ratio of their Size.Width but none below its MinSize.Width (plus
// what its caption measures wider than designed); a row is as high as its highest item and the last
// row takes the height left. Item captions are painted beside (or above) the controls.
// Hidden items wait in the customization form's list. A layout is saved to a stream as XML (each
// item's group, place, size and caption) and restored by item name; items it does not name are hidden.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Layout items form a tree. A group links its children through BaseItemCollection, which sets
    /// each item's Parent and reports every add, remove or clear to the owning LayoutControl. That
    /// control then makes each item's control its own child and raises ItemsChanged, from which the
    /// customization form refills its tree and list. It then lays out again: OnLayout asks the root
    /// group for its preferred height, sets the scroll area from it and arranges the items, and
    /// OnPaint draws captions and frames. Between BeginInit and EndInit, and while a layout is
    /// restored, these updates wait and run once at the end.
    /// </summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom) : this()
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left; } set { Left = Right = Top = Bottom = value; } }
    }

    public enum InsertType { Left, Right, Top, Bottom }

    /// <summary>The items of a group; an item added here becomes the group's child.</summary>
    public class BaseItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutGroup _owner;

        public BaseItemCollection() { }

        internal BaseItemCollection(LayoutGroup owner) { _owner = owner; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        /// <summary>The item with this name, or null.</summary>
        public BaseLayoutItem FindByName(string name)
        {
            foreach (BaseLayoutItem item in this)
            {
                if (item.Name == name) return item;
            }
            return null;
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            if (_owner != null)
            {
                item.Detach();
                item.Parent = _owner;
            }
            base.InsertItem(index, item);
            if (_owner != null) _owner.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            BaseLayoutItem item = this[index];
            base.RemoveItem(index);
            if (_owner != null)
            {
                item.Parent = null;
                _owner.OnChanged();
            }
        }

        protected override void ClearItems()
        {
            if (_owner != null)
            {
                foreach (BaseLayoutItem item in this) item.Parent = null;
            }
            base.ClearItems();
            if (_owner != null) _owner.OnChanged();
        }
    }

    /// <summary>All items of a layout control; Clear removes every item from it.</summary>
    public class ReadOnlyItemCollection : BaseItemCollection
    {
        readonly LayoutControl _control;

        internal ReadOnlyItemCollection(LayoutControl control, IEnumerable<BaseLayoutItem> items)
        {
            _control = control;
            foreach (BaseLayoutItem item in items) base.InsertItem(Count, item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _control.RemoveAllItems();
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AlignInGroupsRecursive, CustomSize, AutoSize }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string _text = "";
        bool _textVisible = true;

        protected BaseLayoutItem()
        {
            Padding = new Utils.Padding(2);
        }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public string Text { get { return _text; } set { _text = value ?? ""; Invalidate(); } }
        public bool TextVisible { get { return _textVisible; } set { _textVisible = value; Invalidate(); } }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        /// <summary>
        /// MaxSize, Spacing and AllowHotTrack are only stored, and nothing in this stub reads them.
        /// DevExpress, by contrast, bounds an item's size by MaxSize, puts Spacing around it and
        /// highlights it under the mouse when AllowHotTrack is set.
        /// </summary>
        public Size MaxSize { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(null);

        /// <summary>The caption's font: the item's own when its appearance sets one, else the layout's.</summary>
        internal Font CaptionFont(Font font)
        {
            return AppearanceItemCaption.Options.UseFont && AppearanceItemCaption.Font != null ? AppearanceItemCaption.Font : font;
        }

        /// <summary>The group holding the item; null for the root and hidden items.</summary>
        public LayoutGroup Parent { get; internal set; }

        /// <summary>Whether the item waits in the customization form's list instead of the layout.</summary>
        public bool IsHidden { get { return OwnerHidden != null; } }

        internal LayoutControl OwnerHidden { get; set; }

        internal Rectangle Bounds { get; set; }

        /// <summary>The layout control the item belongs to (through its groups), or null.</summary>
        public LayoutControl Owner
        {
            get
            {
                if (OwnerHidden != null) return OwnerHidden;
                BaseLayoutItem item = this;
                while (item.Parent != null) item = item.Parent;
                LayoutGroup root = item as LayoutGroup;
                return root == null ? null : root.RootOf;
            }
        }

        /// <summary>Moves the item out of the layout into the customization form's list of hidden items.</summary>
        public void HideToCustomization()
        {
            LayoutControl owner = Owner;
            if (owner == null || IsHidden) return;
            Detach();
            owner.AddHidden(this);
        }

        /// <summary>Puts a hidden item back into the layout, in a row of its own at the bottom of the root group.</summary>
        public void RestoreFromCustomization()
        {
            LayoutControl owner = Owner;
            if (owner == null || !IsHidden) return;
            Detach();
            owner.Root.AddAtBottom(this);
        }

        /// <summary>Takes the item out of its group or the hidden list.</summary>
        internal void Detach()
        {
            if (Parent != null) Parent.Items.Remove(this);
            if (OwnerHidden != null) OwnerHidden.RemoveHidden(this);
        }

        internal virtual void SetShown(bool shown) { }

        internal virtual int PreferredHeight(int width) { return Math.Max(MinSize.Height, 10); }

        internal virtual int MinWidth(Font font) { return MinSize.Width; }

        internal virtual bool Stretches { get { return false; } }

        internal virtual void Arrange(Rectangle bounds) { Bounds = bounds; }

        internal virtual void Paint(Graphics graphics, Font font) { }

        protected void Invalidate()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.Invalidate();
        }

        internal virtual IEnumerable<BaseLayoutItem> Descendants()
        {
            yield return this;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control _control;

        public LayoutControlItem() { }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            if (layoutControl != null) layoutControl.Root.AddAtBottom(this);
        }

        public Control Control
        {
            get { return _control; }
            set
            {
                _control = value;
                LayoutControl owner = Owner;
                if (owner != null) owner.Adopt(this);
            }
        }

        public Size ControlMinSize { get; set; }
        public Size ControlMaxSize { get; set; }
        public bool FillControlToClientArea { get; set; }

        internal Rectangle TextBounds { get; set; }

        internal bool ShowsText { get { return TextVisible && Text != ""; } }

        /// <summary>
        /// A caption placed above its control takes a fixed 15 pixels whatever the font, whereas
        /// DevExpress sizes caption text from its font.
        /// </summary>
        internal int TextHeight { get { return 15; } }

        int ControlHeight
        {
            get
            {
                int height = _control == null ? 20 : _control.Height;
                if (SizeConstraintsType == SizeConstraintsType.Custom)
                {
                    if (ControlMinSize.Height > 0) height = Math.Max(height, ControlMinSize.Height);
                    if (ControlMaxSize.Height > 0) height = Math.Min(height, ControlMaxSize.Height);
                }
                return height;
            }
        }

        internal override int PreferredHeight(int width)
        {
            int height = ControlHeight + Padding.Top + Padding.Bottom;
            if (ShowsText && TextLocation == Locations.Top) height += TextHeight;
            return height;
        }

        /// <summary>Editors of one line keep their height; lists, memos and other large controls take the row's height.</summary>
        internal override bool Stretches
        {
            get
            {
                Control control = _control;
                if (control == null) return false;
                if (control is MemoEdit || control is RichTextBox || control is ListBox || control is TreeView) return true;
                return !(control is BaseEdit || control is ButtonBase || control is Label || control is ComboBox
                    || control is TextBoxBase || control is DateTimePicker || control is UpDownBase);
            }
        }

        internal override void SetShown(bool shown)
        {
            if (_control != null) _control.Visible = shown;
        }

        internal int TextWidth(Font font)
        {
            if (!ShowsText || TextLocation == Locations.Top) return 0;
            if (TextAlignMode == TextAlignModeItem.CustomSize && TextSize.Width > 0) return TextSize.Width;
            return TextRenderer.MeasureText(Text, font).Width;
        }

        internal int AlignedTextWidth { get; set; }

        /// <summary>A set MinSize, widened by as much as the caption measures wider here than its designed TextSize.</summary>
        internal override int MinWidth(Font font)
        {
            return MinSize.Width == 0 ? 0 : MinSize.Width + Math.Max(0, TextWidth(font) - TextSize.Width);
        }

        internal override void Arrange(Rectangle bounds)
        {
            Bounds = bounds;
            Rectangle inner = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top,
                Math.Max(0, bounds.Width - Padding.Left - Padding.Right), Math.Max(0, bounds.Height - Padding.Top - Padding.Bottom));
            Rectangle controlBounds = inner;
            TextBounds = Rectangle.Empty;
            if (ShowsText && TextLocation == Locations.Top)
            {
                TextBounds = new Rectangle(inner.X, inner.Y, inner.Width, TextHeight);
                controlBounds = new Rectangle(inner.X, inner.Y + TextHeight, inner.Width, Math.Max(0, inner.Height - TextHeight));
            }
            else if (ShowsText)
            {
                int distance = TextToControlDistance > 0 ? TextToControlDistance : 5;
                TextBounds = new Rectangle(inner.X, inner.Y, AlignedTextWidth, Math.Min(inner.Height, Math.Max(ControlHeight, TextHeight)));
                controlBounds = new Rectangle(inner.X + AlignedTextWidth + distance, inner.Y, Math.Max(0, inner.Width - AlignedTextWidth - distance), inner.Height);
            }
            if (!Stretches) controlBounds.Height = Math.Min(controlBounds.Height, ControlHeight);
            if (SizeConstraintsType == SizeConstraintsType.Custom && ControlMaxSize.Width > 0)
                controlBounds.Width = Math.Min(controlBounds.Width, ControlMaxSize.Width);
            if (_control != null)
            {
                _control.Bounds = controlBounds;
                _control.Visible = true;
            }
        }

        internal override void Paint(Graphics graphics, Font font)
        {
            if (TextBounds.IsEmpty) return;
            TextRenderer.DrawText(graphics, Text, CaptionFont(font), TextBounds,
                AppearanceItemCaption.Options.UseForeColor ? AppearanceItemCaption.ForeColor : SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }

        public bool FillControlToClientArea { get; set; }
        public ContentAlignment ImageAlignment { get; set; }

        /// <summary>An empty space with a visible text is a heading: the text is painted in its place.</summary>
        internal override void Paint(Graphics graphics, Font font)
        {
            if (!TextVisible || Text == "") return;
            bool center = AppearanceItemCaption.Options.UseTextOptions && AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Center;
            TextRenderer.DrawText(graphics, Text, CaptionFont(font), Bounds, SystemColors.ControlText,
                (center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class SplitterItem : EmptySpaceItem { }

    /// <summary>A group of items laid out in rows; with borders it shows a frame and its caption.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        readonly BaseItemCollection _items;
        readonly OptionsItemText _optionsItemText = new OptionsItemText();
        bool _groupBordersVisible = true;

        public LayoutGroup()
        {
            _items = new BaseItemCollection(this);
            Padding = new Utils.Padding(0);
        }

        public BaseItemCollection Items { get { return _items; } }
        public OptionsItemText OptionsItemText { get { return _optionsItemText; } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get { return _groupBordersVisible; } set { _groupBordersVisible = value; OnChanged(); } }

        /// <summary>The layout control whose root this group is, or null.</summary>
        internal LayoutControl RootOf { get; set; }

        internal void OnChanged()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.OnItemsChanged();
        }

        /// <summary>Adds a new item for the control in a row of its own at the bottom.</summary>
        public LayoutControlItem AddItem(string text, Control control)
        {
            return AddItem(text, control, null, InsertType.Bottom);
        }

        /// <summary>
        /// Adds a new item for the control beside the base item: above, below, left or right of it;
        /// without a base item of this group, in a row of its own at the bottom.
        /// </summary>
        public LayoutControlItem AddItem(string text, Control control, BaseLayoutItem baseItem, InsertType insertType)
        {
            LayoutControlItem item = new LayoutControlItem();
            item.Text = text ?? "";
            item.Control = control;
            Insert(item, baseItem, insertType);
            return item;
        }

        public LayoutControlGroup AddGroup(string text)
        {
            LayoutControlGroup group = new LayoutControlGroup();
            group.Text = text ?? "";
            AddAtBottom(group);
            return group;
        }

        internal void AddAtBottom(BaseLayoutItem item)
        {
            int bottom = 0;
            foreach (BaseLayoutItem child in _items)
            {
                bottom = Math.Max(bottom, child.Location.Y + Math.Max(1, child.Size.Height));
            }
            item.Location = new Point(0, bottom);
            item.Size = new Size(Math.Max(Size.Width, 100), Math.Max(1, item.PreferredHeight(Size.Width)));
            _items.Add(item);
        }

        void Insert(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType)
        {
            if (baseItem == null || baseItem.Parent != this)
            {
                AddAtBottom(item);
                return;
            }
            Point at = baseItem.Location;
            int height = Math.Max(1, item.PreferredHeight(baseItem.Size.Width));
            int width = Math.Max(1, baseItem.Size.Width / 2);
            switch (insertType)
            {
                case InsertType.Top:
                case InsertType.Bottom:
                    int y = insertType == InsertType.Top ? at.Y : at.Y + baseItem.Size.Height;
                    // Rows from the new one down move down to make room.
                    foreach (BaseLayoutItem child in _items)
                    {
                        if (child.Location.Y >= y) child.Location = new Point(child.Location.X, child.Location.Y + height);
                    }
                    item.Location = new Point(at.X, y);
                    item.Size = new Size(baseItem.Size.Width, height);
                    break;
                default:
                    int x = insertType == InsertType.Left ? at.X : at.X + baseItem.Size.Width;
                    foreach (BaseLayoutItem child in _items)
                    {
                        if (child.Location.Y == at.Y && child.Location.X >= x) child.Location = new Point(child.Location.X + width, child.Location.Y);
                    }
                    item.Location = new Point(x, at.Y);
                    item.Size = new Size(width, baseItem.Size.Height);
                    break;
            }
            _items.Add(item);
        }

        internal override IEnumerable<BaseLayoutItem> Descendants()
        {
            yield return this;
            foreach (BaseLayoutItem item in _items)
            {
                foreach (BaseLayoutItem descendant in item.Descendants()) yield return descendant;
            }
        }

        internal override void SetShown(bool shown)
        {
            foreach (BaseLayoutItem item in _items) item.SetShown(shown);
        }

        internal override bool Stretches { get { return true; } }

        const int CaptionHeight = 18, BorderSpace = 6;

        bool ShowsCaption { get { return _groupBordersVisible && TextVisible && Text != ""; } }

        Rectangle ContentOf(Rectangle bounds)
        {
            int top = Padding.Top, left = Padding.Left, right = Padding.Right, bottom = Padding.Bottom;
            if (_groupBordersVisible)
            {
                top += ShowsCaption ? CaptionHeight : BorderSpace;
                left += BorderSpace;
                right += BorderSpace;
                bottom += BorderSpace;
            }
            return new Rectangle(bounds.X + left, bounds.Y + top, Math.Max(0, bounds.Width - left - right), Math.Max(0, bounds.Height - top - bottom));
        }

        /// <summary>The items in rows: one row per Location.Y, each ordered by Location.X.</summary>
        internal List<List<BaseLayoutItem>> Rows()
        {
            SortedDictionary<int, List<BaseLayoutItem>> rows = new SortedDictionary<int, List<BaseLayoutItem>>();
            foreach (BaseLayoutItem item in _items)
            {
                List<BaseLayoutItem> row;
                if (!rows.TryGetValue(item.Location.Y, out row)) rows[item.Location.Y] = row = new List<BaseLayoutItem>();
                row.Add(item);
            }
            List<List<BaseLayoutItem>> result = new List<List<BaseLayoutItem>>();
            foreach (List<BaseLayoutItem> row in rows.Values)
            {
                List<BaseLayoutItem> sorted = new List<BaseLayoutItem>(row);
                sorted.Sort(delegate(BaseLayoutItem a, BaseLayoutItem b)
                {
                    int order = a.Location.X.CompareTo(b.Location.X);
                    return order != 0 ? order : row.IndexOf(a).CompareTo(row.IndexOf(b));
                });
                result.Add(sorted);
            }
            return result;
        }

        /// <summary>The height of each row: its tallest item's, each item sharing the width equally.</summary>
        static List<int> RowHeights(List<List<BaseLayoutItem>> rows, int width)
        {
            List<int> heights = new List<int>();
            foreach (List<BaseLayoutItem> row in rows)
            {
                int rowHeight = 0;
                foreach (BaseLayoutItem item in row) rowHeight = Math.Max(rowHeight, item.PreferredHeight(width / row.Count));
                heights.Add(rowHeight);
            }
            return heights;
        }

        internal override int PreferredHeight(int width)
        {
            Rectangle content = ContentOf(new Rectangle(0, 0, width, 1000));
            int height = 1000 - content.Height;
            foreach (int rowHeight in RowHeights(Rows(), content.Width)) height += rowHeight;
            return height;
        }

        internal int TextWidth(Font font)
        {
            int width = 0;
            foreach (BaseLayoutItem item in _items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem != null) width = Math.Max(width, controlItem.TextWidth(font));
            }
            return width;
        }

        internal override void Arrange(Rectangle bounds)
        {
            Bounds = bounds;
            Rectangle content = ContentOf(bounds);
            LayoutControl owner = Owner;
            Font font = owner == null ? Control.DefaultFont : owner.Font;
            bool align = owner == null || owner.OptionsItemText.TextAlignMode != DevExpress.XtraLayout.TextAlignMode.AutoSize;
            int groupTextWidth = TextWidth(font);
            List<List<BaseLayoutItem>> rows = Rows();
            List<int> heights = RowHeights(rows, content.Width);
            int total = 0;
            foreach (int rowHeight in heights) total += rowHeight;
            // The height left over goes to the last row.
            if (heights.Count > 0 && total < content.Height) heights[heights.Count - 1] += content.Height - total;
            int y = content.Y;
            for (int r = 0; r < rows.Count; r++)
            {
                List<BaseLayoutItem> row = rows[r];
                // Items whose share would be narrower than their MinWidth get that width; the others share the rest.
                List<BaseLayoutItem> atMin = new List<BaseLayoutItem>();
                int weights, rest;
                bool more;
                do
                {
                    weights = 0;
                    rest = content.Width;
                    foreach (BaseLayoutItem item in row)
                        if (atMin.Contains(item)) rest -= item.MinWidth(font); else weights += Math.Max(1, item.Size.Width);
                    more = false;
                    foreach (BaseLayoutItem item in row)
                        if (!atMin.Contains(item) && rest * Math.Max(1, item.Size.Width) / weights < item.MinWidth(font)) { atMin.Add(item); more = true; }
                } while (more);
                int x = content.X;
                for (int i = 0; i < row.Count; i++)
                {
                    BaseLayoutItem item = row[i];
                    int width = atMin.Contains(item) ? item.MinWidth(font) : i == row.Count - 1 ? content.Right - x : rest * Math.Max(1, item.Size.Width) / weights;
                    LayoutControlItem controlItem = item as LayoutControlItem;
                    if (controlItem != null) controlItem.AlignedTextWidth = align && row.Count == 1 ? groupTextWidth : controlItem.TextWidth(font);
                    item.Arrange(new Rectangle(x, y, Math.Max(0, width), heights[r]));
                    x += width;
                }
                y += heights[r];
            }
        }

        /// <summary>
        /// Group frames and captions are drawn as plain lines and text in system colours, not in a
        /// DevExpress skin.
        /// </summary>
        internal override void Paint(Graphics graphics, Font font)
        {
            if (_groupBordersVisible && Parent != null)
            {
                Rectangle frame = new Rectangle(Bounds.X + 2, Bounds.Y + (ShowsCaption ? CaptionHeight / 2 : 2), Bounds.Width - 5, Bounds.Height - (ShowsCaption ? CaptionHeight / 2 : 2) - 3);
                ControlPaint.DrawBorder(graphics, frame, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                if (ShowsCaption)
                {
                    Size size = TextRenderer.MeasureText(Text, font);
                    Rectangle caption = new Rectangle(Bounds.X + 8, Bounds.Y, size.Width + 4, CaptionHeight);
                    using (Brush brush = new SolidBrush(SystemColors.Control)) graphics.FillRectangle(brush, caption);
                    TextRenderer.DrawText(graphics, Text, font, caption, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
                }
            }
            foreach (BaseLayoutItem item in _items) item.Paint(graphics, font);
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
    }

    /// <summary>A group of groups (tab pages); the stand-in shows the pages one below the other.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        public TabbedControlGroup()
        {
            GroupBordersVisible = false;
        }

        public BaseItemCollection TabPages { get { return Items; } }
    }

    /// <summary>A container that places the controls of its layout items (see the file comment).</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        readonly OptionsItemText _optionsItemText = new OptionsItemText();
        readonly List<BaseLayoutItem> _hidden = new List<BaseLayoutItem>();
        LayoutControlGroup _root;
        Type _customizationFormType = typeof(CustomizationForm);
        CustomizationForm _customizationForm;
        byte[] _defaultLayout;
        int _initCount;
        Point _arrangedAt;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
            LayoutControlGroup root = new LayoutControlGroup();
            root.Name = "Root";
            root.GroupBordersVisible = false;
            root.TextVisible = false;
            Root = root;
        }

        public OptionsItemText OptionsItemText { get { return _optionsItemText; } }

        /// <summary>
        /// AllowCustomizationMenu is stored but never read, so no customization menu opens on
        /// right-click. In DevExpress this property turns that menu on.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; }

        public LayoutControlGroup Root
        {
            get { return _root; }
            set
            {
                if (_root != null) _root.RootOf = null;
                _root = value;
                if (_root != null) _root.RootOf = this;
                OnItemsChanged();
            }
        }

        /// <summary>Every item: those in the layout (groups included) and the hidden ones.</summary>
        public ReadOnlyItemCollection Items
        {
            get
            {
                List<BaseLayoutItem> items = new List<BaseLayoutItem>();
                if (_root != null) items.AddRange(_root.Descendants());
                foreach (BaseLayoutItem item in _hidden) items.AddRange(item.Descendants());
                return new ReadOnlyItemCollection(this, items);
            }
        }

        /// <summary>The items waiting in the customization form's list.</summary>
        public IList<BaseLayoutItem> HiddenItems { get { return _hidden.AsReadOnly(); } }

        /// <summary>The customization form shown last, kept after it closes.</summary>
        public CustomizationForm CustomizationForm { get { return _customizationForm; } }

        /// <summary>Raised when the customization form closes.</summary>
        public event EventHandler HideCustomization;

        internal event EventHandler ItemsChanged;

        public LayoutControlItem AddItem(string text, Control control)
        {
            return _root.AddItem(text, control);
        }

        public LayoutControlGroup AddGroup(string text)
        {
            return _root.AddGroup(text);
        }

        internal void AddHidden(BaseLayoutItem item)
        {
            item.OwnerHidden = this;
            _hidden.Add(item);
            item.SetShown(false);
            OnItemsChanged();
        }

        internal void RemoveHidden(BaseLayoutItem item)
        {
            _hidden.Remove(item);
            item.OwnerHidden = null;
            OnItemsChanged();
        }

        internal void RemoveAllItems()
        {
            foreach (BaseLayoutItem item in new List<BaseLayoutItem>(_hidden)) RemoveHidden(item);
            if (_root != null) _root.Items.Clear();
        }

        /// <summary>Makes the item's control a child of this control.</summary>
        internal void Adopt(LayoutControlItem item)
        {
            if (item.Control != null && item.Control.Parent != this) Controls.Add(item.Control);
            if (item.Control != null && item.IsHidden) item.Control.Visible = false;
        }

        internal void OnItemsChanged()
        {
            if (_initCount > 0) return;
            foreach (BaseLayoutItem item in Items)
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem != null) Adopt(controlItem);
            }
            if (ItemsChanged != null) ItemsChanged(this, EventArgs.Empty);
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_root == null || _initCount > 0) return;
            int width = ClientSize.Width;
            int height = _root.PreferredHeight(width);
            if (AutoScrollMinSize.Height != height) AutoScrollMinSize = new Size(0, height);
            _arrangedAt = AutoScrollPosition;
            _root.Arrange(new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, width, Math.Max(height, ClientSize.Height)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Scrolling moves the controls but arranges nothing, so the captions are drawn as far moved as the controls.
            e.Graphics.TranslateTransform(AutoScrollPosition.X - _arrangedAt.X, AutoScrollPosition.Y - _arrangedAt.Y);
            if (_root != null) _root.Paint(e.Graphics, Font);
        }

        public void BeginInit() { _initCount++; }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            OnItemsChanged();
        }

        public void RegisterUserCustomizatonForm(Type formType)
        {
            _customizationFormType = formType;
        }

        /// <summary>Opens a new customization form of the registered type beside the layout.</summary>
        public void ShowCustomizationForm()
        {
            CustomizationForm form = (CustomizationForm)Activator.CreateInstance(_customizationFormType);
            form.OwnerControl = this;
            _customizationForm = form;
            form.FormClosed += delegate
            {
                if (HideCustomization != null) HideCustomization(this, EventArgs.Empty);
            };
            form.Show(FindForm());
        }

        /// <summary>Keeps the current layout, for RestoreDefaultLayout.</summary>
        public void SetDefaultLayout()
        {
            MemoryStream stream = new MemoryStream();
            SaveLayoutToStream(stream);
            _defaultLayout = stream.ToArray();
        }

        public void RestoreDefaultLayout()
        {
            if (_defaultLayout != null) RestoreLayoutFromStream(new MemoryStream(_defaultLayout));
        }

        /// <summary>
        /// The XML written here uses this stub's own Layout and Item elements, not the
        /// XtraSerializer format that DevExpress writes.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("Layout");
                foreach (BaseLayoutItem item in Items)
                {
                    if (item == _root || string.IsNullOrEmpty(item.Name)) continue;
                    writer.WriteStartElement("Item");
                    writer.WriteAttributeString("Name", item.Name);
                    writer.WriteAttributeString("Parent", item.Parent == null ? "" : item.Parent.Name ?? "");
                    writer.WriteAttributeString("Hidden", item.IsHidden ? "true" : "false");
                    writer.WriteAttributeString("X", item.Location.X.ToString());
                    writer.WriteAttributeString("Y", item.Location.Y.ToString());
                    writer.WriteAttributeString("Width", item.Size.Width.ToString());
                    writer.WriteAttributeString("Height", item.Size.Height.ToString());
                    writer.WriteAttributeString("Text", item.Text);
                    writer.WriteAttributeString("TextVisible", item.TextVisible ? "true" : "false");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Places the items the stream names as it says; the items it does not name are hidden.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            Dictionary<string, BaseLayoutItem> byName = new Dictionary<string, BaseLayoutItem>();
            foreach (BaseLayoutItem item in Items)
            {
                if (item != _root && !string.IsNullOrEmpty(item.Name) && !byName.ContainsKey(item.Name)) byName[item.Name] = item;
            }
            _initCount++;
            try
            {
                List<BaseLayoutItem> named = new List<BaseLayoutItem>();
                foreach (XmlElement element in document.DocumentElement.SelectNodes("Item"))
                {
                    BaseLayoutItem item;
                    if (!byName.TryGetValue(element.GetAttribute("Name"), out item)) continue;
                    named.Add(item);
                    item.Location = new Point(int.Parse(element.GetAttribute("X")), int.Parse(element.GetAttribute("Y")));
                    item.Size = new Size(int.Parse(element.GetAttribute("Width")), int.Parse(element.GetAttribute("Height")));
                    item.Text = element.GetAttribute("Text");
                    item.TextVisible = element.GetAttribute("TextVisible") != "false";
                    item.Detach();
                    BaseLayoutItem parent;
                    if (element.GetAttribute("Hidden") == "true")
                        AddHidden(item);
                    else if (byName.TryGetValue(element.GetAttribute("Parent"), out parent) && parent is LayoutGroup)
                        ((LayoutGroup)parent).Items.Add(item);
                    else
                        _root.Items.Add(item);
                }
                // An item the stream does not name is hidden, unless its group is unnamed too and goes with it.
                foreach (BaseLayoutItem item in byName.Values)
                {
                    if (!named.Contains(item) && !item.IsHidden && (item.Parent == null || item.Parent == _root || named.Contains(item.Parent)))
                    {
                        item.Detach();
                        AddHidden(item);
                    }
                }
            }
            finally
            {
                _initCount--;
            }
            foreach (BaseLayoutItem item in Items) item.SetShown(!item.IsHidden && !InHiddenGroup(item));
            OnItemsChanged();
        }

        static bool InHiddenGroup(BaseLayoutItem item)
        {
            for (BaseLayoutItem parent = item.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.IsHidden) return true;
            }
            return false;
        }
    }
}

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>The list of hidden items; double-clicking one puts it back into the layout.</summary>
    public class HiddenItemsList : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// The form beside a layout control while its layout is edited: a tree of the items in the
    /// layout (double-click or Delete hides one), the list of hidden items (double-click shows one
    /// at the bottom) and the properties of the selected item. Derived forms add their own buttons
    /// to layoutControlGroup1.
    /// </summary>
    public class CustomizationForm : Form
    {
        protected LayoutControl layoutControl1;
        protected FlowLayoutPanel buttonsPanel1;
        protected TreeView layoutTreeView1;
        protected HiddenItemsList hiddenItemsList1;
        protected PropertyGrid customizationPropertyGrid1;
        protected LayoutControlGroup layoutControlGroup1;
        protected LayoutControlItem buttonsPanelItem;
        protected TabbedControlGroup tabbedControlGroup1;
        protected LayoutControlGroup layoutTreeViewGroup;
        protected LayoutControlItem layoutTreeViewItem;
        protected LayoutControlGroup hiddenItemsGroup;
        protected LayoutControlItem hiddenItemsListItem;
        protected LayoutControlItem propertyGridItem;
        protected SplitterItem splitterItem1;
        LayoutControl _ownerControl;

        public CustomizationForm()
        {
            layoutControl1 = new LayoutControl();
            buttonsPanel1 = new FlowLayoutPanel();
            layoutTreeView1 = new TreeView();
            hiddenItemsList1 = new HiddenItemsList();
            customizationPropertyGrid1 = new PropertyGrid();
            layoutControlGroup1 = layoutControl1.Root;
            layoutControlGroup1.Name = "layoutControlGroup1";
            buttonsPanel1.Height = 25;
            layoutTreeView1.Height = 120;
            hiddenItemsList1.IntegralHeight = false;
            hiddenItemsList1.Height = 150;
            customizationPropertyGrid1.ToolbarVisible = false;
            customizationPropertyGrid1.HelpVisible = false;
            layoutControl1.Controls.AddRange(new Control[] { buttonsPanel1, layoutTreeView1, hiddenItemsList1, customizationPropertyGrid1 });
            layoutControl1.Dock = DockStyle.Fill;

            buttonsPanelItem = NewItem("buttonsPanelItem", buttonsPanel1, new Point(0, 0), new Size(230, 35));
            layoutControlGroup1.Items.Add(buttonsPanelItem);
            tabbedControlGroup1 = new TabbedControlGroup();
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Location = new Point(0, 35);
            tabbedControlGroup1.Size = new Size(114, 276);
            layoutTreeViewGroup = NewGroup("layoutTreeViewGroup", "Layout Tree View");
            layoutTreeViewItem = NewItem("layoutTreeViewItem", layoutTreeView1, new Point(0, 0), new Size(94, 236));
            layoutTreeViewGroup.Items.Add(layoutTreeViewItem);
            layoutTreeViewGroup.Location = new Point(0, 1);
            hiddenItemsGroup = NewGroup("hiddenItemsGroup", "Hidden Items");
            hiddenItemsListItem = NewItem("hiddenItemsListItem", hiddenItemsList1, new Point(0, 0), new Size(94, 236));
            hiddenItemsGroup.Items.Add(hiddenItemsListItem);
            tabbedControlGroup1.Items.AddRange(new BaseLayoutItem[] { hiddenItemsGroup, layoutTreeViewGroup });
            layoutControlGroup1.Items.Add(tabbedControlGroup1);
            splitterItem1 = new SplitterItem();
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Location = new Point(114, 35);
            splitterItem1.Size = new Size(6, 276);
            layoutControlGroup1.Items.Add(splitterItem1);
            propertyGridItem = NewItem("propertyGridItem", customizationPropertyGrid1, new Point(120, 35), new Size(110, 276));
            layoutControlGroup1.Items.Add(propertyGridItem);
            Controls.Add(layoutControl1);

            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Text = "Customization";

            hiddenItemsList1.DisplayMember = "Text";
            hiddenItemsList1.DoubleClick += delegate
            {
                ItemEntry entry = hiddenItemsList1.SelectedItem as ItemEntry;
                if (entry != null) entry.Item.RestoreFromCustomization();
            };
            layoutTreeView1.AfterSelect += delegate(object sender, TreeViewEventArgs e)
            {
                customizationPropertyGrid1.SelectedObject = e.Node == null ? null : e.Node.Tag;
            };
            layoutTreeView1.NodeMouseDoubleClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { HideNodeItem(e.Node); };
            layoutTreeView1.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Delete) HideNodeItem(layoutTreeView1.SelectedNode);
            };
        }

        /// <summary>The form opens tall enough to show its lists; derived forms may widen it.</summary>
        protected override void OnLoad(EventArgs e)
        {
            Height = Math.Max(Height, 560);
            base.OnLoad(e);
        }

        static LayoutControlItem NewItem(string name, Control control, Point location, Size size)
        {
            LayoutControlItem item = new LayoutControlItem();
            item.Name = name;
            item.Control = control;
            item.TextVisible = false;
            item.Location = location;
            item.Size = size;
            return item;
        }

        static LayoutControlGroup NewGroup(string name, string text)
        {
            LayoutControlGroup group = new LayoutControlGroup();
            group.Name = name;
            group.Text = text;
            return group;
        }

        /// <summary>The layout control being customized.</summary>
        public LayoutControl OwnerControl
        {
            get { return _ownerControl; }
            internal set
            {
                _ownerControl = value;
                _ownerControl.ItemsChanged += OwnerItemsChanged;
                FormClosed += delegate { _ownerControl.ItemsChanged -= OwnerItemsChanged; };
                Point corner = _ownerControl.PointToScreen(new Point(_ownerControl.Width, 0));
                Location = new Point(Math.Max(0, corner.X - Width), Math.Max(0, corner.Y));
                FillLists();
            }
        }

        void OwnerItemsChanged(object sender, EventArgs e)
        {
            FillLists();
        }

        void HideNodeItem(TreeNode node)
        {
            BaseLayoutItem item = node == null ? null : node.Tag as BaseLayoutItem;
            if (item != null && item != _ownerControl.Root) item.HideToCustomization();
        }

        class ItemEntry
        {
            public ItemEntry(BaseLayoutItem item) { Item = item; }
            public BaseLayoutItem Item { get; private set; }
            public string Text { get { return CaptionOf(Item); } }
            public override string ToString() { return Text; }
        }

        static string CaptionOf(BaseLayoutItem item)
        {
            if (!string.IsNullOrEmpty(item.Text)) return item.Text;
            if (!string.IsNullOrEmpty(item.CustomizationFormText)) return item.CustomizationFormText;
            return item.Name ?? item.GetType().Name;
        }

        /// <summary>Shows the owner's layout as a tree and its hidden items as a list.</summary>
        protected void FillLists()
        {
            if (_ownerControl == null) return;
            hiddenItemsList1.BeginUpdate();
            hiddenItemsList1.Items.Clear();
            foreach (BaseLayoutItem item in _ownerControl.HiddenItems) hiddenItemsList1.Items.Add(new ItemEntry(item));
            hiddenItemsList1.EndUpdate();
            layoutTreeView1.BeginUpdate();
            layoutTreeView1.Nodes.Clear();
            layoutTreeView1.Nodes.Add(NodeOf(_ownerControl.Root));
            layoutTreeView1.ExpandAll();
            layoutTreeView1.EndUpdate();
        }

        static TreeNode NodeOf(BaseLayoutItem item)
        {
            TreeNode node = new TreeNode(CaptionOf(item));
            node.Tag = item;
            LayoutGroup group = item as LayoutGroup;
            if (group != null)
            {
                foreach (List<BaseLayoutItem> row in group.Rows())
                {
                    foreach (BaseLayoutItem child in row) node.Nodes.Add(NodeOf(child));
                }
            }
            return node;
        }
    }
}
