using CommunicatorAPI;
using OSIsoft.PB.PINotifications.Properties;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Exceptions;
using System;
using System.Globalization;

namespace OSIsoft.PB.PINotifications
{
	public partial class ContactListCtrl
	{
		/// <summary>
		/// Connects to the running communicator: registers its events, probes Outlook and loads the
		/// contacts once the communicator has signed in. Does nothing while it is connected or not running.
		/// </summary>
		private void ConnectCommunicator()
		{
			if (CheckDisposeStatus() || communicator != null || !msgrFactory.IsCommunicatorRunning())
				return;

			try
			{
				communicator = msgrFactory.GetMessenger();
				communicator.OnContactStatusChange += Communicator_OnContactStatusChange;
				communicator.OnAppShutdown += Communicator_OnAppShutdown;
				communicator.OnSignin += Communicator_OnSignin;
				communicator.OnSignout += Communicator_OnSignout;

				InitOutlook();

				// The sign-in timer loads the contacts at once when signed in, else when the sign-in is done.
				StartSignin();
				SigninTimer_Tick(signinTimer, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				communicator = null;
				SetMessage(string.Format(CultureInfo.CurrentCulture, Resources.IDS_ERROR_COMMUNICATOR, ex.Message), MessageTypes.Error);
			}
		}

		/// <summary>
		/// Unregisters the communicator events and lets the communicator go; the trees are emptied unless
		/// the control is being disposed.
		/// </summary>
		private void DisconnectCommunicator()
		{
			if (communicator == null)
				return;

			communicator.OnContactStatusChange -= Communicator_OnContactStatusChange;
			communicator.OnAppShutdown -= Communicator_OnAppShutdown;
			communicator.OnSignin -= Communicator_OnSignin;
			communicator.OnSignout -= Communicator_OnSignout;
			Interop.ReleaseCOM(communicator);
			communicator = null;
			user = null;

			if (!CheckDisposeStatus())
			{
				signinTimer.Enabled = false;
				contactTreeView1.Reset();
				findContactTreeView.Reset();
				contextTreeView.Reset();
				InitializeContacts(false);
			}
		}
	}
}
