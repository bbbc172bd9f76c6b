using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENRERA.Data.BusinessObjects.Mapping;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Panes;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Picks the fields a layout pane shows beyond its designed ones: the mapped columns of the
	/// pane's class (sessions or episodes) that have an editor and are not on the pane yet, and the
	/// custom fields of that class. The fields of the pane's screen layout start ticked.
	/// </summary>
	public class LayoutFieldSelect : OkCancelDialog
	{
		private CheckedListBox _fieldList = new CheckedListBox();
		private Label _promptLabel = new Label();
		private BaseLayoutPane _layoutPane;

		public LayoutFieldSelect()
		{
			Text = "Select Fields";
			ClientSize = new Size(320, 400);
			_promptLabel.Text = "Fields shown on this screen:";
			_promptLabel.SetBounds(12, 9, 296, 16);
			_fieldList.SetBounds(12, 28, 296, 330);
			_fieldList.CheckOnClick = true;
			_fieldList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_okButton.Location = new Point(152, 366);
			_cancelButton.Location = new Point(233, 366);
			Controls.Add(_promptLabel);
			Controls.Add(_fieldList);
		}

		public BaseLayoutPane LayoutPane
		{
			get { return _layoutPane; }
			set
			{
				_layoutPane = value;
				LoadFields();
			}
		}

		/// <summary>The ticked fields, in the order of the list.</summary>
		public LayoutFieldCollection GetSelectedFields()
		{
			LayoutFieldCollection fields = new LayoutFieldCollection();
			foreach (FieldEntry entry in _fieldList.CheckedItems)
			{
				fields.Add(entry.Field);
			}
			return fields;
		}

		private void LoadFields()
		{
			_fieldList.Items.Clear();
			LayoutFieldCollection selected = _layoutPane.ScreenLayout.SelectedFields;
			StringCollection originalFields = _layoutPane.OriginalFields ?? new StringCollection();

			ClassMap classMap = _layoutPane.FieldClassMap;
			if (classMap != null)
			{
				foreach (PropertyMap property in classMap.PropertyMaps)
				{
					string column = property.Column;
					if (property.IsCollection || string.IsNullOrEmpty(column) || property == classMap.PrimaryKeyMap || !BaseLayoutPane.HasEditor(property))
					{
						continue;
					}
					// Columns ending in "ID" are bound without the suffix, as the layout loader does.
					string bindingName = BaseLayoutPane.WithoutIDSuffix(column);
					// Only columns whose binding name is a property of the class can be shown.
					if ((originalFields.Contains(bindingName) && !selected.ContainsName(column))
						|| TypeDescriptor.GetProperties(classMap.Type)[bindingName] == null)
					{
						continue;
					}
					LayoutField field = new LayoutField();
					field.FieldName = column;
					field.Description = bindingName;
					_fieldList.Items.Add(new FieldEntry(field, BLL.Common.ConvertToFriendlyName(column)), selected.ContainsName(column));
				}
			}

			FieldCollection customFields = _layoutPane.Fields;
			if (customFields != null)
			{
				foreach (Field customField in customFields)
				{
					LayoutField field = new LayoutField();
					field.IsCustom = true;
					field.CustomID = customField.FieldID;
					field.Description = customField.Name;
					bool isSelected = selected.Exists(selectedField => selectedField.IsCustom && selectedField.CustomID == customField.FieldID);
					_fieldList.Items.Add(new FieldEntry(field, customField.Name), isSelected);
				}
			}
		}

		private class FieldEntry
		{
			public FieldEntry(LayoutField field, string text)
			{
				Field = field;
				Text = text;
			}

			public LayoutField Field { get; private set; }
			public string Text { get; private set; }

			public override string ToString()
			{
				return Text;
			}
		}
	}
}
