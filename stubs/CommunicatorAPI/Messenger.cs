// Stand-in for the instant-messenger client API (CommunicatorAPI): a client whose own presence, contacts and groups come from a data file.
//
// Data file: Contacts.xml beside this assembly, or the file named by the environment variable MESSENGER_CONTACTS:
//   <messenger signin="me@example.com" name="Me" status="ONLINE">     status: a MISTATUS name without "MISTATUS_"
//     <contact signin="ann@example.com" name="Ann" status="BUSY" blocked="false" calendar="BUSY" next="FREE" until="2030-01-01T14:00:00" />
//     <group id="1" name="Operators">ann@example.com bob@example.com</group>     id keeps a group across renames
//   </messenger>
// Each conversation started is appended as a line "time<TAB>type<TAB>sign-in names<TAB>subject" to the file named by
// MESSENGER_LOG, else Conversations.log beside the data file. Saving the data file raises the events for what changed
// (own status leaving or becoming OFFLINE signs in or out); deleting it raises OnAppShutdown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace CommunicatorAPI
{
    /// <summary>
    /// Stands in for the messenger client by keeping presence, contacts and groups in memory. It
    /// fills them from the XML data file when MessengerClass is built, and again each time the
    /// FileSystemWatcher reports that the file changed. Load applies the file under a lock on the
    /// contact dictionary and compares it with what was held before. It queues an event for each
    /// difference and raises the queued events only after the lock is released. Contacts are
    /// matched by sign-in name ignoring case, and groups by id, else by name. The caller's own
    /// entry sits in the same dictionary as the contacts, but MyContacts leaves it out.
    /// InstantMessage, StartVoice and StartVideo all pass one contact to StartConversation.
    /// </summary>
    public enum MISTATUS
    {
        MISTATUS_OFFLINE = 1, MISTATUS_ONLINE = 2, MISTATUS_BUSY = 10, MISTATUS_BE_RIGHT_BACK = 14, MISTATUS_IDLE = 18,
        MISTATUS_AWAY = 34, MISTATUS_OUT_TO_LUNCH = 66, MISTATUS_IN_A_MEETING = 81, MISTATUS_OUT_OF_OFFICE = 82,
        MISTATUS_DO_NOT_DISTURB = 83, MISTATUS_IN_A_CONFERENCE = 84, MISTATUS_LOCAL_FINDING_SERVER = 256,
        MISTATUS_LOCAL_CONNECTING_TO_SERVER = 512, MISTATUS_LOCAL_SYNCHRONIZING_WITH_SERVER = 768,
        MISTATUS_LOCAL_DISCONNECTING_FROM_SERVER = 1024
    }

    public enum CONVERSATION_TYPE
    {
        CONVERSATION_TYPE_IM = 1, CONVERSATION_TYPE_PHONE = 2, CONVERSATION_TYPE_AUDIO = 8, CONVERSATION_TYPE_VIDEO = 16,
        CONVERSATION_TYPE_PSTN = 32
    }

    public enum CALENDAR_STATE { CAL_NONE, CAL_FREE, CAL_TENTATIVE, CAL_BUSY, CAL_OOF, CAL_NOTWORKING }

    public interface IMessengerContact
    {
        string SigninName { get; }
        string FriendlyName { get; }
        MISTATUS Status { get; }
    }

    public interface IMessengerContactAdvanced : IMessengerContact
    {
        // [1] availability (bands of 1500 from 3000: available, idle, busy, idle busy; do not disturb from 9000,
        // be right back from 12000, away from 15000, offline from 18000), [5] tooltip, [8] calendar state,
        // [9] next calendar state, [10] time the current state ends.
        object PresenceProperties { get; }
        bool Blocked { get; }
    }

    public interface IMessengerContacts : IEnumerable
    {
    }

    public interface IMessengerGroup
    {
        string Name { get; }
        object Contacts { get; }
    }

    public interface IMessengerGroups : IEnumerable
    {
    }

    public interface IMessenger
    {
        object MyContacts { get; }
        object MyGroups { get; }
        string MySigninName { get; }
        string MyFriendlyName { get; }
        string MyServiceId { get; }
        MISTATUS MyStatus { get; }
        object GetContact(string signinName, string serviceId);
        void InstantMessage(object contact);
    }

    public interface IMessenger3 : IMessenger
    {
        void StartVoice(object contact);
        void StartVideo(object contact);
    }

    public interface IMessengerAdvanced : IMessenger3
    {
        object StartConversation(CONVERSATION_TYPE type, object participants, object contextualData, string subject, object windowId, object conversationData);
    }

    public delegate void DMessengerEvents_OnSigninEventHandler(int hr);
    public delegate void DMessengerEvents_OnSignoutEventHandler();
    public delegate void DMessengerEvents_OnAppShutdownEventHandler();
    public delegate void DMessengerEvents_OnContactStatusChangeEventHandler(object pMContact, MISTATUS mStatus);
    public delegate void DMessengerEvents_OnContactFriendlyNameChangeEventHandler(int hr, object pMContact, string bstrPrevFriendlyName);
    public delegate void DMessengerEvents_OnContactBlockChangeEventHandler(int hr, object pContact, bool pBoolBlock);
    public delegate void DMessengerEvents_OnContactGroupEventHandler(int hr, object pMGroup, object pMContact);
    public delegate void DMessengerEvents_OnGroupEventHandler(int hr, object pMGroup);

    public interface DMessengerEvents_Event
    {
        event DMessengerEvents_OnSigninEventHandler OnSignin;
        event DMessengerEvents_OnSignoutEventHandler OnSignout;
        event DMessengerEvents_OnAppShutdownEventHandler OnAppShutdown;
        event DMessengerEvents_OnContactStatusChangeEventHandler OnContactStatusChange;
        event DMessengerEvents_OnContactFriendlyNameChangeEventHandler OnContactFriendlyNameChange;
        event DMessengerEvents_OnContactBlockChangeEventHandler OnContactBlockChange;
        event DMessengerEvents_OnContactGroupEventHandler OnContactAddedToGroup;
        event DMessengerEvents_OnContactGroupEventHandler OnContactRemovedFromGroup;
        event DMessengerEvents_OnGroupEventHandler OnGroupAdded;
        event DMessengerEvents_OnGroupEventHandler OnGroupRemoved;
        event DMessengerEvents_OnGroupEventHandler OnGroupNameChanged;
    }

    [ComImport, Guid("A0292DB9-A856-42A6-86F4-64A61A604B16"), CoClass(typeof(MessengerClass))]
    public interface Messenger : IMessengerAdvanced, DMessengerEvents_Event
    {
    }

    public class MessengerClass : Messenger
    {
        private const int MSGR_E_USER_NOT_FOUND = unchecked((int)0x8100030A);

        private class Contact : IMessengerContactAdvanced
        {
            public string SigninName { get; set; }
            public string FriendlyName { get; set; }
            public MISTATUS Status { get; set; }
            public bool Blocked { get; set; }
            public CALENDAR_STATE Calendar, Next;
            public DateTime Until;

            public object PresenceProperties
            {
                get
                {
                    int availability;
                    switch (Status)
                    {
                        case MISTATUS.MISTATUS_ONLINE: availability = 3500; break;
                        case MISTATUS.MISTATUS_IDLE: availability = 5000; break;
                        case MISTATUS.MISTATUS_BUSY: case MISTATUS.MISTATUS_IN_A_MEETING: case MISTATUS.MISTATUS_IN_A_CONFERENCE: availability = 6500; break;
                        case MISTATUS.MISTATUS_DO_NOT_DISTURB: availability = 9500; break;
                        case MISTATUS.MISTATUS_BE_RIGHT_BACK: availability = 12500; break;
                        case MISTATUS.MISTATUS_AWAY: case MISTATUS.MISTATUS_OUT_TO_LUNCH: case MISTATUS.MISTATUS_OUT_OF_OFFICE: availability = 15500; break;
                        default: availability = 18500; break;
                    }
                    object[] props = new object[11];
                    props[1] = availability;
                    props[5] = FriendlyName + Environment.NewLine + "(" + SigninName + ")";
                    props[8] = Calendar;
                    props[9] = Next;
                    props[10] = Until;
                    return props;
                }
            }
        }

        private class Group : IMessengerGroup
        {
            public string Id;
            public string Name { get; set; }
            public List<Contact> Members = new List<Contact>();
            public object Contacts { get { return new Items(Members); } }
        }

        private class Items : ArrayList, IMessengerContacts, IMessengerGroups
        {
            public Items(ICollection items) : base(items) { }
        }

        private readonly string file = Environment.GetEnvironmentVariable("MESSENGER_CONTACTS") ?? Path.Combine(Path.GetDirectoryName(typeof(MessengerClass).Assembly.Location), "Contacts.xml");
        private readonly Contact me = new Contact { Status = MISTATUS.MISTATUS_OFFLINE };
        private readonly Dictionary<string, Contact> contacts = new Dictionary<string, Contact>(StringComparer.OrdinalIgnoreCase);
        private List<Group> groups = new List<Group>();
        private readonly FileSystemWatcher watcher;

        public event DMessengerEvents_OnSigninEventHandler OnSignin;
        public event DMessengerEvents_OnSignoutEventHandler OnSignout;
        public event DMessengerEvents_OnAppShutdownEventHandler OnAppShutdown;
        public event DMessengerEvents_OnContactStatusChangeEventHandler OnContactStatusChange;
        public event DMessengerEvents_OnContactFriendlyNameChangeEventHandler OnContactFriendlyNameChange;
        public event DMessengerEvents_OnContactBlockChangeEventHandler OnContactBlockChange;
        public event DMessengerEvents_OnContactGroupEventHandler OnContactAddedToGroup;
        public event DMessengerEvents_OnContactGroupEventHandler OnContactRemovedFromGroup;
        public event DMessengerEvents_OnGroupEventHandler OnGroupAdded;
        public event DMessengerEvents_OnGroupEventHandler OnGroupRemoved;
        public event DMessengerEvents_OnGroupEventHandler OnGroupNameChanged;

        // Fails like a client that is not running when the data file is missing or unreadable.
        public MessengerClass()
        {
            file = Path.GetFullPath(file);
            Load(XElement.Load(file));
            watcher = new FileSystemWatcher(Path.GetDirectoryName(file), Path.GetFileName(file));
            watcher.Changed += FileChanged;
            watcher.Created += FileChanged;
            watcher.Deleted += FileChanged;
            watcher.Renamed += FileChanged;
            watcher.EnableRaisingEvents = true;
        }

        public object MyContacts { get { lock (contacts) return new Items(contacts.Values.Where(c => c != me).ToList()); } }
        public object MyGroups { get { lock (contacts) return new Items(groups); } }
        public string MySigninName { get { return me.SigninName; } }
        public string MyFriendlyName { get { return me.FriendlyName; } }
        public string MyServiceId { get { return "{E42FA7C7-5888-4B2E-A8E4-8D584AA4A433}"; } }
        public MISTATUS MyStatus { get { return me.Status; } }

        public object GetContact(string signinName, string serviceId)
        {
            if (serviceId != MyServiceId)
                throw new ArgumentException("Unknown service.", "serviceId");
            Contact contact;
            lock (contacts)
                if (contacts.TryGetValue(signinName ?? "", out contact))
                    return contact;
            throw new COMException("Contact not found: " + signinName, MSGR_E_USER_NOT_FOUND);
        }

        public void InstantMessage(object contact)
        {
            StartConversation(CONVERSATION_TYPE.CONVERSATION_TYPE_IM, contact, null, null, null, null);
        }

        public void StartVoice(object contact)
        {
            StartConversation(CONVERSATION_TYPE.CONVERSATION_TYPE_AUDIO, contact, null, null, null, null);
        }

        public void StartVideo(object contact)
        {
            StartConversation(CONVERSATION_TYPE.CONVERSATION_TYPE_VIDEO, contact, null, null, null, null);
        }

        // Participants are contacts or sign-in names. Returns the log line.
        public object StartConversation(CONVERSATION_TYPE type, object participants, object contextualData, string subject, object windowId, object conversationData)
        {
            IEnumerable<string> names = (participants as object[] ?? new[] { participants })
                .Select(p => ((IMessengerContact)(p as IMessengerContact ?? GetContact(p as string, MyServiceId))).SigninName);
            string line = string.Join("\t", DateTime.Now.ToString("s"), type.ToString().Substring("CONVERSATION_TYPE_".Length), string.Join(",", names), subject);
            // Unlike the real client, no conversation window opens here: the only effect is this
            // appended log line.
            File.AppendAllText(Environment.GetEnvironmentVariable("MESSENGER_LOG") ?? Path.Combine(Path.GetDirectoryName(file), "Conversations.log"), line + Environment.NewLine);
            return line;
        }

        private void FileChanged(object sender, FileSystemEventArgs e)
        {
            if (!File.Exists(file))
            {
                if (OnAppShutdown != null)
                    OnAppShutdown();
                return;
            }
            XElement root;
            try
            {
                root = XElement.Load(file);
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                return; // still being written: the next change event reads it
            }
            Load(root);
        }

        // Applies the data file and then raises the events for what changed, outside the lock, so
        // that handlers can call back.
        private void Load(XElement root)
        {
            List<Action> raise = new List<Action>();
            lock (contacts)
            {
                bool signedIn = me.Status != MISTATUS.MISTATUS_OFFLINE;
                me.SigninName = (string)root.Attribute("signin");
                Update(me, root, raise);
                HashSet<Contact> seen = new HashSet<Contact> { me };
                foreach (XElement x in root.Elements("contact"))
                {
                    string signin = (string)x.Attribute("signin");
                    Contact c;
                    if (!contacts.TryGetValue(signin, out c))
                        contacts[signin] = c = new Contact { SigninName = signin };
                    Update(c, x, c.FriendlyName == null ? null : raise);
                    seen.Add(c);
                }
                contacts[me.SigninName] = me;
                foreach (string gone in contacts.Where(p => !seen.Contains(p.Value)).Select(p => p.Key).ToList())
                    contacts.Remove(gone);

                Dictionary<string, Group> old = groups.ToDictionary(g => g.Id);
                List<Group> now = new List<Group>();
                foreach (XElement x in root.Elements("group"))
                {
                    string id = (string)x.Attribute("id") ?? (string)x.Attribute("name");
                    Group g;
                    if (old.TryGetValue(id, out g))
                        old.Remove(id);
                    else
                    {
                        g = new Group { Id = id, Name = (string)x.Attribute("name") };
                        raise.Add(() => OnGroupAdded?.Invoke(0, g));
                    }
                    if (g.Name != (string)x.Attribute("name"))
                    {
                        g.Name = (string)x.Attribute("name");
                        raise.Add(() => OnGroupNameChanged?.Invoke(0, g));
                    }
                    List<Contact> members = x.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                        .Where(contacts.ContainsKey).Select(s => contacts[s]).Distinct().ToList();
                    foreach (Contact c in g.Members.Except(members))
                        raise.Add(() => OnContactRemovedFromGroup?.Invoke(0, g, c));
                    foreach (Contact c in members.Except(g.Members))
                        raise.Add(() => OnContactAddedToGroup?.Invoke(0, g, c));
                    g.Members = members;
                    now.Add(g);
                }
                foreach (Group g in old.Values)
                    raise.Add(() => OnGroupRemoved?.Invoke(0, g));
                groups = now;

                if (signedIn && me.Status == MISTATUS.MISTATUS_OFFLINE)
                    raise.Add(() => OnSignout?.Invoke());
                else if (!signedIn && me.Status != MISTATUS.MISTATUS_OFFLINE)
                    raise.Add(() => OnSignin?.Invoke(0));
            }
            foreach (Action a in raise)
                a();
        }

        // Sets a contact from its element; raise is null for a contact that is new.
        private void Update(Contact c, XElement x, List<Action> raise)
        {
            string name = (string)x.Attribute("name") ?? c.SigninName, previous = c.FriendlyName;
            MISTATUS status = (MISTATUS)Enum.Parse(typeof(MISTATUS), "MISTATUS_" + ((string)x.Attribute("status") ?? "ONLINE"), true);
            bool blocked = (bool?)x.Attribute("blocked") ?? false;
            c.Calendar = (CALENDAR_STATE)Enum.Parse(typeof(CALENDAR_STATE), "CAL_" + ((string)x.Attribute("calendar") ?? "NONE"), true);
            c.Next = (CALENDAR_STATE)Enum.Parse(typeof(CALENDAR_STATE), "CAL_" + ((string)x.Attribute("next") ?? "NONE"), true);
            c.Until = (DateTime?)x.Attribute("until") ?? DateTime.MinValue;
            if (raise != null && name != previous)
                raise.Add(() => OnContactFriendlyNameChange?.Invoke(0, c, previous));
            if (raise != null && status != c.Status)
                raise.Add(() => OnContactStatusChange?.Invoke(c, status));
            if (raise != null && blocked != c.Blocked)
                raise.Add(() => OnContactBlockChange?.Invoke(0, c, blocked));
            c.FriendlyName = name;
            c.Status = status;
            c.Blocked = blocked;
        }
    }
}
