/*
 * A Windows Forms user control pairs a date editor with a combo box of times of day and exposes
 * them as one DateTime. The constructor fills the combo with one entry per MinuteIncrement step
 * from midnight, and changing the increment rebuilds that list. Value joins the editor's date with
 * the time typed or chosen in the combo, and its setter splits a DateTime back into both controls.
 * Validating keeps focus in the combo while its text does not parse as a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FENRERA.Windows.Controls
{
    /// <summary>
    /// Summary description for DateTimePicker.
    /// </summary>
    public class DateTimePicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor datePicker;
        private System.Windows.Forms.ComboBox timeCombo;
        /// <summary>
        /// With the default of 15 the list holds 96 entries, 12:00 AM through 11:45 PM.
        /// </summary>
        private int _minuteIncrement = 15;

        public DateTimePicker()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //
            // Populate times
            //
            PopulateTimes();
        }

        private void PopulateTimes()
        {
            DateTime time = DateTime.Today;
            // The loop stops before the next midnight, so that midnight is never added twice.
            while (time < DateTime.Today.AddDays(1))
            {
                timeCombo.Items.Add(time.ToShortTimeString());
                time = time.AddMinutes(_minuteIncrement);
            }
        }

        [Browsable(true)]
        public int MinuteIncrement
        {
            get { return _minuteIncrement; }
            set
            {
                _minuteIncrement = value;
                // Values of zero or less are stored, but the list is not rebuilt.
                if (value <= 0)
                {
                    return;
                }
                // The combo text is saved before clearing and restored afterwards, so the shown
                // time survives the rebuild.
                string text = timeCombo.Text;
                timeCombo.Items.Clear();
                PopulateTimes();
                timeCombo.Text = text;
            }
        }

        public System.DateTime Value
        {
            get
            {
                // The time text is parsed on a fixed day, and that day's midnight is subtracted;
                // for example, "2:30 PM" yields 870 minutes, which are added to the date.
                TimeSpan ts = Convert.ToDateTime("1/1/2001 " + timeCombo.Text) - new DateTime(2001, 1, 1);
                DateTime date = (DateTime)datePicker.DateTime;
                return date.AddMinutes(ts.TotalMinutes);
            }
            set
            {
                // Only the date part goes to the editor, so the combo alone carries the time.
                datePicker.DateTime = value.Date;
                timeCombo.Text = value.ToShortTimeString();
            }
        }

        private void timeCombo_Validating(object sender, CancelEventArgs e)
        {
            DateTime time;
            if (DateTime.TryParse(timeCombo.Text, out time) == false)
            {
                MessageBox.Show("Invalid time value.", Application.ProductName);
                // Cancelling the event keeps focus in the combo until the text is valid.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.datePicker = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.timeCombo = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.datePicker)).BeginInit();
            this.SuspendLayout();
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(0, 0);
            this.datePicker.MaskInput = "{date}";
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(95, 21);
            this.datePicker.TabIndex = 0;
            // 
            // timeCombo
            // 
            this.timeCombo.FormattingEnabled = true;
            this.timeCombo.Location = new System.Drawing.Point(101, 0);
            this.timeCombo.MaxDropDownItems = 12;
            this.timeCombo.Name = "timeCombo";
            this.timeCombo.Size = new System.Drawing.Size(73, 21);
            this.timeCombo.TabIndex = 1;
            this.timeCombo.Validating += new System.ComponentModel.CancelEventHandler(this.timeCombo_Validating);
            // 
            // DateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeCombo);
            this.Controls.Add(this.datePicker);
            this.Name = "DateTimePicker";
            this.Size = new System.Drawing.Size(175, 21);
            ((System.ComponentModel.ISupportInitialize)(this.datePicker)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
