namespace Ixbetor.Common.Controls
{
    using System;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using FENRERA.Data.BusinessObjects;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors;
    using System.ComponentModel;

    /// <summary>
    /// A combo box editor that fills its items from a named pick list when PickListName is set. The
    /// list's type decides whether the user may type free text or only pick listed values. Outside
    /// the designer, the items load as soon as the name is assigned.
    /// </summary>
    public class PickListCombo : ComboBoxEdit
    {
        string _pickListName;

        public  PickListCombo()
        {
        }

        [Browsable(true)]
        public string PickListName
        {
            get { return _pickListName; }
            set
            {
                _pickListName = value;

                // In the designer, or with a null or empty name, only the name is stored and no
                // items are loaded.
                if (this.DesignMode || String.IsNullOrEmpty(_pickListName))
                {
                    return;
                }

                PickList ctlPickList = PickList.GetPickList(_pickListName);

                if (ctlPickList == null)
                {
                    // The name has already been stored when this throws.
                    throw new Exception("Invalid Picklist name: " + _pickListName);
                }

                // Items are appended without clearing, so assigning a name twice adds the values
                // again.
                foreach (PickListValue ctlPickListValue in ctlPickList.Values)
                {
                    this.Properties.Items.Add(ctlPickListValue);
                }

                if (ctlPickList.HasBlankItem)
                {
                    // This runs after the values are added, so the blank entry ends up first.
                    this.Properties.Items.Insert(0, "");  // Add a blank first item
                }

                // Only Combo lists allow typing. Every other type disables the text box, so the
                // user can only choose listed items.
                if (ctlPickList.Type == PickListType.Combo)
                {
                    this.Properties.TextEditStyle = TextEditStyles.Standard;
                }
                else
                {
                    this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }

            }
        }

    }
}
