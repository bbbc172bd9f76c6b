// Stand-in for the DevExpress suite (see Editors.cs): the panel and button of XtraEditors, on WinForms
// controls, as GridContainer (Ixbetor.Common) and its designer code use them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        bool _useBackColor, _useFont, _useForeColor;
        internal Action Changed = delegate { };

        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; Changed(); } }
        public bool UseFont { get { return _useFont; } set { _useFont = value; Changed(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; Changed(); } }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>
    /// A control's colours and font; each counts only while its Options.Use* is set. Without an owner
    /// control (a layout item's caption) the values are read by whoever paints.
    /// </summary>
    public class AppearanceObject
    {
        readonly Control _owner;
        readonly AppearanceOptions _options = new AppearanceOptions();
        readonly TextOptions _textOptions = new TextOptions();
        Color _backColor = Color.Empty, _foreColor = Color.Empty;
        Font _font;

        internal AppearanceObject(Control owner)
        {
            _owner = owner;
            _options.Changed = Apply;
        }

        public AppearanceOptions Options { get { return _options; } }
        public Color BackColor { get { return _backColor; } set { _backColor = value; Apply(); } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Apply(); } }
        public Font Font { get { return _font; } set { _font = value; Apply(); } }
        public TextOptions TextOptions { get { return _textOptions; } }

        void Apply()
        {
            if (_owner == null) return;
            _owner.BackColor = _options.UseBackColor ? _backColor : Color.Empty;
            if (_options.UseForeColor) _owner.ForeColor = _foreColor;
            if (_options.UseFont && _font != null) _owner.Font = _font;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A Panel with DevExpress' appearance and border settings; it has a border unless NoBorder.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject _appearance;
        BorderStyles _borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _appearance = new AppearanceObject(this);
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get { return _appearance; } }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button { }
}
