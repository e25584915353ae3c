namespace OSIsoft.PB.Utilities.AFWrappers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using OSIsoft.AF;
    using OSIsoft.AF.UI;
    using OSIsoft.AF.UI.PropertyPage;


    public class WrappedAFViewControl : AFViewControl, IDisposable 
    {

        public WrappedAFViewControl(AFIdentity ident)
        {
            identity = ident;
        }
        
        /// <summary>
        /// A public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // The search control is owned by the base control's tree; disposing it here and
            // clearing the field stops later use of a stale reference.
            if (filterControl != null)
                filterControl.Dispose();
            filterControl = null;
            base.Dispose();
        }

        public Control FilterControl
        {
            get
            {
                // The search control is found lazily because it exists only after the grid page
                // has been built.
                UpdateFilterControl();
                return filterControl;
            }
        }

        // Summary:
        //     The string within the search input control box.
        public string FilterString
        {
            get
            {
                UpdateFilterControl();
                if (filterControl == null)
                    return String.Empty;
                return filterControl.Text;
            }
            set
            {
                UpdateFilterControl();
                if (filterControl != null)
                    filterControl.UpdateTextAndMakeVisible(value, false);
            }
        }

        private void AFSetObject(object list, object afcontext, string afpath, object affilter)
        {
            base.AFSetObject(list, afcontext, afpath, affilter);
        }

        public virtual void AFSetObject(IList<AFObjectWrapper> list, object afcontext, string afpath, object affilter)
        {
            // Element views need a named element list; other identities use the generic
            // collection.
            if (identity == AFIdentity.Element)
                base.AFSetObject(AFObjectWrapper.UnWrapElementList(list), afcontext, afpath, affilter);
            else
                base.AFSetObject(AFObjectWrapper.UnWrapList(list, identity), afcontext, afpath, affilter);
            // The view is reloaded only when UpdateOnLoad is set.
            Redraw();
        }
        //
        // Summary:
        //     <para>The AF collection that is currently being viewed.</para>
        //     <para>The getter returns only the AFObject property, so you must call one of the Set_AFObject
        //     methods to set which AFObjects are viewed.</para>
        //     <para>This property only returns objects set by the _AFObject methods and NOT by
        //     the AFSelect method.</para>
        //     <para>If there is an AF library on this AF server, the root database of that library
        //     is selected by default.</para>
        //     <para>AFSelect sets the status of the AF object but does not change the value of
        //     AFObject.</para>
        public virtual IList<AFObjectWrapper> AFObject
        {
            get
            {
                return AFObjectWrapper.WrapList(base.AFObject as IAFList);
            }
        }
        //
        // Summary:
        //     <para>The AF object currently selected in AFViewControl. </para>
        //     <para>AF Control returns only the selected AF object(s)</para>
        public virtual IList<AFObjectWrapper> AFSelection
        {
            get
            {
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
                // For elements, only zero or one selection is applied; setting two or more is
                // ignored without error.
                if (identity == AFIdentity.Element)
                {
                    if (value == null || value.Count == 0)
                        base.AFSelection = null;
                    else if (value.Count == 1)
                        base.AFSelection = value[0].AFObject;
                    return;
                }
                else
                    base.AFSelection = AFObjectWrapper.UnWrapList(value, identity);
            }
        }

        //
        // Summary:
        //     Sets the selection in the UI control.
        //
        // Parameters:
        //   obj:
        //     AFObjectWrapper object to be used for setting the selection.
        public void SetAFSelection(AFObjectWrapper obj)
        {
            if (obj == null || obj.AFObject == null)
                AFSelection = null;
            else
            {
                List<AFObjectWrapper> list = new List<AFObjectWrapper>();
                list.Add(obj);
                AFSelection = list;
            }
        }

        public void Redraw()
        {
            if (this.UpdateOnLoad)
                DoUpdateLoad();
        }

        /// <summary>
        /// Find the search input control of the grid page
        /// </summary>
        private void UpdateFilterControl()
        {
            try
            {
                // Once found, the control is cached; while it is missing, each access searches
                // again.
                if (filterControl == null)
                {
                    List<Control> alreadySeen = null;
                    // The same alreadySeen list is shared by both searches, so controls visited in
                    // the first search are skipped in the second.
                    Control page = FindFilterControl(Controls, ref alreadySeen, (typeof(AFGridPage)));
                    if (page != null)
                        filterControl = (AFSimpleSearchInputCtrl)FindFilterControl(page.Controls, ref alreadySeen, typeof(AFSimpleSearchInputCtrl));
                }
            }
            catch (System.Exception)
            {
            }
        }

        public Control FindFilterControl(Control.ControlCollection controls, ref List<Control> alreadySeen, Type type)
        {
            // If we don't have any controls left to search the answer must be null.
            if (controls == null || controls.Count <= 0)
                return null;

            // If we have nothing in our already seen list, we haven't looked anything up yet, so get things started.
            if (alreadySeen == null)
                alreadySeen = new List<Control>();

            // Start by looking for the control we're trying to get at in the children.  
            // If we don't find it, recursive find it for each one's children.
            foreach (Control control in controls)
            {
                // The visited list guards against visiting one control twice; the search is
                // depth-first and returns the first exact type match, so subclasses do not match.
                if (control != null && !alreadySeen.Contains(control))
                {
                    // Track our progress as we iterate through
                    alreadySeen.Add(control);

                    // If we found it return it
                    if (type.Equals(control.GetType()))
                        return control;

                    // if we didn't find it, do recursion on the child panels
                    Control result = FindFilterControl(control.Controls, ref alreadySeen, type);

                    // If there is a result, stop the search
                    if (result != null)
                        return result;
                }
            }

            // We recursed past the complete tree, there is no control of that type.
            return null;
        }
        
        protected AFIdentity identity;
        private AFSimpleSearchInputCtrl filterControl = null;
    }
}
