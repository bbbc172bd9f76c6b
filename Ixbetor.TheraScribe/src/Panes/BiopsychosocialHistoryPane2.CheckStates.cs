using System;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Panes
{
	public partial class BiopsychosocialHistoryPane2
	{
		private bool _checkStateBindingsFormatted;

		/// <summary>
		/// The check boxes bind their CheckState to bool properties of the history objects. Under Mono a
		/// binding does not turn a bool into a CheckState and back (the .NET one does), so before the bindings
		/// first show their values each CheckState binding formats the bool and parses the CheckState itself.
		/// </summary>
		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (!_checkStateBindingsFormatted)
			{
				_checkStateBindingsFormatted = true;
				FormatCheckStateBindings(this);
			}
			base.OnBindingContextChanged(e);
		}

		private static void FormatCheckStateBindings(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				foreach (Binding binding in control.DataBindings)
				{
					if (binding.PropertyName == "CheckState")
					{
						binding.Format += delegate(object sender, ConvertEventArgs e)
						{
							if (e.Value is bool)
							{
								e.Value = (bool)e.Value ? CheckState.Checked : CheckState.Unchecked;
							}
						};
						binding.Parse += delegate(object sender, ConvertEventArgs e)
						{
							if (e.Value is CheckState)
							{
								e.Value = (CheckState)e.Value == CheckState.Indeterminate ? (object)null : (CheckState)e.Value == CheckState.Checked;
							}
						};
					}
				}
				FormatCheckStateBindings(control);
			}
		}
	}
}
