/*
 * Drives the AF2 dataset add-in end to end. Each test connects a new Connect to a new
 * Host.Application, opens generated display files whose symbols bind to attribute paths, and
 * checks the tag names, values and attributes that come back against values read straight from the
 * point archive. Each test gets its own temp folder, which is also the config home and the log's
 * location, so settings and log lines stay per test; Dispose disconnects and restores the
 * environment. Dialogs are answered by callbacks registered with OnDialog before the call that
 * opens them. Private state is reached through reflection, and persisted settings are checked by
 * quitting and starting again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.AF.UI;
using OSIsoft.PB.AF2;
using PBObjLib;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.AF2
{
    // The AF2 dataset add-in loaded by the host stand-in through its Connect class, as Host.exe does; its
    // dialogs are driven through their open forms.
    public class AF2DatasetTests : IDisposable
    {
        /// <summary>
        /// The full path of the value the tests bind to: the dataset prefix, server, database,
        /// element path and, after the bar, the attribute. With FullName off, DisplayName keeps
        /// only the attribute, as D4 checks.
        /// </summary>
        const string Temperature = @"AF2.\\AFSRV1\Plant\Site\Reactor 1|Temperature";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can put back the caller's XDG_CONFIG_HOME, which the constructor points
        /// at the test folder.
        /// </summary>
        readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly string log, settings;
        /// <summary>
        /// Both are replaced by each Start, so a test that restarts reads everything through the
        /// new pair.
        /// </summary>
        Host.Application host;
        Connect connect;

        public AF2DatasetTests()
        {
            Directory.CreateDirectory(dir);
            // The add-in's log goes into the test folder; D4 reads its lines to find the messages
            // for invalid columns.
            log = Path.Combine(dir, "pisdk.log");
            Environment.SetEnvironmentVariable("PISDK_LOG", log);
            // The settings file goes to the user's application data, here a folder of the test's own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            // Computed after XDG_CONFIG_HOME is changed: on Unix .NET resolves ApplicationData
            // from that variable, so computing it earlier would point the path at the real user
            // folder.
            settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PISystem", "PI-ProcessBook", "AFDataSet.dll.config");
            // FullName is a shared static that D3 and D4 switch off, so every test starts from
            // true.
            OSIsoft.PB.Utilities.Global.FullName = true;
        }

        public void Dispose()
        {
            // Disconnects first, so the add-in can write its settings before the folder that holds
            // them is deleted.
            Quit();
            Environment.SetEnvironmentVariable("PISDK_LOG", null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A version of "2.0" makes the add-in register nothing, which D1_OldHostRegistersNothing
        /// relies on.
        /// </summary>
        void Start(string version = "3.2.0")
        {
            host = new Host.Application { Version = version };
            connect = new Connect();
            // OnConnection takes the custom array by ref, so it has to be a variable; an empty
            // array is enough here.
            Array custom = new object[0];
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
        }

        void Quit()
        {
            Array custom = new object[0];
            // The null check and the reset make a second call a no-op, since several tests quit
            // before Dispose quits again.
            connect?.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            connect = null;
        }

        /// <summary>
        /// Null once the add-in has disconnected; the cast of null still gives null, which D1
        /// relies on.
        /// </summary>
        Host.AddInDataset Dataset => (Host.AddInDataset)host.Datasets.Item("AF2");

        AFDataSet Provider => (AFDataSet)Dataset.Provider;

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a field of the given name from any access level; when no field is found, or its
        /// value is null, it reads a property of that name instead.
        /// </summary>
        static T Member<T>(object o, string name) => (T)(o.GetType().GetField(name, Any)?.GetValue(o) ?? o.GetType().GetProperty(name, Any).GetValue(o));

        /// <summary>
        /// Reads a member of the add-in's AppSet object, i.e. a setting as the add-in holds it
        /// after Start.
        /// </summary>
        static object Setting(Connect connect, string name) => Member<object>(Member<object>(connect, "AppSet"), name);

        /// <summary>
        /// Writes a display file into the test folder with a start of *-8h and the given end, then
        /// opens it in the host; a new file name per call lets one test open the same symbols
        /// twice.
        /// </summary>
        Host.Display Open(string symbols, string end = "*")
        {
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".pdi");
            File.WriteAllText(file, "<display start=\"*-8h\" end=\"" + end + "\">" + symbols + "</display>");
            return host.Displays.Open(file, null);
        }

        static string Value(string name, string tag) => "<symbol type=\"value\" name=\"" + name + "\"><tag>" + tag + "</tag></symbol>";

        static Host.Symbol Symbol(Host.Display display, string name) => display.Symbols.Item(name);

        /// <summary>
        /// Null when the data point has no values, so asserting on null means no data came;
        /// otherwise the newest value.
        /// </summary>
        static object Last(Host.DataPoint dataPoint) => dataPoint.Values.Count == 0 ? null : dataPoint.Values.Last().Value;

        /// <summary>
        /// Reads the point's private archive list directly, so expected values don't go through the
        /// add-in under test.
        /// </summary>
        static double Archived(string tag, double seconds)
        {
            var point = new PISDK.PISDKClass().Servers["PISRV1"].PIPoints[tag];
            var values = (List<KeyValuePair<double, object>>)point.GetType().GetField("Values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(point);
            // Takes the last entry at or before the given time, which is the newest one only while
            // the list is in time order; it throws when no entry qualifies.
            return (double)values.Last(v => v.Key <= seconds).Value;
        }

        /// <summary>
        /// Seconds since the Unix epoch in UTC, the time scale of the archive keys. The same scale
        /// is used for the trend stamps and clock checks.
        /// </summary>
        static double Now => (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        /// <summary>
        /// Converts Celsius to Fahrenheit, e.g. 100 gives 100 * 9 / 5 + 32 = 212, to match values
        /// the add-in converts to degF.
        /// </summary>
        static double Fahrenheit(double celsius) => celsius * 9 / 5 + 32;

        /// <summary>
        /// RefreshInterval "abc" can't be read as a number, so the registered interval is expected
        /// at 10000; after Quit the dataset must be gone from the host.
        /// </summary>
        [Fact]
        public void D1_LoadRegistersTheDatasetWithTheIntervalOfTheSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, "<configuration><appSettings><add key=\"RefreshInterval\" value=\"abc\"/></appSettings></configuration>");
            Start();
            Assert.Equal(10000, Dataset.RefreshInterval);
            Assert.True(Dataset.Visible);
            Assert.Equal(new[] { "AF2", "AF2 settings..." }, Dataset.Menu.Select(m => m.Caption));
            Quit();
            Assert.Null(host.Datasets.Item("AF2"));
        }

        [Fact]
        public void D1_OldHostRegistersNothing()
        {
            // Any form that shows up is closed, so an old host's prompt can't block the test.
            OnDialog<Form>(f => f.Close());
            Start("2.0");
            Assert.Null(host.Datasets.Item("AF2"));
            // No settings file means the add-in stopped before touching its settings.
            Assert.False(File.Exists(settings));
        }

        /// <summary>
        /// The dialog opens on the selected symbol's element and attribute; picking the top node
        /// must leave no attribute rows and OK disabled, and picking the element again with a new
        /// unit must write ";degF" into the tag name and convert the value.
        /// </summary>
        [Fact]
        public void D2_ColumnConfigurationPicksAttributeAndUom()
        {
            Start();
            Host.Display display = Open(Value("T", Temperature));
            display.SelectedSymbols.List.Add(Symbol(display, "T"));
            // The check runs inside the dialog callback, so its result is recorded here and
            // asserted after the dialog closes.
            bool siteDisablesOK = false;
            OnDialog<frmDatapointConfig>(form =>
            {
                var tree = Member<AFTreeView>(form, "afTreeView");
                var grid = Member<DataGridView>(form, "dgvAttributes");
                var ok = Member<Button>(form, "btnOK");
                Assert.Equal("Reactor 1", tree.SelectedNode.Text);
                Assert.Equal("Temperature", grid.SelectedRows.Cast<DataGridViewRow>().Single().Cells[0].Value);
                tree.SelectedNode = tree.Nodes[0];
                siteDisablesOK = !ok.Enabled && grid.Rows.Count == 0;
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                DataGridViewRow row = grid.SelectedRows.Cast<DataGridViewRow>().Single();
                // The unit is chosen by its long name in the grid, while the tag name stores the
                // abbreviation degF.
                row.Cells[1].Value = "degree Fahrenheit";
                ok.PerformClick();
            });
            host.ConfigureColumns(Dataset);
            Assert.True(siteDisablesOK);
            Host.Symbol symbol = Symbol(display, "T");
            Assert.Equal(Temperature + ";degF", symbol.GetTagName(1));
            // The newest value must be the archived Celsius value at this moment converted,
            // compared to 2 decimals.
            Assert.Equal(Fahrenheit(Archived("CDT158", Now)), (double)Last(symbol.Trace(1)), 2);
            Assert.Equal("degF", symbol.Trace(1).Attribute("UOM"));
            Quit();
            // Restarting shows the database of the last pick was saved as LastDatabase.
            Start();
            Assert.Equal("Plant", Setting(connect, "LastDatabase"));
        }

        /// <summary>
        /// The same edits are made twice: Cancel must change nothing, OK must apply interval,
        /// run-mode flag and FullName at once and save them for the next start.
        /// </summary>
        [Fact]
        public void D3_SettingsDialogAppliesOnOKOnly()
        {
            Start();
            OnDialog<frmDatasetConfig>(form =>
            {
                Member<NumericUpDown>(form, "nudRefreshInterval").Value = 5000;
                Member<CheckBox>(form, "chkCollectDataInRunModeOnly").Checked = true;
                Member<CheckBox>(form, "chkFullName").Checked = false;
                // Cancel is checked first so that the later OK is the only source of the new
                // values.
                Member<Button>(form, "btnCancel").PerformClick();
            });
            Provider.ShowConfiguration();
            Assert.Equal(10000, Dataset.RefreshInterval);
            Assert.True(OSIsoft.PB.Utilities.Global.FullName);

            OnDialog<frmDatasetConfig>(form =>
            {
                Member<NumericUpDown>(form, "nudRefreshInterval").Value = 5000;
                Member<CheckBox>(form, "chkCollectDataInRunModeOnly").Checked = true;
                Member<CheckBox>(form, "chkFullName").Checked = false;
                Member<Button>(form, "btnOK").PerformClick();
            });
            Provider.ShowConfiguration();
            Assert.Equal(5000, Dataset.RefreshInterval);
            Assert.True(Provider.CollectDataInRunModeOnly);
            Assert.False(OSIsoft.PB.Utilities.Global.FullName);
            Quit();
            Start();
            Assert.Equal(5000, Setting(connect, "RefreshInterval"));
            Assert.Equal(true, Setting(connect, "CollectDataInRunModeOnly"));
            Assert.Equal(false, Setting(connect, "FullName"));
        }

        /// <summary>
        /// T converts to degF, A names an attribute that doesn't exist and U names a unit that
        /// doesn't exist; the invalid ones give no values and a log line each.
        /// </summary>
        [Fact]
        public void D4_ColumnAttributesAndInvalidColumns()
        {
            Start();
            Host.Display display = Open(Value("T", Temperature + ";degF") + Value("A", @"AF2.\\AFSRV1\Plant\Site\Reactor 1|Temprature")
                + Value("U", Temperature + ";xyz"));
            Host.DataPoint dataPoint = Symbol(display, "T").Trace(1);
            Assert.Equal(@"AF2.Site\Reactor 1|Temperature", dataPoint.Attribute("DisplayName"));
            Assert.Equal(PISDK.PointTypeConstants.pttypFloat32, dataPoint.Attribute("Type"));
            // ZERO and SPAN are expected as their Celsius values passed through Fahrenheit: 150
            // gives 302 and 50 gives 122.
            Assert.Equal(Fahrenheit(150), (double)dataPoint.Attribute("ZERO"), 6);
            Assert.Equal(Fahrenheit(50), (double)dataPoint.Attribute("SPAN"), 6);
            Assert.Equal(false, dataPoint.Attribute("Stepped"));
            foreach (string name in new[] { "A", "U" })
                Assert.Empty(Symbol(display, name).Trace(1).Values);
            string[] lines = File.ReadAllLines(log);
            Assert.Contains(lines, l => l.Contains("Temprature") && l.Contains("is not valid"));
            Assert.Contains(lines, l => l.Contains("'xyz'") && l.Contains("is not valid"));

            OSIsoft.PB.Utilities.Global.FullName = false;
            // Read is called again because the DisplayName is expected to follow the FullName
            // switch only after a new read.
            dataPoint.Read();
            Assert.Equal("AF2.Temperature", dataPoint.Attribute("DisplayName"));
        }

        /// <summary>
        /// Value symbols show the newest archived value at the display's end, trends start at the
        /// display's start, and a value stamped a second ahead arrives by the data pipe once its
        /// time has passed.
        /// </summary>
        [Fact]
        public void D5_ValuesOnOpenTrendsPastDisplaysAndThePipe()
        {
            Start();
            Host.Display display = Open(Value("T", Temperature) + "<symbol type=\"trend\" name=\"Trend\"><tag>" + Temperature + "</tag></symbol>");
            Host.DataPoint value = Symbol(display, "T").Trace(1);
            Assert.Equal(Fahrenheit(Archived("CDT158", Now)), (double)Last(value), 2);
            Host.DataPoint trace = Symbol(display, "Trend").Trace(1);
            Assert.True(trace.Values.Count >= 5);
            // The first trend stamp must lie within a minute of eight hours ago, matching the *-8h
            // start that Open writes.
            Assert.InRange(trace.Values[0].Key, Now - 8 * 3600 - 60, Now - 8 * 3600 + 60);

            // A display ending at *-6h must show the value archived six hours ago, not the newest
            // one.
            Host.Display past = Open(Value("T", Temperature), "*-6h");
            Assert.Equal(Fahrenheit(Archived("CDT158", Now - 6 * 3600)), (double)Last(Symbol(past, "T").Trace(1)), 1);

            // A value stamped a second ahead comes by the data pipe once its time has passed.
            var point = new PISDK.PISDKClass().Servers["PISRV1"].PIPoints["CDT158"];
            // The same archive list Archived reads; the add-in is expected to see entries added
            // here.
            var archive = (List<KeyValuePair<double, object>>)point.GetType().GetField("Values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(point);
            double time = Now + 1;
            archive.Add(new KeyValuePair<double, object>(time, 200.0));
            // Keeps the list in time order, which Archived and reading the newest value depend on.
            archive.Sort((x, y) => x.Key.CompareTo(y.Key));
            try
            {
                Provider.RefreshAllData();
                // Waits past the one second lead so the second refresh finds the value's time has
                // come.
                System.Threading.Thread.Sleep(1500);
                Provider.RefreshAllData();
                // 200 Celsius converts to 392 Fahrenheit, and the value keeps the stamp it was
                // archived with.
                Assert.Equal(Fahrenheit(200), (double)Last(value), 6);
                Assert.Equal(time, value.Values.Last().Key, 3);
            }
            finally
            {
                // Removed even when an assert fails, so the extra value is not left in the archive
                // list.
                archive.RemoveAll(v => v.Key == time);
            }
        }

        /// <summary>
        /// A zero to zero range gives empty arrays and a null list, and with run-mode-only set the
        /// host leaving run mode yields nothing even for the last hour.
        /// </summary>
        [Fact]
        public void D5_NoDataForAnEmptyRangeOrOutsideRunMode()
        {
            Start();
            Host.Display display = Open(Value("T", Temperature));
            Host.DataPoint dataPoint = Symbol(display, "T").Trace(1);
            Provider.GetDataAsArrays(out object[] values, out double[] times, out int[] flags, dataPoint.View, 0, 0, 1, false);
            Assert.Empty(values);
            PISDK.PIValues list = new PISDK.PIValues();
            Provider.GetData(ref list, dataPoint.View, 0, 0, 1);
            Assert.Null(list);
            // Set through the private field so the setting applies without the dialog or a
            // settings file.
            typeof(AFDataSet).GetField("mCollectDataInRunModeOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Provider, true);
            host.RunMode = false;
            Provider.GetDataAsArrays(out values, out times, out flags, dataPoint.View, (int)Now - 3600, (int)Now, 1, false);
            Assert.Empty(values);
        }

        /// <summary>
        /// With CollectDataInRunModeOnly in the settings file, leaving run mode must empty the
        /// value symbol but leave the trend's count as it was, and entering run mode must fill the
        /// value again.
        /// </summary>
        [Fact]
        public void D6_RunModeOnlyClearsValuesOutsideRunMode()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, "<configuration><appSettings><add key=\"CollectDataInRunModeOnly\" value=\"True\"/></appSettings></configuration>");
            Start();
            Host.Display display = Open(Value("T", Temperature) + "<symbol type=\"trend\" name=\"Trend\"><tag>" + Temperature + "</tag></symbol>");
            Host.DataPoint value = Symbol(display, "T").Trace(1), trace = Symbol(display, "Trend").Trace(1);
            int count = trace.Values.Count;
            host.RunMode = false;
            Assert.Empty(value.Values);
            Assert.Equal(count, trace.Values.Count);
            host.RunMode = true;
            Assert.NotNull(Last(value));
        }

        /// <summary>
        /// Three tags on an unknown server must ask for a substitute once per display; OK rewrites
        /// every tag to the chosen system, Cancel keeps the old paths.
        /// </summary>
        [Fact]
        public void D7_UnknownSystemIsSubstitutedOnceOrKept()
        {
            Start();
            string old = @"AF2.\\AFOLD\Plant\Site\Reactor 1|";
            string symbols = Value("T", old + "Temperature") + "<symbol type=\"trend\" name=\"Trend\"><tag>" + old + "Temperature</tag><tag>" + old + "Level</tag></symbol>";
            int asked = 0;
            OnDialog<frmSubstituteName>(form =>
            {
                asked++;
                Member<PISystemPicker>(form, "piSystemPicker").PISystem = new OSIsoft.AF.PISystems()["AFSRV1"];
                Member<Button>(form, "btnOK").PerformClick();
            });
            Host.Display display = Open(symbols);
            // One prompt for the value tag and both trend tags.
            Assert.Equal(1, asked);
            Assert.Equal(Temperature, Symbol(display, "T").GetTagName(1));
            Assert.Equal(@"AF2.\\AFSRV1\Plant\Site\Reactor 1|Level", Symbol(display, "Trend").GetTagName(2));
            // A value arrives, so the rewritten path resolves.
            Assert.NotNull(Last(Symbol(display, "T").Trace(1)));

            OnDialog<frmSubstituteName>(form =>
            {
                asked++;
                Member<Button>(form, "btnCancel").PerformClick();
            });
            display = Open(symbols);
            // A second display asks again, so an earlier answer is not reused across displays.
            Assert.Equal(2, asked);
            Assert.Equal(old + "Temperature", Symbol(display, "T").GetTagName(1));
            Assert.Equal(old + "Level", Symbol(display, "Trend").GetTagName(2));
        }

        [Fact]
        public void D8_SettingsAreReadAgainBesideTheHostsFolder()
        {
            // The host makes its folder in the same application data, as Host.exe does.
            string appData = Environment.GetEnvironmentVariable("APPDATA");
            // With APPDATA unset the settings must still be saved and read back at the next start.
            Environment.SetEnvironmentVariable("APPDATA", null);
            try
            {
                Start();
                object appSet = Member<object>(connect, "AppSet");
                // FullName is changed on AppSet directly, so only the save at Quit and the read at
                // Start are under test.
                appSet.GetType().GetProperty("FullName", Any).SetValue(appSet, false);
                Quit();
                Start();
                Assert.Equal(false, Setting(connect, "FullName"));
            }
            finally
            {
                // Restored even when an assert fails, since the variable is process wide.
                Environment.SetEnvironmentVariable("APPDATA", appData);
            }
        }

        /// <summary>
        /// An attribute backed by a point gives its reference name, its server tag and a clock near
        /// now; the design pressure attribute gives no server tag, the value 12.5 and no clock.
        /// </summary>
        [Fact]
        public void D8_DataReferenceServerTagAndClock()
        {
            Start();
            Host.Display display = Open(Value("T", Temperature) + Value("P", @"AF2.\\AFSRV1\Plant\Site\Reactor 1|Design Pressure"));
            Host.DataPoint dataPoint = Symbol(display, "T").Trace(1);
            Assert.Equal("PI Point", Provider.GetDataRefName(dataPoint.View));
            Assert.Equal(@"\\PISRV1\CDT158", Provider.GetServerTag(dataPoint.View));
            PITimeServer.IClockSource clock = null;
            Provider.GetProviderTime(dataPoint.View, ref clock);
            Assert.InRange(clock.UTCSeconds, Now - 5, Now + 5);
            Host.DataPoint pressure = Symbol(display, "P").Trace(1);
            Assert.Equal("", Provider.GetServerTag(pressure.View));
            Assert.Equal(12.5, (double)Last(pressure));
            clock = null;
            Provider.GetProviderTime(pressure.View, ref clock);
            // The clock is left null when the attribute has no server tag.
            Assert.Null(clock);
        }
    }
}
