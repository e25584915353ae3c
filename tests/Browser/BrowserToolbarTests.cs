/*
 * Drives the browser toolbar add-in through its Connect class in a new Host.Application per test.
 * The constructor writes two displays and a book into a temp folder, removes saved toolbar
 * settings and bookmarks, and starts the add-in; the toolbar control is then dug out of the
 * command bar. Tests type addresses, press the toolbar's items by name and read the active
 * display, the history and the bookmarks, several of them quitting and starting again to check
 * what is kept. Dispose removes the saved state and the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.ToolBars.Browser;
using OSIsoft.PB.Utilities;
using PBObjLib;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.Browser
{
    // The add-in loaded by the host stand-in through its Connect class, as Host.exe does.
    public class BrowserToolbarTests : IDisposable
    {
        const string Caption = "ProcessBook Browser";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Full paths of the two display files and of a book whose only entry points at a.pdi.
        /// </summary>
        readonly string a, b, book;
        Host.Application host;
        PBObjLib.Application app;
        Connect connect;
        BrowserToolBar toolbar;

        public BrowserToolbarTests()
        {
            Directory.CreateDirectory(dir);
            a = Write("a.pdi", "<display name=\"A\"/>");
            b = Write("b.pdi", "<display name=\"B\"/>");
            book = Write("book.piw", "<book name=\"Book\"><entry label=\"A\" type=\"display\" action=\"a.pdi\"/></book>");
            // Saved settings and bookmarks would leak between tests, so they are removed before
            // the first start.
            Forget();
            Start();
        }

        static void Forget()
        {
            // The settings file path comes from AppSettings under the add-in's DLL name, so it is
            // the file the add-in itself uses.
            File.Delete(new AppSettings("OSIsoft.PB.ToolBars.Browser.dll").FilePath);
            File.Delete(BookmarkMgr.ConfigFileName);
        }

        string Write(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return path;
        }

        void Start()
        {
            host = new Host.Application();
            app = (PBObjLib.Application)Host.Proxy.Wrap(host);
            connect = new Connect();
            Array custom = new object[0];
            connect.OnConnection(app, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            // The toolbar sits as the hosted control's first child inside the first control of the
            // bar with this caption.
            var slot = (ToolStripControlHost)host.CommandBars.Item(Caption).Controls.Item(1).Tool;
            toolbar = (BrowserToolBar)slot.Control.Controls[0];
        }

        void Quit()
        {
            Array custom = new object[0];
            // The add-in is expected to save its bar position, history and bookmarks here, which
            // the restart tests check.
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        public void Dispose()
        {
            Forget();
            Directory.Delete(dir, true);
        }

        ToolStripItem Item(string name) => toolbar.BrowserToolStrip.Items[name];

        void TypeAddress(string text)
        {
            var box = (ToolStripComboBox)Item("toolStripComboBoxAddress");
            box.Text = text;
            // Calls the protected OnKeyUp with Return through reflection, as if Enter were pressed
            // in the address box.
            typeof(ToolStripControlHost).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        /// <summary>
        /// The path of the active display, or null when none is open.
        /// </summary>
        string Active => app.ActiveDisplay?.Path;

        /// <summary>
        /// The error set on the tool strip; an empty string means the last address was accepted.
        /// </summary>
        string AddressError => Field<ErrorProvider>(toolbar, "addressErrorProvider").GetError(toolbar.BrowserToolStrip);

        /// <summary>
        /// A floating position and its top and left must come back after a restart, and Quit must
        /// remove the bar.
        /// </summary>
        [Fact]
        public void TheToolbarComesBackWhereItWasLeft()
        {
            PBCommandBar bar = (app.CommandBars as IDualCommandBars).Item(Caption);
            bar.Position = pbBarPosition.pbBarFloating;
            bar.Top = 120;
            bar.Left = 300;
            Quit();
            Assert.Null((app.CommandBars as IDualCommandBars).Item(Caption));

            Start();
            bar = (app.CommandBars as IDualCommandBars).Item(Caption);
            Assert.Equal(pbBarPosition.pbBarFloating, bar.Position);
            Assert.Equal(new[] { 120, 300 }, new[] { bar.Top, bar.Left });
        }

        /// <summary>
        /// A missing file must leave the previous display active and put an error on the address
        /// box.
        /// </summary>
        [Fact]
        public void ATypedPathOpensAndAMissingOneShowsTheError()
        {
            TypeAddress(a);
            Assert.Equal(a, Active);
            Assert.Equal("", AddressError);

            TypeAddress(Path.Combine(dir, "missing.pdi"));
            Assert.Equal(a, Active);
            Assert.NotEqual("", AddressError);
        }

        /// <summary>
        /// Back and Next move through the typed displays; Home is first set to the current display
        /// b, so after typing a it must return to b.
        /// </summary>
        [Fact]
        public void BackNextAndHomeMoveBetweenTheDisplays()
        {
            TypeAddress(a);
            TypeAddress(b);
            Item("toolStripButtonBack").PerformClick();
            Assert.Equal(a, Active);
            Item("toolStripSplitButtonNext").PerformClick();
            Assert.Equal(b, Active);
            // At the newest item there is nothing to go forward to.
            Assert.False(Item("toolStripSplitButtonNext").Enabled);

            ((ToolStripSplitButton)Item("toolStripSplitButtonHome")).DropDownItems["toolStripMenuItemCurrent"].PerformClick();
            TypeAddress(a);
            Item("toolStripSplitButtonHome").PerformClick();
            Assert.Equal(b, Active);
        }

        /// <summary>
        /// Opening through the host, not the toolbar, must still add both addresses to the history
        /// in order, and the book must still be in the earlier history after a restart.
        /// </summary>
        [Fact]
        public void HistoryFollowsTheHostAndIsKeptAcrossARestart()
        {
            app.Displays.Open(a, true);
            app.ProcBooks.Open(book, 0);
            Item("toolStripButtonBookmark").PerformClick();
            PBDockWindow pane = (app.DockWindows as IDualDockWindows).Item("Manage Bookmarks");
            Assert.True(pane.Visible);
            Assert.IsType<Organizer>(host.DockWindows.Item("Manage Bookmarks").Views.Item(1).Control);
            var history = Field<HistoryMgr>(toolbar, "historyManager").GetCompleteHistory().Select(i => i.Address);
            Assert.Equal(new[] { a, book }, history);

            Quit();
            Start();
            Assert.Contains(book, Field<HistoryMgr>(toolbar, "historyManager").GetCompleteHistoryWithPreviousIncluded().Cast<string>());
        }

        /// <summary>
        /// Adds a bookmark for a, sends it to the outbox folder, exports the bookmarks, changes the
        /// bookmark to b and merges the export back; answering the overwrite prompt with keep
        /// current must leave b, and b must be there after a restart.
        /// </summary>
        [Fact]
        public void BookmarksAreAddedSentExportedAndImportedWithTheOverwritePrompt()
        {
            TypeAddress(a);
            Item("toolStripButtonBookmark").PerformClick();
            Item("toolStripButtonAddBookmark").PerformClick();
            BookmarkMgr bookmarks = Field<BookmarkMgr>(toolbar, "bookmarkManager");
            BrowseItem added = bookmarks.Find(a);
            Assert.NotNull(added);

            string outbox = Path.Combine(dir, "outbox");
            // The mail goes into a file in this folder, so the test can read it back.
            Environment.SetEnvironmentVariable("MAIL_OUTBOX", outbox);
            typeof(Bookmarks).GetMethod("HandleSendToEmailToolStripMenuItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bookmarks.BookmarksCtrl, null);
            string mail = File.ReadAllText(Directory.GetFiles(outbox, "*.txt").Single());
            Assert.Contains("Attachment: ", mail);

            string export = Path.Combine(dir, "export.xml");
            bookmarks.Save(export, false);
            bookmarks.EditBookmark(added, added.Text, b);
            string prompt = null;
            // Merge is expected to show the overwrite prompt before it returns, so this timer
            // checks the open forms every 100 ms and answers the prompt once found.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.OfType<ConfirmOverwriteForm>().FirstOrDefault();
                if (form != null)
                {
                    timer.Stop();
                    prompt = form.Text;
                    Field<Button>(form, "buttonLeaveCurrent").PerformClick();
                }
            };
            timer.Start();
            bookmarks.Merge(export);
            // Disposed right after Merge so it can't fire in later tests.
            timer.Dispose();
            Assert.NotNull(prompt);
            Assert.Equal(b, bookmarks.FindByText(added.Text).Address);

            Quit();
            Start();
            Assert.NotNull(Field<BookmarkMgr>(toolbar, "bookmarkManager").Find(b));
        }
    }
}
