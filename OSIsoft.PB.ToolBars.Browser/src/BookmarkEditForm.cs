/*
 * Shows a dialog for renaming, readdressing or deleting one bookmark. The constructor fills the
 * boxes from the browse item, and the button handlers send changes back through the bookmark
 * manager, which updates the tree and its displays. Done edits the item in place or has the
 * manager replace it, depending on item type; Remove deletes only after the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OSIsoft.PB.ToolBars.Browser.Properties;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// This class is the edit dialog for bookmarks.  It shows the item name and the address.
    /// It provides buttons to either delete the bookmark or close the dialog.
    /// </summary>
    public partial class BookmarkEditForm : Form
    {
        private BrowseItem browseItem;
        private BookmarkMgr bookmarkManager;

        public BookmarkEditForm(Point location, BrowseItem browseItem, BookmarkMgr bookmarkManager, bool alignRight)
        {
            if (null == browseItem)
            {
                throw new ArgumentException(Resources.ExceptionBadBrowseItem, "browseItem");
            }

            if (null == bookmarkManager)
            {
                throw new ArgumentException(Resources.ExceptionBadBookmarkManager, "bookmarkManager");
            }

            // InitializeComponent must run first, because the position below reads the form's
            // Size, which is set from its resources.
            InitializeComponent();
            // With alignRight the form's right edge sits at location.X; for example, X 500 and
            // width 200 put the left edge at 300.
            Location = new Point(alignRight ? location.X - this.Size.Width : location.X, location.Y);
            this.browseItem = browseItem;
            this.bookmarkManager = bookmarkManager;
            textBoxName.Text = browseItem.Text;

            if (browseItem.Browsable)
            {
                textBoxPath.Text = browseItem.Address;
            }
            else
            {
                // Items that cannot be browsed show no address and get a disabled path box.
                textBoxPath.Enabled = false;
            }

            Shown += BookmarkEditForm_Shown;
            KeyPreview = true;
        }

        #region Private helper methods

        private void BookmarkEditForm_Shown(object sender, EventArgs e)
        {
            textBoxName.Focus();
        }

        #endregion // Private helper methods

        #region handling controls

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonDone_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text;
            string path = textBoxPath.Text;

            // If neither box changed, nothing is written and the dialog just closes.
            if (name != browseItem.Text || path != browseItem.Address)
            {
                // A folder, or a new path whose checked type matches the item's, keeps the
                // existing node; any other change needs a new node of the right type at the same
                // position.
                if (browseItem.ItemType == BrowseItem.CheckBrowseItemType(path) || browseItem.ItemType == BrowseItemType.Folder)
                {
                    bookmarkManager.EditBookmark(browseItem, name, path);
                }
                else
                {
                    bookmarkManager.ReplaceBookmark(browseItem, name, path);
                }
            }
            Close();
        }

        private void ButtonRemoveBookmark_Click(object sender, EventArgs e)
        {
            // Cancelling the confirmation leaves both the bookmark and the dialog open.
            if (MessageBox.Show(Resources.ConfirmBookmarkDelete,
                Resources.ConfirmBookmarkDeleteCaption,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question ) ==
                DialogResult.OK)
            {
                bookmarkManager.DeleteBookmark(browseItem);
                Close();
            }
        }

        #endregion // handling controls
    }
}
