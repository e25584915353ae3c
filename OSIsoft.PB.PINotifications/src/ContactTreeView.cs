namespace OSIsoft.PB.PINotifications
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    using CommunicatorAPI;
    using PBObjLib;
    using OSIsoft.PB.Utilities;
    using OSIsoft.PB.Utilities.Exceptions;
    using OSIsoft.PB.Utilities.Interfaces;
    using OSIsoft.PB.PINotifications.Properties;

    #endregion

    /// <summary>
    /// This is a specialized treeview control that is part of the notification controls.
    /// </summary>
    [ComVisible(false)]
    public partial class ContactTreeView : TreeView
    {
        #region Constructor

        /// <summary>
        /// Base constructor that is called whenever this instance is created
        /// </summary>
        public ContactTreeView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because ChangeSort sets the check state of
            // menu items created there. It applies the default Presence sort.
            this.ChangeSort(Sortation);
            // These delegates are public fields so that hosts can replace the default behaviour.
            // The class itself calls them rather than the methods.
            DelegatedStartConversation = new StartConvDelegate(StartConversation);
            DelegatedAfterSelect = new AfterSelectDelegate(OnAfterSelect);
            DelegatedProcessSpecialKeys = new ProcessSpecialKeysDelegate(ProcessSpecialKeys);
            this.DelegatedContactCard = new ContactCardDelegate(CreateContactCard); 
        }

        #endregion

        #region Public Events

        /// <summary>
        /// This event notifies listeners of a message posted by the notification 
        /// tool.
        /// </summary>
        public event EventHandler<MessageEventArgs> Message;

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate that is used to add a group.
        /// </summary>
        private delegate void AddGroupDelegate(IMessengerGroup group, NotificationGroupType typ);

        /// <summary>
        /// Delegate that is used to handle the after-select event.
        /// </summary>
        /// <param name="args">The data to use in the event handler.</param>
        public delegate void AfterSelectDelegate(TreeViewEventArgs args);

        /// <summary>
        /// Definition of the contact card delegate
        /// </summary>
        /// <param name="contactAdvanced"></param>
        public delegate void ContactCardDelegate(IMessengerContactAdvanced contactAdvanced);

        #endregion

        #region Delegates

        /// <summary>
        /// Delegate that is used to post a message to the external message handler.
        /// </summary>
        /// <param name="args">The data to use in the event handler.</param>
        private delegate void MessageDelegate(MessageEventArgs args);

        /// <summary>
        /// Delegate that is used to call the modify group methods.
        /// </summary>
        private delegate void ModifyGroupDelegate(string group, IMessengerContact contact);

        /// <summary>
        /// Delegate that is used to call a no parameter function.
        /// </summary>
        private delegate void NoParmDelegate();

        /// <summary>
        /// Delegate that is used to process the special keys.
        /// </summary>
        /// <param name="msg">The parameter that is passed to windows.</param>
        /// <param name="keyData">The key combination that was pressed.</param>
        /// <param name="lastSelected">The last treenode selected.</param>
        /// <returns>Returns true if the keypress was processed.</returns>
        public delegate bool ProcessSpecialKeysDelegate(ref Message msg, Keys keyData, TreeNode lastSelected);

        /// <summary>
        /// Delegate that is used to start a communications conversation.
        /// </summary>
        /// <param name="typ">Specifies the type of conversation (ie email, instant message etc.).</param>
        public delegate void StartConvDelegate(CONVERSATION_TYPE typ);

        /// <summary>
        /// Delegate that is used to remove a group.
        /// </summary>
        /// <param name="name">The name of the group to remove.</param>
        private delegate void StringArgDelegate(string name);

        /// <summary>
        /// Delegate that is used to update a contact.
        /// </summary>
        private delegate void UpdateDelegate(object obj, UpdateType typ);

        #endregion

        #region Private Enums
        /// <summary>
        /// Enum to specify what happened to a contact.
        /// </summary>
        private enum UpdateType
        {
            /// <summary>
            /// Specifies a name change.
            /// </summary>
            Name,

            /// <summary>
            /// Specifies a status change.
            /// </summary>
            Status,

            /// <summary>
            /// Specifies that all properties changed.
            /// </summary>
            All
        }

        #endregion

        #region Public Enums
        /// <summary>
        /// Enumeration describing the type of sort to perform on the contact list
        /// </summary>
        public enum SortType
        {
            /// <summary>
            /// Perform a basic alphabetic sort
            /// </summary>
            Alphabetic = 0,
            /// <summary>
            /// Order by presence, then alphabetically
            /// </summary>
            Presence = 1,
            /// <summary>
            /// Used by notification, perform an alpha sort, but keep active, backup and groups in place
            /// </summary>
            AlphaPreserveEscalation = 2
        }
        #endregion

        #region Accessors

        private bool multiSelect = true;

        private bool isViewOnly = false;

        /// <summary>
        /// Gets or sets whether the display is a PV display
        /// </summary>
        public bool IsViewOnly
        {
            get { return isViewOnly; }
            set { isViewOnly = value; }
        }


        private ArrayList selectedNodesList = new ArrayList();

        private bool outlookAvailable;

        private bool myContacts = true;

        /// <summary>
        /// Specifies if MS Outlook is available.
        /// </summary>
        public bool MSOutlookAvailable
        {
            get { return outlookAvailable; }
            set { outlookAvailable = value; }
        }

        private SortType sortTyp = SortType.Presence;

        /// <summary>
        /// Specifies the sort type
        /// </summary>
        public SortType Sortation
        {
            get { return sortTyp; }
            set
            {
                sortTyp = value;
                // The setter re-applies the sorter and the menu checks, and sorts at once.
                this.ChangeSort(sortTyp);
            }
        }

        /// <summary>
        /// Sets the frequency with which the contact list should be sorted
        /// </summary>
        public int SortInterval
        {
            // The value is in milliseconds and defaults to 30000, so sorts are delayed by up to 30
            // seconds after a change.
            get { return sortTimer.Interval; }
            set { sortTimer.Interval = value; }
        }


        /// <summary>
        /// Gets or sets the PI ProcessBook application object.
        /// </summary>
        [Description("The PI ProcessBook application object hosting this control")]
        public PBObjLib.Application Application
        {
            get
            {
                return this.app;
            }
            set
            {
                // The application can be set only once. Later assignments are ignored, including
                // null.
                if( this.app == null )
                    this.app = value;
            }
        }

        /// <summary>
        /// The communicator object from Live Communications
        /// </summary>
        public Messenger Communicator
        {
            get { return communicatorObj; }
            set
            {
                // Only the first non-null Messenger is accepted. It builds the gateway and fills
                // the list, so replacing it later has no effect.
                if (communicatorObj == null && value != null)
                {
                    communicatorObj = value;
                    gateway = new OSIsoft.PB.Utilities.Communications(communicatorObj);
                    this.InitializeList();
                }
            }
        }

        /// <summary>
        /// Accessor to enable multiple selection, the default is true.
        /// </summary>
        public bool MultipleSelection
        {
            get { return multiSelect; }
            set { multiSelect = value; }
        }

        /// <summary>
        /// Collection of the currently selected contact nodes.
        /// </summary>
        [Category("Behavior")]
        [Description("Returns a collection of selected nodes")]
        public ArrayList SelectedNodes
        {
            get
            {
                // A copy is returned so that callers cannot change the internal selection list.
                return new ArrayList(selectedNodesList);
            }
        }

        /// <summary>
        /// Sets whether the control should display an updating contact list that mirrors
        /// the list shown in Communicator.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Sets whether the control should display an updating contact list " +
            "that mirrors the list shown in Communicator")]
        public bool ShowMyContacts
        {
            get {return myContacts; }
            set {myContacts = value; }
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Delegate that is used to show the card of a contact.
        /// </summary>
        public ContactCardDelegate DelegatedContactCard;

        /// <summary>
        /// Delegate that is used to start a conversation with the selected contacts.
        /// </summary>
        public StartConvDelegate DelegatedStartConversation;

        /// <summary>
        /// Delegate that is used to process a selection.
        /// </summary>
        public AfterSelectDelegate DelegatedAfterSelect;

        /// <summary>
        /// Delegate that is used to process the special keys.
        /// </summary>
        public ProcessSpecialKeysDelegate DelegatedProcessSpecialKeys;

        private Messenger communicatorObj;

        private TreeNode lastClicked;
        private TreeNode lastSelected;

        private ArrayList previouslySelectedList;

        private PBObjLib.Application app;
        private IContainer components;

        private ContextMenuStrip contactsContextMenuStrip;
        private ToolStripMenuItem calendarToolStripMenuItem;
        private ToolStripMenuItem instantToolStripMenuItem;
        private ToolStripMenuItem emailToolStripMenuItem;
        private ToolStripMenuItem callToolStripMenuItem;
        private ToolStripSeparator calendarToolStripSeparator;
        private ToolStripSeparator cardToolStripSeparator;
        private ToolStripMenuItem cardToolStripMenuItem;

        /// <summary>
        /// This object is used to communicate with the Communicator API
        /// </summary>
        private OSIsoft.PB.Utilities.Interfaces.ICommunicationsGateway gateway;

        /// <summary>
        /// Sorts the contact list once after contacts or groups have changed
        /// </summary>
        private Timer sortTimer;
        private ToolStripMenuItem noAttachmentsToolStripMenuItem;
        private ToolStripMenuItem screenCapToolStripMenuItem;
        private ToolStripMenuItem sortToolStripMenuItem;
        private ToolStripMenuItem alphaToolStripMenuItem;
        private ToolStripMenuItem presenceToolStripMenuItem;

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a contact to the specified group.
        /// </summary>
        /// <param name="group">The name of the group.</param>
        /// <param name="contact">The communicator contact object.</param>
        public void AddContactToGroup(string group, IMessengerContact contact)
        {
            if (null == contact)
                return;
            if (null != group)
            {
                GroupNode groupNode = null;
                TreeNode parent = null;
                if (ShowMyContacts)
                {
                    parent = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
                    if (parent != null)
                        groupNode = parent.Nodes[group] as GroupNode;
                }
                else
                    groupNode = (Nodes[group] as GroupNode);
                if (groupNode != null)
                {
                    // Escalation lists must only contain unique contacts.
                    // The default group holds the contacts that are not in any escalation group.
                    // If we're adding to the default group and there's already a contact with the same 
                    // sip address in an escalation group, don't add the contact to the group.
                    if (!groupNode.IsDefault
                        || IsUniqueContact(contact.SigninName))
                    {
                        // Nodes are keyed by SigninName, so the same contact is never added twice
                        // to one group. The user's own sign-in is never listed; the comparison
                        // ignores case.
                        if (!groupNode.Nodes.ContainsKey(contact.SigninName) &&
                            (string.Compare(contact.SigninName, communicatorObj.MySigninName, true,
                            System.Globalization.CultureInfo.CurrentCulture) != 0))
                            groupNode.Nodes.Add(new ContactNode(contact)); //Add the node to the group node if it is new and not myself

                        // If the contact isn't in the default group, remove them from the default group.
                        if (!groupNode.IsDefault)
                        {
                            GroupNode defaultGroup = null;
                            if (parent != null)
                                defaultGroup = parent.Nodes["~"] as GroupNode;
                            else
                                defaultGroup = Nodes["~"] as GroupNode;
                            if (defaultGroup != null)
                            {
                                defaultGroup.Nodes.RemoveByKey(contact.SigninName);
                                defaultGroup.Expand();
                            }
                        }

                        groupNode.Expand();

                        // Turn the sort timer on
                        sortTimer.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a group.
        /// </summary>
        /// <param name="group">The communicator group object.</param>
        /// <param name="typ">Specifies a default group or a preset group.</param>
        public void AddGroup(IMessengerGroup group, NotificationGroupType typ)
        {
            if (null != communicatorObj)
            {
                GroupNode node = new GroupNode(group, typ, communicatorObj.MySigninName);

                if (ShowMyContacts)
                {
                    TreeNode tmp = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
                    if (tmp == null)
                    {
                        // The container node for Communicator contacts is created on first use, so
                        // groups can arrive before any container exists.
                        tmp = new GroupNode(Resources.IDS_COMMUNICATOR_CONTACTS, 
                            NotificationGroupType.MYCONTACTS, (IMessengerContact[])null);
                        this.Nodes.Add(tmp);
                    }
                    // Group nodes are keyed by name, so a group that is already present is not
                    // added again.
                    if (tmp != null && !tmp.Nodes.ContainsKey(node.Name))
                    {
                        tmp.Nodes.Add(node);
                        tmp.ExpandAll();
                    }
                }
                else if (!Nodes.ContainsKey(node.Name))
                    Nodes.Add(node);

                node.ExpandAll();
            }
            else
                FireMessage(Resources.IDS_ERROR_NO_COMMUNICATOR, MessageTypes.Error);
        }

        /// <summary>
        /// Checks to see if the sip address for a contact is unique
        /// </summary>
        /// <param name="sipuri">The sip address</param>
        /// <returns>True if the contact is unique, false otherwise.</returns>
        public bool IsUniqueContact(string sipuri)
        {
            // Only groups under the Communicator contacts node are searched. When ShowMyContacts
            // is off and that node is absent, every address counts as unique.
            bool isUnique = true;
            GroupNode groupNode;

            // A contact is unique when no escalation group (any group other than the default group)
            // already holds a contact with the same sip address.
            TreeNode contactsNode = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
            if (null != contactsNode)
            {
                foreach (CommunicatorNode node in contactsNode.Nodes)
                {
                    if (node.IsGroup())
                    {
                        groupNode = node as GroupNode;
                        if (null != groupNode && !groupNode.IsDefault)
                        {
                            if (groupNode.Nodes.ContainsKey(sipuri))
                            {
                                isUnique = false;
                                break;
                            }
                        }
                    }
                }
            }

            return isUnique;
        }

        /// <summary>
        /// Removes a contact from the specified group.
        /// </summary>
        /// <param name="group">The name of the group.</param>
        /// <param name="contact">The communicator contact object.</param>
        public void RemoveContactFromGroup(string group, IMessengerContact contact)
        {
            if (null != contact && null != group)
            {
                GroupNode groupNode = null;
                TreeNode parent = null;
                if (ShowMyContacts)
                {
                    parent = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
                    if (parent != null)
                        groupNode = parent.Nodes[group] as GroupNode;
                }
                else
                    groupNode = Nodes[group] as GroupNode;
                if (null != groupNode)
                {
                    // After removal, a contact that is in no other escalation group goes back to
                    // the default group, so it stays listed somewhere.
                    groupNode.Nodes.RemoveByKey(contact.SigninName);

                    if (!groupNode.IsDefault
                        // If the contact is being removed from an ESCALATION group, Verify the contact is not in any other
                        // ESCALATION group - else we need to move them to the default group
                        && IsUniqueContact(contact.SigninName))
                    {
                        // Got to here, we've removed a contact from a group and the contact ISN'T in any other
                        // escalation group. Move them to the default group
                        GroupNode defaultGroup = null;
                        if (parent != null)
                            defaultGroup = parent.Nodes["~"] as GroupNode;
                        else
                            defaultGroup = Nodes["~"] as GroupNode;
                        // The check on the default group avoids a second node for the same
                        // address.
                        if (defaultGroup != null && defaultGroup.Nodes[contact.SigninName] == null)
                            AddContactToGroup("~", contact);
                    }
                }
            }
        }

        /// <summary>
        /// Removes a group.
        /// </summary>
        /// <param name="name">The name of the group.</param>
        public void RemoveGroup(string name)
        {
            if (ShowMyContacts)
            {
                TreeNode parent = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
                if (parent != null)
                    parent.Nodes.RemoveByKey(name);
            } else
                Nodes.RemoveByKey(name);
        }

        /// <summary>
        /// Resets the treeview to empty and stops listening for events 
        /// </summary>
        public void Reset()
        {
            this.DisconnectCommunicator();
            Nodes.Clear();
        }

        /// <summary>
        /// This routine will return the requested node of the tree.  It will perform a depth-first search to find the requested node.
        /// If the starting node is null it will exit and return nothing.
        /// </summary>
        /// <param name="startNode">This is the node to start searching.</param>
        /// <param name="key">This is the requested key to search for in the tree.</param>
        /// <param name="parentKey">This is the name of the parent to search for.This is
        /// only used when multiple nodes have the same name in the tree.</param>
        /// <returns>This will return the first matching node for the key or it will return nothing.</returns>
        public CommunicatorNode FindNode(TreeNode startNode, ref string key, ref string parentKey)
        {
            CommunicatorNode foundNode = null;

            if (startNode != null)
            {
                // Check the current node to see if it has a key.
                if (String.Compare(startNode.Name, key, true, System.Globalization.CultureInfo.CurrentCulture) == 0)
                {
                    if (string.IsNullOrEmpty(parentKey) || (null != startNode.Parent
                        && (String.Compare(startNode.Parent.Name, parentKey, true, System.Globalization.CultureInfo.CurrentCulture) == 0)))
                    {
                        foundNode = (startNode as CommunicatorNode);
                        return foundNode;
                    }
                }

                // If the node does not have the key then search the subnodes.
                foreach (TreeNode currNode in startNode.Nodes)
                {
                    foundNode = FindNode(currNode, ref key, ref parentKey);
                    if (null != foundNode)
                        break;
                }
            }

            return foundNode;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Dispatches a message event to any only listeners
        /// </summary>
        /// <param name="e">The message arguments</param>
        protected virtual void OnMessage(MessageEventArgs e)
        {
            if (Message != null)
                Message(this, e);
        }

        /// <summary>
        /// Process an after-select event. This is the routine responsible for handling the select event.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            ProcessSelection(e.Node, ModifierKeys);
        }

        /// <summary>
        /// Gets the focus.
        /// </summary>
        /// <param name="e">The event.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // The highlight saved on focus loss is restored here. Current marks are cleared first
            // so that nodes not in the saved list lose their colour.
            if (null != previouslySelectedList)
            {
                MarkSelectedNodes(false);
                selectedNodesList.Clear();
                selectedNodesList.AddRange(previouslySelectedList);
                MarkSelectedNodes(true);
            }
        }
        /// <summary>
        /// Loses the focus.
        /// </summary>
        /// <param name="e">The event.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            // SelectedNodes returns a copy, so later changes to selectedNodesList do not alter the
            // saved list.
            previouslySelectedList = this.SelectedNodes;		// Preserve the list for OnGotFocus
            base.OnLostFocus(e);
        }

        /// <summary>        
        /// Processes a dialog key. This method is overriden so we can handle the special keys.
        /// Overrides Control.ProcessCmdKey(ref Message, Keys)
        /// </summary>        
        /// <param name="msg">The message to process.</param>        
        /// <param name="keyData">A Keys value that represents the key to process.</param>        
        /// <returns>True if the key was processed by the control; otherwise, false.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only do our stuf if the ctrl key is not pressed and we have a last selected node.
            if ((ModifierKeys == Keys.Control) || (null == lastSelected))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
            {
                return DelegatedProcessSpecialKeys(ref msg, keyData, lastSelected);
            }
        }

        /// <summary>
        /// Releases all resources used by the control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Communicator events are detached first so that no callback reaches a disposed
                // control.
                this.DisconnectCommunicator();
                this.MouseClick -= new MouseEventHandler(ContactTreeView_MouseClick);

            }

            base.Dispose(disposing);
        }
        #endregion

        #region Private Static Methods


        /// <summary>
        /// Marks the node for normal or selected color.
        /// </summary>
        /// <param name="node">The node that is to be marked.</param>
        /// <param name="selected">Specifies if the node should be marked selected.</param>
        private static void MarkNode(
            TreeNode node,
            bool selected)
        {
            if (null != node)
            {
                if (selected)
                {
                    node.ForeColor = SystemColors.HighlightText;
                    node.BackColor = SystemColors.Highlight;
                }
                else
                {
                    node.ForeColor = Color.Empty;
                    node.BackColor = Color.Empty;
                }
            }
        }

        /// <summary>
        /// Returns the next node in the tree if there is one and an expanded item
        /// </summary>
        /// <param name="startNode"></param>
        /// <returns></returns>
        private static TreeNode GetNextNode(TreeNode startNode)
        {
            // Children are taken without checking IsExpanded. The Down key expands the node first
            // so that this order matches what is visible.
            TreeNode node = null;
            if (null != startNode)
            {
                // If the node has children, get the first child
                if (null != startNode.FirstNode)
                {
                    node = startNode.FirstNode;

                }
                else
                {
                    // Try to find the next sibling
                    if (null != startNode.NextNode)
                    {
                        node = startNode.NextNode;
                    }
                    else
                    {
                        // Go up the chain of parents until there is a sibling
                        TreeNode parent = startNode.Parent;
                        while (null != parent && null == node)
                        {
                            if (null != parent.NextNode)
                            {
                                node = parent.NextNode;
                            }
                            else parent = parent.Parent;
                        }
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Returns the previous node in the tree if there is one and an expanded item
        /// </summary>
        /// <param name="startNode"></param>
        /// <returns></returns>
        private static TreeNode GetPreviousNode(TreeNode startNode)
        {
            TreeNode node = null;
            if (null != startNode)
            {
                TreeNode tmp;
                // If there is a previous node
                if (null != startNode.PrevNode)
                {
                    // The previous node might have subnodes, find the bottom-most child
                    tmp = startNode.PrevNode;
                    // The walk descends to the deepest last descendant of the previous sibling,
                    // whether or not that branch is expanded.
                    while (tmp.LastNode != null)
                    {
                        // The previous node has children, select the last visible node of the subnodes of the previous node
                        node = tmp = tmp.LastNode;
                    }
                    // The previous node had no subnodes, select it
                    if (null == node) node = startNode.PrevNode;
                }
                // There is a parent, select it
                else if (null != startNode.Parent)
                {
                    node = startNode.Parent;
                }

            }
            return node;
        }
        /// <summary>
        /// Creates a new instance of the contact card dialog primarily for the delegate
        /// </summary>
        /// <param name="contactAdvanced"></param>
        private static void CreateContactCard(IMessengerContactAdvanced contactAdvanced)
        {
            ContactCardDlg cardDlg = new ContactCardDlg(contactAdvanced);
            cardDlg.ShowDialog();
        }

        /// <summary>
        /// search for an ancestor until the required level is reached.
        /// </summary>
        /// <param name="node">This is the starting node.</param>
        /// <param name="level">This is the requested level.</param>
        /// <returns>Returns the ancestor or root node of the search.</returns>
        private static TreeNode GetAncestor (TreeNode node, int level)
        {
            TreeNode ancestor = node;

            if (null == node)
                throw new ArgumentNullException("node");

            // Asking for a level deeper than the node itself is rejected. The walk below only
            // moves toward the root.
            if (level > node.Level)
                throw new ArgumentOutOfRangeException("node", Resources.IDS_ERROR_WRONGLEVEL);

            while ((ancestor.Level != level) && (null != ancestor.Parent))
            {
                ancestor = ancestor.Parent;
            }

            return ancestor;
        }

        /// <summary>
        /// Compares two nodes based on their order in the tree.
        /// </summary>
        /// <param name="x">The first node.</param>
        /// <param name="y">The second node.</param>
        /// <returns>Returns less than zero if the node comes before y in depth-first
        /// search, zero if the nodes are the same and greater than zero if y comes
        /// before the node.</returns>
        private static int CompareNodeOrder (TreeNode x, TreeNode y)
        {
            // -2 means "not decided". It survives only if none of the branches below assign a
            // result, and ShiftSelectNode treats it as "do nothing".
            int returnValue = -2;

            // check for null
            if (null == x)
                throw new ArgumentNullException("x");

            if (null == y)
                throw new ArgumentNullException("y");

            // Check for the same object.
            if (x.FullPath == y.FullPath)
            {
                returnValue = 0;
            }
            else
            {
                // Check if these are at the same level, if so the compare is easy.
                string[] xColl = x.FullPath.Split('\\');
                string[] yColl = y.FullPath.Split('\\');
                if (xColl[0] == yColl[0])
                {
                    if (x.Parent == y.Parent)
                    {
                        if(x.Index < y.Index)
                        {
                            returnValue = -1;
                        }
                        else if(y.Index < x.Index)
                        {
                            returnValue = 1;
                        }
                    }
                    else
                    {
                        // Only the shorter path's length is scanned, so indexing stays in range
                        // for both arrays.
                        int maxLevel = (xColl.Length < yColl.Length) ? xColl.Length : yColl.Length;
                        int i;           
                        bool isSame = false;
                        // Find the first level where the paths differ.
                        for (i = 0; i < maxLevel; i++)
                        {
                            if (xColl[i] != yColl[i])
                            {
                                // The name isSame is misleading: it becomes true when a differing
                                // level is found, and i is left at that level.
                                isSame = true;
                                break;
                            }
                        }

                        // If they are all the same but one node is longer then check to see which node is longer.
                        if (!isSame)
                        {
                            // All shared levels match, so one node is an ancestor of the other.
                            // The ancestor comes first in depth-first order.
                            if (xColl.Length < yColl.Length)
                                returnValue = -1;
                            else if (yColl.Length < xColl.Length)
                                returnValue = 1;
                        }
                        else
                        {
                            // Get the common ancestor and compare
                            TreeNode xAncestor = GetAncestor(x, i);
                            TreeNode yAncestor = GetAncestor(y, i);

                            if (xAncestor.Index < yAncestor.Index)
                            {
                                returnValue = -1;
                            }
                            else if (yAncestor.Index < xAncestor.Index)
                            {
                                returnValue = 1;
                            }
                        }
                    }
                }
                else
                {
                    // Get the ancestor and compare
                    TreeNode xAncestor = GetAncestor(x, 0);
                    TreeNode yAncestor = GetAncestor(y, 0);

                    if (xAncestor.Index < yAncestor.Index)
                    {
                        returnValue = -1;
                    }
                    else if (yAncestor.Index < xAncestor.Index)
                    {
                        returnValue = 1;
                    }

                }
            }
            return returnValue;
        }

        #endregion

        #region Private Methods

        private void ChangeSort(SortType typ)
        {
            if (typ == SortType.Presence)
            {
                this.TreeViewNodeSorter = new ContactListSorter();
                this.presenceToolStripMenuItem.Checked = true;
                this.alphaToolStripMenuItem.Checked = false;
            }
            else if (typ == SortType.AlphaPreserveEscalation)
            {
                this.TreeViewNodeSorter = new EscalationSorter();
                this.presenceToolStripMenuItem.Checked = false;
                this.alphaToolStripMenuItem.Checked = false;
            }
            else
            {
                // A null sorter makes TreeView.Sort use its default alphabetic order by label.
                this.TreeViewNodeSorter = null;
                this.presenceToolStripMenuItem.Checked = false;
                this.alphaToolStripMenuItem.Checked = true;
            }

            SortTree();
        }

        /// <summary>
        /// This routine will perform a select or unselect for the specified node if CTRL key was selected.
        /// </summary>
        /// <param name="node">This is the node to select or unselect.</param>
        private void CtrlSelectNode (TreeNode node)
        {
            if (!this.MultipleSelection)
            {
                SingleSelectNode(node);
                return;
            }
            // If this node is already selected then do an unselect
            if (false == selectedNodesList.Contains(node))
            {
                MarkNode(node, true);
                selectedNodesList.Add(node);
            }
            else
            {
                MarkNode(node, false);
                selectedNodesList.Remove(node);
            }

            // Set the last click to this node.
            lastClicked = node;
        }

        /// <summary>
        /// This routine will recursively process through the selection node and get the contacts.  If the node is a leaf node it will get the
        /// contact and perform a first in basis to make sure the same contact does not get added twice.
        /// </summary>
        /// <param name="contacts">This is the collection of contacts to build.</param>
        /// <param name="contactHash">This is the hash table of the contacts already in the contact collection.</param>
        /// <param name="selNode">Node to search in for more contacts.</param>
        private void GetContacts(ArrayList contacts, Hashtable contactHash, CommunicatorNode selNode)
        {
            if( null != selNode)
            {
                if (selNode.IsGroup())
                {
                    foreach( CommunicatorNode currNode in selNode.Nodes )
                    {
                        GetContacts(contacts, contactHash, currNode);
                    }
                }
                else
                {
                    // This should only be a ContactNode at this point.
                    ContactNode cNode  = selNode as ContactNode;

                    // The first occurrence wins; later nodes with the same name are skipped.
                    if( null != cNode && false == contactHash.ContainsKey(cNode.Name))
                    {
                        contacts.Add(cNode.Contact);
                        contactHash.Add(cNode.Name, cNode.Name);
                    }
                }
            }
        }

        /// <summary>
        /// This routine will check to see if the mouse click was on the icon for the tree view node.
        /// </summary>
        /// <param name="node">This is the node to check.</param>
        /// <param name="x">This is the X coordinate of the click.</param>
        /// <param name="y">This is the Y coordinate of the click.</param>
        /// <returns>Returns true if the click was on the icon.</returns>
        private bool HitIcon (TreeNode node, int x, int y)
        {
            int width = 0;

            if (null != this.ImageList)
                width = this.ImageList.ImageSize.Width;

            // The icon sits to the left of node.Bounds, which covers only the label, in a strip
            // one image wide. For example, with 16-pixel images and Bounds.Left = 40, x from 24 to
            // 40 counts as a hit.
            return (x >= node.Bounds.Left - width && x <= node.Bounds.Left && y >= node.Bounds.Top && y <= node.Bounds.Bottom);
        }

        /// <summary>
        /// Initializes the context menu by setting the enable/disable properties
        /// based on the type of nodes selected.
        /// </summary>
        private void InitMenu()
        {
            try
            {
                // Only one node is selected and it is a contact
                CommunicatorNode firstNode = selectedNodesList[0] as CommunicatorNode;
                bool oneContactSelected = (selectedNodesList.Count == 1) && (! firstNode.IsGroup());
                if (oneContactSelected)
                {
                    // Is it an advanced contact, eg. appointment compatible
                    ContactNode ctNode = firstNode as ContactNode;
                    if (ctNode != null)
                    {
                        // A contact without the advanced interface gets no card or calendar
                        // entries. The calendar text is still read from the node.
                        if (!( ctNode.Contact is IMessengerContactAdvanced ))
                            oneContactSelected = false;
                        calendarToolStripMenuItem.Text = ctNode.GetCalendarAvailability(); 
                    }
                }
                else
                    calendarToolStripMenuItem.Text = string.Empty;

                // Enable/Disable call option
                callToolStripMenuItem.Available = false;

                // Always enable the card for single contact
                cardToolStripMenuItem.Available = oneContactSelected;
                cardToolStripSeparator.Available = oneContactSelected;

                // Enable the calendar for a single node selection
                calendarToolStripMenuItem.Available = oneContactSelected;
                calendarToolStripSeparator.Available = oneContactSelected;

                sortToolStripMenuItem.Available = this.ShowMyContacts;

                if (MSOutlookAvailable)
                {
                    // Enable email option
                    emailToolStripMenuItem.Enabled = true;
                    emailToolStripMenuItem.ToolTipText = string.Empty;

                    // Screen capture can only be done if there is an active display.
                    // Disabled for PV mode (see #113834)
                    if (app != null)
                    {
                        try
                        {
                            // ActiveDisplay can throw a COMException when no display is usable.
                            // That case disables the screen capture entry.
                            Display activeDisp = app.ActiveDisplay;

                            // This will throw an exception when no More Options is selected.
                            // So catch it and turn the screen cap off.
                            if (activeDisp != null)
                            {
                                // A view-only display never offers the screen capture attachment.
                                screenCapToolStripMenuItem.Enabled = !IsViewOnly;
                                // The display reference obtained only for this check is released
                                // at once. The screen capture handler fetches its own.
                                if( Marshal.IsComObject(activeDisp) )
                                    Marshal.ReleaseComObject(activeDisp);
                            }
                            else
                                screenCapToolStripMenuItem.Enabled = false;
                        }
                        catch (COMException)
                        {
                            screenCapToolStripMenuItem.Enabled = false;
                        }
                    }
                    else
                        screenCapToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // Outlook is not installed so the options must be disabled.
                    emailToolStripMenuItem.Enabled = false;
                    emailToolStripMenuItem.ToolTipText = Resources.IDS_ERROR_OUTLOOK;
                }
            }
            catch (NullReferenceException ex)
            {
                FireMessage(ex);
            }
            catch (COMException ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// Marks the selected nodes.
        /// </summary>
        /// <param name="selected">Specifies if the nodes should be marked selected.</param>
        private void MarkSelectedNodes(bool selected)
        {
            foreach (Object selectedNode in selectedNodesList)
            {
                MarkNode((TreeNode)selectedNode, selected);
            }
        }

        /// <summary>
        /// This routine will handle the special key depress events.  It will return true if the key
        /// press has been processed.
        /// </summary>
        /// <param name="msg">The parameter that is passed to windows.</param>
        /// <param name="keyData">The key combination that was pressed.</param>
        /// <param name="lastSelectedNode">The last treenode selected.</param>
        /// <returns>Returns true if the keypress is handled and processed.</returns>
        private bool ProcessSpecialKeys (ref Message msg, Keys keyData, TreeNode lastSelectedNode)
        {
            bool handled = false;
            TreeNode node;
            switch (keyData & Keys.KeyCode)
            {
                // Left key was pressed, collpase selected node or move up to the parent.
                case Keys.Left:

                    // Check if the node is expanded
                    if (lastSelectedNode.Nodes.Count > 0 && lastSelectedNode.IsExpanded)
                    {
                        lastSelectedNode.Collapse();
                    }
                    else if (lastSelectedNode.Parent != null)
                    {
                        // Keyboard moves go through DelegatedAfterSelect, which by default is
                        // OnAfterSelect. ProcessSelection therefore applies the current
                        // ModifierKeys, so Shift plus an arrow extends the selection.
                        DelegatedAfterSelect(new TreeViewEventArgs(lastSelectedNode.Parent));
                    }
                    handled = true;
                    break;

                // Right key was pressed, expand the selected node or move to first sub node.
                case Keys.Right:

                    // Check if the node is not expanded
                    if (!lastSelectedNode.IsExpanded)
                    {
                        lastSelectedNode.Expand();
                    }
                    else if (lastSelectedNode.FirstNode != null)
                    {
                        DelegatedAfterSelect(new TreeViewEventArgs(lastSelectedNode.FirstNode));
                    }
                    handled = true;
                    break;

                // Up key was pressed, process the new selection.
                case Keys.Up:

                    // Get the previous node and select it.
                    node = GetPreviousNode(lastSelectedNode);
                    if (null != node)
                    {
                        DelegatedAfterSelect(new TreeViewEventArgs(node));
                    }
                    handled = true;
                    break;

                // Down key was pressed, process the new selection.
                case Keys.Down:

                    // Expand the node so that its sub nodes can be reached.
                    lastSelectedNode.Expand();

                    // Get the next node and select it.
                    node = GetNextNode(lastSelectedNode);
                    if (null != node)
                    {
                        DelegatedAfterSelect(new TreeViewEventArgs(node));
                    }
                    handled = true;
                    break;

                // Return key was pressed, bring up the context menu for the selected node.
                case Keys.Return:

                    // If the context menu is set and there is a node selected.
                    if (this.ContextMenuStrip != null && lastSelectedNode != null)
                    {
                        ShowContextMenu(lastSelectedNode);
                        handled = true;
                    }
                    break;
                // Otherwise just hand off the key press to the base.
                default:
                    // A plain Return with no context menu is left unhandled and returns false.
                    handled = base.ProcessCmdKey(ref msg, keyData);
                    break;
            }

            return handled;
        }


        /// <summary>
        /// Processes mouse double clicks
        /// </summary>
        /// <param name="button"></param>
        /// <param name="modKeys"></param>
        /// <param name="location"></param>
        private void ProcessDoubleClick(MouseButtons button, Keys modKeys, Point location)
        {
            // Only a plain left double click starts an IM. With Shift or Control held, the clicks
            // only change the selection.
            if ((button == MouseButtons.Left) &&
                modKeys != Keys.Shift &&
                modKeys != Keys.Control)
            {
                //Get the node
                TreeViewHitTestInfo hitInfo = this.HitTest(location);
                if (this.selectedNodesList.Count > 0 && hitInfo.Node != null)
                {
                    // A double click must land on the node label. Clicks on the indent, the plus
                    // sign or empty row space start nothing.
                    if (hitInfo.Node.Bounds.Contains(location))
                    {
                        this.DelegatedStartConversation.Invoke(CONVERSATION_TYPE.CONVERSATION_TYPE_IM);
                    }
                }
            }
        }


        /// <summary>
        /// This routine will process the selection of a node on the tree.
        /// </summary>
        /// <param name="node">This is the selected node.</param>
        /// <param name="modKeys">This is any modified key that was pressed like SHIFT or CTRL.</param>
        private void ProcessSelection (TreeNode node, Keys modKeys)
        {
            // The control draws selection itself with MarkNode colours instead of using the
            // TreeView's own selection. Clearing SelectedNode stops the native highlight from
            // adding to the custom one, and it lets the same node be picked again on a later
            // click.
            lastSelected = node;
            // Set the selected node to null so multiple selects are not done.
            SelectedNode = null;		

            // If they allow multiple selection then process it.
            if (MultipleSelection)
            {
                switch (modKeys)
                {
                    case Keys.Control:
                        CtrlSelectNode(node);
                        break;
                    case Keys.Shift:
                        ShiftSelectNode(node);
                        break;
                    default:
                        SingleSelectNode(node);
                        break;
                }
            }
            else
                SingleSelectNode(node);
        }


        /// <summary>
        /// Selects a node and all nodes up to and including the prior marked node
        /// </summary>
        /// <param name="node"></param>
        private void ShiftSelectNode (TreeNode node)
        {
            // If we don't have a last click then do a normal single select
            // or if multi select is not allowed then do a single select.
            if (lastClicked == null || !MultipleSelection)
            {
                SingleSelectNode(node);
                return;
            }

            // Unselect everything in order to select the new stuff.
            MarkSelectedNodes(false);
            selectedNodesList.Clear();	

            // Shift-clicking the anchor itself selects it only if it is a contact.
            if (lastClicked == node)
            {
                CommunicatorNode cNode = node as CommunicatorNode;
                if (cNode != null && !(cNode.IsGroup()))
                    selectedNodesList.Add(node);
                MarkSelectedNodes(true);
                lastSelected = node;
                return;
            }

            TreeNode topNode = lastClicked;
            TreeNode endNode;
            int comp = -2;
            try
            {
                // CompareNodeOrder throws ArgumentException (or ArgumentNullException) for an
                // invalid pair. The result then stays -2, and that sentinel ends the shift-select,
                // leaving the selection cleared.
                comp = CompareNodeOrder(topNode, node);
            }
            catch (ArgumentException)
            {
            }
            if (comp == -2) return;
            else if (comp <= 0)
            {
                // The node came before the last node that was selected or were on the same level
                endNode = node;
            }
            else
            {
                // The node came after the last node that was selected.
                endNode = topNode;
                topNode = node;
            }
            // Start adding the nodes between lastNode and node.
            // Add nodes from first to last
            do
            {
                if (topNode != null)
                {
                    CommunicatorNode cNode = topNode as CommunicatorNode;
                    if (cNode != null && !(cNode.IsGroup()))
                        selectedNodesList.Add(topNode);

                    if (topNode == endNode)
                        break;
                    topNode = GetNextNode(topNode);
                }
            } while (topNode != null && endNode != topNode);
            // Don't forget the last node..
            
            CommunicatorNode cNd = endNode as CommunicatorNode;
            if (cNd != null && !(cNd.IsGroup()))
                selectedNodesList.Add(endNode);

            // Finally mark all the nodes in the range.
            MarkSelectedNodes(true);
        }

        /// <summary>
        /// This routine will ahndle the actions to take while showing the context menu.
        /// </summary>
        /// <param name="node">This is the selected node that wa the cause of the menu.</param>
        private void ShowContextMenu(TreeNode node)
        {
            if (null != this.ContextMenuStrip)
            {
                int width = 0;

                if (null != this.ImageList)
                    width = this.ImageList.ImageSize.Width;

                // The menu opens just under the node, aligned with the left edge of its icon.
                this.ContextMenuStrip.Show(this, new Point(node.Bounds.Location.X - width, node.Bounds.Location.Y + node.Bounds.Height));
            }
        }

        /// <summary>
        /// This routine will select the node and then remove the selection for the other ndoes.
        /// </summary>
        /// <param name="node">This is the node that was selected.</param>
        private void SingleSelectNode (TreeNode node)
        {
            // Unselect everything in order to select the new stuff.
            MarkSelectedNodes(false);

            if (selectedNodesList.Count > 0)
                selectedNodesList.Clear();	

            MarkNode(node, true);		// Mark the node for selection color
            selectedNodesList.Add(node);

            lastClicked = node;
        }


        /// <summary>
        /// Starts a new communicator conversation by displaying an invitation dialog to the user
        /// </summary>
        /// <param name="typ">The type of conversation to start</param>
        private void StartConversation( CONVERSATION_TYPE typ )
        {
            try
            {
                if( gateway != null )
                {
                    // Get the list of unique contacts to send the message to.
                    ArrayList contacts = new ArrayList();
                    // The hashtable is keyed by node name (the sign-in address), so a contact
                    // reached through several selected groups is added only once.
                    Hashtable contactHash = new Hashtable(10);
                    foreach( CommunicatorNode node in selectedNodesList )
                    {
                        GetContacts(contacts, contactHash, node);
                    }

                    // Do not conversate with yourself if its the only contact in the list
                    if (contacts.Count == 1 && null != communicatorObj)
                    {
                        IMessengerContact me = contacts[0] as IMessengerContact;
                        if (null != me && me.SigninName == communicatorObj.MySigninName)
                        {
                            FireMessage(Resources.IDS_WARNING_MESSAGE_SELF, MessageTypes.Warning);
                            return;
                        }
                    }

                    // Start the conversation
                    gateway.StartConversation((int)typ, contacts, Resources.IDS_CONVERSATION);
                }
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// This routine will update a contact.  This includes updating the status and the name.
        /// </summary>
        /// <param name="contactIn">This is the contact that was updated.</param>
        /// <param name="typ">Indicates what was updated.</param>
        private void UpdateContact (object contactIn, UpdateType typ)
        {
            // Get the contact that was passed in.
            IMessengerContact contact = contactIn as IMessengerContact;
            if (null != contact)
            {
                // get the node the contact is stored in.
                TreeNode [] nodes = Nodes.Find(contact.SigninName, true);
                if (nodes.Length != 0)
                {	// Found a node with the text, reset the text.
                    for (int i = 0 ; i < nodes.Length ; i++)
                    {
                        ContactNode node = nodes[i] as ContactNode;
                        if (null != node)
                        {
                            // Update the image to show the user as either offline or online..
                            if ((typ == UpdateType.Status) || (typ == UpdateType.All))
                                node.Update();

                            // Update the name of the user in the control.
                            if ((typ == UpdateType.Name) || (typ == UpdateType.All))
                                node.Text = contact.FriendlyName;
                        }
                    }
                    // In AlphaPreserveEscalation order, presence and name changes do not schedule
                    // a resort, so escalation order is left alone.
                    if( this.Sortation != SortType.AlphaPreserveEscalation )
                        sortTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Updates the description of all the groups.
        /// </summary>
        private void UpdateGroups()
        {
            GroupNode groups;
            TreeNode container = null;
            if (ShowMyContacts)
                container = Nodes[Resources.IDS_COMMUNICATOR_CONTACTS];
            foreach (CommunicatorNode node in (null != container ? container.Nodes : Nodes))
            {
                if (node.IsGroup())
                {
                    groups = node as GroupNode;
                    if (null != groups)
                        groups.Update();
                }
            }
            sortTimer.Enabled = true;
        }

        #endregion

        #region Communicator Event Handlers

        /// <summary>
        /// When the contact is added to a group.
        /// </summary>
        /// <param name="hr">Error routine, is not important.</param>
        /// <param name="pMGroup">The group the contact/group is being added to.</param>
        /// <param name="pMContact">The contact being added.</param>
        private void Communicator_OnContactAddedToGroup(int hr, object pMGroup, object pMContact)
        {
            try
            {
                if (!myContacts)
                    return;

                IMessengerContact pContact = pMContact as IMessengerContact;
                IMessengerGroup pGroup = pMGroup as IMessengerGroup;

                // Communicator events may arrive off the UI thread. Invoke runs the tree change on
                // the thread that owns the control.
                if (InvokeRequired)
                    Invoke(new ModifyGroupDelegate(AddContactToGroup), new object[] { pGroup.Name, pContact });
                else
                    AddContactToGroup(pGroup.Name, pContact);
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }

        }

        /// <summary>
        /// This routine is called whenever the user is 'Blocked' or 'Unblocked'.
        /// </summary>
        /// <param name="hr">Error code, is not important.</param>
        /// <param name="pContact">The contact that was changed.</param>
        /// <param name="pBoolBlock">Wether to block or unblock the contact.</param>
        private void Communicator_OnContactBlockChange(int hr, object pContact, bool pBoolBlock)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new UpdateDelegate(UpdateContact), new object[] { pContact, UpdateType.Status });
                else
                    UpdateContact(pContact, UpdateType.Status);
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// This routine is called whenever someone changes a contact's name.
        /// </summary>
        /// <param name="hr">This error code is not important for this routine.</param>
        /// <param name="pMContact">The contact that updated their name.</param>
        /// <param name="bstrPrevFriendlyName">The old name.</param>
        private void Communicator_OnContactFriendlyNameChange(int hr, object pMContact, string bstrPrevFriendlyName)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new UpdateDelegate(UpdateContact), new object[] { pMContact, UpdateType.Name });
                else
                    UpdateContact(pMContact, UpdateType.Name);
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }

        }

        /// <summary>
        /// Called when the contact was removed from a group.
        /// </summary>
        /// <param name="hr">Error routine, is not important.</param>
        /// <param name="pMGroup">The group the contact was removed from.</param>
        /// <param name="pMContact">The contact that was removed</param>
        private void Communicator_OnContactRemovedFromGroup(int hr, object pMGroup, object pMContact)
        {
            try
            {
                // Removal events that arrive while the user is offline or disconnecting are
                // ignored. The tree keeps its contents through sign-out instead of emptying group
                // by group.
                if (!myContacts || communicatorObj.MyStatus == MISTATUS.MISTATUS_OFFLINE
                    || communicatorObj.MyStatus == MISTATUS.MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER)
                    return;

                IMessengerContact pContact = pMContact as IMessengerContact;
                IMessengerGroup pGroup = pMGroup as IMessengerGroup;

                if (InvokeRequired)
                    Invoke(new ModifyGroupDelegate(RemoveContactFromGroup), new object[] { pGroup.Name, pContact });
                else
                    RemoveContactFromGroup(pGroup.Name, pContact);
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// This routine will handle cases where the status of a contact changed.
        /// </summary>
        /// <param name="pMContact">The contact object that changed.</param>
        /// <param name="mStatus">The status of the contact.</param>
        private void Communicator_OnContactStatusChange(object pMContact, MISTATUS mStatus)
        {
            try
            {
                if (InvokeRequired)
                    Invoke(new UpdateDelegate(UpdateContact), new object[] { pMContact, UpdateType.Status });
                else
                    UpdateContact(pMContact, UpdateType.Status);
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// Called when a group is added.
        /// </summary>
        /// <param name="hr">Error code not important for this method.</param>
        /// <param name="pMGroup">The group node that was added.</param>
        private void Communicator_OnGroupAdded(int hr, object pMGroup)
        {
            try
            {
                if (!myContacts)
                    return;

                IMessengerGroup group = pMGroup as IMessengerGroup;

                if (null != group)
                {
                    if (InvokeRequired)
                        Invoke(new AddGroupDelegate(AddGroup),
                            new object[] {group, NotificationGroupType.MYCONTACTS});
                    else
                        AddGroup(group, NotificationGroupType.MYCONTACTS);
                }
                else
                    throw new ArgumentNullException("pMGroup");
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// Called when the group name changed.
        /// </summary>
        /// <param name="hr">Not important for this method.</param>
        /// <param name="pMGroup">the group with a new name.</param>
        private void Communicator_OnGroupNameChanged(int hr, object pMGroup)
        {
            try
            {
                if (!myContacts)
                    return;

                if (InvokeRequired)
                    Invoke(new NoParmDelegate(UpdateGroups));
                else
                    UpdateGroups();
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// Called when the group is removed.
        /// </summary>
        /// <param name="hr">Not important for this method.</param>
        /// <param name="pMGroup">The group that was removed.</param>
        private void Communicator_OnGroupRemoved(int hr, object pMGroup)
        {
            try
            {
                // The same offline guard applies as for contact removal, so groups are not dropped
                // during sign-out.
                if (!myContacts || communicatorObj.MyStatus == MISTATUS.MISTATUS_OFFLINE
                    || communicatorObj.MyStatus == MISTATUS.MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER)
                    return;

                IMessengerGroup group = pMGroup as IMessengerGroup;

                if (null != group)
                {
                    if (InvokeRequired)
                        Invoke(new StringArgDelegate(RemoveGroup), new object[] {group.Name});
                    else
                        RemoveGroup(group.Name);
                }
                else
                    throw new ArgumentNullException("pMGroup");
            }
            catch (COMException err)
            {
                FireMessage(Interop.GetComError(err), MessageTypes.Error);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        /// <summary>
        /// Sorting resets the scroll position and the custom highlight. The scroll position is
        /// saved before Sort() and put back afterwards, and the selected nodes are marked again so
        /// that selectedNodesList and the colours on screen stay in step.
        /// </summary>
        void SortTree()
        {
            try
            {
                Point scrollpos = Utilities.EnvNativeMethods.GetControlScrollPos(this);
                this.Sort();
                Utilities.EnvNativeMethods.SetControlScrollPos(this, scrollpos);

                // Sorting causes the selection to be restored to the old color for some reason, but the
                // selected node list is untouched, so fix them.
                MarkSelectedNodes(true);
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
        }

        #endregion

        #region Win Form Designer Generated Code
        /// <summary>
        /// Initializes all the UI elements of this control
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactTreeView));
            this.contactsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.calendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.instantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noAttachmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenCapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alphaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortTimer = new System.Windows.Forms.Timer(this.components);
            this.contactsContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            this.contactsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calendarToolStripMenuItem,
            this.calendarToolStripSeparator,
            this.instantToolStripMenuItem,
            this.emailToolStripMenuItem,
            this.callToolStripMenuItem,
            this.cardToolStripSeparator,
            this.sortToolStripMenuItem,
            this.cardToolStripMenuItem});
            this.contactsContextMenuStrip.Name = "contactsContextMenuStrip";
            resources.ApplyResources(this.contactsContextMenuStrip, "contactsContextMenuStrip");
            this.contactsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ContactsContextMenuStrip_Opening);
            this.calendarToolStripMenuItem.Image = global::OSIsoft.PB.PINotifications.Properties.Resources.Calendar_scheduleHS;
            resources.ApplyResources(this.calendarToolStripMenuItem, "calendarToolStripMenuItem");
            this.calendarToolStripMenuItem.Name = "calendarToolStripMenuItem";
            this.calendarToolStripSeparator.Name = "calendarToolStripSeparator";
            resources.ApplyResources(this.calendarToolStripSeparator, "calendarToolStripSeparator");
            this.instantToolStripMenuItem.Name = "instantToolStripMenuItem";
            resources.ApplyResources(this.instantToolStripMenuItem, "instantToolStripMenuItem");
            this.instantToolStripMenuItem.Click += new System.EventHandler(this.InstantToolStripMenuItem_Click);
            this.emailToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noAttachmentsToolStripMenuItem,
            this.screenCapToolStripMenuItem});
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            resources.ApplyResources(this.emailToolStripMenuItem, "emailToolStripMenuItem");
            this.noAttachmentsToolStripMenuItem.Name = "noAttachmentsToolStripMenuItem";
            resources.ApplyResources(this.noAttachmentsToolStripMenuItem, "noAttachmentsToolStripMenuItem");
            this.noAttachmentsToolStripMenuItem.Click += new System.EventHandler(this.NoAttachmentsToolStripMenuItem_Click);
            this.screenCapToolStripMenuItem.Name = "screenCapToolStripMenuItem";
            resources.ApplyResources(this.screenCapToolStripMenuItem, "screenCapToolStripMenuItem");
            this.screenCapToolStripMenuItem.Click += new System.EventHandler(this.ScreenCapToolStripMenuItem_Click);
            this.callToolStripMenuItem.Name = "callToolStripMenuItem";
            resources.ApplyResources(this.callToolStripMenuItem, "callToolStripMenuItem");
            this.callToolStripMenuItem.Click += new System.EventHandler(this.CallToolStripMenuItem_Click);
            this.cardToolStripSeparator.Name = "cardToolStripSeparator";
            resources.ApplyResources(this.cardToolStripSeparator, "cardToolStripSeparator");
            this.sortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alphaToolStripMenuItem,
            this.presenceToolStripMenuItem});
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            resources.ApplyResources(this.sortToolStripMenuItem, "sortToolStripMenuItem");
            this.alphaToolStripMenuItem.Name = "alphaToolStripMenuItem";
            resources.ApplyResources(this.alphaToolStripMenuItem, "alphaToolStripMenuItem");
            this.alphaToolStripMenuItem.Click += new System.EventHandler(this.OnSortChange);
            this.presenceToolStripMenuItem.Checked = true;
            this.presenceToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.presenceToolStripMenuItem.Name = "presenceToolStripMenuItem";
            resources.ApplyResources(this.presenceToolStripMenuItem, "presenceToolStripMenuItem");
            this.presenceToolStripMenuItem.Click += new System.EventHandler(this.OnSortChange);
            this.cardToolStripMenuItem.Name = "cardToolStripMenuItem";
            resources.ApplyResources(this.cardToolStripMenuItem, "cardToolStripMenuItem");
            this.cardToolStripMenuItem.Click += new System.EventHandler(this.CardToolStripMenuItem_Click);
            this.sortTimer.Interval = 30000;
            this.sortTimer.Tick += new System.EventHandler(this.SortTimer_Tick);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ContextMenuStrip = this.contactsContextMenuStrip;
            this.LineColor = System.Drawing.Color.Black;
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ContactTreeView_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ContactTreeView_MouseClick);
            this.contactsContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// The timer is one-shot. Changes switch it on, and the first tick sorts and switches it
        /// off, so bursts of changes cause a single sort per interval.
        /// </summary>
        private void SortTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new NoParmDelegate(SortTree));
            else
                SortTree();
            // The timer is disabled after the sort, so a change made during the sort still leaves
            // it off until the next change.
            sortTimer.Enabled = false;
        }

        /// <summary>
        /// Cancels the context menu when nothing is selected, otherwise prepares its items.
        /// </summary>
        private void ContactsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // With no selection the menu does not open at all, so the menu actions never run with
            // an empty list.
            if (selectedNodesList.Count < 1)
            {
                e.Cancel = true;
                return;
            }
            InitMenu();
        }

        /// <summary>
        /// Selects the node under a right click, or shows the context menu when the icon
        /// of a selected node is clicked.
        /// </summary>
        private void ContactTreeView_MouseClick(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hitInfo = this.HitTest(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an unselected node selects it through SelectedNode, which
                // raises AfterSelect. A right click inside an existing multi-selection keeps that
                // selection for the menu.
                if (!selectedNodesList.Contains(hitInfo.Node))
                {
                    SelectedNode = hitInfo.Node;
                }
            }
            else if (e.Button == MouseButtons.Left && hitInfo.Node != null
                && HitIcon(hitInfo.Node, e.X, e.Y) && selectedNodesList.Contains(hitInfo.Node))
            {
                ShowContextMenu(hitInfo.Node);
            }
        }

        /// <summary>
        /// Starts an instant message conversation on a double click.
        /// </summary>
        private void ContactTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ProcessDoubleClick(e.Button, ModifierKeys, e.Location);
        }

        /// <summary>
        /// Event handler for a screen cap mail item
        /// </summary>
        private void ScreenCapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (null != Application)
                {
                    // Create the email message with a screen capture
                    string displayName = string.Empty;
                    string filePath = string.Empty;
                    Display disp = null;
                    try
                    {
                        // Attempt to create the captured display
                        disp = CreateScreencap(ref displayName, ref filePath);
                    }
                    catch (COMException)
                    {
                    }

                    // Send the email
                    if (null != gateway)
                    {
                        // No mail is sent when the capture failed or produced no file. In that
                        // case no message is shown either.
                        if (null != disp && filePath != null && filePath.Length > 0)
                        {
                            // Does this display have a file path
                            string body;
                            // When the display has a saved path, the mail body uses that full
                            // path. An unsaved display uses the derived name instead.
                            if (disp.Path.Trim().Length > 0)
                                body = string.Format(
                                   System.Globalization.CultureInfo.CurrentCulture,
                                   Resources.IDS_MAIL_SC_HTML_BODY, disp.Path, disp.StartTime, disp.EndTime);
                            else
                                body = string.Format(
                                    System.Globalization.CultureInfo.CurrentCulture,
                                    Resources.IDS_MAIL_SC_HTML_BODY, displayName, disp.StartTime, disp.EndTime);

                            gateway.SendEmail(GetRecipients(), null,
                                Communicator.MySigninName, body,
                                string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                Resources.IDS_MAIL_SC_SUBJECT, displayName),
                                filePath,
                                true);

                            // Display the message informing the user the mail was sent.
                            FireMessage(Resources.IDS_MAIL_SENT, MessageTypes.Info);

                            // Cleanup
                            System.IO.File.Delete(filePath);
                        }
                    }
                    else
                        FireMessage(Resources.IDS_ERROR_NO_COMMUNICATIONS, MessageTypes.Error);
                }
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Event handler for a call plain mail item
        /// </summary>
        private void NoAttachmentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (null != gateway)
                {
                    gateway.SendEmail(GetRecipients(), null,
                        Communicator.MySigninName, string.Empty,
                        string.Empty,
                        null,
                        true);

                    // Display the message informing the user the mail was sent.
                    FireMessage(Resources.IDS_MAIL_SENT, MessageTypes.Info);
                }
                else 
                    FireMessage( Resources.IDS_ERROR_NO_COMMUNICATIONS, MessageTypes.Error );
            }
            catch (Exception ex)
            {
                FireMessage(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ToggleSort()
        {
            // Both checks are flipped here, and the Sortation setter then sets them again through
            // ChangeSort, so they end consistent with the chosen sort.
            this.presenceToolStripMenuItem.Checked = !this.presenceToolStripMenuItem.Checked;
            this.alphaToolStripMenuItem.Checked = !this.alphaToolStripMenuItem.Checked;

            if (this.presenceToolStripMenuItem.Checked)
                this.Sortation = ContactTreeView.SortType.Presence;
            else
                this.Sortation = ContactTreeView.SortType.Alphabetic;


        }

        #endregion

        #region Context Menu Event Handlers


        /// <summary>
        /// This routine will generate a recipients list of the selected nodes.
        /// </summary>
        /// <returns>Returns a string of the recipients.</returns>
        private string GetRecipients()
        {
            StringBuilder recipients = new StringBuilder();

            Hashtable contactHash = new Hashtable();
            ArrayList contacts = new ArrayList();
            for (int i = 0; i < this.SelectedNodes.Count; i++)
            {
                CommunicatorNode commuNode = this.SelectedNodes[i] as CommunicatorNode;
                GetContacts(contacts, contactHash, commuNode);
            }

            for (int j = 0; j < contacts.Count; j++)
            {
                IMessengerContact contact = contacts[j] as IMessengerContact;

                if (null != contact)
                {
                    if (j > 0)
                        recipients.Append(";");

                    recipients.Append(contact.SigninName);
                }
            }
            return recipients.ToString();
        }

        /// <summary>
        /// Creates the display that is saved off and sent through mail.
        /// </summary>
        /// <param name="displayName">Name of the display.</param>
        /// <param name="filePath">Path to store the display on disk.</param>
        /// <returns>A reference to the display.</returns>
        private Display CreateScreencap(ref string displayName, ref string filePath)
        {
            // Get the current and active display.
            Display currDisplay = Application.ActiveDisplay;

            // The file name is after the last path separator, '\' or '/'.
            string[] currArray = currDisplay.Path.Split('\\', '/');
            if (currArray.Length > 0)
                displayName = currArray[currArray.Length - 1];

            // Now we need to see if the file was stored on a server.  the '!' seperates the server path from the file name.
            currArray = displayName.Split('!');
            if (currArray.Length > 0)
                displayName = currArray[currArray.Length - 1];

            // Get the name of the file without the extension.
            currArray = displayName.Split('.');
            if (currArray.Length > 0)
                displayName = currArray[0];

            // Check to see if the name is not empty if its empty then set the name to Unsaved.
            if (string.IsNullOrEmpty(displayName.Trim()))
                displayName = Resources.IDS_DISPLAY_UNSAVED;

            // Create the file path out of the temp path and the file name.
            filePath = System.IO.Path.GetTempPath() + displayName + ".png";

            // Take the screenshot.
            currDisplay.SaveAs(filePath, pbpdFILEFORMAT.pbpdFileFormatPNG);

            return currDisplay;
        }
        #endregion

        #region OnClick Event Handlers

        /// <summary>
        /// Event handler for a instant message mail item
        /// </summary>
        private void InstantToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Start the conversation
            this.StartConversation(CONVERSATION_TYPE.CONVERSATION_TYPE_IM);
        }

        /// <summary>
        /// Event handler for a call menu item
        /// </summary>
        private void CallToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Start the call
            this.StartConversation(CONVERSATION_TYPE.CONVERSATION_TYPE_PHONE);
        }

        #endregion

        #region Event Firing Routines

        /// <summary>
        /// Fires a message event to display to the user.  This method makes sure that the call is done
        /// on the correct thread to avoid InvalidOperationException.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="type">The type of message event to display.</param>
        private void FireMessage(string message, MessageTypes type)
        {
            // Listeners always run on the UI thread, because Invoke marshals calls from event
            // threads.
            if (InvokeRequired)
                this.Invoke(new MessageDelegate(this.OnMessage), new object[] { new MessageEventArgs(message, type) });
            else
                this.OnMessage(new MessageEventArgs(message, type));
        }

        /// <summary>
        /// Fires a message event to display to the user.  This method makes sure that the call is done
        /// on the correct thread to avoid InvalidOperationException.
        /// </summary>
        /// <param name="ex">The exception that occurred.</param>
        private void FireMessage(Exception ex)
        {
            if (InvokeRequired)
                this.Invoke(new MessageDelegate(this.OnMessage), new object[] { new MessageEventArgs(ex) });
            else
                this.OnMessage(new MessageEventArgs(ex));
        }

        #endregion

        private void CardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Make sure that there is only one contact to get the card from.
            if (this.SelectedNodes.Count == 1)
            {
                // Now make sure that the selected item is not a group.
                ContactNode node = this.SelectedNodes[0] as ContactNode;
                if (node != null)
                {
                    IMessengerContactAdvanced contactAdvanced = node.Contact as IMessengerContactAdvanced;
                    if (contactAdvanced != null)
                    {
                        this.DelegatedContactCard(contactAdvanced);
                    }
                    else
                        FireMessage(Resources.IDS_WARNING_INCOMPATIBLE_CONTACT,
                            MessageTypes.Warning);
                }
                else
                    FireMessage(Resources.IDS_WARNING_INCOMPATIBLE_CONTACT,
                        MessageTypes.Warning);
            }
        }

        private void OnSortChange(object sender, EventArgs e)
        {
            this.ToggleSort();
        }
    }
}
