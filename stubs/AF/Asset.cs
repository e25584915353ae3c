// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): elements, attributes, PI point data references.
namespace OSIsoft.AF.Asset
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using OSIsoft.AF.Data;
    using OSIsoft.AF.Notification;
    using OSIsoft.AF.Time;
    using OSIsoft.AF.UnitsOfMeasure;
    using PISDK;

    /// <summary>An object that holds attributes.</summary>
    public abstract class AFBaseElement : AFObject
    {
        internal AFBaseElement(XElement x, AFObject parent) : base(x, parent)
        {
        }

        public AFNamedCollectionList<AFAttribute> Attributes { get; } = new AFNamedCollectionList<AFAttribute>();

        public AFAttribute DefaultAttribute { get; set; }

        public AFDatabase Database => Lineage().Find(o => o is AFDatabase) as AFDatabase;
    }

    public class AFElement : AFBaseElement
    {
        internal string Template;
        internal string[] Categories;

        internal AFElement(XElement x, AFObject parent) : base(x, parent) => Load(x);

        internal readonly List<AFNotification> Notifications = new List<AFNotification>();

        /// <summary>An element of that name in no database (a placeholder).</summary>
        public AFElement(string name) : this(new XElement("AFElement", new XAttribute("name", name)), null)
        {
        }

        public AFNamedCollectionList<AFElement> Elements { get; } = new AFNamedCollectionList<AFElement>();

        internal override IEnumerable<AFObject> Children => Elements;

        void Load(XElement x)
        {
            Template = (string)x.Attribute("template") ?? "";
            Categories = ((string)x.Attribute("categories") ?? "").Split(';');
            Elements.Clear();
            Attributes.Clear();
            DefaultAttribute = null;
            foreach (XElement e in x.Elements("AFElement"))
                Elements.Add(new AFElement(e, this));
            Notifications.Clear();
            foreach (XElement n in x.Elements("AFNotification"))
                Notifications.Add(new AFNotification(n, this));
            foreach (XElement a in x.Elements("AFAttribute"))
            {
                Attributes.Add(new AFAttribute(a, this));
                if ((bool?)a.Attribute("default") == true)
                    DefaultAttribute = Attributes[Attributes.Count - 1];
            }
        }

        /// <summary>Reads the element's attributes and child elements again from the data file.</summary>
        public void Refresh() => Load(Locate(this) ?? new XElement("AFElement"));

        /// <summary>The stand-in's elements sit in one tree, so each has one path.</summary>
        public string[] GetPaths() => new[] { GetPath() };

        /// <summary>Elements whose name matches the mask ('*', '?'), below the root element or else the
        /// database's top, sorted by name, at most maxCount.</summary>
        public static AFNamedCollectionList<AFElement> FindElements(AFDatabase database, AFElement searchRoot, string query, AFSearchField searchField,
            bool searchFullHierarchy, AFSortField sortField, AFSortOrder sortOrder, int maxCount)
        {
            return Find(database, searchRoot, query, searchFullHierarchy, maxCount, e => true);
        }

        internal static AFNamedCollectionList<AFElement> Find(AFDatabase database, AFElement root, string mask, bool all, int max, Predicate<AFElement> match)
        {
            AFNamedCollectionList<AFElement> found = new AFNamedCollectionList<AFElement>();
            Regex like = Like(mask);
            void Walk(IEnumerable<AFElement> level)
            {
                foreach (AFElement e in level)
                {
                    if (like.IsMatch(e.Name) && match(e))
                        found.Add(e);
                    if (all)
                        Walk(e.Elements);
                }
            }
            Walk(root?.Elements ?? database?.Elements ?? new AFNamedCollectionList<AFElement>());
            found.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            if (found.Count > max)
                found.RemoveRange(max, found.Count - max);
            return found;
        }

        internal static Regex Like(string mask) =>
            new Regex("^" + Regex.Escape(mask ?? "").Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    /// <summary>An attribute: a PI point data reference (config "\\server\tag"), whose values come from the point's
    /// archive in the PI data stand-in, turned from the reference's UOM into the default UOM; else the value=
    /// of the data file. Equal attributes have one path, so a refreshed copy stands for the one it replaces.</summary>
    public class AFAttribute : AFObject
    {
        readonly string value;
        readonly object held;
        AFEnumerationSet states;

        /// <summary>An attribute that holds a value of its own, such as a notification content's.</summary>
        internal AFAttribute(string name, AFObject parent, object value) : base(new XElement("AFAttribute", new XAttribute("name", name)), parent)
        {
            held = value;
        }

        internal AFAttribute(XElement x, AFElement element) : base(x, element)
        {
            DefaultUOM = PISystem.UOMDatabase.UOMs[(string)x.Attribute("uom")];
            ConfigString = (string)x.Attribute("config") ?? "";
            if (ConfigString != "")
                DataReference = new AFDataReference(ConfigString, PISystem.UOMDatabase.UOMs);
            Description = (string)x.Attribute("description") ?? "";
            value = (string)x.Attribute("value");
        }

        public string ConfigString { get; }

        public string Description { get; }

        public UOM DefaultUOM { get; }

        public AFDataReference DataReference { get; }

        /// <summary>The UOM of the values as they come in: the data reference's, else the default.</summary>
        public UOM SourceUOM => DataReference?.UOM ?? DefaultUOM;

        public AFElement Element => (AFElement)Parent;

        public AFDatabase Database => Element.Database;

        public bool IsHidden => false;

        /// <summary>Child attributes; the data file gives none.</summary>
        public AFNamedCollectionList<AFAttribute> Attributes { get; } = new AFNamedCollectionList<AFAttribute>();

        /// <summary>The PI point path of the config string ("\\server\tag"), else null.</summary>
        public object RawPIPointPath(AFEncodeType type) => DataReference?.PointPath;

        /// <summary>The PI data stand-in's point for that path, else null.</summary>
        public object RawPIPoint => DataReference?.PointPath == null ? null : PI.PIPoints.Find(DataReference.PointPath);

        public PI.PIPoint PIPoint => DataReference?.PIPoint;

        global::PISDK.PIPointClass Point => DataReference?.PIPoint?.Point;

        public bool Step => Point?.Stepped ?? false;

        /// <summary>A digital point's states as an enumeration set, else null.</summary>
        public object TypeQualifier => Point?.PointType == PointTypeConstants.pttypDigital ? states ?? (states = new AFEnumerationSet(Point)) : null;

        /// <summary>The type of the values: the PI point's, else a number unless the value is text.</summary>
        public Type Type
        {
            get
            {
                switch (Point?.PointType)
                {
                    case null: return value != null && !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? typeof(string) : typeof(double);
                    case PointTypeConstants.pttypFloat16:
                    case PointTypeConstants.pttypFloat32: return typeof(float);
                    case PointTypeConstants.pttypInt16: return typeof(short);
                    case PointTypeConstants.pttypInt32: return typeof(int);
                    case PointTypeConstants.pttypDigital: return typeof(AFEnumerationValue);
                    case PointTypeConstants.pttypString: return typeof(string);
                    case PointTypeConstants.pttypTimestamp: return typeof(DateTime);
                    default: return typeof(double);
                }
            }
        }

        public VarEnum ValueType
        {
            get
            {
                switch (Type.Name)
                {
                    case "Single": return VarEnum.VT_R4;
                    case "Int16": return VarEnum.VT_I2;
                    case "Int32": return VarEnum.VT_I4;
                    case "String": return VarEnum.VT_BSTR;
                    case "DateTime": return VarEnum.VT_DATE;
                    case "Double": return VarEnum.VT_R8;
                    default: return VarEnum.VT_EMPTY;
                }
            }
        }

        public string GetPath(AFEncodeType encodeType, AFObject relativeTo) => GetPath(relativeTo);

        public static AFAttribute FindAttribute(string path, object relativeTo) => FindObject(path, relativeTo as AFObject) as AFAttribute;

        /// <summary>The current value: the point's last archived value up to now.</summary>
        public AFValue GetValue() => Value(Point?.Last(AFTime.Now.UtcSeconds), AFTime.Now);

        /// <summary>The value at a time: interpolated, or the previous one for a stepped point or text.</summary>
        public AFValue GetValue(AFTime time) => Value(Point?.At(time.UtcSeconds), time);

        /// <summary>The values over a range: the point's archived values inside it and interpolated values at
        /// its ends (at most maxCount, the newest, when maxCount is above 0), in the UOM wanted if given.</summary>
        public AFValues GetValues(AFTimeRange timeRange, int maxCount, UOM desiredUOM)
        {
            AFValues values = new AFValues();
            values.Add(GetValue(timeRange.StartTime));
            if (Point != null)
                foreach (KeyValuePair<double, object> v in Point.Between(timeRange.StartTime.UtcSeconds, timeRange.EndTime.UtcSeconds))
                    if (v.Key < timeRange.EndTime.UtcSeconds)
                        values.Add(Value(v, new AFTime(v.Key)));
            if (timeRange.EndTime > timeRange.StartTime)
                values.Add(GetValue(timeRange.EndTime));
            values.RemoveAll(v => v.Status == AFValueStatus.Bad);
            if (maxCount > 0 && values.Count > maxCount)
                values.RemoveRange(0, values.Count - maxCount);
            for (int i = 0; desiredUOM != null && i < values.Count; i++)
                values[i] = values[i].Convert(desiredUOM);
            return values;
        }

        /// <summary>An archived value as an AF value: a state of a digital point as its enumeration value, a
        /// number in the default UOM; none gives a Bad value at the time asked.</summary>
        internal AFValue Value(KeyValuePair<double, object>? archived, AFTime time)
        {
            if (held != null)
                return new AFValue(held, time, null, AFValueStatus.Good) { Attribute = this };
            if (Point == null && DataReference == null && value != null)
                archived = new KeyValuePair<double, object>(time.UtcSeconds, double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (object)value);
            if (archived == null)
                return new AFValue(null, time, DefaultUOM, AFValueStatus.Bad) { Attribute = this };
            object v = archived.Value.Value;
            if (TypeQualifier is AFEnumerationSet set && v is string name)
                v = set.Find(e => Same(e.Name, name)) ?? v;
            if (v is double number && DataReference?.UOM != null && DefaultUOM != null && DataReference.UOM != DefaultUOM)
                v = DefaultUOM.Convert(number, DataReference.UOM);
            return new AFValue(v, new AFTime(archived.Value.Key), DefaultUOM ?? SourceUOM, AFValueStatus.Good) { Attribute = this };
        }
    }

    /// <summary>The states of a digital point's state set.</summary>
    public class AFEnumerationSet : List<AFEnumerationValue>
    {
        internal AFEnumerationSet(global::PISDK.PIPointClass point)
        {
            foreach (global::PISDK.DigitalState state in point.Server.StateSets[(string)point.PointAttributes["digitalset"].Value])
                Add(new AFEnumerationValue { Name = state.Name, Value = state.Code });
        }
    }

    public class AFEnumerationValue
    {
        public string Name { get; internal set; }

        public int Value { get; internal set; }

        public override string ToString() => Name;
    }

    /// <summary>Bits 0xC0 are the quality: both set is good, none bad.</summary>
    [Flags]
    public enum AFValueStatus
    {
        Bad = 0,
        Questionable = 0x40,
        Good = 0xC0,
    }

    public class AFValue
    {
        public AFValue()
        {
            Status = AFValueStatus.Good;
        }

        public AFValue(object value, AFTime timestamp, UOM uom, AFValueStatus status)
        {
            Value = value;
            Timestamp = timestamp;
            UOM = uom;
            Status = status;
        }

        public object Value { get; }

        public AFTime Timestamp { get; }

        public UOM UOM { get; }

        public AFValueStatus Status { get; set; }

        public AFAttribute Attribute { get; internal set; }

        public TypeCode ValueTypeCode => System.Convert.GetTypeCode(Value);

        /// <summary>The value in another UOM of its class; one without a UOM or number stays as it is.</summary>
        public AFValue Convert(UOM uom) => new AFValue(Value is double d && UOM != null && uom != null ? uom.Convert(d, UOM) : Value, Timestamp, uom ?? UOM, Status) { Attribute = Attribute };

        public object ToPIValue() => new global::PISDK.PIValueClass { Value = Value, TimeStamp = new PITimeServer.PITimeFormatClass { UTCSeconds = Timestamp.UtcSeconds } };

        public override string ToString() => Value?.ToString() ?? "";
    }

    public class AFValues : List<AFValue>
    {
        public void GetValueArrays(out object[] values, out DateTime[] timestamps, out AFValueStatus[] statuses)
        {
            values = ConvertAll(v => v.Value).ToArray();
            timestamps = ConvertAll(v => v.Timestamp.UtcTime).ToArray();
            statuses = ConvertAll(v => v.Status).ToArray();
        }
    }

    /// <summary>A file attribute value (a notification content's): here a file on disk.</summary>
    public class AFFile
    {
        readonly string path;

        internal AFFile(string path)
        {
            this.path = path;
        }

        /// <summary>Copies the file to the path given; a missing file throws FileNotFoundException.</summary>
        public void Download(string fileName) => File.Copy(path, fileName, true);
    }

    /// <summary>Attributes read together; each read gives one value per attribute, in their order.</summary>
    public class AFAttributeList : List<AFAttribute>
    {
        public AFValues GetValue() => Read(a => a.GetValue());

        public AFValues GetValue(AFTime time) => Read(a => a.GetValue(time));

        /// <summary>The values at the range's end.</summary>
        public AFValues GetValue(AFTimeRange timeRange) => Read(a => a.GetValue(timeRange.EndTime));

        AFValues Read(Func<AFAttribute, AFValue> read)
        {
            AFValues values = new AFValues();
            values.AddRange(ConvertAll(a => read(a)));
            return values;
        }
    }
}

namespace OSIsoft.AF.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.PI;
    using OSIsoft.AF.Time;
    using OSIsoft.AF.UnitsOfMeasure;

    [Flags]
    public enum AFDataReferenceMethod
    {
        None = 0,
        ZeroAndSpan = 0x200,
    }

    /// <summary>A PI point data reference: config string "\\server\tag" with optional ";UOM=abbreviation";
    /// zero, span and step come from the point.</summary>
    public class AFDataReference
    {
        internal readonly string PointPath;
        PIPoint point;

        internal AFDataReference(string configString, UOMs uoms)
        {
            string[] parts = configString.Split(';');
            if (parts[0].StartsWith(@"\\"))
                PointPath = parts[0];
            foreach (string part in parts)
                if (part.StartsWith("UOM=", StringComparison.OrdinalIgnoreCase))
                    UOM = uoms[part.Substring(4)];
        }

        public string Name => "PI Point";

        public UOM UOM { get; }

        /// <summary>The point the path names; null when the PI data stand-in has none.</summary>
        public PIPoint PIPoint
        {
            get
            {
                try
                {
                    return point ?? (point = PointPath == null ? null : new PIPoint((global::PISDK.PIPointClass)PIPoints.Find(PointPath)));
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    return null;
                }
            }
        }

        public AFDataReferenceMethod SupportedMethods => PIPoint != null ? AFDataReferenceMethod.ZeroAndSpan : AFDataReferenceMethod.None;

        public double Zero => Attribute("zero");

        public double Span => Attribute("span");

        public bool Step => PIPoint?.Point.Stepped ?? false;

        double Attribute(string name) => PIPoint != null && PIPoint.Point.PointAttributes.Items.TryGetValue(name, out global::PISDK.PointAttribute a) ? Convert.ToDouble(a.Value) : 0;
    }

    public enum AFDataPipeAction { Add, Update, Delete }

    public enum AFDataPipePreviousEventAction { None, PreviousEventArchived }

    public class AFDataPipeEvent
    {
        internal AFDataPipeEvent(AFValue value) => Value = value;

        public AFDataPipeAction Action => AFDataPipeAction.Add;

        public AFDataPipePreviousEventAction PreviousEventAction => AFDataPipePreviousEventAction.None;

        public AFValue Value { get; }
    }

    public class AFDataPipeStatistics
    {
        internal AFDataPipeStatistics(int signups) => Description = signups + " signups";

        public string Description { get; }
    }

    /// <summary>Signs attributes with a PI point up for their new values: each read of the events gives the
    /// point's archived values whose time passed since the last read (or the signup), in the default UOM.</summary>
    public class AFDataPipe : IDisposable
    {
        readonly Dictionary<AFAttribute, double> signups = new Dictionary<AFAttribute, double>();

        /// <summary>An attribute without a PI point is refused.</summary>
        public AFErrors<AFAttribute> AddSignups(IList<AFAttribute> attributes)
        {
            AFErrors<AFAttribute> errors = new AFErrors<AFAttribute>();
            foreach (AFAttribute a in attributes)
            {
                if (a.PIPoint == null)
                    errors.Errors[a] = new InvalidOperationException("'" + a.GetPath() + "' has no PI point");
                else if (!signups.ContainsKey(a))
                    signups[a] = AFTime.Now.UtcSeconds;
            }
            return errors;
        }

        public AFErrors<AFAttribute> RemoveSignups(IList<AFAttribute> attributes)
        {
            foreach (AFAttribute a in attributes)
                signups.Remove(a);
            return new AFErrors<AFAttribute>();
        }

        public IList<AFAttribute> GetSignups() => signups.Keys.ToList();

        public IEnumerable<AFAttribute> GetSignupsByPIServer(PIServer server) => signups.Keys.Where(a => a.PIPoint.Server.Equals(server)).ToList();

        public AFListResults<AFAttribute, AFDataPipeEvent> GetUpdateEvents(out bool moreEvents)
        {
            AFListResults<AFAttribute, AFDataPipeEvent> results = new AFListResults<AFAttribute, AFDataPipeEvent>();
            double now = AFTime.Now.UtcSeconds;
            foreach (AFAttribute a in signups.Keys.ToList())
            {
                foreach (KeyValuePair<double, object> v in a.PIPoint.Point.Between(signups[a], now))
                    results.Results.Add(new AFDataPipeEvent(a.Value(v, new AFTime(v.Key))));
                signups[a] = now;
            }
            moreEvents = false;
            return results;
        }

        public AFDataPipeStatistics DataPipeStatistics => new AFDataPipeStatistics(signups.Count);

        public void Dispose() => signups.Clear();
    }
}

