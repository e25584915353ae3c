using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Controls;
using System;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// This class manages the bookmark collection, keeping its state in a configuration file.
    /// </summary>
    public class BookmarkMgr : IDisposable
    {
        #region Class members
        private string currentBrowseItem;
        private List<BrowseItem> bookmarkTree;
        private Bookmarks bookmarksCtrl;
        private PBObjLib.Application procBookApp;
        private ToolStripItem addBookmarkTsi;
        private ToolStripComboBox addressToolStripComboBox;
        private bool bookmarkControlSet;
        private ConfirmOverwrite confirmOverwrite;
        #endregion // Class members

        #region Constructors
        /// <summary>
        /// Constructor for the bookmark manager.
        /// If it fails to load the bookmark tree for some reason (such as a corrupted file),
        /// it will start with an empty tree.
        /// </summary>
        [System.CLSCompliant(false)]
        public BookmarkMgr(PBObjLib.Application procBookApp, ToolStripItem addBookmarkToolStripItem, ToolStripComboBox addressToolStripComboBox)
        {
            if (null != procBookApp)
            {
                this.procBookApp = procBookApp;
            }
            else
            {
                throw new ArgumentNullException("procBookApp", "Cannot create a History Manager without a reference to PB");
            }

            addBookmarkTsi = addBookmarkToolStripItem;
            this.addressToolStripComboBox = addressToolStripComboBox;
            bookmarkTree = new List<BrowseItem>();
            // This fills errorLoading. A load failure leaves an empty tree and puts the reason in
            // ErrorLoading instead of throwing.
            Load(out errorLoading);
        }
        #endregion // Constructors

        #region Properties
        /// <summary>
        /// This finds the file name for the configuration file.
        /// It is in the same directory as the add-in's settings file.
        /// </summary>
        public static string ConfigFileName
        {
            get
            {
                // The path is rebuilt on every read. The bookmark file sits in the same folder as
                // the add-in's settings file.
                AppSettings settings = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
                FileInfo fi = new FileInfo(settings.FilePath);
                return Path.Combine(fi.DirectoryName, "OSIsoft.PB.ToolBars.Browser.Bookmarks.xml");
            }
        }

        /// <summary>
        /// The reason that it failed to load, zero length string if it succeeded.
        /// </summary>
        private string errorLoading;
        public string ErrorLoading
        {
            get { return errorLoading; }
        }

        /// <summary>
        /// This is the object handling the user interface when editing bookmarks.
        /// It must be set before attempting to use any user interface dialogs.
        /// </summary>
        public Bookmarks BookmarksCtrl
        {
            get
            {
                if (bookmarksCtrl == null)
                {
                    throw new System.InvalidOperationException("Attempted to use the bookmark control before being set. Set the BookmarkCtrl and try again");
                }
                return bookmarksCtrl;
            }
            set
            {
                bookmarksCtrl = value;
                // Tracks whether a control is set, so other members can skip interface updates
                // without the getter throwing.
                bookmarkControlSet = null != value;
            }
        }

        /// <summary>
        /// The tree of bookmarks, represented as BrowseItem objects.
        /// </summary>
        private List<BrowseItem> BookmarkTree
        {
            get { return bookmarkTree; }
        }
        #endregion // Properties

        #region Member methods
        /// <summary>
        /// Puts the focus on the toolbar by setting the focus to the address combo box.
        /// This allows the tool bar to process key events.
        /// </summary>
        public void SetFocusToToolBar()
        {
            if (null != addressToolStripComboBox)
            {
                addressToolStripComboBox.Focus();
            }
        }

        /// <summary>
        /// Only called when the garbage collector gets to it.
        /// </summary>
        ~BookmarkMgr()
        {
            Dispose(false);
        }

        /// <summary>
        /// Standard dispose called explicitly from AddIn
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from saving the file a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Saves the bookmarks to the configuration file.
        /// This method is called by the finalizer or the Dispose method.
        /// The method is only protected so that it can be called by
        /// subclasses.
        /// </summary>
        /// <param name="disposing">
        /// Set to true if called from Dispose, false if called from the finalizer.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
             // Saves the whole tree whether this is called from Dispose or from the finalizer.
             Save(ConfigFileName, false);           
        }

        /// <summary>
        /// Called when a new browse item is reported of the current items being displayed.
        /// It changes the icon on the toolstrip items controlling bookmarks.
        /// </summary>
        public void SetCurrentItemDisplayed(string current)
        {
            if (null != addBookmarkTsi)
            {
                // An empty address disables the button and leaves currentBrowseItem unchanged, so
                // it keeps the last non-empty address.
                if (string.IsNullOrEmpty(current))
                {
                    addBookmarkTsi.Enabled = false;
                }
                else
                {
                    addBookmarkTsi.Enabled = true;

                    // The star shows a plus when the address is not bookmarked and a pencil when
                    // it is.
                    if (null == Find(current))
                    {
                        SetAddBookmarkNewIcon();
                    }
                    else
                    {
                        SetAddBookmarkExistingIcon();
                    }
                    // The address is only recorded when the toolstrip item exists.
                    currentBrowseItem = current;
                }
            }

            if (bookmarkControlSet)
            {
                if (currentBrowseItem == null)
                {
                    BookmarksCtrl.SetCurrent(null);
                }
                else
                {
                    BookmarksCtrl.SetCurrent(Find(currentBrowseItem));
                }
            }
        }

        /// <summary>
        /// Creates the view of the root nodes in the bookmark tree for the view control.
        /// </summary>
        public void SetTreeViewNodes(TreeNodeCollection tn)
        {
            foreach (BrowseItem bi in BookmarkTree)
            {
                // The BrowseItem objects themselves go into the view, not copies.
                tn.Add(bi);
            }
        }

        /// <summary>
        /// Remove the browse item from the column (as well as the stored control),
        /// then update the affected user interfaces.
        /// </summary>
        public void DeleteBookmark(BrowseItem itemToDelete)
        {
            BrowseItem[] items = new BrowseItem[1];
            items[0] = itemToDelete;
            DeleteBookmark(items);
        }

        /// <summary>
        /// Remove the browse item from the column (as well as the stored control),
        /// then update the affected user interfaces.
        /// </summary>
        public void DeleteBookmark(BrowseItem[] itemsToDelete)
        {
            // Null entries are skipped. An empty array removes nothing but still refreshes the
            // display and the icon.
            for (int i = 0; i <= itemsToDelete.GetUpperBound(0); ++i)
            {
                if (null != itemsToDelete[i])
                {
                    // Root items have no Parent and live only in bookmarkTree.
                    if (itemsToDelete[i].Parent == null)
                    {
                        bookmarkTree.Remove(itemsToDelete[i]);
                    }
                    else
                    {
                        itemsToDelete[i].Parent.Nodes.Remove(itemsToDelete[i]);
                    }
                }
            }

            if (bookmarkControlSet)
            {
                BookmarksCtrl.RefreshDisplay();
            }
            // Re-evaluates the star icon, since the deleted item may have been the current
            // address.
            SetCurrentItemDisplayed(currentBrowseItem);
        }

        /// <summary>
        /// This takes the browse item from the column without updating or removing the
        /// associated control.  Useful when editing the address.
        /// </summary>
        public void RemoveBookmark(BrowseItem itemToRemove)
        {
            // Unlike DeleteBookmark, this does no display refresh and no icon update.
            if (null != itemToRemove)
            {
                if (itemToRemove.Parent == null)
                {
                    bookmarkTree.Remove(itemToRemove);
                }
                else
                {
                    itemToRemove.Parent.Nodes.Remove(itemToRemove);
                }
            }
        }

        /// <summary>
        /// Edit the name and path of the bookmark.  Set the name before setting the path
        /// since setting the path forces the icon to change to reflect them being browsable.
        /// </summary>
        public void EditBookmark(BrowseItem bookmarkToEdit, string text, string address)
        {
            if (null == bookmarkToEdit)
            {
                throw new ArgumentNullException("bookmarkToEdit", Resources.ExceptionCannotEditNullBookmark);
            }

            if (null == text)
            {
                throw new ArgumentNullException("text", Resources.ExceptionCannotSetTextNull);
            }

            if (null == address)
            {
                throw new ArgumentNullException("address",Resources.ExceptionCannotSetAddressNull);
            }

            bookmarkToEdit.Text = text;
            bookmarkToEdit.Address = address;

            // Folders show their name as the tooltip, so the tooltip follows a rename.
            if (bookmarkToEdit.ItemType == BrowseItemType.Folder)
            {
                bookmarkToEdit.ToolTipText = text;
            }

            if (bookmarkControlSet)
            {
                BookmarksCtrl.RefreshDisplay();
            }
            // The address may have changed, so the star icon is recomputed.
            SetCurrentItemDisplayed(currentBrowseItem);
        }

        /// <summary>
        /// If the current browse item is already bookmarked, 
        /// show the edit dialog.  Else add the new bookmark.
        /// </summary>
        public void ProcessCurrentBrowseItemBookmark()
        {
            BrowseItem bi = Find(currentBrowseItem);
            if (null == bi)
            {
                // New bookmarks always go to the end of the root list.
                bi = BrowseItem.CreateBrowseItem(currentBrowseItem, procBookApp);
                if (null != bi)
                {
                    bookmarkTree.Add(bi);

                    // A book bookmark gets its child items built straight away.
                    if (bi.ItemType == BrowseItemType.ProcessBook)
                    {
                        ((ProcessBookBrowseItem)bi).CreateChildren();
                    }
                    SetAddBookmarkExistingIcon();

                    if (bookmarkControlSet)
                    {
                        BookmarksCtrl.RefreshDisplay();
                    }
                }
            }
            else
            {
                // The dialog opens 4 pixels right of and below the button's lower-right corner and
                // is right-aligned to that point. A button at X=100 with width 24 gives X=128.
                Point location = addBookmarkTsi.Owner.PointToScreen(addBookmarkTsi.Bounds.Location);
                BookmarkEditForm bef = new BookmarkEditForm(new Point(location.X
                                                            + addBookmarkTsi.Bounds.Width + 4,
                                                            location.Y + addBookmarkTsi.Bounds.Height + 4), bi, this, true);
                bef.ShowDialog();
            }
        }

        /// <summary>
        /// This method gets the browse item that has the address addressToGo, creates one
        /// if it does not exist, and then tells it to navigate to itself.
        /// </summary>
        public bool BrowseTo(string addressToGo)
        {
            BrowseItem bi = null;
            return BrowseTo(addressToGo, ref bi);
        }

        /// <summary>
        /// This method gets the browse item that has the address addressToGo, creates one
        /// if it does not exist, and then tells it to navigate to itself.
        /// </summary>
        public bool BrowseTo(string addressToGo, ref BrowseItem bi)
        {
            bi = Find(addressToGo);
            if (null == bi)
            {
                // An address that is not bookmarked gets a temporary item, which is not added to
                // the tree.
                bi = BrowseItem.CreateBrowseItem(addressToGo, procBookApp);
            }

            // Returns false when no item can be built for the address or when navigation fails.
            return null != bi && bi.BrowseTo();
        }

        /// <summary>
        /// This method replaces a bookmark with a new one built from the given name and
        /// address, at the same position in the tree.
        /// </summary>
        public void ReplaceBookmark(BrowseItem oldBookmark, string newBookmarkName, string newBookmarkAddress)
        {
            if (null == oldBookmark)
            {
                throw new ArgumentNullException("oldBookmark", "Cannot replace a null bookmark");
            }

            if (null == newBookmarkName)
            {
                throw new ArgumentNullException("newBookmarkName", "Cannot set name to null");
            }

            if (null == newBookmarkAddress)
            {
                throw new ArgumentNullException("newBookmarkAddress", "Cannot set address to null");
            }

            BrowseItem newBookmark = BrowseItem.CreateBrowseItem(newBookmarkAddress, procBookApp);
            if (null == newBookmark)
            {
                throw new ArgumentNullException("newBookmarkAddress", string.Format(CultureInfo.InvariantCulture, "Cannot build browse item with the address : {0}", newBookmarkAddress));
            }
            newBookmark.Text = newBookmarkName;

            // The new item is inserted at the old item's Index, which pushes the old one down by
            // one. The old one is then deleted, so the new item takes its place. For root items
            // this relies on Index matching the position in bookmarkTree.
            if (oldBookmark.Parent == null)
            {
                bookmarkTree.Insert(oldBookmark.Index, newBookmark);
            }
            else
            {
                oldBookmark.Parent.Nodes.Insert(oldBookmark.Index, newBookmark);
            }

            // This also refreshes the display and the star icon.
            DeleteBookmark(oldBookmark);

            if (newBookmark.ItemType == BrowseItemType.ProcessBook)
            {
                ((ProcessBookBrowseItem)newBookmark).CreateChildren();
            }

            if (bookmarkControlSet)
            {
                BookmarksCtrl.RefreshDisplay();
            }
        }

        /// <summary>
        /// Add a folder named New Folder or New Folder+n (where n is the smallest positive 
        /// integer that results in a unique name) as the child of the parent node.  If the
        /// parent is null, just add it to the root nodes.
        /// </summary>
        public FolderBrowseItem AddNewFolder(TreeNode parent)
        {
            string folderName = null;
            // Names are checked through Find, which matches folders by Text and other items by
            // address.
            if (null == Find(Resources.NewFolderName))
            {
                folderName = Resources.NewFolderName;
            }
            else
            {
                // Counting starts at 1 and the number is appended with no separator. If the base
                // name and base+1 both exist, base+2 is used.
                int i = 1;
                while (string.IsNullOrEmpty(folderName))
                {
                    string possibleFolderName = Resources.NewFolderName + i.ToString("D", CultureInfo.InvariantCulture);
                    if (null == Find(possibleFolderName))
                    {
                        folderName = possibleFolderName;
                    }
                    else
                    {
                        ++i;
                    }
                }
            }

            FolderBrowseItem fbi = new FolderBrowseItem(folderName, procBookApp);
            if (parent == null)
            {
                bookmarkTree.Add(fbi);
            }
            else
            {
                parent.Nodes.Add(fbi);
            }

            // Unlike the other add methods, this goes through the getter, so it throws when no
            // bookmark control is set.
            this.BookmarksCtrl.RefreshDisplay();
            return fbi;
        }

        /// <summary>
        /// This adds the child browse item to the parent.  If the parent is null, it simply
        /// gets added to the root of the tree.  If children is null, nothing happens.
        /// </summary>
        public void AddBrowseItem(TreeNode parent, BrowseItem child)
        {
            if (null == child)
            {
                return;
            }

            if ( null == parent )
            {
                bookmarkTree.Add(child);
            }
            else
            {
                parent.Nodes.Add(child);
            }

            if (bookmarkControlSet)
            {
                BookmarksCtrl.RefreshDisplay();
            }
        }

        /// <summary>
        /// Save the nodes (only the checked ones and their checked children if requested) to an XML file.
        /// </summary>
        public void Save(string fileName, bool saveCheckedNodesOnly)
        {
            BookmarksXml xml = CreateXMLTreeFromBrowseItemTree(saveCheckedNodesOnly);
            try
            {
                // Overwrites any existing file. The caught I/O and security failures end the save
                // silently.
                using (TextWriter sw = new StreamWriter(fileName))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(BookmarksXml));
                    xs.Serialize(sw, xml);
                }
            }
            catch (UnauthorizedAccessException)
            {
                //we don't really care about any security issues
            }
            catch (ArgumentException)
            {
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (PathTooLongException)
            {
            }
            catch (IOException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>
        /// Load the xml file containing the bookmarks into the BookmarkTree.
        /// </summary>
        public bool Load(out string errorLoading)
        {
            // Any previous tree is discarded, even when loading fails.
            BookmarksXml xml = LoadBookmarksXML(ConfigFileName, out errorLoading);
            CreateObjTreeFromRootXML(xml);
            return string.IsNullOrEmpty(errorLoading);
        }

        /// <summary>
        /// Finds the bookmark by address and returns it if found or null if not found.
        /// </summary>
        public BrowseItem Find(string address)
        {
            BrowseItem returnBrowseItem = null;
            foreach (BrowseItem bi in bookmarkTree)
            {
                // Non-folders match on address, folders on their Text.
                if (bi.ItemType != BrowseItemType.Folder && BrowseItem.ArePathsSame(bi.Address, address))
                {
                    returnBrowseItem = bi;
                    break;
                }
                // Children are searched whenever the root item itself does not match, including
                // non-folders with a different address.
                if (bi.ItemType == BrowseItemType.Folder && bi.Text == address)
                {
                    returnBrowseItem = bi;
                    break;
                }
                else
                {
                    returnBrowseItem = BrowseItem.Find(address, bi.Nodes);
                    if (returnBrowseItem != null)
                    {
                        break;
                    }
                }
            }
            return returnBrowseItem;
        }

        /// <summary>
        /// Finds the bookmark by text and returns it if found or null if not found.
        /// </summary>
        public BrowseItem FindByText(string text)
        {
            BrowseItem returnBrowseItem = null;
            foreach (BrowseItem bi in bookmarkTree)
            {
                // The comparison is ordinal, so case matters. Roots are checked before their
                // descendants.
                if (string.Compare(text, bi.Text, StringComparison.Ordinal) == 0)
                {
                    returnBrowseItem = bi;
                    break;
                }
                else
                {
                    returnBrowseItem = BrowseItem.FindByText(text, bi.Nodes);
                    if (returnBrowseItem != null)
                    {
                        break;
                    }
                }
            }
            return returnBrowseItem;
        }

        /// <summary>
        /// This method takes the bookmarks in the xml file and adds the bookmarks that do 
        /// not have exactly the same name to the collection.
        /// </summary>
        public void Merge(string bookmarksXmlFileName)
        {
            string errorString;
            BookmarksXml xml = LoadBookmarksXML(bookmarksXmlFileName, out errorString);

            // On a load error nothing is imported, because LoadBookmarksXML returns null whenever
            // it records a message.
            if (!string.IsNullOrEmpty(errorString))
            {
                string importErrorString = string.Format("{0} {1}", Resources.ImportError, errorString);
                bookmarksCtrl.SetAddressMessage(importErrorString, ExtendedErrorProvider.ErrorLevel.Error);
            }

            if (null != xml && null != xml.Nodes)
            {
                // Resetting to a per-item answer makes each import ask again, instead of reusing
                // an "all" answer from an earlier import.
                confirmOverwrite = ConfirmOverwrite.OverwriteCurrent;
                foreach (BookmarkXml node in xml.Nodes)
                {
                    // Stops on an import error or once the user cancels.
                    if (!AddBookmark(node, null) || confirmOverwrite == ConfirmOverwrite.CancelOperation)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This method returns the deserialized representation of the file containing
        /// the bookmarks.
        /// </summary>
        /// <returns>returns null in the event of failure</returns>
        private static BookmarksXml LoadBookmarksXML(string filename, out string error)
        {
            // A missing file is not an error: the result is null and error stays empty, which
            // gives an empty tree.
            error = string.Empty;
            BookmarksXml xml = null;
            TextReader sr = null;
            string message = null;
            try
            {
                // The reader is opened before the length check, so a missing file raises
                // FileNotFoundException here.
                sr = new StreamReader(filename);
                FileInfo fi = new FileInfo(filename);
                // An empty file yields null with no error.
                if (fi.Length > 0)
                {
                    var xs = new XmlSerializer(typeof(BookmarksXml));
                    xml = (BookmarksXml)xs.Deserialize(sr);
                }
            }
            catch (InvalidOperationException e)
            {
                message = e.Message;
                // XmlSerializer wraps parse errors, and the inner exception names the actual
                // problem.
                if (e.InnerException != null)
                {
                    message = e.InnerException.Message;
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (ArgumentException e)
            {
                message = e.Message;
            }
            catch (DirectoryNotFoundException e)
            {
                message = e.Message;
            }
            catch (IOException e)
            {
                message = e.Message;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }

                // Any recorded failure discards the partly read result, and error becomes "file:
                // message".
                if (!string.IsNullOrEmpty(message))
                {
                    error = string.Format("{0}: {1}", filename, message);
                    xml = null;
                }
            }
            return xml;
        }

        /// <summary>
        /// This method merges the bookmark into the collection.  The browse item is added to the
        /// parent if the parent is non-null, added to the collection if the parent is null and the
        /// item overwrites a bookmark if the two are the same.
        /// </summary>
        private bool AddBookmark(BookmarkXml bookmark, BrowseItem parent)
        {
            try
            {
                if (null != bookmark)
                {
                    // Clashes are found by exact Text anywhere in the tree, not by address.
                    BrowseItem newBookmark = FindByText(bookmark.Text);
                    bool addBookmark = false;

                    if (null != newBookmark)
                    {
                        // The same name with the same address counts as the same bookmark, and its
                        // imported children are merged under it.
                        if (!BrowseItem.ArePathsSame(newBookmark.Address, bookmark.Address))
                        {
                            //we have the same name but the addresses are different
                            ConfirmOverwrite currentType = confirmOverwrite;
                            // Only the per-item answers prompt again; an "all" or cancel answer
                            // holds for the rest of the import. Without a bookmark control no
                            // prompt appears and the clash is overwritten.
                            if (confirmOverwrite == ConfirmOverwrite.OverwriteCurrent
                                || confirmOverwrite == ConfirmOverwrite.LeaveCurrent)
                            {
                                if (bookmarkControlSet)
                                {
                                    currentType = Bookmarks.ConfirmOverwriteDlg(bookmark.Text, newBookmark.Address, bookmark.Address);
                                }
                                // Only the "all" and cancel answers are remembered.
                                switch (currentType)
                                {
                                    case ConfirmOverwrite.OverwriteAll:
                                    case ConfirmOverwrite.LeaveAll:
                                    case ConfirmOverwrite.CancelOperation:
                                        confirmOverwrite = currentType;
                                        break;
                                }
                            }

                            if (currentType == ConfirmOverwrite.OverwriteAll
                                || currentType == ConfirmOverwrite.OverwriteCurrent)
                            {
                                addBookmark = true;
                                // The existing item is removed from wherever it sits, and the
                                // imported one is added under the import's parent, so its position
                                // can change.
                                if (newBookmark.Parent != null)
                                {
                                    newBookmark.Parent.Nodes.Remove(newBookmark);
                                }
                                else
                                {
                                    BookmarkTree.Remove(newBookmark);
                                }
                            }
                        }
                    }
                    else
                    {
                        addBookmark = true;
                    }

                    BrowseItem addThisBrowseItem = newBookmark;
                    if (addBookmark)
                    {
                        // Builds the whole imported subtree, which replaces the existing item's
                        // children.
                        addThisBrowseItem = CreateBrowseItemFromXMLNode(bookmark);
                        if (parent == null)
                        {
                            bookmarkTree.Add(addThisBrowseItem);
                        }
                        else
                        {
                            parent.Nodes.Add(addThisBrowseItem);
                        }
                    }
                    else //one already exists identical to the one we're adding, recurse to check the children
                    {
                        // This branch is also reached when the user keeps the current item, so
                        // imported children are merged under the existing one.
                        if (bookmark.Nodes != null)
                        {
                            foreach (BookmarkXml childNode in bookmark.Nodes)
                            {
                                if (!AddBookmark(childNode, addThisBrowseItem))
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (ArgumentException e)
            {
                // Unknown item types end up here. Returning false stops the whole import.
                if (!string.IsNullOrEmpty(e.Message))
                {
                    MessageBox.Show(string.Format("{0}:\n\n\t{1}", Resources.ImportError, e.Message), Resources.ImportErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the icon and tool tip text to let the user know they can add the current browse
        /// item as a bookmark.
        /// </summary>
        private void SetAddBookmarkNewIcon()
        {
            if (null != addBookmarkTsi)
            {
                addBookmarkTsi.Image = Resources.StarPlus;
                addBookmarkTsi.ToolTipText = Resources.BookmarkToolTipAdd;
            }
        }

        /// <summary>
        /// Sets the icon and tool tip text to let the user know if the current browse item
        /// is already bookmarked.
        /// </summary>
        private void SetAddBookmarkExistingIcon()
        {
            if (null != addBookmarkTsi)
            {
                addBookmarkTsi.Image = Resources.StarPencil;
                addBookmarkTsi.ToolTipText = Resources.BookmarkToolTipEdit;
            }
        }

        /// <summary>
        /// Builds the browse item tree from the XML representation.  The nodes that cannot be
        /// created due to missing data are ignored.
        /// </summary>
        private void CreateObjTreeFromRootXML(BookmarksXml xml)
        {
            // The tree is always emptied first, so a null document leaves it empty.
            bookmarkTree.Clear();
            if (xml != null)
            {
                foreach (BookmarkXml node in xml.Nodes)
                {
                    try
                    {
                        // A root of unknown type is skipped. An unknown type anywhere below a root
                        // also drops that root's whole subtree, since the exception reaches this
                        // loop.
                        if (node != null)
                        {
                            bookmarkTree.Add(CreateBrowseItemFromXMLNode(node));
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds a subtree given a bookmark XML object that is non-null.
        /// </summary>
        /// <param name="xml">the xml representation of the tree to build, which recursively will 
        /// build the entire bookmark tree</param>
        private BrowseItem CreateBrowseItemFromXMLNode(BookmarkXml xml)
        {
            if (xml == null)
            {
                throw new ArgumentNullException("xml", "Cannot create a browse item out of a null bookmarkxml");
            }

            BrowseItem root;
            // ItemType is stored as an int in the file.
            switch ((BrowseItemType)(xml.ItemType))
            {
                case BrowseItemType.Display:
                    root = new DisplayBrowseItem(xml.Address, procBookApp);
                    break;
                case BrowseItemType.EmbeddedDisplay:
                    root = new EmbeddedDisplayBrowseItem(xml.Address, procBookApp);
                    break;
                case BrowseItemType.ProcessBook:
                    root = new ProcessBookBrowseItem(xml.Address, procBookApp);
                    break;
                case BrowseItemType.Folder:
                    root = new FolderBrowseItem(xml.Address, procBookApp);
                    break;
                default:
                    throw new ArgumentException(Resources.ExceptionBookmarkXmlUnknownType, "xml");
            }
            root.Text = xml.Text;
            // Name is the key that TreeNodeCollection lookups use, and it is kept equal to Text.
            root.Name = xml.Text;

            if (root.ItemType == BrowseItemType.Folder)
            {
                root.ToolTipText = root.Text;
            }

            if (xml.Nodes != null)
            {
                foreach (BookmarkXml childNode in xml.Nodes)
                {
                    if (childNode != null)
                    {
                        root.Nodes.Add(CreateBrowseItemFromXMLNode(childNode));
                    }
                }
            }
            return root;
        }

        /// <summary>
        /// Converts the bookmark tree to an xml equivalent, only the checked nodes if requested.
        /// Returns null if there are no bookmarks to convert.
        /// </summary>
        private BookmarksXml CreateXMLTreeFromBrowseItemTree(bool checkedNodesOnly)
        {
            // An empty tree yields null. A tree whose roots are all left out yields a document
            // whose Nodes stays null.
            if (bookmarkTree.Count > 0)
            {
                BookmarksXml xml = new BookmarksXml();
                System.Collections.ArrayList bookmarksXml = new System.Collections.ArrayList();
                foreach (BrowseItem bi in bookmarkTree)
                {
                    BookmarkXml bookmarkXml = CreateXMLNodeFromBrowseItem(bi, checkedNodesOnly);
                    if (bookmarkXml != null)
                    {
                        bookmarksXml.Add(bookmarkXml);
                    }
                }

                if (bookmarksXml.Count > 0)
                {
                    xml.Nodes = (BookmarkXml[])bookmarksXml.ToArray(typeof(BookmarkXml));
                }
                return xml;
            }
            return null;
        }

        /// <summary>
        /// Builds the xml representation of the browse item tree (if this item and all of its ancestors
        /// are checked if the second parameter is true, or if the second parameter is false),
        /// saving the address, text and item type of each bookmark.
        /// </summary>
        private BookmarkXml CreateXMLNodeFromBrowseItem(BrowseItem bi, bool checkedNodesOnly)
        {
            // An unchecked item drops its whole subtree, including any checked descendants.
            if (checkedNodesOnly && !bi.Checked)
            {
                return null;
            }

            BookmarkXml bookmark = new BookmarkXml();
            bookmark.Address = bi.Address;
            bookmark.Text = bi.Text;
            bookmark.ItemType = (int)bi.ItemType;
            if (bi.Nodes.Count > 0)
            {
                System.Collections.ArrayList bookmarksXml = new System.Collections.ArrayList();
                foreach (BrowseItem child in bi.Nodes)
                {
                    BookmarkXml childBookmark = CreateXMLNodeFromBrowseItem(child, checkedNodesOnly);
                    if (childBookmark != null)
                    {
                        bookmarksXml.Add(childBookmark);
                    }
                }
                // Nodes stays null rather than empty when no child is kept, and loading checks for
                // null.
                if (bookmarksXml.Count > 0)
                {
                    bookmark.Nodes = (BookmarkXml[])bookmarksXml.ToArray(typeof(BookmarkXml));
                }
            }
            return bookmark;
        }
        #endregion // Member methods
    }
}
