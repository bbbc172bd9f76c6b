namespace Ixbetor.TheraScribe
{
	public partial class MainForm
	{
	}
}
