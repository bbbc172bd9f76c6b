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
	/// episode is open, and the menu items that create and import treatment planners and delete
	/// treatment, progress-note and homework planners.
	/// </summary>
	public partial class MainForm
	{
		partial void AddProgressNotes()
		{
			AddPaneItem(EpisodeMenu, "Progress Notes", "Window", "ProgressNoteTemplatePane", typeof(ProgressNoteTemplatePane));
			PlannerMaintenance planners = new PlannerMaintenance();
			ToolStripItem[] plannerItems = new ToolStripItem[]
			{
				new ToolStripMenuItem("Create Treatment Planner...", null, CreateTreatmentPlanner),
				new ToolStripMenuItem("Import Planner Library...", null, ImportPlannerLibrary),
				new ToolStripMenuItem("Delete Treatment Planner...", null,
					delegate { DeletePlanner("Treatment Planner", planners.GetTreatmentPlanners, "GroupID", planners.DeleteTreatmentPlanner); }),
				new ToolStripMenuItem("Delete Progress Note Planner...", null,
					delegate { DeletePlanner("Progress Note Planner", planners.GetProgressNotePlanners, "GroupID", planners.DeleteProgressNotePlanner); }),
				new ToolStripMenuItem("Delete Homework Planner...", null,
					delegate { DeletePlanner("Homework Planner", planners.GetHomeworkPlanners, "PlannerNumber", planners.DeleteHomeworkPlanner); })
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

		/// <summary>The planner of that kind picked from the list is deleted by its key column.</summary>
		private void DeletePlanner(string kind, Func<DataTable> list, string keyColumn, Action<short> delete)
		{
			using (ListSelect dialog = new ListSelect())
			{
				dialog.Text = "Delete " + kind;
				dialog.SingleSelection = true;
				dialog.SetSelectionGrid(list(), "Description", kind);
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedItems[0] is DataRow)
				{
					DataRow planner = (DataRow)dialog.SelectedItems[0];
					RunPlannerMaintenance(delegate { delete(Convert.ToInt16(planner[keyColumn])); });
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
