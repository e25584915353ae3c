// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): elements, attributes, PI point data references.
namespace OSIsoft.AF.Asset
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using OSIsoft.AF.Data;
    using OSIsoft.AF.UnitsOfMeasure;

    public class AFElement : AFObject
    {
        internal string Template;
        internal string[] Categories;

        internal AFElement(XElement x, AFObject parent) : base(x, parent) => Load(x);

        public AFNamedCollectionList<AFElement> Elements { get; } = new AFNamedCollectionList<AFElement>();

        public AFNamedCollectionList<AFAttribute> Attributes { get; } = new AFNamedCollectionList<AFAttribute>();

        public AFAttribute DefaultAttribute { get; set; }

        public AFDatabase Database => Lineage().Find(o => o is AFDatabase) as AFDatabase;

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

    public class AFAttribute : AFObject
    {
        internal AFAttribute(XElement x, AFElement element) : base(x, element)
        {
            DefaultUOM = PISystem.UOMDatabase.UOMs[(string)x.Attribute("uom")];
            ConfigString = (string)x.Attribute("config") ?? "";
            if (ConfigString != "")
                DataReference = new AFDataReference(ConfigString, PISystem.UOMDatabase.UOMs);
            value = (string)x.Attribute("value");
        }

        readonly string value;

        public string ConfigString { get; }

        public UOM DefaultUOM { get; }

        public AFDataReference DataReference { get; }

        /// <summary>The UOM of the values as they come in: the data reference's, else the default.</summary>
        public UOM SourceUOM => DataReference?.UOM ?? DefaultUOM;

        public AFElement Element => (AFElement)Parent;

        public AFDatabase Database => Element.Database;

        /// <summary>The PI point path of the config string ("\\server\tag"), else null.</summary>
        public object RawPIPointPath(AFEncodeType type) => DataReference?.PointPath;

        /// <summary>The PI data stand-in's point for that path, else null.</summary>
        public object RawPIPoint => DataReference?.PointPath == null ? null : PI.PIPoints.Find(DataReference.PointPath);

        public static AFAttribute FindAttribute(string path, object relativeTo) => FindObject(path, relativeTo as AFObject) as AFAttribute;

        /// <summary>The attribute's static value from the data file (value=).</summary>
        public AFValue GetValue() => new AFValue(value);
    }

    public class AFValue
    {
        internal AFValue(object value) => Value = value;

        public object Value { get; }

        public override string ToString() => Value?.ToString() ?? "";
    }
}

namespace OSIsoft.AF.Data
{
    using System;
    using OSIsoft.AF.UnitsOfMeasure;

    /// <summary>A PI point data reference: config string "\\server\tag" with optional ";UOM=abbreviation".</summary>
    public class AFDataReference
    {
        internal readonly string PointPath;

        internal AFDataReference(string configString, UOMs uoms)
        {
            string[] parts = configString.Split(';');
            if (parts[0].StartsWith(@"\\"))
                PointPath = parts[0];
            foreach (string part in parts)
                if (part.StartsWith("UOM=", StringComparison.OrdinalIgnoreCase))
                    UOM = uoms[part.Substring(4)];
        }

        public UOM UOM { get; }
    }
}

namespace OSIsoft.AF.PI
{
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
    }
}
