using Ixbetor.TheraScribe.Panes;

namespace Ixbetor.TheraScribe
{
	/// <summary>The appointment scheduler, reached from the start: it needs no open episode.</summary>
	public partial class MainForm
	{
		partial void AddScheduler()
		{
			AddPaneItem("Scheduler", "Scheduler", "Calendar", "SchedulerPane", typeof(SchedulerPane));
		}
	}
}
