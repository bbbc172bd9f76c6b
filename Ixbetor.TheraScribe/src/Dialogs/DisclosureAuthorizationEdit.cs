/*
 * Builds a form of labelled inputs for one EpisodeDisclosure. The setter keeps the object and
 * copies its fields into the controls. The OK click copies the controls back into that same object
 * and stamps the current provider. The setter must run before the dialog is shown, because
 * okButton_Click writes into _disclosure unconditionally. Nothing is saved here; the caller reads
 * the changed object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Records a request to disclose a client's information: when, to whom, why, what, and whether
    /// a signed authorization is on file. OK writes the entries into the disclosure.
    /// </summary>
    public class DisclosureAuthorizationEdit : OkCancelDialog
    {
        /// <summary>
        /// The same object is edited in place when OK is clicked.
        /// </summary>
        private EpisodeDisclosure _disclosure;
        private DateTimePicker datePicker = new DateTimePicker();
        private TextBox toWhomText = new TextBox();
        private TextBox agencyText = new TextBox();
        private TextBox purposeText = new TextBox();
        private TextBox whatText = new TextBox();
        private CheckBox authorizationCheck = new CheckBox();

        public DisclosureAuthorizationEdit()
        {
            Text = "Disclosure Request";
            ClientSize = new Size(400, 275);
            StartPosition = FormStartPosition.CenterScreen;
            datePicker.Format = DateTimePickerFormat.Short;
            whatText.Multiline = true;
            whatText.ScrollBars = ScrollBars.Vertical;
            // fields and captions are parallel arrays; index i pairs a caption with its control
            // and sets its row.
            Control[] fields = { datePicker, toWhomText, agencyText, purposeText, whatText };
            string[] captions = { "Date:", "To whom:", "Agency:", "Purpose:", "What is disclosed:" };
            for (int i = 0; i < fields.Length; i++)
            {
                Label label = new Label();
                label.Text = captions[i];
                label.SetBounds(12, 15 + i * 30, 110, 20);
                // Each row sits 30 pixels below the last, with the label 3 pixels lower than its
                // field. Only index 4, the multiline box, is 65 high: top 132 gives a bottom at
                // 197, above the check box at 212.
                fields[i].SetBounds(125, 12 + i * 30, 263, i == 4 ? 65 : 20);
                Controls.Add(label);
                Controls.Add(fields[i]);
            }
            authorizationCheck.Text = "A signed authorization is on file";
            authorizationCheck.SetBounds(125, 212, 263, 20);
            _okButton.Location = new Point(232, 242);
            _okButton.Click += okButton_Click;
            _cancelButton.Location = new Point(313, 242);
            Controls.Add(authorizationCheck);
        }

        /// <summary>The disclosure to edit; its values fill the form.</summary>
        public EpisodeDisclosure EpisodeDisclosure
        {
            set
            {
                _disclosure = value;
                // The picker accepts only dates within its MinDate and MaxDate range.
                datePicker.Value = value.DisclosureDate;
                toWhomText.Text = value.ToWhom;
                agencyText.Text = value.AgencyName;
                purposeText.Text = value.Purpose;
                whatText.Text = value.WhatDisclosed;
                authorizationCheck.Checked = value.IsAuthorizationOnFile;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Date keeps only the day and drops the time of day.
            _disclosure.DisclosureDate = datePicker.Value.Date;
            _disclosure.ToWhom = toWhomText.Text;
            _disclosure.AgencyName = agencyText.Text;
            _disclosure.Purpose = purposeText.Text;
            _disclosure.WhatDisclosed = whatText.Text;
            _disclosure.IsAuthorizationOnFile = authorizationCheck.Checked;
            // The provider is set to the current one on every OK, even when no field changed.
            _disclosure.Provider = BLL.Common.CurrentProvider;
        }
    }
}
