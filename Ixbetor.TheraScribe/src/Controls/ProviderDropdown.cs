/*
 * Two DevExpress lookup editors list providers in a single FullName column, with the drop-down
 * capped at 12 rows. ProviderDropdown fills itself on layout from Provider.GetAll(true),
 * optionally starting with a null entry. For each bound record it reads the bound value once and
 * reloads using Provider.GetAll with that provider's ProviderID. ProviderGridDropdown loads its
 * list once in its constructor and registers itself with the grid it is given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

using Ixbetor.TheraScribe.BLL;
using System.Reflection;
using System.Collections.Generic;
using FENRERA.Data.BusinessObjects;

namespace Ixbetor.TheraScribe.Controls
{
    public class ProviderDropdown : LookUpEdit
    {
        #region "Constructors"
        public ProviderDropdown()
        {
            base.Properties.ShowFooter = false;
            base.Properties.ShowHeader = false;
            base.Properties.NullText = "";

            // The event handlers are attached only outside the designer, so no provider data is
            // loaded at design time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Layout += ProviderDropdown_Layout;
                base.ListChanged += ProviderDropdown_ListChanged;
                this.BindingContextChanged += ProviderDropdown_BindingContextChanged;
            }
        }
        #endregion

        #region "ActiveCheck Stuff"
        /// <summary>
        /// Cleared on every current-record change and set once the bound value has been read, so
        /// the reload runs at most once per record.
        /// </summary>
        private bool _activeChecked;
        /// <summary>
        /// Keeps CurrentChanged from being subscribed again when the binding context changes more
        /// than once.
        /// </summary>
        private bool _addedEvent;
        private bool _includeBlankItem;

        [DefaultValue(false), Browsable(true)]
        public bool IncludeBlankItem
        {
            get { return _includeBlankItem; }
            set { _includeBlankItem = value; }
        }

        private void ProviderDropdown_BindingContextChanged(object sender, EventArgs e)
        {
            if (!_addedEvent && base.BindingManager != null)
            {
                // BindingManager can be null until a binding context exists, so the hook waits for
                // it. Record changes then clear _activeChecked and rerun the check.
                base.BindingManager.CurrentChanged += BindingManager_CurrentChanged;
                _addedEvent = true;
            }
        }

        private void BindingManager_CurrentChanged(object sender, EventArgs e)
        {
            _activeChecked = false;
            // The arguments are passed as null because the handler never reads sender or e.
            ProviderDropdown_ListChanged(null, null);
        }

        private void ProviderDropdown_ListChanged(object sender, ListChangedEventArgs e)
        {
            #region "Active Check"
            // Position -1 means there is no current record. Only the first data binding is looked
            // at.
            if (!_activeChecked && this.DataBindings != null && this.DataBindings.Count > 0 &&
                base.BindingManager != null && base.BindingManager.Position != -1)
            {
                _activeChecked = true;
                string field = this.DataBindings[0].BindingMemberInfo.BindingField;
                // The bound field is read by reflection from the current record. A non-null value
                // is cast to Provider, so any other type there throws InvalidCastException.
                PropertyInfo pinfo = base.BindingManager.Current.GetType().GetProperty(field);
                if (pinfo != null)
                {
                    object value = pinfo.GetValue(base.BindingManager.Current, null);
                    if (value != null)
                        LoadData(((Provider)value).ProviderID);
                }
            }
            #endregion

            #region "Set Dropdown Rows"
            IBusinessCollection BizCollection = base.Properties.DataSource as IBusinessCollection;
            if (BizCollection != null)
            {
                int cnt = BizCollection.Count;
                // The row count is changed only when DataSource is an IBusinessCollection. For
                // example, 20 items give 12 rows and 5 items give 5 rows.
                if (cnt > 12)
                {
                    base.Properties.DropDownRows = 12;
                }
                else
                {
                    base.Properties.DropDownRows = cnt;
                }
            }
            #endregion
        }
        #endregion

        private void ProviderDropdown_Layout(object sender, LayoutEventArgs e)
        {
            // Any column count other than one starts setup. Setup leaves exactly one column, so
            // later layouts skip it unless the columns change.
            if (base.Properties.Columns.Count != 1)
            {
                LoadData(null);
                base.Properties.DisplayMember = "FullName";
                base.Properties.Columns.Clear();
                base.Properties.Columns.Add(new LookUpColumnInfo("FullName"));
            }
        }

        private void LoadData(int? providerID)
        {
            ProviderCollection data;
            if (providerID != null)
                data = Provider.GetAll(providerID.Value);
            else
                data = Provider.GetAll(true);
            List<Provider> dataSource = new List<Provider>();
            // The null entry at index 0 shows as the empty NullText, giving a blank choice.
            if (_includeBlankItem) { dataSource.Add(null); }
            foreach(Provider provider in data)
            {
                dataSource.Add(provider);
            }
            base.Properties.DataSource = dataSource;
        }
    }

    public class ProviderGridDropdown : RepositoryItemLookUpEdit
    {
        public ProviderGridDropdown(GridControl grid)
        {
            DisplayMember = "FullName"; //only one column
            ShowHeader = false;
            ShowFooter = false;
            NullText = "";
            // The editor is added to the grid's RepositoryItems so that grid columns can use it.
            grid.RepositoryItems.Add(this);

            ProviderCollection data = Provider.GetAll(true);
            this.DataSource = data;
            base.Columns.Clear();
            base.Columns.Add(new LookUpColumnInfo("FullName"));
            // This uses the same 12-row cap as ProviderDropdown, applied once to the list loaded
            // here.
            if (data.Count > 12)
            {
                base.DropDownRows = 12;
            }
            else
            {
                base.DropDownRows = data.Count;
            }
        }
    }
}
