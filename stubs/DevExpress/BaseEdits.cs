// Stand-in for the DevExpress suite (see Editors.cs): the value editors the layout panes and list
// dialogs use (text, memo, date, check, spin and lookup editors, a label), each a WinForms control
// around a plain WinForms editor, with EditValue as the bindable value.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>How a value is turned into text: a .NET format string for numbers or dates.</summary>
    public class FormatInfo
    {
        internal Action Changed = delegate { };
        FormatType _formatType;
        string _formatString = "";

        public FormatType FormatType { get { return _formatType; } set { _formatType = value; Changed(); } }
        public string FormatString { get { return _formatString; } set { _formatString = value ?? ""; Changed(); } }

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            IFormattable formattable = value as IFormattable;
            if (formattable != null && _formatString != "") return formattable.ToString(_formatString, CultureInfo.CurrentCulture);
            return value.ToString();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Close, Glyph, SpinUp, SpinDown }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton button in buttons) Add(button); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        internal Action Changed = delegate { };
        string _editMask = "";

        public string EditMask { get { return _editMask; } set { _editMask = value ?? ""; Changed(); } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a value editor; changes are applied to the editor that owns them.</summary>
    public class RepositoryItemBaseEdit : RepositoryItem
    {
        internal Action Changed = delegate { };
        bool _readOnly;

        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Changed(); } }
        /// <summary>
        /// In this stub BorderStyle and AllowNullInput are only stored and nothing reads them,
        /// unlike DevExpress, where they set the editor's border and whether the user can clear its
        /// value.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItemBaseEdit
    {
        readonly FormatInfo _displayFormat = new FormatInfo();
        readonly FormatInfo _editFormat = new FormatInfo();
        readonly DevExpress.XtraEditors.Mask.MaskProperties _mask = new DevExpress.XtraEditors.Mask.MaskProperties();
        int _maxLength;

        public RepositoryItemTextEdit()
        {
            _displayFormat.Changed = _editFormat.Changed = _mask.Changed = delegate { Changed(); };
        }

        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public FormatInfo EditFormat { get { return _editFormat; } }
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get { return _mask; } }
        public string EditMask { get { return _mask.EditMask; } set { _mask.EditMask = value; } }
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; Changed(); } }
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        /// <summary>
        /// The buttons are only collected here; no button is drawn or can be clicked, unlike a
        /// DevExpress button editor, which shows each one beside the text.
        /// </summary>
        public EditorButtonCollection Buttons { get { return _buttons; } }
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        readonly RepositoryItemButtonEdit _vistaTimeProperties = new RepositoryItemButtonEdit();

        public RepositoryItemButtonEdit VistaTimeProperties { get { return _vistaTimeProperties; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal _minValue, _maxValue;
        bool _isFloatValue = true;

        public decimal MinValue { get { return _minValue; } set { _minValue = value; Changed(); } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; Changed(); } }
        public bool IsFloatValue { get { return _isFloatValue; } set { _isFloatValue = value; Changed(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItemBaseEdit
    {
        string _caption = "";

        public string Caption { get { return _caption; } set { _caption = value ?? ""; Changed(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;

        public event EventHandler CheckedChanged;

        internal void RaiseCheckedChanged(object sender)
        {
            if (CheckedChanged != null) CheckedChanged(sender, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        public object StyleController { get; set; }
    }

    /// <summary>An editor with a value (EditValue, bindable, raising EditValueChanged) around an inner WinForms control.</summary>
    public abstract class BaseEdit : BaseControl
    {
        object _editValue;
        bool _updating;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            BindingContextChanged += delegate { FollowBoundLists(); };
            DataBindings.CollectionChanged += delegate { FollowBoundLists(); };
            ParseDBNullAsNull(this);
        }

        /// <summary>An emptied bound list shows no value, as .NET's binding does; Mono's leaves the last row's value.</summary>
        void FollowBoundLists()
        {
            foreach (Binding binding in DataBindings)
            {
                if (binding.BindingManagerBase == null) continue;
                binding.BindingManagerBase.PositionChanged -= ShowNoValueWhenEmpty;
                binding.BindingManagerBase.PositionChanged += ShowNoValueWhenEmpty;
            }
        }

        void ShowNoValueWhenEmpty(object sender, EventArgs e)
        {
            if (((BindingManagerBase)sender).Count == 0) EditValue = null;
        }

        /// <summary>
        /// Mono's binding gives an editor an empty value as DBNull and hands it back so, which a DateTime? or string property
        /// refuses: the editor fails validation, so the focus can't leave it and a form's close, which validates every editor,
        /// is silently held. .NET's binding stores null; so do the editor's bindings.
        /// </summary>
        internal static void ParseDBNullAsNull(Control editor)
        {
            editor.DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
            {
                if (e.Action == CollectionChangeAction.Add) ((Binding)e.Element).Parse += delegate(object b, ConvertEventArgs a) { if (a.Value == DBNull.Value) a.Value = null; };
            };
        }

        protected abstract Control Inner { get; }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(value, _editValue)) return;
                _editValue = value;
                if (!_updating) ShowValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Whether the value was changed by the user since it was last set.</summary>
        public bool IsModified { get; set; }

        public event EventHandler EditValueChanged;
        public event EventHandler PropertiesChanged;

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Called by the inner control when the user changes its value.</summary>
        protected void UserChanged(object value)
        {
            _updating = true;
            try
            {
                IsModified = true;
                EditValue = value;
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected abstract void ShowValue();

        protected virtual void OnPropertiesChanged()
        {
            if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        protected void AddInner()
        {
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        public override string Text
        {
            get { return Inner.Text; }
            set { Inner.Text = value; }
        }
    }

    public class TextEdit : BaseEdit
    {
        readonly TextBox _textBox;
        readonly RepositoryItemTextEdit _properties;

        public TextEdit() : this(new RepositoryItemTextEdit(), false) { }

        internal TextEdit(RepositoryItemTextEdit properties, bool multiline)
        {
            _textBox = new TextBox();
            _textBox.Multiline = multiline;
            if (multiline) _textBox.ScrollBars = ScrollBars.Vertical;
            _properties = properties;
            _properties.Changed = delegate { ApplyProperties(); OnPropertiesChanged(); };
            _textBox.TextChanged += delegate { if (_textBox.Focused) UserChanged(ParseText(_textBox.Text)); };
            _textBox.Leave += delegate { ShowValue(); };
            AddInner();
        }

        protected override Control Inner { get { return _textBox; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get { return _properties; } }

        protected virtual void ApplyProperties()
        {
            _textBox.ReadOnly = _properties.ReadOnly;
            // In this stub a MaxLength of 0 caps the text at 32767 characters, while in DevExpress
            // 0 means no limit.
            _textBox.MaxLength = _properties.MaxLength > 0 ? _properties.MaxLength : 32767;
        }

        /// <summary>Turns the typed text into the value; an empty text is an empty value, as in DevExpress.</summary>
        protected virtual object ParseText(string text)
        {
            return text;
        }

        protected virtual string FormatValue(object value)
        {
            if (_textBox.Focused && _properties.EditFormat.FormatString != "") return _properties.EditFormat.Format(value);
            return _properties.DisplayFormat.Format(value);
        }

        protected override void ShowValue()
        {
            _textBox.Text = FormatValue(EditValue);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit(), true) { }

        protected override Size DefaultSize { get { return new Size(100, 96); } }
    }

    /// <summary>A date editor: the text is read as a date in the current culture; an empty text is no date.</summary>
    public class DateEdit : TextEdit
    {
        /// <summary>
        /// This stub edits the date only as text, with none of the drop-down calendar that
        /// DevExpress's DateEdit opens.
        /// </summary>
        public DateEdit() : base(new RepositoryItemDateEdit(), false)
        {
            Properties.DisplayFormat.FormatType = FormatType.DateTime;
            Properties.DisplayFormat.FormatString = "d";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>The date held when the user cleared the text, until a value is shown again.</summary>
        DateTime? _cleared;

        /// <summary>A format that shows no time of day, as "d", leaves the value's time as it was, also when the text was cleared first.</summary>
        protected override object ParseText(string text)
        {
            DateTime date;
            DateTime? old = EditValue as DateTime? ?? _cleared;
            if (text.Trim() == "")
            {
                _cleared = old;
                return null;
            }
            if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) return EditValue;
            return old != null && FormatValue(old) == FormatValue(old.Value.Date) ? date.Date + old.Value.TimeOfDay : date;
        }

        protected override void ShowValue()
        {
            _cleared = null;
            base.ShowValue();
        }

        protected override string FormatValue(object value)
        {
            string format = Properties.EditMask != "" ? Properties.EditMask : Properties.DisplayFormat.FormatString;
            IFormattable formattable = value as IFormattable;
            if (formattable == null) return value == null ? "" : value.ToString();
            return formattable.ToString(format == "" ? "d" : format, CultureInfo.CurrentCulture);
        }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox _checkBox = new CheckBox();
        readonly RepositoryItemCheckEdit _properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            _checkBox.CheckedChanged += delegate
            {
                if (_checkBox.Checked != Checked) UserChanged(_checkBox.Checked ? _properties.ValueChecked : _properties.ValueUnchecked);
            };
            _properties.Changed = delegate
            {
                _checkBox.AutoCheck = !_properties.ReadOnly;
                _checkBox.Text = _properties.Caption;
                OnPropertiesChanged();
            };
            AddInner();
        }

        protected override Control Inner { get { return _checkBox; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties { get { return _properties; } }

        public bool Checked
        {
            get { return Equals(EditValue, _properties.ValueChecked); }
            set { EditValue = value ? _properties.ValueChecked : _properties.ValueUnchecked; }
        }

        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } }

        public override string Text
        {
            get { return _properties.Caption; }
            set { _properties.Caption = value; }
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            if (CheckStateChanged != null) CheckStateChanged(this, EventArgs.Empty);
            _properties.RaiseCheckedChanged(this);
        }

        protected override void ShowValue()
        {
            _checkBox.Checked = Checked;
        }
    }

    public class SpinEdit : BaseEdit
    {
        readonly NumericUpDown _upDown = new NumericUpDown();
        readonly RepositoryItemSpinEdit _properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            _upDown.Minimum = decimal.MinValue;
            _upDown.Maximum = decimal.MaxValue;
            _upDown.ValueChanged += delegate { if (!Equals(EditValue, _upDown.Value)) UserChanged(_upDown.Value); };
            _properties.Changed = delegate
            {
                bool limited = _properties.MinValue != 0 || _properties.MaxValue != 0;
                _upDown.Minimum = limited ? _properties.MinValue : decimal.MinValue;
                _upDown.Maximum = limited ? _properties.MaxValue : decimal.MaxValue;
                _upDown.DecimalPlaces = _properties.IsFloatValue ? 2 : 0;
                _upDown.ReadOnly = _properties.ReadOnly;
                OnPropertiesChanged();
            };
            AddInner();
        }

        protected override Control Inner { get { return _upDown; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSpinEdit Properties { get { return _properties; } }

        public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }

        protected override void ShowValue()
        {
            decimal value = Convert.ToDecimal(EditValue ?? 0m);
            _upDown.Value = Math.Max(_upDown.Minimum, Math.Min(_upDown.Maximum, value));
        }
    }

    /// <summary>
    /// A drop-down list over Properties.DataSource, showing DisplayMember. EditValue is the
    /// ValueMember of the chosen row, or the row itself when ValueMember is empty.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        readonly ComboBox _comboBox = new ComboBox();
        readonly RepositoryItemLookUpEdit _properties = new RepositoryItemLookUpEdit();
        bool _loading;

        public LookUpEdit()
        {
            // A plain drop-down list shows only each row's DisplayMember text, where DevExpress's
            // LookUpEdit opens a popup with the rows laid out in columns.
            _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboBox.SelectedIndexChanged += delegate
            {
                if (!_loading) UserChanged(ValueOf(_comboBox.SelectedIndex));
            };
            _properties.Changed = delegate { LoadList(); OnPropertiesChanged(); };
            AddInner();
        }

        protected override Control Inner { get { return _comboBox; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemLookUpEdit Properties { get { return _properties; } }

        /// <summary>The index of the chosen row, -1 for none; setting it chooses that row.</summary>
        public int ItemIndex
        {
            get { return _comboBox.SelectedIndex; }
            set { EditValue = ValueOf(value); }
        }

        IList Rows
        {
            get { return _properties.DataSource == null ? new object[0] : ListBindingHelper.GetList(_properties.DataSource) as IList ?? new object[0]; }
        }

        object ValueOf(int index)
        {
            return ValueOf(Rows, index);
        }

        object ValueOf(IList rows, int index)
        {
            if (index < 0 || index >= rows.Count) return null;
            object row = rows[index];
            if (row == null || string.IsNullOrEmpty(_properties.ValueMember)) return row;
            return TypeDescriptor.GetProperties(row)[_properties.ValueMember].GetValue(row);
        }

        string TextOf(object row)
        {
            if (row == null) return _properties.NullText;
            if (string.IsNullOrEmpty(_properties.DisplayMember)) return row.ToString();
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[_properties.DisplayMember];
            object value = property == null ? row : property.GetValue(row);
            return value == null ? "" : value.ToString();
        }

        int IndexOf(IList rows, object value)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                if (Equals(ValueOf(rows, i), value)) return i;
            }
            return -1;
        }

        void LoadList()
        {
            _loading = true;
            try
            {
                // In this stub ReadOnly disables the whole list, so it greys out and can't take
                // focus, whereas a read-only DevExpress editor stays enabled and focusable.
                _comboBox.Enabled = !_properties.ReadOnly;
                _comboBox.MaxDropDownItems = Math.Max(1, Math.Min(100, _properties.DropDownRows));
                _comboBox.Items.Clear();
                IList rows = Rows;
                foreach (object row in rows) _comboBox.Items.Add(TextOf(row));
                _comboBox.SelectedIndex = IndexOf(rows, EditValue);
            }
            finally
            {
                _loading = false;
            }
        }

        protected override void ShowValue()
        {
            _loading = true;
            try
            {
                // A value that matches no row, null included, leaves no row chosen and the box
                // blank in this stub; DevExpress shows NullText for a null value instead.
                _comboBox.SelectedIndex = IndexOf(Rows, EditValue);
            }
            finally
            {
                _loading = false;
            }
        }
    }

    public class LabelControl : Label
    {
        readonly AppearanceObject _appearance;

        public LabelControl() { _appearance = new AppearanceObject(this); _appearance.Options.UseFont = true; }

        public AppearanceObject Appearance { get { return _appearance; } }
        public object StyleController { get; set; }
    }
}
