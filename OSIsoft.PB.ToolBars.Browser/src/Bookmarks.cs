using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Controls;
using System.Globalization;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Bookmarks Tree
    /// </summary>
    [ComVisible(false)]
    public class Bookmarks : BrowseControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Bookmarks"/> class.
        /// </summary>
        public Bookmarks()
        {
            // The menu is shared with ContextMenuStripBookmarks, so these handlers run for every
            // menu opened from this control.
            ContextMenuStrip = ContextMenuStripBookmarks;
            ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
            ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
            ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(ContextMenuStrip_Closed);

            // These two items also raise ItemClicked, so an export or e-mail can run twice for one
            // click: once through ItemClicked and once through Click.
            SendToFileToolStripMenuItem.Click += new EventHandler(SendToFileToolStripMenuItem_Click);
            SendToEmailToolStripMenuItem.Click += new EventHandler(SendToEmailToolStripMenuItem_Click);

            //Show Checkboxes
            TreeView.CheckBoxes = true;
            TreeView.LabelEdit = true;

            //Handle TreeView Events
            TreeView.AfterCheck += new TreeViewEventHandler(TreeView_AfterCheck);
            TreeView.AfterLabelEdit += new NodeLabelEditEventHandler(TreeView_AfterLabelEdit);
            TreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
            TreeView.KeyUp += new KeyEventHandler(TreeView_KeyUp);

            //Drag N Drop
            TreeView.AllowDrop = true;
            TreeView.ItemDrag += new ItemDragEventHandler(TreeView_ItemDrag);
            TreeView.DragEnter += new DragEventHandler(TreeView_DragEnter);
            TreeView.DragDrop += new DragEventHandler(TreeView_DragDrop);

            // Any failure while probing Outlook only disables Send To Email; it never stops the
            // control from being built.
            try
            {
                Communications comm = new Communications();
                isOutlookAccessible = comm.IsOutlookAccessible();
            }
            catch
            {
                isOutlookAccessible = false;
            }
        }

        #region Members
        private BookmarkMgr bookmarkMgr;
        private BrowseItem rightClickedNode;
        private bool setFocusToToolBarOverride;
        private bool isOutlookAccessible;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Bookmarks manager.
        /// </summary>
        /// <value>The Bookmarks manager.</value>
        public BookmarkMgr BookmarkMgr
        {
            // Throws until a manager has been set, so members that read this property
            // (RefreshDisplay, BrowseTo, the delete and import handlers) can run only after
            // assignment.
            get
            {
                if (bookmarkMgr == null)
                {
                    throw new InvalidOperationException(Properties.Resources.ExceptionNullBookmarkMgr);
                }

                return bookmarkMgr;
            }
            set
            {
                if (value == null)
                {
                    throw new InvalidOperationException(Properties.Resources.ExceptionNullBookmarkMgr);
                }

                // Setting the manager links it back to this control and rebuilds the tree at once,
                // so the tree reflects the new manager straight away.
                bookmarkMgr = value;
                bookmarkMgr.BookmarksCtrl = this;
                RefreshDisplay();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Launches the Confirm Overwrite Dialog form
        /// </summary>
        /// <param name="text"></param>
        /// <param name="currentAddress"></param>
        /// <param name="newAddress"></param>
        /// <returns></returns>
        public static ConfirmOverwrite ConfirmOverwriteDlg(string text, string currentAddress, string newAddress)
        {
            // Shown modally, so Result is read only after the user closes the form.
            ConfirmOverwriteForm form = new ConfirmOverwriteForm(text, currentAddress, newAddress);
            form.ShowDialog();

            return form.Result;
        }

        /// <summary>
        /// Refresh the display
        /// </summary>
        public void RefreshDisplay()
        {
            // Clearing first means nodes from a previous manager or an earlier load never stay
            // beside the rebuilt ones.
            TreeView.Nodes.Clear();
            BookmarkMgr.SetTreeViewNodes(TreeView.Nodes);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Browse the file at the specified address.
        /// </summary>
        /// <param name="addressToGo">The address that needs to be browsed.</param>
        /// <returns>A value indicating if the browsing operation was successful.</returns>
        protected override bool BrowseTo(string addressToGo)
        {
            return BookmarkMgr.BrowseTo(addressToGo);
        }
        #endregion

        /// <summary>
        /// Browse the file at the specified bookmark value.
        /// </summary>
        /// <param name="bookmark">The bookmark that needs to be browsed.</param>
        protected void BrowseTo(BrowseItem bookmark)
        {
            if (bookmark != null && bookmark.Browsable)
            {
                // Surrounding quotes are stripped so the manager gets a plain file path; the error
                // message shows this stripped path.
                string path = General.RemoveQuote(bookmark.Address);
                if (BookmarkMgr.BrowseTo(path))
                {
                    //browse to successful, clear any previous error message
                    ClearAddressError();
                }
                else
                {
                    SetAddressMessage(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.ErrorFileCannotBeOpened, path), ExtendedErrorProvider.ErrorLevel.SEVERE);
                }
            }
        }

        #region TreeView and Context Menu events
        /// <summary>
        /// Opening of context menu, correctly enable and disable the menu options.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Rename, Change Path and Delete act on the right-clicked node, so they are enabled
            // only when a node was right-clicked.
            if (rightClickedNode == null)
            {
                RenameToolStripMenuItem.Enabled = false;
                ChangePathToolStripMenuItem.Enabled = false;
                DeleteToolStripMenuItem.Enabled = false;
            }
            else
            {
                RenameToolStripMenuItem.Enabled = true;
                ChangePathToolStripMenuItem.Enabled = true;
                DeleteToolStripMenuItem.Enabled = true;
            }


            // Checked items can be deleted even with no right-clicked node, so this can re-enable
            // Delete after the block above turned it off.
            if (AnyItemsCheckedOnTree())
            {
                SendToFileToolStripMenuItem.Enabled = true;
                SendToEmailToolStripMenuItem.Enabled = true;
                DeleteToolStripMenuItem.Enabled = true;
            }
            else
            {
                SendToFileToolStripMenuItem.Enabled = false;
                SendToEmailToolStripMenuItem.Enabled = false;
            }

            // Checked last so that no checked items can re-enable e-mail when Outlook could not be
            // reached.
            if (isOutlookAccessible == false)
            {
                SendToEmailToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the AfterLabelEdit event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.NodeLabelEditEventArgs"/> instance containing the event data.</param>
        private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if ((sender is TreeView) && (e.Node != null))
            {
                BrowseItem bookmark = (BrowseItem)e.Node;

                // Only folders take the new label as their name and address; a null label (edit
                // cancelled) or an empty label leaves the folder unchanged.
                if (bookmark.ItemType == BrowseItemType.Folder &&
                    !string.IsNullOrEmpty(e.Label))
                {
                    bookmark.ToolTipText = e.Label;
                    bookmark.Name = e.Label;
                    bookmark.Address = e.Label;
                }
            }
        }

        /// <summary>
        /// Hanldes the NodeMouseClick event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Remembered for the menu handlers, which clear it after every click; browsing is
                // suspended so the right click does not open the display.
                rightClickedNode = (BrowseItem)e.Node;
                TreeView.SelectedNode = e.Node;
                BrowsingSuspended = true;
            }
        }

        /// <summary>
        /// Handles the ItemClicked event of the ContextMenuStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only one branch runs per click; an item matching none of them falls through to the
            // reset below.
            if (e.ClickedItem == NewFolderToolStripMenuItem)
            {
                HandleNewFolderToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == RenameToolStripMenuItem)
            {
                HandleRenameToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == ChangePathToolStripMenuItem)
            {
                HandleChangePathToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == SelectAllToolStripMenuItem)
            {
                HandleSelectAllToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == DeselectAllToolStripMenuItem)
            {
                HandleDeselectAllToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == SendToFileToolStripMenuItem)
            {
                HandleSendToFileToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == SendToEmailToolStripMenuItem)
            {
                HandleSendToEmailToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == ImportToolStripMenuItem)
            {
                HandleImportToolStripMenuItemClicked();
            }
            else if (e.ClickedItem == DeleteToolStripMenuItem)
            {
                HandleDeleteToolStripMenuItemClicked();
            }

            //Reset RightClickedNode
            rightClickedNode = null;
        }

        /// <summary>
        /// Handles the Click event of the SendToFileToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SendToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleSendToFileToolStripMenuItemClicked();
        }

        /// <summary>
        /// Handles the Click event of the SendToEmailToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SendToEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleSendToEmailToolStripMenuItemClicked();
        }

        /// <summary>
        /// Handles what to do when New Folder option is selected.
        /// </summary>
        private void HandleNewFolderToolStripMenuItemClicked()
        {
            // A null right-clicked node is passed through; the manager decides where the new
            // folder goes in that case.
            FolderBrowseItem newFolder = BookmarkMgr.AddNewFolder(rightClickedNode);
            if (newFolder != null)
            {
                if (rightClickedNode != null)
                {
                    rightClickedNode.Expand();
                }

                newFolder.BeginEdit(); //allow the new folder to be named..
                // Keeps the menu's Closed handler from moving focus to the toolbar, which would
                // end the label edit just started.
                setFocusToToolBarOverride = true;
                TreeView.SelectedNode = newFolder;
            }
        }

        /// <summary>
        /// Handles what to when Rename option ins selected.
        /// </summary>
        private void HandleRenameToolStripMenuItemClicked()
        {
            // Rename is enabled only when a node was right-clicked (see Opening), so the node is
            // not null here.
            rightClickedNode.BeginEdit(); //allow the new folder to be named..
            setFocusToToolBarOverride = true;
        }

        /// <summary>
        /// Handles what to do when Change path option of the menu in selected.
        /// </summary>
        private void HandleChangePathToolStripMenuItemClicked()
        {
            this.Parent.Focus(); // Temporary fix for the ProcessBook Path Edit Box border turning black.

            // Put the edit box at the right location.
            Point screenpt = TreeView.PointToScreen(rightClickedNode.Bounds.Location);
            Point hostlocation = PointToScreen(Location);

            // X is limited to the right edge of this control, so a wide node label cannot push the
            // form past the control; Y sits 4 pixels below the node's top.
            BookmarkEditForm frm = new BookmarkEditForm(new Point(Math.Min(hostlocation.X + Width, screenpt.X + rightClickedNode.Bounds.Width), screenpt.Y + 4), rightClickedNode, bookmarkMgr,false);
            frm.ShowDialog();
        }
        
        /// <summary>
        /// Handles what to do when Select All option is selected.
        /// </summary>
        private void HandleSelectAllToolStripMenuItemClicked()
        {
            foreach (TreeNode node in TreeView.Nodes)
            {
                SetItemsCheckedState(node, true);
            }
        }

        /// <summary>
        /// Handles what to do when Deselect All option is selected.
        /// </summary>
        private void HandleDeselectAllToolStripMenuItemClicked()
        {
            foreach (TreeNode node in TreeView.Nodes)
            {
                SetItemsCheckedState(node, false);
            }
        }

        /// <summary>
        /// Handles what to do when Send To File option is selected.
        /// </summary>
        private void HandleSendToFileToolStripMenuItemClicked()
        {
            // Checks the parents of every checked node so the saved file keeps the folder path of
            // each selected item.
            PrepareSelectionTree();

            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();

            SaveFileDialog1.Filter = Properties.Resources.SendToFileFilter;
            SaveFileDialog1.FilterIndex = 1;

            if (SaveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The Save argument matches the e-mail export, so both exports write the same content.
            bookmarkMgr.Save(SaveFileDialog1.FileName, true);
        }

        /// <summary>
        /// Handles what to do when Send To Email option is selected.
        /// </summary>
        private void HandleSendToEmailToolStripMenuItemClicked()
        {
            PrepareSelectionTree();
            // The file is created empty first so the name is taken before Save writes to it.
            string fileName = CreateEmptyExportFile();

            bookmarkMgr.Save(fileName, true);
            try
            {
                Communications comm = new Communications();
                // The exported file is passed as the attachment; any failure here shows a warning
                // instead of propagating.
                comm.SendEmail(null, null, null, Properties.Resources.ExportEmailBody, Properties.Resources.ExportEmailSubject, fileName, true);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.SendEmailError, Properties.Resources.SendEmailErrorCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the empty export file.
        /// </summary>
        /// <returns>The name of the temporary empty export file.</returns>
        private static string CreateEmptyExportFile()
        {
            string fileName = null;
            string tempFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Properties.Resources.BookmarksDefaultExportFile);
            string testFileName = tempFileName + Properties.Resources.BookmarksDefaultExportFileExtension;

            if (!System.IO.File.Exists(testFileName))
            {
                fileName = testFileName;
            }
            else
            {
                // Probes numbered names until one is free; for example, if the base name and the
                // name with 1 exist, the name with 2 is used.
                int count = 1;
                while (string.IsNullOrEmpty(fileName))
                {
                    string iterateFileName = tempFileName + (count.ToString("D", CultureInfo.InvariantCulture)) + Properties.Resources.BookmarksDefaultExportFileExtension;
                    if (!System.IO.File.Exists(iterateFileName))
                    {
                        fileName = iterateFileName;
                    }
                    else
                    {
                        count++;
                    }
                }
            }

            System.IO.FileStream file = null;
            try
            {
                // Closed in finally so the empty file is never left open for Save to trip over.
                file = System.IO.File.Create(fileName);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }

            return fileName;
        }

        /// <summary>
        /// Handles what to do when Import option is selected.
        /// </summary>
        private void HandleImportToolStripMenuItemClicked()
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

            OpenFileDialog1.Filter = Properties.Resources.ImportFilter;

            if (OpenFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Merging can add or change nodes, so the tree is rebuilt from the manager afterwards.
            BookmarkMgr.Merge(OpenFileDialog1.FileName);
            RefreshDisplay();
        }

        /// <summary>
        /// Handles what to do when Delete option is selected.
        /// </summary>
        private void HandleDeleteToolStripMenuItemClicked()
        {
            // With no right-clicked node the delete came from the checked items; otherwise only
            // the right-clicked node is deleted, whatever is checked.
            if (rightClickedNode == null)
            {
                BookmarkMgr.DeleteBookmark(GetCheckedItemsOnTree());
            }
            else
            {
                BookmarkMgr.DeleteBookmark(rightClickedNode);
            }
        }

        /// <summary>
        /// After the closing of context menu, the focus is usually lost. This function sets the focus back
        /// to the toolbar.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripDropDownClosedEventArgs"/> instance containing the event data.</param>
        private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The flag is consumed once, so only the close right after a new folder or rename
            // skips the focus move.
            if (setFocusToToolBarOverride)
            {
                setFocusToToolBarOverride = false;
                return;
            }
            bookmarkMgr.SetFocusToToolBar();
        }

        /// <summary>
        /// Handles the KeyUp event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void TreeView_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender != TreeView)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                    // On Enter the selected node is opened through the overridden BrowseTo, which
                    // hands the address to the manager.
                    BrowseItem bookmark = (BrowseItem)TreeView.SelectedNode;

                    if (bookmark != null && bookmark.Browsable)
                    {
                        //get the real expected path
                        string path = General.RemoveQuote(bookmark.Address);
                        if (BrowseTo(path))
                        {
                            //browse to successful, clear any previous error message
                            ClearAddressError();
                        }
                        else
                        {
                            SetAddressMessage(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.ErrorFileCannotBeOpened, path), ExtendedErrorProvider.ErrorLevel.SEVERE);
                        }
                    }

                    break;
                case Keys.Delete:
                    // Checked items take priority over the selected node; with nothing checked the
                    // selected node is deleted, which may be null.
                    if (AnyItemsCheckedOnTree())
                    {
                        BookmarkMgr.DeleteBookmark(GetCheckedItemsOnTree());
                    }
                    else
                    {
                        BookmarkMgr.DeleteBookmark((BrowseItem)TreeView.SelectedNode);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the AfterCheck event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>

        void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unknown means the change came from code, such as the recursive calls below; only
            // user changes suspend browsing.
            if (e.Action != TreeViewAction.Unknown)
            {
                BrowsingSuspended = true; //suspend browsing if any of checkboxes checked..
            }

            // Only a user click or key spreads the state to children; the changes made in code
            // report Unknown, which keeps the recursion from re-entering.
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    SetItemsCheckedState(e.Node, (e.Node.Checked));
                }
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void TreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Nodes dragged inside the application are moved freely; dropped files are added only
            // when their address is not already bookmarked.
            bool sourceIsOSI = true;

            ArrayList nodesToAdd = new ArrayList();

            // Each node type is looked up by its full type name, since DoDragDrop stores a node
            // under the name of its own type.
            if (e.Data.GetDataPresent(typeof(FolderBrowseItem).FullName, false) == true)
            {
                nodesToAdd.Add((TreeNode)e.Data.GetData(typeof(FolderBrowseItem).FullName));
            }

            if (e.Data.GetDataPresent(typeof(DisplayBrowseItem).FullName, false) == true)
            {
                nodesToAdd.Add((TreeNode)e.Data.GetData(typeof(DisplayBrowseItem).FullName));
            }

            if (e.Data.GetDataPresent(typeof(EmbeddedDisplayBrowseItem).FullName, false) == true)
            {
                nodesToAdd.Add((TreeNode)e.Data.GetData(typeof(EmbeddedDisplayBrowseItem).FullName));
            }

            if (e.Data.GetDataPresent(typeof(ProcessBookBrowseItem).FullName, false) == true)
            {
                nodesToAdd.Add((TreeNode)e.Data.GetData(typeof(ProcessBookBrowseItem).FullName));
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                //External Source, like windows explorer
                sourceIsOSI = false;

                //add all of the files
                String[] fileNames = (String[])e.Data.GetData(DataFormats.FileDrop);
                for (Int32 i = 0; i <= fileNames.GetUpperBound(0); i++)
                {
                    //can we create a node out of it?
                    BrowseItem newNode = null;

                    // A file that the manager cannot browse to gives no node and is skipped
                    // without notice.
                    if (BookmarkMgr.BrowseTo(fileNames[i], ref newNode) == true)
                    {
                        nodesToAdd.Add(newNode);
                    }
                }
            }

            foreach (BrowseItem nodeToAdd in nodesToAdd)
            {
                TreeView owner = (TreeView)sender;

                // Where to add?
                Point location = owner.PointToClient(new Point(e.X, e.Y));
                TreeNode dropDestination = owner.GetNodeAt(location);

                //Is it a change location node drag?
                bool sourceChanged = false;

                if (dropDestination != null)
                {
                    try
                    {
                        BrowseItem destination = (BrowseItem)dropDestination;

                        // Dropping a node onto itself or onto one of its own descendants is
                        // ignored, since that would cut the subtree out of the tree.
                        if (!(destination.IsChildOf(nodeToAdd)) && (!(destination == nodeToAdd)))
                        {
                            sourceChanged = true;

                            // The node is detached from the tree and the manager before being
                            // added to its new parent, so it is never held in two places at once.
                            nodeToAdd.Remove();
                            BookmarkMgr.RemoveBookmark(nodeToAdd);
                            destination.Nodes.Add(nodeToAdd); //Add to the new parent...
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Use can't drag on TreeNode.
                    }
                    // Runs even when the move was refused, so the drop target is always shown
                    // open.
                    dropDestination.Expand();
                }
                else
                {
                    bool canMove = false;
                    if (sourceIsOSI == true)
                    {
                        canMove = true;
                    }
                    else
                    {
                        if (BookmarkMgr.Find(nodeToAdd.Address) == null)
                        {
                            canMove = true;
                        }
                    }

                    if (canMove == true)
                    {
                        sourceChanged = true;

                        //Remove from previous location
                        nodeToAdd.Remove();
                        BookmarkMgr.RemoveBookmark(nodeToAdd);

                        // A drop on empty space adds the node at the top level.
                        BookmarkMgr.AddBrowseItem(null, nodeToAdd);
                    }
                }

                if (sourceChanged == true)
                {
                    // Pages are rebuilt after the move, so a flipbook's children follow it to its
                    // new place.
                    if (nodeToAdd.ItemType == BrowseItemType.ProcessBook)
                    {
                        //Create any pages in the case this is a pb flipbook
                        ((ProcessBookBrowseItem)nodeToAdd).CreateChildren();
                    }

                    BookmarkMgr.SetCurrentItemDisplayed(nodeToAdd.Address);
                }
            }
        }

        /// <summary>
        /// Handles the DragEnter event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a move; the type checks happen only in DragDrop.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handles the ItemDrag event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ItemDragEventArgs"/> instance containing the event data.</param>
        private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The node itself is the drag data, so DragDrop finds it under its type name and moves
            // this same instance.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }
        #endregion

        #region Checkbox methods
        /// <summary>
        /// Sets the items checked state.
        /// </summary>
        /// <param name="tn">The treenode.</param>
        /// <param name="toChecked">if set to <c>true</c> then checked; otherwise, <c>false</c>.</param>
        private void SetItemsCheckedState(TreeNode tn, bool toChecked)
        {
            // Setting Checked in code raises AfterCheck with action Unknown, so this recursion
            // never triggers the user-check handling again.
            tn.Checked = toChecked;

            foreach (TreeNode itemToCheck in tn.Nodes)
            {
                SetItemsCheckedState(itemToCheck, toChecked);
            }
        }

        /// <summary>
        /// Checks the parents.
        /// </summary>
        /// <param name="tn">The treenode.</param>
        private void CheckParents(TreeNode tn)
        {
            // Each call checks the node itself as well as its parents, up to the root.
            tn.Checked = true;
            //Recursive call up to the first item
            if (tn.Parent != null)
            {
                CheckParents(tn.Parent);
            }
        }

        /// <summary>
        /// Prepares the selection tree, make sure all parenets are checked for the given selection
        /// </summary>

        private void PrepareSelectionTree()
        {
            foreach (TreeNode node in TreeView.Nodes)
            {
                PrepareSelectionTree(node);
            }
        }

        /// <summary>
        /// Prepare the select tree for the given tree node
        /// </summary>
        /// <param name="tn"></param>
        private void PrepareSelectionTree(TreeNode tn)
        {
            //If the node is checked, ensure all parents are also checked
            if (tn.Checked)
            {
                CheckParents(tn);
            }

            //recursive call to any children
            foreach (TreeNode node in tn.Nodes)
            {
                PrepareSelectionTree(node);
            }
        }

        /// <summary>
        /// Checks if any item in the given tree node is checked.
        /// </summary>
        /// <param name="tn">The treenode.</param>
        /// <returns>Value indicating if any of the subtree is checked</returns>
        private bool AnyItemsChecked(TreeNode tn)
        {
            // Depth-first search that returns at the first checked node; a tree with no nodes
            // gives false.
            if (tn.Checked)
            {
                return true;
            }

            foreach (TreeNode childNode in tn.Nodes)
            {
                if (childNode.Checked)
                {
                    return true;
                }
                else
                {
                    if (AnyItemsChecked(childNode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if any item (parent or child) on the tree is checked.
        /// </summary>
        /// <returns>Does any item(s) checked on the tree?</returns>
        private bool AnyItemsCheckedOnTree()
        {
            foreach (TreeNode tn in TreeView.Nodes)
            {
                if (AnyItemsChecked(tn))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get all checked items on treeview.
        /// </summary>
        /// <returns></returns>
        private BrowseItem[] GetCheckedItemsOnTree()
        {
            // Items come in depth-first order, with each parent before its children; a checked
            // folder and its checked children all appear.
            ArrayList checkedItems = new ArrayList();
            foreach (TreeNode tn in TreeView.Nodes)
            {
                checkedItems.AddRange(GetCheckedItems(tn));
            }

            BrowseItem[] returnItems = new BrowseItem[checkedItems.Count];

            for (int i = 0; i < checkedItems.Count; i++)
            {
                returnItems[i] = (BrowseItem)checkedItems[i];
            }

            return returnItems;
        }

        /// <summary>
        /// Gets the checked items.
        /// </summary>
        /// <param name="tn">The treenode.</param>
        /// <returns>All checked items on given tree node.</returns>
        private BrowseItem[] GetCheckedItems(TreeNode tn)
        {
            ArrayList checkedItems = new ArrayList();
            if (tn.Checked)
            {
                checkedItems.Add(tn);
            }

            foreach (TreeNode childNode in tn.Nodes)
            {
                checkedItems.AddRange(GetCheckedItems(childNode));
            }

            BrowseItem[] returnItems = new BrowseItem[checkedItems.Count];

            for (int i = 0; i < checkedItems.Count; i++)
            {
                returnItems[i] = (BrowseItem)checkedItems[i];
            }

            return returnItems;
        }
        #endregion
    }
}
