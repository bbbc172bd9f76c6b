using Ixbetor.TheraScribe.Panes;

namespace Ixbetor.TheraScribe
{
	/// <summary>The Biopsychosocial History: an item of the episode's group, shown once an episode is open.</summary>
	public partial class MainForm
	{
		partial void AddHistoryPane()
		{
			AddPaneItem(EpisodeMenu, "Biopsychosocial History", "Window", "BiopsychosocialHistoryPane2", typeof(BiopsychosocialHistoryPane2));
		}
	}
}
