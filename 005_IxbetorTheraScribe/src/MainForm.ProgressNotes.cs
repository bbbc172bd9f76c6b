using System;
using System.Data;
using System.Windows.Forms;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Dialogs;
using Ixbetor.TheraScribe.Dialogs.Customizations;
using Ixbetor.TheraScribe.Panes;

namespace Ixbetor.TheraScribe
{
	/// <summary>
	/// Progress notes and the treatment-planner libraries: the progress-note pane, shown once an
	/// episode is open, and the menu items that create, import and delete treatment planners.
	/// </summary>
	public partial class MainForm
	{
		partial void AddProgressNotes()
		{
			AddPaneItem(EpisodeMenu, "Progress Notes", "Window", "ProgressNoteTemplatePane", typeof(ProgressNoteTemplatePane));
			ToolStripItem[] plannerItems = new ToolStripItem[]
			{
				new ToolStripMenuItem("Create Treatment Planner...", null, CreateTreatmentPlanner),
				new ToolStripMenuItem("Import Planner Library...", null, ImportPlannerLibrary),
				new ToolStripMenuItem("Delete Treatment Planner...", null, DeleteTreatmentPlanner)
			};
			foreach (ToolStripItem item in plannerItems)
			{
				// The libraries are changed by the users who may edit them from a selection list.
				item.Visible = ListSelect.CanEditLibraries;
				AddMenuItem("&Tools", item, false);
			}
		}

		private void CreateTreatmentPlanner(object sender, EventArgs e)
		{
			using (PlannerCreate dialog = new PlannerCreate())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				RunPlannerMaintenance(delegate
				{
					if (dialog.PlannerID.HasValue)
					{
						PlannerMaintenance.CopyTreatmentPlanner(dialog.PlannerID.Value, dialog.PlannerName);
					}
					else
					{
						PlannerMaintenance.InsertBlankTreatmentPlanner(dialog.PlannerName);
					}
				});
			}
		}

		private void ImportPlannerLibrary(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "Import Planner Library";
				dialog.Filter = "Planner Library (*.mdb)|*.mdb|All Files (*.*)|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					RunPlannerMaintenance(delegate
					{
						string planner = new PlannerMaintenance().ImportFile(dialog.FileName);
						MessageBox.Show(this, "The " + planner + " was imported.", Application.ProductName);
					});
				}
			}
		}

		private void DeleteTreatmentPlanner(object sender, EventArgs e)
		{
			using (ListSelect dialog = new ListSelect())
			{
				dialog.Text = "Delete Treatment Planner";
				dialog.SingleSelection = true;
				dialog.SetSelectionGrid(new PlannerMaintenance().GetTreatmentPlanners(), "Description", "Treatment Planner");
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedItems[0] is DataRow)
				{
					DataRow planner = (DataRow)dialog.SelectedItems[0];
					RunPlannerMaintenance(delegate { new PlannerMaintenance().DeleteTreatmentPlanner(Convert.ToInt16(planner["GroupID"])); });
				}
			}
		}

		/// <summary>The library's own refusals (ApplicationException) are shown as they are; other errors are logged.</summary>
		private void RunPlannerMaintenance(MethodInvoker action)
		{
			try
			{
				action();
			}
			catch (ApplicationException ex)
			{
				MessageBox.Show(this, ex.Message, Application.ProductName);
			}
			catch (Exception ex)
			{
				Common.LogAndDisplayError(ex, "There was an error changing the planner library");
			}
		}
	}
}
