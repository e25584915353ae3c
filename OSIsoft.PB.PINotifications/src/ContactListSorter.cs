using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.PINotifications {
    /// <summary>
    ///  A class to compare the contact nodes based on its online status and name.
    /// </summary>
    [ComVisible(false)]
    public class ContactListSorter : IComparer {
        /// <summary>
        /// Compare function to sort the contact nodes.
        /// </summary>
        /// <param name="x">Contact node to be compared.</param>
        /// <param name="y">Contact node to be compared.</param>
        /// <returns>
        /// 	The result of comparing node <c>x</c> with node <c>y</c>.
        /// </returns>
        public int Compare(Object x, Object y) {
            // Both arguments are cast with "as", so a node that is not a CommunicatorNode becomes
            // null; sorting then rests on the CompareTo of x.
            return (x as CommunicatorNode).CompareTo(y as CommunicatorNode);
        }
    }
}
