using System;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe.Controls
{
	/// <summary>
	/// A rich-text box for rich-text fields, bound on Rtf. RtfChanged tells a binding that the
	/// text changed, so it is written back as it is typed; a field without text (null) shows empty.
	/// </summary>
	public class RichTextBoxExtended : RichTextBox
	{
		public event EventHandler RtfChanged;

		public new string Rtf
		{
			get { return base.Rtf; }
			set
			{
				if (value == null)
				{
					Clear();
				}
				else
				{
					base.Rtf = value;
				}
			}
		}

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
