// Part of the AF stand-in (stands in for the AF SDK's UI library, which no registry serves): plain WinForms views of AF objects.
namespace OSIsoft.AF.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using OSIsoft.AF.Asset;
    using OSIsoft.AF.Search;
    using OSIsoft.AF.UI.PropertyPage;

    /// <summary>A tree of systems, databases and elements. Its context menu is an AFMenu whose Refresh reads the
    /// selected node's object again from the data file.</summary>
    public class AFTreeView : TreeView
    {
        object root;

        public AFTreeView()
        {
            AFMenu menu = new AFMenu();
            menu.Items.Add(new ToolStripMenuItem("Refresh") { MergeIndex = (int)AFMenu.MenuCommand.Refresh });
            menu.Execute = command =>
            {
                if (command == AFMenu.MenuCommand.Refresh && SelectedNode is AFTreeNode node && node.AFObject != null)
                {
                    (node.AFObject as AFElement)?.Refresh();
                    (node.AFObject as AFDatabase)?.Refresh();
                    node.Nodes.Clear();
                    foreach (AFObject child in node.AFObject.Children)
                        node.Nodes.Add(Node(child));
                }
            };
            ContextMenuStrip = menu;
        }

        public object AFSelection => SelectedNode?.Tag;

        public bool ReadOnly { get; set; }

        /// <summary>The object or list the tree shows at its top.</summary>
        public object AFRoot
        {
            get => root;
            set => SetAFRoot(value, null, null);
        }

        /// <summary>A list's objects, else the object, as the top nodes; null empties the tree.</summary>
        public void SetAFRoot(object afobject, object afcontext, string path)
        {
            root = afobject;
            Nodes.Clear();
            foreach (AFObject o in (afobject as IList ?? new[] { afobject }).OfType<AFObject>())
                Nodes.Add(Node(o));
        }

        /// <summary>Adds a node titled with the search result's text, holding its results, below the parent or at the top.</summary>
        public TreeNode Create(TreeNode parent, AFSearchResult searchResult)
        {
            AFTreeNode node = new AFTreeNode(searchResult.Text, searchResult);
            foreach (AFObject o in searchResult.SearchResults.OfType<AFObject>())
                node.Nodes.Add(Node(o));
            (parent?.Nodes ?? Nodes).Add(node);
            return node;
        }

        public bool ShowAnalyses { get; set; }
        public bool ShowCases { get; set; }
        public bool ShowCategories { get; set; }
        public bool ShowContacts { get; set; }
        public bool ShowDatabases { get; set; }
        public bool ShowElementTemplates { get; set; }
        public bool ShowEnumerations { get; set; }
        public bool ShowLayers { get; set; }
        public bool ShowPlugIns { get; set; }
        public bool ShowReferenceTypes { get; set; }
        public bool ShowStateInImage { get; set; }
        public bool ShowTables { get; set; }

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
                TreeNode node = (found?.Nodes ?? Nodes).Cast<TreeNode>().FirstOrDefault(n => a.Equals(n.Tag));
                if (node == null && found != null)
                    break;
                found = node ?? found;
            }
            return found;
        }

        static TreeNode Node(AFObject o)
        {
            TreeNode node = new AFTreeNode(o.Name, o);
            foreach (AFObject child in o.Children)
                node.Nodes.Add(Node(child));
            return node;
        }
    }

    /// <summary>A node of an AFTreeView: an AF object, or a search result.</summary>
    public class AFTreeNode : TreeNode
    {
        internal AFTreeNode(string text, object tag) : base(text) => Tag = tag;

        public AFObject AFObject => Tag as AFObject;
    }

    /// <summary>Elements found in a database, shown in a tree under the result's text.</summary>
    public class AFSearchResult
    {
        public AFSearchResult(AFDatabase database) => Database = database;

        public AFDatabase Database { get; }

        public string Text { get; set; }

        public IAFList SearchResults { get; set; }
    }

    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    /// <summary>The navigation settings of the SDK's pickers: the stand-in's pickers have no navigation buttons, the
    /// settings are kept only.</summary>
    public abstract class AFPicker : UserControl
    {
        public bool EnableNavigation { get; set; }
        public bool ShowBegin { get; set; }
        public bool ShowDelete { get; set; }
        public bool ShowEnd { get; set; }
        public bool ShowFind { get; set; }
        public bool ShowList { get; set; }
        public bool ShowNavigation { get; set; }
        public bool ShowNew { get; set; }
        public bool ShowNext { get; set; }
        public bool ShowNoEntries { get; set; }
        public bool ShowPrevious { get; set; }
        public bool ShowProperties { get; set; }
    }

    /// <summary>Picks one of the systems of the data file.</summary>
    public class PISystemPicker : AFPicker
    {
        internal readonly ComboBox List = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

        public enum LoginPromptSettingOptions { Default }

        public PISystemPicker()
        {
            List.Items.AddRange(AFObject.Systems.ToArray());
            Controls.Add(List);
            Height = List.Height;
        }

        public LoginPromptSettingOptions LoginPromptSetting { get; set; }

        public PISystem PISystem
        {
            get => List.SelectedItem as PISystem;
            set => List.SelectedItem = value;
        }
    }

    /// <summary>A name mask, a Search button, the results and OK.</summary>
    public abstract class SearchDialog : Form
    {
        internal readonly TextBox Mask = new TextBox { Dock = DockStyle.Top, Text = "*" };
        internal readonly ListBox Results = new ListBox { Dock = DockStyle.Fill };
        internal readonly Button OK = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };

        internal SearchDialog(string title)
        {
            Text = title;
            Button search = new Button { Dock = DockStyle.Top, Text = "Search" };
            Button cancel = new Button { Dock = DockStyle.Bottom, Text = "Cancel", DialogResult = DialogResult.Cancel };
            search.Click += (sender, e) => OnSearch();
            Controls.AddRange(new Control[] { Results, search, Mask, OK, cancel });
            AcceptButton = OK;
            CancelButton = cancel;
        }

        public bool MultiSelect
        {
            get => Results.SelectionMode == SelectionMode.MultiExtended;
            set => Results.SelectionMode = value ? SelectionMode.MultiExtended : SelectionMode.One;
        }

        internal abstract void OnSearch();
    }

    /// <summary>Finds the attributes of a database's elements whose name matches a mask ('*', '?').</summary>
    public class AttributeSearchDialog : SearchDialog
    {
        public AttributeSearchDialog() : base("Attribute Search") =>
            FormClosing += (sender, e) => Attributes = Results.SelectedItems.Cast<AFAttribute>().ToList();

        public PISystem PISystem { get; set; }

        public AFDatabase Database { get; set; }

        public AFAttribute InitialAttribute { get; set; }

        /// <summary>The attributes selected when the dialog closed.</summary>
        public List<AFAttribute> Attributes { get; private set; } = new List<AFAttribute>();

        internal override void OnSearch()
        {
            Results.DisplayMember = "Name";
            Results.Items.Clear();
            foreach (AFElement e in AFElement.Find(Database, null, "*", true, int.MaxValue, x => true))
                Results.Items.AddRange(e.Attributes.Where(a => AFElement.Like(Mask.Text).IsMatch(a.Name)).Cast<object>().ToArray());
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

        /// <summary>Whether rows show the object's full path rather than its name.</summary>
        internal bool FullPaths;

        internal virtual void Fill()
        {
            Items.Clear();
            foreach (AFObject o in AFCollection as IList ?? new object[0])
                AddItem(new ListViewItem(FullPaths ? o.GetPath() : o.Name) { Tag = o });
        }

        internal virtual void AddItem(ListViewItem item) => Items.Add(item);
    }

    /// <summary>A grid of AF objects whose rows, when the grid page's search text is not in their name, are
    /// hidden. Its context menu is an AFMenu whose opening and clicks go to the OnMenu methods.</summary>
    public class AFGridViewBase : AFListView
    {
        internal string Filter = "";

        // The grid's look: the stand-in's list keeps these settings only.
        public DataGridViewCellStyle CellStyle { get; set; }
        public System.Drawing.Color GridLineColor { get; set; }
        public DataGridViewCellStyle GroupRowStyle { get; set; }
        public int HeaderHeight { get; set; }
        public new DataGridViewCellStyle HeaderStyle { get; set; }
        public long HelpContext { get; set; }
        public DataGridViewCellStyle PageRowStyle { get; set; }
        public bool RowHeaderVisible { get; set; }
        public int RowHeight { get; set; }
        public DataGridViewCellStyle RowStyle { get; set; }

        public AFGridViewBase()
        {
            AFMenu menu = new AFMenu();
            menu.Opening += (sender, e) =>
            {
                OnMenuBeforeOpening(sender, e);
                if (!e.Cancel)
                    OnMenuOpening(sender, e);
            };
            menu.MenuItemClicked += (sender, e) => OnMenuItemClicked(sender, e);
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
            OnCollectionRedrawnEvent(EventArgs.Empty);
        }

        /// <summary>Called after each fill of the grid, its rows in place.</summary>
        protected virtual void OnCollectionRedrawnEvent(EventArgs e)
        {
        }

        internal override void AddItem(ListViewItem item)
        {
            AFGridViewRow row = new AFGridViewRow { Item = item, Tag = item.Tag, Index = Rows.Count, Hidden = !AFElement.Like("*" + Filter + "*").IsMatch(item.Text) };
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

        /// <summary>The row's place in its grid's rows.</summary>
        public int Index { get; internal set; }

        public bool Hidden { get; internal set; }

        public bool Selected => Item.Selected;

        public bool ReadOnly { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>Holds a grid page's grid; SetAFGridViewBase swaps another one in.</summary>
    public class AFGridView : UserControl
    {
        public AFGridView() => SetAFGridViewBase(new AFGridViewBase());

        internal AFGridViewBase Grid { get; private set; }

        internal event ItemDoubleClickEventHandler ItemDoubleClick;

        public void SetAFGridViewBase(AFGridViewBase grid)
        {
            if (Grid != null)
            {
                Controls.Remove(Grid);
                Grid.Dispose();
            }
            Grid = grid;
            grid.Dock = DockStyle.Fill;
            grid.MouseDoubleClick += (sender, e) => ItemDoubleClick?.Invoke(this, new SelectionChangeEventArgs(grid.AFSelection));
            Controls.Add(grid);
        }
    }

    public class SelectionChangeEventArgs : EventArgs
    {
        public SelectionChangeEventArgs(object selectedObject) => SelectedObject = selectedObject;

        public object SelectedObject { get; }
    }

    public delegate void ItemDoubleClickEventHandler(object sender, SelectionChangeEventArgs e);

    public delegate void ItemSelectedEventHandler(object sender, SelectionChangeEventArgs e);

    public delegate void SelectionCommittedEventHandler(object sender, SelectionChangeEventArgs e);

    public class AFHitTestInfo
    {
        public AFGridViewRow Row { get; internal set; }
    }

    /// <summary>A context menu that carries what its commands act on. An item's MergeIndex is its command; a click
    /// goes to MenuItemClicked, and the menu carries out its own command unless a handler marks it Handled.</summary>
    public class AFMenu : ContextMenuStrip
    {
        public enum MenuCommand
        {
            Refresh = 1
        }

        internal Action<MenuCommand> Execute;

        public event MenuItemClickedEventHandler MenuItemClicked;

        /// <summary>Raised before Opening; a handler may cancel the opening.</summary>
        public event CancelEventHandler BeforeOpening;

        /// <summary>The item of the command, or null.</summary>
        public ToolStripMenuItem FindMenuItem(MenuCommand command) => Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.MergeIndex == (int)command);

        public void AddSeparator() => Items.Add(new ToolStripSeparator());

        protected override void OnOpening(CancelEventArgs e)
        {
            BeforeOpening?.Invoke(this, e);
            if (!e.Cancel)
                base.OnOpening(e);
        }

        public object AFObject { get; set; }

        public object AFContext { get; set; }

        public object AFFilter { get; set; }

        public string AFPath { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>Moves the item, or puts it, before the item of the command; at the end when there is none.</summary>
        public static void InsertTheMenuItemBefore(ToolStripItemCollection items, ToolStripItem item, MenuCommand command)
        {
            ToolStripItem before = items.Cast<ToolStripItem>().FirstOrDefault(i => i.MergeIndex == (int)command);
            if (before == item)
                return;
            items.Remove(item);
            items.Insert(before == null ? items.Count : items.IndexOf(before), item);
        }

        /// <summary>Puts a separator after the item, unless one is there.</summary>
        public static void InsertTheSeparatorAfter(ToolStripItemCollection items, ToolStripItem item)
        {
            int i = items.IndexOf(item) + 1;
            if (i > 0 && !(i < items.Count && items[i] is ToolStripSeparator))
                items.Insert(i, new ToolStripSeparator());
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            MenuItemClickedEventArgs args = new MenuItemClickedEventArgs(e.ClickedItem);
            MenuItemClicked?.Invoke(this, args);
            if (!args.Handled)
                Execute?.Invoke((MenuCommand)e.ClickedItem.MergeIndex);
        }
    }

    public delegate void MenuItemClickedEventHandler(object sender, MenuItemClickedEventArgs e);

    public class MenuItemClickedEventArgs : EventArgs
    {
        public MenuItemClickedEventArgs(ToolStripItem clickedItem) => ClickedItem = clickedItem;

        public ToolStripItem ClickedItem { get; }

        public bool Handled { get; set; }
    }

    /// <summary>How a search box's text is matched: bit 1 looks for the text anywhere in a name, bit 2 ignores case.</summary>
    [Flags]
    public enum AFUITextSearchOption
    {
        Exact = 0,
        Contains = 1,
        IgnoreCase = 2
    }

    /// <summary>A search box: Enter raises SearchChanged, emptying it SearchCleared. Its context menu sets the text
    /// search option and, when added, whether children are searched too.</summary>
    public class AFSimpleSearchInputCtrl : TextBox
    {
        public delegate void SearchChangedEventHandler(object sender, EventArgs e);

        public delegate void SearchClearedEventHandler(object sender, EventArgs e);

        public delegate void AFTextSearchOptionChangedEventHandler(object sender, EventArgs e);

        public delegate void IncludeChildrenChangedEventHandler(object sender, EventArgs e);

        readonly ToolStripMenuItem contains = new ToolStripMenuItem("Contains") { CheckOnClick = true, Checked = true };
        readonly ToolStripMenuItem ignoreCase = new ToolStripMenuItem("Ignore case") { CheckOnClick = true, Checked = true };
        readonly ToolStripMenuItem includeChildren = new ToolStripMenuItem("Include children") { CheckOnClick = true };

        public AFSimpleSearchInputCtrl()
        {
            ContextMenu = null; // Mono's own edit menu would stand in front of the strip
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.AddRange(new ToolStripItem[] { contains, ignoreCase });
            contains.CheckedChanged += (sender, e) => AFTextSearchOptionChanged?.Invoke(this, e);
            ignoreCase.CheckedChanged += (sender, e) => AFTextSearchOptionChanged?.Invoke(this, e);
            includeChildren.CheckedChanged += (sender, e) => IncludeChildrenChangedEvent?.Invoke(this, e);
        }

        public event SearchChangedEventHandler SearchChanged;

        public event SearchClearedEventHandler SearchCleared;

        public event AFTextSearchOptionChangedEventHandler AFTextSearchOptionChanged;

        public event IncludeChildrenChangedEventHandler IncludeChildrenChangedEvent;

        public AFUITextSearchOption AFUITextSearchOption
        {
            get => (contains.Checked ? AFUITextSearchOption.Contains : 0) | (ignoreCase.Checked ? AFUITextSearchOption.IgnoreCase : 0);
            set
            {
                contains.Checked = (value & AFUITextSearchOption.Contains) != 0;
                ignoreCase.Checked = (value & AFUITextSearchOption.IgnoreCase) != 0;
            }
        }

        public bool IncludeChildrenChecked
        {
            get => includeChildren.Checked;
            set => includeChildren.Checked = value;
        }

        public bool AddIncludeChildrenToMenu
        {
            get => ContextMenuStrip.Items.Contains(includeChildren);
            set
            {
                if (value)
                    ContextMenuStrip.Items.Add(includeChildren);
                else
                    ContextMenuStrip.Items.Remove(includeChildren);
            }
        }

        public bool Opened { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                SearchChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Text.Length == 0)
                SearchCleared?.Invoke(this, e);
        }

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

        public AFViewControl()
        {
            Controls.Add(page);
            page.View.ItemDoubleClick += (sender, e) => ItemDoubleClick?.Invoke(this, e);
            page.Grid.ItemSelectionChanged += (sender, e) => ItemSelected?.Invoke(this, new SelectionChangeEventArgs(AFSelection));
            // The view's context menu is its grid's.
            ContextMenuStrip = page.Grid.ContextMenuStrip;
        }

        /// <summary>A double-click on a row, with the row's object.</summary>
        public event ItemDoubleClickEventHandler ItemDoubleClick;

        /// <summary>A change of the selected rows, with the selection (an object, or a list of several).</summary>
        public event ItemSelectedEventHandler ItemSelected;

        public bool MultiSelect
        {
            get => page.Grid.MultiSelect;
            set => page.Grid.MultiSelect = value;
        }

        /// <summary>Rows named by the object's full path instead of its name.</summary>
        public bool ShowFullPathInNameColumn
        {
            get => page.Grid.FullPaths;
            set
            {
                page.Grid.FullPaths = value;
                page.Grid.Fill();
            }
        }

        // The search box's texts and options: the stand-in's search box keeps these only.
        public string SearchLabel { get; set; }
        public string RecentSearchesLabel { get; set; }
        public bool ShowReadOnlyBackground { get; set; }
        public bool ShowIncludeChildrenOptionForSearchResults { get; set; }

        public object AFObject { get; private set; }

        /// <summary>The stand-in shows no path label above the grid.</summary>
        public bool DisplayPathLabel { get; set; }

        public long HelpContext { get; set; }

        /// <summary>Passed on to the grid when it is filled.</summary>
        public bool ReadOnly { get; set; }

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

        public void DoUpdateLoad()
        {
            page.Grid.ReadOnly = ReadOnly;
            page.Grid.SetAFCollection(AFObject as IList ?? (AFObject as AFElement)?.Attributes, context, path, filter);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (UpdateOnLoad)
                DoUpdateLoad();
        }
    }

    /// <summary>Picks a PI System and one of its databases; ReadOnly keeps the databases from being edited (there is no
    /// editing here anyway).</summary>
    public class DatabaseSearchDialog : Form
    {
        readonly PISystemPicker systemPicker = new PISystemPicker { Dock = DockStyle.Top };
        readonly AFDatabasePicker databasePicker = new AFDatabasePicker { Dock = DockStyle.Top };

        public DatabaseSearchDialog()
        {
            Text = "PI Systems";
            databasePicker.SystemPicker = systemPicker;
            Button ok = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Dock = DockStyle.Bottom, Text = "Cancel", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { databasePicker, systemPicker, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(320, 110);
        }

        public PISystem PISystem
        {
            get => systemPicker.PISystem;
            set => systemPicker.PISystem = value;
        }

        public AFDatabase Database
        {
            get => databasePicker.AFDatabase;
            set => databasePicker.AFDatabase = value;
        }

        public bool ReadOnly { get; set; }
    }

    /// <summary>The images of AF objects (blank placeholders), one per kind, keyed by its name.</summary>
    public static class AFImageList
    {
        static ImageList objects16;

        public static ImageList ImageListAFObject16
        {
            get
            {
                if (objects16 == null)
                {
                    objects16 = new ImageList { ImageSize = new System.Drawing.Size(16, 16) };
                    foreach (string name in Enum.GetNames(typeof(AFIdentity)))
                        objects16.Images.Add(name, new System.Drawing.Bitmap(16, 16));
                }
                return objects16;
            }
        }

        public static string GetStateImageKey(ImageList imageList, AFIdentity identity) => identity.ToString();
    }

    /// <summary>Picks a system (or takes the one of a linked system picker) and one of its databases from the data file;
    /// a pick by the user raises SelectionCommitted with the database, any change of the database SelectionChange. A
    /// system picked gets its default database.</summary>
    public class AFDatabasePicker : AFPicker
    {
        PISystemPicker systemPicker;

        readonly ComboBox systems = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        readonly ComboBox databases = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 104 };

        public AFDatabasePicker()
        {
            Height = systems.Height;
            databases.Width = Width - databases.Left;
            databases.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            systems.Items.AddRange(AFObject.Systems.ToArray());
            systems.SelectedIndexChanged += (sender, e) =>
            {
                databases.Items.Clear();
                databases.Items.AddRange(PISystem.Databases.ToArray());
                databases.SelectedItem = PISystem.Databases.DefaultDatabase;
            };
            systems.SelectionChangeCommitted += (sender, e) => SelectionCommitted?.Invoke(this, new SelectionChangeEventArgs(AFDatabase));
            databases.SelectionChangeCommitted += (sender, e) => SelectionCommitted?.Invoke(this, new SelectionChangeEventArgs(AFDatabase));
            databases.SelectedIndexChanged += (sender, e) => SelectionChange?.Invoke(this, new SelectionChangeEventArgs(AFDatabase));
            Controls.Add(databases);
            Controls.Add(systems);
        }

        public event SelectionCommittedEventHandler SelectionCommitted;

        public event SelectionChangeEventHandler SelectionChange;

        /// <summary>A linked system picker's system takes the place of the picker's own.</summary>
        public PISystemPicker SystemPicker
        {
            get => systemPicker;
            set
            {
                systemPicker = value;
                systems.Visible = false;
                databases.Left = 0;
                databases.Width = Width;
                value.List.SelectedIndexChanged += (sender, e) => PISystem = value.PISystem;
            }
        }

        public PISystem PISystem
        {
            get => systems.SelectedItem as PISystem;
            set => systems.SelectedItem = value;
        }

        /// <summary>Setting a database selects its system too.</summary>
        public AFDatabase AFDatabase
        {
            get => databases.SelectedItem as AFDatabase;
            set
            {
                if (systemPicker != null)
                    systemPicker.PISystem = value?.PISystem;
                PISystem = value?.PISystem;
                databases.SelectedItem = value;
            }
        }

        public bool EnablePISystem
        {
            get => systems.Enabled;
            set => systems.Enabled = value;
        }
    }

    /// <summary>A search box's settings, as a search by name takes them.</summary>
    public class SearchOptions
    {
        readonly AFUITextSearchOption textSearchOption;

        public SearchOptions(AFSearchField searchField, AFUITextSearchOption textSearchOption, bool includeChildren, int maxCount)
        {
            AFSearchField = searchField;
            this.textSearchOption = textSearchOption;
            IncludeChildren = includeChildren;
            MaxCount = maxCount;
        }

        public AFSearchField AFSearchField { get; }

        public bool IncludeChildren { get; }

        public int MaxCount { get; }

        /// <summary>The name mask for the typed text: "*text*" when the option is Contains, else the text as typed.</summary>
        public string ApplySearchOption(string text) => (textSearchOption & AFUITextSearchOption.Contains) != 0 ? "*" + text + "*" : text;
    }

    public static class UserSettings
    {
        /// <summary>The most objects a search returns.</summary>
        public static int MaximumQueryCount { get; set; } = 1000;
    }

    public static class AFHelper
    {
        /// <summary>The database of a database, an element, a list's first object or a search result; else null.</summary>
        public static AFDatabase GetDatabase(object afobject)
        {
            switch (afobject)
            {
                case AFDatabase database:
                    return database;
                case AFElement element:
                    return element.Database;
                case AFSearchResult result:
                    return result.Database;
                case IList list:
                    return list.Count > 0 ? GetDatabase(list[0]) : null;
                default:
                    return null;
            }
        }
    }

    public static class DrawingHelper
    {
        /// <summary>Shows the exception's message, after the message when one is given.</summary>
        public static void DisplayErrorMessage(Control owner, string caption, string message, Exception ex) =>
            MessageBox.Show(owner, string.IsNullOrEmpty(message) ? ex.Message : message + Environment.NewLine + ex.Message, caption ?? owner?.Text ?? "");
    }

    /// <summary>Finds a database's elements by name mask, root element, category and template. Closed with OK, it
    /// returns the whole result, or only the selected elements when ReturnEntireQuery is false.</summary>
    public class ElementSearchDialog : SearchDialog
    {
        public ElementSearchDialog() : base("Element Search")
        {
            OK.Click += (sender, e) =>
            {
                if (!ReturnEntireQuery)
                {
                    Elements = new AFNamedCollectionList<AFElement>();
                    Elements.AddRange(Results.SelectedItems.Cast<AFElement>());
                }
            };
        }

        internal override void OnSearch() => Search(Database);

        /// <summary>Shows the dialog on the database (none: the one set).</summary>
        public DialogResult ShowDialog(AFDatabase database)
        {
            if (database != null)
                Database = database;
            return ShowDialog();
        }

        public PISystem PISystem { get; set; }

        public AFDatabase Database { get; set; }

        public AFNamedCollectionList<AFElement> Elements { get; private set; } = new AFNamedCollectionList<AFElement>();

        /// <summary>The absolute path of the element to search below; empty searches the database's top.</summary>
        public string RootElementString { get; set; } = "";

        public bool IncludeSubElements { get; set; } = true;

        public string ElementName
        {
            get => Mask.Text;
            set => Mask.Text = value;
        }

        public string Category { get; set; } = "";

        public string ElementTemplate { get; set; } = "";

        public AFElementType AFElementType { get; set; }

        public int MaximumQueryCount { get; set; } = 1000;

        /// <summary>The stand-in's dialog shows no system or database picker: it searches the Database set.</summary>
        public bool EnableDatabase { get; set; }

        public bool EnablePISystem { get; set; }

        public bool ReturnEntireQuery { get; set; } = true;

        /// <summary>The key below the user's Software key where the last criteria are kept.</summary>
        public string RegistryLocation { get; set; }

        /// <summary>Takes the criteria kept under RegistryLocation, if any.</summary>
        public void CollectSearchCriteria()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + RegistryLocation))
                ElementName = key?.GetValue("ElementName") as string ?? ElementName;
        }

        /// <summary>Keeps the criteria under RegistryLocation.</summary>
        public void SaveSearchCriteria()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + RegistryLocation))
                key.SetValue("ElementName", ElementName);
        }

        public void Search(AFDatabase database)
        {
            Database = database;
            AFElement root = string.IsNullOrEmpty(RootElementString) ? null : AFObject.FindObject(RootElementString) as AFElement;
            Elements = AFElement.Find(database, root, ElementName, IncludeSubElements, MaximumQueryCount,
                e => (string.IsNullOrEmpty(Category) || e.Categories.Any(c => AFObject.Same(c, Category)))
                    && (string.IsNullOrEmpty(ElementTemplate) || AFObject.Same(e.Template, ElementTemplate)));
            Results.DataSource = Elements;
        }
    }
}

namespace OSIsoft.AF.UI.PropertyPage
{
    using System.Windows.Forms;

    /// <summary>A search box over a grid; typing hides the rows whose name does not contain the text.</summary>
    public class AFGridPage : UserControl
    {
        internal readonly AFGridView View = new AFGridView { Dock = DockStyle.Fill };

        internal AFGridViewBase Grid => View.Grid;

        public AFGridPage()
        {
            AFSimpleSearchInputCtrl search = new AFSimpleSearchInputCtrl { Dock = DockStyle.Top };
            search.TextChanged += (sender, e) =>
            {
                Grid.Filter = search.Text;
                Grid.Fill();
            };
            Controls.Add(View);
            Controls.Add(search);
        }
    }
}

namespace OSIsoft.AF.Search
{
    public enum AFElementType { }
}
