/*
 * Drives the browser and property-view controls on a real, shown Windows Forms form. It reaches
 * their private fields, protected event methods and the framework's internal message-box form by
 * reflection, instead of using mouse input. Each test gets a fresh instance: the constructor
 * builds the form and hands the browser a recording IAFDBConnect and the default database, and
 * Dispose tears both down. Modal windows are handled by WhileOpen, whose timer answers the window
 * from inside its own message loop so that the blocking call can return.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.UI;
using OSIsoft.PB.FoundationAFControls;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.FoundationAFControls
{
    // The two controls on a shown form, with a caller's IAFDBConnect, on the AF stand-in's sample data.
    public class AFControlsTests : IDisposable
    {
        /// <summary>
        /// Records what the controls ask of their connection, for tests to assert on. Each
        /// ShowElement call appends its object to Shown, ignoring the flag, and each UpgradeSymbols
        /// call adds one to Upgrades. The system and database getters return whatever the matching
        /// setter last stored, which is null until then.
        /// </summary>
        class TestConnect : IAFDBConnect
        {
            PISystem system;
            AFDatabase database;
            internal readonly List<object> Shown = new List<object>();
            internal int Upgrades;

            public void ShowElement(object obj, bool showMsgBox) => Shown.Add(obj);
            public void UpgradeSymbols() => Upgrades++;
            public PISystem GetPISystem() => system;
            public void SetPISystem(PISystem sys) => system = sys;
            public AFDatabase GetAFDatabase() => database;
            public void SetAFDatabase(AFDatabase db) => database = db;
        }

        readonly Form form = new Form();
        /// <summary>
        /// The browser is docked left and the property view fills the rest, so both have a size
        /// once the form shows.
        /// </summary>
        readonly ctlBrowserView browser = new ctlBrowserView { Dock = DockStyle.Left };
        readonly ctlPropertyView properties = new ctlPropertyView { Dock = DockStyle.Fill };
        readonly TestConnect connect = new TestConnect();
        /// <summary>
        /// The default database of the default system from a fresh PISystems; the tests expect it
        /// to hold Site with Reactor 1 and Reactor 2 below it.
        /// </summary>
        readonly AFDatabase plant = new PISystems().DefaultPISystem.Databases.DefaultDatabase;
        /// <summary>
        /// Read from the browser's private field after Database is set, so it is the tree the
        /// browser filled.
        /// </summary>
        readonly AFTreeView tree;

        public AFControlsTests()
        {
            // The form is shown before any data is given, so the controls already exist as
            // windows. Connect is assigned before Database, so the connection is in place when the
            // database arrives; the first test checks that connect then returns that same
            // database.
            form.Controls.Add(properties);
            form.Controls.Add(browser);
            form.Show();
            browser.Connect = connect;
            browser.Database = plant;
            tree = Field<AFTreeView>(browser, "aftElements");
        }

        public void Dispose()
        {
            form.Dispose();
            // With false as the second argument, a missing key is ignored instead of throwing.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\PB_BrowserView", false);
        }

        /// <summary>
        /// Invokes a non-public instance method declared on the given type, such as
        /// Control.OnKeyDown, to raise an event as the control itself would. Naming the declaring
        /// type lets the lookup find protected base-class methods. An exception thrown inside comes
        /// back wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, Type type, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Node texts in display order, for comparing with an expected array.
        /// </summary>
        static string[] Names(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

        void QuickSearch(string text)
        {
            // Types into the browser's search box and raises Enter through the protected
            // OnKeyDown, as a key press in the box would.
            AFSimpleSearchInputCtrl input = Field<AFSimpleSearchInputCtrl>(browser, "afSearchInput");
            input.Text = text;
            Call(input, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Runs the action while a timer hands the first open form of the type to answer, and returns what it gave.</summary>
        static string WhileOpen(Type type, Action action, Func<Form, string> answer)
        {
            string seen = null;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside a modal
            // dialog's nested message loop; that is how answer runs while action is still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(type.IsInstanceOfType);
                if (open != null)
                {
                    // Stopped before answering, so that a later tick cannot hand over the same
                    // form again while answer is closing it.
                    timer.Stop();
                    seen = answer(open);
                }
            };
            timer.Start();
            // Returns only after the opened form closes. If no matching form ever opens, action
            // returns normally and seen stays null.
            action();
            timer.Dispose();
            return seen;
        }

        [Fact]
        public void TheDatabaseFillsTheTreeAndAQuickSearchShowsItsResultsOrTheMessage()
        {
            Assert.Equal(new[] { "Site" }, Names(tree.Nodes));
            Assert.Equal(new[] { "Reactor 1", "Reactor 2" }, Names(tree.Nodes[0].Nodes));
            Assert.Same(plant, connect.GetAFDatabase());

            // A quick search with hits replaces the tree with a single results node that holds the
            // matches.
            QuickSearch("Reactor");
            Assert.Equal(new[] { "Element Search Results" }, Names(tree.Nodes));
            Assert.Equal(new[] { "Reactor 1", "Reactor 2" }, Names(tree.Nodes[0].Nodes));

            // MessageBox.Show builds a non-public form type, so it is looked up by name and its
            // text is read from a private field, using the names the runtime's Windows Forms
            // implementation gives them.
            Type box = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            string message = WhileOpen(box, () => QuickSearch("xyz"), f =>
            {
                string text = (string)box.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // Closing the box ends its modal loop, so QuickSearch, and then WhileOpen, can
                // return.
                f.Close();
                return text;
            });
            Assert.Equal("No elements found.", message);
            // A search with no hits leaves the element tree in place rather than showing an empty
            // results node.
            Assert.Equal(new[] { "Site" }, Names(tree.Nodes));

            QuickSearch("Reactor");
            // An empty search after a successful one brings the element tree back.
            QuickSearch("");
            Assert.Equal(new[] { "Site" }, Names(tree.Nodes));
        }

        [Fact]
        public void TheAdvancedSearchDialogGivesAResultsNode()
        {
            // The advanced-search button opens ElementSearchDialog modally. The timer fills in a
            // wildcard name, runs the search on the dialog's own database and presses its accept
            // button. The browser then shows the results under the same results node a quick
            // search uses.
            string title = WhileOpen(typeof(ElementSearchDialog), () => Field<Button>(browser, "btnAdvancedSearch").PerformClick(), f =>
            {
                ElementSearchDialog dialog = (ElementSearchDialog)f;
                dialog.ElementName = "*Pump*";
                dialog.Search(dialog.Database);
                ((Button)dialog.AcceptButton).PerformClick();
                return dialog.Text;
            });
            // A null title means the dialog never opened.
            Assert.NotNull(title);
            Assert.Equal(new[] { "Element Search Results" }, Names(tree.Nodes));
            // The pattern *Pump* matches only the feed pump, not the reactors.
            Assert.Equal(new[] { "Feed Pump" }, Names(tree.Nodes[0].Nodes));
        }

        [Fact]
        public void LocateComesFirstInTheMenuAndShowsTheSelectedElement()
        {
            AFMenu menu = (AFMenu)tree.ContextMenuStrip;
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            // The opening handler is raised twice so the assert also shows that a second opening
            // adds no items: the list stays Locate, a separator and Refresh.
            for (int i = 0; i < 2; i++)
                Call(menu, typeof(ToolStripDropDown), "OnOpening", new CancelEventArgs());
            Assert.Equal(new[] { "Locate", "", "Refresh" }, menu.Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray());

            // Clicking Locate passes the element of the selected node, Reactor 2 here, to
            // ShowElement on the connection.
            Call(menu, typeof(ToolStrip), "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[0]));
            Assert.Equal(new object[] { plant.Elements["Site"].Elements["Reactor 2"] }, connect.Shown);
        }

        [Fact]
        public void ReconnectRaisesItsEventThenUpdateUpgrades()
        {
            Button action = Field<Button>(browser, "btnAction");
            Label upgraded = Field<Label>(browser, "lblUpgraded");
            int reconnects = 0;
            // The handler acts as the host would: it reports the connection up and the display
            // active, which turns the button to Update.
            browser.Reconnect += (sender, e) =>
            {
                reconnects++;
                browser.ConnectStatus(true);
                browser.SetDisplayActive(true);
            };
            // With the display not upgraded and the connection down, the action button reads
            // Reconnect.
            browser.SetUpgraded(false);
            browser.ConnectStatus(false);
            Assert.Equal("Reconnect", action.Text);

            // The first click only raises Reconnect; no upgrade has happened yet.
            action.PerformClick();
            Assert.Equal(1, reconnects);
            Assert.Equal("Update", action.Text);
            Assert.Equal(0, connect.Upgrades);

            // The second click, now in the Update state, calls UpgradeSymbols once and does not
            // raise Reconnect again.
            action.PerformClick();
            Assert.Equal(1, connect.Upgrades);
            Assert.Equal(1, reconnects);
        }

        [Fact]
        public void ThePropertyViewShowsTheAttributesReadOnlyAndPassesOnADoubleClick()
        {
            AFElement reactor = plant.Elements["Site"].Elements["Reactor 1"];
            // Setting afObject fills the one grid inside the property view with one row per
            // attribute, in the element's attribute order, and each row's Tag holds its attribute.
            properties.afObject = reactor;
            AFGridViewBase grid = Grids(properties).Single();
            Assert.Equal(reactor.Attributes.Select(a => a.Name), grid.Rows.Select(r => ((AFObject)r.Tag).Name));
            Assert.All(grid.Rows, r => Assert.True(r.ReadOnly));

            // Switching to another element reuses the same grid, which now holds the two attribute
            // rows of Reactor 2.
            properties.afObject = plant.Elements["Site"].Elements["Reactor 2"];
            Assert.Equal(2, grid.Rows.Count);
            Assert.All(grid.Rows, r => Assert.True(r.ReadOnly));

            AFCtlEventArgs clicked = null;
            properties.ItemDoubleClick += (sender, e) => clicked = e;
            AFObject attribute = (AFObject)grid.Rows[1].Tag;
            // The attribute is selected first and the double-click is raised through the protected
            // OnMouseDoubleClick; ItemDoubleClick then carries that same attribute.
            grid.AFSelection = attribute;
            Call(grid, typeof(Control), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Same(attribute, clicked.afObject);
        }

        /// <summary>
        /// Depth-first search of the control tree. A grid's own children are not searched further,
        /// and the caller's Single asserts that there is exactly one grid.
        /// </summary>
        static IEnumerable<AFGridViewBase> Grids(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => c is AFGridViewBase grid ? new[] { grid } : Grids(c));
    }
}
