// Stand-in for the DevExpress suite (see Editors.cs): the radio group editor, a row of radio
// buttons whose EditValue is the Value of the chosen item, bindable like the other editors.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed = delegate { };

        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem item in items) Add(item); }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItemBaseEdit
    {
        readonly RadioGroupItemCollection _items = new RadioGroupItemCollection();

        public RepositoryItemRadioGroup()
        {
            _items.Changed = delegate { Changed(); };
        }

        public RadioGroupItemCollection Items { get { return _items; } }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// One radio button per item; choosing one sets EditValue to the item's Value. The buttons share
    /// one row when their texts fit in the width or there is no height for more rows, else each takes
    /// a row of its own.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        readonly Panel _panel = new Panel();
        readonly RepositoryItemRadioGroup _properties = new RepositoryItemRadioGroup();
        bool _loading;

        public RadioGroup()
        {
            _panel.Layout += delegate { ArrangeButtons(); };
            _properties.Changed = delegate { LoadItems(); OnPropertiesChanged(); };
            AddInner();
        }

        protected override Control Inner { get { return _panel; } }

        public RepositoryItemRadioGroup Properties { get { return _properties; } }

        /// <summary>The index of the chosen item, -1 for none.</summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < _properties.Items.Count; i++)
                    if (ItemValueEquals(_properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < _properties.Items.Count ? _properties.Items[value].Value : null; }
        }

        /// <summary>A bound value may come as another numeric type than the item's value (a bit as bool, an int as long).</summary>
        static bool ItemValueEquals(object itemValue, object value)
        {
            if (Equals(itemValue, value)) return true;
            if (itemValue == null || value == null || value == DBNull.Value) return false;
            try
            {
                return Equals(itemValue, Convert.ChangeType(value, itemValue.GetType()));
            }
            catch (Exception)
            {
                return false;
            }
        }

        void LoadItems()
        {
            _loading = true;
            try
            {
                _panel.Controls.Clear();
                foreach (RadioGroupItem item in _properties.Items)
                {
                    RadioButton button = new RadioButton();
                    button.Text = item.Description;
                    button.Tag = item;
                    button.Enabled = !_properties.ReadOnly;
                    button.CheckedChanged += delegate(object sender, EventArgs e)
                    {
                        RadioButton checkedButton = (RadioButton)sender;
                        if (!_loading && checkedButton.Checked) UserChanged(((RadioGroupItem)checkedButton.Tag).Value);
                    };
                    _panel.Controls.Add(button);
                }
            }
            finally
            {
                _loading = false;
            }
            ShowValue();
        }

        /// <summary>The width of a button's round glyph and its text.</summary>
        static int ButtonWidth(Control button)
        {
            return TextRenderer.MeasureText(button.Text, button.Font).Width + 20;
        }

        void ArrangeButtons()
        {
            int width = 0, rowsHeight = 0;
            foreach (Control button in _panel.Controls)
            {
                width += ButtonWidth(button) + 6;
                rowsHeight += button.PreferredSize.Height;
            }
            // This stub lays the buttons out only by this choice between one shared row and one
            // row per button. DevExpress instead arranges the items in the number of columns set
            // by Properties.Columns, and this stub has no such property.
            bool oneRow = width <= _panel.ClientSize.Width || rowsHeight > _panel.ClientSize.Height;
            int x = 0, y = 0;
            foreach (Control button in _panel.Controls)
            {
                int height = button.PreferredSize.Height;
                if (oneRow)
                {
                    button.SetBounds(x, Math.Max(0, (_panel.ClientSize.Height - height) / 2), ButtonWidth(button), height);
                    x += ButtonWidth(button) + 6;
                }
                else
                {
                    button.SetBounds(0, y, _panel.ClientSize.Width, height);
                    y += height;
                }
            }
        }

        protected override void ShowValue()
        {
            _loading = true;
            try
            {
                int index = SelectedIndex;
                for (int i = 0; i < _panel.Controls.Count; i++) ((RadioButton)_panel.Controls[i]).Checked = i == index;
            }
            finally
            {
                _loading = false;
            }
        }

        protected override Size DefaultSize { get { return new Size(100, 23); } }
    }
}