namespace OSIsoft.AF.PI
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>Points looked up in the PI data stand-in by path.</summary>
    static class PIPoints
    {
        static readonly global::PISDK.PISDK sdk = new global::PISDK.PISDKClass();

        /// <summary>"\\server\tag" gives that server's point; an unknown one throws as the PI SDK does.</summary>
        internal static object Find(string path)
        {
            int i = path.IndexOf('\\', 2);
            return sdk.Servers[path.Substring(2, i - 2)].PIPoints[path.Substring(i + 1)];
        }

        /// <summary>A stable ID made from a name.</summary>
        internal static Guid Id(string name) => new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(name.ToUpperInvariant())));
    }

    /// <summary>A PI server of the PI data stand-in, with the version its data file gives.</summary>
    public class PIServer
    {
        internal PIServer(string name, string version)
        {
            Name = name;
            ServerVersion = version;
        }

        public string Name { get; }

        public Guid ID => PIPoints.Id(Name);

        public string ServerVersion { get; }

        public override bool Equals(object obj) => obj is PIServer s && s.ID == ID;

        public override int GetHashCode() => ID.GetHashCode();
    }

    public class PIPoint
    {
        internal readonly global::PISDK.PIPointClass Point;

        internal PIPoint(global::PISDK.PIPointClass point)
        {
            Point = point;
            Server = new PIServer(point.Server.Name, point.Server.ServerVersion);
        }

        public string Name => Point.Name;

        public PIServer Server { get; }

        /// <summary>The data file holds no future points.</summary>
        public bool Future => false;

        public void LoadAttributes(params string[] names)
        {
        }
    }
}
