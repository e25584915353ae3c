using System;
using System.Diagnostics.CodeAnalysis;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Encapsulates the data for windows messages.
    /// </summary>
    internal class HookEventArgs : EventArgs
    {
        #region Member

        /// <summary>
        /// Plain holder for hook callback data; no checks are made on any value.
        /// </summary>
        private int hookCode;
        private IntPtr wparam;
        private IntPtr lparam;

        #endregion

        #region Properties

        /// <summary>
        /// Gets and Sets the Hook Code on this Message
        /// </summary>
        public int HookCode
        {
            get { return hookCode; }
            set { hookCode = value; }
        }

        /// <summary>
        /// Gets and Sets the WParam of this Message
        /// </summary>
        public IntPtr WParam
        {
            get { return wparam; }
            set { wparam = value; }
        }

        /// <summary>
        /// Gets and Sets the LParam of this message
        /// </summary>
        public IntPtr LParam
        {
            get { return lparam; }
            set { lparam = value; }
        }

        #endregion

    }
}
