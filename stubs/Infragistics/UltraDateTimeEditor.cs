// Stand-in for Infragistics' UltraDateTimeEditor (Infragistics.Win.UltraWinEditors), which no package
// registry serves: the members the project calls, on a WinForms DateTimePicker.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : System.Windows.Forms.DateTimePicker, ISupportInitialize
    {
        private string _maskInput;

        public UltraDateTimeEditor()
        {
            Format = System.Windows.Forms.DateTimePickerFormat.Short;
        }

        /// <summary>The input mask; "{date}" and "{longdate}" choose the short or long date format.</summary>
        public string MaskInput
        {
            get { return _maskInput; }
            set
            {
                _maskInput = value;
                Format = value == "{longdate}" ? System.Windows.Forms.DateTimePickerFormat.Long : System.Windows.Forms.DateTimePickerFormat.Short;
            }
        }

        /// <summary>The edited date.</summary>
        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
