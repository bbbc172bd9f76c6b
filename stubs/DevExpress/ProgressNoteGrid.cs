// Stand-in for the DevExpress suite (see Editors.cs): the grid's row entry, as the progress-note
// dialogs use it. AddNewRow adds an item to the bound list and lets InitNewRow fill it; a row the
// user edited is checked by ValidateRow before the focus leaves it or the grid, or another row is
// added, and an invalid row either stays focused for correction or has its changes dropped.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row)
        {
            Valid = true;
        }

        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public partial class GridView
    {
        readonly GridOptionsNavigation _optionsNavigation = new GridOptionsNavigation();
        int _modifiedRow = -1;

        public GridOptionsNavigation OptionsNavigation { get { return _optionsNavigation; } }

        public event InitNewRowEventHandler InitNewRow;
        public event ValidateRowEventHandler ValidateRow;
        /// <summary>Never raised: its arguments carry no style, so a handler could change no cell.</summary>
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>Follows the user's edits so that a row is checked when the focus leaves it.</summary>
        void AttachRowEvents(GridControl grid)
        {
            grid.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) _modifiedRow = e.RowIndex; };
            // Leaving the edited row, or the grid, checks the row; one kept for correction gets the focus back.
            grid.CurrentCellChanged += delegate
            {
                int left = _modifiedRow;
                if (left < 0 || left == grid.CurrentCellAddress.Y || ValidateModifiedRow(left)) return;
                grid.BeginInvoke((MethodInvoker)delegate { FocusedRowHandle = left; });
            };
            grid.Validating += delegate(object sender, CancelEventArgs e) { e.Cancel = !ValidateModifiedRow(FocusedRowHandle); };
        }

        /// <summary>
        /// Checks the row when the user edited it since its last check, and commits it when valid.
        /// An invalid row is kept for correction when the user asks so; otherwise its changes are dropped.
        /// </summary>
        bool ValidateModifiedRow(int rowHandle)
        {
            if (rowHandle != _modifiedRow) return true;
            _modifiedRow = -1;
            ValidateRowEventArgs args = new ValidateRowEventArgs(rowHandle, GetRow(rowHandle));
            if (ValidateRow != null) ValidateRow(this, args);
            // Once the grid has moved on, the list has already ended the row's edit.
            CurrencyManager manager = Manager;
            bool current = manager != null && manager.Position == rowHandle;
            if (args.Valid)
            {
                if (current) manager.EndCurrentEdit();
                return true;
            }
            if (MessageBox.Show(GridControl, args.ErrorText + "\r\n\r\nDo you want to correct the value?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                _modifiedRow = rowHandle;
                return false;
            }
            if (current) manager.CancelCurrentEdit();
            else if (args.Row is DataRowView) ((DataRowView)args.Row).Row.RejectChanges();
            return true;
        }

        /// <summary>Adds an item to the bound list and focuses it, once the focused row has passed its check.</summary>
        public void AddNewRow()
        {
            CurrencyManager manager = Manager;
            if (manager == null || !ValidateModifiedRow(FocusedRowHandle)) return;
            manager.AddNew();
            FocusedRowHandle = manager.Position;
            if (InitNewRow != null) InitNewRow(this, new InitNewRowEventArgs(manager.Position));
            RefreshData();
        }

        /// <summary>The table row shown at the row handle, or null when the grid does not show a table.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view == null ? null : view.Row;
        }

        public GridColumn FocusedColumn
        {
            get { return GridControl == null || GridControl.CurrentCell == null ? null : ColumnOf(GridControl.CurrentCell.OwningColumn); }
            set
            {
                DataGridViewColumn column = value == null ? null : GridColumnOf(value);
                if (column != null && GridControl.CurrentCell != null) GridControl.CurrentCell = GridControl.Rows[GridControl.CurrentCell.RowIndex].Cells[column.Index];
            }
        }

        public void Focus()
        {
            if (GridControl != null) GridControl.Focus();
        }
    }
}
