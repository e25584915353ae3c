// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): notifications, their contacts,
// contents and instances, the analysis rules they watch, and tracing.
//
// In the data file (afdata.xml) a system lists its contacts, and an element its notifications:
//   <PISystem name=>
//     <AFContact name= canonical="DOMAIN\user" im= email= current="true"/>   current marks the user who runs the program
//     ... <AFElement name=>
//       <AFNotification name= id="guid" inputs="|Attr;Child|Attr" outputs="|Attr">   rule inputs and outputs: attribute
//                                                                                 paths relative to the element
//         <instance start= end=/>          a PI time each; an instance without end is active
//         <contact name= type="Contact|AllContacts|FirstContactFound" contact="AFContact name">   groups nest contacts
//         <content name= id="guid" type="String|StringList|File|Attachment" value= subscribers="AFContact;names"/>
//           value: the text; for a string list the entries separated by ';'; for a file or attachment its path,
//           relative to the data file's folder. The content's attribute is named after the content.
//       </AFNotification>
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("OSIsoft.PIAnalytics.SDK")]

namespace OSIsoft.AF.Notification
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using OSIsoft.AF.Analysis;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Time;

    public enum AFNotificationContactType { Contact, AllContacts, FirstContactFound }

    public enum AFNotificationContentType { String, StringList, File, Attachment }

    /// <summary>A person or address that notifications reach; one object per name in a system.</summary>
    public class AFContact : AFObject
    {
        internal bool Current;

        internal AFContact(XElement x, PISystem system) : base(x, system)
        {
            CanonicalName = (string)x.Attribute("canonical") ?? Name;
            IMAddress = (string)x.Attribute("im") ?? "";
            EMail = (string)x.Attribute("email") ?? "";
            Current = (bool?)x.Attribute("current") == true;
        }

        public string CanonicalName { get; }

        public string IMAddress { get; }

        public string EMail { get; }

        /// <summary>The contact the data file marks as the current user; null when none is.</summary>
        public static AFContact GetCurrentUser(PISystem system) => system?.Contacts.FirstOrDefault(c => c.Current);
    }

    /// <summary>A notification on an element: the rule it watches, whom it notifies with what, and its instances.</summary>
    public class AFNotification : AFObject
    {
        internal readonly List<AFTimeRange> Instances = new List<AFTimeRange>();

        internal AFNotification(XElement x, AFElement target) : base(x, target)
        {
            UniqueID = Guid.Parse((string)x.Attribute("id"));
            Load(x);
        }

        public Guid UniqueID { get; }

        internal AFElement Target => (AFElement)Parent;

        public AFAnalysis Analysis { get; private set; }

        public AFNotificationContacts NotificationContacts { get; private set; }

        public AFNotificationContents Contents { get; private set; }

        void Load(XElement x)
        {
            Analysis = new AFAnalysis(Target, (string)x.Attribute("inputs"), (string)x.Attribute("outputs"));
            NotificationContacts = new AFNotificationContacts(x, this, null);
            Contents = new AFNotificationContents(x.Elements("content").Select(c => new AFNotificationContent(c, this)));
            Instances.Clear();
            Instances.AddRange(x.Elements("instance").Select(i => new AFTimeRange(new AFTime((string)i.Attribute("start")), (string)i.Attribute("end") == null ? default(AFTime) : new AFTime((string)i.Attribute("end")))));
        }

        /// <summary>Reads the notification again from the data file: contacts, contents and instances.</summary>
        public void Refresh()
        {
            XElement x = Locate(this);
            if (x != null)
                Load(x);
        }

        /// <summary>The notifications of the system's elements, in file order.</summary>
        internal static List<AFNotification> OfSystem(PISystem system)
        {
            var found = new List<AFNotification>();
            void Walk(IEnumerable<AFElement> elements)
            {
                foreach (AFElement e in elements)
                {
                    found.AddRange(e.Notifications);
                    Walk(e.Elements);
                }
            }
            foreach (AFDatabase d in system.Databases)
                Walk(d.Elements);
            return found;
        }
    }

    /// <summary>The contacts of a notification, or of a group among them.</summary>
    public class AFNotificationContacts : IEnumerable<AFNotificationContact>
    {
        readonly List<AFNotificationContact> list;

        internal AFNotificationContacts(XElement x, AFNotification notification, AFNotificationContact parent)
        {
            list = x.Elements("contact").Select(c => new AFNotificationContact(c, notification, parent)).ToList();
        }

        public int Count => list.Count;

        public IEnumerator<AFNotificationContact> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A contact of a notification: a system contact, or a group of such entries.</summary>
    public class AFNotificationContact : AFObject
    {
        internal AFNotificationContact(XElement x, AFNotification notification, AFNotificationContact parent) : base(x, notification)
        {
            Parent = parent;
            ContactType = (AFNotificationContactType)Enum.Parse(typeof(AFNotificationContactType), (string)x.Attribute("type") ?? "Contact");
            string contact = (string)x.Attribute("contact");
            Contact = contact == null ? null : notification.PISystem.Contacts.FirstOrDefault(c => Same(c.Name, contact));
            NotificationContacts = new AFNotificationContacts(x, notification, this);
        }

        public AFContact Contact { get; }

        public AFNotificationContactType ContactType { get; }

        /// <summary>The group that holds the entry; null at the top.</summary>
        public new AFNotificationContact Parent { get; }

        public AFNotificationContacts NotificationContacts { get; }
    }

    public class AFNotificationContents : List<AFNotificationContent>
    {
        internal AFNotificationContents(IEnumerable<AFNotificationContent> contents) : base(contents)
        {
        }

        /// <summary>The contents sent to the notification's contacts: all of them.</summary>
        public IList<AFNotificationContent> GetContentsForContact() => this;
    }

    /// <summary>What a notification sends: a text, a list of texts or a file, held by an attribute of the content's name.</summary>
    public class AFNotificationContent : AFObject
    {
        internal readonly string[] Subscribers;

        internal AFNotificationContent(XElement x, AFNotification notification) : base(x, notification)
        {
            UniqueID = Guid.Parse((string)x.Attribute("id"));
            ContentType = (AFNotificationContentType)Enum.Parse(typeof(AFNotificationContentType), (string)x.Attribute("type"));
            string value = (string)x.Attribute("value") ?? "";
            object content;
            switch (ContentType)
            {
                case AFNotificationContentType.String: content = value; break;
                case AFNotificationContentType.StringList: content = value.Split(';').ToList(); break;
                default: content = new AFFile(Path.Combine(Path.GetDirectoryName(DataFile), value)); break;
            }
            Attribute = new AFAttribute(Name, this, content);
            Subscribers = ((string)x.Attribute("subscribers") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public Guid UniqueID { get; }

        public AFNotificationContentType ContentType { get; }

        public AFAttribute Attribute { get; }
    }
}

namespace OSIsoft.AF.Analysis
{
    using System;
    using OSIsoft.AF.Asset;

    /// <summary>The analysis a notification watches.</summary>
    public class AFAnalysis
    {
        internal AFAnalysis(AFElement target, string inputs, string outputs)
        {
            AnalysisRule = new AFAnalysisRule(target, inputs, outputs);
        }

        public AFAnalysisRule AnalysisRule { get; }
    }

    /// <summary>The rule of an analysis: the attributes it reads and writes, found relative to the target element.</summary>
    public class AFAnalysisRule
    {
        readonly AFElement target;
        readonly string inputs, outputs;

        internal AFAnalysisRule(AFElement target, string inputs, string outputs)
        {
            this.target = target;
            this.inputs = inputs;
            this.outputs = outputs;
        }

        public AFAttributeList GetInputs() => Find(inputs);

        public AFAttributeList GetOutputs() => Find(outputs);

        AFAttributeList Find(string paths)
        {
            var list = new AFAttributeList();
            foreach (string path in (paths ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (AFObject.FindObject(path, target) is AFAttribute a)
                    list.Add(a);
            return list;
        }
    }
}

namespace OSIsoft.AF.Diagnostics
{
    using System;

    public static class AFTrace
    {
        /// <summary>Writes the exception to the standard error stream.</summary>
        public static void TraceEvent(Exception e) => Console.Error.WriteLine("AF trace: " + e);
    }
}
