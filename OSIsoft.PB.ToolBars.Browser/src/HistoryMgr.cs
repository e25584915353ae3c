using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using OSIsoft.PB.Utilities;
using PBObjLib;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// A class containing a list of BrowseItems and controlling
    /// the History Control (outside the toolbar).
    /// </summary>
    public class HistoryMgr
    {
        #region Member Variables
        /// <summary>
        /// The current node of the BrowseItems list.
        /// </summary>
        private LinkedListNode<BrowseItem> currentBrowseItem;
        /// <summary>
        /// Browse order: the oldest item is first, the newest last. The current item is one node in
        /// this list.
        /// </summary>
        private LinkedList<BrowseItem> historyItems;
        /// <summary>
        /// Maps each address to its node in historyItems, so an address appears at most once and
        /// lookup does not walk the list.
        /// </summary>
        private Hashtable historyItemsDictionary;
        private PBObjLib.Application procBookApp;
        /// <summary>
        /// Addresses loaded from the FILE1..FILE10 settings of the last session; they are never
        /// turned into browse items.
        /// </summary>
        private ArrayList previousHistory;
        private ToolStripItem addressTSI;
        private ToolStripItem previousTSI;
        private ToolStripItem nextTSI;
        private History historyCtrl;
        #endregion

        #region Constructors
        //////////////////////////////////////
        //////////////////////////////////////
        /// <summary>
        /// Create a new HistoryMgr, it will be ready to keep a Bookmark List
        /// Add or Delete Item from the list, get a copy of the complete bookmark List
        /// keep track of the Current Book Mark browsered to, you can retrieve the selction of Bookmarks
        /// on even on the the current one, etc.
        /// </summary>
        /// <param name="procBookApp">Handle of the process book application</param>
        /// <param name="address">Address Bar</param>
        /// <param name="previous">Previous Buttone</param>
        /// <param name="next">Next Button</param>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "NEEDS REVISION")]
        [CLSCompliant(false)]
        public HistoryMgr(PBObjLib.Application procBookApp, ToolStripComboBox address, ToolStripItem previous, ToolStripItem next)
        {
            if (procBookApp != null)
            {
                this.procBookApp = procBookApp;
            }
            else
            {
                throw new ArgumentNullException("procBookApp", "Cannot create a History Manager without a reference to PB");
            }
            this.historyItems = new LinkedList<BrowseItem>();
            this.historyItemsDictionary = new Hashtable();
            this.previousHistory = new ArrayList();
            this.addressTSI = address;
            this.previousTSI = previous;
            this.nextTSI = next;
            if (this.previousTSI != null)
            {
                // Back and forward start disabled until a current item with neighbours is set.
                this.previousTSI.Enabled = false;
            }
            if (this.nextTSI != null)
            {
                this.nextTSI.Enabled = false;
            }
            // Loading in the constructor fills previousHistory before any caller can ask for the
            // combined history.
            this.Load();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the path of the current item displayed
        /// </summary>
        public string CurrentItemDisplayedAddress
        {
            get
            {
                if (this.CurrentBrowseItem != null)
                {
                    return this.CurrentBrowseItem.Value.Address;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the Current BrowseItem shown in PB
        /// </summary>
        public LinkedListNode<BrowseItem> CurrentItemDisplayed
        {
            get
            {
                return this.CurrentBrowseItem;
            }
        }

        /// <summary>
        /// Gets or sets the start up BrowseItem. This can be a blank string
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "NEEDS REVISION")]
        public string StartBrowseItem
        {
            get
            {
                AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
                // The setting is read from the host's INI profiles, not from the AppSettings
                // store.
                string[] appProfiles = INI.GetINIFiles(this.procBookApp);
                return INI.ReadINIFiles("Startup", "Startup ProcessBook", string.Empty, appProfiles);
            }
            set
            {
                string[] appProfiles = INI.GetINIFiles(this.procBookApp);
                // Writes to the first profile only; a host that reports no profiles would make
                // this throw.
                INI.SetINIString("Startup", "Startup ProcessBook", value, appProfiles[0]);
            }
        }
        /// <summary>
        /// Gets the previousCurrentBrowseItem. It is null if no browse Item
        /// was browsed to before the current one.
        /// </summary>
        public BrowseItem PreviousCurrentBrowseItem
        {
            get
            {
                if (this.currentBrowseItem != null)
                {
                    if (this.currentBrowseItem.Previous != null)
                    {
                        return this.currentBrowseItem.Previous.Value;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the nextCurrentBrowseItem. It is null if no browse item
        /// was browsed to after the current one or if there is no current browse item
        /// </summary>
        public BrowseItem NextCurrentBrowseItem
        {
            get
            {
                if (this.currentBrowseItem != null)
                {
                    if (this.currentBrowseItem.Next != null)
                    {
                        return this.currentBrowseItem.Next.Value;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the History Control linked to this History.
        /// the History Control is responsible for displaying this
        /// hisotry
        /// </summary>
        public History HistoryCtrl
        {
            get
            {
                return this.historyCtrl;
            }
            set
            {
                this.historyCtrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the Current BrowseItem in the List
        /// This is private because they should be controlled
        /// in this class.
        /// </summary>
        private LinkedListNode<BrowseItem> CurrentBrowseItem
        {
            get
            {
                return this.currentBrowseItem;
            }
            set
            {
                this.currentBrowseItem = value;
            }
        }
        #endregion

        #region Static Initialization Method
        /// <summary>
        /// Creates a default history file for the current PB version.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "No need to localize")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Best we can do")]
        [SuppressMessage("Microsoft.Design", "CA1806:DoNotIgnoreMethodResults", Justification = "NEEDS REVISION")]
        public static void InitializeEmptyHistoryFile()
        {
            
                AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
                if (setting != null)
                {
                    // Ten slots, matching the ten read in Load and written in Save.
                    for (int i = 1; i <= 10; i++)
                    {
                        string idx = "FILE" + i.ToString(CultureInfo.InvariantCulture);
                        setting.SetSettingValue(string.Empty, idx, string.Empty);
                    }
                    setting.Save();
                }
         
        }
        #endregion

        #region Standard explicit pattern implementation
        /// <summary>
        /// Destructs this class
        /// </summary>
        ~HistoryMgr()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Disposes of the classes resources
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Implementation done based on the recomendation from FXCop")]
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of managed resources when the class is in the disposing stage.
        /// </summary>
        /// <param name="disposing">True if the class is in the disposing state</param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposing always saves, even when called from the finalizer.
            this.Close();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Save the settings of the History Mgr and Close it for use.
        /// </summary>
        public void Close()
        {
            this.Save();
        }

        #region Equals -- GetHashCode
        /// <summary>
        /// Determines equality between two HistoryMrg by comparing history items.
        /// </summary>
        /// <param name="obj">HistoryMgr to compare to.</param>
        /// <returns>True if the items are equal, false otherwise</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString", Justification = "NEEDS REVISION")]
        public override bool Equals(object obj)
        {
            if (obj != null && obj.GetType() == this.GetType())
            {
                // Equality is order-sensitive and relies on BrowseItem.Equals for each item.
                ReadOnlyCollection<BrowseItem> incomingItems = ((HistoryMgr)obj).GetCompleteHistory();
                ReadOnlyCollection<BrowseItem> currentItems = this.GetCompleteHistory();
                if (incomingItems.Count != currentItems.Count)
                {
                    return false;
                }
                for (int i = 0; i < incomingItems.Count; i++)
                {
                    BrowseItem incomingItem = incomingItems[i];
                    BrowseItem currentItem = currentItems[i];
                    if (!incomingItem.Equals(currentItem))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the hash code of the history item dictionary
        /// </summary>
        /// <returns>hashcode of the history item dictionary</returns>
        public override int GetHashCode()
        {
            // Uses the Hashtable's reference hash, so two managers that are Equal can still give
            // different hash codes.
            return this.historyItemsDictionary.GetHashCode();
        }
        
        #endregion

        /// <summary>
        /// Delete the desired browse item from the Row data.
        /// </summary>
        /// <param name="itemToDelete">The item to delete.</param>
        /// <returns>True if item deleted successfully, false if not or if not found.</returns>
        public bool DeleteItem(BrowseItem itemToDelete)
        {
            bool result = this.historyItems.Remove(itemToDelete);
            if (result)
            {
                // The dictionary entry is removed only if the list actually held the item, which
                // keeps the two collections in step.
                this.historyItemsDictionary.Remove(itemToDelete.Address);
            }
            return result;
        }

        /// <summary>
        /// Search for the desired BookmarkItem
        /// </summary>
        /// <param name="address">The item to be found.</param>
        /// <returns>The found item, null if nonexistant.</returns>
        public LinkedListNode<BrowseItem> GetItem(string address)
        {
            LinkedListNode<BrowseItem> result = (LinkedListNode<BrowseItem>)this.historyItemsDictionary[address];

            return result;
        }

        /// <summary>
        /// Browse to the given address, using the history item if there is one.
        /// </summary>
        /// <param name="addressToGo">Address to browse to</param>
        /// <returns>True is successful, false otherwise</returns>
        public bool BrowseTo(string addressToGo)
        {
            // An address already in history reuses its item; otherwise a temporary item is created
            // and is not added to history.
            BrowseItem bi = this.historyItemsDictionary[addressToGo] == null ? BrowseItem.CreateBrowseItem(addressToGo, this.procBookApp) : ((LinkedListNode<BrowseItem>)this.historyItemsDictionary[addressToGo]).Value;
            if (bi != null)
            {
                return bi.BrowseTo();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Create a new BrowseItem given the Path of the File based on type
        /// Add the created BrowseItem in the List
        /// </summary>
        /// <param name="addressToAdd">Path to the File</param>
        /// <param name="type">Type of the item to create</param>
        /// <returns>True if added, false otherwise</returns>
        public bool AddItem(string addressToAdd, BrowseItemType type)
        {
            BrowseItem bi = null;
            switch (type)
            {
                case BrowseItemType.Display:
                    bi = new DisplayBrowseItem(addressToAdd, this.procBookApp);
                    break;
                case BrowseItemType.EmbeddedDisplay:
                    bi = new EmbeddedDisplayBrowseItem(addressToAdd, this.procBookApp);
                    break;
                case BrowseItemType.ProcessBook:
                    bi = new ProcessBookBrowseItem(addressToAdd, this.procBookApp);
                    break;
            }

            if (bi != null)
            {
                // Duplicate addresses are refused, so the control gets a node only for a new item.
                if (this.AddItem(bi))
                {
                    if (this.historyCtrl != null)
                    {
                        this.historyCtrl.AddNode(bi);
                    }
                }
                else
                {
                    // An unknown type or a refused duplicate both produce false.
                    bi = null;
                }
            }
            return (bi != null);
        }

        /// <summary>
        /// Gets the complete history inlcuding the previous history (3.3, 3.4) based one the
        /// current history + all the address in the previous history, if any
        /// </summary>
        /// <returns>An ArrayList of history</returns>
        public ArrayList GetCompleteHistoryWithPreviousIncluded()
        {
            ArrayList result = new ArrayList();
            Hashtable temp = new Hashtable();

            // take care of current history first
            ReadOnlyCollection<BrowseItem> current = this.GetCompleteHistory();
            for (int i = 0; i < current.Count; i++)
            {
                // Current addresses are added newest first; for example, history A,B,C gives
                // C,B,A.
                result.Add(current[current.Count - i - 1].Address);
                temp.Add(current[i].Address, current[i].Address);
            }

            // Addresses from the previous session fill in only until ten unique addresses exist;
            // entries already in the current history are skipped.
            if (current.Count < 10 )
            {               
                for (int i = 0;  temp.Count < 10 && i < this.previousHistory.Count; i++)
                {
                    if (!temp.ContainsKey(this.previousHistory[i]))
                    {
                        result.Add(this.previousHistory[i]);
                        temp.Add(this.previousHistory[i], this.previousHistory[i]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Return a reference to the complete collection on browse items.
        /// Since this is not a collection of references, you can't change
        /// the collection.
        /// </summary>
        /// <returns>A reference to this bookmark sheet.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "NEEDS REVISION")]
        public ReadOnlyCollection<BrowseItem> GetCompleteHistory()
        {
            // Returns a snapshot, so later changes to history do not affect the returned
            // collection.
            if (historyItems == null)
            {
                return null;
            }

            List<BrowseItem> browseItemsTemp = new List<BrowseItem>();
            foreach (BrowseItem bi in this.historyItems)
            {
                browseItemsTemp.Add(bi);
            }
            return new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
        }

        /// <summary>
        /// Return a reference to the limited collection on browse items, number specified in
        /// argument. The items are taken from the end of the list. This will trim any items from the
        /// from the list, past the number given. This only returns a 'copy' of the collection,
        /// since you are only allowed to modify the regular list with methods defined in this
        /// class.
        /// </summary>
        /// <param name="numberOfItems">The numer of browse items we want to retreve.</param>
        /// <returns>A list of browse items.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "NEEDS REVISION")]
        public ReadOnlyCollection<BrowseItem> GetPartialHistoryLast(int numberOfItems)
        {
            List<BrowseItem> browseItemsTemp = new List<BrowseItem>();
            if ((numberOfItems <= 0) || (this.historyItems == null) || (0 >= this.historyItems.Count))
            {
                return new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            }

            LinkedListNode<BrowseItem> startingNode = this.historyItems.Last;
            int itemIndex = 1;
            // Walks back from the last node so at most numberOfItems nodes are taken. For example,
            // with 15 items and a request for 10, the walk starts at item 6.
            while ((startingNode != null) && (startingNode.Previous != null) && (itemIndex < numberOfItems))
            {
                startingNode = startingNode.Previous;
                itemIndex++;
            }
            
            if (startingNode == null)
            {
                // If you got here, the list is still empty or something unexpected happened.
                Debug.Assert(false, "The Linked List Head for BookMark items is null, so the list is empty, or something else unexpected happened.");
                // Fallback for a null start; the loop above never produces null because of the
                // checks before it.
                startingNode = this.historyItems.First;
            }

            LinkedListNode<BrowseItem> viewingNode = startingNode;
            itemIndex = 0;
            do
            {
                browseItemsTemp.Add(viewingNode.Value);
                viewingNode = viewingNode.Next;
                itemIndex++;
            }
            while ((viewingNode != null) && (itemIndex < numberOfItems));
            System.Collections.ObjectModel.ReadOnlyCollection<BrowseItem> browseItemsToReturn = new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            return browseItemsToReturn;
        }

        /// <summary>
        /// Return a reference to the limited collection on browse items, number specified in
        /// argument. The items are returned starting the specified one in argument. This will
        /// trim any items from the list, past the number given. This only returns a 'copy'
        /// of the collection, since you are only allowed to modify the regular bookmark list
        /// with methods defined in this class.
        /// </summary>
        /// <param name="afterBrowseItem">The starting node in our list to copy our list from.</param>
        /// <param name="numberOfItems">The numer of browse items we want to retreve.</param>
        /// <returns>A list of browse items.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "NEEDS REVISION")]
        public ReadOnlyCollection<BrowseItem> GetPartialHistoryAfter(LinkedListNode<BrowseItem> afterBrowseItem, int numberOfItems)
        {
            List<BrowseItem> browseItemsTemp = new List<BrowseItem>();
            if ((numberOfItems <= 0) || (afterBrowseItem == null))
            {
                return new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            }

            // Find returns the first node with an equal value; if none is found, viewingNode is
            // null and the do-while throws.
            LinkedListNode<BrowseItem> viewingNode = this.historyItems.Find(afterBrowseItem.Value);
            int itemIndex = 0;
            do
            {
                browseItemsTemp.Add(viewingNode.Value);
                viewingNode = viewingNode.Next;
                itemIndex++;
            }
            while ((viewingNode != null) && (itemIndex < numberOfItems));
            System.Collections.ObjectModel.ReadOnlyCollection<BrowseItem> browseItemsToReturn = new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            return browseItemsToReturn;
        }

        /// <summary>
        /// Return a reference to the limited collection on browse items, number specified in
        /// argument. The items are returned around the specified one in argument,
        /// the number specified not including it. This will trim any items from the list,
        /// past the number given. This only returns a 'copy' of the collection,
        /// since you are only allowed to modify the regular bookmark list
        /// with methods defined in this class.
        /// </summary>
        /// <param name="aroundBrowseItem">The middle of the list we send back.</param>
        /// <param name="numberOfItems">The numer of browse items we want to retreve.</param>
        /// <returns>A list of browse items.</returns>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "NEEDS REVISION")]
        public ReadOnlyCollection<BrowseItem> GetPartialHistoryAround(LinkedListNode<BrowseItem> aroundBrowseItem, int numberOfItems)
        {
            List<BrowseItem> browseItemsTemp = new List<BrowseItem>();
            if ((numberOfItems <= 0) || (aroundBrowseItem == null))
            {
                return new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            }

            LinkedListNode<BrowseItem> startingNode = this.historyItems.Find(aroundBrowseItem.Value);
            int itemIndex = 0;
            // Moves back up to half the count, so a request for 10 starts up to 5 nodes before the
            // given item and returns up to 10 items.
            while ((startingNode != null) && (startingNode.Previous != null) && (itemIndex < (numberOfItems / 2)))
            {
                startingNode = startingNode.Previous;
                itemIndex++;
            }

            if (startingNode == null)
            {
                // If you got here, it was not found.
                // So return all items.
                Debug.Assert(false, "The Linked List Head for BookMark items is null, so the list is empty.");
                startingNode = this.historyItems.First;
            }

            LinkedListNode<BrowseItem> viewingNode = startingNode;
            itemIndex = 0;
            do
            {
                browseItemsTemp.Add(viewingNode.Value);
                viewingNode = viewingNode.Next;
                itemIndex++;
            }
            while ((viewingNode != null) && (itemIndex < numberOfItems));
            System.Collections.ObjectModel.ReadOnlyCollection<BrowseItem> browseItemsToReturn = new ReadOnlyCollection<BrowseItem>(browseItemsTemp);
            return browseItemsToReturn;
        }
        /// <summary>
        /// Sets the Path to the current BrowseItem if in the History List.
        /// If the path does not return any item no current item is set (null reference)
        /// Typically called after a browse operation.
        /// </summary>
        /// <param name="current">Path to the current BrowseItem</param>
        public void SetCurrentItemDisplayed(string current)
        {
            // we don't want to be in a situation were we don't have a reference
            // for the current address
            if (current == null)
            {
                // Null is replaced by an empty string because Hashtable rejects null keys; no
                // stored address is expected to match it.
                current = string.Empty;
            }
            LinkedListNode<BrowseItem> currentBi = (LinkedListNode<BrowseItem>)this.historyItemsDictionary[current];

            if (this.addressTSI != null)
            {
                this.addressTSI.Text = current;
            }

            // Forward is enabled only when the current item has a next item.
            if (this.nextTSI != null && currentBi != null)
            {
                this.nextTSI.Enabled = currentBi.Next != null;
            }

            if (this.previousTSI != null && currentBi != null)
            {
                if (currentBi.Previous == null)
                {
                    this.previousTSI.Enabled = false;
                }
                else
                {
                    this.previousTSI.Enabled = true;
                }
            }

            this.CurrentBrowseItem = currentBi;
            if (this.historyCtrl != null)
            {
                if (this.CurrentBrowseItem == null)
                {
                    this.historyCtrl.SetCurrent(null);
                }
                else
                {
                    this.historyCtrl.SetCurrent(this.CurrentBrowseItem.Value);
                }
            }

            // PO # 126290. Since we don't reset the history when we browse from the bookmark
            // we have to disable the 2 buttons when there is no current item
            if (this.CurrentBrowseItem == null)
            {
                if (this.previousTSI != null)
                {
                    this.previousTSI.Enabled = false;
                }
                if (this.nextTSI != null)
                {
                    this.nextTSI.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Loads the settings from previous session.
        /// </summary>
        /// <returns>Bool stating if load worked or not.</returns>
        public bool Load()
        {
            AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
            for (int i = 0; i < 10; i++)
            {
                string idx = "FILE" + (i + 1).ToString(CultureInfo.InvariantCulture);
                string file = setting.GetSetting(idx, string.Empty);
                // Empty slots are skipped, so the list holds only addresses that were actually
                // saved.
                if (!string.IsNullOrEmpty(file))
                {
                    this.previousHistory.Add(file);
                }
            }

            return true;
        }

        /// <summary>
        /// Saves the Current History of stuff so that the next time
        /// you load any of this may be used.
        /// </summary>
        /// <returns>boolean stating if save was successful or not.</returns>
        public bool Save()
        {
            AppSettings setting = new AppSettings("OSIsoft.PB.ToolBars.Browser.dll");
            if (setting != null)
            {
                // Items are written newest first, so FILE1 is the most recent. Slots past the item
                // count keep their old values.
                System.Collections.ObjectModel.ReadOnlyCollection<BrowseItem> temp = this.GetPartialHistoryLast(10);
                for (int i = 0; i < temp.Count; i++)
                {
                    BrowseItem tempbi = temp[temp.Count-i-1];
                    string idx = "FILE" + (i + 1).ToString(CultureInfo.InvariantCulture);
                    setting.SetSettingValue(string.Empty, idx, tempbi.Address);
                }
            }
            if (setting != null)
            {
                return setting.Save();
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        ///  Adding a BrowseItem to the list
        ///  It cannot be added if there is already another
        ///  Bookmark with the same address (key)
        /// </summary>
        /// <param name="newItem">BrowseItem to add.</param>
        /// <returns>True if worked, False otherwise</returns>
        private bool AddItem(BrowseItem newItem)
        {
            if (this.historyItemsDictionary.ContainsKey(newItem.Address))
            {
                return false;
            }
            else
            {
                try
                {
                    // The node is appended before the dictionary add; if the key is rejected, the
                    // append is undone so list and dictionary stay the same size.
                    this.historyItemsDictionary.Add(newItem.Address, this.historyItems.AddLast(newItem));
                }
                catch (ArgumentException)
                {
                    // Only the item just appended is removed, which keeps the list matching the
                    // dictionary.
                    this.historyItems.RemoveLast();
                    return false;
                }
                return true;
            }
        }
        #endregion
    }
}
