using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Specifies files and OLE objects attached to or embedded in an Outlook message.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("0006303C-0000-0000-C000-000000000046"), System.Reflection.DefaultMember("Item")]
    public interface Attachments : System.Collections.IEnumerable
    {
        /// <summary>
        /// Source is usually a file path. Type, Position and DisplayName are optional VARIANTs, so
        /// pass Type.Missing to leave them out. Type takes an OlAttachmentType value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(101)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Microsoft.Office.Interop.Outlook.Attachment Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Source, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Position, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DisplayName);
    }

    /// <summary>
    /// Specifies the type of attachment.
    /// </summary>
    public enum OlAttachmentType
    {
        /// <summary>
        /// Specifies that a copy of the file has been included as an attachment.
        /// </summary>
        olByValue = 1,

        /// <summary>
        /// Specifies that a shortcut to the file has been included as an attachment.
        /// </summary>
        olByReference = 4,

        /// <summary>
        /// Specifies that an Outlook item has been embedded.
        /// </summary>
        olEmbeddeditem = 5,

        /// <summary>
        /// Specifies that an OLE object is embedded in the Outlook item.
        /// </summary>
        olOLE = 6,
    }

    /// <summary>
    /// Specifies the format of the body of an item.
    /// </summary>
    public enum OlBodyFormat
    {
        /// <summary>
        /// No format for the message body has been assigned.
        /// </summary>
        olFormatUnspecified = 0,

        /// <summary>
        /// The body of the item is formatted in plain text.
        /// </summary>
        olFormatPlain = 1,

        /// <summary>
        /// The body of the item is formatted in HTML
        /// </summary>
        olFormatHTML = 2,

        /// <summary>
        /// The body of the item is formatted in Rich Text.
        /// </summary>
        olFormatRichText = 3,
    }

    /// <summary>
    /// Specifies the type of an Outlook Item.
    /// </summary>
    public enum OlItemType
    {
        /// <summary>
        /// A MailItem object.
        /// </summary>
        olMailItem = 0,

        /// <summary>
        /// An AppointmentItem object.
        /// </summary>
        olAppointmentItem = 1,

        /// <summary>
        /// A ContactItem object.
        /// </summary>
        olContactItem = 2,

        /// <summary>
        /// A TaskItem object.
        /// </summary>
        olTaskItem = 3,

        /// <summary>
        /// A JournalItem object.
        /// </summary>
        olJournalItem = 4,

        /// <summary>
        /// A NoteItem object.
        /// </summary>
        olNoteItem = 5,

        /// <summary>
        /// A PostItem object.
        /// </summary>
        olPostItem = 6,

        /// <summary>
        /// A DistListItem object
        /// </summary>
        olDistributionListItem = 7,
    }

    /// <summary>
    /// Embedded interop type for the Outlook application object. Only CreateItem is declared, and
    /// only members declared here can be called through this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("00063001-0000-0000-C000-000000000046")]
    public interface _Application
    {
        /// <summary>
        /// Returns an untyped IDispatch object. Callers cast the result to the item interface that
        /// matches ItemType, such as _MailItem for olMailItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(266)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateItem([System.Runtime.InteropServices.In] Microsoft.Office.Interop.Outlook.OlItemType ItemType);
    }

    /// <summary>
    /// Interop type for a mail item. It is bound to the Outlook type library through the Guid,
    /// so the Guid must stay exactly as it is.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("00063034-0000-0000-C000-000000000046")]
    public interface _MailItem
    {
        /// <summary>
        /// The DispId must equal the one in the Outlook type library. Late-bound calls are
        /// dispatched by this number, not by the member name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63509)]
        Microsoft.Office.Interop.Outlook.Attachments Attachments { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(63509)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// The subject is marshalled as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(55)]
        string Subject
        {
            // The getter and setter must keep the same DispId as the property.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(55)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The value is passed in only and is converted from a managed string to a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(55)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Modal is an optional VARIANT. Pass Type.Missing to use the Outlook default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(61606)]
        void Display([System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Modal);

        /// <summary>
        /// CC holds a single string of recipients. It is not a list.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3587)]
        string CC
        {
            // Getter of the CC recipient string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3587)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Setter of the CC recipient string, passed as a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3587)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// When the body is set through HTMLBody, BodyFormat should agree with olFormatHTML.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62468)]
        string HTMLBody
        {
            // Getter of the HTML body text.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(62468)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Setter of the HTML body text, passed as a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(62468)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// To holds a single string of primary recipients.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3588)]
        string To
        {
            // Getter of the To recipient string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3588)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Setter of the To recipient string, passed as a BSTR.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3588)][param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Sends the item without showing it. Display is the path that shows the composer first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(61557)]
        void Send();

        /// <summary>
        /// Takes an OlBodyFormat value, and the numbers pass straight through COM. Keep the enum
        /// values as they are.
        /// </summary>
        [System.Runtime.InteropServices.DispId(64073)]
        Microsoft.Office.Interop.Outlook.OlBodyFormat BodyFormat
        {
            // Getter of the body format.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(64073)]
            get;
            // Setter of the body format.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(64073)][param: System.Runtime.InteropServices.In]
            set;
        }
    }
}

namespace OSIsoft.PB.Utilities
{
    /// <summary>
    /// This will contain all the relevant information to compute the value of tag across
    /// different tag-types at a point of time. Country specific tags/ digital states and
    /// associated variables will be here
    /// </summary>
    public struct TagDetails
    {
        /// <summary>
        /// Reference to the symbol object.
        /// </summary>
        public PBObjLib.Symbol symbol;

        /// <summary>
        /// Reference to the multistate object.
        /// </summary>
        public PBObjLib.MultiState multiState;

        /// <summary>
        /// Value of cursor count for the first cursor for a symbol.
        /// </summary>
        public short cursorCount;

        /// <summary>
        /// Cursor timestamp.
        /// </summary>
        public double dCursorUTCTime;

        /// <summary>
        /// Flag to indicate if the iteration over tagDetails structure array has reached the first cursor for the symbol.
        /// </summary>
        public bool bFirstCursor;

        /// <summary>
        /// The list tag name
        /// </summary>
        public string listTagName;

        /// <summary>
        /// The full tag name sent by the displays to the SpecialTimeTag.dll -  this will have the indexing (if any) attached. An example of tagName will be leg_power_pv[0],leg_power_pv[1], etc.
        /// </summary>
        public string tagName;

        /// <summary>
        /// The resolved tag name sent by the displays to the SpecialTimeTag.dll: This will identify the type of the tag to retrive the corresponding value and will be stripped of any tag indexing details.
        /// </summary>
        public string resolvedTagName;

        /// <summary>
        /// The full tag name with Embedded PI Server name i.e. PIServerName\PITagName
        /// </summary>
        public string resolvedTagName_AF2;

        /// <summary>
        /// Enumerated value describing tagInfoType.
        /// </summary>
        public PBObjLib.pbTagInfoType tagInfoType;

        /// <summary>
        /// Flag to indicate if tag is AF dataset.
        /// </summary>
        public bool isAFDataset;

        //Additional fields for PI & Toolkit tag

        /// <summary>
        /// The name of the PI Server.
        /// </summary>
        public string PIServerName;

        /// <summary>
        /// A reference to the PI Server object.
        /// </summary>
        public PISDK.Server PIServer;

        /// <summary>
        /// The PI tag name.
        /// </summary>
        public string PITagName;

        /// <summary>
        /// The point type.
        /// </summary>
        public string PointType;

        /// <summary>
        /// The number format.
        /// </summary>
        public string numberFormat;

        /// <summary>
        /// Flag to indicate is the PI data is to be shown as UOM.
        /// </summary>
        public bool showUOM;

        /// <summary>
        /// Flag to indicate if the PI data is to be shown with a time format.
        /// </summary>
        public bool timeFormat;

        /// <summary>
        /// The start time for the PI Archive data.
        /// </summary>
        public double dStartTime;

        /// <summary>
        /// The end time for the PI Archive time.
        /// </summary>
        public double dEndTime;

        /// <summary>
        /// Whether the AF Config string is an AF Simple Config String.
        /// </summary>
        public bool isSimpleAFConfigString;
    }
}

namespace OSIsoft.PB.Utilities.AFWrappers
{
    /// <summary>
    /// Interface for AF Global Classes to restore actual AF objects
    /// to persist/restore.
    /// These global classes allow us to persist minimal(only the info needed to restore the actual AF object)
    /// The global class will retain the actual object as an instance variable once restored(after the first time the resolved AF object is accessed).
    /// </summary>
    public interface IAFGlobalRestorer
    {
        /// <summary>
        /// Method that needs to be implemented by global class to restore the AF object from the persisted data.
        /// AbstractAFGlobalObject implements a RestoreObject with this signature and calls this method.
        /// So, implementors of this interface need not implement RestoreObject method. 
        /// </summary>
        /// <param name="persistenceData">The data to create the actual object.</param>
        /// <param name="context">The restore context.</param>
        /// <returns>The real AF object</returns>
        object RestoreObject(string persistenceData, Dictionary<string, object> context);

        /// <summary>
        /// Method to restore references to the set of AF Servers used in a Global Class's object tree.
        /// This is used when the shared library is restoring AF Servers for a Global Class by calling the RestoreServers method
        /// on the Global Class implementation. I.e. called from the Global Class RestoreServers method.
        /// </summary>
        /// <param name="persistenceData">The data to create the actual server objects.</param>
        /// <param name="errors">Any errors while restoring the object - these errors will then be displayed to user by Orb.</param>
        /// <param name="context">The restore context.</param>
        /// <returns>The dictionary containing the server objects restored or referenced. 
        ///	The dictionary contains key value pairs where serverName is key and the server object restored the
        ///	hold the value. Attributes will use this key(serverName) to resolve the server when restoring.
        /// Note that if caching is supported by the implementing class then this dictionary will have to contain all the entries
        /// in the Cache dictionary per persisted object instance and the exact same references to the referenced entities should be returned,
        /// so that two objects referencing same server actually reference the same server object</returns>
        Dictionary<string, object> RestoreServers(string persistenceData, IList<Exception> errors, Dictionary<string, object> context);
    }
}

namespace OSIsoft.PB.Utilities.AddInCom
{
    /// <summary>
    /// Delegate for results returned by the Server.
    /// </summary>
    /// <param name="Reply">JSON object that the server replies.</param>
    public delegate void DelegateMessage(object Reply);
}

// The MessageTypes built is the one in Exceptions/MessageEventArgs.cs, which holds these members too.
#if MESSAGETYPES_COPY
namespace OSIsoft.PB.Utilities.Exceptions
{
    /// <summary>
    /// The members take the implicit values 0, 1 and 2. Add new members only at the end, so that
    /// stored or passed numbers keep their meaning.
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// Value 0, which is also the default of an unset MessageTypes.
        /// </summary>
        Error,
        /// <summary>
        /// Value 1.
        /// </summary>
        Info,
        /// <summary>
        /// Value 2.
        /// </summary>
        Warning
    }
}
#endif

namespace OSIsoft.PB.Utilities.Interfaces
{
    /// <summary>
    /// This exposes to COM the necessary methods and properties to raise events and messages that can be handled by PI
    /// Processbook to generate Alarms and Notifications of the occurence of these events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("38BDC5A3-D680-4ae9-B061-5469A4C24675"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ICommunicationsGateway
    {
        /// <summary>
        /// Returns true if the outlook application is ready to send outgoing email
        /// </summary>
        /// <returns>bool</returns>
        bool IsOutlookAccessible();

        /// <summary>
        /// Sends an Outgoing Email.
        /// </summary>
        /// <param name="to">Comma separated email-IDs of primary recipients.</param>
        /// <param name="cc">Comma separated email-IDs of cc recipients.</param>
        /// <param name="from">Alias or email-ID of sender.</param>
        /// <param name="body">Email Body</param>
        /// <param name="subject">Email Subject</param>
        /// <param name="attachments">Comma separated paths of file attachments.</param>
        /// <param name="showComposer">Show the composer before sending email.</param>
        /// <returns>bool</returns>
        bool SendEmail(string to, string cc, string from, string body, string subject, string attachments, bool showComposer);

        /// <summary>
        /// Starts an instant messaging conversation.
        /// </summary>
        /// <param name="convType">
        /// Type of Conversation. Specifies whether to start audio, video, or instant messaging conversation.
        /// 0=Instant Messaging, 1=Audio, 2=Video
        /// </param>
        /// <param name="contacts">Contacts</param>
        /// <param name="subject">Subject of Conversation</param>
        /// <returns>bool true=conversation started in series</returns>
        bool StartConversation(int convType, object contacts, string subject);
    }

    /// <summary>
    /// This exposes a control whereby you can customise the visual aspects, notification groups, etc. of a group of contacts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("2190ED63-9059-4016-B6B6-E7EB16F1495C"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IContactList
    {
        /// <summary>
        /// Gets the nodes collection on which the Tree is based on.
        /// </summary>
        System.Windows.Forms.TreeNodeCollection Nodes { get; }

        /// <summary>
        /// Adds a node
        /// </summary>
        /// <param name="sip">
        /// The email address, phone number, or sip address of the user.
        /// This param is limited to 64chars
        /// If the node to be added is of type NotificationGroupType.Group or NotificationGroupType.Escalation,
        /// this parameter is ignored.
        /// </param>
        /// <param name="groupName">
        /// This is the name of the actual notification group,e.g. "Boiler Guys" or "Level4Escalation"
        /// This param is limited to 64chars
        /// If the node to be added is of type NotificationGroupType.None, this parameter is ignored.
        /// </param>
        /// <param name="typ">
        /// This parameter is used to determine the type of node to add to the contacts tree, i.e.
        /// NotificationGroupType.None, NotificationGroupType.Group (Regular Notification Group),
        /// NotificationGroupType.Escalation (Escalation Group).
        /// </param>
        /// <param name="contextGroup">
        /// This param is limited to 64chars
        /// The client(e.g. PI Processbook) that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        /// <remarks>
        /// The node is added on one of PB's main FormDockList panels for notifications.
        /// </remarks>
        void Add(string sip, string groupName, NotificationGroupType typ, string contextGroup);

        /// <summary>
        /// Adds a Group
        /// </summary>
        /// <param name="sips">
        /// This is a collection of sips, these are the actual contacts that are to be created.
        /// Thus, this parameters lets us create Group of Contacts at once.
        /// The email address, phone number, or sip address of the contact
        /// Each param is limited to 64chars
        /// </param>
        /// <param name="groupName">
        /// This is the name of the actual notification group, e.g. "Boiler Guys" or "Level4Escalation"
        /// Param is limited to 64chars
        /// </param>
        /// <param name="typ">
        /// This parameter is used to determine the type of node to add to the contacts tree, i.e.
        /// NotificationGroupType.None, NotificationGroupType.Group (Regular Notification Group),
        /// NotificationGroupType.Escalation (Escalation Group).
        /// </param>
        /// <param name="contextGroup">
        /// This param is limited to 64chars.
        /// The client that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        /// <remarks>
        /// The node is added on one of PB's main FormDockList panels for notifications.
        /// </remarks>
        void AddGroup(string[] sips, string groupName, NotificationGroupType typ, string contextGroup);

        /// <summary>
        /// Adds a Group to another Group
        /// </summary>
        /// <param name="groupName">
        /// This is the name of the actual notification group, e.g. "Boiler Guys" or "Level4Escalation"
        /// This param is limited to 64chars
        /// </param>
        /// <param name="typ">
        /// This parameter is used to determine the type of node to add to the contacts tree, i.e.
        /// NotificationGroupType.None, NotificationGroupType.Group (Regular Notification Group),
        /// NotificationGroupType.Escalation (Escalation Group).
        /// </param>
        /// <param name="parentGroup">
        /// This is the name of the actual notification group, e.g. "Boiler Guys" or "Level4Escalation"
        /// This param is limited to 64chars.
        /// </param>
        /// <param name="parentTyp">
        /// This parameter is used to determine the type of node to add to the contacts tree, i.e.
        /// NotificationGroupType.None, NotificationGroupType.Group (Regular Notification Group),
        /// NotificationGroupType.Escalation (Escalation Group).
        /// </param>
        /// <param name="contextGroup">
        /// This param is limited to 64chars.
        /// The client that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        /// <remarks>
        /// The node is added on one of PB's main FormDockList panels for notifications.
        /// </remarks>
        void AddChildGroup(string groupName, NotificationGroupType typ, string parentGroup, NotificationGroupType parentTyp, string contextGroup);

        /// <summary>
        /// Removes the specified contact from the specified group
        /// </summary>
        /// <param name="sip">The email address, phone number, or sip address of the contact</param>
        /// <param name="groupName">
        /// This is the name of the actual notification group,e.g. "Boiler Guys" or "Level4Escalation"
        /// This param is limited to 64chars.
        /// </param>
        /// <param name="contextGroup">
        /// This param is limited to 64chars.
        /// The client that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        void Remove(string sip, string groupName, string contextGroup);

        /// <summary>
        /// Removes the specified child group.
        /// Assumes that removing a group automatically implies removal of the contacts contained within that group, unless these
        /// contacts are part of some other group.
        /// </summary>
        /// <param name="groupName">
        /// The name of the group to remove.
        /// This param is limited to 64chars.
        /// </param>
        /// <param name="contextGroup">
        /// This param is limited to 64chars.
        /// The client that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        void RemoveGroup(string groupName, string contextGroup);

        /// <summary>
        /// This method shows the DockPanel housing the notification tree.
        /// Use it to let the user view the notification nodes the tree contains.
        /// </summary>
        /// <param name="visible">If false, the dock window housing the notification tree will be hidden</param>
        void Show(bool visible);

        /// <summary>
        /// This method removes all groups from the notification tree
        /// </summary>
        /// <param name="contextGroup">
        /// This param is limited to 64chars.
        /// The client that uses this method provides its a contextual name for the client to use as a toplevel group,
        /// that way messages can be sent to the same node by two different clients without interference.
        /// </param>
        void Clear(string contextGroup);
    }

    /// <summary>
    /// Type of notification Group.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum NotificationGroupType
    {
        /// <summary>
        /// The type is ComVisible, so COM clients see these numbers. Changing them breaks callers
        /// that pass literal values.
        /// </summary>
        None = 0,
        /// <summary>
        /// The values are not contiguous: Group is 10, not 1.
        /// </summary>
        Group = 10,
        /// <summary>
        /// Escalation is 11.
        /// </summary>
        Escalation = 11,
        /// <summary>
        /// A notification group whose contacts are all notified: shown as a group.
        /// </summary>
        AllContacts = Group,
        /// <summary>
        /// A notification group notified until a contact is found: shown as an escalation.
        /// </summary>
        FirstContactFound = Escalation,
        /// <summary>
        /// A context group of the contacts pane.
        /// </summary>
        Network = Group,
        /// <summary>
        /// The messenger's own contact groups.
        /// </summary>
        MYCONTACTS = Group
    }

    /// <summary>
    /// Interface for storing program settings.
    /// </summary>
    [System.Runtime.InteropServices.Guid("B519C490-3686-4eb4-A14D-53403E9C1B1C"), System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IAppSettings
    {
        /// <summary>
        /// Method to backup the current XML document to the filepath with a *.bak extension.
        /// </summary>
        void Backup();

        /// <summary>
        /// Method to delete a collection of settings from the Application settings.
        /// </summary>
        /// <param name="sType">Unique identifier of the root node containing the tree of items to be deleted.</param>
        void DeleteSettingsTree(string sType);

        /// <summary>
        /// The file path of the library config file.
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// Method to get the setting of a particular key pair or o give a default value if this isn't found.
        /// </summary>
        /// <param name="sKey">The unique key identifier that holds the item value required.</param>
        /// <param name="sDefaultValue">The default value to be retrieved if the key is not found.</param>
        /// <returns></returns>
        string GetSetting(string sKey, string sDefaultValue);

        /// <summary>
        /// Method to get a list of settings of any particular settings type.
        /// </summary>
        /// <param name="sTreeType">The root node identifier of the tree type of settings that are required.</param>
        /// <returns></returns>
        System.Collections.ArrayList GetSettings(string sTreeType);

        /// <summary>
        /// The XML document holding the configuration is saved by this method.
        /// </summary>
        /// <returns></returns>
        bool Save();

        /// <summary>
        /// Method to set an individaul node setting to a particular value.
        /// </summary>
        /// <param name="sTreeType">The root node of the tree of settings combination.</param>
        /// <param name="sKey">The key identifier of the value being set by this call.</param>
        /// <param name="sValue">The value to be placed on a settings node.</param>
        void SetSettingValue(string sTreeType, string sKey, string sValue);
    }
}
