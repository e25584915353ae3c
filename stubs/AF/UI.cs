// Part of the AF stand-in (stands in for the AF SDK's UI library, which no registry serves): plain WinForms views of AF objects.
namespace OSIsoft.AF.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Search;
    using OSIsoft.AF.UI.PropertyPage;

    /// <summary>A tree of systems, databases and elements.</summary>
    public class AFTreeView : TreeView
    {
        public object AFSelection => SelectedNode?.Tag;

        /// <summary>Selects the object, else the one the path names (relative to the context, or absolute); an
        /// attribute selects its element. An object the tree holds nowhere brings its system's tree in first.</summary>
        public void AFSelect(object afobject, object afcontext, string path)
        {
            AFObject o = afobject as AFObject ?? (path == null ? null : AFObject.FindObject(path, afcontext as AFObject));
            if (o != null && Find(o) == null)
                Nodes.Add(Node(o.Lineage()[0]));
            SelectedNode = o == null ? null : Find(o);
        }

        /// <summary>The node of the object or of its nearest ancestor below the tree's top; null when the tree
        /// holds none of its lineage.</summary>
        TreeNode Find(AFObject o)
        {
            TreeNode found = null;
            foreach (AFObject a in o.Lineage())
            {
                TreeNode node = (found?.Nodes ?? Nodes).Cast<TreeNode>().FirstOrDefault(n => n.Tag == a);
                if (node == null && found != null)
                    break;
                found = node ?? found;
            }
            return found;
        }

        static TreeNode Node(AFObject o)
        {
            TreeNode node = new TreeNode(o.Name) { Tag = o };
            foreach (AFObject child in o.Children)
                node.Nodes.Add(Node(child));
            return node;
        }
    }

    /// <summary>A list of AF objects by name.</summary>
    public class AFListView : ListView
    {
        public AFListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            Columns.Add("Name", 300);
        }

        public object AFCollection { get; private set; }

        /// <summary>The selected object, a list when several are; set with an object or a list.</summary>
        public object AFSelection
        {
            get
            {
                AFNamedCollectionList<AFObject> selected = new AFNamedCollectionList<AFObject>();
                foreach (ListViewItem item in Items)
                    if (item.Selected)
                        selected.Add((AFObject)item.Tag);
                return selected.Count > 1 ? selected : (object)selected.FirstOrDefault();
            }
            set
            {
                IList objects = value as IList ?? new[] { value };
                foreach (ListViewItem item in Items)
                    item.Selected = objects.Contains(item.Tag);
            }
        }

        /// <summary>Shows the collection's objects; null clears the list.</summary>
        public virtual void SetAFCollection(IList collection, object afcontext, string afpath, object affilter)
        {
            AFCollection = collection;
            Fill();
        }

        internal virtual void Fill()
        {
            Items.Clear();
            foreach (AFObject o in AFCollection as IList ?? new object[0])
                AddItem(new ListViewItem(o.Name) { Tag = o });
        }

        internal virtual void AddItem(ListViewItem item) => Items.Add(item);
    }

    /// <summary>A grid of AF objects whose rows, when the grid page's search text is not in their name, are
    /// hidden. Its context menu is an AFMenu whose opening and clicks go to the OnMenu methods.</summary>
    public class AFGridViewBase : AFListView
    {
        internal string Filter = "";

        public AFGridViewBase()
        {
            AFMenu menu = new AFMenu();
            menu.Opening += (sender, e) =>
            {
                OnMenuBeforeOpening(sender, e);
                if (!e.Cancel)
                    OnMenuOpening(sender, e);
            };
            menu.ItemClicked += (sender, e) => OnMenuItemClicked(sender, new MenuItemClickedEventArgs(e.ClickedItem));
            ContextMenuStrip = menu;
        }

        public IAFList AFList => AFCollection as IAFList;

        public object AFContext { get; private set; }

        public object AFFilter { get; private set; }

        public string AFPath { get; private set; }

        public bool ReadOnly { get; set; }

        /// <summary>One row per object of the collection, in its order, hidden ones included.</summary>
        public AFGridViewRows Rows { get; } = new AFGridViewRows();

        public override void SetAFCollection(IList collection, object afcontext, string afpath, object affilter)
        {
            AFContext = afcontext;
            AFPath = afpath;
            AFFilter = affilter;
            base.SetAFCollection(collection, afcontext, afpath, affilter);
        }

        internal override void Fill()
        {
            Rows.Clear();
            base.Fill();
        }

        internal override void AddItem(ListViewItem item)
        {
            AFGridViewRow row = new AFGridViewRow { Item = item, Tag = item.Tag, Hidden = !AFElement.Like("*" + Filter + "*").IsMatch(item.Text) };
            Rows.Add(row);
            if (!row.Hidden)
                base.AddItem(item);
        }

        /// <summary>The row at a point of the control, if any.</summary>
        public new AFHitTestInfo HitTest(int x, int y)
        {
            ListViewItem item = base.HitTest(x, y).Item;
            return new AFHitTestInfo { Row = Rows.Find(r => r.Item == item) };
        }

        public AFGridViewRows AllHighlightedRows()
        {
            AFGridViewRows rows = new AFGridViewRows();
            rows.AddRange(Rows.FindAll(r => r.Item.Selected));
            return rows;
        }

        public virtual void OnMenuBeforeOpening(object sender, CancelEventArgs e)
        {
        }

        public virtual void OnMenuOpening(object sender, CancelEventArgs e)
        {
        }

        public virtual void OnMenuItemClicked(object sender, MenuItemClickedEventArgs e)
        {
        }
    }

    public class AFGridViewRows : List<AFGridViewRow>
    {
    }

    public class AFGridViewRow
    {
        internal ListViewItem Item;

        public bool Hidden { get; internal set; }

        public object Tag { get; set; }
    }

    public class AFHitTestInfo
    {
        public AFGridViewRow Row { get; internal set; }
    }

    /// <summary>A context menu that carries what its commands act on.</summary>
    public class AFMenu : ContextMenuStrip
    {
        public object AFObject { get; set; }

        public object AFContext { get; set; }

        public object AFFilter { get; set; }

        public string AFPath { get; set; }

        public bool ReadOnly { get; set; }
    }

    public class MenuItemClickedEventArgs : EventArgs
    {
        public MenuItemClickedEventArgs(ToolStripItem clickedItem) => ClickedItem = clickedItem;

        public ToolStripItem ClickedItem { get; }
    }

    public class AFSimpleSearchInputCtrl : TextBox
    {
        public void UpdateTextAndMakeVisible(string text, bool focus)
        {
            Text = text;
            Visible = true;
            if (focus)
                Focus();
        }
    }

    /// <summary>A grid page of the set object: a list's objects, else an element's attributes.</summary>
    public class AFViewControl : UserControl
    {
        readonly AFGridPage page = new AFGridPage { Dock = DockStyle.Fill };
        object context, filter;
        string path;

        public AFViewControl() => Controls.Add(page);

        public object AFObject { get; private set; }

        public object AFSelection
        {
            get => page.Grid.AFSelection;
            set => page.Grid.AFSelection = value;
        }

        /// <summary>Whether loading the control shows the set object again.</summary>
        public bool UpdateOnLoad { get; set; } = true;

        public void AFSetObject(object obj, object afcontext, string afpath, object affilter)
        {
            AFObject = obj;
            context = afcontext;
            path = afpath;
            filter = affilter;
            DoUpdateLoad();
        }

        public void DoUpdateLoad() => page.Grid.SetAFCollection(AFObject as IList ?? (AFObject as AFElement)?.Attributes, context, path, filter);

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (UpdateOnLoad)
                DoUpdateLoad();
        }
    }

    /// <summary>Finds a database's elements by name mask, root element, category and template.</summary>
    public class ElementSearchDialog : Form
    {
        readonly TextBox name = new TextBox { Dock = DockStyle.Top, Text = "*" };
        readonly ListBox results = new ListBox { Dock = DockStyle.Fill };

        public ElementSearchDialog()
        {
            Text = "Element Search";
            Button search = new Button { Dock = DockStyle.Top, Text = "Search" };
            Button ok = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            search.Click += (sender, e) => Search(Database);
            Controls.AddRange(new Control[] { results, search, name, ok });
            AcceptButton = ok;
        }

        public PISystem PISystem { get; set; }

        public AFDatabase Database { get; set; }

        public AFNamedCollectionList<AFElement> Elements { get; private set; } = new AFNamedCollectionList<AFElement>();

        /// <summary>The absolute path of the element to search below; empty searches the database's top.</summary>
        public string RootElementString { get; set; } = "";

        public bool IncludeSubElements { get; set; } = true;

        public string ElementName
        {
            get => name.Text;
            set => name.Text = value;
        }

        public string Category { get; set; } = "";

        public string ElementTemplate { get; set; } = "";

        public AFElementType AFElementType { get; set; }

        public int MaximumQueryCount { get; set; } = 1000;

        public void Search(AFDatabase database)
        {
            Database = database;
            AFElement root = string.IsNullOrEmpty(RootElementString) ? null : AFObject.FindObject(RootElementString) as AFElement;
            Elements = AFElement.Find(database, root, ElementName, IncludeSubElements, MaximumQueryCount,
                e => (string.IsNullOrEmpty(Category) || e.Categories.Any(c => AFObject.Same(c, Category)))
                    && (string.IsNullOrEmpty(ElementTemplate) || AFObject.Same(e.Template, ElementTemplate)));
            results.DataSource = Elements;
        }
    }
}

namespace OSIsoft.AF.UI.PropertyPage
{
    using System.Windows.Forms;

    /// <summary>A search box over a grid; typing hides the rows whose name does not contain the text.</summary>
    public class AFGridPage : UserControl
    {
        internal readonly AFGridViewBase Grid = new AFGridViewBase { Dock = DockStyle.Fill };

        public AFGridPage()
        {
            AFSimpleSearchInputCtrl search = new AFSimpleSearchInputCtrl { Dock = DockStyle.Top };
            search.TextChanged += (sender, e) =>
            {
                Grid.Filter = search.Text;
                Grid.Fill();
            };
            Controls.Add(Grid);
            Controls.Add(search);
        }
    }
}

namespace OSIsoft.AF.Search
{
    public enum AFElementType { }
}
