namespace OSIsoft.PB.Utilities.AFWrappers
{
    using PISDK;
    using OSIsoft.AF.UI;

    /// <summary>
    /// <para>The AFTreeView class is the OSIsoft.AF.UI class that represents a set of AF objects.
    /// The control has two major views: A tree view and a list view.  The tree view shows AF
    /// objects, the list view shows attributes, analyses, or notifications connected to the
    /// AF objects in the tree.
    /// </para>
    /// </summary>
    public class WrappedAFTreeView: AFTreeView
    {
        /// <summary>
        /// <para>Sets the selection to this onject and sets the context and path.</para>
        /// <para>The path is optional.</para>
        /// <para>The path can be either relative to the context or an absolute
        ///	    path from the AF server.
        /// </para>
        /// </summary>
        public virtual void AFSelect(object afobject, object afcontext, string path)
        {
            // Passes straight through to the base; it is declared here so it can be overridden.
            base.AFSelect(afobject, afcontext, path);
        }

        //
        // Summary:
        //	<para>The selected AF object.</para>
        //	<para>It returns the first AF object selected, which may have been selected
        //		as an (*$ AFAttribute) or (*$ AFSearch) from the AF library.</para>
        //	<para>If this property was set using (*$ AFTreeView#AFSelect(System.Object,System.Object,System.String))
        //		and the initial setting was a database element, the selected object
        //		will be the default attribute of that element.</para>
        //	<para>To set the selected object to a specified element rather than its
        //		default attribute, use </para>
        //		<para>AFTreeView.AFSelect(AFObject,
        //		internalLibrary.Elements[0], null).</para>
        //	<para>To get anything more than the first selected element, use (*$ AFTreeView#AFSelectedObjects),
        //		which will null if (*$ AFTreeView#AFSelection) is not an (*$ AFElement)
        //		or an (*$ AFAttribute).</para>
        // Remarks:
        //	<para>When using the control with (*$ OSIsoft::AF::PI::PIMonitor), do
        //		not use this property.</para>
        public virtual AFObjectWrapper AFSelection
        {
            get
            {
                // A selection that is not an AFObject gives null.
                return AFObjectWrapperFactory.NewWrapper(base.AFSelection as AF.AFObject);
            }
        }
    }
}
