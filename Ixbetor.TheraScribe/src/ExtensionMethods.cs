using FENRERA.Windows.Dialogs;
using FENRERA.Windows.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe 
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Performs layout / sizing that must be done when the form is loaded.
        /// Called by form Load events
        /// </summary>
       public static void HandleSizing( this Wizard wizard )
        {
            // force redraw
            wizard.ParentForm.Width = wizard.ParentForm.Width + 1;
            // Growing and then shrinking the width by one leaves the size unchanged but forces a
            // relayout.
            wizard.ParentForm.Width = wizard.ParentForm.Width - 1;

            // size buttons
            wizard.Controls[ "buttonNext" ].Width = 70;
            // Requires buttons named buttonNext, buttonCancel and buttonBack. A missing name
            // returns null and throws here.
            wizard.Controls[ "buttonNext" ].Height = 25;

            wizard.Controls[ "buttonCancel" ].Width = 70;
            wizard.Controls[ "buttonCancel" ].Height = 25;

            wizard.Controls[ "buttonBack" ].Width = 70;
            wizard.Controls[ "buttonBack" ].Height = 25;
        }

        private static readonly ConditionalWeakTable<TreeView, HashSet<TreeNode>> _nodesWithoutCheckBox = new ConditionalWeakTable<TreeView, HashSet<TreeNode>>();

        /// <summary>
        /// Hides the check box of one node of a tree with CheckBoxes on. The tree cannot do that
        /// for a single node by itself (nor, under Mono, through any message to it), so from the
        /// first call on the tree draws its nodes here: the expand box, the check box except for
        /// the nodes hidden, and the text on its back colour. A click cannot tick a hidden box.
        /// </summary>
        public static void HideCheckBox(this TreeView tree, TreeNode node)
        {
            HashSet<TreeNode> hidden;
            if (!_nodesWithoutCheckBox.TryGetValue(tree, out hidden))
            {
                hidden = _nodesWithoutCheckBox.GetOrCreateValue(tree);
                tree.DrawMode = TreeViewDrawMode.OwnerDrawAll;
                tree.DrawNode += delegate(object sender, DrawTreeNodeEventArgs e) { DrawNode(tree, e, hidden.Contains(e.Node)); };
                tree.BeforeCheck += delegate(object sender, TreeViewCancelEventArgs e) { e.Cancel |= e.Action != TreeViewAction.Unknown && hidden.Contains(e.Node); };
            }
            hidden.Add(node);
            tree.Invalidate();
        }

        private static void DrawNode(TreeView tree, DrawTreeNodeEventArgs e, bool checkBoxHidden)
        {
            Rectangle text = e.Node.Bounds;
            if (text.IsEmpty) return;
            int middle = text.Top + text.Height / 2;
            int boxLeft = text.Left - tree.Indent + 5;
            if (e.Node.Nodes.Count > 0)
            {
                Rectangle plus = new Rectangle(boxLeft - tree.Indent + 1, middle - 4, 8, 8);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, plus);
                e.Graphics.DrawLine(SystemPens.ControlText, plus.Left + 2, middle, plus.Right - 2, middle);
                if (!e.Node.IsExpanded) e.Graphics.DrawLine(SystemPens.ControlText, plus.Left + 4, plus.Top + 2, plus.Left + 4, plus.Bottom - 2);
            }
            if (!checkBoxHidden)
            {
                ControlPaint.DrawCheckBox(e.Graphics, boxLeft, middle - 6, 13, 13, e.Node.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Color back = selected ? SystemColors.Highlight : e.Node.BackColor.IsEmpty ? tree.BackColor : e.Node.BackColor;
            Color fore = selected ? SystemColors.HighlightText : e.Node.ForeColor.IsEmpty ? tree.ForeColor : e.Node.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, text);
            }
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? tree.Font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }
    }
}
