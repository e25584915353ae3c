/*
 * Runs the notifications add-in end to end inside an in-process host object, driving its two
 * docked panes, Notifications and Contacts. It works them through View-menu entries, tool-strip
 * buttons, private click handlers and grid selections. The constructor points the messenger and
 * mail environment variables at a per-test temporary folder, writes the registry values the add-in
 * looks for, and clears saved pane settings. Each test then calls Start, which repeats the host's
 * startup call into Connect.OnConnection. Dispose undoes all of it in order: disconnect, forget
 * settings, clear the variables and registry keys, then delete the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Win32;
using OSIsoft.PB.NotificationAddin;
using OSIsoft.PB.PINotifications;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.Interfaces;
using PBObjLib;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.Notifications
{
    // The notifications add-in loaded by the host stand-in through its Connect class, as Host.exe does, after the
    // registration step (messenger running, analytics stand-in next to the add-ins); the messenger's data, its log, the
    // mail outbox and the AF data are copies in a folder of the test's own.
    public class NotificationAddinTests : IDisposable
    {
        /// <summary>
        /// A per-user messenger key and a per-machine analytics key; Register creates both and
        /// Dispose removes them.
        /// </summary>
        const string IMKey = @"Software\IM Providers\Communicator", ANKey = @"SOFTWARE\PISystem\Analytics";
        /// <summary>
        /// A fresh folder for each test instance, so tests do not see one another's contacts, logs
        /// or outbox.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The test output folder, from which the sample contacts, afdata.xml and the samples
        /// folder are read.
        /// </summary>
        readonly string bin = Path.GetDirectoryName(typeof(Connect).Assembly.Location);
        Host.Application host;
        PBObjLib.Application app;
        Connect connect;

        public NotificationAddinTests()
        {
            Directory.CreateDirectory(dir);
            // The contacts file is copied so that anything the messenger writes lands in the copy,
            // not in the shared sample.
            File.Copy(Path.Combine(bin, "Contacts.xml"), Path.Combine(dir, "Contacts.xml"));
            Environment.SetEnvironmentVariable("MESSENGER_CONTACTS", Path.Combine(dir, "Contacts.xml"));
            Environment.SetEnvironmentVariable("MESSENGER_LOG", Path.Combine(dir, "Conversations.log"));
            Environment.SetEnvironmentVariable("MAIL_OUTBOX", Path.Combine(dir, "outbox"));
            // Registers a running messenger; AMessengerThatIsNotRunningIsNotConnected registers
            // again with 1.
            Register(2);
            // Clears settings left by an earlier run, so that the panes start hidden.
            Forget();
        }

        public void Dispose()
        {
            // The add-in lets the messenger go before its data file goes.
            if (connect != null)
                Quit();
            // Forget runs after Quit, so whatever the add-in saved on disconnect is cleared as
            // well.
            Forget();
            foreach (string name in new[] { "MESSENGER_CONTACTS", "MESSENGER_LOG", "MAIL_OUTBOX", "AF_DATA" })
                Environment.SetEnvironmentVariable(name, null);
            Registry.CurrentUser.DeleteSubKeyTree(IMKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(ANKey, false);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// upAndRunning is stored as UpAndRunning; the tests pass 2 for a running messenger and 1
        /// for one that is not running. CurrentInstallationPath is the viewer assembly's folder
        /// with a trailing separator, so a file name can be appended to it directly.
        /// </summary>
        static void Register(int upAndRunning)
        {
            using (RegistryKey im = Registry.CurrentUser.CreateSubKey(IMKey))
                im.SetValue("UpAndRunning", upAndRunning);
            using (RegistryKey an = Registry.LocalMachine.CreateSubKey(ANKey))
                an.SetValue("CurrentInstallationPath", Path.GetDirectoryName(typeof(OSIsoft.AN.UI.PINotificationViewer).Assembly.Location) + Path.DirectorySeparatorChar);
        }

        /// <summary>No saved settings: both panes start hidden.</summary>
        void Forget()
        {
            // Deletes the add-in's own settings file.
            File.Delete(new AppSettings("OSIsoft.PB.NotificationAddin.dll").FilePath);
            // Sets Visible=0 in the NotificationViewer section of every INI file the host reports.
            // A throwaway host object is used because the constructor calls this before Start has
            // made one.
            foreach (string ini in INI.GetINIFiles((PBObjLib.Application)Host.Proxy.Wrap(new Host.Application())))
                INI.SetINIString("NotificationViewer", "Visible", "0", ini);
        }

        void Start()
        {
            // Each Start builds a fresh host and Connect, adds the add-in's entry to the host's
            // list, and calls OnConnection as at startup; a second Start within one test therefore
            // acts as a restart.
            host = new Host.Application();
            app = (PBObjLib.Application)Host.Proxy.Wrap(host);
            connect = new Connect();
            var instance = new Host.AddInInstance("OSIsoft.PB.NotificationAddin.Connect");
            host.Addins.List.Add(instance);
            // OnConnection takes its custom array by reference, so an empty array is passed in a
            // variable.
            Array custom = new object[0];
            connect.OnConnection(app, ext_ConnectMode.ext_cm_Startup, Host.Proxy.Wrap(instance), ref custom);
        }

        void Quit()
        {
            Array custom = new object[0];
            // A host-shutdown disconnect; the pane state saved here is what a later Start
            // restores.
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        /// <summary>
        /// Looks up the non-public method on the object's own runtime type, which is how the
        /// private click handlers are reached, with a null sender and EventArgs.Empty as their
        /// arguments.
        /// </summary>
        static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>The pane whose title starts so (the notifications pane counts its instances in its title).</summary>
        Host.PBDockWindow Window(string title) => host.DockWindows.List.Single(w => w.Title.StartsWith(title));

        /// <summary>Shows the pane as its View-menu entry does, and gives its control, created and loaded.</summary>
        T Pane<T>(string title) where T : Control
        {
            Host.PBDockWindow window = Window(title);
            // The pane is clicked only while it is hidden, so repeated uses of Notifications or
            // Contacts make at most one click per pane while it stays visible. The control
            // returned is the window's last view, the one most recently added.
            if (!window.Visible)
                host.ViewMenu.Controls.List.Single(c => c.Caption == window.Title).Tool.PerformClick();
            var control = (T)window.Views.List.Last().Control;
            // A control is made (and loads) with its pane, the window it lies in.
            control.Parent.CreateControl();
            return control;
        }

        NotifyCtl Notifications => Pane<NotifyCtl>("Notifications");

        ContactListCtrl Contacts => Pane<ContactListCtrl>("Contacts");

        /// <summary>
        /// Two private fields deep: first the viewer inside NotifyCtl, then that viewer's grid.
        /// </summary>
        static DataGridView Grid(NotifyCtl ctl) => Field<DataGridView>(Field<OSIsoft.AN.UI.PINotificationViewer>(ctl, "piNotificationViewer1"), "grid");

        /// <summary>Selects the grid's row of the notification whose end cell reads as given.</summary>
        static void Select(NotifyCtl ctl, string notification, Func<string, bool> end)
        {
            DataGridView grid = Grid(ctl);
            // The selection is cleared first, so that only the chosen row ends up selected and
            // SelectedRows[0] is that row.
            grid.ClearSelection();
            // Column 0 holds the notification name and column 2 the end cell, which the tests
            // compare against the text (active). First throws if no row matches.
            grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == notification && end((string)r.Cells[2].Value)).Selected = true;
        }

        static string Status(NotifyCtl ctl) => Field<Label>(Field<OSIsoft.AN.UI.PINotificationViewer>(ctl, "piNotificationViewer1"), "status").Text;

        static ToolStripItem Tool(NotifyCtl ctl, string name) => Field<ToolStrip>(ctl, "toolStripSettings").Items[name];

        void UseAFData(string xml)
        {
            // The tests that use this call it before Start.
            string file = Path.Combine(dir, "afdata.xml");
            File.WriteAllText(file, xml);
            Environment.SetEnvironmentVariable("AF_DATA", file);
        }

        [Fact]
        public void PanesComeFromTheViewMenuTakeContactsAndComeBackWhereLeft()
        {
            Start();
            // Both panes are created at connection, hidden because Forget cleared their saved
            // state.
            Assert.Equal(new[] { "Contacts", "Notifications" }, host.DockWindows.List.Select(w => w.Title).OrderBy(t => t));
            Assert.False(Window("Notifications").Visible);
            Assert.NotNull(Notifications);
            Assert.NotNull(Contacts);

            // Add and Remove are called on Connect itself. Removing an address that is not in the
            // group must complete without throwing.
            connect.Add("engineer@example.com", "", NotificationGroupType.None, "Shift");
            // The added node is keyed by its address under the group, and its text is the display
            // name found in the copied contacts file.
            Assert.Equal("Process Engineer", connect.Nodes["Shift"].Nodes["engineer@example.com"].Text);
            connect.Remove("nobody@example.com", "Shift", "");

            // After a quit no pane remains. The restart then brings both panes back visible, and
            // the notifications pane holds a single view rather than gaining one per restart.
            Quit();
            Assert.Equal(0, host.DockWindows.Count);
            Start();
            Assert.True(Window("Notifications").Visible);
            Assert.True(Window("Contacts").Visible);
            Assert.Single(Window("Notifications").Views.List);
        }

        [Fact]
        public void WithoutTheRegistryEntriesThereIsNoPane()
        {
            // Without the messenger and analytics keys, the add-in creates no pane at all.
            Registry.CurrentUser.DeleteSubKeyTree(IMKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(ANKey, false);
            Start();
            Assert.Equal(0, host.DockWindows.Count);
        }

        [Fact]
        public void ASelectedInstanceListsItsContactsAndSetsTheActiveDisplaysRange()
        {
            Start();
            Host.Display sinusoid = host.Displays.Open(Path.Combine(bin, "samples", "sinusoid.pdi"), 0);
            ContactListCtrl contacts = Contacts;
            NotifyCtl ctl = Notifications;
            Assert.Equal("current system: AFSRV1", Field<ToolStripLabel>(ctl, "toolStripLabelPISystem").Text);
            Assert.Equal("Notifications (1)", Window("Notifications").Title);

            // Selecting an ended instance of High Temperature fills the Subscriptions node with
            // its subscribers: one direct address and the Escalation group with its two members.
            Select(ctl, "High Temperature", end => end != "(active)");
            TreeNode subscriptions = contacts.Nodes["Subscriptions"];
            // Ordinal ordering keeps the comparison independent of culture and of the tree's own
            // order.
            Assert.Equal(new[] { "Escalation", "engineer@example.com" }, subscriptions.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "operator@example.com", "supervisor@example.com" }, subscriptions.Nodes["Escalation"].Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(NotificationGroupType.FirstContactFound, ((GroupNode)subscriptions.Nodes["Escalation"]).GroupType);
            // The selected row's start and end cells become the active display's range word for
            // word, and applying them leaves the display unmodified.
            string start = Grid(ctl).SelectedRows[0].Cells[1].Value.ToString(), end = Grid(ctl).SelectedRows[0].Cells[2].Value.ToString();
            Assert.Equal(new[] { start, end }, new[] { sinusoid.StartTime, sinusoid.EndTime });
            Assert.False(sinusoid.Modified);
        }

        [Fact]
        public void WithoutASystemThePaneTellsSoAndOffersToReconnect()
        {
            // AF data with no systems in it.
            UseAFData("<AF/>");
            Start();
            NotifyCtl ctl = Notifications;
            Assert.Equal("No PI System is defined.", Status(ctl));
            Assert.Equal("current system: none", Field<ToolStripLabel>(ctl, "toolStripLabelPISystem").Text);
            Assert.True(Field<ToolStripMenuItem>(ctl, "reconnectToDefaultServerToolStripMenuItem").Available);
        }

        [Fact]
        public void OpenDisplaysOpensTheSubscribedOneOrATrendAndTheMenuAppliesTheRange()
        {
            Start();
            NotifyCtl ctl = Notifications;
            // For an instance that is still active, Open Displays opens the display subscribed to
            // it and stores the notification's ID on that display as a named value.
            Select(ctl, "High Temperature", end => end == "(active)");
            Assert.True(Tool(ctl, "toolStripButtonOpenDisplays").Enabled);
            Tool(ctl, "toolStripButtonOpenDisplays").PerformClick();
            Host.Display reactor = host.Displays.List.Single();
            Assert.Equal("reactor.pdi", Path.GetFileName(reactor.Path.Replace('\\', '/')));
            Assert.Equal("0b7e5c52-9f0a-4c55-8a5e-2d3f6c1e4a11", reactor.NamedValues.Item("NotificationID").Value);

            // For Low Level a trend is opened instead, with one AF2 trace per attribute path,
            // starting at the start of the selected instance.
            Select(ctl, "Low Level", end => true);
            Tool(ctl, "toolStripButtonOpenDisplays").PerformClick();
            Host.Display trend = host.Displays.List.Last();
            Assert.Equal(new[] { @"AF2.\\AFSRV1\Plant\Site\Reactor 1|Level", @"AF2.\\AFSRV1\Plant\Site\Reactor 1\Feed Pump|Discharge Pressure" },
                trend.Symbols.List.OfType<Host.Trend>().Single().Tags);
            Assert.Equal(Grid(ctl).SelectedRows[0].Cells[1].Value, trend.StartTime);

            // The active display takes the range of a selection; the associated ones and all take it from the menu.
            Host.Display sinusoid = host.Displays.Open(Path.Combine(bin, "samples", "sinusoid.pdi"), 0);
            Select(ctl, "High Temperature", end => end != "(active)");
            Assert.Equal(Grid(ctl).SelectedRows[0].Cells[1].Value, sinusoid.StartTime);
            // The menu handlers are private and called directly. Associated Displays sets the
            // range only on the notification's display, leaving the trend alone, while All
            // Displays sets every open display.
            Call(ctl, "toolStripMenuItemAssociatedDisplays_Click", null, EventArgs.Empty);
            Assert.Equal(Grid(ctl).SelectedRows[0].Cells[1].Value, reactor.StartTime);
            Assert.NotEqual(reactor.StartTime, trend.StartTime);
            Call(ctl, "toolStripMenuItemAllDisplays_Click", null, EventArgs.Empty);
            Assert.Equal(reactor.StartTime, trend.StartTime);

            // Pause is a toggle whose tooltip names the action the next click will take.
            ToolStripItem pause = Tool(ctl, "toolStripButtonPause");
            pause.PerformClick();
            Assert.Equal("Resume updates", pause.ToolTipText);
            pause.PerformClick();
            Assert.Equal("Pause updates", pause.ToolTipText);
        }

        [Fact]
        public void AMissingContentFileIsAnErrorInTheStatusBar()
        {
            // The copied AF data is edited so that the content path names an absent file. Opening
            // then fails: no display opens and the status bar names the file.
            string data = File.ReadAllText(Path.Combine(bin, "afdata.xml")).Replace("samples/reactor.pdi", "samples/missing.pdi");
            UseAFData(data);
            Start();
            NotifyCtl ctl = Notifications;
            Select(ctl, "High Temperature", end => end == "(active)");
            Tool(ctl, "toolStripButtonOpenDisplays").PerformClick();
            Assert.Equal(0, host.Displays.Count);
            Assert.Contains("missing.pdi", Status(ctl));
        }

        [Fact]
        public void ContactsConnectFindAndReachTheirContacts()
        {
            Start();
            Host.Display sinusoid = host.Displays.Open(Path.Combine(bin, "samples", "sinusoid.pdi"), 0);
            ContactListCtrl contacts = Contacts;
            Assert.Equal("Control Room Operator", Field<ToolStrip>(contacts, "contactsToolStrip").Items["userTxtToolStripLabel"].Text);
            var tree = Field<ContactTreeView>(contacts, "contactTreeView1");
            TreeNode mine = tree.Nodes["My contacts"];
            Assert.Equal(new[] { "Operations", "Support" }, mine.Nodes.Cast<TreeNode>().Select(n => n.Text));

            Field<TextBox>(contacts, "findTextBox").Text = "sup";
            var status = Field<Label>(contacts, "statusLabel");
            // Find results arrive through the message loop, so the loop pumps messages for up to
            // 100 rounds of 50 ms, about five seconds, until the status reads found 1.
            for (int i = 0; i < 100 && status.Text != "found 1"; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal("found 1", status.Text);
            var found = Field<ContactTreeView>(contacts, "findContactTreeView");
            Assert.True(found.Parent.RectangleToScreen(found.Bounds).Contains(found.PointToScreen(System.Drawing.Point.Empty)), "the found contacts show in their pane");

            tree.SelectedNode = mine.Nodes["Operations"].Nodes["engineer@example.com"];
            // Instant message and screen capture are the tree's private menu handlers. The first
            // writes a tab-separated line to the conversation log; the second writes a mail text
            // and a PNG named after the active display into the outbox.
            Call(tree, "InstantToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains("\tIM\tengineer@example.com\t", File.ReadAllText(Path.Combine(dir, "Conversations.log")));
            Call(tree, "ScreenCapToolStripMenuItem_Click", null, EventArgs.Empty);
            string mail = Directory.GetFiles(Path.Combine(dir, "outbox"), "*.txt").Single();
            Assert.Contains("To: engineer@example.com", File.ReadAllText(mail));
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "outbox"), "*-sinusoid.png"));

            tree.SelectedNode = mine.Nodes["Support"];
            // The selected node is a group, which has no contact card, and the control reports
            // this in Message.
            Call(tree, "CardToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("incompatible contact: no contact card", contacts.Message);
        }

        [Fact]
        public void AMessengerThatIsNotRunningIsNotConnected()
        {
            // With UpAndRunning set to 1 instead of 2, pressing Connect leaves no messenger object
            // and an empty contact tree.
            Register(1);
            Start();
            ContactListCtrl contacts = Contacts;
            Field<ToolStrip>(contacts, "contactsToolStrip").Items["connectToolStripButton"].PerformClick();
            Assert.Null(Field<object>(contacts, "communicator"));
            Assert.Empty(Field<ContactTreeView>(contacts, "contactTreeView1").Nodes);
        }
    }
}
