using System.Collections;
using OSIsoft.AF;

namespace OSIsoft.PB.Utilities.AFWrappers
{
    using AF = OSIsoft.AF;
    using OSIsoft.AF.Asset;
    using PISDK;
    using OSIsoft.AF.UI;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class WrappedAFGridViewBase : AF.UI.AFGridViewBase
    {
        protected AF.AFIdentity identity;
        protected AF.UI.AFMenu afmenu;

        public WrappedAFGridViewBase(AF.AFIdentity ident)
        {
            identity = ident;
            afmenu = ContextMenuStrip as AF.UI.AFMenu;
        }

        //
        // Summary:
        //     Use this method to populate the control with a list of AF objects. Do not use
        //     a System.Collections.IList to populate the control.
        private void SetAFCollection(IAFList collection, object afcontext, string afpath, object affilter)
        {
            base.SetAFCollection(collection, afcontext, afpath, affilter);
        }

        public virtual void SetAFCollection(IList<AFObjectWrapper> collection, object afcontext, string afpath, object affilter)
        {
            // A null collection unwraps to null, which is passed to the base.
            base.SetAFCollection(AFObjectWrapper.UnWrapList(collection, identity), afcontext, afpath, affilter);
        }
        
        public virtual IList<AFObjectWrapper> AFCollection
        {
            get
            {
                return AFObjectWrapper.WrapList(AFList);
            }
        }

        public virtual IList<AFObjectWrapper> SortedAFCollection
        {
            get
            {
                List<AFObjectWrapper> ret = new List<AFObjectWrapper>();
                // The rows come in the grid's current display order; hidden, filtered rows are
                // left out.
                foreach (AF.UI.AFGridViewRow row in this.Rows)
                {
                    if (!row.Hidden)
                        ret.Add(AFObjectWrapperFactory.NewWrapper(row.Tag as AFObject));
                }
                return ret;
            }
        }

        public override void OnMenuBeforeOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu context is refreshed from the grid just before each opening, so menu
            // actions use the current selection; afmenu must be set before the menu opens.
            afmenu.AFObject = base.AFSelection;
            afmenu.AFContext = this.AFContext;
            afmenu.AFFilter = this.AFFilter;
            afmenu.AFPath = this.AFPath;
            afmenu.ReadOnly = this.ReadOnly;
            base.OnMenuBeforeOpening(sender, e);
        }
        
        /// <summary>
        /// <para> Provides users the ability to override the value of MenuItemClickedEventArgs.SelectedItems
        ///         for the OnMenuItemClicked event. Passing a value back in SelectedItems notifies the
        ///         underlining menu manager to pass that value forward to each of the MenuItemChanged
        ///         event handlers.  This value is null by default.
        /// </para>
        /// </summary>
        public override void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnMenuOpening(sender, e);
        }

        /// <summary>
        /// <para>An event to allow changes before the menu is passed to each of the
        ///      MenuItemChanged event handlers.
        /// </para>
        /// </summary>
        public override void OnMenuItemClicked(object sender, MenuItemClickedEventArgs e)
        {
            base.OnMenuItemClicked(sender, e);
        }

        //
        // Summary:
        //     Gets or sets the selected AFObject.
        public virtual IList<AFObjectWrapper> AFSelection
        {
            get
            {
                IList<AFObjectWrapper> ret = new List<AFObjectWrapper>();
                IAFList list = base.AFSelection as IAFList;
                AFObject obj = base.AFSelection as AFObject;

                if (list == null && obj != null)
                {
                    list = new AFCollectionList<AFObject>(identity);
                    list.Add(obj);
                }
                return AFObjectWrapper.WrapList(list);
            }
            set
            {
                base.AFSelection = AFObjectWrapper.UnWrapList(value, identity);
            }
        }
        //
        // Summary:
        //     Gets the HitTestInfo object for a given screen x,y. HitTestInfo object contains
        //     the information about a specific point in the control client region.
        public AF.UI.AFHitTestInfo HitTest(int x, int y)
        {
            return base.HitTest(x, y);
        }
        //
        // Summary:
        //     Gets a collection of highlighted rows for displaying an AF object list.
        //
        // Returns:
        //     A collection of rows.
        public AF.UI.AFGridViewRows AllHighlightedRows()
        {
            return base.AllHighlightedRows();
        }
        //
        // Summary:
        //     Gets a collection of rows for displaying an AF object list.
        //
        // Returns:
        //     A collection of rows.
        public new AF.UI.AFGridViewRows Rows
        {
            get { return base.Rows; }
        }
    }
}
