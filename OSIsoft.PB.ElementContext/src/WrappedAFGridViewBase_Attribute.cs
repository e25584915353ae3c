using OSIsoft.AF;
using OSIsoft.PB.Utilities.AFWrappers;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Wrapped control for displaying a grid view of element attributes.
    /// </summary>
    public class WrappedAFGridViewBase_Attribute : WrappedAFGridViewBase
    {
        /// <summary>
        /// Instantiates the wrapped control.
        /// </summary>
        public WrappedAFGridViewBase_Attribute() : base(AFIdentity.Attribute)
        {
        }
    }
}
