using OSIsoft.AF;
using OSIsoft.PB.Utilities.AFWrappers;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Wrapped control for displaying a list view of element attributes.
    /// </summary>
    public class WrappedAFListView_Attribute : WrappedAFListView
    {
        /// <summary>
        /// Instantiates the wrapped control.
        /// </summary>
        public WrappedAFListView_Attribute() : base(AFIdentity.Attribute)
        {
        }
    }
}
