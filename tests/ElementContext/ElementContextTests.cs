/*
 * Exercises the element context add-in end to end: each test builds a new host application,
 * connects the AF2 dataset add-in and then the element context add-in, and drives them through
 * displays written as small XML files. The constructor points the settings folder variable at a
 * per-test temporary folder, and Dispose restores the variable and deletes the folder, so saved
 * database choices stay within the test. Open writes symbols and ERDContext named values into a
 * .pdi file, Shown reads what a symbol currently displays, and Handler is the context handler
 * registered under "E". Tests that check persistence call Quit and then Start to simulate a
 * restart against the same folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.ElementContext;
using PBObjLib;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.ElementContext
{
    // The element context add-in, with the AF2 dataset it hands relative references to, connected to the host
    // stand-in as Host.exe does.
    public class ElementContextTests : IDisposable
    {
        const string Reactor1 = @"\\AFSRV1\Plant\Site\Reactor 1", Reactor2 = @"\\AFSRV1\Plant\Site\Reactor 2";
        /// <summary>
        /// Per-test folder, made unique by a GUID, holding both the add-ins' settings and every
        /// display file Open writes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The variable's value before the test, put back by Dispose; if it was unset this is null,
        /// and setting null removes the variable again.
        /// </summary>
        readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Host.Application host;
        Connect connect;
        OSIsoft.PB.AF2.Connect af2;

        public ElementContextTests()
        {
            Directory.CreateDirectory(dir);
            // The add-ins' settings go to the user's application data, here a folder of the test's own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            // Start runs only after the variable is set, so the add-ins use the test's folder from
            // their first connection.
            Start();
        }

        public void Dispose()
        {
            // The add-ins disconnect before the variable is restored and the folder deleted, so
            // anything they write on shutdown lands in the test's folder.
            Quit();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.Delete(dir, true);
        }

        void Start()
        {
            // A new host on each Start, so displays opened before a restart belong to the old
            // host.
            host = new Host.Application();
            Array custom = new object[0];
            af2 = new OSIsoft.PB.AF2.Connect();
            // The AF2 add-in connects before the element context add-in; both share the one empty
            // custom-data array the add-in interface passes by reference.
            af2.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            connect = new Connect();
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
        }

        void Quit()
        {
            Array custom = new object[0];
            // The null-conditional calls and the nulling below make a second Quit do nothing, as
            // when Dispose follows a test that already quit; add-ins disconnect in the reverse of
            // their connect order.
            connect?.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            af2?.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            connect = null;
            af2 = null;
        }

        Host.Display Open(string symbols, string contexts)
        {
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".pdi");
            // The display covers the last eight hours ("*-8h" to "*"); symbols and contexts are
            // pasted in as raw XML, so an empty contexts string gives a display with no ERDContext
            // values.
            File.WriteAllText(file, "<display start=\"*-8h\" end=\"*\">" + symbols + contexts + "</display>");
            return host.Displays.Open(file, null);
        }

        /// <summary>
        /// A tag such as "E.|Temperature" is a reference relative to the context handler named E.
        /// </summary>
        static string Value(string name, string tag) => "<symbol type=\"value\" name=\"" + name + "\" tag=\"" + tag + "\"/>";

        /// <summary>
        /// Example: Contexts(Reactor1, Reactor1, Reactor2) emits ERDContext1 = Reactor 1 and
        /// ERDContext2 = Reactor 2, numbered from the Select index plus one, then ERDContext =
        /// Reactor 1 as the selected context.
        /// </summary>
        static string Contexts(string selected, params string[] listed) => string.Concat(listed.Select((c, i) => "<namedvalue name=\"ERDContext" + (i + 1) + "\" value=\"" + c + "\"/>"))
            + "<namedvalue name=\"ERDContext\" value=\"" + selected + "\"/>";

        static object Shown(Host.Display display, string name)
        {
            Host.Symbol symbol = display.Symbols.Item(name);
            Host.DataPoint dataPoint = symbol.Trace(1);
            // Prefers the latest value of trace 1's data point; a symbol without one falls back to
            // its trace 1 snapshot.
            return dataPoint != null ? dataPoint.Values.LastOrDefault().Value : symbol.Snapshot(1)?.Value;
        }

        /// <summary>
        /// Looked up on each use, so it follows the host made by the latest Start.
        /// </summary>
        Host.ContextHandler Handler => host.ContextHandlers.Item("E");

        [Fact]
        public void E1_LoadAddsMenusHandlerAndDataset()
        {
            Host.PBCommandBarControls file = host.FileMenu.Controls;
            // The entry at the index that "Connections..." reports is "PI Systems...", which
            // checks where the add-in placed its item in the File menu.
            Assert.Equal("PI Systems...", file.List[file.Item("Connections...").Index].Caption);
            Assert.NotNull(host.ViewMenu.Controls.Item("Element Relative Display"));
            Assert.Equal("E", Handler.Name);
            Assert.NotNull(host.Datasets.Item("ERD"));
            // A name can be taken once.
            Assert.False(host.ContextHandlers.Add("E", "", new object()));

            // PI Systems... picks the database the pane searches; it is kept over a restart.
            OnDialog<OSIsoft.AF.UI.DatabaseSearchDialog>(dialog =>
            {
                Assert.Equal("Plant", dialog.Database.Name);
                // The dialog opens on Plant, the database the reactor paths use; the test switches
                // it to Batch and accepts.
                dialog.Database = dialog.PISystem.Databases["Batch"];
                dialog.AcceptButton.PerformClick();
            });
            ((Host.PBCommandBarButton)file.Item("PI Systems...")).Tool.PerformClick();
            // Simulated restart: the new Connect must read Batch back from the settings saved in
            // dir.
            Quit();
            Start();
            Assert.Equal(@"\\AFSRV1\Batch", connect.Database.GetPath());
        }

        [Fact]
        public void E3_RelativeReferencesResolveAgainstTheSelectedElement()
        {
            // Element shows the name of the current context, while T, M and P are attributes of
            // that element resolved through the relative reference.
            Host.Display display = Open(Value("Element", "E.CurrentContext") + Value("T", "E.|Temperature") + Value("M", "E.|Control Mode")
                + Value("P", "E.|Design Pressure"), Contexts(Reactor1, Reactor1, Reactor2));
            Assert.Equal("Reactor 1", Shown(display, "Element"));
            // The resolved name is the AF2 dataset prefix, the element path, a pipe and the
            // attribute name.
            Assert.Equal(@"AF2.\\AFSRV1\Plant\Site\Reactor 1|Temperature", display.Symbols.Item("T").GetResolvedTagName(1));
            Assert.IsType<double>(Shown(display, "T"));
            // Control Mode resolves to a point path, not an AF2 name, and Design Pressure gives
            // the constant 12.5, so one relative reference covers these different kinds of
            // attribute.
            Assert.Equal(@"\\PISRV1\CDM158", display.Symbols.Item("M").GetResolvedTagName(1));
            Assert.Equal("Manual", Shown(display, "M"));
            Assert.Equal(12.5, Shown(display, "P"));

            // Another element made current re-resolves the display's references.
            var resolver = Handler.GetType().GetField("Resolver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Handler) as IContextDataResolver;
            // The handler's private Resolver field, read above by reflection, sets the current
            // context directly.
            resolver.set_CurrentContext((PBObjLib.Display)Host.Proxy.Wrap(display), Reactor2);
            // The set alone does not change what is shown; ContextUpdated makes the display
            // re-resolve, after which the Reactor 2 values appear.
            Handler.ContextUpdated(display);
            Assert.Equal("Reactor 2", Shown(display, "Element"));
            Assert.Equal(50.0, (double)Shown(display, "T"), 3);
            Assert.Equal(Reactor2, Handler.get_CurrentContext(display));
        }

        [Fact]
        public void E3_NoContextGivesNoData()
        {
            // Empty contexts: the display has no ERDContext named values at all.
            Host.Display display = Open(Value("Element", "E.CurrentContext") + Value("T", "E.|Temperature"), "");
            Assert.Equal("", display.Symbols.Item("T").GetResolvedTagName(1));
            // With no context, the element symbol shows the "No Data" digital state rather than a
            // name.
            Assert.Equal("No Data", ((PISDK.DigitalState)Shown(display, "Element")).Name);
        }

        /// <summary>
        /// Single throws unless the host has exactly one dock window; the control of its first view
        /// is the element pane.
        /// </summary>
        DockWindowControl Pane => (DockWindowControl)host.DockWindows.List.Single().Views.List[0].Control;

        [Fact]
        public void E2_PaneFindsRemovesAndKeepsElements()
        {
            Host.Display display = Open(Value("T", "E.|Temperature"), Contexts(Reactor1, Reactor1, Reactor2));
            DockWindowControl pane = Pane;
            var view = Field<WrappedAFViewControl_Element>(pane, "afViewControl");
            // The pane starts out listing the display's stored contexts in order.
            Assert.Equal(new[] { "Reactor 1", "Reactor 2" }, view.AFObject.Select(o => o.ToString()));

            var mask = Field<TextBox>(pane, "txtMask");
            var go = Field<Button>(pane, "btnGo");
            mask.Text = "";
            go.PerformClick();
            // An empty mask adds nothing, so the list stays at the two listed elements.
            Assert.Equal(2, view.AFObject.Count);
            mask.Text = "Feed*";
            go.PerformClick();
            // A "Feed*" search appends its match after the listed elements.
            Assert.Equal("Feed Pump", view.AFObject.Last().ToString());

            view.AFSelection = new System.Collections.Generic.List<OSIsoft.PB.Utilities.AFWrappers.AFObjectWrapper> { view.AFObject.Last() };
            // With only Feed Pump selected, RemoveSelectedItems takes it out again, back to two
            // items.
            typeof(DockWindowControl).GetMethod("RemoveSelectedItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, null);
            Assert.Equal(2, view.AFObject.Count);

            // Show full paths (the view's menu) and the filter (Enter in its box) are kept in the display.
            foreach (string load in new[] { "afViewControl_Load", "DockWindowControl_Load" })
                typeof(DockWindowControl).GetMethod(load, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { null, EventArgs.Empty });
            // The load handlers invoked above set the pane up as showing it would, so the view's
            // context menu exists as an AFMenu.
            var menu = (OSIsoft.AF.UI.AFMenu)view.ContextMenuStrip;
            typeof(DockWindowControl).GetMethod("AddUpdateContextMenus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, null);
            // ToolStrip.OnItemClicked is invoked directly to simulate choosing the menu item.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items["Show full paths"]) });
            Assert.True(view.ShowFullPathInNameColumn);
            var filter = Field<OSIsoft.AF.UI.AFSimpleSearchInputCtrl>(pane, "filterCtrl");
            filter.Text = "2";
            // Enter in the filter box applies the text "2", which the display then stores.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(filter, new object[] { new KeyEventArgs(Keys.Enter) });

            // Saving stores the mask, the full-paths flag and the filter as named values of the
            // display.
            display.Save();
            display.Close(null);
            Host.Display reopened = host.Displays.Open(display.Path, null);
            Assert.Equal("Feed*", reopened.NamedValues.Item("ERDSearchMask").Value);
            Assert.Equal("True", reopened.NamedValues.Item("ERDShowFullPaths").Value);
            Assert.Equal("2", reopened.NamedValues.Item("ERDFilter").Value);
            // The reopened pane lists the stored contexts again; Feed Pump, removed earlier, is
            // not among them.
            Assert.Equal(new[] { "Reactor 1", "Reactor 2" }, Field<WrappedAFViewControl_Element>(Pane, "afViewControl").AFObject.Select(o => o.ToString()));
        }

        [Fact]
        public void E4_ConfigurationMakesRelativeColumnsWithUom()
        {
            Host.Display display = Open(Value("T", "E.|Temperature"), Contexts(Reactor1, Reactor1));
            // Only the selected symbols are offered in the configuration dialog.
            display.SelectedSymbols.List.Add(display.Symbols.Item("T"));
            // This action runs on the ConfigDialog that ConfigureColumns shows below.
            OnDialog<ConfigDialog>(dialog =>
            {
                var list = Field<ListView>(dialog, "selectedListView");
                list.Items[0].Selected = true;
                Field<ComboBox>(dialog, "UOMCombo").SelectedItem = "degC";
                Field<Button>(dialog, "OK").PerformClick();
            });
            host.ConfigureColumns(Handler);
            // The chosen unit is appended to the relative tag after a semicolon, and the resolved
            // name carries the same suffix.
            Assert.Equal("E.|Temperature;degC", display.Symbols.Item("T").GetTagName(1));
            Assert.Equal(@"AF2.\\AFSRV1\Plant\Site\Reactor 1|Temperature;degC", display.Symbols.Item("T").GetResolvedTagName(1));

            // A column that no longer resolves is shown as its text and kept on OK.
            Host.Display unresolved = Open(Value("T", "E.|Nothing"), Contexts(Reactor1, Reactor1));
            unresolved.SelectedSymbols.List.Add(unresolved.Symbols.Item("T"));
            OnDialog<ConfigDialog>(dialog => Field<Button>(dialog, "OK").PerformClick());
            host.ConfigureColumns(Handler);
            // OK leaves an unresolvable column's tag exactly as it was.
            Assert.Equal("E.|Nothing", unresolved.Symbols.Item("T").GetTagName(1));

            // A stored context that no longer resolves gives the server failure message.
            Host.Display gone = Open(Value("T", "E.|Temperature"), Contexts(@"\\AFSRV1\Plant\Site\Reactor 9", @"\\AFSRV1\Plant\Site\Reactor 9"));
            gone.SelectedSymbols.List.Add(gone.Symbols.Item("T"));
            string message = null;
            OnDialog<Form>(box =>
            {
                // Mono's message box draws its text: it is in the box's own string fields.
                message = string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                box.Close();
            });
            host.ConfigureColumns(Handler);
            Assert.Contains("could not be found on the server", message);
        }

        [Fact]
        public void E6_LegacyDisplayIsUpgradedWhenIdle()
        {
            // A legacy display: an Alias.\ tag and an MRDContext named value under a server path
            // rather than an AF path.
            Host.Display display = Open(Value("F", @"Alias.\Feed Pump|Flow"), "<namedvalue name=\"MRDContext\" value=\"\\\\PISRV1\\Site\\Reactor 1\"/>");
            // Cleared first so the last assertion shows the upgrade itself leaves the display
            // unmodified.
            display.Modified = false;
            // The upgrade happens on the host's idle event, not when the display opens.
            host.Raise("OnIdle");
            // "Alias.\" becomes "E." and the context moves into ERDContext as the AF element path.
            Assert.Equal("E.Feed Pump|Flow", display.Symbols.Item("F").GetTagName(1));
            Assert.Equal(Reactor1, display.NamedValues.Item("ERDContext").Value);
            Assert.False(display.Modified);
            Assert.Equal(3.0, (double)Shown(display, "F"), 6);
        }

        [Fact]
        public void E6_AGoneDatabaseMarksItsServerBad()
        {
            // Quit before writing the settings so the next Start reads them; the file is named
            // after the add-in's DLL.
            Quit();
            var settings = new OSIsoft.PB.Utilities.AppSettings("OSIsoft.PB.ElementContext.dll");
            settings.SetSettingValue("", "CurrentSystem", @"\\AFSRV1");
            // The stored database path names a database the server does not have.
            settings.SetSettingValue("", "CurrentDatabase", @"\\AFSRV1\Gone");
            settings.Save();
            Start();
            Open(Value("T", "E.|Temperature"), Contexts(Reactor1, Reactor1));
            DockWindowControl pane = Pane;
            Field<TextBox>(pane, "txtMask").Text = "Feed*";
            Field<Button>(pane, "btnGo").PerformClick();
            // A search against that database reports its error on the areas label of the pane.
            string error = Field<ErrorProvider>(pane, "errorProvider").GetError(Field<Label>(pane, "lblAreas"));
            Assert.Contains("AFSRV1", error);
            Assert.Contains("could not be reached", error);
        }

        [Fact]
        public void E5_SaveAndDuplicateKeepTheContexts()
        {
            // Reactor 2 is selected while both reactors are listed, so the assertions below show
            // the selection survives, not just the first listed context.
            Host.Display display = Open(Value("T", "E.|Temperature"), Contexts(Reactor2, Reactor1, Reactor2));
            display.Save();
            // The duplicate keeps Reactor 2 as its current context and resolves T against it.
            Host.Display copy = host.Displays.Duplicate(display);
            Assert.Equal(Reactor2, Handler.get_CurrentContext(copy));
            Assert.Equal(50.0, (double)Shown(copy, "T"), 3);
            copy.Save();
            // Opening and closing the saved copy, then opening it again, checks that the context
            // is read back from the file.
            host.Displays.Open(copy.Path, null).Close(null);
            Assert.Equal(Reactor2, Handler.get_CurrentContext(host.Displays.Open(copy.Path, null)));
        }
    }
}
