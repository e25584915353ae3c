/*
 * Plain data classes that XmlSerializer maps to and from the bookmarks XML file. BookmarksXml
 * holds the top-level array of nodes. Each BookmarkXml carries an address, a text, an integer type
 * and its own child array, so nesting in the file mirrors nesting in the tree.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace OSIsoft.PB.ToolBars.Browser
{
    /// <summary>
    /// Object used to describe the XML file structure. Required for Xml Serialization.
    /// </summary>
    [ComVisible(false)]
    public class BookmarksXml
    {
        private BookmarkXml[] nodesField;

        public BookmarkXml[] Nodes
        {
            get
            {
                return this.nodesField;
            }
            set
            {
                this.nodesField = value;
            }
        }
    }

    /// <summary>
    /// Object used to describe the XML file structure for nodes. Required for Xml Serialization.
    /// </summary>
    [ComVisible(false)]
    public class BookmarkXml
    {
        private string addressField;

        private string textField;

        private int typeField;

        /// <summary>
        /// Children use the same type, so any depth nests recursively; this field stays null until
        /// a value is assigned.
        /// </summary>
        private BookmarkXml[] nodesField;
        
        public string Address
        {
            get
            {
                return this.addressField;
            }
            set
            {
                this.addressField = value;
            }
        }

        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        /// <summary>
        /// The XML element is named "Type", not "ItemType", so the property can be renamed freely,
        /// but changing this name stops type values in existing files from being read.
        /// </summary>
        [XmlElement(ElementName = "Type")]
        public int ItemType
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        public BookmarkXml[] Nodes
        {
            get
            {
                return this.nodesField;
            }
            set
            {
                this.nodesField = value;
            }
        }
    }
}
