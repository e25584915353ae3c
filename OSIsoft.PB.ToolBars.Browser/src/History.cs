using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OSIsoft.PB.ToolBars.Browser.Properties;
using OSIsoft.PB.Utilities;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Control displaying the browse history.
    /// </summary>
    [ComVisible(false)]
    public class History : BrowseControl
    {
        #region Member Variables
        private HistoryMgr historyMgr;
        /// <summary>
        /// Holds every item added so far; it is sorted again each time the tree is rebuilt.
        /// </summary>
        private ArrayList orderedHistory;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of History Control.
        /// </summary>
        public History()
            : base()
        {
            this.orderedHistory = new ArrayList();
            this.TreeView.KeyUp += new KeyEventHandler(TreeView_KeyUp);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets the HistoryMgr. The HistoryMgr can only be set once
        /// Once it is set withthe HistoryMgr, it add all the History Item to
        /// to the tree in the History Control
        /// </summary>
        /// <exception cref="InvalidOperationException">If the supplied HistoryMgr is null</exception>
        public HistoryMgr HistoryMgr
        {
            get
            {
                return this.historyMgr;
            }
            set
            {
                // A null manager is rejected because the control reads its history right away.
                if (value == null)
                {
                    throw new InvalidOperationException(Resources.ExceptionNullHistoryMgr);
                }
                else
                {
                    this.historyMgr = value;
                    // Registers back with the manager so later additions reach this control
                    // through AddNode.
                    this.historyMgr.HistoryCtrl = this;
                    this.InitializeHistoryDisplay();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// tell the History Control that it can now display all of its items loaded
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Requirement for the Function")]
        public void InitializeHistoryDisplay()
        {
            // GetCompleteHistory returns null when the manager has no list; there is nothing to
            // show then.
            IEnumerable completeHistory = this.historyMgr.GetCompleteHistory();
            if (completeHistory == null)
            {
                return;
            }

            foreach (BrowseItem bookmarkItem in completeHistory)
            {
                this.AddNode(bookmarkItem);
            }
        }

        /// <summary>
        /// Adds a BrowseItem to the History
        /// </summary>
        /// <param name="bi">BrowseItem to add</param>
        public void AddNode(BrowseItem bi)
        {
            this.orderedHistory.Add(bi);
            // The tree is rebuilt in full on each add, so adding n items costs O(n^2 log n) when
            // history is loaded.
            this.RefreshTree();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Browse to the given path
        /// </summary>
        /// <param name="addressToGo">Path to go to</param>
        /// <returns>True if successful, false otherwise</returns>
        protected override bool BrowseTo(string addressToGo)
        {
            return historyMgr.BrowseTo(addressToGo);
        }
        #endregion

        #region Private Methods
        private void RefreshTree()
        {
            this.TreeView.Nodes.Clear();
            // ArrayList.Sort uses the items' IComparable implementation, so the shown order is the
            // item ordering, not the browse order.
            this.orderedHistory.Sort();
            foreach (BrowseItem bi in this.orderedHistory)
            {
                this.TreeView.Nodes.Add(bi);
            }
        }

        private void TreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Only key presses from this control's own tree are handled.
            if (sender != this.TreeView)
            {
                return;
            }

            Keys key = e.KeyCode;
            if (key == Keys.Enter)
            {
                BrowseItem bookmarkItemToBrowseTo = (BrowseItem)this.TreeView.SelectedNode;
                if (bookmarkItemToBrowseTo != null && bookmarkItemToBrowseTo.Browsable)
                {
                    // Quotes are removed from the address before browsing, and this unquoted text
                    // also appears in the error message.
                    string the_address = General.RemoveQuote(bookmarkItemToBrowseTo.Address);
                    if (BrowseTo(the_address))
                    {
                        this.ClearAddressError();
                    }
                    else
                    {
                        this.SetAddressMessage(string.Format(CultureInfo.CurrentUICulture, Resources.ErrorFileCannotBeOpened, the_address), Utilities.Controls.ExtendedErrorProvider.ErrorLevel.Error);
                    }
                }
            }
        }
        #endregion
    }
}
