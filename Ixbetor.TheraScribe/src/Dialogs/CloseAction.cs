namespace Ixbetor.TheraScribe.Dialogs
{
	/// <summary>
	/// How the layout customization form was closed: Save keeps the edited layout, Reset returns to
	/// the designed one, Cancel (also closing the form otherwise) leaves the stored layout as it is.
	/// </summary>
	public enum CloseAction
	{
		Cancel,
		Save,
		Reset
	}
}
