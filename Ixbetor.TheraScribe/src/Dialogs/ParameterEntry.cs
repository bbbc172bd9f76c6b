/*
 * Builds its inputs at run time. SetParameters lays out a label and an input per parameter, 30
 * pixels apart, remembers each parameter with its control in _inputs, and sizes the form to fit.
 * The OK click walks _inputs and writes each control's value back into its DbParameter.
 * SetParameters is meant to run once before showing, since _inputs only grows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Asks for the values of a report's query parameters: one input per parameter, a date picker
    /// for a date. @CurrentEpisodeID is left out, as Report.HasParameters fills it. OK writes the
    /// entries into the parameters.
    /// </summary>
    public class ParameterEntry : OkCancelDialog
    {
        /// <summary>
        /// Pairs each shown parameter with its input, in the order of the list passed in, minus the
        /// skipped one.
        /// </summary>
        private readonly List<KeyValuePair<DbParameter, Control>> _inputs = new List<KeyValuePair<DbParameter, Control>>();

        public ParameterEntry()
        {
            Text = "Report Parameters";
            _okButton.Click += okButton_Click;
        }

        public void SetParameters(List<DbParameter> parameters)
        {
            foreach (DbParameter param in parameters)
            {
                if (param.ParameterName == "@CurrentEpisodeID")
                    continue;
                // The top comes from the number of inputs already added, so a skipped parameter
                // leaves no gap; the third input sits at 72.
                int top = 12 + _inputs.Count * 30;
                Label label = new Label();
                label.Text = param.ParameterName.TrimStart('@') + ":";
                label.SetBounds(12, top + 3, 100, 20);
                Control input;
                // A name ending in "date" is a date, as Report.Parameters types them.
                if (param.ParameterName.ToLower().EndsWith("date"))
                {
                    DateTimePicker picker = new DateTimePicker();
                    picker.Format = DateTimePickerFormat.Short;
                    // Only an existing DateTime value sets the picker; otherwise it keeps its
                    // default value, the current date.
                    if (param.Value is DateTime)
                        picker.Value = (DateTime)param.Value;
                    input = picker;
                }
                else
                {
                    input = new TextBox();
                    // Convert.ToString turns null or DBNull into an empty box.
                    input.Text = Convert.ToString(param.Value);
                }
                input.Name = param.ParameterName.TrimStart('@');
                input.SetBounds(115, top, 165, 20);
                Controls.Add(label);
                Controls.Add(input);
                _inputs.Add(new KeyValuePair<DbParameter, Control>(param, input));
            }
            // For example, two inputs give a height of 12 + 60 + 40 = 112, which puts the buttons
            // at 77.
            ClientSize = new Size(292, 12 + _inputs.Count * 30 + 40);
            _okButton.Location = new Point(124, ClientSize.Height - 35);
            _cancelButton.Location = new Point(205, ClientSize.Height - 35);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<DbParameter, Control> input in _inputs)
            {
                // A date parameter gets a date-only DateTime; every other parameter gets the box's
                // text as a string.
                if (input.Value is DateTimePicker)
                    input.Key.Value = ((DateTimePicker)input.Value).Value.Date;
                else
                    input.Key.Value = input.Value.Text;
            }
        }
    }
}
