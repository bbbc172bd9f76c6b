using System;
using System.ComponentModel;
using Ixbetor.TheraScribe.Panes;
using FENRERA.BLL;

namespace Ixbetor.TheraScribe
{
	/// <summary>The appointment scheduler, reached from the start: it needs no open episode.</summary>
	public partial class MainForm
	{
		partial void AddScheduler()
		{
			NavigationItem item = new NavigationItem("Scheduler", "Calendar");
			item.LinkCode = "SchedulerPane";
			item.EventHandler = delegate(object sender, CancelEventArgs e) { ShowPane(typeof(SchedulerPane)); };
			_navigationItems.Add(item);
			AddExplorerBarItem("Scheduler", "Scheduler", "Calendar", item, 2, null);
		}
	}
}
