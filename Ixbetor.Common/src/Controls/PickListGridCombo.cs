/*
 * Builds grid in-place editors from a named pick list. PickListGridCombo fills a combo with each
 * value's display text, and PickListGridDropdown binds a lookup editor to the values collection
 * itself. Both register themselves with the grid before the lookup, throw on an unknown name, use
 * a popup width of 200 and show at most 12 rows.
 */
namespace Ixbetor.Common.Controls
{
    using System;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using FENRERA.Data.BusinessObjects;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;

    public class PickListGridCombo : RepositoryItemComboBox
    {
        public PickListGridCombo(string pickListName, GridControl grid)
        {
            // Register the combo with the grid
            grid.RepositoryItems.Add(this);

            // Registration happens first, so on an invalid name this item is already in the grid's
            // repository when the exception is thrown.
            PickList ctlPickList = PickList.GetPickList(pickListName);

            if (ctlPickList == null)
            {
                throw new Exception("Invalid Picklist name: " + pickListName);
            }

            foreach (PickListValue ctlPickListValue in ctlPickList.Values)
            {
                Items.Add(ctlPickListValue.DisplayText);
            }

            if (ctlPickList.HasBlankItem)
            {
                Items.Insert(0, "");  // Add a blank first item
            }

            this.PopupFormWidth = 200;
            // For example, 20 values show 12 rows and scroll, while 5 show 5. The blank item is
            // not counted, so 5 values plus a blank still show 5 rows.
            if (ctlPickList.Values.Count > 12)
            {
                this.DropDownRows = 12;
            }
            else
            {
                this.DropDownRows = ctlPickList.Values.Count;
            }
        }
    }

    /// <summary>
    /// A lookup editor bound to the pick list values, with no header or footer. An empty value
    /// displays as blank text.
    /// </summary>
    public class PickListGridDropdown : RepositoryItemLookUpEdit
    {
        public PickListGridDropdown(string pickListName, GridControl grid)
        {
            this.ShowHeader = false;
            this.ShowFooter = false;
            this.NullText = "";

            // Register the combo with the grid
            grid.RepositoryItems.Add(this);

            PickList ctlPickList = PickList.GetPickList(pickListName);

            if (ctlPickList == null)
            {
                throw new Exception("Invalid Picklist name: " + pickListName);
            }

            this.DisplayMember = "DisplayText";
            this.DataSource = ctlPickList.Values;
            // Only Dropdown lists set ValueMember, so the editor stores the display text as the
            // cell value.
            if (ctlPickList.Type == PickListType.Dropdown)
            {
                this.ValueMember = "DisplayText";

            }

            // Removes any existing columns so the popup shows the single DisplayText column.
            this.Columns.Clear();
            this.Columns.Add(new LookUpColumnInfo("DisplayText"));

            this.PopupWidth = 200;
            if (ctlPickList.Values.Count > 12)
            {
                this.DropDownRows = 12;
            }
            else
            {
                this.DropDownRows = ctlPickList.Values.Count;
            }
        }
    }
}
