using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace OSIsoft.PB.PINotifications
{
    /// <summary>
    /// Base of the contact and group nodes of the contact trees: the sorters compare nodes through it.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public abstract class CommunicatorNode : TreeNode
    {
        protected CommunicatorNode()
        {
        }

        /// <summary>
        /// Needed for deserializing the node.
        /// </summary>
        protected CommunicatorNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Compares the node with another for sorting.
        /// </summary>
        public abstract int CompareTo(CommunicatorNode node);

        /// <summary>
        /// Updates the node from its messenger object.
        /// </summary>
        public abstract void Update();

        /// <summary>
        /// Used to check if the node is a group or not.
        /// </summary>
        public abstract bool IsGroup();
    }
}
