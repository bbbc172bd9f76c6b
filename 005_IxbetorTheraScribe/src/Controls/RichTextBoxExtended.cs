using System;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Controls
{
	/// <summary>
	/// A rich-text box for rich-text fields, bound on Rtf. RtfChanged tells a binding that the
	/// text changed, so it is written back as it is typed.
	/// </summary>
	public class RichTextBoxExtended : RichTextBox
	{
		public event EventHandler RtfChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (RtfChanged != null)
			{
				RtfChanged(this, EventArgs.Empty);
			}
		}
	}
}
