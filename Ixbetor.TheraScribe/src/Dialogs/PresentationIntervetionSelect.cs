/*
 * Shows a dialog with a tree for each session problem: its library presentation groups and
 * interventions, their notes, sub-items and grand sub-items. On OK, the checked items are copied
 * into the session or the episode. LoadSelection must run before the dialog is shown, because it
 * stores the episode and session problems that every tree-building, colouring and copy step reads.
 * The tree has fixed levels: problem (0), a "P" or "I" category (1), group or intervention row
 * (2), note row (3), sub-item (4) and grand sub-item (5), and most handlers dispatch on Level or
 * on the Tag's type. Edits to note rows are queued and written only on OK if the user agrees,
 * while new groups, sub-items, notes the user chooses to save, label edits at level 2 and on
 * sub-items, and deletions go to the library at once. Checkboxes are hidden on levels 0 to 2, so
 * only notes and their sub-items can be chosen.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixbetor.Common.Dialogs;
using Ixbetor.TheraScribe.BLL;
using Ixbetor.TheraScribe.Panes;
using FENRERA.Configuration;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows.Dialogs;
using static Ixbetor.TheraScribe.BLL.PlannerLibrary;

#endregion

namespace Ixbetor.TheraScribe.Dialogs
{
    /// <summary>
    /// Inherits its OK and Cancel buttons from OkCancelDialog; only the OK click gets a handler in
    /// this class.
    /// </summary>
    public class PresentationIntervetionSelect : OkCancelDialog
    {
        /// <summary>
        /// Table adapters for the four library tables; the constructor points all four at one
        /// connection taken from the current data provider.
        /// </summary>
        private readonly PresentationGroupTableAdapter _groupAdapter = new PresentationGroupTableAdapter();
        private readonly PresentationNoteTableAdapter _presentationNoteAdapter = new PresentationNoteTableAdapter();
        private readonly InterventionTableAdapter _interventionAdapter = new InterventionTableAdapter();
        private readonly InterventionNoteTableAdapter _interventionNoteAdapter = new InterventionNoteTableAdapter();
        /// <summary>
        /// Note rows whose Description was changed through the tree; they are written back only in
        /// SaveChangesToLibrary, when OK is pressed and the user answers Yes. A row edited twice is
        /// added to its list twice.
        /// </summary>
        private readonly List<PresentationNoteRow> _editedPresentationList = new List<PresentationNoteRow>();
        private readonly List<InterventionNoteRow> _editedInterventationList = new List<InterventionNoteRow>();

        /// <summary>
        /// Background colours for new nodes built in AddGroup; intervention nodes loaded from the
        /// library use _interventionColor too, while loaded presentation groups set the same RGB
        /// value inline.
        /// </summary>
        private readonly Color _presentationGroupColor = Color.FromArgb(255, 194, 191);
        private readonly Color _interventionColor = Color.FromArgb(176, 200, 255);

        /// <summary>
        /// Both are set by LoadSelection and stay null until then, so LoadTree and every handler
        /// that reads them depends on that call having been made.
        /// </summary>
        private Episode _episode;
        private SessionProblemCollection _sessionProblems;

        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private TreeView selectionTree;
        private Button allPresentationsButton;
        private Button allInterventionButtons;
        private DevExpress.XtraEditors.SpinEdit fontSizeSpin;
        private Label label1;
        private CheckBox allCheckBox;
        private Button addButton;
        private Button expandAllButton;
        private Button deleteButton;

        public PresentationIntervetionSelect()
        {
            InitializeComponent();

            // All four adapters share this one connection, so the dialog's library reads and
            // writes go through it; VerifyDefinition opens a separate connection for its own
            // adapter.
            var connection = BLL.Common.CurrentDataProvider.GetConnection();
            _groupAdapter.Connection = connection;
            _presentationNoteAdapter.Connection = connection;
            _interventionAdapter.Connection = connection;
            _interventionNoteAdapter.Connection = connection;

            // Restores the tree font size that fontSizeSpin_EditValueChanged saves under the same
            // section and key, with 8 passed as the default.
            var fontSize = Convert.ToDecimal(ConfigurationManager.LocalSettingsProfile.GetValue("General", "SelectionTreeFontSize", 8));
            fontSizeSpin.Value = fontSize;
        }

        /// <summary>
        /// Called by the owner before showing the dialog: stores the inputs and builds the tree.
        /// Calling it again rebuilds the whole tree from the new inputs.
        /// </summary>
        public void LoadSelection(SessionProblemCollection sessionProblems, Episode episode)
        {
            _episode = episode;
            _sessionProblems = sessionProblems;
            LoadTree();
        }

        private void LoadTree()
        {
            // Clearing first makes each call a full rebuild, which allCheckBox_CheckedChanged
            // relies on; expansion, selection and check marks from before are lost.
            selectionTree.Nodes.Clear();

            foreach (var problem in _sessionProblems)
            {
                var problemNode = new TreeNode(problem.ProblemDescription);
                // The problem node's Tag holds the SessionProblemID as an int; _okButton_Click and
                // AddGroup cast it back and look the problem up in _sessionProblems with Single.
                problemNode.Tag = problem.SessionProblemID;
                problemNode.BackColor = Color.FromArgb(255, 220, 138);

                // PresentationNode and InterventionNode build the level 1 category nodes tagged
                // "P" and "I"; when no library rows match, the category node is still returned and
                // added, just empty.
                var presentationNode = PresentationNode(problem);
                if (presentationNode != null)
                {
                    problemNode.Nodes.Add(presentationNode);
                }
                var interventionNode = InterventionNode(problem);
                if (interventionNode != null)
                {
                    problemNode.Nodes.Add(interventionNode);
                }

                selectionTree.Nodes.Add(problemNode);
            }

            // Hides the checkboxes on levels 0 to 2 so that only notes and their sub-items can be
            // checked.
            SetNodeCheckbox(selectionTree.Nodes);

            if (selectionTree.Nodes.Count > 0)
            {
                selectionTree.HideCheckBox(selectionTree.Nodes[0]);
            }
        }

        /// <summary>
        /// The session that owns the problem collection; the cast assumes the collection's Parent
        /// is a Session.
        /// </summary>
        private Session CurrentSession
        {
            get { return (Session) _sessionProblems.Parent; }
        }

        /// <summary>
        /// Builds the "P" category node: library presentation groups for the problem, each with its
        /// note rows, and under every note its sub-items and their grand sub-items, so the branch
        /// is at most four levels deep below the category.
        /// </summary>
        private TreeNode PresentationNode(SessionProblem problem)
        {
            PresentationGroupDataTable groups;
            // Show All loads every group in the library for this problem; unchecked,
            // GetByPlanProblems is used and also filters on the episode's ID. GroupID and
            // ProblemNumber are nullable and read with .Value, so a problem lacking them throws
            // here.
            if (allCheckBox.Checked)
            {
                groups = _groupAdapter.GetByProblem(problem.GroupID.Value, problem.ProblemNumber.Value);
            }
            else
            {
                groups = _groupAdapter.GetByPlanProblems(problem.GroupID.Value, problem.ProblemNumber.Value, _episode.EpisodeID);
            }
            var node = new TreeNode("Presentations for " + problem.ProblemDescription);
            // The string tag marks the category; ExpandSubItem, _okButton_Click, BeforeLabelEdit,
            // AddGroup, AddSubItem and deleteButton_Click read it back with Convert.ToString.
            node.Tag = "P";

            foreach (PresentationGroupRow groupRow in groups.Rows)
            {
                var groupNode = new TreeNode(groupRow.Description);
                // Level 2 nodes carry their data row in Tag, so label edits, adding notes and
                // deletes can reach the row's library key fields.
                groupNode.Tag = groupRow;

                node.Nodes.Add(groupNode);
                // Notes are read per group using the group's four-part key: GroupID,
                // ProblemNumber, DefinitionNumber and PresentationGroupNumber.
                var noteTable = _presentationNoteAdapter.GetByGroup(groupRow.GroupID, groupRow.ProblemNumber, groupRow.DefinitionNumber, groupRow.PresentationGroupNumber);
                foreach (PresentationNoteRow noteRow in noteTable.Rows)
                {
                    var noteNode = new TreeNode(noteRow.Description);
                    groupNode.Nodes.Add(noteNode);
                    noteNode.Tag = noteRow;
                    // The group colour is set inside the note loop, so a group with no notes keeps
                    // the default background.
                    groupNode.BackColor = Color.FromArgb(255, 194, 191);

                    // Notes with a null description get no highlight; sub-items and grand
                    // sub-items below are coloured without such a check.
                    if (!noteRow.IsDescriptionNull())
                    {
                        SetPresentationNodeColor(noteRow.Description, noteNode);
                    }

                    // Sub-items are fetched with the note's full five-part key; grand sub-items
                    // below add the sub-item's SubItemOrder as a sixth part.
                    var subItemCollection = PresentationSubItem.GetChildNotes(
                        noteRow.GroupID, noteRow.ProblemNumber, noteRow.DefinitionNumber,
                        noteRow.PresentationGroupNumber, noteRow.PresentationNoteNumber);
                    
                    foreach (var subItem in subItemCollection)
                    {
                        var subItemNode = new TreeNode(subItem.Description);
                        noteNode.Nodes.Add(subItemNode);
                        subItemNode.Tag = subItem;
                        SetPresentationNodeColor(subItem.Description, subItemNode);

                        var grandSubItems = PresentationSubItem.GetGrandchildNotes(
                            noteRow.GroupID, noteRow.ProblemNumber, noteRow.DefinitionNumber,
                            noteRow.PresentationGroupNumber, noteRow.PresentationNoteNumber, subItem.SubItemOrder);
                        foreach (var grandItem in grandSubItems)
                        {
                            var grandItemNode = new TreeNode(grandItem.Description);
                            subItemNode.Nodes.Add(grandItemNode);
                            grandItemNode.Tag = grandItem;
                            SetPresentationNodeColor(grandItem.Description, grandItemNode);
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Highlights a node whose gender-converted text exactly equals a presentation note's
        /// Description. A match in the current session gives light green; otherwise a match in the
        /// last earlier session with notes gives the pane's previous-session colour. Example: with
        /// no match now and a match in one problem of the previous session, count is 1 and the
        /// previous colour is used.
        /// </summary>
        private void SetPresentationNodeColor(String note, TreeNode noteNode)
        {
            var lastSession = LastSession();
            // The text is converted before comparing because LoadItem stores session notes in
            // their converted form.
            var desc = _episode.ConvertTextGender(note);

            // The current-session test comes first, so an item used both now and last time shows
            // green.
            if (CurrentSession.SessionProblems.Any(p => p.SessionPresentationNotes.Any(n => n.Description == desc)))
            {
                noteNode.BackColor = Color.LightGreen;
            }
            else if (lastSession != null)
            {
                var count = lastSession.SessionProblems.Count(p => p.SessionPresentationNotes.Any(n => n.Description == desc));
                if (count > 0)
                {
                    noteNode.BackColor = ProgressNoteTemplatePane.PreviousHighlightColor;
                }
            }
        }

        /// <summary>
        /// Builds the "I" category node in the same shape as PresentationNode, but keyed by
        /// intervention: intervention rows sit at level 2 and their notes at level 3, with
        /// sub-items and grand sub-items below.
        /// </summary>
        private TreeNode InterventionNode(SessionProblem problem)
        {
            InterventionDataTable interventions;
            if (allCheckBox.Checked)
            {
                interventions = _interventionAdapter.GetByProblem(problem.GroupID.Value, problem.ProblemNumber.Value);
            }
            else
            {
                // With Show All off, GetByPlanProblemsConvertShort is used with the episode ID, as
                // with the presentation query.
                interventions = _interventionAdapter.GetByPlanProblemsConvertShort(problem.GroupID.Value, problem.ProblemNumber.Value, _episode.EpisodeID);
            }
            var node = new TreeNode("Interventions for " + problem.ProblemDescription);
            node.Tag = "I";

            foreach (InterventionRow interventionRow in interventions)
            {
                // The label prefers ShortDescription, falls back to Description, and is empty when
                // both are null; BeforeLabelEdit writes an edited label back to the field chosen
                // the same way.
                var description = "";
                if (!interventionRow.IsShortDescriptionNull())
                {
                    description = interventionRow.ShortDescription;
                }
                else if (!interventionRow.IsDescriptionNull())
                {
                    description = interventionRow.Description;
                }
                var groupNode = new TreeNode(description);
                groupNode.Tag = interventionRow;

                node.Nodes.Add(groupNode);
                // Notes are read per intervention using the three-part key of group, problem and
                // intervention number.
                var noteTable = _interventionNoteAdapter.GetByIntervention(interventionRow.GroupID,
                                                                           interventionRow.ProblemNumber,
                                                                           interventionRow.InterventionNumber);
                foreach (InterventionNoteRow noteRow in noteTable)
                {
                    // A null description shows as an empty label, but the node still keeps its row
                    // in Tag and can be checked.
                    var noteDescription = "";
                    if (!noteRow.IsDescriptionNull())
                    {
                        noteDescription = noteRow.Description;
                    }

                    var noteNode = new TreeNode(noteDescription);
                    noteNode.Tag = noteRow;
                    groupNode.Nodes.Add(noteNode);
                    // As with presentation groups, only interventions with at least one note get
                    // the colour here.
                    groupNode.BackColor = _interventionColor;

                    if (!noteRow.IsDescriptionNull())
                    {
                        SetInterventionNodeColor(noteRow.Description, noteNode);
                    }

                    var subItemCollection = InterventionSubItem.GetChildNotes(noteRow.GroupID,
                                                                              noteRow.ProblemNumber,
                                                                              noteRow.InterventionNumber,
                                                                              noteRow.InterventionNoteNumber);
                    foreach (var subItem in subItemCollection)
                    {
                        var subItemNode = new TreeNode(subItem.Description);
                        noteNode.Nodes.Add(subItemNode);
                        subItemNode.Tag = subItem;
                        SetInterventionNodeColor(subItem.Description, subItemNode);

                        // Grand sub-items are looked up by the note's four-part key plus the
                        // sub-item's SubItemOrder.
                        var grandSubItems = InterventionSubItem.GetGrandchildNotes(noteRow.GroupID, noteRow.ProblemNumber, noteRow.InterventionNumber,
                            noteRow.InterventionNoteNumber, subItem.SubItemOrder);
                        foreach(var grandItem in grandSubItems)
                        {
                            var grandItemNode = new TreeNode(grandItem.Description);
                            subItemNode.Nodes.Add(grandItemNode);
                            grandItemNode.Tag = grandItem;
                            SetInterventionNodeColor(grandItem.Description, grandItemNode);
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Same rule as SetPresentationNodeColor: green for a match in the current session, the
        /// previous-session colour for a match in the last earlier session. The comparison runs
        /// against intervention notes instead of presentation notes.
        /// </summary>
        private void SetInterventionNodeColor(String note, TreeNode noteNode)
        {
            var lastSession = LastSession();
            var desc = _episode.ConvertTextGender(note);

            if (CurrentSession.SessionProblems.Any(p => p.SessionInterventionNotes.Any(n => n.Description == desc)))
            {
                noteNode.BackColor = Color.LightGreen;
            }
            else if (lastSession != null)
            {
                var count = lastSession.SessionProblems.Count(p => p.SessionInterventionNotes.Any(n => n.Description == desc));
                if (count > 0)
                {
                    noteNode.BackColor = ProgressNoteTemplatePane.PreviousHighlightColor;
                }
            }
        }

        /// <summary>
        /// Finds the most recent episode session that started before the current one and holds at
        /// least one presentation or intervention note. Sessions without notes are skipped, so
        /// colouring compares against the last session that recorded anything. Returns null when no
        /// session qualifies; it is evaluated again for every coloured node.
        /// </summary>
        private Session LastSession()
        {
            var session = 
                _episode.Sessions.OrderByDescending(s => s.StartDateTime).FirstOrDefault(
                    s => s.StartDateTime < CurrentSession.StartDateTime && s.SessionProblems.Any(p => p.SessionInterventionNotes.Any() || p.SessionPresentationNotes.Any()));
            return session;
        }


        /// <summary>
        /// Visits levels 0, 1 and 2 and hides each node's checkbox. Recursion happens only from
        /// levels 0 and 1, so the loop over a category's children hides level 2 but never goes down
        /// to notes.
        /// </summary>
        private void SetNodeCheckbox(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                selectionTree.HideCheckBox(node);
                if (node.Level <= 1)
                {
                    SetNodeCheckbox(node.Nodes);
                }
            }
        }

        private void allPresentationsButton_Click(object sender, EventArgs e)
        {
            ExpandSubItem("P");
        }

        private void allInterventionButtons_Click(object sender, EventArgs e)
        {
            ExpandSubItem("I");
        }

        /// <summary>
        /// Expands the whole "P" or "I" branch of the problem that contains the selected node,
        /// whatever level is selected; with nothing selected it only shows a message.
        /// </summary>
        private void ExpandSubItem(String typeFlag)
        {
            if (selectionTree.SelectedNode == null)
            {
                MessageBox.Show("Select a problem to expand first.");
                return;
            }
            var node = selectionTree.SelectedNode;
            while (node.Parent != null)
            {
                node = node.Parent;
            }       //move to the top problem node
            node.Expand();
            // Only the category whose tag matches typeFlag is expanded fully; the other category
            // keeps its current state.
            foreach (TreeNode child in node.Nodes)
            {
                if (Convert.ToString(child.Tag) == typeFlag)
                {
                    var child1 = (TreeNode)child;
                    child1.ExpandAll();
                }
            }
        }

        private void PresentationIntervetionSelect_Load(object sender, EventArgs e)
        {
            this.LoadFormBounds();
        }

        private void PresentationIntervetionSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveFormBounds();
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // This runs before the loop below. If the user picks Cancel in the save prompt, the
            // dialog stays open and nothing has been added to the session.
            if (!SaveChangesToLibrary())
            {
                return;
            }

            // Walks the fixed levels under each problem and copies checked nodes at levels 3, 4
            // and 5 in tree order. Checking a note does not carry its children along; each checked
            // node is copied on its own.
            foreach (TreeNode problemNode in selectionTree.Nodes)
            {
                // Unboxes the SessionProblemID that LoadTree stored as the problem node's Tag.
                int sessionProblemID = (int)problemNode.Tag;
                NoteDestination destination = NoteDestination.Standard;
                // The destination depends on the problem's displayed description. A "PN*" prefix
                // sends all of that problem's checked items to the session's psychotherapy notes,
                // and "AS*" sends them to the episode's assessment summary. Anything else adds
                // them to the problem's note lists.
                if (problemNode.Text.StartsWith("PN*"))
                {
                    destination = NoteDestination.PsychotherapyNotes;
                }
                else if (problemNode.Text.StartsWith("AS*"))
                {
                    destination = NoteDestination.AssessmentSummary;
                }

                foreach (TreeNode subItemNode in problemNode.Nodes)
                {
                    var type = Convert.ToString(subItemNode.Tag);         //"P", or "I"
                    foreach (TreeNode groupNode in subItemNode.Nodes)
                    {
                        foreach (TreeNode noteNode in groupNode.Nodes)
                        {
                            if (noteNode.Checked)
                            {
                                // LoadItem gets the node's Text, not its Tag, so edited labels and
                                // notes never saved to the library are copied as shown.
                                LoadItem(sessionProblemID, type, noteNode.Text, destination);
                            }
                            foreach (TreeNode subNode in noteNode.Nodes)
                            {
                                if (subNode.Checked)
                                {
                                    LoadItem(sessionProblemID, type, subNode.Text, destination);
                                }
                                foreach (TreeNode grandNode in subNode.Nodes)
                                {
                                    if (grandNode.Checked)
                                    {
                                        LoadItem(sessionProblemID, type, grandNode.Text, destination);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the user picks Cancel in the prompt. No leaves the edits in
        /// memory without writing them and returns true. When nothing was edited, no prompt appears
        /// and it returns true.
        /// </summary>
        private bool SaveChangesToLibrary()
        {
            if (_editedPresentationList.Count != 0 || _editedInterventationList.Count != 0)
            {
                var result = MessageBox.Show("Do you want to save changes you made to the library?", Application.ProductName, MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.None;
                    return false;
                }
                if (result == DialogResult.Yes)
                {
                    foreach (var row in _editedPresentationList)
                    {
                        // Each queued row is written by its adapter's Update; these rows came from
                        // the library queries and carry the new Description.
                        _presentationNoteAdapter.Update(row);
                    }
                    foreach (var row in _editedInterventationList)
                    {
                        _interventionNoteAdapter.Update(row);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Where LoadItem sends a checked item; _okButton_Click chooses it once per problem.
        /// </summary>
        private enum NoteDestination
        {
            Standard,
            PsychotherapyNotes,
            AssessmentSummary
        };

        /// <summary>
        /// Copies one checked item into its destination. The two text destinations append the label
        /// as shown after a single space, or take it as the whole value when the field is null,
        /// empty or whitespace; for example, a summary "Anxious." plus "Tearful." becomes "Anxious.
        /// Tearful.". The standard destination adds a new note holding the gender-converted text,
        /// chosen by the category tag.
        /// </summary>
        private void LoadItem(int sessionProblemID, String type, String text, NoteDestination destination)
        {
            // Single throws if the ID is missing or appears twice; the ID comes from a problem
            // node built from this same collection.
            SessionProblem problem = _sessionProblems.Single(p => p.SessionProblemID == sessionProblemID);
            var desc = _episode.ConvertTextGender(text);
            if (destination == NoteDestination.AssessmentSummary)
            {             //copy into assessment summary
                if (String.IsNullOrWhiteSpace(_episode.AssessmentSummary))
                {
                    _episode.AssessmentSummary = text;
                }
                else
                {
                    _episode.AssessmentSummary += " " + text;
                }
            }
            else if (destination == NoteDestination.PsychotherapyNotes)
            {         //copy into psychotherapy notes
                if (String.IsNullOrWhiteSpace(CurrentSession.PsychotherapyNotes))
                {
                    CurrentSession.PsychotherapyNotes = text;
                }
                else
                {
                    CurrentSession.PsychotherapyNotes += " " + text;
                }
            }
            else
            {
                //standard destination
                if (type == "P")
                {
                    var note = new SessionPresentationNote();
                    note.Description = desc;
                    problem.SessionPresentationNotes.Add(note);
                }
                else if (type == "I")
                {
                    var note = new SessionInterventionNote();
                    note.Description = desc;
                    problem.SessionInterventionNotes.Add(note);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree font with the same family and style, and saves the size under the key
        /// the constructor reads.
        /// </summary>
        private void fontSizeSpin_EditValueChanged(object sender, EventArgs e)
        {
            var newFontSize = Convert.ToSingle(fontSizeSpin.Value);
            selectionTree.Font = new Font(selectionTree.Font.FontFamily.Name, newFontSize, selectionTree.Font.Style);
            ConfigurationManager.LocalSettingsProfile.SetValue("General", "SelectionTreeFontSize", newFontSize);
        }

        /// <summary>
        /// Switching Show All rebuilds the tree with the other query, so current checks, expansion
        /// and any tree-only nodes are dropped.
        /// </summary>
        private void allCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            LoadTree();
        }

        /// <summary>
        /// Cancels the tree's own in-place editing and edits through a dialog instead. Level 2
        /// labels are saved to the library at once, level 3 note rows are queued for
        /// SaveChangesToLibrary, and library sub-items at levels 4 and 5 are saved at once. Levels
        /// 0 and 1 cannot be edited.
        /// </summary>
        private void selectionTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = true;
            if (e.Node.Level == 2)
            {
                // The level 1 parent's tag tells whether the edited level 2 row is a presentation
                // group or an intervention.
                String plan = Convert.ToString(e.Node.Parent.Tag);       //"P" or "I"
                string result;
                if (InputBox.Display("Update " + (plan == "P" ? "Presentation Group" : "Intervetion") + " Value", Application.ProductName, e.Node.Text, out result))
                {
                    if (plan == "P")
                    {
                        var row = (PresentationGroupRow)e.Node.Tag;
                        // Rows created by AddGroup are inserted through the adapter but stay Added
                        // in their own DataTable. AcceptChanges marks them unchanged first, so the
                        // Description change makes them Modified and Update sends an update rather
                        // than a second insert.
                        if (row.RowState == DataRowState.Added)
                        {
                            row.AcceptChanges();
                        }
                        row.Description = result;
                        _groupAdapter.Update(row);
                    }
                    else
                    {
                        var row = (InterventionRow)e.Node.Tag;
                        if (row.RowState == DataRowState.Added)
                        {
                            row.AcceptChanges();
                        }
                        // Writes to the same field InterventionNode displayed: ShortDescription
                        // when present, otherwise Description.
                        if (!row.IsShortDescriptionNull())
                        {
                            row.ShortDescription = result;
                        }
                        else
                        {
                            row.Description = result;
                        }
                        _interventionAdapter.Update(row);
                    }
                    e.Node.Text = result;
                }
            }
            else if (e.Node.Level >= 3)
            {
                string result;
                // Levels 3 and deeper are edited in a memo dialog. Nodes whose Tag is a string or
                // null exist only in the tree, so for them only the label changes.
                if ((NodeEdit.DisplayMemo("Update Tree Text", Application.ProductName, e.Node.Text, out result)))
                {
                    e.Node.Text = result;
                    if (e.Node.Tag is PresentationNoteRow)
                    {
                        var row = (PresentationNoteRow)e.Node.Tag;
                        row.Description = result;
                        _editedPresentationList.Add(row);
                    }
                    else if (e.Node.Tag is InterventionNoteRow)
                    {
                        var row = (InterventionNoteRow)e.Node.Tag;
                        row.Description = result;
                        _editedInterventationList.Add(row);
                    }
                    else if (e.Node.Tag is PresentationSubItem)
                    {
                        var subItem = (PresentationSubItem)e.Node.Tag;
                        subItem.Description = result;
                        // Parent is cleared before Save here, as in the other sub-item edit and
                        // delete paths.
                        subItem.Parent = null;
                        subItem.Save();
                    }
                    else if (e.Node.Tag is InterventionSubItem)
                    {
                        var subItem = (InterventionSubItem)e.Node.Tag;
                        subItem.Description = result;
                        subItem.Parent = null;
                        subItem.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same handling as the memo path in BeforeLabelEdit to a label typed directly
        /// into the tree; a null or empty label changes nothing.
        /// </summary>
        private void selectionTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Label))
            {
                if (e.Node.Tag is PresentationNoteRow)
                {
                    var row = (PresentationNoteRow)e.Node.Tag;
                    row.Description = e.Label;
                    _editedPresentationList.Add(row);
                }
                else if (e.Node.Tag is InterventionNoteRow)
                {
                    var row = (InterventionNoteRow)e.Node.Tag;
                    row.Description = e.Label;
                    _editedInterventationList.Add(row);
                }
                else if (e.Node.Tag is PresentationSubItem)
                {
                    var subItem = (PresentationSubItem)e.Node.Tag;
                    subItem.Description = e.Label;
                    subItem.Parent = null;
                    subItem.Save();
                }
                else if (e.Node.Tag is InterventionSubItem)
                {
                    var subItem = (InterventionSubItem)e.Node.Tag;
                    subItem.Description = e.Label;
                    subItem.Parent = null;
                    subItem.Save();
                }
            }
        }

        private void selectionTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A mouse selection on a note or sub-item also toggles its check, so clicking a row is
            // enough to choose it; selection by keyboard does not toggle.
            if (e.Node.Level >= 3 && e.Action == TreeViewAction.ByMouse)
            {
                e.Node.Checked = !e.Node.Checked;
            }
        }

        /// <summary>
        /// Adds a child under the selected node according to its level: a group or intervention
        /// under a category, a note under a group, a sub-item under a note, a grand sub-item under
        /// a sub-item. Problems cannot take children, and a level 5 selection does nothing.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            var node = selectionTree.SelectedNode;
            if (node == null)
            {
                MessageBox.Show("Select an item to add a child to it");
                return;
            }
            if (node.Level == 0)
            {
                MessageBox.Show("You cannot add a child at this level.", Application.ProductName);
            }
            else if (node.Level == 1)
            {
                AddGroup(node);
            }
            else if (node.Level == 2)
            {
                AddNote(node);
            }
            else if (node.Level == 3)
            {
                AddSubItem(node);
            }
            else if (node.Level == 4)
            {
                AddGrandSubItem(node);
            }
        }

        /// <summary>
        /// Adds a level 5 node under a sub-item. A library sub-item gets a grand-child stored at
        /// once, keyed by its full key and SubItemOrder. A sub-item that exists only in the tree,
        /// tagged with the "P" or "I" string by AddSubItem, gets a tree-only child with no Tag. A
        /// node with a null Tag is left unchanged.
        /// </summary>
        private void AddGrandSubItem(TreeNode node)
        {
            String type = null;
            bool withSubObject = true;
            if (node.Tag is PresentationSubItem)
            {
                type = "P";
            }
            else if (node.Tag is InterventionSubItem)
            {
                type = "I";
            }
            else if (node.Tag is String)
            {
                type = (String)node.Tag;
                withSubObject = false;
            }

            if (type != null)
            {
                String result;
                if (InputBox.DisplayMemo("Enter a new sub-note under the selected " + (type == "P" ? "Presentation Note" : "Intervention Note"), Application.ProductName, "", out result))
                {
                    var newNode = new TreeNode();
                    newNode.Text = result;
                    node.Nodes.Add(newNode);
                    if (withSubObject)
                    {
                        if (type == "P")
                        {
                            var sub = (PresentationSubItem)node.Tag;
                            var note2 = PresentationSubItem.AddGrandChildNote(sub.GroupID, sub.ProblemNumber, sub.DefinitionNumber, sub.PresentationGroupNumber, sub.PresentationNoteNumber, sub.SubItemOrder, result);
                            newNode.Tag = note2;
                        }
                        else
                        {
                            var sub = (InterventionSubItem)node.Tag;
                            var note = InterventionSubItem.AddGrandChildNote(sub.GroupID, sub.ProblemNumber, sub.InterventionNumber, sub.InterventionNoteNumber, sub.SubItemOrder, result);
                            newNode.Tag = note;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Adds a level 4 node under a note. A library note gets a child stored at once. A note
        /// that exists only in the tree has a null Tag; its new child is also tree-only and is
        /// tagged with the category string read two levels up, which AddGrandSubItem later uses to
        /// tell the kind.
        /// </summary>
        private void AddSubItem(TreeNode node)
        {
            String type = null;
            bool withSubObject = true;
            if (node.Tag is PresentationNoteRow)
            {
                type = "P";
            }
            else if (node.Tag is InterventionNoteRow)
            {
                type = "I";
            }
            else
            {
                type = Convert.ToString(node.Parent.Parent.Tag);       //"P" or "I" from problem parent
                withSubObject = false;
            }

            if (type != null)
            {
                String result;
                if (InputBox.DisplayMemo("Enter a new sub-note under the selected " + (type == "P" ? "Presentation Note" : "Intervention Note"), Application.ProductName, "", out result))
                {
                    var newNode = new TreeNode();
                    newNode.Text = result;
                    node.Nodes.Add(newNode);
                    if (!withSubObject)
                    {
                        newNode.Tag = type;
                    }
                    else
                    {
                        if (type == "P")
                        {
                            var note = (PresentationNoteRow)node.Tag;
                            var note2 = PresentationSubItem.AddChildNote(note.GroupID, note.ProblemNumber, note.DefinitionNumber, note.PresentationGroupNumber, note.PresentationNoteNumber, result);
                            newNode.Tag = note2;
                        }
                        else
                        {
                            var note = (InterventionNoteRow)node.Tag;
                            var note2 = InterventionSubItem.AddChildNote(note.GroupID, note.ProblemNumber, note.InterventionNumber, note.InterventionNoteNumber, result);
                            newNode.Tag = note2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a level 3 note under a group or intervention row, naming the row in the prompt; the
        /// row's type in Tag decides which note table is used, and other tags do nothing.
        /// </summary>
        private void AddNote(TreeNode node)
        {
            String type = null;
            String displayName = null;
            if (node.Tag is PresentationGroupRow)
            {
                type = "P";
                displayName = ((PresentationGroupRow)node.Tag).Description;
            }
            else if (node.Tag is InterventionRow)
            {
                type = "I";
                var intervention = (InterventionRow)node.Tag;
                displayName = !intervention.IsShortDescriptionNull() ? intervention.ShortDescription : intervention.Description;
            }

            if (type != null)
            {
                String result;
                if (InputBox.DisplayMemo("Enter a new " + (type == "P" ? "Presentation Note" : "Intervention Note") + " for " + displayName,
                                      Application.ProductName, "", out result))
                {
                    if (type == "P")
                    {
                        AddNewPresentation(result, (PresentationGroupRow)node.Tag, node);
                    }
                    else
                    {
                        AddNewInterventionNote(result, (InterventionRow)node.Tag, node);
                    }
                }
            }
        }

        //we will select the problem and type (P or I) and add a new group node for the selected problem
        private void AddGroup(TreeNode parent)
        {
            // parent is the level 1 category node; its own parent is the problem node, whose text
            // fills the prompt and whose tag gives the SessionProblemID.
            string type = Convert.ToString(parent.Tag);     //P or I
            var parentProblem = parent.Parent.Text;
            var message = "Enter a new " + (type == "P" ? "Presentation Group" : "Intervention") + " for problem " + parentProblem;
            string result;

            if (InputBox.DisplayMemo(message, Application.ProductName, "", out result))
            {
                int sessionProblemID = (int)parent.Parent.Tag;
                var sessionProblem = _sessionProblems.Single(p => p.SessionProblemID == sessionProblemID);

                if (type == "P")
                {
                    // New presentation groups always go under definition 1; VerifyDefinition first
                    // creates that BehavioralDefinition row if it is missing.
                    short definitionIndex = 1;
                    VerifyDefinition(sessionProblem.GroupID.Value, sessionProblem.ProblemNumber.Value, definitionIndex);

                    var sqlStmt = @"SELECT Max(PresentationGroupNumber) FROM PresentationGroup
          WHERE GroupID = " + Convert.ToString(sessionProblem.GroupID) + " AND ProblemNumber = " + Convert.ToString(sessionProblem.ProblemNumber)
                                  + " AND DefinitionNumber = " + Convert.ToString(definitionIndex);
                    // The new group number is the current maximum for this problem and definition
                    // plus one; for example, existing groups 1 to 4 give 5.
                    var maxIndex = Convert.ToInt16(BLL.Common.CurrentDataProvider.ExecuteScalar(sqlStmt, (short)999));

                    maxIndex++;

                    var presentationGroupTable = new PresentationGroupDataTable();
                    // The row is built in a detached DataTable to hold the values, and Insert
                    // writes them. The row, still Added in that table, becomes the node's Tag,
                    // which is why BeforeLabelEdit calls AcceptChanges before an update.
                    var row = presentationGroupTable.AddPresentationGroupRow(sessionProblem.GroupID.Value, sessionProblem.ProblemNumber.Value,
                                                                             definitionIndex, maxIndex, result, true);
                    _groupAdapter.Insert(row.GroupID, row.ProblemNumber, row.DefinitionNumber, row.PresentationGroupNumber, row.Description, row.IsCustom);

                    var newNode = new TreeNode();
                    newNode.Text = result;
                    newNode.Tag = row;
                    newNode.BackColor = _presentationGroupColor;

                    parent.Nodes.Add(newNode);
                    // The new level 2 node gets no checkbox, matching what SetNodeCheckbox does
                    // for loaded groups.
                    selectionTree.HideCheckBox(newNode);
                }
                else if (type == "I")
                {
                    // Intervention numbers are the maximum for the problem plus one. The entered
                    // text is stored as both Description and ShortDescription, with the last two
                    // flags set to true and false.
                    var sqlStmt = @"SELECT Max(InterventionNumber) FROM Intervention
          WHERE GroupID = " + Convert.ToString(sessionProblem.GroupID) + " AND ProblemNumber = " + Convert.ToString(sessionProblem.ProblemNumber);
                    var maxIndex = Convert.ToInt16(BLL.Common.CurrentDataProvider.ExecuteScalar(sqlStmt, (short)999));
                    maxIndex++;

                    var interventionTable = new InterventionDataTable();
                    var row = interventionTable.AddInterventionRow(sessionProblem.GroupID.Value, sessionProblem.ProblemNumber.Value, maxIndex,
                                                                   result, result, true, false);
                    _interventionAdapter.Insert(row.GroupID, row.ProblemNumber, row.InterventionNumber, row.Description, row.ShortDescription, row.IsCustom, row.IsEvidenceBased);

                    var newNode = new TreeNode();
                    newNode.Text = result;
                    newNode.Tag = row;
                    newNode.BackColor = _interventionColor;

                    parent.Nodes.Add(newNode);
                    selectionTree.HideCheckBox(newNode);
                }
            }
        }

        /// <summary>
        /// Counts BehavioralDefinition rows with this key and, when there are none, inserts one
        /// with a fixed description and the flag true, through a new adapter on its own connection.
        /// </summary>
        private void VerifyDefinition(short groupID, short problemID, short definitionID)
        {
            var sqlStmt = "SELECT Count(*) FROM BehavioralDefinition WHERE GroupID = " + groupID.ToString() +
                          " AND ProblemNumber = " + problemID.ToString() + " AND DefinitionNumber = " + definitionID.ToString();
            if ((int)BLL.Common.CurrentDataProvider.ExecuteScalar(sqlStmt, 0) == 0)
            {
                var definitionAdapter = new BehavioralDefinitionTableAdapter();
                definitionAdapter.Connection = BLL.Common.CurrentDataProvider.GetConnection();
                definitionAdapter.Insert(groupID, problemID, definitionID, "(placeholder)", true);
            }
        }

        /// <summary>
        /// Adds a level 3 presentation note. Yes stores it in the library and tags the node with
        /// its row. No leaves a tree-only node with a null Tag, which can still be checked and
        /// copied but is not stored, and which deleteButton_Click removes without a prompt.
        /// </summary>
        private void AddNewPresentation(String text, PresentationGroupRow parent, TreeNode parentNode)
        {
            var newNode = new TreeNode();
            if (MessageBox.Show("Do you want to save this note to the Library?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var sqlStmt = @"SELECT Max(PresentationNoteNumber) FROM PresentationNote 
          WHERE GroupID = " + Convert.ToString(parent.GroupID) + " AND ProblemNumber = " + Convert.ToString(parent.ProblemNumber) +
                              " AND DefinitionNumber = " + Convert.ToString(parent.DefinitionNumber) + " AND PresentationGroupNumber = " +
                              Convert.ToString(parent.PresentationGroupNumber);
                var maxIndex = Convert.ToInt16(BLL.Common.CurrentDataProvider.ExecuteScalar(sqlStmt, (short)999));
                // Custom notes are numbered from 1000 up: a maximum of 12 gives 1000, and a
                // maximum of 1003 gives 1004.
                if (maxIndex < 1000)
                {
                    maxIndex = 1000;
                }
                else
                {
                    maxIndex++;
                }

                var table = new PresentationNoteDataTable();
                var row = table.AddPresentationNoteRow(parent.GroupID, parent.ProblemNumber, parent.DefinitionNumber,
                                                       parent.PresentationGroupNumber, maxIndex, text, true);
                _presentationNoteAdapter.Insert(row.GroupID, row.ProblemNumber, row.DefinitionNumber, row.PresentationGroupNumber,
                                                row.PresentationNoteNumber, row.Description, row.IsCustom);
                newNode.Tag = row;
            }
            newNode.Text = text;

            // Colour is set before the node is added, so a note matching the current or previous
            // session shows highlighted at once; the new node keeps its checkbox because only
            // levels 0 to 2 hide theirs.
            SetPresentationNodeColor(text, newNode);
            parentNode.Nodes.Add(newNode);
        }

        /// <summary>
        /// Same flow as AddNewPresentation for intervention notes, keyed by group, problem and
        /// intervention number.
        /// </summary>
        private void AddNewInterventionNote(String text, InterventionRow parent, TreeNode parentNode)
        {
            var newNode = new TreeNode();
            if (MessageBox.Show("Do you want to save this note to the Library?", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                var sqlStmt = @"SELECT Max(InterventionNoteNumber) FROM InterventionNote 
          WHERE GroupID = " + Convert.ToString(parent.GroupID) + " AND ProblemNumber = " + Convert.ToString(parent.ProblemNumber) +
                              " AND InterventionNumber = " + Convert.ToString(parent.InterventionNumber);
                var maxIndex = Convert.ToInt16(BLL.Common.CurrentDataProvider.ExecuteScalar(sqlStmt, (short)999));
                // Uses the same 1000-and-up numbering as presentation notes.
                if (maxIndex < 1000)
                {
                    maxIndex = 1000;
                }
                else
                {
                    maxIndex++;
                }

                var table = new InterventionNoteDataTable();
                var row = table.AddInterventionNoteRow(parent.GroupID, parent.ProblemNumber, parent.InterventionNumber,
                                                       maxIndex, text, true);
                _interventionNoteAdapter.Insert(row.GroupID, row.ProblemNumber, row.InterventionNumber,
                                                row.InterventionNoteNumber, row.Description, row.IsCustom);
                newNode.Tag = row;
            }
            newNode.Text = text;

            SetInterventionNodeColor(text, newNode);
            parentNode.Nodes.Add(newNode);
        }

        private void expandAllButton_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in selectionTree.Nodes)
            {
                // ExpandAll on each problem opens every level below it.
                node.ExpandAll();
            }
        }

        /// <summary>
        /// Deletes the selected node from the tree and, if it has a Tag, from the library after
        /// confirmation. Problems and categories cannot be deleted, and a level 2 group or
        /// intervention only once it has no children. Deeper nodes are removed together with their
        /// descendants.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            var node = selectionTree.SelectedNode;
            if (node == null)
            {
                MessageBox.Show("Select an item first", Application.ProductName);
                return;
            }
            if (node.Level < 2)
            {
                MessageBox.Show("You cannot delete the selected item", Application.ProductName);
                return;
            }
            if (node.Level == 2 && node.Nodes.Count > 0)
            {
                MessageBox.Show("You cannot delete this item because it's children items need to be deleted first.", Application.ProductName);
                return;
            }
            // A node without a Tag exists only in the tree, such as a note not saved to the
            // library or a child of a tree-only sub-item, so it is removed without asking.
            if (node.Tag == null)
            {
                node.Remove();
                return;
            }

            if (MessageBox.Show("Are you sure you want delete this from the Library?", Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                var problemNode = node;
                // Climbs to the level 1 category, whose tag picks the presentation or intervention
                // delete path.
                while (problemNode.Level > 1)
                {
                    problemNode = problemNode.Parent;
                }
                var type = Convert.ToString(problemNode.Tag);
                if (type == "P")
                {
                    DeletePresentationItem(node);
                }
                else if (type == "I")
                {
                    DeleteInterventionItem(node);
                }

                node.Remove();
                // Clears the selection after removal, so the next Add or Delete click reports that
                // nothing is selected.
                selectionTree.SelectedNode = null;
            }
        }

        /// <summary>
        /// Deletes an intervention-side node from the library; for levels 3 and deeper its
        /// descendants go first, through recursion. Level 2 deletes the intervention row and level
        /// 3 the note row. Levels 4 and 5 delete the sub-item object when Tag holds one, then clear
        /// Tag.
        /// </summary>
        private void DeleteInterventionItem(TreeNode node)
        {
            if (node.Level >= 3)
            {
                // The recursion runs before this node's own delete, so descendants leave the
                // library before their parent.
                foreach (var child in node.Nodes)
                {
                    DeleteInterventionItem((TreeNode)child);
                }
            }
            if (node.Level == 2)      //intervention row
            {
                var intervention = (InterventionRow)node.Tag;
                _interventionAdapter.Delete(intervention.GroupID, intervention.ProblemNumber, intervention.InterventionNumber,
                                            intervention.ShortDescription, intervention.IsCustom, intervention.IsEvidenceBased);
            }
            else if (node.Level == 3)        //intervention note
            {
                var note = (InterventionNoteRow)node.Tag;
                _interventionNoteAdapter.Delete(note.GroupID, note.ProblemNumber, note.InterventionNumber, note.InterventionNoteNumber,
                                                note.IsCustom);
            }
            else if (node.Level == 4 || node.Level == 5)        //sub item or grand sub item
            {
                //these items need custom code
                var subItem = node.Tag as InterventionSubItem;
                if (subItem != null)
                {
                    subItem.Parent = null;
                    subItem.Delete();
                    subItem.Save();
                }
                node.Tag = null;
            }
        }

        /// <summary>
        /// Presentation counterpart of DeleteInterventionItem: level 2 deletes the group row, level
        /// 3 the note row, and levels 4 and 5 the sub-item. Descendants of nodes at level 3 and
        /// deeper are deleted first.
        /// </summary>
        private void DeletePresentationItem(TreeNode node)
        {
            if (node.Level >= 3)
            {
                foreach (var child in node.Nodes)
                {
                    DeletePresentationItem((TreeNode)child);
                }
            }
            if (node.Level == 2)      //group row
            {
                var group = (PresentationGroupRow)node.Tag;
                _groupAdapter.Delete(group.GroupID, group.ProblemNumber, group.DefinitionNumber, group.PresentationGroupNumber,
                                     group.Description, group.IsCustom);
            }
            else if (node.Level == 3)        //presentation
            {
                var noteRow = (PresentationNoteRow)node.Tag;
                _presentationNoteAdapter.Delete(noteRow.GroupID, noteRow.ProblemNumber, noteRow.DefinitionNumber, noteRow.PresentationGroupNumber,
                                                noteRow.PresentationNoteNumber, noteRow.IsCustom);
            }
            else if (node.Level == 4 || node.Level == 5)        //sub item or grand sub item
            {
                //need custom code for these
                var subItem = node.Tag as PresentationSubItem;
                if (subItem != null)
                {
                    subItem.Parent = null;
                    subItem.Delete();
                    subItem.Save();
                }
                node.Tag = null;
            }
        }

        /// <summary>
        /// Releases the designer container, if any, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The tree has checkboxes and label editing turned on. Show All
        /// starts checked, so the first load uses the library-wide queries, and the font spin
        /// accepts whole sizes from 7 to 50. Each SetChildIndex call with 0 moves that control to
        /// the front, so the last one listed ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            selectionTree = new TreeView();
            allPresentationsButton = new Button();
            allInterventionButtons = new Button();
            fontSizeSpin = new DevExpress.XtraEditors.SpinEdit();
            label1 = new Label();
            allCheckBox = new CheckBox();
            addButton = new Button();
            expandAllButton = new Button();
            deleteButton = new Button();
            ((ISupportInitialize)fontSizeSpin.Properties).BeginInit();
            SuspendLayout();
            // 
            // _okButton
            // 
            _okButton.Location = new Point(533, 412);
            _okButton.Click += new EventHandler(_okButton_Click);
            // 
            // _cancelButton
            // 
            _cancelButton.Location = new Point(614, 412);
            // 
            // selectionTree
            // 
            selectionTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            selectionTree.CheckBoxes = true;
            selectionTree.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            selectionTree.LabelEdit = true;
            selectionTree.Location = new Point(3, 2);
            selectionTree.Name = "selectionTree";
            selectionTree.Size = new Size(694, 399);
            selectionTree.TabIndex = 2;
            selectionTree.BeforeLabelEdit += new NodeLabelEditEventHandler(selectionTree_BeforeLabelEdit);
            selectionTree.AfterLabelEdit += new NodeLabelEditEventHandler(selectionTree_AfterLabelEdit);
            selectionTree.AfterSelect += new TreeViewEventHandler(selectionTree_AfterSelect);
            // 
            // allPresentationsButton
            // 
            allPresentationsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            allPresentationsButton.Location = new Point(3, 407);
            allPresentationsButton.Name = "allPresentationsButton";
            allPresentationsButton.Size = new Size(89, 35);
            allPresentationsButton.TabIndex = 3;
            allPresentationsButton.Text = "Expand All \r\nPresentations";
            allPresentationsButton.UseVisualStyleBackColor = true;
            allPresentationsButton.Click += new EventHandler(allPresentationsButton_Click);
            // 
            // allInterventionButtons
            // 
            allInterventionButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            allInterventionButtons.Location = new Point(98, 407);
            allInterventionButtons.Name = "allInterventionButtons";
            allInterventionButtons.Size = new Size(79, 35);
            allInterventionButtons.TabIndex = 4;
            allInterventionButtons.Text = "Expand All\r\nInterventions";
            allInterventionButtons.UseVisualStyleBackColor = true;
            allInterventionButtons.Click += new EventHandler(allInterventionButtons_Click);
            // 
            // fontSizeSpin
            // 
            fontSizeSpin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            fontSizeSpin.EditValue = new decimal(new int[] { 8, 0, 0, 0 });
            fontSizeSpin.Location = new Point(403, 414);
            fontSizeSpin.Name = "fontSizeSpin";
            fontSizeSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            fontSizeSpin.Properties.IsFloatValue = false;
            fontSizeSpin.Properties.Mask.EditMask = "N00";
            fontSizeSpin.Properties.MaxValue = new decimal(new int[] { 50, 0, 0, 0 });
            fontSizeSpin.Properties.MinValue = new decimal(new int[] { 7, 0, 0, 0 });
            fontSizeSpin.Size = new Size(42, 20);
            fontSizeSpin.TabIndex = 11;
            fontSizeSpin.EditValueChanged += new EventHandler(fontSizeSpin_EditValueChanged);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(346, 417);
            label1.Name = "label1";
            label1.Size = new Size(51, 13);
            label1.TabIndex = 12;
            label1.Text = "Font Size";
            // 
            // allCheckBox
            // 
            allCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            allCheckBox.AutoSize = true;
            allCheckBox.Checked = true;
            allCheckBox.CheckState = CheckState.Checked;
            allCheckBox.Location = new Point(460, 416);
            allCheckBox.Name = "allCheckBox";
            allCheckBox.Size = new Size(67, 17);
            allCheckBox.TabIndex = 14;
            allCheckBox.Text = "Show All";
            allCheckBox.UseVisualStyleBackColor = true;
            allCheckBox.CheckedChanged += new EventHandler(allCheckBox_CheckedChanged);
            // 
            // addButton
            // 
            addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            addButton.Location = new Point(261, 412);
            addButton.Name = "addButton";
            addButton.Size = new Size(51, 23);
            addButton.TabIndex = 15;
            addButton.Text = "Add";
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += new EventHandler(addButton_Click);
            // 
            // expandAllButton
            // 
            expandAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            expandAllButton.Location = new Point(183, 412);
            expandAllButton.Name = "expandAllButton";
            expandAllButton.Size = new Size(72, 23);
            expandAllButton.TabIndex = 16;
            expandAllButton.Text = "Expand All";
            expandAllButton.UseVisualStyleBackColor = true;
            expandAllButton.Click += new EventHandler(expandAllButton_Click);
            // 
            // deleteButton
            // 
            deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            deleteButton.Location = new Point(318, 412);
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(51, 23);
            deleteButton.TabIndex = 17;
            deleteButton.Text = "Delete";
            deleteButton.UseVisualStyleBackColor = true;
            deleteButton.Click += new EventHandler(deleteButton_Click);
            // 
            // PresentationIntervetionSelect
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(701, 447);
            Controls.Add(deleteButton);
            Controls.Add(expandAllButton);
            Controls.Add(addButton);
            Controls.Add(allCheckBox);
            Controls.Add(label1);
            Controls.Add(fontSizeSpin);
            Controls.Add(allInterventionButtons);
            Controls.Add(allPresentationsButton);
            Controls.Add(selectionTree);
            FormBorderStyle = FormBorderStyle.Sizable;
            KeyPreview = true;
            MaximizeBox = true;
            Name = "PresentationIntervetionSelect";
            Text = "Presentation/Intervetion Selection";
            FormClosing += new FormClosingEventHandler(PresentationIntervetionSelect_FormClosing);
            Load += new EventHandler(PresentationIntervetionSelect_Load);
            Controls.SetChildIndex(_okButton, 0);
            Controls.SetChildIndex(_cancelButton, 0);
            Controls.SetChildIndex(selectionTree, 0);
            Controls.SetChildIndex(allPresentationsButton, 0);
            Controls.SetChildIndex(allInterventionButtons, 0);
            Controls.SetChildIndex(fontSizeSpin, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(allCheckBox, 0);
            Controls.SetChildIndex(addButton, 0);
            Controls.SetChildIndex(expandAllButton, 0);
            Controls.SetChildIndex(deleteButton, 0);
            ((ISupportInitialize)fontSizeSpin.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
