/*
 * Drives the data favorites add-in through its dock pane: each test connects a new Connect to a
 * new host application, finds the pane's DFControl and calls the control's private event handlers
 * by reflection instead of clicking. The add-in's settings file is deleted before and after each
 * test, so favorites, pane width and section state start empty, and tests of persistence call Quit
 * and Start to simulate a restart. Drops on a display go through the host's OnOleDrop event, and
 * import and export answer the real file dialogs from a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.DataFavoritesAddin;
using OSIsoft.PB.Utilities;
using PBObjLib;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.Favorites
{
    // The add-in loaded by the host stand-in through its Connect class, as Host.exe does.
    public class DataFavoritesTests : IDisposable
    {
        const string Title = "Favorites Add-in";
        /// <summary>
        /// Two points in the drag text format: one line each, tab-separated source, descriptor and
        /// a third field, ended by CRLF.
        /// </summary>
        const string Two = "CDT158\tReactor temperature\t1\r\nSINUSOID\t24 hour sine wave\t1\r\n";
        Host.Application host;
        Connect connect;
        DFControl control;

        public DataFavoritesTests()
        {
            // Deleted first so a settings file left by an earlier run cannot seed the favorites.
            Forget();
            Start();
        }

        static void Forget() => File.Delete(new AppSettings("OSIsoft.PB.DataFavoritesAddin.dll").FilePath);

        void Start()
        {
            host = new Host.Application();
            connect = new Connect();
            Array custom = new object[0];
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            // The pane is found under Title both as the dock window and as its view.
            control = (DFControl)host.DockWindows.Item(Title).Views.Item(Title).Control;
        }

        void Quit()
        {
            Array custom = new object[0];
            // Quit disconnects only; the next Start makes a new host and a new Connect.
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        /// <summary>
        /// Dispose does not disconnect; it only removes the settings the test left.
        /// </summary>
        public void Dispose() => Forget();

        /// <summary>
        /// Handlers are called with a null sender and empty arguments.
        /// </summary>
        void Click(string handler) => typeof(DFControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });

        DraggableDataGrid Search => Field<DraggableDataGrid>(control, "dataGridSearch");

        DraggableDataGrid Favorites => Field<DraggableDataGrid>(control, "dataGridFavorites");

        /// <summary>
        /// The message the control puts on its tool strip; "" means no message is shown.
        /// </summary>
        string Status => Field<ErrorProvider>(control, "errorProvider1").GetError(Field<ToolStrip>(control, "toolStrip1"));

        /// <summary>
        /// Skips the grid's new-row placeholder; the first cell holds the source name.
        /// </summary>
        static string[] Sources(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToArray();

        void SearchFor(string mask)
        {
            Field<TextBox>(control, "txtMask").Text = mask;
            Click("btnGo_Click");
        }

        /// <summary>Drops text on the display as the host does; returns CancelDefault.</summary>
        static bool Drop(Host.Display display, string text, int x, int y) => (bool)display.Raise("OnOleDrop", new Host.PBDataObject(text), 1, x, y, false)[4];

        // Drags the rows' text over the grid's row (or its end), then drops it there.
        static void DragOnto(DraggableDataGrid grid, string text, int row)
        {
            // Row 0 targets its own rectangle; a row past the end targets a 1×1 spot two pixels
            // above the grid's bottom edge.
            Rectangle target = row < grid.RowCount ? grid.GetRowDisplayRectangle(row, false) : new Rectangle(0, grid.Height - 2, 1, 1);
            // The point is five pixels right of the row headers and two below the target's top, in
            // screen coordinates.
            Point at = grid.PointToScreen(new Point(grid.RowHeadersWidth + 5, target.Top + 2));
            // DragOver comes before DragDrop, the order a real drag raises them, with copy and
            // move allowed.
            foreach (string name in new[] { "OnDragOver", "OnDragDrop" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DragEventArgs(new DataObject(text), 1, at.X, at.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None) });
        }

        // Answers the file dialog the add-in opens with the file given, as a user types its name and confirms.
        static void Answer(FileDialog dialog, string file, string handler, DFControl control)
        {
            // Mono's dialog would start in the folder it last used, which may be gone.
            dialog.InitialDirectory = Path.GetDirectoryName(file);
            // The handler call below blocks while the modal dialog is open, so a 100 ms timer
            // polls until the dialog's form is visible and then fills it in.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (((Form)typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Visible)
                {
                    // Stopped first so a later tick cannot type into the dialog again.
                    timer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            // Returns once the open or save button click has closed the dialog.
            typeof(DFControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, EventArgs.Empty });
            timer.Dispose();
        }

        [Fact]
        public void ThePaneFollowsTheModeAndItsFavoritesComeBackAfterARestart()
        {
            Host.PBDockWindow pane = host.DockWindows.Item(Title);
            // The pane is hidden in run mode and shown only while editing (RunMode false).
            Assert.False(pane.Visible);
            host.RunMode = false;
            Assert.True(pane.Visible);
            host.RunMode = true;
            Assert.False(pane.Visible);

            Favorites.Rows.Add("CDT158", "Reactor temperature");
            Favorites.Rows.Add("SINUSOID", "24 hour sine wave");
            Quit();
            // After disconnecting, the add-in's dock window is gone from the host.
            Assert.Null(host.DockWindows.Item(Title));

            var settings = new AppSettings("OSIsoft.PB.DataFavoritesAddin.dll");
            // Stores a width that is not a number; after the restart the pane is 300 wide.
            settings.SetSettingValue("", DFControl.DOCKED_WIDTH, "wide");
            settings.Save();
            Start();
            Assert.Equal(new[] { "CDT158", "SINUSOID" }, Sources(Favorites));
            Assert.Equal(300, host.DockWindows.Item(Title).Width);
        }

        [Fact]
        public void AMaskListsTheMatchingPointsWithTheirDescriptors()
        {
            // "cd*" matches CDT158 and CDM158 regardless of case, listed in that order with their
            // descriptors.
            SearchFor("cd*");
            Assert.Equal(new[] { "CDT158", "CDM158" }, Sources(Search));
            Assert.Equal("Reactor temperature", Search.Rows[0].Cells[1].Value);

            // Each "?" matches exactly one character.
            SearchFor("?INUSOI?");
            Assert.Equal(new[] { "SINUSOID" }, Sources(Search));

            SearchFor("NOSUCH*");
            Assert.Empty(Sources(Search));
            // A search with no matches empties the grid without showing a message.
            Assert.Equal("", Status);
        }

        [Fact]
        public void FavoritesAreAddedDraggedDeletedExportedAndImported()
        {
            SearchFor("CD*");
            Search.Rows[1].Selected = true;
            // The menu item adds the selected search row to the favorites.
            Click("aToolStripMenuItem_Click");
            Assert.Equal(new[] { "CDM158" }, Sources(Favorites));

            // The control gets a handle so the grid can map points to the screen during the drag.
            control.CreateControl();
            // Dropping onto row 0 inserts the new favorite before it.
            DragOnto(Favorites, "SINUSOID\t24 hour sine wave\t0\r\n", 0);
            Assert.Equal(new[] { "SINUSOID", "CDM158" }, Sources(Favorites));
            Favorites.ClearSelection();
            Favorites.Rows[1].Selected = true;
            // With row 1 (CDM158) selected, dragging its own text onto row 0 moves it there rather
            // than adding a copy, so the count stays at two.
            DragOnto(Favorites, "CDM158\tReactor control mode\t1\r\n", 0);
            Assert.Equal(new[] { "CDM158", "SINUSOID" }, Sources(Favorites));

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                Answer(Field<SaveFileDialog>(control, "saveFavoritesDialog"), file, "exportFavoritesToolStripMenuItem_Click", control);
                // Export writes each favorite as source and descriptor separated by a tab, without
                // the third field.
                Assert.Equal(new[] { "CDM158\tReactor control mode", "SINUSOID\t24 hour sine wave" }, File.ReadAllLines(file));

                Favorites.ClearSelection();
                Favorites.Rows[0].Selected = true;
                Click("deleteFavToolStripMenuItem_Click");
                Assert.Equal(new[] { "SINUSOID" }, Sources(Favorites));

                // The appended line separates its fields with a semicolon, and import reads it as
                // source and descriptor as well.
                File.AppendAllText(file, "OPERATOR.NOTE;Shift note\r\n");
                Answer(Field<OpenFileDialog>(control, "openFavoritesDialog"), file, "importFavoritesToolStripMenuItem_Click", control);
                // Import appends every line after the existing favorites and keeps duplicates, so
                // SINUSOID appears twice.
                Assert.Equal(new[] { "SINUSOID", "CDM158", "SINUSOID", "OPERATOR.NOTE" }, Sources(Favorites));
                Assert.Equal("Shift note", Favorites.Rows[3].Cells[1].Value);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DropsMakeSymbolsOfTheChosenKindOrAddTracesToATrend()
        {
            Host.Display display = host.Displays.Add();
            Favorites.Rows.Add("CDT158", "Reactor temperature");
            Favorites.Rows[0].Selected = true;
            // The drop reports CancelDefault and clears the favorites' selection.
            Assert.True(Drop(display, Two, 10, 250));
            Assert.Empty(Favorites.SelectedRows);
            Host.Symbol[] values = display.Symbols.List.ToArray();
            Assert.Equal(new[] { "value", "value" }, values.Select(s => s.Kind));
            // Worked example: the first symbol sits at (10, 250); with its height h the second
            // sits at (10 + h/2, 250 − h/2), half a height to the right and the other way on the
            // vertical axis.
            Assert.Equal(new[] { 10, 250, 10 + values[0].Height / 2, 250 - values[0].Height / 2 }, new[] { values[0].Left, values[0].Top, values[1].Left, values[1].Top });
            Assert.Equal(new[] { "CDT158", "SINUSOID" }, values.SelectMany(s => s.Tags));

            // The menu choice sets the symbol kind for later drops.
            Click("trendToolStripMenuItem_Click");
            Drop(display, Two, 10, 200);
            Click("xYPlotToolStripMenuItem_Click");
            Drop(display, Two, 400, 200);
            Host.Symbol trend = display.Symbols.List[2], plot = display.Symbols.List[3];
            Assert.Equal(new[] { "trend", "xyplot" }, new[] { trend.Kind, plot.Kind });
            Assert.Equal(new[] { "CDT158", "SINUSOID" }, plot.Tags);

            // Text dropped on an existing trend adds a trace to it instead of creating a fourth
            // symbol.
            Drop(display, "CDM158", trend.Left + 5, trend.Top - 5);
            Assert.Equal(4, display.Symbols.Count);
            Assert.Equal(new[] { "CDT158", "SINUSOID", "CDM158" }, trend.Tags);
        }

        [Fact]
        public void ABarOfAStringPointBecomesAValueWithTheInfo()
        {
            Host.Display display = host.Displays.Add();
            Click("barToolStripMenuItem_Click");
            // A numeric point makes a bar as chosen, with no message.
            Drop(display, "SINUSOID", 10, 250);
            Assert.Equal("bar", display.Symbols.List[0].Kind);
            Assert.Equal("", Status);

            Drop(display, "OPERATOR.NOTE", 100, 250);
            // A string point cannot be a bar, so it becomes a value symbol and the info message is
            // shown.
            Assert.Equal("value", display.Symbols.List[1].Kind);
            Assert.Equal(new[] { "OPERATOR.NOTE" }, display.Symbols.List[1].Tags);
            Assert.Equal(new System.Resources.ResourceManager("OSIsoft.PB.DataFavoritesAddin.Properties.Resources", typeof(Connect).Assembly).GetString("IDS_INFO_CONVERTBAR"), Status);
        }

        [Fact]
        public void AnAFNameOrEmptyTextCreatesNothing()
        {
            Host.Display display = host.Displays.Add();
            // A name with the "AF." prefix and empty text both create no symbol, and the drop does
            // not set CancelDefault.
            Assert.False(Drop(display, "AF.Plant|Temperature", 10, 250));
            Assert.False(Drop(display, "", 10, 250));
            Assert.Equal(0, display.Symbols.Count);
        }

        [Fact]
        public void ACollapsedSectionStaysCollapsedAfterARestart()
        {
            Click("btnSearchExpand_Click");
            var split = Field<SplitContainer>(control, "splitContainer1");
            // Collapsing the search section fixes the first panel of the split.
            Assert.Equal(FixedPanel.Panel1, split.FixedPanel);
            Quit();

            Start();
            // After the restart the button shows image 1 and the first panel is still fixed.
            Assert.Equal(1, Field<Button>(control, "btnSearchExpand").ImageIndex);
            Assert.Equal(FixedPanel.Panel1, Field<SplitContainer>(control, "splitContainer1").FixedPanel);
            Click("btnSearchExpand_Click");
            // A second click expands the section again and unfixes the panels.
            Assert.Equal(FixedPanel.None, Field<SplitContainer>(control, "splitContainer1").FixedPanel);
        }
    }
}
