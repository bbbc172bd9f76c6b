using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace Ixbetor.Common.Controls
{
    /// <summary>
    /// A grid with a side panel of Add and Delete buttons. The designer code puts the grid in
    /// Controls and assigns Grid; the buttons work on the grid's bound list at its current row:
    /// AutoAdd adds a new item, AutoDelete (on by default) removes the current one. Owners that
    /// handle a button themselves wire addButton/deleteButton.Click and turn the Auto setting off.
    /// </summary>
    [Designer(typeof(GridContainerDesigner))]
    public class GridContainer : UserControl
    {
        public SimpleButton addButton = new SimpleButton();
        public SimpleButton deleteButton = new SimpleButton();
        readonly PanelControl _buttonPanel = new PanelControl();
        SidePanelButtonOptions _sidePanelButtons;
        bool _disableButtons;

        public GridContainer()
        {
            addButton.Text = "Add";
            addButton.SetBounds(5, 5, 75, 23);
            addButton.Click += delegate { if (AutoAdd && List != null) List.AddNew(); };
            deleteButton.Text = "Delete";
            deleteButton.SetBounds(5, 34, 75, 23);
            deleteButton.Click += delegate { if (AutoDelete && List != null && List.Count != 0) List.RemoveAt(List.Position); };
            _buttonPanel.Controls.AddRange(new Control[] { addButton, deleteButton });
            _buttonPanel.Dock = DockStyle.Right;
            _buttonPanel.Width = 85;
            Controls.Add(_buttonPanel);
            AutoDelete = true;
        }

        /// <summary>The side panel; the designer can drop further buttons on it.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PanelControl ButtonPanel { get { return _buttonPanel; } }

        public GridControl Grid { get; set; }

        // Settings for the grid's view: how it is used, a control for the lines shown per row, and
        // column widths kept between sessions. The container holds them; the grid stand-in has no
        // view that applies them.
        public GridType GridType { get; set; }
        public bool ShowLineControl { get; set; }
        public bool SaveColumnWidths { get; set; }

        public bool AutoAdd { get; set; }
        public bool AutoDelete { get; set; }

        /// <summary>Whether IsCurrentRowValid checks the current row's errors.</summary>
        public bool ValidateData { get; set; }

        /// <summary>Which buttons the side panel shows; HidePanel hides the panel itself.</summary>
        public SidePanelButtonOptions SidePanelButtons
        {
            get { return _sidePanelButtons; }
            set
            {
                _sidePanelButtons = value;
                addButton.Visible = value == SidePanelButtonOptions.AddDeleteButtons || value == SidePanelButtonOptions.AddButton;
                deleteButton.Visible = value == SidePanelButtonOptions.AddDeleteButtons;
                // Shown by default; a designer that hid the panel keeps it hidden.
                if (value == SidePanelButtonOptions.HidePanel) _buttonPanel.Visible = false;
            }
        }

        /// <summary>Turns Add and Delete off, for users who may not change the rows.</summary>
        public bool DisableButtons
        {
            get { return _disableButtons; }
            set { _disableButtons = value; addButton.Enabled = deleteButton.Enabled = !value; }
        }

        /// <summary>The currency manager of the grid's bound list, or null while the grid has no data.</summary>
        CurrencyManager List
        {
            get { return Grid == null || Grid.DataSource == null ? null : (CurrencyManager)BindingContext[Grid.DataSource]; }
        }

        /// <summary>
        /// Commits the edit of the current row; with ValidateData, a row whose errors (IDataErrorInfo)
        /// are not empty is shown to the user and the answer is false.
        /// </summary>
        public bool IsCurrentRowValid()
        {
            CurrencyManager list = List;
            if (!ValidateData || list == null || list.Count == 0)
                return true;
            // .NET's EndCurrentEdit first takes the bound editors' values, an edit not yet left included; Mono's does not.
            foreach (Binding binding in list.Bindings) binding.WriteValue();
            list.EndCurrentEdit();
            IDataErrorInfo row = list.Current as IDataErrorInfo;
            if (row == null || String.IsNullOrEmpty(row.Error))
                return true;
            MessageBox.Show(row.Error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
