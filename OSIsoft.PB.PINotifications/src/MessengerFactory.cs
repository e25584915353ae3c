/*
 * Reports whether the Communicator client is installed and running by reading the current user's
 * Software\IM Providers\Communicator registry key. It also creates Messenger COM objects through
 * the IMessengerFactory interface.
 */
using System;
using System.Globalization;
using CommunicatorAPI;
using Microsoft.Win32;

namespace OSIsoft.PB.PINotifications
{
    /// <summary>
    /// Creates an instance of a Messenger Com Object and reports
    /// whether the Communicator client is installed and running
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MessengerFactory : IMessengerFactory
    {

        public MessengerFactory()
        {
        }

        public static bool IsCommunicatorInstalled()
        {
            var result = false;

            var tRegKey = Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("IM Providers");
            // Installed means only that the Communicator subkey exists; no value inside it is
            // read.
            if (tRegKey?.OpenSubKey("Communicator") != null)
            {
                result = true;
            }
            return result;
        }

        #region IMessengerFactory Members

        public Messenger GetMessenger()
        {
            // Each call constructs a new MessengerClass object.
            return new MessengerClass();
        }

        public bool IsCommunicatorRunning()
        {
            var result = false;
            var tMessengerStatus = 0;
            var tRegKey = Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("IM Providers");
            if (tRegKey != null)
            {
                var tCommRegKey = tRegKey.OpenSubKey("Communicator");
                if (tCommRegKey != null)
                {
                    // A missing UpAndRunning value defaults to 1, which does not count as running.
                    tMessengerStatus = Convert.ToInt32(tCommRegKey.GetValue("UpAndRunning", 1), CultureInfo.CurrentCulture);
                }
            }

            // Only a stored value of 2 counts as running; a missing IM Providers key or
            // Communicator subkey leaves the status at 0.
            if (tMessengerStatus == 2)
            {
                result = true;
            }
            return result;
        }
        #endregion
    }
}
