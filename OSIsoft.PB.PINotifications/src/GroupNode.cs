using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CommunicatorAPI;
using OSIsoft.PB.PINotifications.Properties;
using OSIsoft.PB.Utilities.Interfaces;

namespace OSIsoft.PB.PINotifications
{
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GroupNode : CommunicatorNode
    {
        private bool defaultGroup;
        private IMessengerGroup group;

        /// <summary>
        /// The constructor takes a reference to an IMessengerGroup object
        /// and obtains information required to display the appropriate
        /// information including the contacts of the group, except
        /// the user's own contact
        /// </summary>
        /// <param name="group"></param>
        /// <param name="type"></param>
        /// <param name="userSip"></param>
        public GroupNode(
            IMessengerGroup group,
            NotificationGroupType type,
            string userSip)
        {
            if (group != null)
            {
                GroupType = type;
                // A group named "~" is treated as the default group; it shows the localized "other
                // contacts" text and is not filled here.
                defaultGroup = group.Name == "~";

                Text = defaultGroup ? Resources.IDS_OTHER_CONTACTS : group.Name;

                this.group = group;

                if (!defaultGroup)
                {
                    // A null user address becomes empty so the comparison below never receives
                    // null.
                    var tSignInName = String.IsNullOrEmpty(userSip) ? String.Empty : userSip;

                    var tContacts = group.Contacts as IMessengerContacts;
                    foreach (IMessengerContact contact in tContacts)
                    {
                        // Skips the signed-in user's own contact, matched case-insensitively.
                        if (contact != null && String.Compare(contact.SigninName, tSignInName, true, CultureInfo.CurrentCulture) != 0)
                        {
                            var tNode = new ContactNode(contact);
                            this.Nodes.Add(tNode);
                        }
                    }
                }
                // Name keeps the raw group name, so the default group's Name is "~" while its Text
                // is localized.
                this.Name = group.Name;
            }
        }

        /// <summary>
        /// Creates a group node with the given name, type and contacts.
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="type"></param>
        /// <param name="contacts"></param>
        public GroupNode(string groupName, NotificationGroupType type, IMessengerContact[] contacts)
        {
            this.Name = groupName;
            this.Text = groupName;
            GroupType = type;
            if (contacts != null)
            {
                for (int i = 0; i < contacts.Length; i++)
                {
                    var contact = contacts[i];
                    if (contact != null)
                    {
                        var node = new ContactNode(contact);
                        this.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an empty group node with the given name and type.
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="type"></param>
        public GroupNode(string groupName, NotificationGroupType type)
            : this(groupName, type, (IMessengerContact[])null)
        {
        }

        /// <summary>
        /// Needed for deserializing the node; the group field is not restored here.
        /// </summary>
        protected GroupNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Is this the default group?
        /// </summary>
        public bool IsDefault => defaultGroup;

        /// <summary>
        /// The group type is stored as the node's image index, so each type shows its own icon and
        /// reading back depends on the index staying unchanged.
        /// </summary>
        public NotificationGroupType GroupType
        {
            get => (NotificationGroupType)ImageIndex;
            set
            {
                // For an enum, GetHashCode gives its underlying value, so the image index equals
                // the numeric group type.
                SelectedImageIndex = value.GetHashCode();
                ImageIndex = SelectedImageIndex;
            }
        }

        /// <summary>
        /// Compares by name; the default group sorts after the other groups.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public override int CompareTo(
            CommunicatorNode node)
        {

            // Anything that is not a group sorts after this group.
            if (!(node is GroupNode next))
            {
                return -1;
            }

            var result = String.Compare(this.Text, next.Text, true, CultureInfo.CurrentCulture);

            // Equal names compare equal before the default rule applies, so two default groups
            // stay equal.
            if (result == 0)
            {
                return result;
            }

            // The default group always sorts last among groups with different names.
            if (this.IsDefault)
            {
                return 1;
            }
            else if (next.IsDefault)
            {
                return -1;
            }
            return result;
        }

        /// <summary>
        /// Updates the UI components based on what we have in the
        /// messenger group object
        /// </summary>
        public override void Update()
        {
            // The default group keeps its localized text instead of the raw "~" name.
            if (!defaultGroup)
            {
                if (group != null)
                {
                    Text = group.Name;
                    Name = group.Name;
                }
            }
        }

        /// <summary>
        /// Used to check if the node is a group or not.
        /// </summary>
        /// <returns></returns>
        public override bool IsGroup()
        {
            return true;
        }


        /// <summary>
        /// Only fills the default group, and only once the node is inside a ContactTreeView;
        /// otherwise the existing children are kept.
        /// </summary>
        public void PopulateGroup(string userSip)
        {
            if (group != null)
            {
                if (this.IsDefault && this.TreeView is ContactTreeView tView)
                {
                    // Children are rebuilt from scratch, so calling this again does not add
                    // duplicates.
                    this.Nodes.Clear();
                    var contacts = group.Contacts as IMessengerContacts;
                    var tSignInName = String.IsNullOrEmpty(userSip) ? String.Empty : userSip;

                    foreach (IMessengerContact contact in contacts)
                    {
                        if (contact != null &&
                            String.Compare(tSignInName, contact.SigninName, true, CultureInfo.CurrentCulture) != 0 &&
                            tView.IsUniqueContact(contact.SigninName))
                        {
                            var tNode = new ContactNode(contact);
                            this.Nodes.Add(tNode);
                        }
                    }
                }
            }
        }
    }
}
