using System.Collections;
using OSIsoft.AF;

namespace OSIsoft.PB.Utilities.AFWrappers
{
    using PISDK;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.UI;
    using System.Collections.Generic;

    public class WrappedAFListView : AFListView
    {
        protected AFIdentity identity;

        /// <summary>
        /// <para>The constructor for the AFListView class.</para>
        /// </summary>
        /// <param name="ident">
        ///   <para>Specifies one of the AFObject types; for example:
        ///     AFIdentity.AFElement, AFIdentity.AFEvent,
        ///     AFIdentity.AFReferenceType, or AFIdentity.Attribute.
        ///   </para>
        /// </param>
        public WrappedAFListView(AFIdentity ident)
        {
            // The identity types the collections that are built when wrapper lists are unwrapped
            // or a single selection is wrapped as a list.
            identity = ident;
        }
        //
        // Summary:
        //     <para>The AF collection contained by the control.</para>
        //     <para>If this property has not been set, it is null.</para>
        public virtual List<AFObjectWrapper> AFCollection
        {
            get
            {
                return AFObjectWrapper.WrapList(base.AFCollection as IList);
            }
            // The setter ignores the value; use SetAFCollection to change the contents.
            set
            {
            }
        }
        //
        // Summary:
        //     The AF object currently selected in the control.

        public virtual List<AFObjectWrapper> AFSelection
        {
            get
            {
                List<AFObjectWrapper> ret = new List<AFObjectWrapper>();

                IAFList list = base.AFSelection as IAFList;
                AFObject obj = base.AFSelection as AFObject;

                // A single selected object is placed in a one-item list so callers always get a
                // list back.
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

        private void SetAFCollection(IList collection, object context, string path, object filter)
        {

        }
        //
        // Summary:
        //     <para>Sets the list of objects shown in this control.</para>
        //     <para>Set to null to clear the old list of items.</para>
        public virtual void SetAFCollection(IList<AFObjectWrapper> collection, object context, string path, object filter)
        {
            if (collection == null)
                base.SetAFCollection(null, context, path,filter);
            else
                base.SetAFCollection(AFObjectWrapper.UnWrapList(collection, identity), context, path, filter);
        }
    }
}
