// Part of the PI data stand-in: the PI SDK's servers, points, attributes and state sets, read from pidata.xml.
// The AF stand-in reads the points' archives and builds digital states.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("OSIsoft.AFSDK")]

namespace PISDK
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using PISDKCommon;
    using PITimeServer;

    [ComImport, Guid("3BCB2DC2-5F66-11D1-BD64-0060B0290178"), CoClass(typeof(PISDKClass))]
    public interface PISDK
    {
        Servers Servers { get; }
        PIMessageLog MessageLog { get; }
    }

    public interface PointList : IEnumerable
    {
        int Count { get; }
    }

    public interface IPISDK2 : PISDK
    {
    }

    public interface StateSets : IEnumerable
    {
        StateSet this[string key] { get; }
    }

    /// <summary>All instances share the servers read once from the file named by PISDK_DATA, else
    /// pidata.xml next to this assembly (the file's top comment describes its format).</summary>
    public class PISDKClass : IPISDK2, IPIGlobalRestorer, PISDKCommon.PIGlobalRestorer
    {
        static ServersClass all;

        public Servers Servers => all ?? (all = Load());

        public PIMessageLog MessageLog { get; } = new PIMessageLogClass();

        public PISDKCommon.PIGlobalRestorer Restorer => this;

        /// <summary>A point's persist string is its path name, \\server\tag; an unknown one throws.</summary>
        public object RestoreObject(string persistString, object context)
        {
            string[] parts = (persistString ?? "").TrimStart('\\').Split(new[] { '\\' }, 2);
            if (parts.Length < 2)
                throw new COMException("Not a persist string: " + persistString, unchecked((int)0x80040000));
            return Servers[parts[0]].PIPoints[parts[1]];
        }

        /// <summary>
        /// No server is contacted; the servers, points and archives all come from the XML file. The
        /// PI SDK instead lists the servers known to the machine and reads their data over a
        /// connection.
        /// </summary>
        static ServersClass Load()
        {
            string file = Environment.GetEnvironmentVariable("PISDK_DATA")
                ?? Path.Combine(Path.GetDirectoryName(typeof(PISDKClass).Assembly.Location), "pidata.xml");
            ServersClass servers = new ServersClass();
            // Whole seconds, as times given as text are read back.
            double now = Math.Floor(PITimeText.Now);
            foreach (XElement s in XDocument.Load(file).Root.Elements("server"))
            {
                string zone = (string)s.Attribute("timezone");
                // Connected is only what the file's connected attribute says (true unless it is
                // "false"). Nothing is connected, unlike the PI SDK, where it reflects an actual
                // connection to the server.
                ServerClass server = new ServerClass
                {
                    Name = (string)s.Attribute("name"),
                    ServerVersion = (string)s.Attribute("version") ?? "",
                    Connected = (string)s.Attribute("connected") != "false",
                    PITimeZoneInfo = new PITimeZoneInfoClass { Zone = zone == null ? TimeZoneInfo.Local : TimeZoneInfo.FindSystemTimeZoneById(zone) },
                };
                foreach (XElement e in s.Elements("stateset"))
                {
                    StateSetClass set = new StateSetClass();
                    foreach (XElement state in e.Elements("state"))
                        set.States.Add(new DigitalStateClass { Name = state.Value, Code = set.States.Count });
                    server.StateSets.Items[(string)e.Attribute("name")] = set;
                }
                foreach (XElement e in s.Elements("point"))
                {
                    PIPointClass point = new PIPointClass { Server = server };
                    foreach (XAttribute a in e.Attributes())
                        point.PointAttributes.Items[a.Name.LocalName] = new PointAttributeClass { Value = Typed(a.Name.LocalName.ToLowerInvariant(), a.Value) };
                    foreach (XElement v in e.Elements("v"))
                    {
                        double t = PITimeText.Parse((string)v.Attribute("t"), now, server.PITimeZoneInfo);
                        point.Values.Add(new KeyValuePair<double, object>(t, double.TryParse(v.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (object)v.Value));
                        // Value attributes: questionable="1", substituted="1", annotation="text".
                        var attributes = new NamedValuesClass();
                        foreach (XAttribute a in v.Attributes().Where(a => a.Name != "t"))
                        {
                            if (a.Name == "annotation")
                            {
                                attributes.Add("Annotations", a.Value);
                                attributes.Add("Annotated", true);
                            }
                            else
                                attributes.Add(char.ToUpperInvariant(a.Name.LocalName[0]) + a.Name.LocalName.Substring(1), a.Value == "1");
                        }
                        point.Attributes[t] = attributes;
                    }
                    point.Values.Sort((x, y) => x.Key.CompareTo(y.Key));
                    server.PIPoints.Items[point.Name] = point;
                }
                ((PIModulesClass)server.PIModuleDB.PIModules).Read(s);
                servers.Items[server.Name] = server;
                if (servers.DefaultServer == null)
                    servers.DefaultServer = server;
            }
            return servers;
        }

        static object Typed(string name, string value)
        {
            if (name == "pointtype")
                return (short)(PointTypeConstants)Enum.Parse(typeof(PointTypeConstants), "pttyp" + value, true);
            if (name == "displaydigits")
                return short.Parse(value, CultureInfo.InvariantCulture);
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : (object)value;
        }
    }

    /// <summary>Items by name, case-insensitive; an unknown name throws as the SDK does.</summary>
    class Named<T> : IEnumerable
    {
        internal readonly Dictionary<string, T> Items = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        public T this[string key] => Items.TryGetValue(key, out T item) ? item : throw new COMException("'" + key + "' not found", unchecked((int)0x80040000));

        public IEnumerator GetEnumerator() => Items.Values.GetEnumerator();
    }

    class ServersClass : Named<Server>, Servers
    {
        public Server DefaultServer { get; set; }
    }

    class ServerClass : Server, IClockSource
    {
        public string Name { get; set; }
        internal string ServerVersion;
        public bool Connected { get; set; }
        public PIPointsClass PIPoints { get; } = new PIPointsClass();
        public StateSetsClass StateSets { get; } = new StateSetsClass();
        public PIModuleDBClass PIModuleDB { get; } = new PIModuleDBClass();
        public PITimeZoneInfo PITimeZoneInfo { get; set; }
        public string Description => Name;
        public PITimeZoneInfo TimeZoneInfo => PITimeZoneInfo;
        public double UTCSeconds => PITimeText.Now;
        PIPoints Server.PIPoints => PIPoints;
        StateSets Server.StateSets => StateSets;
        PIModuleDB Server.PIModuleDB => PIModuleDB;

        /// <summary>The points whose tag matches the where clause's tag mask (tag = 'mask'): * stands for any text, ? for one character, in any case.</summary>
        public PointList GetPoints(string whereClause)
        {
            // Only the tag = '...' condition is read, and any other condition in the where clause
            // is ignored, unlike the PI SDK, which filters on each attribute the clause names. A
            // clause with no tag condition gives an empty mask, which matches only an empty tag.
            string tagMask = Regex.Match(whereClause ?? "", @"\btag\s*=\s*'([^']*)'", RegexOptions.IgnoreCase).Groups[1].Value;
            var mask = new Regex("^" + Regex.Escape(tagMask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            return new PointListClass(PIPoints.Items.Values.Where(p => mask.IsMatch(p.Name)));
        }
    }

    class PIPointsClass : Named<PIPoint>, PIPoints
    {
    }

    class PIPointClass : PIPoint
    {
        internal ServerClass Server;
        internal readonly List<KeyValuePair<double, object>> Values = new List<KeyValuePair<double, object>>();
        public PointAttributesClass PointAttributes { get; } = new PointAttributesClass();
        public string Name => (string)PointAttributes["tag"].Value;
        public string PathName => @"\\" + Server.Name + @"\" + Name;
        public PointTypeConstants PointType => (PointTypeConstants)(short)PointAttributes["pointtype"].Value;
        public PIData Data => new PIDataClass(this);
        /// <summary>The value attributes by time; an annotation written by the annotation editor is kept here, in memory.</summary>
        internal readonly Dictionary<double, NamedValuesClass> Attributes = new Dictionary<double, NamedValuesClass>();

        /// <summary>The i-th archived value: a digital point's text as its state.</summary>
        internal PIValueClass Archived(int i)
        {
            KeyValuePair<double, object> v = Values[i];
            object value = PointType == PointTypeConstants.pttypDigital && v.Value is string name
                ? Server.StateSets[(string)PointAttributes["digitalset"].Value][name] : v.Value;
            if (!Attributes.TryGetValue(v.Key, out NamedValuesClass attributes))
                Attributes[v.Key] = attributes = new NamedValuesClass();
            return new PIValueClass { TimeStamp = new PITimeClass { UTCSeconds = v.Key }, Value = value, ValueAttributes = attributes };
        }
        PointAttributes PIPoint.PointAttributes => PointAttributes;
        Server PIPoint.Server => Server;

        /// <summary>Digital, string and timestamp points, and those whose step attribute is set, hold
        /// each value until the next.</summary>
        internal bool Stepped => PointType == PointTypeConstants.pttypDigital || PointType == PointTypeConstants.pttypString
            || PointType == PointTypeConstants.pttypTimestamp || PointAttributes.Items.TryGetValue("step", out PointAttribute s) && Convert.ToDouble(s.Value) != 0;

        /// <summary>The value at t: interpolated between the archived values around it, the previous one for
        /// a stepped point or text, the last one after the end; none before the first.</summary>
        internal KeyValuePair<double, object>? At(double t)
        {
            int i = Values.FindLastIndex(v => v.Key <= t);
            if (i < 0)
                return null;
            KeyValuePair<double, object> before = Values[i];
            if (before.Key == t || i + 1 == Values.Count || Stepped || !(before.Value is double a) || !(Values[i + 1].Value is double b))
                return new KeyValuePair<double, object>(t, before.Value);
            double t2 = Values[i + 1].Key;
            return new KeyValuePair<double, object>(t, a + (b - a) * (t - before.Key) / (t2 - before.Key));
        }

        /// <summary>The last archived value at or before t, with its own time; none before the first.</summary>
        internal KeyValuePair<double, object>? Last(double t)
        {
            int i = Values.FindLastIndex(v => v.Key <= t);
            return i < 0 ? (KeyValuePair<double, object>?)null : Values[i];
        }

        /// <summary>The archived values after one time and up to another.</summary>
        internal List<KeyValuePair<double, object>> Between(double after, double until) => Values.FindAll(v => v.Key > after && v.Key <= until);
    }

    class PointListClass : List<PIPoint>, PointList
    {
        internal PointListClass(IEnumerable<PIPoint> points) : base(points)
        {
        }
    }

    class PointAttributesClass : Named<PointAttribute>, PointAttributes
    {
        public PointAttribute CommonAttribute(CommonAttributeConstants attribute) => this[attribute.ToString().Substring("cmnatr".Length)];

        public NamedValues GetAttributes()
        {
            var all = new NamedValuesClass();
            foreach (KeyValuePair<string, PointAttribute> a in Items)
                all.Add(a.Key, a.Value.Value);
            return all;
        }
    }

    class PointAttributeClass : PointAttribute
    {
        public object Value { get; set; }
    }

    class StateSetsClass : Named<StateSet>, StateSets
    {
    }

    class StateSetClass : StateSet
    {
        internal readonly List<DigitalState> States = new List<DigitalState>();
        public int Count => States.Count;
        public DigitalState this[object key] => States.Find(s => key is string name ? string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase) : s.Code == Convert.ToInt32(key))
            ?? throw new COMException("State '" + key + "' not found", unchecked((int)0x80040000));
        public IEnumerator GetEnumerator() => States.GetEnumerator();
    }

    class DigitalStateClass : DigitalState
    {
        public string Name { get; set; }
        public int Code { get; set; }
    }
}
