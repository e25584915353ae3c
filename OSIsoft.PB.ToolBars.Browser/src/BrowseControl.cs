using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Controls;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Base control for derived classes to handle common features to allow browsing.
    /// </summary>
    public abstract class BrowseControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ImageList containing the various icons to display.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// The tree view control where various search results are displayed.
        /// </summary>
        private System.Windows.Forms.TreeView treeView;

        /// <summary>
        /// Context menu to display the various options.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBookmarks;

        /// <summary>
        /// Menu option to create a new folder.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem newFolderToolStripMenuItem;

        /// <summary>
        /// Menu option to rename the current item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;

        /// <summary>
        /// Menu option to edit the current item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;

        /// <summary>
        /// Menu option to select all bookmarks.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;

        /// <summary>
        /// Menu option to deselect all bookmarks.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;

        /// <summary>
        /// Menu option to import bookmarks.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;

        /// <summary>
        /// Separator for the menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Separator for the menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Separator for the menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Menu option to delete bookmarks.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary>
        /// Menu option to send bookmarks to a file.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sendToFileToolStripMenuItem;

        /// <summary>
        /// Menu option to send bookmarks to e-mail.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sendToEmailToolStripMenuItem;

        /// <summary>
        /// Menu option to send bookmarks to external places.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;

        /// <summary>
        /// Menu option to send to file.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;

        /// <summary>
        /// Menu option to send to e-mail.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;

        /// <summary>
        /// Menu option.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;

        /// <summary>
        /// Menu option.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem bToolStripMenuItem;

        /// <summary>
        /// ErrorProvider to show the address errors.
        /// </summary>
        private ExtendedErrorProvider addressErrorProvider;

        /// <summary>
        /// To determine if browsing is not possible.
        /// </summary>
        private bool browsingSuspended;

        /// <summary>
        /// To be changed as the currently active node.
        /// </summary>
        private TreeNode currentNode;

        /// <summary>
        /// Node of type <see cref="TreeNode"/> which is currently hovered by the pointer.
        /// </summary>
        private TreeNode hoverNode;

        /// <summary>
        /// Abstract method for browsing.
        /// </summary>
        /// <param name="addressToGo">To specify the address to go to.</param>
        /// <returns>True if browsed right; otherwise, false.</returns>
        protected abstract bool BrowseTo(String addressToGo);

        #region Construction, Initialization and Disposal
        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseControl"/> class.
        /// </summary>
        protected BrowseControl()
        {
            // InitializeComponent must run first, because the handlers below attach to the tree
            // view it creates.
            this.InitializeComponent();
            // The tooltip text that BrowseItem.Address writes on each node is only shown while
            // this is true.
            this.treeView.ShowNodeToolTips = true;
            this.treeView.NodeMouseClick += TreeView_NodeMouseClick;
            this.treeView.NodeMouseHover += TreeView_NodeMouseHover;
            this.treeView.MouseLeave += TreeView_MouseLeave;
            this.treeView.MouseMove += TreeView_MouseMove;
            this.treeView.MouseDown += TreeView_MouseDown;
            // The error provider is tied to the whole control rather than to one node, so a single
            // message covers the pane.
            this.addressErrorProvider = new ExtendedErrorProvider(false);
            this.addressErrorProvider.SetIconAlignment(this, ErrorIconAlignment.TopRight);
            // A negative padding pulls the icon left from the top-right corner so it sits inside
            // the control's bounds.
            this.addressErrorProvider.SetIconPadding(this, -15);
        }
        #endregion

        /// <summary>
        /// Gets or sets whether the browsing option is suspended or not.
        /// </summary>
        protected bool BrowsingSuspended
        {
            get
            {
                return this.browsingSuspended;
            }
            set
            {
                this.browsingSuspended = value;
            }
        }

        /// <summary>
        /// Gets the TreeView control.
        /// </summary>
        protected System.Windows.Forms.TreeView TreeView
        {
            get
            {
                return this.treeView;
            }
        }

        /// <summary>
        /// Gets the context menu in the TreeView control.
        /// </summary>
        protected ContextMenuStrip ContextMenuStripBookmarks
        {
            get
            {
                return this.contextMenuStripBookmarks;
            }
        }

        /// <summary>
        /// Gets the NewFolderToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem NewFolderToolStripMenuItem
        {
            get
            {
                return this.newFolderToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the RenameToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem RenameToolStripMenuItem
        {
            get
            {
                return this.renameToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the ChangePathToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem ChangePathToolStripMenuItem
        {
            get
            {
                return this.editToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the SelectAllToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem SelectAllToolStripMenuItem
        {
            get
            {
                return this.selectAllToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the DeselectAllToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem DeselectAllToolStripMenuItem
        {
            get
            {
                return this.deselectAllToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the ImportToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem ImportToolStripMenuItem
        {
            get
            {
                return this.importToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the DeleteToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem DeleteToolStripMenuItem
        {
            get
            {
                return this.deleteToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the SendToFileToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem SendToFileToolStripMenuItem
        {
            get
            {
                return this.sendToFileToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the SendToEmailToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem SendToEmailToolStripMenuItem
        {
            get
            {
                return this.sendToEmailToolStripMenuItem;
            }
        }

        /// <summary>
        /// Gets the SendToolStripMenuItem object.
        /// </summary>
        protected ToolStripMenuItem SendToolStripMenuItem
        {
            get
            {
                return this.sendToolStripMenuItem;
            }
        }

        /// <summary>
        /// Helper method to highlight the passed BrowseItem.
        /// </summary>
        /// <param name="bi">BrowseItem to highlight.</param>
        public void SetCurrent(BrowseItem bi)
        {
            // This uses the BrowseItem == operator, which compares address, text and type rather
            // than references. A different node instance with the same values counts as already
            // current, and nothing changes.
            if (bi != (BrowseItem)this.currentNode)
            {
                if (this.currentNode != null)
                {
                    // The previous current node goes back to the tree's own font before the new
                    // one is bolded, so only one node is ever bold.
                    this.currentNode.NodeFont = this.treeView.Font;
                }

                this.currentNode = bi;
                if (this.currentNode != null)
                {
                    // A new Font is created on every change of the current entry.
                    this.currentNode.NodeFont = new Font(this.treeView.Font, FontStyle.Bold);
                    // The same text is assigned again after the font changes, so the node is
                    // measured again with the bold font.
                    this.currentNode.Text = bi.Text;
                }

                // Picking a new current entry drops any earlier "cannot be opened" flag.
                this.ClearAddressError();
            }
        }

        /// <summary>
        /// Updates the ErrorProvider to indicate an error.
        /// </summary>
        /// <param name="message">Error which needs to be displayed.</param>
        /// <param name="level">Level of error <see cref="ExtendedErrorProvider.ErrorLevel"/>.</param>
        internal void SetAddressMessage(string message, ExtendedErrorProvider.ErrorLevel level)
        {
            this.addressErrorProvider.SetError(this, message, level);
        }

        /// <summary>
        /// Clears the error notice from this control.
        /// </summary>
        protected void ClearAddressError()
        {
            this.addressErrorProvider.SetError(this, string.Empty);
        }

        /// <summary>
        /// Browses to the item when a node is clicked.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Parameter passed for this event.</param>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A suspended click is used up here: the flag is cleared and this one click is
            // ignored. Setting BrowsingSuspended therefore skips exactly one click.
            if (this.browsingSuspended)
            {
                this.browsingSuspended = false;
                return;
            }

            // Clicks that land on the node's row but outside its label bounds do not open the
            // entry.
            if (!e.Node.Bounds.Contains(e.Location))
            {
                return; // fixes issue where context menu can still "click"
            }

            // Only left-button clicks open entries. The suspended check here is always false at
            // this point.
            if (sender == this.treeView && !this.browsingSuspended && e.Button == MouseButtons.Left)
            {
                // Every node in the tree must be a BrowseItem; any other node type makes this cast
                // throw.
                BrowseItem bi = (BrowseItem)e.Node;
                if (bi.Browsable)
                {
                    // Quotes are removed before the address is passed to BrowseTo. The error
                    // message below shows the unquoted name.
                    string fileName = General.RemoveQuote(bi.Address);

                    // Verify that the Display file can be Opened, if not show a message
                    if (this.BrowseTo(fileName))
                    {
                        this.ClearAddressError();
                    }
                    else
                    {
                        // The flag stays until the next successful open or a new current entry.
                        this.SetAddressMessage(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.ErrorFileCannotBeOpened, fileName), ExtendedErrorProvider.ErrorLevel.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the font of current node if the node is no longer selected on mouse out.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Parameter passed for this event.</param>
        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving off the hovered node's bounds ends the hover styling at once, without waiting
            // for the pointer to leave the tree.
            if (this.hoverNode != null)
            {
                if (!this.hoverNode.Bounds.Contains(e.Location))
                {
                    this.RestoreNodeFont();
                }
            }
        }

        /// <summary>
        /// Restores the font of current node if the node is no longer selected on mouse leave.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Parameter passed for this event.</param>
        private void TreeView_MouseLeave(object sender, EventArgs e)
        {
            if (this.hoverNode != null)
            {
                this.RestoreNodeFont();
            }
        }

        /// <summary>
        /// Changes the font to Bold and Underline to indicate that the node is selected.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Parameter passed for this event.</param>
        private void TreeView_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Only one node carries hover styling at a time; the old one is restored before the
            // new one is styled.
            if (this.hoverNode != null)
            {
                this.RestoreNodeFont();
            }

            // The node is recorded even when it is not browsable, so RestoreNodeFont still resets
            // it later.
            this.hoverNode = e.Node;

            // Entries that are not browsable get no underline.
            if (((BrowseItem)this.hoverNode).Browsable)
            {
                // The current entry keeps its bold style and adds an underline.
                if (this.hoverNode == this.currentNode)
                {
                    this.hoverNode.NodeFont = new Font(this.treeView.Font, FontStyle.Bold | FontStyle.Underline);
                }
                else
                {
                    this.hoverNode.NodeFont = new Font(this.treeView.Font, FontStyle.Underline);
                }
            }
        }

        /// <summary>
        /// Helper method to restore the node font to Regular.
        /// </summary>
        private void RestoreNodeFont()
        {
            // Callers must make sure hoverNode is not null. A hovered current node goes back to
            // bold, not to the plain font.
            if (this.hoverNode == this.currentNode)
            {
                this.hoverNode.NodeFont = new Font(this.treeView.Font, FontStyle.Bold);
            }
            else
            {
                this.hoverNode.NodeFont = this.treeView.Font;
            }

            // This is cleared so that later mouse moves do not restore the same node again.
            this.hoverNode = null;
        }

        /// <summary>
        /// Restores the nodes in the TreeView control back to normal upon mouse click.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Parameter passed for this event.</param>
        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // This runs on every button press, before NodeMouseClick. No node stays selected, so
            // the current entry is shown only by its bold font.
            this.treeView.SelectedNode = null; // works around the Selected/Focus/Click behavior of the TreeView
        }

        #region Disposal

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Check if components need to be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and the context menu created in InitializeComponent.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method
        ///  with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseControl));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.treeView = new System.Windows.Forms.TreeView();
            this.contextMenuStripBookmarks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripBookmarks.SuspendLayout();
            this.SuspendLayout();
            //
            // imageList
            //
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "DisplayNormal.png");
            this.imageList.Images.SetKeyName(1, "DisplayHighlighted.png");
            this.imageList.Images.SetKeyName(2, "ProcessBookNormal.png");
            this.imageList.Images.SetKeyName(3, "ProcessBookHighlighted.png");
            this.imageList.Images.SetKeyName(4, "EmbeddedDisplayNormal.png");
            this.imageList.Images.SetKeyName(5, "EmbeddedDisplayHighlighted.png");
            this.imageList.Images.SetKeyName(6, "FolderNormal.png");
            this.imageList.Images.SetKeyName(7, "FolderHighLighted.png");
            //
            // treeView
            //
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.ImageList = this.imageList;
            this.treeView.Name = "treeView";
            //
            // contextMenuStripBookmarks
            //
            this.contextMenuStripBookmarks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFolderToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.sendToolStripMenuItem,
            this.importToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteToolStripMenuItem});
            this.contextMenuStripBookmarks.Name = "contextMenuStripBookmarks";
            resources.ApplyResources(this.contextMenuStripBookmarks, "contextMenuStripBookmarks");
            //
            // newFolderToolStripMenuItem
            //
            this.newFolderToolStripMenuItem.Name = "newFolderToolStripMenuItem";
            resources.ApplyResources(this.newFolderToolStripMenuItem, "newFolderToolStripMenuItem");
            //
            // renameToolStripMenuItem
            //
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            //
            // editToolStripMenuItem
            //
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // selectAllToolStripMenuItem
            //
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            //
            // deselectAllToolStripMenuItem
            //
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            resources.ApplyResources(this.deselectAllToolStripMenuItem, "deselectAllToolStripMenuItem");
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            //
            // sendToolStripMenuItem
            //
            this.sendToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToFileToolStripMenuItem,
            this.sendToEmailToolStripMenuItem});
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
            //
            // sendToFileToolStripMenuItem
            //
            this.sendToFileToolStripMenuItem.Name = "sendToFileToolStripMenuItem";
            resources.ApplyResources(this.sendToFileToolStripMenuItem, "sendToFileToolStripMenuItem");
            //
            // sendToEmailToolStripMenuItem
            //
            this.sendToEmailToolStripMenuItem.Name = "sendToEmailToolStripMenuItem";
            resources.ApplyResources(this.sendToEmailToolStripMenuItem, "sendToEmailToolStripMenuItem");
            //
            // importToolStripMenuItem
            //
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            //
            // deleteToolStripMenuItem
            //
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            //
            // emailToolStripMenuItem
            //
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            resources.ApplyResources(this.emailToolStripMenuItem, "emailToolStripMenuItem");
            //
            // aToolStripMenuItem
            //
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            resources.ApplyResources(this.aToolStripMenuItem, "aToolStripMenuItem");
            //
            // bToolStripMenuItem
            //
            this.bToolStripMenuItem.Name = "bToolStripMenuItem";
            resources.ApplyResources(this.bToolStripMenuItem, "bToolStripMenuItem");
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Name = "BrowseControl";
            this.contextMenuStripBookmarks.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
