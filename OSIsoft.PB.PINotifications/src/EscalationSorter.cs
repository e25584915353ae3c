/*
 * Orders CommunicatorNode items for a sort, putting groups ahead of contacts and then ordering by
 * display text ignoring case. Any node whose ancestor chain holds an escalation group compares
 * equal, so names never rank it. The Parent chain is walked up to its top for each comparison.
 */
using System;
using System.Collections;
using System.Globalization;
using OSIsoft.PB.Utilities.Interfaces;

namespace OSIsoft.PB.PINotifications
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EscalationSorter : IComparer
    {
        #region IComparer Members

        public int Compare(
            object x,
            object y)
        {
            var tNodeX = x as CommunicatorNode;
            var tNodeY = y as CommunicatorNode;

            // Only x's ancestry is checked here; when it sits beneath an escalation group, the
            // pair is reported equal whatever y is.
            if (HasEscalationParent(tNodeX))
            {
                return 0;
            }

            var result = 0;
            // If either argument is not a CommunicatorNode, or is null, the cast yields null and
            // the pair compares equal.
            if (tNodeX != null && tNodeY != null)
            {
                // For alphabetical sorting
                // Group nodes come before Contact nodes
                if (tNodeX.IsGroup() && !tNodeY.IsGroup())
                {
                    result = -1;
                }
                else if (!tNodeX.IsGroup() && tNodeY.IsGroup())
                {
                    result = 1;
                }
                else
                {
                    // Both nodes are the same kind, so Text decides; the comparison ignores case
                    // and uses the current culture, e.g. "alpha" against "Beta" gives a negative
                    // result.
                    result = String.Compare(tNodeX.Text, tNodeY.Text, true, CultureInfo.CurrentCulture);
                }
            }
            return result;
        }

        private static bool HasEscalationParent(
            CommunicatorNode node)
        {
            // The node itself is not tested; a null node gives false, and the walk stops at the
            // first parent that is not a CommunicatorNode.
            var tParent = node?.Parent as CommunicatorNode;
            var tEscalationParent = false;

            while (tParent != null)
            {
                if (tParent.IsGroup())
                {
                    var tGroupNode = tParent as GroupNode;
                    if (tGroupNode?.GroupType == NotificationGroupType.Escalation)
                    {
                        tEscalationParent = true;
                        break;
                    }
                }

                tParent = tParent.Parent as CommunicatorNode;
            }
            return tEscalationParent;
        }

        #endregion
    }
}
