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
        bool _useBackColor;
        internal Action Changed = delegate { };

        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; Changed(); } }
    }

    /// <summary>A control's colours; BackColor counts only while Options.UseBackColor is set.</summary>
    public class AppearanceObject
    {
        readonly Control _owner;
        readonly AppearanceOptions _options = new AppearanceOptions();
        Color _backColor = Color.Empty;

        internal AppearanceObject(Control owner)
        {
            _owner = owner;
            _options.Changed = Apply;
        }

        public AppearanceOptions Options { get { return _options; } }
        public Color BackColor { get { return _backColor; } set { _backColor = value; Apply(); } }

        void Apply() { _owner.BackColor = _options.UseBackColor ? _backColor : Color.Empty; }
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
