using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Defines a type for a BrowseItem.
    /// </summary>
    public enum BrowseItemType
    {
        /// <summary>
        /// The browse item type is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// The browse item is a display.
        /// </summary>
        Display,

        /// <summary>
        /// The browse item is a process book.
        /// </summary>
        ProcessBook,

        /// <summary>
        /// The browse item is an embedded display.
        /// </summary>
        EmbeddedDisplay,

        /// <summary>
        /// The browse item is a folder.
        /// </summary>
        Folder
    }

    /// <summary>
    /// Abstract class for all browse items.
    /// </summary>
    [Serializable]
    public abstract class BrowseItem : TreeNode, IComparable
    {
        /// <summary>
        /// To contain the address.
        /// </summary>
        private string address;

        /// <summary>
        /// To specify whether browsable or not.
        /// </summary>
        private bool browsable;

        /// <summary>
        /// To specify the type of BrowseItem it is.
        /// </summary>
        private BrowseItemType itemType;

        /// <summary>
        /// To specify the date and time the BrowseItem was created.
        /// </summary>
        private DateTime createdTime;

        /// <summary>
        /// Reference to the corresponding ProcessBook instance.
        /// </summary>
        private PBObjLib.Application procBookApp;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BrowseItem"/> class.
        /// </summary>
        /// <param name="address">The path to display.</param>
        /// <param name="itemType">The type of BrowseItem.</param>
        /// <param name="imageIndex">Index value of the icon image to be used.</param>
        /// <param name="selectedImageIndex">Index value of icon image to be used when the TreeNode is selected.</param>
        /// <param name="procBookApp">Reference to the ProcessBook Instance.</param>
        /// <param name="browsable">Setting whether it's browsable or not.</param>
        [CLSCompliant(false)]
        protected BrowseItem(string address, BrowseItemType itemType, BrowseItemsImageIndex imageIndex, BrowseItemsImageIndex selectedImageIndex, PBObjLib.Application procBookApp, bool browsable)
            : base(address, (int)imageIndex, (int)selectedImageIndex)
        {
            // Fields are set before the null check, so a null address still reaches the Address
            // setter before the exception.
            this.itemType = itemType;
            this.createdTime = System.DateTime.Now;
            this.procBookApp = procBookApp;
            // The setter also copies the address into ToolTipText.
            this.Address = address;
            this.browsable = browsable;
            if (address != null)
            {
                // Name holds the full address, while Text below holds only the last path segment.
                this.Name = address;
            }
            else
            {
                throw new ArgumentNullException("address", Properties.Resources.ExceptionCannotCreateBrowseItemWithNullAddress);
            }

            // Text is the part after the last backslash. "C:\Displays\Boiler.pdi" gives
            // "Boiler.pdi". An address with no backslash gives LastIndexOf -1, so the whole string
            // is used. A trailing backslash gives empty text.
            this.Text = address.Substring(address.LastIndexOf('\\') + 1);
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether this instance can be browsed to or not.
        /// </summary>
        public bool Browsable
        {
            get
            {
                return this.browsable;
            }
        }

        /// <summary>
        /// Gets the type of BrowseItem.
        /// </summary>
        public BrowseItemType ItemType
        {
            get
            {
                return this.itemType;
            }
        }

        /// <summary>
        /// Gets or sets the "address" to navigate to when user double-clicks on the item in the tree view.
        /// </summary>
        public string Address
        {
            get
            {
                return this.address;
            }

            set
            {
                this.address = value;
                this.ToolTipText = value;
            }
        }

        /// <summary>
        /// Gets the created time.
        /// </summary>
        public DateTime CreatedTime
        {
            get
            {
                return this.createdTime;
            }
        }

        /// <summary>
        /// Gets a reference to the corresponding ProcessBook instance to this object.
        /// </summary>
        [CLSCompliant(false)]
        public PBObjLib.Application PBApplication
        {
            get
            {
                return this.procBookApp;
            }
        }

        /// <summary>
        /// Gets the Normal Icon of this BrowseItem to be displayed in treeview.
        /// </summary>
        public virtual Bitmap IconNormal
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the Highlighted Icon of this BrowseItem to be displayed in treeview.
        /// </summary>
        public virtual Bitmap IconHighlighted
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Browses to the address of this item.
        /// </summary>
        /// <returns>True if browsed right; otherwise, false.</returns>
        public abstract bool BrowseTo();

        /// <summary>
        /// Finds out whether this item is currently active.
        /// </summary>
        /// <returns>True if active; otherwise, false.</returns>
        protected abstract bool IsActive();

        #region Static Methods

        /// <summary>
        /// Compares the paths of two files.
        /// </summary>
        /// <param name="path1">First path to be compared.</param>
        /// <param name="path2">Second path to be compared.</param>
        /// <returns>True/False - according to the comparison.</returns>
        public static bool ArePathsSame(string path1, string path2)
        {
            // Comparison uses the current culture and ignores case. Two nulls match, but null and
            // empty do not.
            return 0 == String.Compare(path1, path2, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Finds out whether a path is the active display or not.
        /// </summary>
        /// <param name="path">The path of the display.</param>
        /// <param name="processBookApp">Reference to ProcessBook application instance.</param>
        /// <returns>True - if it is the active ProcessBook display, otherwise false.</returns>
        [CLSCompliant(false)]
        public static bool IsActiveDisplay(string path, IDualApplication processBookApp)
        {
            if (null == processBookApp)
            {
                throw new ArgumentNullException("processBookApp", Properties.Resources.ExceptionCannotCheckActiveDisplayWithoutPBApp);
            }

            string activeDisplayPath = string.Empty;

            try
            {
                // Calls into ProcessBook may throw COMException. That is treated as "no active
                // display", so the result is then true only for an empty path.
                if (processBookApp.ActiveDisplay != null)
                {
                    activeDisplayPath = processBookApp.ActiveDisplay.Path;
                }
            }
            catch (COMException)
            {
                activeDisplayPath = string.Empty;
            }

            return ArePathsSame(activeDisplayPath, path);
        }

        /// <summary>
        /// Finds out whether a path is the active book or not.
        /// </summary>
        /// <param name="path">The path of the book to verify.</param>
        /// <param name="processBookApp">Reference to ProcessBook application instance.</param>
        /// <returns>True - if it is the active book, otherwise false.</returns>
        [CLSCompliant(false)]
        public static bool IsActiveBook(string path, IDualApplication processBookApp)
        {
            if (null == processBookApp)
            {
                throw new ArgumentNullException("processBookApp", Properties.Resources.ExceptionCannotCheckActiveBookWithoutPBApp);
            }

            string activeBookPath = string.Empty;

            try
            {
                // This follows the same rule as IsActiveDisplay: a COM failure or no active book
                // leaves an empty path.
                if (processBookApp.ActiveProcBook != null)
                {
                    activeBookPath = processBookApp.ActiveProcBook.Path;
                }
            }
            catch (COMException)
            {
                activeBookPath = string.Empty;
            }

            return ArePathsSame(activeBookPath, path);
        }

        /// <summary>
        /// Find out if the address is a Display, a Book, or an Embeddded display, and return the corresponding type of BrowseItem.
        /// </summary>
        /// <param name="address">Path to the file needed to be checked.</param>
        /// <returns>The corresponding type of BrowseItem based on the path string.</returns>
        public static BrowseItemType CheckBrowseItemType(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return BrowseItemType.Unknown;
            }

            // The address is lowered once with the current culture, and each literal is lowered
            // the same way, so matching ignores case.
            string checkAddress = address.ToLower(CultureInfo.CurrentCulture);

            // Contains is used rather than EndsWith, so an extension anywhere matches:
            // "plant.pdi.bak" is a Display. Displays are tested first, so an address holding both
            // ".piw!" and ".pdi" is a Display.
            if (checkAddress.Contains(".pdi".ToLower(CultureInfo.CurrentCulture)) ||
                checkAddress.Contains(".svg".ToLower(CultureInfo.CurrentCulture)))
            {
                return BrowseItemType.Display;
            }
            else if (checkAddress.Contains(".piw!".ToLower(CultureInfo.CurrentCulture)))
            {
                return BrowseItemType.EmbeddedDisplay;
            }
            else if (checkAddress.Contains(".piw".ToLower(CultureInfo.CurrentCulture)))
            {
                return BrowseItemType.ProcessBook;
            }
            else
            {
                return BrowseItemType.Unknown;
            }
        }

        /// <summary>
        /// Create a browse item by matching the file type.
        /// </summary>
        /// <param name="address">The path to display.</param>
        /// <param name="procBookApp">The Processbook application instance.</param>
        /// <returns>The derived class instance for the favorites.</returns>
        [CLSCompliant(false)]
        public static BrowseItem CreateBrowseItem(string address, PBObjLib.Application procBookApp)
        {
            switch (CheckBrowseItemType(address))
            {
                case BrowseItemType.Display:
                    return new DisplayBrowseItem(address, procBookApp);
                case BrowseItemType.EmbeddedDisplay:
                    return new EmbeddedDisplayBrowseItem(address, procBookApp);
                case BrowseItemType.ProcessBook:
                    return new ProcessBookBrowseItem(address, procBookApp);
                default:
                    // Unknown addresses produce null, so callers must handle a null result.
                    return null; // NOTE: Developer needs to make sure this situation does not happen
            }
        }

        /// <summary>
        /// Recursively go through all nodes until BrowseItem object matches address.
        /// </summary>
        /// <param name="address">The path of the display file to track.</param>
        /// <param name="treeNodes">Collection of all treenodes in TreeView control.</param>
        /// <returns>The BrowseItem which matches the path.</returns>
        public static BrowseItem Find(string address, TreeNodeCollection treeNodes)
        {
            if (address == null)
            {
                return null;
            }

            if (treeNodes == null)
            {
                return null;
            }

            // This is a depth-first, pre-order walk: a node is tested before its children, and the
            // first match wins.
            foreach (TreeNode tn in treeNodes)
            {
                // Every node must be a BrowseItem; otherwise the cast throws.
                BrowseItem bi = (BrowseItem)tn;
                // Files match on address, ignoring case. Folders match when their Text equals the
                // string exactly, including case.
                if (bi.ItemType != BrowseItemType.Folder && ArePathsSame(bi.Address, address))
                {
                    return bi;
                }
                else if (bi.ItemType == BrowseItemType.Folder && bi.Text == address)
                {
                    return bi;
                }

                BrowseItem result = null;
                result = BrowseItem.Find(address, bi.Nodes);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Recursively go through all nodes until the object matches name of BrowseItem.
        /// </summary>
        /// <param name="text">The display name to track.</param>
        /// <param name="treeNodes">Collection of all treenodes in TreeView control.</param>
        /// <returns>The BrowseItem which matches the display name.</returns>
        public static BrowseItem FindByText(string text, TreeNodeCollection treeNodes)
        {
            if (text == null)
            {
                return null;
            }

            if (treeNodes == null)
            {
                return null;
            }

            foreach (TreeNode tn in treeNodes)
            {
                BrowseItem bi = (BrowseItem)tn;
                // Matching here is ordinal and case-sensitive, and it applies to folders and files
                // alike, unlike Find.
                if (0 == string.Compare(text, bi.Text, StringComparison.Ordinal))
                {
                    return bi;
                }

                BrowseItem result = null;
                result = BrowseItem.FindByText(text, bi.Nodes);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// The == operator.
        /// </summary>
        /// <param name="bi1">Instance of first BrowseItem.</param>
        /// <param name="bi2">Instance of second BrowseItem.</param>
        /// <returns>True if equal, otherwise false.</returns>
        public static bool operator ==(BrowseItem bi1, BrowseItem bi2)
        {
            // The cast to object avoids calling this operator again. Two nulls are equal, and null
            // never equals an item.
            if ((object)bi1 == null)
            {
                return ((object)bi2 == null) ? true : false;
            }

            // Equality is by value through Equals, not by reference.
            return bi1.Equals(bi2);
        }

        /// <summary>
        /// The != operator.
        /// </summary>
        /// <param name="bi1">Instance of first BrowseItem.</param>
        /// <param name="bi2">Instance of second BrowseItem.</param>
        /// <returns>True if not equal, otherwise false.</returns>
        public static bool operator !=(BrowseItem bi1, BrowseItem bi2)
        {
            return !(bi1 == bi2);
        }

        /// <summary>
        /// The less-than operator.
        /// </summary>
        /// <param name="bi1">Instance of first BrowseItem.</param>
        /// <param name="bi2">Instance of second BrowseItem.</param>
        /// <returns>True if bi1 is alphabetically before bi2; otherwise, false.</returns>
        public static bool operator <(BrowseItem bi1, BrowseItem bi2)
        {
            // A null left side is neither less nor greater than anything.
            if ((object)bi1 == null)
            {
                return false;
            }

            // bi2 must not be null, because CompareTo reads its fields.
            return bi1.CompareTo(bi2) < 0;
        }

        /// <summary>
        /// The greater-than operator.
        /// </summary>
        /// <param name="bi1">Instance of first BrowseItem.</param>
        /// <param name="bi2">Instance of second BrowseItem.</param>
        /// <returns>True if bi1 is alphabetically after bi2, otherwise false.</returns>
        public static bool operator >(BrowseItem bi1, BrowseItem bi2)
        {
            if ((object)bi1 == null)
            {
                return false;
            }

            return bi1.CompareTo(bi2) > 0;
        }
        #endregion

        /// <summary>
        /// To compare objects and return True if address, text and type are the same; otherwise return False.
        /// </summary>
        /// <param name="obj">Object to be compared.</param>
        /// <returns>Return True or False accordingly.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Types must be the same, or one must derive from the other; sibling types never
            // compare equal.
            if (obj.GetType() == this.GetType() || obj.GetType().IsSubclassOf(this.GetType()) || this.GetType().IsSubclassOf(obj.GetType()))
            {
                BrowseItem bi = (BrowseItem)obj;
                // Address and text are compared ignoring case in the current culture, and the item
                // type must be identical.
                if ((0 == string.Compare(bi.Address, this.Address, StringComparison.CurrentCultureIgnoreCase)) && (0 == string.Compare(bi.Text, this.Text, StringComparison.CurrentCultureIgnoreCase)) && (bi.ItemType == this.ItemType))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns hashcode.
        /// </summary>
        /// <returns>Hashcode for the object.</returns>
        public override int GetHashCode()
        {
            // The hash combines the address and the item type. Text is not included.
            return this.Address.GetHashCode() + this.ItemType.GetHashCode();
        }

        /// <summary>
        /// Compare a BrowseItem to another BrowseItem based on text and address.
        /// </summary>
        /// <param name="obj">Instance of BrowseItem object to be compared.</param>
        /// <returns>Returns an integer value suggesting if it's more or less than a particular value.</returns>
        public int CompareTo(object obj)
        {
            var bi = (BrowseItem)obj;
            // The sort key is text, a space, then the address. "Boiler" at "C:\a\Boiler.pdi" gives
            // "Boiler C:\a\Boiler.pdi". Entries with the same name are therefore ordered by path.
            string first = this.Text + " " + this.address;
            string sec = bi.Text + " " + bi.address;

            return string.Compare(first, sec, StringComparison.CurrentCulture);
        }

        /// <summary>
        /// Verify if this browse item is a member of the parameter tree node.
        /// </summary>
        /// <param name="tn">A holder of the tree view node.</param>
        /// <returns>True if this item is found below the node; otherwise, false.</returns>
        public bool IsChildOf(TreeNode tn)
        {
            if (tn == null)
            {
                return false;
            }

            // The whole subtree is searched at any depth, not just the direct children.
            return BrowseItem.Find(this.Address, tn.Nodes) != null;
        }
    }
}
