using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Controls
{
	/// <summary>
	/// The lookup editor of the program's own dropdowns. ListChanged is raised when the list shown
	/// (Properties.DataSource) is replaced; BindingManager is the manager of the record the editor is
	/// bound to, or null while it is unbound.
	/// </summary>
	public class LookUpEdit : DevExpress.XtraEditors.LookUpEdit
	{
		private object _shownList;

		public LookUpEdit()
		{
			PropertiesChanged += delegate
			{
				if (Properties.DataSource != _shownList)
				{
					_shownList = Properties.DataSource;
					if (ListChanged != null)
					{
						ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
					}
				}
			};
		}

		public event ListChangedEventHandler ListChanged;

		protected BindingManagerBase BindingManager
		{
			get { return DataBindings.Count > 0 ? DataBindings[0].BindingManagerBase : null; }
		}
	}

	/// <summary>The lookup of a pick-list field on the layout panes.</summary>
	public class PickListLookup : LookUpEdit
	{
	}
}
