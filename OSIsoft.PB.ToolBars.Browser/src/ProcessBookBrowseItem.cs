using System;
using System.Drawing;
using OSIsoft.PB.ToolBars.Browser.Properties;
using PBObjLib;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.ToolBars.Browser
{

    /// <summary>
    /// Class used to represent a process book in the organizer tree view.
    /// </summary>
    public class ProcessBookBrowseItem : BrowseItem
    {
        /// <summary>
        /// Entry type codes reported by the ProcessBook object model; any other type gets no child
        /// node.
        /// </summary>
        private const int DisplayEntryType = 1;
        private const int CommandEntryType = 2;

        /// <summary>
        /// Constructor for the ProcessBookBrowseItem class. 
        /// </summary>
        /// <param name="address">Full path to the file on the disk.</param>
        /// <param name="procBookApp">Reference to the PI ProcessBook Application COM object.</param>
        [CLSCompliant(false)]
        public ProcessBookBrowseItem(string address, PBObjLib.Application procBookApp)
            : base(address, BrowseItemType.ProcessBook, BrowseItemsImageIndex.ProcessBookNormal, BrowseItemsImageIndex.ProcessBookHighlighted, procBookApp, true)
        {
        }

        /// <summary>
        /// Normal state icon for this Browse Item
        /// </summary>
        public override Bitmap IconNormal
        {
            get
            {
                return Resources.ProcessBookNormal;
            }
        }

        /// <summary>
        /// Highlighted state icon for this Browse Item
        /// </summary>
        public override Bitmap IconHighlighted
        {
            get
            {
				return Resources.ProcessBookHighlighted;
            }
        }

        /// <summary>
        /// Open the target process book and adds its Entries as children.
        /// </summary>
        public void CreateChildren()
        {
            try
            {
                ProcBook procBook = null;
                bool wasClosed = false;

                // The COM collection is 1-based, so the loop runs from 1 through Count inclusive.
                for (int procBookIndex = 1; procBookIndex <= PBApplication.ProcBooks.Count; procBookIndex++)
                {
                    ProcBook aProcBook = PBApplication.ProcBooks.Item(procBookIndex);
                    if (ArePathsSame(this.Address, aProcBook.Path))
                    {
                        procBook = aProcBook;
                        break;
                    }
                }

                // The book is opened only to read its entries, and wasClosed records that it must
                // be closed again afterwards.
                if (procBook == null)
                {
                    procBook = (ProcBook) PBApplication.ProcBooks.Open(Address, 0);
                    wasClosed = true;
                }

                for (int i = 1; i <= procBook.Entries.Count; i++)
                {
                    Entry pbEntry = procBook.Entries.Item(i);
                    int index = -1;

                    // Display entries are addressed as the book path, a "!" and the entry label,
                    // which gives the embedded display form.
                    if (pbEntry.Type == DisplayEntryType)
                        index = Nodes.Add(CreateBrowseItem(this.Address + "!" + pbEntry.Label, PBApplication));

                    // Command entries use their action as the address, so the child points to the
                    // command target rather than into the book.
                    if (pbEntry.Type == CommandEntryType)
                        index = Nodes.Add(CreateBrowseItem(pbEntry.Action, PBApplication));

                    // Index stays -1 for unhandled entry types, so only added nodes get their
                    // label as text.
                    if (index >= 0)
                    {
                        Nodes[index].Text = pbEntry.Label;
                    }
                }
                // A COM failure while reading entries skips this close, leaving a book opened here
                // still open.
                if (wasClosed)
                {
                    procBook.Close(false, string.Empty);
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
        }

        /// <summary>
        /// Make this process book the active book.
        /// </summary>
        public override bool BrowseTo()
        {
            try
            {
                // An already open book is activated rather than reopened, so no duplicate copy
                // gets opened.
                for (int procBookIndex = 1; procBookIndex <= PBApplication.ProcBooks.Count; procBookIndex++)
                {
                    // Check if process book is open.                                                      
                    ProcBook procBook = PBApplication.ProcBooks.Item(procBookIndex);
                    if (ArePathsSame(this.Address, procBook.Path))
                    {
                        // Process Book already open, just bring it up
                        procBook.Activate();

                        return IsActive();
                    }
                }
                // Process Book not already open, open it.                    
                PBApplication.ProcBooks.Open(Address, 0);

                return IsActive();
            }
            catch (System.Runtime.InteropServices.COMException) { }
            // On a COM failure the result still reflects whether the book happens to be active.
            return IsActive();
        }

        /// <summary>
        /// Checks whether this process book item is the current CurrentActiveFile
        /// </summary>
        protected override bool IsActive()
        {
            return IsActiveBook(this.Address, this.PBApplication);
        }
     
    }
}
