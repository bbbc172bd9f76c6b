// Stand-in for the DevExpress suite (see Editors.cs): the data grid. GridControl is a DataGridView;
// its GridView holds the columns and options and turns them into DataGridView columns. Row handles
// are row indexes. Unbound columns get and set their values through CustomUnboundColumnData.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A DataGridView shown through its MainView; it keeps the repository items (cell editors) registered with it.</summary>
    public class GridControl : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        readonly ViewCollection _viewCollection = new ViewCollection();
        BaseView _mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            VirtualMode = true;
            BackgroundColor = SystemColors.Window;
        }

        public ViewCollection ViewCollection { get { return _viewCollection; } }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null) value.GridControl = this;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (_mainView != null) _mainView.SyncColumns();
        }

        /// <summary>Lets go of the bound list: Mono's DataGridView keeps following its changes once disposed, with no rows to change.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) DataSource = null;
            base.Dispose(disposing);
        }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView view in views) Add(view); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, object row, object value, bool isGetData)
        {
            Column = column;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; private set; }
        public object Row { get; private set; }
        public object Value { get; set; }
        public bool IsGetData { get; private set; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl _gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null) Attach(value);
            }
        }

        /// <summary>Above zero between BeginInit and EndInit: the columns are built at EndInit.</summary>
        internal int InitCount { get; private set; }

        internal virtual void Attach(GridControl grid) { }
        internal virtual void SyncColumns() { }

        public void BeginInit() { InitCount++; }

        public void EndInit()
        {
            if (InitCount > 0) InitCount--;
            SyncColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class GridOptionsBehavior
    {
        internal Action Changed = delegate { };
        bool _editable = true;

        public bool Editable { get { return _editable; } set { _editable = value; Changed(); } }
    }

    public class GridOptionsCustomization
    {
        internal Action Changed = delegate { };
        bool _allowColumnMoving = true;

        public bool AllowColumnMoving { get { return _allowColumnMoving; } set { _allowColumnMoving = value; Changed(); } }
        /// <summary>
        /// AllowFilter and AllowGroup are only stored. The DataGridView has no filter row or group
        /// panel, so rows are never filtered or grouped here as they are in DevExpress.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    /// <summary>
    /// These filter options, and the column-menu option below, are only stored. No filter lists or
    /// column menus are ever shown here.
    /// </summary>
    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        /// <summary>
        /// MultiSelect is only stored. The GridControl is set to single-row selection and nothing
        /// here changes that, so GetSelectedRows gives at most one row. In DevExpress, true allows
        /// several.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        internal Action Changed = delegate { };
        bool _columnAutoWidth = true, _showIndicator = true;
        DefaultBoolean _showHorizontalLines = DefaultBoolean.Default, _showVerticalLines = DefaultBoolean.Default;

        public bool ColumnAutoWidth { get { return _columnAutoWidth; } set { _columnAutoWidth = value; Changed(); } }
        public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; Changed(); } }
        public DefaultBoolean ShowHorizontalLines { get { return _showHorizontalLines; } set { _showHorizontalLines = value; Changed(); } }
        public DefaultBoolean ShowVerticalLines { get { return _showVerticalLines; } set { _showVerticalLines = value; Changed(); } }
        /// <summary>
        /// ShowDetailButtons, ShowGroupPanel and ShowFilterPanelMode are only stored. No detail
        /// buttons, group panel or filter panel are drawn here.
        /// </summary>
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    /// <summary>The grid's rows as columns of values, on the owning GridControl (a DataGridView).</summary>
    public partial class GridView : BaseView
    {
        public const int InvalidRowHandle = -2147483648;

        readonly GridColumnCollection _columns;
        readonly GridOptionsBehavior _optionsBehavior = new GridOptionsBehavior();
        readonly GridOptionsCustomization _optionsCustomization = new GridOptionsCustomization();
        readonly GridOptionsFilter _optionsFilter = new GridOptionsFilter();
        readonly GridOptionsMenu _optionsMenu = new GridOptionsMenu();
        readonly GridOptionsSelection _optionsSelection = new GridOptionsSelection();
        readonly GridOptionsView _optionsView = new GridOptionsView();
        readonly Dictionary<DataGridViewColumn, GridColumn> _byGridColumn = new Dictionary<DataGridViewColumn, GridColumn>();
        int _rowHeight = -1;
        bool _syncing;

        public GridView()
        {
            _columns = new GridColumnCollection(this);
            _optionsBehavior.Changed = _optionsCustomization.Changed = _optionsView.Changed = ApplyOptions;
        }

        public GridColumnCollection Columns { get { return _columns; } }
        public GridOptionsBehavior OptionsBehavior { get { return _optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return _optionsCustomization; } }
        public GridOptionsFilter OptionsFilter { get { return _optionsFilter; } }
        public GridOptionsMenu OptionsMenu { get { return _optionsMenu; } }
        public GridOptionsSelection OptionsSelection { get { return _optionsSelection; } }
        public GridOptionsView OptionsView { get { return _optionsView; } }
        /// <summary>
        /// FocusRectStyle is only stored. The DataGridView draws its focus in its own way.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>The height of every row in pixels (-1: the grid's default).</summary>
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = value;
                if (GridControl == null || value <= 0) return;
                // Never below one line of the grid's font with the cell's padding, or no text shows.
                int height = Math.Max(value, GridControl.Font.Height + 5);
                GridControl.RowTemplate.Height = height;
                foreach (DataGridViewRow row in GridControl.Rows) row.Height = height;
            }
        }

        public int RowCount { get { return GridControl == null ? 0 : GridControl.RowCount; } }

        /// <summary>The focused row, or InvalidRowHandle when the grid has none.</summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null || GridControl.CurrentCellAddress.Y < 0 ? InvalidRowHandle : GridControl.CurrentCellAddress.Y; }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.RowCount) return;
                int column = Math.Max(0, GridControl.CurrentCellAddress.X);
                // When any column is visible, the focus lands in the first visible one, not in the
                // column focused before as in DevExpress. A handle outside the rows is ignored
                // without error.
                foreach (DataGridViewColumn gridColumn in GridControl.Columns)
                {
                    if (gridColumn.Visible) { column = gridColumn.Index; break; }
                }
                GridControl.CurrentCell = GridControl.Rows[value].Cells[column];
            }
        }

        internal override void Attach(GridControl grid)
        {
            grid.CellValueNeeded += delegate(object sender, DataGridViewCellValueEventArgs e)
            {
                GridColumn column = ColumnOf(grid.Columns[e.ColumnIndex]);
                if (column != null && column.IsUnbound) e.Value = GetUnboundValue(e.RowIndex, column);
            };
            grid.CellValuePushed += delegate(object sender, DataGridViewCellValueEventArgs e)
            {
                GridColumn column = ColumnOf(grid.Columns[e.ColumnIndex]);
                if (column != null && column.IsUnbound) SetUnboundValue(e.RowIndex, column, e.Value);
            };
            // A ticked check box is committed at once, so its editor's CheckedChanged follows the click.
            grid.CurrentCellDirtyStateChanged += delegate
            {
                if (!grid.IsCurrentCellDirty || !(grid.CurrentCell is DataGridViewCheckBoxCell)) return;
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                GridColumn column = ColumnOf(grid.CurrentCell.OwningColumn);
                RepositoryItemCheckEdit checkEdit = column == null ? null : column.ColumnEdit as RepositoryItemCheckEdit;
                if (checkEdit != null) checkEdit.RaiseCheckedChanged(grid);
            };
            grid.CellFormatting += delegate(object sender, DataGridViewCellFormattingEventArgs e)
            {
                GridColumn column = e.ColumnIndex < 0 ? null : ColumnOf(grid.Columns[e.ColumnIndex]);
                if (column == null || e.Value == null || column.DisplayFormat.FormatString == "") return;
                e.Value = column.DisplayFormat.Format(e.Value);
                e.FormattingApplied = true;
            };
            grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            grid.DataBindingComplete += delegate { if (_rowHeight > 0) RowHeight = _rowHeight; };
            // The grid binds a column as it is added; once the bound list is reset to items of another
            // kind, the columns are added again so that they bind to the new items' fields.
            IBindingList boundList = null;
            Type itemType = null;
            ListChangedEventHandler rebind = delegate(object sender, ListChangedEventArgs e)
            {
                if (e.ListChangedType != ListChangedType.Reset) return;
                Type resetType = ItemType(grid);
                if (resetType == itemType) return;
                itemType = resetType;
                SyncColumns();
            };
            // Mono's grid moves to the old row as a source's list is swapped for another (a new parent
            // row), before the position is brought within the new list: it is brought within first,
            // with the bound editors held until then so that none is pushed a row the list lacks.
            EventHandler keepRow = delegate(object sender, EventArgs e)
            {
                CurrencyManager manager = (CurrencyManager)sender;
                if (manager.Position < manager.Count) return;
                manager.SuspendBinding();
                manager.Refresh();
                manager.ResumeBinding();
            };
            EventHandler follow = delegate
            {
                if (boundList != null) boundList.ListChanged -= rebind;
                if (boundList is ICurrencyManagerProvider) ((ICurrencyManagerProvider)boundList).CurrencyManager.MetaDataChanged -= keepRow;
                boundList = grid.DataSource as IBindingList;
                if (boundList != null) boundList.ListChanged += rebind;
                if (boundList is ICurrencyManagerProvider) ((ICurrencyManagerProvider)boundList).CurrencyManager.MetaDataChanged += keepRow;
            };
            grid.DataSourceChanged += follow;
            follow(grid, EventArgs.Empty);
            AttachRowEvents(grid);
            ApplyOptions();
            SyncColumns();
        }

        /// <summary>The type whose fields the grid's list shows, or null while it shows none.</summary>
        static Type ItemType(GridControl grid)
        {
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(grid.DataSource, grid.DataMember));
            return fields.Count == 0 ? null : fields[0].ComponentType;
        }

        GridColumn ColumnOf(DataGridViewColumn gridColumn)
        {
            GridColumn column;
            return gridColumn != null && _byGridColumn.TryGetValue(gridColumn, out column) ? column : null;
        }

        void ApplyOptions()
        {
            if (GridControl == null) return;
            GridControl.ReadOnly = !_optionsBehavior.Editable;
            GridControl.AllowUserToOrderColumns = _optionsCustomization.AllowColumnMoving;
            GridControl.RowHeadersVisible = _optionsView.ShowIndicator;
            GridControl.AutoSizeColumnsMode = _optionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool horizontal = _optionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vertical = _optionsView.ShowVerticalLines != DefaultBoolean.False;
            GridControl.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
        }

        /// <summary>Rebuilds the DataGridView's columns from the visible GridColumns, in VisibleIndex order.</summary>
        internal override void SyncColumns()
        {
            GridControl grid = GridControl;
            if (grid == null || _syncing || InitCount > 0) return;
            _syncing = true;
            try
            {
                List<GridColumn> visible = new List<GridColumn>();
                foreach (GridColumn column in _columns)
                {
                    if (column.Visible) visible.Add(column);
                }
                visible.Sort(delegate(GridColumn a, GridColumn b)
                {
                    int order = a.VisibleIndex.CompareTo(b.VisibleIndex);
                    return order != 0 ? order : _columns.IndexOf(a).CompareTo(_columns.IndexOf(b));
                });
                grid.Columns.Clear();
                _byGridColumn.Clear();
                foreach (GridColumn column in visible)
                {
                    // Only check edits and Boolean unbound columns become check box columns, and
                    // memo edits only wrap their text. Any other ColumnEdit shows as a plain text
                    // box, whereas DevExpress edits the cell with that repository item.
                    DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemCheckEdit || (column.IsUnbound && column.UnboundType == DevExpress.Data.UnboundColumnType.Boolean)
                        ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    gridColumn.Name = column.Name ?? column.FieldName;
                    gridColumn.HeaderText = column.Caption ?? column.FieldName;
                    if (!column.IsUnbound) gridColumn.DataPropertyName = column.FieldName;
                    gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                    gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    if (column.Width > 0) gridColumn.Width = Math.Max(gridColumn.MinimumWidth, column.Width);
                    // Every column is made unsortable, whereas DevExpress sorts on a header click
                    // by default.
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (column.ColumnEdit is RepositoryItemMemoEdit) gridColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    _byGridColumn[gridColumn] = column;
                    grid.Columns.Add(gridColumn);
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        internal DataGridViewColumn GridColumnOf(GridColumn column)
        {
            foreach (KeyValuePair<DataGridViewColumn, GridColumn> pair in _byGridColumn)
            {
                if (pair.Value == column) return pair.Key;
            }
            return null;
        }

        /// <summary>The manager of the bound list, or null while the grid shows none.</summary>
        CurrencyManager Manager
        {
            get { return GridControl == null || GridControl.DataSource == null ? null : (CurrencyManager)GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember]; }
        }

        IList List
        {
            get
            {
                if (GridControl == null || GridControl.DataSource == null) return new object[0];
                return ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList ?? new object[0];
            }
        }

        /// <summary>The data row shown at the row handle (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            IList list = List;
            return rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        object GetUnboundValue(int rowHandle, GridColumn column)
        {
            CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, GetRow(rowHandle), null, true);
            if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, args);
            return args.Value;
        }

        void SetUnboundValue(int rowHandle, GridColumn column, object value)
        {
            CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, GetRow(rowHandle), value, false);
            if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, args);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column.IsUnbound) return GetUnboundValue(rowHandle, column);
            object row = GetRow(rowHandle);
            PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            return property == null ? null : property.GetValue(row);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column.IsUnbound)
            {
                SetUnboundValue(rowHandle, column, value);
            }
            else
            {
                object row = GetRow(rowHandle);
                PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
                if (property != null) property.SetValue(row, value);
            }
            if (GridControl != null && rowHandle >= 0 && rowHandle < GridControl.RowCount) GridControl.InvalidateRow(rowHandle);
        }

        /// <summary>The selected rows; without a selection the focused row.</summary>
        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            if (GridControl != null)
            {
                foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
                if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
                rows.Sort();
            }
            return rows.ToArray();
        }

        /// <summary>Removes the selected rows' items from the bound list.</summary>
        public void DeleteSelectedRows()
        {
            CurrencyManager manager = Manager;
            if (manager == null) return;
            int[] rows = GetSelectedRows();
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (rows[i] < manager.Count) manager.RemoveAt(rows[i]);
            }
        }

        public void UpdateCurrentRow()
        {
            if (GridControl != null) GridControl.EndEdit();
        }

        public void RefreshData()
        {
            // RefreshData only invalidates the grid so that it repaints, whereas DevExpress
            // reloads the view's data from its source.
            if (GridControl != null) GridControl.Invalidate();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            return CalcHitInfo(point.X, point.Y);
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            GridHitInfo info = new GridHitInfo();
            info.RowHandle = InvalidRowHandle;
            if (GridControl == null) return info;
            DataGridView.HitTestInfo hit = GridControl.HitTest(x, y);
            // Only a cell hit gives a row and a column. A hit on a row header (the indicator)
            // leaves InRow false and the row handle invalid, whereas DevExpress counts the row
            // indicator as part of the row.
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                info.InRow = true;
                info.RowHandle = hit.RowIndex;
                info.Column = ColumnOf(GridControl.Columns[hit.ColumnIndex]);
            }
            return info;
        }

        /// <summary>The type of the column's values: the bound property's type, or the unbound type.</summary>
        internal Type ColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case DevExpress.Data.UnboundColumnType.Boolean: return typeof(bool);
                case DevExpress.Data.UnboundColumnType.Integer: return typeof(int);
                case DevExpress.Data.UnboundColumnType.Decimal: return typeof(decimal);
                case DevExpress.Data.UnboundColumnType.DateTime: return typeof(DateTime);
                case DevExpress.Data.UnboundColumnType.String: return typeof(string);
                case DevExpress.Data.UnboundColumnType.Object: return typeof(object);
            }
            if (GridControl == null || GridControl.DataSource == null) return typeof(object);
            PropertyDescriptor property = ListBindingHelper.GetListItemProperties(GridControl.DataSource, GridControl.DataMember, null)[column.FieldName];
            return property == null ? typeof(object) : property.PropertyType;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Where a point of the grid lies: in which row and column.</summary>
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed = delegate { };
        bool _allowEdit = true;

        public bool AllowEdit { get { return _allowEdit; } set { _allowEdit = value; Changed(); } }
        /// <summary>
        /// FixedWidth is only stored. The user can still resize the column, unlike in DevExpress.
        /// </summary>
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get { return !_allowEdit; } set { AllowEdit = !value; } }
    }

    public class GridColumn : Component
    {
        readonly FormatInfo _displayFormat = new FormatInfo();
        readonly OptionsColumn _optionsColumn = new OptionsColumn();
        string _fieldName = "", _caption, _name;
        bool _visible;
        int _visibleIndex = -1, _width, _minWidth = 20;
        RepositoryItem _columnEdit;
        DevExpress.Data.UnboundColumnType _unboundType;

        public GridColumn()
        {
            _displayFormat.Changed = _optionsColumn.Changed = Changed;
        }

        internal GridView View { get; set; }

        void Changed()
        {
            if (View != null) View.SyncColumns();
        }

        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public string Name { get { return _name; } set { _name = value; Changed(); } }
        public int Width { get { return _width; } set { _width = value; Changed(); } }
        public int MinWidth { get { return _minWidth; } set { _minWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(); } }
        public DevExpress.Data.UnboundColumnType UnboundType { get { return _unboundType; } set { _unboundType = value; Changed(); } }
        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public OptionsColumn OptionsColumn { get { return _optionsColumn; } }
        /// <summary>The header's appearance, kept only: the DataGridView draws its headers its own way.</summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject(null);

        internal bool IsUnbound { get { return _unboundType != DevExpress.Data.UnboundColumnType.Bound; } }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value && _visibleIndex < 0 && View != null) _visibleIndex = View.Columns.Count;
                Changed();
            }
        }

        /// <summary>The column's place among the visible ones; -1 hides it.</summary>
        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }

        /// <summary>The type of the column's values (from the bound list or the unbound type).</summary>
        public Type ColumnType { get { return View == null ? typeof(object) : View.ColumnType(this); } }

        /// <summary>The column's place in its view's Columns, visible or not.</summary>
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        /// <summary>Widens the column to fit its caption and its values.</summary>
        public void BestFit()
        {
            DataGridViewColumn gridColumn = View == null ? null : View.GridColumnOf(this);
            if (gridColumn == null || gridColumn.DataGridView == null) return;
            gridColumn.DataGridView.AutoResizeColumn(gridColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
            _width = gridColumn.Width;
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView _view;

        internal GridColumnCollection(GridView view) { _view = view; }

        /// <summary>The column showing the field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (column.FieldName == fieldName) return column;
                }
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) Add(column);
        }

        /// <summary>Adds a visible column for the field, after the visible ones.</summary>
        public GridColumn AddVisible(string fieldName)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Caption = fieldName;
            Add(column);
            column.Visible = true;
            return column;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.SyncColumns();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.SyncColumns();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this) column.View = null;
            base.ClearItems();
            _view.SyncColumns();
        }
    }
}
