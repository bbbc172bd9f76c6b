// Stand-in for the DevExpress suite (no package registry serves it): the look-and-feel component, the
// combo box editor and the repository items (editor settings) the project calls, on plain WinForms
// controls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }

    /// <summary>Holds the application-wide look and feel; WinForms draws with its own theme.</summary>
    public class DefaultLookAndFeel : Component
    {
        readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();

        public DefaultLookAndFeel(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo column in columns) Add(column); }
    }

    /// <summary>Combo items; when owned by an editor every change is mirrored into its ComboBox.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        readonly ComboBox _owner;

        internal ComboBoxItemCollection(ComboBox owner) { _owner = owner; }

        public void AddRange(object[] items) { foreach (object item in items) Add(item); }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            if (_owner != null) _owner.Items.Insert(index, item);
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            if (_owner != null) _owner.Items[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (_owner != null) _owner.Items.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (_owner != null) _owner.Items.Clear();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>
        /// BeginInit and EndInit do nothing here, whereas DevExpress holds back setting changes
        /// until EndInit. Each setter here takes effect at once.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) Add(item); }
    }

    /// <summary>Combo settings; for a ComboBoxEdit they are applied to its ComboBox at once.</summary>
    public class RepositoryItemComboBox : RepositoryItem
    {
        readonly ComboBox _owner;
        readonly ComboBoxItemCollection _items;
        TextEditStyles _textEditStyle;
        bool _readOnly;
        int _popupFormWidth, _dropDownRows = 7;

        public RepositoryItemComboBox() : this(null) { }

        internal RepositoryItemComboBox(ComboBox owner)
        {
            _owner = owner;
            _items = new ComboBoxItemCollection(owner);
        }

        public ComboBoxItemCollection Items { get { return _items; } }
        /// <summary>
        /// Buttons are only stored. The ComboBox shows nothing but its own drop-down arrow, whereas
        /// DevExpress draws these editor buttons beside the text.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get { return _textEditStyle; }
            set
            {
                _textEditStyle = value;
                // DisableTextEditor and HideTextEditor both give a DropDownList, which still shows
                // the chosen item's text. DevExpress's HideTextEditor shows no text box at all.
                if (_owner != null)
                    _owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            // ReadOnly disables the whole ComboBox, so it greys out and takes no focus. A
            // read-only DevExpress editor stays enabled, and its text can be focused and selected.
            set { _readOnly = value; if (_owner != null) _owner.Enabled = !value; }
        }

        public int PopupFormWidth
        {
            get { return _popupFormWidth; }
            set { _popupFormWidth = value; if (_owner != null && value > 0) _owner.DropDownWidth = value; }
        }

        public int DropDownRows
        {
            get { return _dropDownRows; }
            set { _dropDownRows = value; if (_owner != null) _owner.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        }
    }

    /// <summary>Lookup settings; for a LookUpEdit a change of the list or display member reloads it.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemBaseEdit
    {
        readonly LookUpColumnInfoCollection _columns = new LookUpColumnInfoCollection();
        object _dataSource;
        string _displayMember = "";

        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public string NullText { get; set; } = "";
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? ""; Changed(); } }
        public string ValueMember { get; set; } = "";
        public object DataSource { get { return _dataSource; } set { _dataSource = value; Changed(); } }
        public LookUpColumnInfoCollection Columns { get { return _columns; } }
        public int PopupWidth { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool ShowLines { get; set; } = true;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A ComboBox whose Properties drive its items, style and state.</summary>
    public class ComboBoxEdit : ComboBox
    {
        readonly RepositoryItemComboBox _properties;
        object _editValue;

        public ComboBoxEdit()
        {
            _properties = new RepositoryItemComboBox(this);
            BaseEdit.ParseDBNullAsNull(this);
            // A pick in a list-only combo raises SelectedIndexChanged alone under Mono.
            EventHandler changed = delegate
            {
                if (Text != GetItemText(_editValue)) _editValue = SelectedIndex >= 0 ? SelectedItem : Text;
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            };
            TextChanged += changed;
            SelectedIndexChanged += changed;
        }

        /// <summary>The value set, or else the item chosen (the text typed); bound by the layout panes.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get { return _editValue; }
            set { _editValue = value; Text = GetItemText(value); }
        }

        public event EventHandler EditValueChanged;

        /// <summary>
        /// StyleController is only stored. Nothing here applies its appearance to the editor, as
        /// DevExpress does.
        /// </summary>
        public object StyleController { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties { get { return _properties; } }
    }
}
