/*
 * Drives the details add-in in a new Host.Application per test, opening one display with value,
 * trend, XY plot and SQC symbols over the same archived tags. Tests select a symbol, which shows
 * the pane and raises SelectionChange, and then read the pane's combo boxes and grids through
 * private fields by name. The user's INI file is saved and deleted before each test and put back
 * in Dispose, and the settings file and registry key the add-in writes are removed. Pump lets the
 * pane's timers run where a test waits on them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Win32;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AddInCom;
using OSIsoft.PISDK.Controls;
using PB.Details;
using PB.Details.Composite;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.Details
{
    // The details add-in connected to the host stand-in as Host.exe does; symbols are selected on a
    // display and the pane's own controls are read.
    public class DetailsTests : IDisposable
    {
        const string Bar = "PI Tag Details";
        /// <summary>
        /// Under the current user; ShowAllWarnsPastTheRegistryPointLimit writes MaxPoints here and
        /// Dispose deletes the key.
        /// </summary>
        const string RegistryKey = @"SOFTWARE\PISystem\PI - ProcessBook\DetailsAddin";
        // CDT158 is archived every 2 hours (pidata.xml); over *-7h..* lie its last 4 values.
        const string Display = "<display start=\"*-7h\" end=\"*\">"
            + "<symbol type=\"value\" name=\"V\" tag=\"\\\\PISRV1\\CDT158\"/><symbol type=\"value\" name=\"U\" tag=\"NOSUCHTAG\"/>"
            + "<symbol type=\"value\" name=\"B\" tag=\"CDT158\"/>"
            + "<symbol type=\"trend\" name=\"T\" left=\"0\" width=\"700\" tag=\"\\\\PISRV1\\CDT158;\\\\PISRV1\\SINUSOID\"/>"
            + "<symbol type=\"xyplot\" name=\"XY\" tag=\"\\\\PISRV1\\SINUSOID;\\\\PISRV1\\CDT158\"/>"
            + "<symbol type=\"sqc\" name=\"SQC\" tag=\"\\\\PISRV1\\CDT158\" usl=\"180\" ucl=\"175\" cl=\"165\" lcl=\"155\" lsl=\"150\"/></display>";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The INI path the add-in reads and the text it held before the test, or null when there
        /// was none.
        /// </summary>
        readonly string ini, savedIni;
        Host.Application host;
        Connect connect;

        public DetailsTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "d.pdi"), Display);
            Start();
            // Found only after Start, because INI.GetINIFiles takes the connected application.
            ini = INI.GetINIFiles((PBObjLib.Application)Host.Proxy.Wrap(host))[0];
            savedIni = File.Exists(ini) ? File.ReadAllText(ini) : null;
            // Deleted so each test starts from the add-in's defaults, such as event-weighted
            // statistics.
            File.Delete(ini);
        }

        /// <summary>
        /// A name other than "PROCBOOK" gives each display its own pane, as
        /// AlternateHostGivesEachDisplayItsOwnPane checks.
        /// </summary>
        void Start(string name = "PROCBOOK")
        {
            host = new Host.Application { Name = name };
            connect = new Connect();
            Array custom = new object[0];
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
        }

        void Quit()
        {
            Array custom = new object[0];
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        public void Dispose()
        {
            Quit();
            File.Delete(ini);
            // The saved text is written back only when there was a file before the test.
            if (savedIni != null)
                File.WriteAllText(ini, savedIni);
            File.Delete(new AppSettings("OSIsoft.PB.Details.dll").FilePath);
            Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Invokes a private instance method by name, to reach handlers and helpers the pane has no
        /// public way to run.
        /// </summary>
        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        Host.Display Open() => host.Displays.Open(Path.Combine(dir, "d.pdi"), true);

        /// <summary>
        /// The bar's first control is its Show Details button.
        /// </summary>
        Host.PBCommandBarButton ShowDetails => (Host.PBCommandBarButton)host.CommandBars.Item(Bar).Controls.Item(1);

        /// <summary>
        /// Single throws unless exactly one dock window exists, which holds for the default host
        /// name.
        /// </summary>
        Host.PBDockWindow Pane => host.DockWindows.List.Single();

        // The pane shown with its button, then the symbol selected.
        DetailsComposite Select(Host.Display display, string symbol)
        {
            // The button is clicked only while the pane is hidden, since a second click would hide
            // it again.
            if (!Pane.Visible)
                ShowDetails.Tool.PerformClick();
            display.SelectedSymbols.List.Clear();
            display.SelectedSymbols.List.Add(display.Symbols.Item(symbol));
            // Selecting alone does nothing; the pane reacts to the raised SelectionChange.
            display.Raise("SelectionChange");
            return (DetailsComposite)Pane.Views.List[0].Control;
        }

        // Lets the pane's timers run.
        static void Pump()
        {
            DateTime end = DateTime.Now.AddSeconds(2);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        static string[] Items(DetailsComposite pane, string combo) => Field<ToolStripComboBox>(pane, combo).Items.Cast<object>().Select(x => x.ToString()).ToArray();

        static void Choose(DetailsComposite pane, string combo, string item) => Field<ToolStripComboBox>(pane, combo).SelectedItem = item;

        /// <summary>
        /// Joins each row's cells with "|": text as it is, an image as "#" and anything else as
        /// empty, e.g. a timestamp, 166 and an annotation icon in the last column give
        /// "time|166|||#".
        /// </summary>
        static string[] Rows(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value is string s ? s : c.Value is System.Drawing.Image ? "#" : ""))).ToArray();

        static string[] RawRows(DetailsComposite pane) => Rows((DataGridView)Field<PIArchiveEditor>(pane, "piArchiveEditor1").Controls[0]);

        static string Error(DetailsComposite pane) => Field<ErrorProvider>(pane, "errNotSupported").GetError(Field<Control>(pane, "labelError"));

        /// <summary>
        /// Finds the row whose first cell is the name and parses its second cell in the current
        /// culture, the culture the grid formats with.
        /// </summary>
        static double Statistic(DetailsComposite pane, string name) => double.Parse(Rows(Field<DataGridView>(pane, "gridStatistics")).Single(r => r.StartsWith(name + "|")).Split('|')[1], CultureInfo.CurrentCulture);

        /// <summary>
        /// The button shows the pane, leaving run mode hides it, entering run mode shows it again,
        /// and its width of 333 must come back after a restart.
        /// </summary>
        [Fact]
        public void ButtonShowsThePaneInRunModeDesignModeHidesItAndItKeepsItsSize()
        {
            Assert.Equal("Show Details", ShowDetails.Caption);
            Assert.NotNull(host.ViewMenu.Controls.Item("Details"));
            Open();
            Assert.False(Pane.Visible);
            ShowDetails.Tool.PerformClick();
            Assert.True(Pane.Visible);
            host.RunMode = false;
            Assert.False(Pane.Visible);
            host.RunMode = true;
            Assert.True(Pane.Visible);

            Pane.Width = 333;
            Quit();
            Start();
            Open();
            ShowDetails.Tool.PerformClick();
            Assert.Equal(333, Pane.Width);
        }

        /// <summary>
        /// Closing the only display must hide both the button and the pane.
        /// </summary>
        [Fact]
        public void ClosingTheLastDisplayHidesTheButtonAndThePane()
        {
            Host.Display display = Open();
            ShowDetails.Tool.PerformClick();
            display.Close(false);
            Assert.False(ShowDetails.Visible);
            Assert.False(Pane.Visible);
        }

        /// <summary>
        /// Narrowing the display to *-3h must reach the pane after its timers run, leaving 2 raw
        /// rows.
        /// </summary>
        [Fact]
        public void ANewRangeOfTheDisplayReachesThePane()
        {
            Host.Display display = Open();
            DetailsComposite pane = Select(display, "T");
            display.SetTimeRange("*-3h", "*");
            Pump();
            Assert.Equal(2, RawRows(pane).Length);
        }

        [Fact]
        public void ATagWithoutServerIsOneOfTheDefaultServer()
        {
            // B has no server yet must give the same average as the full path: (153.59 + 166 +
            // 178.41 + 172.05) / 4 = 670.05 / 4 = 167.5125.
            DetailsComposite pane = Select(Open(), "B");
            Choose(pane, "comboOption", "Statistics");
            Assert.Equal(167.5125, Statistic(pane, "AVERAGE"), 3);
        }

        [Fact]
        public void TrendListsItsTracesAndTheRawDataWithQualityFlags()
        {
            Host.Display display = Open();
            DetailsComposite pane = Select(display, "T");
            Assert.Equal(new[] { @"\\PISRV1\CDT158", @"\\PISRV1\SINUSOID", "Show All" }, Items(pane, "comboDataSource"));
            Assert.Equal(new[] { "Raw Data", "Statistics", "Point Attributes" }, Items(pane, "comboOption"));
            string[] rows = RawRows(pane);
            // The first cell, the timestamp, is cut off; the first value carries a quality mark
            // and the second an annotation mark.
            Assert.Equal(new[] { "153.59|Q||", "166|||A", "178.41|||", "172.05|||" }, rows.Select(r => r.Substring(r.IndexOf('|') + 1)));

            // Unknown tag: the data stand-in's message.
            pane = Select(display, "U");
            Assert.Contains("'NOSUCHTAG' not found", Error(pane));
        }

        [Fact]
        public void XYPlotListsItsPairsAndStatistics()
        {
            DetailsComposite pane = Select(Open(), "XY");
            // The first item names the X axis tag.
            Assert.Equal(new[] { @"X: \\PISRV1\SINUSOID", @"\\PISRV1\CDT158", "Show All" }, Items(pane, "comboDataSource"));
            Choose(pane, "comboDataSource", @"\\PISRV1\CDT158");
            // The second cell of each row holds CDT158's values.
            Assert.Equal(new[] { "153.59", "166", "178.41", "172.05" }, RawRows(pane).Select(r => r.Split('|')[1]));
            Choose(pane, "comboOption", "Statistics");
            // Against SINUSOID's 0 6.699 25 50 at the same times.
            Assert.Equal(167.5125, Statistic(pane, "Mean"), 3);
            Assert.Equal(0.6893, Statistic(pane, "Correlation coefficient"), 3);
        }

        [Fact]
        public void SQCChartShowsItsPointsLimitsAndStatistics()
        {
            // The SQC symbol lists its chart and each of its five limits as data sources.
            DetailsComposite pane = Select(Open(), "SQC");
            const string Chart = @"\\PISRV1\CDT158";
            Assert.Equal(new[] { "Chart: " + Chart, "USL: " + Chart, "UCL: " + Chart, "CL: " + Chart, "LCL: " + Chart, "LSL: " + Chart, "Show All" }, Items(pane, "comboDataSource"));
            Assert.Equal(new[] { "Raw Data", "Statistics", "Plot Data", "Control Limits", "Point Attributes" }, Items(pane, "comboOption"));
            Assert.Equal(4, RawRows(pane).Length);
            Choose(pane, "comboOption", "Plot Data");
            // 153.59 lies below the lower control limit.
            Assert.Equal("153.59|180|175|165|155|150|Outside 3 sigma", Rows(Field<DataGridView>(pane, "gridSqcPlotData"))[0].Substring(Rows(Field<DataGridView>(pane, "gridSqcPlotData"))[0].IndexOf('|') + 1));
            Choose(pane, "comboOption", "Statistics");
            string[] stats = Rows(Field<DataGridView>(pane, "gridSqcStatistics"));
            // Sigma from the moving ranges 12.41 12.41 6.36: 9.2139; Cpk = (167.5125 - 150) / (3 sigma).
            Assert.Contains("Mean|167.5125", stats);
            Assert.Contains("Mode|N/A", stats);
            Assert.Equal(0.4518, double.Parse(stats.Single(r => r.StartsWith("Cpk|")).Split('|')[1], CultureInfo.CurrentCulture), 3);
            Choose(pane, "comboDataSource", "UCL: " + Chart);
            Choose(pane, "comboOption", "Raw Data");
            // A limit source has no timestamp, so its single row shows N/A and the limit 175.
            Assert.Equal(new[] { "N/A|175" }, Rows(Field<DataGridView>(pane, "gridSQCControlLimit")));
        }

        /// <summary>
        /// An annotation saved for the third row must mark it with A, and the text must show again
        /// after selecting the symbol anew.
        /// </summary>
        [Fact]
        public void AnnotationTypedForARowIsKeptAndFlagged()
        {
            DetailsComposite pane = Select(Open(), "V");
            var grid = (DataGridView)Field<PIArchiveEditor>(pane, "piArchiveEditor1").Controls[0];
            grid.Rows[2].Selected = true;
            var editor = Field<PIAnnotationEditor>(pane, "piAnnotationEditor1");
            Assert.True(editor.Enabled);
            editor.Controls.OfType<TextBox>().Single().Text = "Checked by hand";
            editor.Controls.OfType<Button>().Single().PerformClick();
            Assert.EndsWith("||A", RawRows(pane)[2]);

            pane = Select(host.ActiveDisplay, "V");
            grid.Rows[2].Selected = true;
            Assert.Equal("Checked by hand", editor.Controls.OfType<TextBox>().Single().Text);
        }

        [Fact]
        public void StatisticsFollowTheWeightingTheTooltipAddInSends()
        {
            DetailsComposite pane = Select(Open(), "V");
            Choose(pane, "comboOption", "Statistics");
            // No setting: event-weighted, each of 153.59 166 178.41 172.05 once.
            Assert.Equal(167.5125, Statistic(pane, "AVERAGE"), 3);
            Assert.Equal(4, Statistic(pane, "COUNT"));

            // Time-weighted, linear from 156.77 interpolated at *-7h.
            INI.SetINIString("StatisticsToolTip", "EventWeighted", "0", ini);
            // The weighting is re-read only when this request reaches the pane.
            new AddInsAdapter().Request(AddInsAdapter.DETAIL_STATICTIC_UPDATE, "0");
            // Choosing Statistics again recomputes with the new weighting.
            Choose(pane, "comboOption", "Statistics");
            Assert.Equal(167.09, Statistic(pane, "AVERAGE"), 1);

            Choose(pane, "comboOption", "Point Attributes");
            Assert.Contains("descriptor|Reactor temperature|", Rows(Field<DataGridView>(pane, "gridStatistics")));
        }

        /// <summary>
        /// A cursor at the third value's time must highlight row 2, a new range with DataUpdate
        /// must refresh the rows, and XY and SQC cursors must highlight rows of their own.
        /// </summary>
        [Fact]
        public void DroppedCursorsHighlightTheirRowsAndDataUpdateRefreshes()
        {
            Host.Display display = Open();
            DetailsComposite pane = Select(display, "T");
            var trend = (Host.Trend)display.Symbols.Item("T");
            var editor = Field<PIArchiveEditor>(pane, "piArchiveEditor1");
            double at = editor.PIValuesCollection[2].TimeStamp.UTCSeconds;
            trend.DropCursor(at);
            // Row indices are 0 based, so the third value is row 2.
            Assert.Equal(new[] { 2 }, editor.HighLightedRows);

            trend.SetTimeRange("*-3h", "*");
            display.DataUpdate();
            Assert.Equal(2, RawRows(pane).Length);

            // XY: the cursor at SINUSOID's 6.699 (of 0 6.699 25 50) marks CDT158's value of that time.
            pane = Select(display, "XY");
            Choose(pane, "comboDataSource", @"\\PISRV1\CDT158");
            ((Host.XYPlot)display.Symbols.Item("XY")).DropCursor(6.699 / 50);
            Assert.Equal(new[] { 2 }, editor.HighLightedRows);

            pane = Select(display, "SQC");
            ((Host.SQCSymbol)display.Symbols.Item("SQC")).DropCursor(editor.PIValuesCollection[3].TimeStamp.UTCSeconds + 1200);
            Assert.Equal(new[] { 3 }, editor.HighLightedRows);
        }

        [Fact]
        public void FontCopyAndSaveTakeTheShownRows()
        {
            DetailsComposite pane = Select(Open(), "V");
            var editor = Field<PIArchiveEditor>(pane, "piArchiveEditor1");
            float size = editor.GridFontSize;
            // Handlers are invoked directly with a null sender, since no click on the button is
            // needed to test them.
            Call(pane, "buttonFontIncrease_Click", null, EventArgs.Empty);
            Assert.Equal(size + 1, editor.GridFontSize);

            Call(pane, "buttonCopy_Click", null, EventArgs.Empty);
            Assert.Contains("178.41", Clipboard.GetText());
            string file = Path.Combine(dir, "saved.txt");
            using (var writer = new StreamWriter(file))
                Call(pane, "GridDataSave", writer, "\t");
            Assert.Contains("166\tA", File.ReadAllText(file));
        }

        /// <summary>
        /// With MaxPoints set to 5 in the registry, Show All over the trend's two traces exceeds
        /// the limit and must show the warning.
        /// </summary>
        [Fact]
        public void ShowAllWarnsPastTheRegistryPointLimit()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKey))
                key.SetValue("MaxPoints", 5);
            DetailsComposite pane = Select(Open(), "T");
            Choose(pane, "comboDataSource", "Show All");
            Pump();
            Assert.Equal(string.Format("Too many points: only the first {0} are shown", 5), Error(pane));
        }

        [Fact]
        public void AlternateHostGivesEachDisplayItsOwnPane()
        {
            // The default connection from the constructor is closed first, so only the AltHost one
            // takes part.
            Quit();
            Start("AltHost");
            Host.Display first = Open(), second = Open();
            Assert.Equal(2, host.DockWindows.Count);
            Host.PBDockWindow firstPane = host.DockWindows.List[0], secondPane = host.DockWindows.List[1];
            Assert.True(firstPane.Visible && secondPane.Visible);
            Assert.False(firstPane.Pane.Visible);
            // The display opened last is active, so only its pane's inner view is visible.
            Assert.True(secondPane.Pane.Visible);
            first.Activate();
            Assert.True(firstPane.Pane.Visible);
            Assert.False(secondPane.Pane.Visible);
            first.SelectedSymbols.List.Add(first.Symbols.Item("V"));
            first.Raise("SelectionChange");
            Assert.Equal(4, RawRows((DetailsComposite)firstPane.Views.List[0].Control).Length);

            second.Close(false);
            // Closing a display removes its dock window, leaving only the first.
            Assert.Equal(new[] { firstPane }, host.DockWindows.List);
        }

        [Fact]
        public void WithoutPIHomeThePaneStartsWithItsDefaults()
        {
            string windir = Environment.GetEnvironmentVariable("WINDIR");
            // WINDIR points at the test folder, where no config can be found, so the pane must
            // start without error and with event weighting.
            Environment.SetEnvironmentVariable("WINDIR", dir);
            try
            {
                DetailsComposite pane = Select(Open(), "V");
                Assert.Equal("", Error(pane));
                Choose(pane, "comboOption", "Statistics");
                Assert.Equal(167.5125, Statistic(pane, "AVERAGE"), 3);
            }
            finally
            {
                // Restored even when an assert fails, since the variable is process wide.
                Environment.SetEnvironmentVariable("WINDIR", windir);
            }
        }
    }
}
