/*
 * Edits one episode's biopsychosocial history across several tabs. The constructor fills the fixed
 * dropdowns and wires the grid add buttons. LoadPane embeds a ProblemPane, sets up the symptom
 * Impact column, then calls LoadData. LoadData fetches four history objects for the current
 * episode and binds each to its binding source. The add handlers append typed rows to collections
 * on _history. CanChange commits edits, checks grids and business rules, then saves all four
 * objects before deferring to the base. A data change on the subject refetches everything.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using FENRERA.Data.BusinessObjects;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;

namespace Ixbetor.TheraScribe.Panes 
{
    public partial class BiopsychosocialHistoryPane2 : BaseEpisodePane
    {
        #region Instance Fields

		/// <summary>
		/// One child pane for the problem tab. LoadPane hands it the subject and hosts it, and
		/// CanChange asks it first.
		/// </summary>
		private ProblemPane _problemPane = new ProblemPane();


        #endregion

        #region Constructors

        public BiopsychosocialHistoryPane2()
        {
            InitializeComponent();
            LoadDropdowns();

            //Default start tab to the first index
            xtraTabControl1.SelectedTabPageIndex = 0;

            // History/Current Status
            priorOutpatientGridContainer.addButton.Click += priorOutpatientAddButton_Click;
            priorInpatientGridContainer.addButton.Click += priorInpatientAddButton_Click;
            
            // Family
            familyInHouseholdGridContainer.addButton.Click += familyInHouseholdAddButton_Click;
            familyOutOfHouseholdGridContainer.addButton.Click += familyOutOfHouseholdAddButton_Click;
            // Both grids share the Relationship column, but each draws its choices from a
            // different named pick list.
            familyInHouseholdGridView.Columns["Relationship"].ColumnEdit = new PickListGridDropdown("Household Member Relationship", familyInHouseholdGridControl);
            familyOutOfHouseholdGridView.Columns["Relationship"].ColumnEdit = new PickListGridDropdown("Child Relationship", familyOutOfHouseholdGridControl);
        }

        /// <summary>
        /// The new row is tagged "Inpatient" and goes into the shared PriorHistories collection.
        /// ResetCurrentItem refreshes the bound history so grids bound to that collection show it.
        /// _history must already be set by LoadData.
        /// </summary>
        void priorInpatientAddButton_Click(object sender, EventArgs e)
        {
            BiopsychosocialPriorHistory priorHistory = new BiopsychosocialPriorHistory { Type = "Inpatient" };

            _history.PriorHistories.Add(priorHistory);
            biopsychosocialHistoryBindingSource.ResetCurrentItem();
        }

        void priorOutpatientAddButton_Click(object sender, EventArgs e)
        {
            BiopsychosocialPriorHistory priorHistory = new BiopsychosocialPriorHistory { Type = "Outpatient" };

            _history.PriorHistories.Add(priorHistory);
            biopsychosocialHistoryBindingSource.ResetCurrentItem();
        }

        void familyInHouseholdAddButton_Click(object sender, EventArgs e)
        {
            // Both family grids add to the same FamilyMembers collection. The Type tag is the only
            // thing separating in-household from out-of-household rows.
            BiopsychosocialFamilyMember familyMember = new BiopsychosocialFamilyMember { Type = "InHousehold" };

            _history.FamilyMembers.Add(familyMember);
            biopsychosocialHistoryBindingSource.ResetCurrentItem();
        }

        void familyOutOfHouseholdAddButton_Click(object sender, EventArgs e)
        {
            BiopsychosocialFamilyMember familyMember = new BiopsychosocialFamilyMember {Type = "OutOfHousehold"};

            _history.FamilyMembers.Add(familyMember);
            biopsychosocialHistoryBindingSource.ResetCurrentItem();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// LoadData runs before the base handler, so the base works with objects already refetched
        /// for the new data.
        /// </summary>
        protected override void _subject_DataChanged(object sender, EventArgs e)
        {
            LoadData();
            base._subject_DataChanged(sender, e);
        }

        #endregion

		#region Methods

		public override void LoadPane()
		{
            base.LoadPane();

            // The subject is handed to the child before its own LoadPane runs.
            _problemPane.Subject = Subject;
            problemTabPage.Controls.Add(_problemPane);

            _problemPane.Dock = DockStyle.Fill;
            _problemPane.LoadPane();

			AllowLayoutCustomizing = false;

			symptomGridContainer.addButton.Click += addSymptomButton_Click;

			// Setup Symptom Impact column
            var impactRepositoryItemLookupEdit = new RepositoryItemLookUpEdit();
            impactRepositoryItemLookupEdit.DataSource = new[] { "Mild", "Moderate", "Severe" };
            impactRepositoryItemLookupEdit.PopupWidth = 200;
            impactRepositoryItemLookupEdit.ShowFooter = false;
            impactRepositoryItemLookupEdit.ShowHeader = false;
            // An empty NullText shows rows without an impact as a blank cell.
            impactRepositoryItemLookupEdit.NullText = "";
			symptomGridView.Columns["Impact"].ColumnEdit = impactRepositoryItemLookupEdit;

			// Loading comes last, after the column editors are in place.
			LoadData();
		}

        private void LoadData()
        {
            // All four history objects are fetched for this same episode ID.
            int episodeId = _subject.CurrentEpisode.EpisodeID;

            _history = BiopsychosocialHistory.GetByEpisodeID(episodeId);
            // While the source still lists only the designer's type, the history is added as its row
            // first, quietly, and the source reset: under Mono the sources bound to its collections
            // fail otherwise, and only a row taken up by a reset passes its changes on to them.
            if (biopsychosocialHistoryBindingSource.DataSource is Type)
            {
                biopsychosocialHistoryBindingSource.RaiseListChangedEvents = false;
                biopsychosocialHistoryBindingSource.Add(_history);
                biopsychosocialHistoryBindingSource.RaiseListChangedEvents = true;
                biopsychosocialHistoryBindingSource.ResetBindings(false);
            }
            // After the first load the source holds the history object itself, so later loads skip
            // the block above.
            biopsychosocialHistoryBindingSource.DataSource = _history;

            _developmentalHistory = BiopsychosocialDevelopmentalHistory.GetByEpisodeID(episodeId);
            biopsychosocialDevelopmentalHistoryBindingSource.DataSource = _developmentalHistory;

            _socioEconcomicHistory = BiopsychosocialSocioEconomicHistory.GetByEpisodeID(episodeId);
            biopsychosocialSocioEconomicHistoryBindingSource.DataSource = _socioEconcomicHistory;

            _substanceUseHistory = BiopsychosocialSubstanceUseHistory.GetByEpisodeID(episodeId);
            biopsychosocialSubstanceAbuseBindingSource.DataSource = _substanceUseHistory;
        }

		/// <summary>
		/// Each value picked in the dialog becomes one symptom, using its display text. Picks are
		/// not checked against symptoms already present. A cancelled dialog adds nothing. Symptoms
		/// are saved separately in CanChange.
		/// </summary>
		private void addSymptomButton_Click(object sender, EventArgs e)
		{
			var select = new ListSelect { Text = "Select Current Symptoms" };
			PickList currentSymptomsPick = PickList.GetPickList("Current Symptoms");
			select.SetSelectionGrid(currentSymptomsPick, "Current Symptom");

			if (select.ShowDialog() == DialogResult.OK)
			{
                ArrayList selectedSymptoms = select.SelectedItems;

                foreach(PickListValue p in selectedSymptoms)
				{
					var symptom = new BiopsychosocialSymptom();
					symptom.Symptom = p.DisplayText;

                    _history.Symptoms.Add(symptom);
				}
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Returns false without saving when the problem pane refuses, when a grid row is invalid,
		/// or when any history object breaks a rule. Otherwise it saves everything and returns the
		/// base result.
		/// </summary>
		public override bool CanChange()
		{
            if (!_problemPane.CanChange())
                return false;

			// Focusing the tab control moves focus off any open editor before the binding sources
			// end their edits.
			xtraTabControl1.Focus();

			// End editing for our binding sources
			foreach (object dataSource in components.Components)
			{
				if (dataSource is BindingSource)
				{
					((BindingSource) dataSource).EndEdit();
				}
			}

			// Check to make sure that the grids are valid.
			foreach (Control control in LayoutControl.Controls)
			{
				if (control is GridContainer)
				{
					if (!((GridContainer) control).IsCurrentRowValid())
					{
						return false;
					}
				}
			}

			// Check for business rule errors.
			string message = null;

			// Only the first failing object is reported, checked in this order: history,
			// developmental, socio-economic, substance use.
			if (!_history.IsValid)
			{
				message = _history.BrokenRules.ToString();
			}
            else if (!_developmentalHistory.IsValid)
            {
                message = _developmentalHistory.BrokenRules.ToString();
            }
            else if (!_socioEconcomicHistory.IsValid)
            {
                message = _socioEconcomicHistory.BrokenRules.ToString();
            }
            else if (!_substanceUseHistory.IsValid)
            {
                message = _substanceUseHistory.BrokenRules.ToString();
            }

			if (message != null)
			{
				MessageBox.Show(message, Application.ProductName);
				return false;
			}
			
			// Saving starts only after every check above has passed. Symptoms are saved after
			// their parent history, which is passed in.
			_history.Save();
			_history.Symptoms.Save(_history);

            _developmentalHistory.Save();
            _socioEconcomicHistory.Save();
            _substanceUseHistory.Save();

			return base.CanChange();
		}

		private void LoadDropdowns()
		{
			// One option array is shared by all seven presence lookups.
			var relationshipsOptions = new[] { "Present entire childhood", "Present part of childhood", "Not present at all" };
			LoadDropdown(familyHistoryMotherPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistoryFatherPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistoryStepmotherPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistoryStepfatherPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistoryBrotherPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistorySisterPresentLookUpEdit, relationshipsOptions);
			LoadDropdown(familyHistoryOtherLookUpEdit, relationshipsOptions);

			var physicalHealthOptions = new[] { "Good", "Fair", "Poor" };
			LoadDropdown(medicalHistoryCurrentPhysicalHealthLookUpEdit, physicalHealthOptions);

			var relationshipOptions = new[] { "Never been in a serious relationship", "Not currently in relationship", "Currently in a serious relationship" };
			LoadDropdown(familyHistoryIntimateRelationshipLookUpEdit, relationshipOptions);

			var satisfactionOptions = new[] { "Very satisfied with relationship", "Satisfied with relationship", "Somewhat satisfied with relationship", "Dissatisfied with relationship", "Very dissatisfied with relationship" };
			LoadDropdown(familyHistoryRelationshipSatisfactionLookUpEdit, satisfactionOptions);
		}

		/// <summary>
		/// Lookups have no header or footer and a blank null text. AllowNullInput is set to False.
		/// The dropdown shows every option up to 12 rows. For example, the five satisfaction
		/// options give 5 rows, and a 20-item list would give 12 rows with scrolling.
		/// </summary>
		private void LoadDropdown(LookUpEdit lookup, string[] contents)
		{
			lookup.Properties.DataSource = contents;
			lookup.Properties.ShowFooter = false;
			lookup.Properties.ShowHeader = false;
			lookup.Properties.NullText = "";
			lookup.Properties.AllowNullInput = DefaultBoolean.False;

			if (contents.Length > 12)
			{
				lookup.Properties.DropDownRows = 12;
			}
			else
			{
				lookup.Properties.DropDownRows = contents.Length;
			}
		}

		/// <summary>
		/// The edit value is cast to int, so it must be boxed as an int. Changes apply only after
		/// the user has modified the group. Once _beenChanged is true it stays true, so later
		/// values set in code also apply. A value of 1 is treated as patient self-report.
		/// </summary>
		private void dataSourceRadioGroup_EditValueChanged(object sender, EventArgs e)
		{
			if (dataSourceRadioGroup.EditValue != null && dataSourceRadioGroup.EditValue != DBNull.Value)
			{
				int editValue = (int) dataSourceRadioGroup.EditValue;
                if (dataSourceRadioGroup.IsModified || _beenChanged)
                {
					// This runs when the value differs from the stored one or nothing is stored
					// yet, so picking the same value again leaves the flags alone.
					if (editValue != _history.SourcesDataSource || _history.SourcesDataSource == null)
					{
                        _beenChanged = true;
						_history.SourcesDataSource = editValue;
						// Every self-report flag across the six areas follows the choice. Picking
						// 1 sets all six true and clears the twelve Other and ParentGuardian
						// flags. Picking 2 afterwards sets the six to false but leaves those
						// twelve flags as they were.
						bool isPatientSelfReport = editValue == 1;
						_history.SourcesDevelopmentalPatientSelfReport = isPatientSelfReport;
						_history.SourcesEmotionalPatientSelfReport = isPatientSelfReport;
						_history.SourcesFamilyPatientSelfReport = isPatientSelfReport;
						_history.SourcesMedicalSubstancePatientSelfReport = isPatientSelfReport;
						_history.SourcesSocioEconomicSelfReport = isPatientSelfReport;
						_history.SourcesSymptomPatientSelfReport = isPatientSelfReport;

						if (isPatientSelfReport)
						{
							_history.SourcesDevelopmentalOther = false;
							_history.SourcesDevelopmentalPatientsParentGuardian = false;
							_history.SourcesEmotionalOther = false;
							_history.SourcesEmotionalPatientsParentGuardian = false;
							_history.SourcesFamilyOther = false;
							_history.SourcesFamilyPatientsParentGuardian = false;
							_history.SourcesMedicalSubstanceOther = false;
							_history.SourcesMedicalSubstancePatientsParentGuardian = false;
							_history.SourcesSocioEconomicOther = false;
							_history.SourcesSocioEconomicPatientsParentGuardian = false;
							_history.SourcesSymptomOther = false;
							_history.SourcesSymptomPatientsParentGuardian = false;
						}
					}
				}
			}
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// The designer components, including the binding sources, are released only on an
			// explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
