using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.ToolTipStatistics;
using OSIsoft.PB.Utilities;
using OSIsoft.PB.Utilities.AddInCom;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.ToolTipStatistics
{
    // The add-in connected to the host stand-in as Host.exe does; its preferences live in the per-user INI file.
    public class ToolTipStatisticsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly Host.Application host = new Host.Application();
        readonly Connect connect = new Connect();
        readonly string ini;
        readonly string saved;

        public ToolTipStatisticsTests()
        {
            var app = (PBObjLib.Application)Host.Proxy.Wrap(host);
            // Takes the first INI path from the add-in's helper; its prior content is kept so
            // Dispose can restore it.
            ini = INI.GetINIFiles(app)[0];
            saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.Delete(ini);
            Array custom = new object[0];
            // Connects as the host does at startup; the custom array is empty and passed by
            // reference, as the interface requires.
            connect.OnConnection(app, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Array custom = new object[0];
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            File.Delete(ini);
            if (saved != null)
                File.WriteAllText(ini, saved);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Every key lives in the StatisticsToolTip section; Get returns an empty string for a
        /// missing key.
        /// </summary>
        void Set(string key, string value) => INI.SetINIString("StatisticsToolTip", key, value, ini);

        string Get(string key) => INI.GetINIString("StatisticsToolTip", key, "", ini);

        static double Number(string text, string name)
        {
            // Finds the one trimmed line starting with "NAME: " and parses the first word after it
            // in the current culture. Single throws if no line, or more than one, matches.
            string line = text.Split('\n').Select(l => l.Trim()).Single(l => l.StartsWith(name + ": "));
            return double.Parse(line.Substring(name.Length + 2).Split(' ')[0], CultureInfo.CurrentCulture);
        }

        [Fact]
        public void HoverInRunModeAddsTheChosenStatisticsOfTheDisplayRange()
        {
            // The range's ends fall halfway between CDT158's archived values (every 2 hours, read relative to
            // the time pidata.xml is loaded): 5 values inside, 177.41 174.05 157.95 154.59 167.00.
            string file = Path.Combine(dir, "d.pdi");
            // The doubled escapes put \\PISRV1\SINUSOID in the file, testing a tag given with a
            // server path.
            File.WriteAllText(file, "<display start=\"*-23h\" end=\"*-13h\">"
                + "<symbol type=\"value\" name=\"T\" tag=\"CDT158\"/><symbol type=\"value\" name=\"U\" tag=\"NOSUCHTAG\"/>"
                + "<symbol type=\"value\" name=\"S\" tag=\"\\\\PISRV1\\SINUSOID\"/><symbol type=\"text\" name=\"X\"/></display>");
            Host.Display display = host.Displays.Open(file, true);
            Host.Symbol value = display.Symbols.Item("T");
            foreach (string key in new[] { "ShowStatisticsToolTip", "AVERAGE", "COUNT", "STDDEV", "MINIMUM", "DESCRIPTOR" })
                Set(key, "1");
            Set("EventWeighted", "0");

            // Time-weighted: linear between the values, 171.205 and 171.705 interpolated at the ends.
            string text = display.ToolTipText(value);
            Assert.StartsWith("CDT158" + Environment.NewLine + "AVERAGE: ", text);
            // Compared to two decimal places.
            Assert.Equal(166.125, Number(text, "AVERAGE"), 2);
            Assert.Equal(5, Number(text, "COUNT"));
            // 154.59 is the smallest of the five values inside the range.
            Assert.Equal(154.59, Number(text, "MINIMUM"), 2);
            Assert.Contains("DESCRIPTOR: Reactor temperature", text);
            Assert.DoesNotContain("MAXIMUM", text);

            // Event-weighted: each value counts once; std dev with n - 1.
            Set("EventWeighted", "1");
            text = display.ToolTipText(value);
            // (177.41 + 174.05 + 157.95 + 154.59 + 167.00) / 5 = 831.00 / 5 = 166.2.
            Assert.Equal(166.2, Number(text, "AVERAGE"), 2);
            // The deviations from 166.2 square to a sum of 390.78; dividing by 4 gives 97.70, and
            // its square root is about 9.884.
            Assert.Equal(9.884, Number(text, "STDDEV"), 2);
            // The first line shows only the point name, not the server path.
            Assert.Contains("SINUSOID" + Environment.NewLine + "AVERAGE: ", display.ToolTipText(display.Symbols.Item("S")));

            // No PI point, no tag, design mode, statistics unticked: the host's text stays.
            Assert.Equal("NOSUCHTAG", display.ToolTipText(display.Symbols.Item("U")));
            Assert.Equal("", display.ToolTipText(display.Symbols.Item("X")));
            host.RunMode = false;
            Assert.Equal("CDT158", display.ToolTipText(value));
            host.RunMode = true;
            Set("ShowStatisticsToolTip", "0");
            Assert.Equal("CDT158", display.ToolTipText(value));
        }

        [Fact]
        public void MenuEntryOpensPreferencesThatOkSavesAndSendsAndCancelLeaves()
        {
            object sent = null;
            var adaptee = new AddInsAdaptee();
            // Catches the update the dialog sends on OK; the test expects "1" as its payload.
            adaptee.RegisterMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE, r => sent = r);
            var entry = (Host.PBCommandBarButton)host.ViewMenu.Controls.Item("Tooltip statistics");
            bool applyEnabled = false, reopenedShow = false, greyed = false;
            Drive(entry, form =>
            {
                Field<CheckBox>(form, "chkShow").Checked = true;
                Field<CheckBox>(form, "chkAverage").Checked = true;
                Field<RadioButton>(form, "radEvent").Checked = true;
                // Read before OK, because the edits should have enabled Apply.
                applyEnabled = Field<Button>(form, "btnApply").Enabled;
                Field<Button>(form, "btnOK").PerformClick();
            });
            adaptee.RemoveMessageProc(AddInsAdapter.DETAIL_STATICTIC_UPDATE);
            Assert.True(applyEnabled);
            Assert.Equal("1", Get("ShowStatisticsToolTip"));
            Assert.Equal("1", Get("AVERAGE"));
            // The INI was deleted in the constructor, so an unticked box is saved as "0" on OK.
            Assert.Equal("0", Get("COUNT"));
            Assert.Equal("1", Get("EventWeighted"));
            Assert.Equal("1", sent);

            Drive(entry, form =>
            {
                // The dialog reopens with the values that OK saved.
                reopenedShow = Field<CheckBox>(form, "chkShow").Checked && Field<RadioButton>(form, "radEvent").Checked;
                Field<CheckBox>(form, "chkShow").Checked = false;
                greyed = !Field<GroupBox>(form, "groupBox1").Enabled && !Field<RadioButton>(form, "radTime").Enabled;
                Field<Button>(form, "btnCancel").PerformClick();
            });
            Assert.True(reopenedShow);
            Assert.True(greyed);
            // Cancel leaves the INI as it was, even though the box was unticked in the dialog.
            Assert.Equal("1", Get("ShowStatisticsToolTip"));
        }

        // Clicks the menu entry; a timer acts on the modal dialog it opens.
        static void Drive(Host.PBCommandBarButton entry, Action<frm_Preference> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.OfType<frm_Preference>().FirstOrDefault();
                if (form != null)
                {
                    // Stopped before acting so the dialog is handled once, even if it is still
                    // open on the next tick.
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            // Blocks while the modal dialog runs; the timer ticks inside its message loop.
            entry.Tool.PerformClick();
            timer.Dispose();
        }
    }
}
