/*
 * Builds the editor layout of a data-entry pane on a DevExpress LayoutControl and lets users
 * rearrange and persist it. OnLoad either adds an editor for every custom field, at most 150 to a
 * group, or, when customizing is allowed, takes a different path. On that path it captures the
 * designer arrangement as the default, loads the ScreenLayout stored under the pane's Name, adds
 * editors for selected fields the designer did not already bind, and restores the saved
 * arrangement. Editors bind through the subclass's PaneBindingSource. Closing the customization
 * form saves or resets the stored layout.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Windows.Controls;
using FENRERA.Windows.Forms;
using FENRERA.Windows.Panes;
using Ixbetor.Common.Controls;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Controls;
using Ixbetor.TheraScribe.Dialogs;
using FieldType=Ixbetor.TheraScribe.BLL.FieldType;

namespace Ixbetor.TheraScribe.Panes
{
	public class BaseLayoutPane : BasePane
	{
		#region Protected Declarations

		/// <summary>
		/// Must be assigned through LayoutControl by the subclass before load; outside the
		/// designer, OnLoad throws otherwise.
		/// </summary>
		protected LayoutControl _layoutControl;

		#endregion

		#region Private Declarations
		
		private bool _allowLayoutCustomizing;
		/// <summary>
		/// The stored layout for this pane's Name. It stays null until OnLoad finds or creates it,
		/// or until the first save from the customization form.
		/// </summary>
		private ScreenLayout _screenLayout;
		/// <summary>
		/// Designer-bound members captured at load and exposed through OriginalFields.
		/// </summary>
		private StringCollection _originalFields;
		/// <summary>
		/// The group that receives new editors. It is set only while custom fields are auto-loaded;
		/// otherwise editors go straight onto the layout root.
		/// </summary>
		private LayoutControlGroup _controlGroup;
		private IContainer components;
		private bool _allowEdit = true;

		#endregion

		#region Constructor(s)

		public BaseLayoutPane()
		{
			InitializeComponent();
		}

		#endregion

		#region Protected/Private Methods

		protected override void OnLoad(EventArgs e)
		{
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				if (_layoutControl == null)
				{
					throw new Exception("LayoutControl property not set for \"" + GetType().Name + "\"");
				}
			}
			base.OnLoad(e);
			Focus();
			if (_layoutControl != null)
			{
				_layoutControl.Focus();
			}

			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				((MainForm)BaseHostForm.Instance).ShowLayoutEditMenuItem = _allowLayoutCustomizing;
				_originalFields = GetFieldsUsed();
				// Hidden while editors are added and the saved layout is applied, then shown once
				// at the end.
				_layoutControl.Visible = false;

				if (AutoLoadCustom)
				{
					LoadAndHideCustomFields();
				}
				else
				{
					if (_allowLayoutCustomizing)
					{
						// Records the designer's arrangement as the default that a Reset from the
						// customization form restores.
						_layoutControl.SetDefaultLayout();
						
						_screenLayout = ScreenLayout.GetByName(Name);
						if(_screenLayout == null)
						{
							// The new record is not saved here; it is stored only when the user
							// saves a layout.
							_screenLayout = ScreenLayout.CreateNew();
							_screenLayout.Name = Name;
                        }
                        if (_screenLayout.Layout != null)
                        {
                            // Editors are created before the stream is applied, so the items the
                            // saved layout names exist when it is restored.
                            LoadLayoutControls();

                            MemoryStream stream = new MemoryStream(_screenLayout.Layout);
                            _layoutControl.RestoreLayoutFromStream(stream);
                            stream.Close();
                        }
                    }
                }
                _layoutControl.Visible = true;
			}
		}

		public override bool Close()
		{
			// Layout items are cleared before the base close runs.
			if (LayoutControl.Items != null)
			{
				LayoutControl.Items.Clear();
			}
			return base.Close();
		}

		public override bool CanChange()
		{
			// Focusing a control and then its successor takes focus off the active editor before
			// the pane is left. The change is always allowed.
			Control focusControl = GetFocusControl(this);
			if (focusControl != null)
			{
				focusControl.Focus();
				focusControl.GetNextControl(focusControl, true).Focus();
			}
			return true;
		}

        public void EditLayout(LayoutCustomization layoutCustomization)
        {
            // Reading Handle forces the given form's window handle to be created.
            layoutCustomization.Handle.ToString();
            _layoutControl.RegisterUserCustomizatonForm(typeof(LayoutCustomization));
            _layoutControl.ShowCustomizationForm();
            // Stays on until the customization form closes, when the HideCustomization handler
            // turns it off again.
            _layoutControl.AllowCustomizationMenu = true;
        }

		/// <summary>
		/// Depth-first search. At a level with more than two children, it returns the first child
		/// that can take focus and has a next control per GetNextControl; otherwise it descends
		/// into each child in turn. Returns null when nothing qualifies.
		/// </summary>
		private Control GetFocusControl(Control control)
		{
			Control nextControl;
			if(control.Controls.Count > 2)
			{
				foreach(Control subItem in control.Controls)
				{
					if(subItem.CanFocus && (subItem.GetNextControl(subItem, true) != null))
					{
						return subItem;
					}
				}
			}

			foreach(Control subControl in control.Controls)
			{
				nextControl = GetFocusControl(subControl);
				if(nextControl != null)
				{
					return nextControl;
				}
			}
			
			return null;
		}

		private void LoadAndHideCustomFields()
		{
			// Every 150th field (0, 150, 300, ...) opens a new borderless, untitled group. For
			// example, 320 fields fill groups of 150, 150 and 20.
			int newCount = 0;
			Control control;
			foreach (Field field in Fields)
			{
				if (newCount%150 == 0)
				{
					_controlGroup = _layoutControl.AddGroup("");
					_controlGroup.GroupBordersVisible = false;
					_controlGroup.TextVisible = false;
				}

				// A select list takes either a shared PickList or the field's own item text.
				object pickList = null;
				if (field.FieldType == FieldType.SelectList)
				{
					if (field.UsesExistingPicklist)
					{
						pickList = field.PickList;
					}
					else
					{
						pickList = field.PickListItems;
					}
				}

				// The identifier F plus the field ID yields the control name
				// CustomFieldControlF<ID> and the item name layoutItemF<ID>.
				control = InsertLayoutControl("F" + field.FieldID, field.Name, field.FieldType, pickList);

				string databindingName;
				// Rich text editors bind their Rtf property; all other editors bind EditValue.
				if (field.FieldType == FieldType.Rtf)
				{
					databindingName = "Rtf";
				}
				else
				{
					databindingName = "EditValue";
				}

				// Values reach the data source on each change rather than on validation.
				control.DataBindings.DefaultDataSourceUpdateMode =
					DataSourceUpdateMode.OnPropertyChanged;
				
				// Binds to the member named after the field, with formatting enabled.
				control.DataBindings.Add(
					new Binding(databindingName, PaneBindingSource,
						field.Name, true));

				newCount++;
			}
		}

		#endregion

		#region Public Methods/Properties

		public ScreenLayout ScreenLayout
		{
			get { return _screenLayout; }
		}

		public StringCollection OriginalFields
		{
			get { return _originalFields; }
		}

		/// <summary>
		/// Overridden by data-bound panes to list members already bound; null here.
		/// </summary>
		public virtual StringCollection GetFieldsUsed()
		{
			return null;
		}

		/// <summary>
		/// The binding source that new editors attach to; null in the base.
		/// </summary>
		public virtual BindingSource PaneBindingSource
		{
			get { return null; }
		}

		/// <summary>
		/// The custom field definitions for the pane; null in the base.
		/// </summary>
		public virtual FieldCollection Fields
		{
			get { return null; }
		}

		/// <summary>
		/// When true, OnLoad shows all custom fields directly instead of applying a stored layout,
		/// and new items are not hidden to the customization list.
		/// </summary>
		protected virtual bool AutoLoadCustom
		{
			get { return false; }
		}
        
        public bool AllowLayoutCustomizing
        {
            get
            {
                return _allowLayoutCustomizing;
            }
            set
            {
                _allowLayoutCustomizing = value;
                // The host form's layout menu item is updated only at run time, and only once a
                // host form exists.
                if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && BaseHostForm.Instance != null)
                {
                    ((MainForm)BaseHostForm.Instance).ShowLayoutEditMenuItem = _allowLayoutCustomizing;
                }
            }
        }

		
		public LayoutControl LayoutControl
		{
			get { return _layoutControl; }
            set
            {
                _layoutControl = value;
                // Customization stays off until EditLayout turns it on. The HideCustomization
                // handler then saves or resets the layout. Outside the designer, the control is
                // hidden until OnLoad has built it.
                _layoutControl.OptionsItemText.TextAlignMode = TextAlignMode.AlignInGroups;
                _layoutControl.AllowCustomizationMenu = false;
                _layoutControl.HideCustomization += new EventHandler(_layoutControl_HideCustomization);
                _layoutControl.Cursor = Cursors.Default;

                if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && BaseHostForm.Instance != null)
                {	
                    _layoutControl.Visible = false;
                }
                
            }
		}

        public bool AllowEdit
        {
            get
            {
                return _allowEdit;
            }
            set
            {
                // Only a real change does anything. Each direct child of the layout control that
                // is one of the listed editor types gets ReadOnly set to the opposite of the new
                // value; other control types are left as they are.
                if (value != _allowEdit)
                {
                    _allowEdit = value;

                    foreach (Control ctl in _layoutControl.Controls)
                    {
                        if (ctl is TextEdit)
                        {
                            ((TextEdit)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is CheckEdit)
                        {
                            ((CheckEdit)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is DateEdit)
                        {
                            ((DateEdit)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is PickListCombo)
                        {
                            ((PickListCombo)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is PickListLookup)
                        {
                            ((PickListLookup)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is ProviderDropdown)
                        {
                            ((ProviderDropdown)ctl).Properties.ReadOnly = !_allowEdit;
                        }
                        else if (ctl is RichTextBoxExtended)
                        {
                            ((RichTextBoxExtended)ctl).ReadOnly = !_allowEdit;
                        }
                    }
                }
            }
        }

        public BaseLayoutItem FindControl(string description)
        {
            // Takes the first selected field whose description equals the text, or a custom field
            // whose name equals it.
            LayoutField? found = null;
            foreach (LayoutField field in ScreenLayout.SelectedFields)
            {
                if (field.Description == description || (field.IsCustom && field.FieldName == description))
                {
                    found = field;
                    break;
                }
            }

            if (found != null)
            {
                // Item names follow InsertLayoutControl's layoutItem prefix: layoutItemF plus the
                // custom ID for custom fields, and layoutItem plus the column name otherwise.
                // Returns null if no field matches or no item has that name.
                string itemName;
                if(found.Value.IsCustom)
                {
                    itemName = "layoutItemF" + found.Value.CustomID;
                }
                else
                {
                    itemName = "layoutItem" + found.Value.FieldName;
                }
               
                BaseLayoutItem item = _layoutControl.Items.FindByName(itemName);

                if (item != null)
                {
                    return item;
                }
            }

            return null;
        }

		/// <summary>The class whose mapped columns the pane can show: Session on a session pane,
		/// Episode on an episode pane, otherwise null.</summary>
		internal ClassMap FieldClassMap
		{
			get
			{
				if (this is BaseSessionPane)
				{
					return ClassMap.GetClassMap(typeof(Session));
				}
				if (this is BaseEpisodePane)
				{
					return ClassMap.GetClassMap(typeof(Episode));
				}
				return null;
			}
		}

		/// <summary>A column name without a trailing "ID", the name its binding uses.</summary>
		internal static string WithoutIDSuffix(string column)
		{
			// ProviderID becomes Provider, while Notes is returned unchanged.
			return column.EndsWith("ID") ? column.Substring(0, column.Length - 2) : column;
		}

		/// <summary>
		/// The editor LoadLayoutControls gives a mapped column. A ControlTypeAttribute on the mapped
		/// field takes precedence over the editor inferred from the field's CLR type. Null when the
		/// type has no such editor; a Provider column (see IsProvider) still gets a dropdown.
		/// </summary>
		internal static FieldType? EditorFieldType(PropertyMap property)
		{
			ControlTypeAttribute controlTypeAttribute = (ControlTypeAttribute)Attribute.GetCustomAttribute(property.FieldInfo, typeof(ControlTypeAttribute));
			Type type = property.FieldInfo.FieldType;
			if (controlTypeAttribute != null)
			{
				return controlTypeAttribute.FieldType;
			}
			if (type == typeof(string))
			{
				return FieldType.Text;
			}
			if (type == typeof(DateTime) || type == typeof(DateTime?))
			{
				return FieldType.Date;
			}
			if (type == typeof(bool) || type == typeof(bool?))
			{
				return FieldType.CheckBox;
			}
			if (type == typeof(PickListValue))
			{
				return FieldType.SelectList;
			}
			return null;
		}

		/// <summary>
		/// A Provider-typed field has no FieldType editor, but LoadLayoutControls shows it in a
		/// ProviderDropdown.
		/// </summary>
		private static bool IsProvider(PropertyMap property)
		{
			return property.FieldInfo.FieldType == typeof(Provider);
		}

		/// <summary>Whether LoadLayoutControls has an editor for the mapped column.</summary>
		internal static bool HasEditor(PropertyMap property)
		{
			return EditorFieldType(property) != null || IsProvider(property);
		}

		public void LoadLayoutControls()
		{
			// Does nothing until OnLoad has loaded or created the ScreenLayout.
			if (_screenLayout != null)
			{
				StringCollection originalFields = GetFieldsUsed();

				FieldCollection customFields = Fields;

				foreach (LayoutField field in ScreenLayout.SelectedFields)
				{
					string columnName = field.FieldName;
					// Mapped columns are compared by their binding name, so ProviderID is checked
					// as Provider; custom field names are compared as they are.
					if (!field.IsCustom)
					{
						columnName = WithoutIDSuffix(field.FieldName);
					}

					// Columns the designer already bound are skipped, so no second editor is added
					// for them.
					if (!originalFields.Contains(columnName))
					{
                        Control control = null;
						string bindingField = null;
						FieldType? fieldType = null;

						if (field.IsCustom)
						{
							// A selected custom field that is not found in Fields adds no editor.
							Field foundField = customFields.FindBy("Name", field.FieldName);

							if (foundField != null)
							{
								object pickList = null;
								if (foundField.FieldType == FieldType.SelectList)
								{
									if (foundField.UsesExistingPicklist)
									{
										pickList = foundField.PickList;
									}
									else
									{
										pickList = foundField.PickListItems;
									}
								}

								control = InsertLayoutControl("F" + foundField.FieldID, foundField.Name, foundField.FieldType, pickList);
								bindingField = foundField.Name;
								fieldType = foundField.FieldType;
							}
						}
						else
						{
							// Column lookups use the Session or Episode map; any other pane adds
							// no mapped editors.
							ClassMap classMap = FieldClassMap;

							if (classMap != null)
							{
								PropertyMap property = classMap.GetPropertyMapForColumn(field.FieldName);

								if (property != null)
								{
									bindingField = WithoutIDSuffix(field.FieldName);

									fieldType = EditorFieldType(property);
									// A Provider column gets a dropdown that is inserted directly,
									// labelled with the column's friendly name.
									if (fieldType == null && IsProvider(property))
									{
										control = new ProviderDropdown();
									}

									string layoutText = BLL.Common.ConvertToFriendlyName(field.FieldName);
									if (fieldType != null)
									{
										// The identifier is the raw column name, so the item is
										// named layoutItem plus that column, the name FindControl
										// builds for non-custom fields.
										control = InsertLayoutControl(field.FieldName, layoutText, fieldType.Value, property.PickList);
									}
									else if (control != null)
									{
										InsertLayoutControl(field.FieldName, layoutText, control, DevExpress.Utils.Locations.Left);
									}
								}
							}
						}

						// A field whose type has no editor leaves control null and gets no
						// binding.
						if (control != null)
						{
							string databindingName;
							if (fieldType != null && fieldType.Value == FieldType.Rtf)
							{
								databindingName = "Rtf";
							}
							else
							{
								databindingName = "EditValue";
							}

							control.DataBindings.DefaultDataSourceUpdateMode =
									DataSourceUpdateMode.OnPropertyChanged;

							control.DataBindings.Add(
								new Binding(databindingName, PaneBindingSource, bindingField, true));
						}
					}
				}
			}
		}

		private Control InsertLayoutControl(string identifier, string text, FieldType fieldType, object pickList)
		{
			Control control = null;
			DevExpress.Utils.Locations textLocation = DevExpress.Utils.Locations.Left;

			// A type not listed here yields null, and nothing is inserted.
			switch (fieldType)
			{
                case FieldType.Text:
					control = new TextEdit();
					((TextEdit)control).Properties.MaxLength = 255;
					break;

                case FieldType.Currency:
					control = new TextEdit();
					((TextEdit)control).Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
					((TextEdit)control).Properties.DisplayFormat.FormatString = "c2";
					break;

                case FieldType.Decimal:
					control = new TextEdit();
					break;

                case FieldType.CheckBox:
					control = new CheckEdit();
					((CheckEdit)control).Text = "";
					break;

                case FieldType.Date:
					control = new DateEdit();
					((DateEdit)control).Properties.EditMask = "d";
					break;

				case FieldType.Time:
					control = new TextEdit();
					((TextEdit)control).Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
					((TextEdit)control).Properties.DisplayFormat.FormatString = "t";
					((TextEdit)control).Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
					((TextEdit)control).Properties.EditFormat.FormatString = "t";
					break;

				case FieldType.DateTime:
					control = new DateEdit();
					((DateEdit)control).Properties.EditMask = "g";
					((DateEdit)control).Properties.DisplayFormat.FormatString = "g";
					break;

				case FieldType.SelectList:
					control = new PickListCombo();
					// A PickList is referenced by name. A string is split on CRLF with empty lines
					// dropped, and a blank first entry lets the value be cleared: Yes CRLF No CRLF
					// gives the items "", Yes and No. Typing is disabled, so only listed items can
					// be picked.
					if (pickList is PickList)
					{
						((PickListCombo)control).PickListName = ((PickList)pickList).Name;
					}
					else if (pickList != null)
					{
						((PickListCombo)control).Properties.Items.AddRange(((string)pickList).Split(
							new[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries));
						((PickListCombo)control).Properties.Items.Insert(0, "");
					}
					((PickListCombo)control).Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
					break;

                case FieldType.Rtf:
					control = new RichTextBoxExtended();
					break;

                case FieldType.Memo:
					control = new MemoEdit();
					break;
            }

            if (control != null)
            {
                InsertLayoutControl(identifier, text, control, textLocation);
            }

            return control;
        }

		private void InsertLayoutControl(string identifier, string text, Control control, DevExpress.Utils.Locations textLocation)
		{
			// Controls get the CustomFieldControl prefix and items the layoutItem prefix, both
			// followed by the same identifier.
			control.Name = "CustomFieldControl" + identifier;
			LayoutControlItem item;
			// Goes into the current group when custom fields are auto-loaded; otherwise it goes to
			// the layout root.
			if (_controlGroup != null)
			{
				item = _controlGroup.AddItem(text, control);
			}
			else
			{
				item = _layoutControl.AddItem(text, control);
			}
			// An editor added while editing is off is switched read-only with the others.
			if (!_allowEdit)
			{
				// Setting the backing field first makes the setter see a change; without it, the
				// setter would return without touching any control.
				_allowEdit = true;
				AllowEdit = false;
			}


			// Multi-line editors are kept between 50 and 150 pixels high.
			if (control is RichTextBoxExtended || control is MemoEdit)
			{
                item.SizeConstraintsType = SizeConstraintsType.Custom;
                item.ControlMinSize = new Size(0, 50);
                item.ControlMaxSize = new Size(10000, 150);
			}

			if (!AutoLoadCustom)
			{
				// Hidden items wait in the customization form until the user or a restored layout
				// places them.
				item.HideToCustomization();
			}

			item.Name = "layoutItem" + identifier;
			item.TextLocation = textLocation;
			item.TextVisible = true;
		}

		#endregion

        #region Events

        void _layoutControl_HideCustomization(object sender, EventArgs e)
        {
            // Customization is disabled again each time the form closes, whatever the close
            // action.
            _layoutControl.AllowCustomizationMenu = false;

            LayoutCustomization customizationForm = (LayoutCustomization)_layoutControl.CustomizationForm;

            CloseAction action = customizationForm.LayoutCloseAction;
            // Save stores the serialized layout, creating the record if none exists. Reset clears
            // the stored layout and returns to the default. Any other close action leaves both
            // unchanged.
            if (action == CloseAction.Save)
            {
                if (_screenLayout == null)
                {
                    _screenLayout = ScreenLayout.CreateNew();
                    _screenLayout.Name = Name;
                }

                MemoryStream stream = new MemoryStream();
                _layoutControl.SaveLayoutToStream(stream);
                _screenLayout.Layout = stream.ToArray();
                stream.Close();
                _screenLayout.Save();

                // After the SessionDetailPane layout is saved, the General setting
                // UpdatedSessionDetailLayout is set to true.
                if (Name == "SessionDetailPane")
                {
                    FENRERA.Configuration.Setting settings = new FENRERA.Configuration.Setting("Setting");
                    settings.SetValue("General", "UpdatedSessionDetailLayout", true);
                }
            }
            else if (action == CloseAction.Reset && _screenLayout != null)
            {
                _screenLayout.Layout = null;
                _screenLayout.Save();
                _layoutControl.RestoreDefaultLayout();
            }
        }
        
        #endregion

		#region Dispose/Initialize Component Methods

		/// <summary>
		/// Disposes the designer container, if one was created, before the base cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup: sets a 5-pixel padding and the default size, and adds no child controls.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			// 
			// BaseLayoutPane
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "BaseLayoutPane";
			Padding = new Padding(5);
			Size = new Size(309, 212);
			ResumeLayout(false);
		}

		#endregion
	}
}
