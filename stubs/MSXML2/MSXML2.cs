// Stand-in for MSXML2, the Windows XML DOM library (COM), which no registry serves: the members the
// project calls, each working on System.Xml. Documents load with DTD fetching off; the prefixes PB,
// PBD, PBI and xlink resolve in XPath; a node made in one document joins another by import; white
// space between elements is not kept (MSXML's default).
namespace MSXML2
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Xml;

    public enum tagDOMNodeType
    {
        NODE_INVALID = 0,
        NODE_ELEMENT = 1,
        NODE_ATTRIBUTE = 2,
        NODE_TEXT = 3,
        NODE_CDATA_SECTION = 4,
    }

    public interface IXMLDOMNode
    {
        string nodeName { get; }
        object nodeValue { get; set; }
        string text { get; set; }
        IXMLDOMNamedNodeMap attributes { get; }
        IXMLDOMNodeList childNodes { get; }
        IXMLDOMNode firstChild { get; }
        IXMLDOMDocument ownerDocument { get; }
        IXMLDOMNode appendChild(IXMLDOMNode newChild);
        IXMLDOMNode cloneNode(bool deep);
        IXMLDOMNode selectSingleNode(string queryString);
        IXMLDOMNodeList selectNodes(string queryString);
    }

    public interface IXMLDOMElement : IXMLDOMNode
    {
        object getAttribute(string name);
        void setAttribute(string name, object value);
    }

    public interface IXMLDOMAttribute : IXMLDOMNode
    {
        object value { get; set; }
    }

    public interface IXMLDOMCDATASection : IXMLDOMNode
    {
    }

    public interface IXMLDOMNodeList : IEnumerable
    {
        int length { get; }
        IXMLDOMNode this[int index] { get; }
    }

    public interface IXMLDOMNamedNodeMap : IEnumerable
    {
        int length { get; }
        IXMLDOMNode getNamedItem(string name);
        IXMLDOMNode setNamedItem(IXMLDOMNode newItem);
    }

    public interface IXMLDOMParseError
    {
        int errorCode { get; }
        string reason { get; }
    }

    /// <summary>The namespace URIs a document declares.</summary>
    public interface XMLSchemaCache
    {
        int length { get; }
        string this[int index] { get; }
    }

    public interface IXMLDOMDocument : IXMLDOMNode
    {
        bool async { get; set; }
        bool validateOnParse { get; set; }
        IXMLDOMElement documentElement { get; }
        IXMLDOMParseError parseError { get; }
        XMLSchemaCache namespaces { get; }
        bool load(object xmlSource);
        bool loadXML(string bstrXML);
        void save(object destination);
        IXMLDOMParseError validate();
        IXMLDOMElement createElement(string tagName);
        IXMLDOMNode createNode(object type, string name, string namespaceURI);
        IXMLDOMCDATASection createCDATASection(string data);
    }

    public interface IXMLDOMDocument2 : IXMLDOMDocument
    {
    }

    [ComImport, Guid("F6D90F11-9C73-11D3-B32E-00C04F990BB4"), CoClass(typeof(DOMDocumentClass))]
    public interface DOMDocument : IXMLDOMDocument2
    {
    }

    [ComImport, Guid("F5078F32-C551-11D3-89B9-0000F81FE221"), CoClass(typeof(DOMDocumentClass))]
    public interface DOMDocument30 : IXMLDOMDocument2
    {
    }

    /// <summary>A System.Xml node seen as the DOM interfaces; one wrapper per node.</summary>
    public class Node : IXMLDOMElement, IXMLDOMAttribute, IXMLDOMCDATASection
    {
        static readonly ConditionalWeakTable<XmlNode, Node> wrappers = new ConditionalWeakTable<XmlNode, Node>();
        internal XmlNode X;

        protected Node(XmlNode x)
        {
            X = x;
        }

        /// <summary>
        /// A document node wraps to null in this stub, so a query or walk that lands on the
        /// document, or a clone of a document, gives null; MSXML returns the document node or a new
        /// document.
        /// </summary>
        internal static Node Wrap(XmlNode x) => x == null ? null : x is XmlDocument ? null : wrappers.GetValue(x, n => new Node(n));

        internal virtual XmlDocument Doc => X.OwnerDocument;

        public string nodeName => X.Name;

        public object nodeValue
        {
            get => X is XmlElement ? null : X.Value;
            set => X.Value = Convert.ToString(value);
        }

        public object value
        {
            get => X.Value;
            set => X.Value = Convert.ToString(value);
        }

        public string text
        {
            get => X.InnerText;
            set => X.InnerText = value;
        }

        public IXMLDOMNamedNodeMap attributes => X.Attributes == null ? null : new Attributes((XmlElement)X);

        public IXMLDOMNodeList childNodes => new NodeList(X.ChildNodes.Cast<XmlNode>());

        public IXMLDOMNode firstChild => Wrap(X.FirstChild);

        public IXMLDOMDocument ownerDocument => DOMDocumentClass.Of(Doc);

        public IXMLDOMNode appendChild(IXMLDOMNode newChild)
        {
            XmlNode child = ((Node)newChild).X;
            X.AppendChild(child.OwnerDocument == Doc ? child : Doc.ImportNode(child, true));
            return newChild;
        }

        public IXMLDOMNode cloneNode(bool deep) => Wrap(X.CloneNode(deep));

        /// <summary>
        /// Queries always run as XPath 1.0 here; an MSXML 3 DOMDocument reads them as XSL Patterns
        /// until its SelectionLanguage property is set to XPath.
        /// </summary>
        public IXMLDOMNode selectSingleNode(string queryString) => Wrap(X.SelectSingleNode(queryString, Prefixes(Doc)));

        public IXMLDOMNodeList selectNodes(string queryString) => new NodeList(X.SelectNodes(queryString, Prefixes(Doc)).Cast<XmlNode>());

        public object getAttribute(string name) => ((XmlElement)X).GetAttributeNode(name)?.Value;

        public void setAttribute(string name, object value)
        {
            var e = (XmlElement)X;
            int colon = name.IndexOf(':');
            if (colon < 0)
                e.SetAttribute(name, Convert.ToString(value));
            else
                e.SetAttribute(name.Substring(colon + 1), NamespaceOf(e, name.Substring(0, colon)), Convert.ToString(value));
        }

        /// <summary>The fixed prefixes the converter's queries use, beside those the document declares.</summary>
        static XmlNamespaceManager Prefixes(XmlDocument doc)
        {
            var m = new XmlNamespaceManager(doc.NameTable);
            foreach (var p in Fixed)
                m.AddNamespace(p.Key, p.Value);
            return m;
        }

        static readonly Dictionary<string, string> Fixed = new Dictionary<string, string>
        {
            ["PB"] = "urn:osisoft-com-pb",
            ["PBD"] = "urn:osisoft-com-data",
            ["PBI"] = "urn:osisoft-com-interface",
            ["xlink"] = "http://www.w3.org/1999/xlink",
        };

        internal static string NamespaceOf(XmlNode scope, string prefix) =>
            (scope as XmlElement)?.GetNamespaceOfPrefix(prefix) is string ns && ns != "" ? ns : Fixed.TryGetValue(prefix, out string f) ? f : "";
    }

    class NodeList : IXMLDOMNodeList
    {
        readonly List<XmlNode> nodes;

        internal NodeList(IEnumerable<XmlNode> nodes)
        {
            this.nodes = nodes.ToList();
        }

        public int length => nodes.Count;

        public IXMLDOMNode this[int index] => index >= 0 && index < nodes.Count ? Node.Wrap(nodes[index]) : null;

        public IEnumerator GetEnumerator() => nodes.Select(Node.Wrap).GetEnumerator();
    }

    class Attributes : IXMLDOMNamedNodeMap
    {
        readonly XmlElement owner;

        internal Attributes(XmlElement owner)
        {
            this.owner = owner;
        }

        public int length => owner.Attributes.Count;

        public IXMLDOMNode getNamedItem(string name) => Node.Wrap(owner.Attributes[name]);

        /// <summary>An attribute made in another document is imported into this element's.</summary>
        public IXMLDOMNode setNamedItem(IXMLDOMNode newItem)
        {
            var a = (XmlAttribute)((Node)newItem).X;
            if (a.OwnerDocument != owner.OwnerDocument)
                a = (XmlAttribute)owner.OwnerDocument.ImportNode(a, true);
            return Node.Wrap(owner.Attributes.SetNamedItem(a));
        }

        public IEnumerator GetEnumerator() => owner.Attributes.Cast<XmlNode>().Select(Node.Wrap).GetEnumerator();
    }

    class ParseError : IXMLDOMParseError
    {
        public int errorCode { get; set; }
        public string reason { get; set; } = "";
    }

    class Namespaces : XMLSchemaCache
    {
        internal List<string> List = new List<string>();
        public int length => List.Count;
        public string this[int index] => List[index];
    }

    /// <summary>A document; load reads a file or URL without fetching its DTD.</summary>
    public class DOMDocumentClass : Node, DOMDocument, DOMDocument30
    {
        static readonly ConditionalWeakTable<XmlDocument, DOMDocumentClass> documents = new ConditionalWeakTable<XmlDocument, DOMDocumentClass>();
        ParseError error = new ParseError();

        public DOMDocumentClass() : base(new XmlDocument { XmlResolver = null, PreserveWhitespace = false })
        {
            documents.Add((XmlDocument)X, this);
        }

        internal static DOMDocumentClass Of(XmlDocument doc) => documents.TryGetValue(doc, out var d) ? d : null;

        internal override XmlDocument Doc => (XmlDocument)X;

        /// <summary>
        /// Both async and validateOnParse are only stored here: load always runs synchronously and
        /// never validates, while MSXML honours both flags.
        /// </summary>
        public bool async { get; set; } = true;

        public bool validateOnParse { get; set; } = true;

        public IXMLDOMElement documentElement => Wrap(Doc.DocumentElement);

        public IXMLDOMParseError parseError => error;

        public XMLSchemaCache namespaces
        {
            get
            {
                var list = new Namespaces();
                foreach (XmlElement e in Doc.SelectNodes("//*"))
                    foreach (XmlAttribute a in e.Attributes)
                        if ((a.Prefix == "xmlns" || a.Name == "xmlns") && !list.List.Contains(a.Value))
                            list.List.Add(a.Value);
                return list;
            }
        }

        /// <summary>
        /// The source is turned into a string and read as a path or URL; MSXML also loads from a
        /// stream or other object, which here becomes its ToString text.
        /// </summary>
        public bool load(object xmlSource) => Read(d => d.Load(Reader(XmlReader.Create(Convert.ToString(xmlSource), Settings))));

        public bool loadXML(string bstrXML) => Read(d => d.Load(Reader(XmlReader.Create(new System.IO.StringReader(bstrXML), Settings))));

        static XmlReaderSettings Settings => new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };

        static XmlReader Reader(XmlReader r) => r;

        bool Read(Action<XmlDocument> load)
        {
            error = new ParseError();
            try
            {
                Doc.RemoveAll();
                load(Doc);
                return true;
            }
            catch (Exception e) when (e is XmlException || e is System.IO.IOException || e is UnauthorizedAccessException || e is System.Net.WebException)
            {
                // Every load failure gets this one error code, and exceptions of other kinds are
                // thrown instead of giving false; MSXML reports a code that depends on the error.
                error = new ParseError { errorCode = unchecked((int)0xC00CE556), reason = e.Message };
                return false;
            }
        }

        /// <summary>
        /// Only a file path is taken, and since white space is not preserved XmlDocument.Save
        /// indents the output; MSXML adds no indentation and can also save to a stream or another
        /// document.
        /// </summary>
        public void save(object destination) => Doc.Save(Convert.ToString(destination));

        /// <summary>
        /// Nothing is validated here; the error of the last load comes back, while MSXML checks the
        /// document against its DTD or schema.
        /// </summary>
        public IXMLDOMParseError validate() => error;

        public IXMLDOMElement createElement(string tagName) => Wrap(Doc.CreateElement(tagName));

        /// <summary>A prefixed name takes the namespace URI given, else the one its prefix stands for.</summary>
        public IXMLDOMNode createNode(object type, string name, string namespaceURI)
        {
            int colon = name.IndexOf(':');
            string prefix = colon < 0 ? "" : name.Substring(0, colon), local = name.Substring(colon + 1);
            string ns = string.IsNullOrEmpty(namespaceURI) && prefix != "" ? NamespaceOf(Doc.DocumentElement, prefix) : namespaceURI ?? "";
            switch ((tagDOMNodeType)Convert.ToInt32(type))
            {
                case tagDOMNodeType.NODE_ELEMENT:
                    return Wrap(Doc.CreateElement(prefix, local, ns));
                case tagDOMNodeType.NODE_ATTRIBUTE:
                    return Wrap(Doc.CreateAttribute(prefix, local, ns));
                case tagDOMNodeType.NODE_TEXT:
                    return Wrap(Doc.CreateTextNode(""));
                default:
                    // CDATA sections, comments, processing instructions and the other node types
                    // throw in this stub, while MSXML's createNode makes them.
                    throw new COMException("MSXML2 stand-in: node type " + type);
            }
        }

        public IXMLDOMCDATASection createCDATASection(string data) => Wrap(Doc.CreateCDataSection(data));
    }
}
