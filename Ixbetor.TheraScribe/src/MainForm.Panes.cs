using System;
using System.ComponentModel;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Panes;
using FENRERA.BLL;
using Ixbetor.TheraScribe.BLL;

namespace Ixbetor.TheraScribe
{
	/// <summary>The episode's screens: the session panes, shown once an episode is open, and the screen layout editor.</summary>
	public partial class MainForm
	{
		private const string EpisodeMenu = "Client Record";
		private static CustomFieldsTypeDescriptionProvider _sessionFields;
		private static CustomFieldsTypeDescriptionProvider _episodeFields;

		partial void AddEpisodePanes()
		{
			// The title reads the product name until a client is picked.
			PatientName = null;
			// The custom fields of sessions and episodes are bindable properties of theirs, as the
			// database has them when the main window opens (a provider keeps the fields it has read).
			_sessionFields = ProvideCustomFields(_sessionFields, typeof(Session));
			_episodeFields = ProvideCustomFields(_episodeFields, typeof(Episode));
			AddPaneItem(EpisodeMenu, "Session Details", "Window", "SessionDetailPane", typeof(SessionDetailPane));
			AddPaneItem(EpisodeMenu, "Outcome Measures", "Window", "OutcomeMeasuresPane", typeof(OutcomeMeasuresPane));
			HideNavigationMenu(null, EpisodeMenu);
			_subject.DataChanged += delegate
			{
				if (CurrentEpisode != null)
				{
					ShowNavigationMenu(null, EpisodeMenu);
				}
			};
			_layoutEditMenuItem.Click += delegate { EditScreenLayout(); };
		}

		private static CustomFieldsTypeDescriptionProvider ProvideCustomFields(CustomFieldsTypeDescriptionProvider previous, Type type)
		{
			if (previous != null)
			{
				TypeDescriptor.RemoveProvider(previous, type);
			}
			CustomFieldsTypeDescriptionProvider provider = new CustomFieldsTypeDescriptionProvider(type);
			TypeDescriptor.AddProvider(provider, type);
			return provider;
		}

		/// <summary>
		/// Adds an item of the group that shows the pane. Its link code is the pane's Name, by which
		/// an episode pane finds the item it logs as visited.
		/// </summary>
		private void AddPaneItem(string group, string name, string imageName, string linkCode, Type paneType)
		{
			NavigationItem item = new NavigationItem(name, imageName);
			item.LinkCode = linkCode;
			item.EventHandler = delegate(object sender, CancelEventArgs e) { ShowPane(paneType); };
			_navigationItems.Add(item);
			AddExplorerBarItem(group, name, imageName, item, 2, null);
		}

		/// <summary>Opens the layout editor on the current pane when it is a layout pane.</summary>
		public void EditScreenLayout()
		{
			BaseLayoutPane pane = CurrentPane as BaseLayoutPane;
			if (pane != null)
			{
				using (LayoutCustomization layoutCustomization = new LayoutCustomization())
				{
					pane.EditLayout(layoutCustomization);
				}
			}
		}
	}
}
