// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): systems, databases and paths.
// The objects come from the XML file the environment variable AF_DATA names, else afdata.xml next to this
// assembly (its top comment describes the format); it is read once, and again by Refresh.
// Its version, which PISystems.Version gives, is the lowest AF version the notifications add-in accepts.
[assembly: System.Reflection.AssemblyVersion("2.0.4.2025")]

namespace OSIsoft.AF
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Notification;
    using OSIsoft.AF.UnitsOfMeasure;

    public enum AFIdentity { Element, Attribute }

    public enum AFEncodeType { }

    public enum AFSearchField { Name }

    public enum AFSortField { Name }

    public enum AFSortOrder { Ascending }

    /// <summary>A collection of AF objects (a value of this type is shown as its text).</summary>
    public abstract class AFCollection
    {
    }

    public class AFErrors<T>
    {
        public Dictionary<T, Exception> Errors { get; } = new Dictionary<T, Exception>();

        public List<KeyValuePair<PI.PIServer, Exception>> PIServerErrors { get; } = new List<KeyValuePair<PI.PIServer, Exception>>();

        public List<KeyValuePair<PISystem, Exception>> PISystemErrors { get; } = new List<KeyValuePair<PISystem, Exception>>();

        public bool HasErrors => Errors.Count + PIServerErrors.Count + PISystemErrors.Count > 0;
    }

    public class AFListResults<T, TResult> : AFErrors<T>
    {
        public List<TResult> Results { get; } = new List<TResult>();
    }

    public interface IAFList : IList
    {
    }

    public class AFCollectionList<T> : List<T>, IAFList
    {
        public AFCollectionList(AFIdentity identity)
        {
        }
    }

    /// <summary>Items found by name, case-insensitive; an unknown name gives null.</summary>
    public class AFNamedCollection<T> : List<T>, IAFList where T : AFObject
    {
        public T this[string name] => Find(o => o != null && AFObject.Same(o.Name, name));
    }

    public class AFNamedCollectionList<T> : AFNamedCollection<T> where T : AFObject
    {
    }

    public abstract class AFObject
    {
        static List<PISystem> systems;

        internal readonly AFObject Parent;

        internal AFObject(XElement x, AFObject parent)
        {
            Name = (string)x.Attribute("name");
            Parent = parent;
        }

        public string Name { get; }

        public PISystem PISystem => Lineage()[0] as PISystem;

        internal virtual IEnumerable<AFObject> Children => Enumerable.Empty<AFObject>();

        static string systemsFile;

        /// <summary>The systems of the data file, read again when the setting names another file.</summary>
        internal static List<PISystem> Systems
        {
            get
            {
                if (systems == null || systemsFile != DataFile)
                {
                    systemsFile = DataFile;
                    systems = Root().Elements("PISystem").Select(x => new PISystem(x)).ToList();
                }
                return systems;
            }
        }

        internal static string DataFile => Environment.GetEnvironmentVariable("AF_DATA")
            ?? Path.Combine(Path.GetDirectoryName(typeof(AFObject).Assembly.Location), "afdata.xml");

        static XElement Root() => XDocument.Load(DataFile).Root;

        /// <summary>The object's entry in a fresh read of the data file, or null when it is gone.</summary>
        internal static XElement Locate(AFObject o) => (o.Parent == null ? Root() : Locate(o.Parent))?
            .Elements(o.GetType().Name).FirstOrDefault(x => Same((string)x.Attribute("name"), o.Name));

        internal static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>The objects from the system down to this one.</summary>
        internal List<AFObject> Lineage()
        {
            List<AFObject> lineage = Parent?.Lineage() ?? new List<AFObject>();
            lineage.Add(this);
            return lineage;
        }

        /// <summary>"\\system\database\element\child|attribute".</summary>
        public string GetPath() => Parent == null ? @"\\" + Name : Parent.GetPath() + (this is AFAttribute ? "|" : @"\") + Name;

        /// <summary>The path below an ancestor, e.g. "child|attribute" or "|attribute"; else the full path.</summary>
        public string GetPath(AFObject relativeTo) => relativeTo != null && relativeTo != this && Lineage().Contains(relativeTo)
            ? GetPath().Substring(relativeTo.GetPath().Length).TrimStart('\\') : GetPath();

        /// <summary>The persisted form is the object's path, which AFGlobalRestorer resolves again.</summary>
        public string Persist() => GetPath();

        public override string ToString() => Name;

        /// <summary>Objects of one kind and path are the same object, also after a refresh rebuilt them.</summary>
        public override bool Equals(object obj) => obj is AFObject o && o.GetType() == GetType() && Same(o.GetPath(), GetPath());

        public override int GetHashCode() => GetPath().ToUpperInvariant().GetHashCode();

        public static AFObject FindObject(string path) => FindObject(path, null);

        /// <summary>Resolves an absolute path, or a path relative to an object ("child|attribute",
        /// "|attribute"); null when a name is not found.</summary>
        public static AFObject FindObject(string path, AFObject relativeTo)
        {
            AFObject o = path.StartsWith(@"\\") ? null : relativeTo;
            string[] parts = path.Split('|');
            foreach (string name in parts[0].Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                if ((o = (o == null ? Systems : o.Children).FirstOrDefault(c => Same(c.Name, name))) == null)
                    return null;
            for (int i = 1; i < parts.Length && o != null; i++)
                o = (o as AFElement)?.Attributes[parts[i]];
            return o;
        }
    }

    /// <summary>The systems of the data file; the first is the default.</summary>
    public class PISystems
    {
        public PISystem this[string name] => AFObject.Systems.Find(s => AFObject.Same(s.Name, name));

        public PISystem DefaultPISystem => AFObject.Systems.FirstOrDefault();

        public void DisconnectAll()
        {
            foreach (PISystem system in AFObject.Systems)
                system.ConnectionInfo.IsConnected = false;
        }

        /// <summary>The version of the AF library, "major.minor.build.revision".</summary>
        public string Version => typeof(PISystems).Assembly.GetName().Version.ToString();
    }

    public class AFConnectionInfo
    {
        public bool IsConnected { get; internal set; }
    }

    public class PISystem : AFObject
    {
        internal readonly List<AFContact> Contacts = new List<AFContact>();

        internal PISystem(XElement x) : base(x, null)
        {
            ServerVersion = (string)x.Attribute("version") ?? "";
            foreach (XElement c in x.Elements("AFContact"))
                Contacts.Add(new AFContact(c, this));
            foreach (XElement c in x.Elements("UOMClass"))
                new UOMClass(c, UOMDatabase.UOMs);
            foreach (XElement d in x.Elements("AFDatabase"))
                Databases.Add(new AFDatabase(d, this));
        }

        public AFDatabases Databases { get; } = new AFDatabases();

        public UOMDatabase UOMDatabase { get; } = new UOMDatabase();

        public string ServerVersion { get; }

        /// <summary>A system starts unconnected, as a new PISystems' systems do.</summary>
        public AFConnectionInfo ConnectionInfo { get; } = new AFConnectionInfo();

        internal override IEnumerable<AFObject> Children => Databases;

        public void Connect(bool prompt, IWin32Window owner) => ConnectionInfo.IsConnected = true;

        public void Connect() => ConnectionInfo.IsConnected = true;

        public void Disconnect() => ConnectionInfo.IsConnected = false;
    }

    /// <summary>The first database is the default.</summary>
    public class AFDatabases : AFNamedCollectionList<AFDatabase>
    {
        public AFDatabase DefaultDatabase => Count > 0 ? this[0] : null;
    }

    public class AFDatabase : AFObject
    {
        internal AFDatabase(XElement x, AFObject parent) : base(x, parent) => Load(x);

        public AFNamedCollectionList<AFElement> Elements { get; } = new AFNamedCollectionList<AFElement>();

        public Guid ID => PI.PIPoints.Id(GetPath());

        internal override IEnumerable<AFObject> Children => Elements;

        void Load(XElement x)
        {
            Elements.Clear();
            foreach (XElement e in x.Elements("AFElement"))
                Elements.Add(new AFElement(e, this));
        }

        /// <summary>Reads the database's elements again from the data file.</summary>
        public void Refresh() => Load(Locate(this) ?? new XElement("AFDatabase"));
    }

    public static class AFGlobalRestorer
    {
        const string digitalState = "{177B83A0-9179-48A7-9518-2274E59448CD}";

        /// <summary>A digital state from its text form "length {class id} \1\name\code\1", else the object the path names.</summary>
        public static object RestoreObject(string persistenceData, Dictionary<string, object> context)
        {
            if (!persistenceData.Contains(digitalState))
                return AFObject.FindObject(persistenceData);
            string[] parts = persistenceData.Split('\\');
            return new global::PISDK.DigitalStateClass { Name = parts[2], Code = int.Parse(parts[3], System.Globalization.CultureInfo.InvariantCulture) };
        }

        /// <summary>The system named in persisted data, by name; an unknown one is added to errors.</summary>
        public static Dictionary<string, object> RestoreServers(string persistenceData, IList<Exception> errors, Dictionary<string, object> context)
        {
            Dictionary<string, object> servers = new Dictionary<string, object>();
            string name = persistenceData.TrimStart('\\').Split('\\', '|')[0];
            PISystem system = new PISystems()[name];
            if (system != null)
                servers[system.Name] = system;
            else
                errors?.Add(new KeyNotFoundException("PI System '" + name + "' not found"));
            return servers;
        }
    }
}

namespace OSIsoft.AF.Diagnostics
{
    using System;

    public static class AFAdmin
    {
        /// <summary>The version a server gives as text; null when it is none.</summary>
        public static Version GetVersion(string version) => Version.TryParse(version, out Version v) ? v : null;
    }
}

namespace OSIsoft.AF.Modeling
{
    using System.Xml.Linq;
    using OSIsoft.AF.Asset;

    /// <summary>A model: an element that holds attributes (the data file has none).</summary>
    public class AFModel : AFBaseElement
    {
        internal AFModel(XElement x, AFObject parent) : base(x, parent)
        {
        }
    }
}
