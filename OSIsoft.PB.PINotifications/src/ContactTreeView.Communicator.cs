namespace OSIsoft.PB.PINotifications
{
    using System.Windows.Forms;

    using CommunicatorAPI;
    using OSIsoft.PB.Utilities.Interfaces;

    public partial class ContactTreeView
    {
        /// <summary>
        /// Registers the communicator events that keep the tree live and, when it mirrors the
        /// communicator's list, adds its groups; the default group then takes the contacts no other
        /// group holds.
        /// </summary>
        private void InitializeList()
        {
            communicatorObj.OnContactAddedToGroup += Communicator_OnContactAddedToGroup;
            communicatorObj.OnContactBlockChange += Communicator_OnContactBlockChange;
            communicatorObj.OnContactFriendlyNameChange += Communicator_OnContactFriendlyNameChange;
            communicatorObj.OnContactRemovedFromGroup += Communicator_OnContactRemovedFromGroup;
            communicatorObj.OnContactStatusChange += Communicator_OnContactStatusChange;
            communicatorObj.OnGroupAdded += Communicator_OnGroupAdded;
            communicatorObj.OnGroupNameChanged += Communicator_OnGroupNameChanged;
            communicatorObj.OnGroupRemoved += Communicator_OnGroupRemoved;

            if (ShowMyContacts)
            {
                foreach (IMessengerGroup group in (IMessengerGroups)communicatorObj.MyGroups)
                    AddGroup(group, NotificationGroupType.MYCONTACTS);
                foreach (TreeNode node in Nodes.Find("~", true))
                    (node as GroupNode)?.PopulateGroup(communicatorObj.MySigninName);
            }

            sortTimer.Enabled = true;
        }

        /// <summary>
        /// Unregisters the communicator events and forgets the communicator, so that a new one can be set.
        /// </summary>
        private void DisconnectCommunicator()
        {
            sortTimer.Enabled = false;
            if (communicatorObj == null)
                return;

            communicatorObj.OnContactAddedToGroup -= Communicator_OnContactAddedToGroup;
            communicatorObj.OnContactBlockChange -= Communicator_OnContactBlockChange;
            communicatorObj.OnContactFriendlyNameChange -= Communicator_OnContactFriendlyNameChange;
            communicatorObj.OnContactRemovedFromGroup -= Communicator_OnContactRemovedFromGroup;
            communicatorObj.OnContactStatusChange -= Communicator_OnContactStatusChange;
            communicatorObj.OnGroupAdded -= Communicator_OnGroupAdded;
            communicatorObj.OnGroupNameChanged -= Communicator_OnGroupNameChanged;
            communicatorObj.OnGroupRemoved -= Communicator_OnGroupRemoved;
            communicatorObj = null;
            gateway = null;
        }
    }
}
