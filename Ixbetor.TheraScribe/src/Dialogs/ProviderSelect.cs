using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENRERA.Windows.Dialogs;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// Chooses the providers whose calendars the scheduler shows. The activated providers are listed,
	/// those of SelectedProviders checked; OK puts the checked ones into that same collection.
	/// </summary>
	public class ProviderSelect : OkCancelDialog
	{
		private CheckedListBox _providerList = new CheckedListBox();
		private ProviderCollection _selectedProviders;

		public ProviderSelect()
		{
			Text = "Select Providers";
			ClientSize = new Size(300, 330);
			_providerList.CheckOnClick = true;
			_providerList.DisplayMember = "FullName";
			_providerList.SetBounds(12, 12, 276, 270);
			_okButton.Location = new Point(132, 295);
			_cancelButton.Location = new Point(213, 295);
			Controls.Add(_providerList);
			_okButton.Click += OkClick;
		}

		public ProviderCollection SelectedProviders
		{
			get { return _selectedProviders; }
			set
			{
				_selectedProviders = value;
				_providerList.Items.Clear();
				foreach (Provider p in Provider.GetActivated())
				{
					_providerList.Items.Add(p, value.Any(s => s.ProviderID == p.ProviderID));
				}
			}
		}

		private void OkClick(object sender, EventArgs e)
		{
			if (_providerList.CheckedItems.Count == 0)
			{
				MessageBox.Show(this, "Please select at least one provider.", Application.ProductName);
				DialogResult = DialogResult.None;
				return;
			}
			// The providers are taken out without being marked deleted: the collection is only a
			// selection, never saved.
			foreach (Provider p in _selectedProviders.ToList())
			{
				_selectedProviders.Remove(p, false);
			}
			foreach (Provider p in _providerList.CheckedItems)
			{
				_selectedProviders.Add(p);
			}
		}
	}
}
