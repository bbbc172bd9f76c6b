/*
 * Shows a list in a DevExpress grid and returns the rows the user ticks in its first column, an
 * unbound check box column. Callers set the dialog up before showing it: a SetSelectionGrid
 * overload binds the data and adds read-only columns, and other calls add a filter lookup, an
 * extra check box, a custom button, a lines spinner or the library edit button. The check state is
 * not kept in the data source. The CustomUnboundColumnData handler reads and writes it in
 * _itemList, or in _selectedObject when SingleSelection is set. After the library editor closes,
 * the grid is reloaded from the planner tables or from the named library.
 */
#region Using Statements
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows.Dialogs;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Panes;

#endregion

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Inherits the OK and cancel buttons from OkCancelDialog; InitializeComponent only moves them
    /// and hooks the OK click.
    /// </summary>
    public class ListSelect : OkCancelDialog
    {

        #region Public Control Member Declarations

        /// <summary>
        /// An unbound Boolean column at visible index 0. The handlers find it by its Name, so
        /// renaming it would stop the check state from being stored.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn checkColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        protected DevExpress.XtraGrid.GridControl selectGrid;
        protected GridContainer filterGridContainer;
        public GridView selectView;
        protected Label linesLabel;
        protected DevExpress.XtraEditors.SpinEdit linesSpinEdit;
        protected Button libraryButton;
        protected Panel filterPanel;
        protected Label filterLabel;
        protected DevExpress.XtraEditors.LookUpEdit filterLookup;
        protected Button customButton;
        public DevExpress.XtraEditors.CheckEdit selectCheck;

        #endregion

        #region Member Declarations

        /// <summary>
        /// Keys are row objects after any DataRowView is unwrapped, or items passed to the
        /// SelectedItems setter. A true value means the row is checked.
        /// </summary>
        private Dictionary<object, bool> _itemList = new Dictionary<object, bool>();       // records unchecked items as false
        /// <summary>
        /// -1 means no planner group is set, so the library button edits the library named in
        /// _libraryName rather than a planner section.
        /// </summary>
        private short _groupID = -1;
        private bool _singleSelection;
        /// <summary>
        /// The one checked row in SingleSelection mode. It is compared by reference when the grid
        /// asks for a row's check value.
        /// </summary>
        private object _selectedObject;
        private bool _showLineControl;
        private string _libraryName;
        private short _problemID;
        private PlannerSection _plannerSection;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The handler passed to LoadFilterCombo; LoadPlannerData calls it directly for the Client
        /// section.
        /// </summary>
        private EventHandler _filterEvent;
        /// <summary>
        /// The filter row to select when the dialog first opens; it is applied only in
        /// ListSelect_Shown.
        /// </summary>
        private int _filterIndex;

        #endregion

        // Constructor
        public ListSelect()
        {
            InitializeComponent();
        }

        #region Public Methods

        // Load a current set of information into a filter combo
        public void LoadFilterCombo(object filterList, string displayMember, EventHandler filterEvent, string filterName)
        {
            // The grid is moved down and shortened by the panel height only while the panel is
            // still hidden, so a second call does not move it again. For example, a panel height
            // of 31 moves the container top from 9 to 40 and cuts its height from 345 to 314.
            if (!filterPanel.Visible)
            {
                filterGridContainer.Top += filterPanel.Height;
                filterGridContainer.Height -= filterPanel.Height;
            }
            filterPanel.Visible = true;
            filterLabel.Text = filterName;
            filterLookup.Left = filterLabel.Left + filterLabel.Width + 5;
            filterLookup.Width = filterGridContainer.Width - (filterLabel.Width + 2);
            filterLookup.Properties.DataSource = filterList;
            filterLookup.Properties.DisplayMember = displayMember;
            filterLookup.Properties.Columns.Clear();
            // With an empty display member, no column is added to the drop-down list.
            if (displayMember != "")
            {
                filterLookup.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayMember));
            }
            filterLookup.EditValueChanged += filterEvent;
            // Kept so that LoadPlannerData can run the same handler for the Client section.
            _filterEvent = filterEvent;
            // Before the form is shown, the first selection is left to ListSelect_Shown. Once the
            // form is visible, choosing index 0 raises EditValueChanged and runs the filter
            // handler at once.
            if (Visible)
                filterLookup.ItemIndex = 0;
        }

        // Returns the current filtering item
        public object CurrentFilterItem
        {
            get
            {
                // A lookup bound to a DataView yields a DataRowView, so callers are given the
                // underlying DataRow instead.
                if (filterLookup.EditValue is DataRowView)
                    return ((DataRowView)filterLookup.EditValue).Row;
                else
                    return filterLookup.EditValue;
            }
        }

        /// <summary>
        /// The getter reports the lookup's current index, but the setter only stores an index for
        /// ListSelect_Shown to apply. Setting it after the dialog has been shown does not change
        /// the lookup.
        /// </summary>
        public int SelectedFilterIndex
        {
            get { return filterLookup.ItemIndex; }
            set { _filterIndex = value; }
        }

        // True to make one-to-one selection
        public bool SingleSelection
        {
            get { return _singleSelection; }
            set { _singleSelection = value; }
        }

        // Set the library name when it's in library for the edit form
        public string LibraryName
        {
            get { return _libraryName; }
            set 
            { 
                // Clearing the group switches the dialog to library mode, so libraryButton_Click
                // edits and reloads this named library.
                _libraryName = value;
                _groupID = -1;
                ShowLibraryButton();
            }
        }

        // Show a check box with the corresponding text and event
        public void ShowCheckBox(string text, EventHandler checkEvent)
        {
            selectCheck.Text = text;
            selectCheck.Visible = true;
            selectCheck.CheckStateChanged += checkEvent;
            // The handler is run once right away, so the first check state is applied without
            // waiting for the user to change it.
            checkEvent.Invoke(selectCheck, EventArgs.Empty);
        }

        // Show a button with the attached event handler
        public void ShowCustomButton(string text, EventHandler buttonEvent)
        {
            customButton.Visible = true;
            customButton.Text = text;
            customButton.Click += buttonEvent;
        }

        // True to show line control
        public bool ShowLineControl
        {
            get 
            {
                return _showLineControl;
            }
            set
            {
                _showLineControl = value;
                linesSpinEdit.Visible = value;
                linesLabel.Visible = value;
            }
        }

        // Returns the lines to show in the memo edit
        public int LinesShown
        {
            // SpinEdit holds a decimal value, and the designer limits it to the range 1 to 5.
            get { return Convert.ToInt32(linesSpinEdit.EditValue); }
            set { linesSpinEdit.EditValue = value; }
        }

        // Sets the group and problem number and the library edit button
        public void SetLibraryEdit(short groupID, short problemID, PlannerSection section)
        {
            _groupID = groupID;
            _problemID = problemID;
            _plannerSection = section;
            ShowLibraryButton();
        }

        // Set parameters for a problem based list
        public void SetSelectionGrid(short groupID, short problemID, PlannerSection section, string[] fields, string[] fieldDescriptions)
        {
            _groupID = groupID;
            _problemID = problemID;
            _plannerSection = section;
            ShowLibraryButton();
            // LoadPlannerData reads the group, problem and section fields set just above, so they
            // must be assigned first.
            LoadPlannerData(fields, fieldDescriptions);
        }

        /// <summary>Whether the user may edit the planner libraries: unless the provider is
        /// read-only, and always in the free edition.</summary>
        internal static bool CanEditLibraries
        {
            get
            {
                return (Ixbetor.TheraScribe.BLL.Common.CurrentProviderSecurityLevel != SecurityLevel.ReadOnly) ||
                    (Ixbetor.TheraScribe.BLL.Common.EditionMode == BLL.EditionMode.Free);
            }
        }

        // Based on the security level, show the library button
        private void ShowLibraryButton()
        {
            // The button is shown to users who may edit the libraries. Nothing here hides it again.
            if (CanEditLibraries)
                libraryButton.Visible = true;
        }

        // Load data into the planner selection grid
        private void LoadPlannerData(string[] fields, string[] fieldDescriptions)
        {
            // load the data
            object items = null;
            // Definitions, Goals and Objectives each read rows with a table adapter filtered by
            // group and problem. Client and Interventions load nothing here and leave the loading
            // to event handlers.
            if (_plannerSection == PlannerSection.Client)
            {
                // Client rows come from the handler stored by LoadFilterCombo, so LoadFilterCombo
                // must be called before this method.
                _filterEvent.Invoke(selectCheck, EventArgs.Empty);
            }
            else if (_plannerSection == PlannerSection.Definitions)
            {
                BehavioralDefinitionTableAdapter adapter = new BehavioralDefinitionTableAdapter();
                adapter.Connection = Ixbetor.TheraScribe.BLL.Common.CurrentDataProvider.GetConnection();
                items = adapter.GetByProblem(_groupID, _problemID);
            }
            else if (_plannerSection == PlannerSection.Goals)
            {
                GoalTableAdapter adapter = new GoalTableAdapter();
                adapter.Connection = Ixbetor.TheraScribe.BLL.Common.CurrentDataProvider.GetConnection();
                items = adapter.GetByProblem(_groupID, _problemID);
            }
            else if (_plannerSection == PlannerSection.Objectives)
            {
                ObjectiveTableAdapter adapter = new ObjectiveTableAdapter();
                adapter.Connection = Ixbetor.TheraScribe.BLL.Common.CurrentDataProvider.GetConnection();
                items = adapter.GetByProblem(_groupID, _problemID);
            }
            else if (_plannerSection == PlannerSection.Interventions)
            {
                // Flipping the check box twice leaves its value unchanged but raises
                // CheckStateChanged twice, which runs any handler attached through ShowCheckBox.
                selectCheck.Checked = !selectCheck.Checked;
                selectCheck.Checked = !selectCheck.Checked;
            }
            // items stays null for Client and Interventions, so the grid is not rebound here.
            if (items != null)
                SetSelectionGrid(items, fields, fieldDescriptions);
        }

        // Set the selection grid with the appropriate items
        public void SetSelectionGrid(object selectList)
        {
            // With empty field arrays, no columns are added and only the check column is shown.
            SetSelectionGrid(selectList, new string[] { }, new string[] { });
        }

        // Simple string array
        public void SetSelectionGrid(string[] itemArray, string description)
        {
            // Wraps each string in a one-column table so it binds like any other row source. Each
            // row's key in _itemList is a DataRow, which FindItemInList matches by value.
            DataTable table = new DataTable();
            table.Columns.Add("Value", typeof(string));
            foreach (string item in itemArray)
                table.Rows.Add(new string[] { item } );
            SetSelectionGrid(table, "Value", description);
        }

        // Load a pick list
        public void SetSelectionGrid(PickList pickList, string description)
        {
            // Setting LibraryName first makes the library button edit this pick list.
            LibraryName = pickList.Name;
            SetSelectionGrid(pickList.Values, new string[] { "DisplayText" }, new string[] { description });
        }

        // Single field selection
        public void SetSelectionGrid(object selectList, string field, string fieldDescription)
        {
            SetSelectionGrid(selectList, new string[] { field }, new string[] { fieldDescription });
        }

        // Multiple field selection
        public void SetSelectionGrid(object selectList, string[] fields, string[] fieldDescriptions)
        {
            selectGrid.DataSource = selectList;
            int index = 0;
            // Null fields, as in the reload from libraryButton_Click, only rebind the data.
            if (fields != null)
            {
                GridColumn column;
                foreach (string field in fields)
                {
                    // A column that already exists for the field is kept. index still advances so
                    // captions stay lined up with fields, and fieldDescriptions needs at least as
                    // many entries as fields.
                    if (selectView.Columns[field] == null)
                    {
                        column = new DevExpress.XtraGrid.Columns.GridColumn();
                        column.Visible = true;
                        column.FieldName = field;
                        // The +1 keeps the check column at visible index 0. For example, fields
                        // CPTCode and Description get visible indexes 1 and 2.
                        column.VisibleIndex = index + 1;
                        column.Caption = fieldDescriptions[index];
                        column.OptionsColumn.AllowEdit = false;
                        selectView.Columns.Add(column);
                        // ColumnType is read after Add, once the column belongs to the bound view.
                        if((ShowLineControl) && (column.ColumnType == typeof(string)))
                            column.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                    }
                    index++;
                }
            }
            // Columns[0] is checkColumn, the first column added in InitializeComponent.
            selectView.Columns[0].Visible = true;
        }

        // Insert a column into the beginning of the select view
        public void AddColumn(GridColumn column)
        {
            AddColumn(column, null);
        }

        // Insert a column and pass an event handler
        public void AddColumn(GridColumn column, CustomColumnDataEventHandler eventHandler)
        {
            // If a column with the same field name is already present, it is neither added nor
            // given the handler.
            if (selectView.Columns[column.FieldName] == null)
            {
                // The handler is attached to the whole view, so it is called for every unbound
                // column and must check e.Column itself.
                if (eventHandler != null)
                    selectView.CustomUnboundColumnData += eventHandler;
                selectView.Columns.Add(column);
            }
        }

        // Remove a column from the select view
        public void RemoveColumn(string fieldName)
        {
            if (selectView.Columns[fieldName] != null)
                selectView.Columns.Remove(selectView.Columns[fieldName]);
        }

        // Returns a list of selected items
        public ArrayList SelectedItems
        {
            get
            {
                ArrayList items = new ArrayList();
                // In single mode the list always holds exactly one element, which is null if
                // nothing is checked; _okButton_Click keeps the dialog open in that case.
                if (_singleSelection)
                    items.Add(_selectedObject);
                else
                {
                    // Entries set to false by unchecking are skipped.
                    foreach (KeyValuePair<object, bool> pair in _itemList)
                        if(pair.Value) items.Add(pair.Key);
                }
                return items;
            }
            set 
            {
                // Dictionary.Add throws on a duplicate key, so value must not repeat an item
                // already in the list. A pre-checked item need not be the same instance as a row
                // shown later: FindItemInList matches by primary key or by column values.
                foreach (object checkedItem in value)
                {
                    _itemList.Add(checkedItem, true); 
                }
            }
        }

        // Called when the data is being set for the checkbox
        private void selectView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Only checkColumn's values are kept here; other unbound columns added through
            // AddColumn rely on their own handlers.
            if (e.Column.Name == "checkColumn")
            {
                if (_singleSelection)
                {
                    if (e.IsSetData)
                        _selectedObject = GetRowValue(e.Row);
                    else if (e.IsGetData)
                        e.Value = (GetRowValue(e.Row) == _selectedObject);
                }
                else
                {
                    if (e.IsSetData)
                    {
                        // An equivalent existing key is reused, so a reloaded row with the same
                        // data updates its entry instead of adding a second one.
                        object existingObject = FindItemInList(GetRowValue(e.Row));
                        if (existingObject != null)
                            _itemList[existingObject] = (bool)e.Value;
                        else
                            _itemList[GetRowValue(e.Row)] = (bool)e.Value;
                    }
                    else if (e.IsGetData)
                    {
                        object existingObject = FindItemInList(GetRowValue(e.Row));
                        // Rows that were never checked read as false.
                        if (existingObject == null)
                            e.Value = false;
                        else
                            e.Value = _itemList[existingObject];
                    }
                }
            }
        }

        // See if an item already exists in the list
        private object FindItemInList(object searchItem)
        {
            // Business objects match when their primary keys are Equal.
            if (searchItem is BaseBusinessObject)
            {
                object searchKey = ((BaseBusinessObject)searchItem).GetPrimaryKey();
                foreach (object item in _itemList.Keys)
                {
                    // Every key is cast to BaseBusinessObject, so the list must hold only business
                    // objects when a business object is searched for.
                    if (((BaseBusinessObject)item).GetPrimaryKey().Equals(searchKey))
                        return item;
                }
            }
            else if (searchItem is DataRow)
            {
                // DataRows match when every column value is Equal, whatever the instance. For
                // example, a row reloaded by LoadPlannerData after a library edit still matches
                // its earlier key.
                object[] searchValues = ((DataRow)searchItem).ItemArray;
                foreach (object item in _itemList.Keys)
                {
                    object[] itemValues = ((DataRow)item).ItemArray;
                    // A key with a different number of columns ends the search and returns null.
                    if (searchValues.Length != itemValues.Length)
                        return null;
                    else
                    {
                        bool match = true;
                        for (int i = 0; i < searchValues.Length; i++)
                        {
                            if (!(searchValues[i].Equals(itemValues[i])))
                            {
                                match = false;
                                break;
                            }
                        }
                        if (match)
                            return item;
                    }
                }
            }
            return null;
        }

        // Return the row value
        private object GetRowValue(object value)
        {
            // Grid rows bound to a DataView arrive as DataRowView. Unwrapping them gives table
            // sources a single key type, DataRow, in _itemList.
            if (value is System.Data.DataRowView)
                return ((System.Data.DataRowView)value).Row;
            else
                return value;
        }

        #endregion

        #region Events

        // Apply the initial filter selection and size the columns
        private void ListSelect_Shown(object sender, EventArgs e)
        {
            // Any exception from applying the stored filter index is ignored, so column sizing
            // still runs.
            try
            {
                if (filterPanel.Visible)
                    filterLookup.ItemIndex = _filterIndex;
            }
            catch
            {
            }
            SizeColumns();
        }

        // Size columns to fit the width of the largest value
        protected void SizeColumns()
        {
            // Walks the columns from last to first and best-fits each one, except a column whose
            // visible index equals the column count plus one.
            for (int i = selectView.Columns.Count - 1; i >= 0; i--)
            {
                if(selectView.Columns[i].VisibleIndex != selectView.Columns.Count + 1)
                    selectView.Columns[i].BestFit();
            }
        }

        // When the line count is changed, update the view
        private void linesSpinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Each line adds 13 pixels, plus 4. The spinner's range of 1 to 5 gives 17 to 69
            // pixels; for example, 3 lines give 43.
            selectView.RowHeight = 4 + (13 * Convert.ToInt32(linesSpinEdit.EditValue));
        }

        // When check button is used in single selection mode, make that item the only checkbox
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (_singleSelection)
            {
                // Writing ValueChecked into the focused row goes through CustomUnboundColumnData,
                // which makes that row _selectedObject. RefreshData then re-reads every row's
                // check value, so the row checked before now shows as unchecked.
                selectView.SetRowCellValue(selectView.FocusedRowHandle, selectView.Columns[0], repositoryItemCheckEdit1.ValueChecked);
                selectView.UpdateCurrentRow();
                selectView.RefreshData();
            }
        }

        // OK button event
        private void _okButton_Click(object sender, EventArgs e)
        {
            if (_singleSelection && _selectedObject == null)
            {
                MessageBox.Show("Select an item first.", Application.ProductName);
                // None keeps the dialog open after OK is clicked.
                DialogResult = DialogResult.None;
            }
        }
        
        // Library button
        protected virtual void libraryButton_Click(object sender, EventArgs e)
        {
            LibraryEdit dlg = new LibraryEdit();
            if (_groupID != -1)
            {
                if (_plannerSection == PlannerSection.Objectives)
                {
                    // For objectives, the first selected row is opened directly. The cast requires
                    // the grid to be bound to a table of objective rows.
                    int[] rows = selectView.GetSelectedRows();
                    if (rows.Length > 0)
                    {
                        DataRowView row = (DataRowView)selectView.GetRow(rows[0]);
                        dlg.EditPlanner(_groupID, _problemID, (PlannerLibrary.ObjectiveRow)row.Row);
                    }
                    else
                        dlg.EditPlanner(_groupID, _problemID, _plannerSection);
                }
                else
                    dlg.EditPlanner(_groupID, _problemID, _plannerSection);
            }
            else
                dlg.EditLibrary(_libraryName);
            dlg.ShowDialog();
            // In planner mode the section is read again with null fields, so the existing columns
            // are kept.
            if (_groupID != -1)
                LoadPlannerData(null, null);
            else
            {
                if (_libraryName == "Insurance")
                    SetSelectionGrid(Insurance.GetAll(), "Name", "Insurance Carrier");
                else if (_libraryName == "Medications")
                {
                    // Moving to index 1 and back raises EditValueChanged twice, which runs the
                    // filter handler again for the first filter item.
                    filterLookup.ItemIndex = 1;
                    filterLookup.ItemIndex = 0;
                }
                else if (_libraryName == "Modalities")
                {
                    ModalityCollection codes = Modality.GetAll();
                    SetSelectionGrid(codes, new string[] { "CPTCode", "Description" }, new string[] { "CPT Code", "Modality" });
                }
            }
        }

        // Mouse Click in the list view
        private void selectGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridHitInfo hit = selectView.CalcHitInfo(e.X, e.Y);
            // Clicks on the check column go to its editor. A click on any other cell of a row
            // toggles that row's check instead.
            if (hit.InRow && hit.Column != null && hit.Column.Name != "checkColumn")
            {
                bool cellValue = (bool)selectView.GetRowCellValue(hit.RowHandle, selectView.Columns[0]);
                selectView.SetRowCellValue(hit.RowHandle, selectView.Columns[0], !cellValue);
                // Runs the single-selection update, which acts on the focused row.
                repositoryItemCheckEdit1_CheckedChanged(null, null);
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The filter panel, check box, lines spinner, library button and custom
        /// button start hidden and are shown by the public methods. The check column is an unbound
        /// Boolean column fed by CustomUnboundColumnData.
        /// </summary>
        private void InitializeComponent()
        {
            this.filterGridContainer = new Ixbetor.Common.Controls.GridContainer();
            this.selectGrid = new DevExpress.XtraGrid.GridControl();
            this.selectView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.filterLabel = new System.Windows.Forms.Label();
            this.filterLookup = new DevExpress.XtraEditors.LookUpEdit();
            this.selectCheck = new DevExpress.XtraEditors.CheckEdit();
            this.linesLabel = new System.Windows.Forms.Label();
            this.linesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.libraryButton = new System.Windows.Forms.Button();
            this.customButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.filterGridContainer.ButtonPanel)).BeginInit(); this.filterGridContainer.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(this.selectGrid)).BeginInit(); ((System.ComponentModel.ISupportInitialize)(this.selectView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterLookup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linesSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // _okButton
            //
            this._okButton.Location = new System.Drawing.Point(526, 360);
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            //
            // _cancelButton
            //
            this._cancelButton.Location = new System.Drawing.Point(607, 360);
            //
            // filterGridContainer
            //
            this.filterGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.filterGridContainer.ButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.filterGridContainer.ButtonPanel.Appearance.Options.UseBackColor = true;
            this.filterGridContainer.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.filterGridContainer.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterGridContainer.ButtonPanel.Location = new System.Drawing.Point(512, 0);
            this.filterGridContainer.ButtonPanel.Name = "ButtonPanel";
            this.filterGridContainer.ButtonPanel.Size = new System.Drawing.Size(85, 345);
            this.filterGridContainer.ButtonPanel.TabIndex = 2;
            this.filterGridContainer.ButtonPanel.Visible = false;
            this.filterGridContainer.Controls.Add(this.selectGrid);
            this.filterGridContainer.Grid = this.selectGrid;
            this.filterGridContainer.Location = new System.Drawing.Point(12, 9);
            this.filterGridContainer.Name = "filterGridContainer";
            this.filterGridContainer.SaveColumnWidths = false;
            this.filterGridContainer.SidePanelButtons = Ixbetor.Common.Controls.SidePanelButtonOptions.Add;
            this.filterGridContainer.Size = new System.Drawing.Size(670, 345);
            this.filterGridContainer.TabIndex = 2;
            //
            // selectGrid
            //
            this.selectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectGrid.Location = new System.Drawing.Point(0, 0);
            this.selectGrid.MainView = this.selectView;
            this.selectGrid.Name = "selectGrid";
            this.selectGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.selectGrid.Size = new System.Drawing.Size(670, 345);
            this.selectGrid.TabIndex = 5;
            this.selectGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.selectView });
            this.selectGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.selectGrid_MouseClick);
            //
            // selectView
            //
            this.selectView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkColumn});
            this.selectView.GridControl = this.selectGrid;
            this.selectView.Name = "selectView";
            this.selectView.OptionsCustomization.AllowFilter = false;
            this.selectView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.selectView.OptionsFilter.AllowMRUFilterList = false;
            this.selectView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.selectView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.selectView.OptionsView.ShowDetailButtons = false;
            this.selectView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.selectView.OptionsView.ShowGroupPanel = false;
            this.selectView.OptionsView.ShowIndicator = false;
            this.selectView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.selectView_CustomUnboundColumnData);
            //
            // checkColumn
            //
            this.checkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.checkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.checkColumn.Caption = "Select";
            this.checkColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.checkColumn.FieldName = "gridColumn1";
            this.checkColumn.Name = "checkColumn";
            this.checkColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.checkColumn.Visible = true;
            this.checkColumn.VisibleIndex = 0;
            //
            // repositoryItemCheckEdit1
            //
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            //
            // filterPanel
            //
            this.filterPanel.Controls.Add(this.filterLabel);
            this.filterPanel.Controls.Add(this.filterLookup);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Location = new System.Drawing.Point(0, 0);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(694, 31);
            this.filterPanel.TabIndex = 3;
            this.filterPanel.Visible = false;
            //
            // filterLabel
            //
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(9, 9);
            this.filterLabel.Name = "filterLabel";
            this.filterLabel.Size = new System.Drawing.Size(43, 13);
            this.filterLabel.TabIndex = 1;
            this.filterLabel.Text = "Filter by";
            this.filterLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // filterLookup
            //
            this.filterLookup.Location = new System.Drawing.Point(58, 6);
            this.filterLookup.Name = "filterLookup";
            this.filterLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filterLookup.Properties.NullText = "";
            this.filterLookup.Properties.ShowFooter = false;
            this.filterLookup.Properties.ShowHeader = false;
            this.filterLookup.Size = new System.Drawing.Size(624, 20);
            this.filterLookup.TabIndex = 0;
            //
            // selectCheck
            //
            this.selectCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectCheck.Location = new System.Drawing.Point(12, 364);
            this.selectCheck.Name = "selectCheck";
            this.selectCheck.Properties.Caption = "checkEdit1";
            this.selectCheck.Size = new System.Drawing.Size(308, 19);
            this.selectCheck.TabIndex = 4;
            this.selectCheck.Visible = false;
            //
            // linesLabel
            //
            this.linesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linesLabel.AutoSize = true;
            this.linesLabel.Location = new System.Drawing.Point(418, 365);
            this.linesLabel.Name = "linesLabel";
            this.linesLabel.Size = new System.Drawing.Size(32, 13);
            this.linesLabel.TabIndex = 6;
            this.linesLabel.Text = "Lines";
            this.linesLabel.Visible = false;
            //
            // linesSpinEdit
            //
            this.linesSpinEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linesSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.linesSpinEdit.Location = new System.Drawing.Point(456, 362);
            this.linesSpinEdit.Name = "linesSpinEdit";
            this.linesSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.linesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.linesSpinEdit.Properties.IsFloatValue = false;
            this.linesSpinEdit.Properties.Mask.EditMask = "N00";
            this.linesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.linesSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.linesSpinEdit.Size = new System.Drawing.Size(45, 20);
            this.linesSpinEdit.TabIndex = 5;
            this.linesSpinEdit.Visible = false;
            this.linesSpinEdit.EditValueChanged += new System.EventHandler(this.linesSpinEdit_EditValueChanged);
            //
            // libraryButton
            //
            this.libraryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.libraryButton.Location = new System.Drawing.Point(326, 360);
            this.libraryButton.Name = "libraryButton";
            this.libraryButton.Size = new System.Drawing.Size(75, 23);
            this.libraryButton.TabIndex = 7;
            this.libraryButton.Text = "Edit Library";
            this.libraryButton.UseVisualStyleBackColor = true;
            this.libraryButton.Visible = false;
            this.libraryButton.Click += new System.EventHandler(this.libraryButton_Click);
            //
            // customButton
            //
            this.customButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.customButton.Location = new System.Drawing.Point(159, 360);
            this.customButton.Name = "customButton";
            this.customButton.Size = new System.Drawing.Size(81, 23);
            this.customButton.TabIndex = 8;
            this.customButton.Text = "Custom";
            this.customButton.UseVisualStyleBackColor = true;
            this.customButton.Visible = false;
            //
            // ListSelect
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 395);
            this.Controls.Add(this.customButton);
            this.Controls.Add(this.libraryButton);
            this.Controls.Add(this.linesLabel);
            this.Controls.Add(this.linesSpinEdit);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.filterGridContainer);
            this.Controls.Add(this.selectCheck);
            this.Name = "ListSelect";
            this.Text = "ListSelect";
            this.Shown += new System.EventHandler(this.ListSelect_Shown);
            this.Controls.SetChildIndex(this.selectCheck, 0);
            this.Controls.SetChildIndex(this.filterGridContainer, 0);
            this.Controls.SetChildIndex(this.filterPanel, 0);
            this.Controls.SetChildIndex(this._okButton, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this.linesSpinEdit, 0);
            this.Controls.SetChildIndex(this.linesLabel, 0);
            this.Controls.SetChildIndex(this.libraryButton, 0);
            this.Controls.SetChildIndex(this.customButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterGridContainer.ButtonPanel)).EndInit(); this.filterGridContainer.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(this.selectGrid)).EndInit(); ((System.ComponentModel.ISupportInitialize)(this.selectView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterLookup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linesSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
