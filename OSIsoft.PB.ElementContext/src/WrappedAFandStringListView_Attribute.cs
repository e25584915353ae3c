using System.Collections.Generic;
using System.Linq;

using OSIsoft.PB.Utilities.AFWrappers;

namespace OSIsoft.PB.ElementContext
{
    /// <summary>
    /// The selected-items list of the column dialog holds AF attributes and strings.
    /// </summary>
    public static class WrappedAFandStringListView_Attribute
    {
        /// <summary>The attributes as the list's items.</summary>
        public static List<object> AFList2ObjList(IList<AFObjectWrapper> list)
        {
            return list.Cast<object>().ToList();
        }
    }
}
