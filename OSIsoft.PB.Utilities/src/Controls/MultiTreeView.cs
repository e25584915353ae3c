/*
 * Keeps its own list of selected nodes on top of a TreeView, so several nodes can be chosen with
 * Ctrl and Shift and drawn in the system highlight colors. Every selection goes in through
 * OnAfterSelect and ProcessSelection, which clears the native selection and then toggles, extends
 * or replaces the list. This holds for a click, for a right click that sets SelectedNode, and for
 * an arrow key. lastClicked is the anchor that Shift ranges start from, and lastSelected is the
 * node that arrow keys move from. A copy of the list is kept when focus is lost and put back when
 * focus returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace OSIsoft.PB.Utilities.Controls
{

    public class MultiTreeView : TreeView
    {
        #region Contruction

        /// <summary>
        /// Anchor of Shift ranges. Single and Ctrl selection set it; Shift selection leaves it
        /// alone, so repeated Shift clicks all measure from the same node.
        /// </summary>
        TreeNode lastClicked;
        /// <summary>
        /// Node that arrow keys move from, set on every selection in multi-select mode. While it is
        /// null, keys get the native TreeView handling.
        /// </summary>
        TreeNode lastSelected;
        bool multiSelect = true;

        ArrayList selectedNodesList = new ArrayList();
        ArrayList previouslySelectedList; // useful for mouse right clicking

        public MultiTreeView()
        {
            InitializeComponent();
        }

        [Category("Behavior")]
        [Description("Returns a collection of selected nodes")]
        public ArrayList SelectedNodes
        {
            // A new ArrayList is returned, so callers may change it without touching the internal
            // list; the nodes themselves are shared.
            get { return new ArrayList(selectedNodesList); }
        }

        [Category("Behavior"), Description("Whether the control supports multiple selection")]
        public bool MultipleSelection
        {
            get { return multiSelect; }
            set 
            { 
                // Changing the mode does not clear or recolor nodes already in the list.
                multiSelect = value; 
            }
        }

        #endregion

        #region EventHandlers

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

             // ProcessSelection compares Control.ModifierKeys exactly, so holding Ctrl and Shift
             // together counts as no modifier and makes a single selection.
             ProcessSelection(e.Node, Control.ModifierKeys);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // The saved list is null until focus has been lost once. Unmarking before the swap
            // removes the colors from nodes that the restored list no longer holds.
            if (previouslySelectedList != null)
            {
                MarkSelectedNodes(false);
                selectedNodesList.Clear();
                selectedNodesList.AddRange(previouslySelectedList);
                MarkSelectedNodes(true);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // The snapshot is taken before the base handler runs.
            previouslySelectedList = SelectedNodes;

            base.OnLostFocus(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Native key handling is used when multiple selection is off, when Ctrl alone is held,
            // or before any node has been selected.
            if (!MultipleSelection || Control.ModifierKeys == Keys.Control || lastSelected == null)
                return base.ProcessCmdKey(ref msg, keyData);
            
            return ProcessSpecialKeys(ref msg, keyData, lastSelected);
        }

        #endregion

        #region Utility Members

        /// <summary>
        /// Color.Empty lets the node take the tree's own colors again.
        /// </summary>
        static void MarkNode(TreeNode node, bool selected)
        {
            if (selected)
            {
                node.ForeColor = SystemColors.HighlightText;
                node.BackColor = SystemColors.Highlight;
            }
            else
            {
                node.ForeColor = Color.Empty;
                node.BackColor = Color.Empty;
            }
        }



        /// <summary>
        /// Walks in pre-order: first child, else next sibling, else the next sibling of the nearest
        /// ancestor that has one; it returns null after the last node. IsExpanded is not checked,
        /// so children of collapsed nodes are visited. Example: root A with children A1 and A2 and
        /// a sibling B gives A, A1, A2, B, then null.
        /// </summary>
        static TreeNode GetNextNode(TreeNode startNode)
        {
            TreeNode retNode = null;

            if (startNode != null)
            {
                if (startNode.FirstNode != null)
                {
                    retNode = startNode.FirstNode;
                }
                else if (startNode.NextNode != null)
                {
                    retNode = startNode.NextNode;
                }
                else
                {
                    TreeNode parent = startNode.Parent;

                    while (parent != null && retNode == null)
                    {
                        if (parent.NextNode != null)
                            retNode = parent.NextNode;
                        else
                            parent = parent.Parent;
                    }
                }
            }

            return retNode;
        }

        /// <summary>
        /// Unlike GetNextNode, this follows expansion. It goes to the deepest visible last
        /// descendant of the previous sibling, or to the parent when there is no previous sibling,
        /// and returns null at the first root. Example: with A expanded over A1 and A2, the node
        /// before B is A2; with A collapsed it is A.
        /// </summary>
        static TreeNode GetPreviousNode(TreeNode startNode)
        {
            TreeNode retNode = null;
            if (startNode != null)
            {
                if (startNode.PrevNode != null)
                {
                    TreeNode child = startNode.PrevNode;

                    // Descends through each LastNode until a node has no children or is collapsed.
                    while (child.IsExpanded && (child = child.LastNode) != null)
                        retNode = child;

                    // The loop assigns nothing when the previous sibling is collapsed or has no
                    // children, so that sibling itself is used.
                    if (retNode == null)
                        retNode = startNode.PrevNode;
                }
                else if (startNode.Parent != null)
                    retNode = startNode.Parent;
            }
            return retNode;
        }

        // Returns true when second is reached from first when walking in display order.
        private static bool ComesBefore(TreeNode first, TreeNode second)
        {
            // Linear scan from first to the end of the tree, so one call can visit every node
            // after first; a null first returns false.
            for (TreeNode n = first; n != null; n = GetNextNode(n))
                if (n == second)
                    return true;
            return false;
        }

        // this will processing selection when Ctrl is pressed
        private void CtrlSelectNode(TreeNode node)
        {
            // Toggles the node in or out of the list and makes it the new Shift anchor.
            if (!selectedNodesList.Contains(node))
            {
                MarkNode(node, true);
                selectedNodesList.Add(node);
            }
            else
            {
                MarkNode(node, false);
                selectedNodesList.Remove(node);
            }

            lastClicked = node;
        }

        // this will clear all or restore all the selection states
        private void MarkSelectedNodes(bool selected)
        {
            // Only recolors; callers clear or refill selectedNodesList around it.
            foreach (TreeNode node in selectedNodesList)
                MarkNode(node, selected);
        }

        /// <summary>
        /// Arrow moves are sent through OnAfterSelect with a constructed event, so they pass
        /// through ProcessSelection with the current modifier keys; Shift+Down therefore extends a
        /// range. Every arrow key returns true, even when no move is possible, so the native
        /// handler does not move the selection as well.
        /// </summary>
        bool ProcessSpecialKeys(ref Message msg, Keys keyData, TreeNode lastSelectedNode)
        {
            bool processed = false;

            TreeNode next;
            // Masking with KeyCode drops the modifier bits, so Shift+Up still matches Up.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                    // Left first collapses an expanded node; only a collapsed or childless node
                    // moves up to its parent.
                    if (lastSelectedNode.Nodes.Count > 0 && lastSelectedNode.IsExpanded)
                        lastSelectedNode.Collapse();
                    else if (lastSelectedNode.Parent != null)
                        OnAfterSelect(new TreeViewEventArgs(lastSelectedNode.Parent));
                    processed = true;
                    break;

                case Keys.Right:
                    // Right first expands; on a node that is already expanded it moves to the
                    // first child.
                    if (!lastSelectedNode.IsExpanded)
                        lastSelectedNode.Expand();
                    else if (lastSelectedNode.FirstNode != null)
                        OnAfterSelect(new TreeViewEventArgs(lastSelectedNode.FirstNode));
                    processed = true;
                    break;

                case Keys.Up:
                    next = GetPreviousNode(lastSelectedNode);
                    if (next != null)
                        OnAfterSelect(new TreeViewEventArgs(next));
                    processed = true;
                    break;

                case Keys.Down:
                    // Expanding first makes the next node the first child when there is one, in
                    // line with GetNextNode, which always steps into children.
                    lastSelectedNode.Expand();
                    next = GetNextNode(lastSelectedNode);
                    if (next != null)
                        OnAfterSelect(new TreeViewEventArgs(next));
                    processed = true;
                    break;

                default:
                    // Non-arrow keys keep the native behavior and its result.
                    processed = base.ProcessCmdKey(ref msg, keyData);
                    break;
            }
            return processed;
        }

        // this will process "single and range selection, clear selection etc" 
        private void ProcessSelection(TreeNode node, Keys modKeys)
        {
            if (MultipleSelection)
            {
                lastSelected = node;
                // The native selection is cleared, so what the user sees is only the MarkNode
                // coloring of selectedNodesList.
                this.SelectedNode = null;
                if (modKeys == Keys.Control)
                {
                    CtrlSelectNode(node);
                }
                else if (modKeys == Keys.Shift)
                {
                    ShiftSelectNode(node);
                }
                else
                    SingleSelectNode(node);
            }
            else
            {
                // In single-selection mode the list only tracks the node: no coloring is applied,
                // and neither lastClicked nor lastSelected changes.
                selectedNodesList.Clear();
                selectedNodesList.Add(node);
            }
        }

        // this will select a single node
        private void SingleSelectNode(TreeNode node)
        {
            // Every node is unmarked before the list is cleared; otherwise the old nodes would
            // keep their highlight after leaving the list.
            MarkSelectedNodes(false);
            selectedNodesList.Clear();

            MarkNode(node, true);
            selectedNodesList.Add(node);

            lastClicked = node;
        }

        /// <summary>
        /// A right click on a node outside the selection sets SelectedNode, which raises
        /// AfterSelect and so replaces the selection with that node. A right click inside the
        /// selection keeps it.
        /// </summary>
        private void MultiTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hitTestInfo = this.HitTest(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // see if the clicked node is selected 
                if (!selectedNodesList.Contains(hitTestInfo.Node))
                    this.SelectedNode = hitTestInfo.Node;
            }
        }

        // this will select a range of nodes by simulating Window Explorer's multiple selection
        private void ShiftSelectNode(TreeNode node)
        {
            // if lastclick is null do single selection
            if (lastClicked == null)
                SingleSelectNode(node);
            else
            {
                // first unselect all the selected nodes
                MarkSelectedNodes(false);
                // Each Shift click rebuilds the range from the anchor, so the previous range is
                // dropped rather than added to.
                selectedNodesList.Clear();

                // check is user is shift selecting the last selected node
                if (lastClicked == node)
                {
                    if (node != null) selectedNodesList.Add(node);
                    MarkSelectedNodes(true);
                    // lastClicked stays unchanged here, as in every Shift path.
                    lastSelected = node;
                    return;
                }

                // cur starts at the anchor and ends up as the first node of the range, with
                // end_node as the last; the branches below swap them when the clicked node comes
                // first.
                TreeNode cur = lastClicked;

                //GETTING THE RANGE TO BE SELECTED :the algorithm 

                //first check if the last clicked node and selected node are child nodes of the same parent 
                // or first check if both are root nodes
                //check which node comes last using the index property 

                bool select_forward = (cur.Index < node.Index);

                TreeNode end_node;

                // Siblings are ordered by Index alone. Example: with the anchor at index 4 and a
                // click at index 1 under one parent, cur becomes the clicked node and end_node the
                // anchor.
                if (cur.Parent == node.Parent)
                {
                    if (select_forward)
                    {
                        end_node = node;
                    }
                    else
                    {
                        end_node = cur;
                        cur = node;
                    }
                }
                else
                {
                    //else get the parent of these nodes whose parent is equal ie.either or both are child nodes of some depth of other 
                    end_node = cur;
                    // Depth of each node is counted by walking up to the root; at different depths
                    // the node shown later is taken as the end of the range.
                    int lastClickedLevel = 0;
                    // Each level counts the Parent steps up to a root, so a root node has level 0.
                    int slectedNodeLevel = 0;

                    while (end_node.Parent != null)
                    {
                        end_node = end_node.Parent;
                        lastClickedLevel++;
                    }

                    end_node = node;
                    while (end_node.Parent != null)
                    {
                        end_node = end_node.Parent;
                        slectedNodeLevel++;
                    }

                    if (slectedNodeLevel != lastClickedLevel)
                    {
                        // At different depths the order comes from walking the tree in the same
                        // pre-order that the range loop uses.
                        if (ComesBefore(node, cur))
                        {
                            end_node = cur;
                            cur = node;
                        }
                        else
                            end_node = node;
                    }
                    else if (!(cur.Parent == null))
                    {
                        // Nodes at the same depth with different parents are ordered by their
                        // parents' Index.
                        if (!(node.Parent == cur.Parent))
                        {
                            if (node.Parent.Index < cur.Parent.Index)
                            {
                                end_node = cur;
                                cur = node;
                            }
                            else if (node.Parent.Index > cur.Parent.Index)
                                end_node = node;
                        }
                    }
                }
                // Adds cur and every node GetNextNode reaches up to end_node, including children
                // of collapsed nodes. Example: from sibling index 1 to index 3, where index 2 has
                // two children, the loop adds index 1, index 2 and both children, and index 3 is
                // added after the loop.
                do
                {
                    if (cur != null)
                    {
                        selectedNodesList.Add(cur);
                        if (cur == end_node)
                            break;
                        cur = GetNextNode(cur);
                    }
                } while (cur != null && end_node != cur);
                // The loop stops before adding end_node, so it is added here once.
                selectedNodesList.Add(end_node);

                // Colors are applied only after the whole range is built.
                MarkSelectedNodes(true);
            }

        }


        #endregion

        /// <summary>
        /// Attaches the MouseClick handler that handles right clicks on nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Added event handler for MouseClick for supporting multiple selection with mouse right click
            this.MouseClick += new MouseEventHandler(MultiTreeView_MouseClick);

            this.ResumeLayout(false);
        }
    }

}
