using OSIsoft.AF;
using OSIsoft.PB.Utilities.AFWrappers;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// Wrapped control for displaying a view of elements.
    /// </summary>
    public class WrappedAFViewControl_Element : WrappedAFViewControl
    {
        /// <summary>
        /// Instantiates the wrapped control.
        /// </summary>
        public WrappedAFViewControl_Element() : base(AFIdentity.Element)
        {
        }
    }
}
