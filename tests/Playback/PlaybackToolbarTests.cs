/*
 * Exercises the playback toolbar add-in through its docked DisplayPlayback control: the time-range
 * text boxes, the tool-strip buttons and the options dialog. Each start writes and opens two
 * displays, reactor at *-8h and sinusoid at *-24h. Range edits are asserted only after Idle raises
 * the host's OnIdle event, and the private refresh and poll timer handlers are invoked directly
 * instead of waiting for them. Modal dialogs are answered by Answer, whose timer runs inside the
 * dialog's message loop. The per-test folder and the add-in's settings file are removed around
 * each test, so saved options do not carry over.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.Toolbars.Playback;
using OSIsoft.PB.Utilities;
using Xunit;
using static Tests.TestHelpers;

namespace Tests.Playback
{
    // The add-in loaded by the host stand-in through its Connect class, as Host.exe does; the host's
    // idle time is raised directly, the dialogs are answered by a timer.
    public class PlaybackToolbarTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Host.Application host;
        Connect connect;
        DisplayPlayback toolbar;
        Host.Display reactor, sinusoid;

        public PlaybackToolbarTests()
        {
            Directory.CreateDirectory(dir);
            // Deleted first, so options saved by an earlier test do not change this test's
            // defaults.
            File.Delete(SettingsFile);
            Start();
        }

        /// <summary>
        /// Path of the add-in's own settings file, which ASettingsFileWithoutVersionIsUpgraded also
        /// reads back.
        /// </summary>
        static string SettingsFile => new AppSettings("OSIsoft.PB.Toolbars.Playback.dll").FilePath;

        void Start()
        {
            host = new Host.Application();
            connect = new Connect();
            Array custom = new object[0];
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            // The Playback command bar holds one hosted control, and the first child of that
            // control is DisplayPlayback.
            var slot = (ToolStripControlHost)host.CommandBars.Item("Playback").Controls.Item(1).Tool;
            toolbar = (DisplayPlayback)slot.Control.Controls[0];
            // Sinusoid is opened last, so it is the active display when a test begins, which is
            // why the boxes first show *-24h.
            reactor = Open("reactor.pdi", "<display name=\"Reactor\" start=\"*-8h\" end=\"*\"><symbol type=\"trend\" name=\"Trend1\"/></display>");
            sinusoid = Open("sinusoid.pdi", "<display name=\"Sinusoid\" start=\"*-24h\" end=\"*\"/>");
        }

        Host.Display Open(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return host.Displays.Open(path, true);
        }

        public void Dispose()
        {
            Array custom = new object[0];
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            File.Delete(SettingsFile);
            Directory.Delete(dir, true);
        }

        OSIsoft.PB.TimeRangeCtrl.TimeRangeCtrl Range => Field<OSIsoft.PB.TimeRangeCtrl.TimeRangeCtrl>(toolbar, "m_TimeRangeCtrl");

        string[] Shown => Range.Controls.OfType<TextBox>().Select(b => b.Text).ToArray();

        string[] RangeOf(Host.Display d) => new[] { d.StartTime, d.EndTime };

        /// <summary>
        /// Seconds that a PI time string resolves to at call time. Relative times such as *-2h
        /// drift between calls, so the asserts that use this allow a few seconds of slack.
        /// </summary>
        static double Seconds(string time) => new PITimeServer.PITimeFormatClass { InputString = time }.UTCSeconds;

        /// <summary>
        /// Seconds since 1970 in UTC for a local time, the same scale as UTCSeconds, so a DateTime
        /// can be compared with a display's time string.
        /// </summary>
        static double Seconds(DateTime local) => (local.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;

        void Type(int box, string text)
        {
            // Sets the text of a box by its index, 0 for start and 1 for end, then raises Return
            // through the protected OnKeyDown as a key press in the box would.
            TextBox b = Range.Controls.OfType<TextBox>().ElementAt(box);
            b.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { new KeyEventArgs(Keys.Return) });
        }

        void Idle() => host.Raise("OnIdle");

        ToolStripItem Button(string name) => toolbar.PlaybackToolStrip.Items[name];

        void Click(string name) => Button(name).PerformClick();

        /// <summary>
        /// Runs the refresh timer's handler once; in play mode each call is one playback step.
        /// </summary>
        void Tick() => typeof(DisplayPlayback).GetMethod("timerRefresh_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbar, new object[] { null, EventArgs.Empty });

        // The once-a-second poll of the active display's range.
        void Poll() => typeof(DisplayPlayback).GetMethod("timerPollPB_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolbar, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Name of the private play-mode value; these tests see Play, Pause and Stop.
        /// </summary>
        string Mode => Field<object>(toolbar, "m_PlayMode").ToString();

        /// <summary>Clicks the button that opens a dialog, and answers it once it shows.</summary>
        void Answer<T>(string button, Func<Form, bool> isIt, Action<T> answer) where T : Form
        {
            // Visible is checked as well, so a form that exists but has not shown yet is left for
            // a later tick. Click returns once the dialog closes; if no matching form ever showed,
            // answered stays false and the assert fails.
            var timer = new Timer { Interval = 100 };
            bool answered = false;
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(isIt);
                if (form != null && form.Visible)
                {
                    timer.Stop();
                    answered = true;
                    answer((T)form);
                }
            };
            timer.Start();
            Click(button);
            timer.Dispose();
            Assert.True(answered);
        }

        /// <summary>The properties dialog: the playback period, data range, refresh seconds and speed in hours, then OK.</summary>
        void Properties(DateTime start, DateTime end, string dataRange, int refresh, int hours)
        {
            Answer<PlaybackOptionsForm>("toolStripButtonProperties", f => true, form =>
            {
                Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBStart").Value = start;
                Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBEnded").Value = end;
                Field<ComboBox>(form, "comboBoxDP").Text = dataRange;
                Field<NumericUpDown>(form, "numericUpDownRR").Value = refresh;
                Field<NumericUpDown>(form, "numericUpDownSpeed").Value = hours;
                // Units index 3 goes with the speed given in hours.
                Field<ComboBox>(form, "comboBoxUnits").SelectedIndex = 3;
                Field<Button>(form, "butOk").PerformClick();
            });
        }

        /// <summary>Connects anew with a [Trend Definition] range in the user's INI file, which is then put back.</summary>
        void StartWithIni(string start, string end)
        {
            // The current add-in is disconnected first, so the new Start reads the INI range on
            // connection. Backslashes in the first INI path are turned to forward slashes before
            // file access. The new section is put in front of the old content, and the finally
            // block restores the file, or deletes it if it did not exist, even if Start throws.
            Array custom = new object[0];
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            string ini = INI.GetINIFiles((PBObjLib.Application)Host.Proxy.Wrap(host))[0].Replace('\\', '/');
            string old = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                File.WriteAllText(ini, "[Trend Definition]\r\nStart Time=" + start + "\r\nEnd Time=" + end + "\r\n" + old);
                Start();
            }
            finally
            {
                if (old != null)
                    File.WriteAllText(ini, old);
                else
                    File.Delete(ini);
            }
        }

        [Fact]
        public void TheControlFollowsTheActiveDisplayAndItsEditsApplyToItOrToAllWhenSynchronized()
        {
            Assert.Equal(new[] { "*-24h", "*" }, Shown);
            reactor.Activate();
            Assert.Equal(new[] { "*-8h", "*" }, Shown);

            // Without sync, an edit applies only to the active display, reactor.
            Type(0, "*-2h");
            Idle();
            Assert.Equal(new[] { "*-2h", "*" }, RangeOf(reactor));
            Assert.Equal(new[] { "*-24h", "*" }, RangeOf(sinusoid));

            // With sync on, the same edit applies to every open display.
            Click("toolStripButtonSyn");
            Type(0, "*-3h");
            Idle();
            Assert.Equal(new[] { "*-3h", "*" }, RangeOf(reactor));
            Assert.Equal(new[] { "*-3h", "*" }, RangeOf(sinusoid));
        }

        [Fact]
        public void ATimeThatIsNoPITimeLeavesTheDisplayAsItWas()
        {
            // An unparsable time stays in the box, but the display keeps its range.
            Type(0, "noonish");
            Idle();
            Assert.Equal(new[] { "*-24h", "*" }, RangeOf(sinusoid));
            Assert.Equal("noonish", Shown[0]);
        }

        [Fact]
        public void PanRevertGoToNowAndTheDisplayRangeDialogMoveTheRange()
        {
            reactor.Activate();
            Type(0, "*-2h");
            Idle();
            Poll();
            // Pan left moves the range back by its own length: *-2h to * becomes about *-4h to
            // *-2h, with up to five seconds of slack for the time that passes between calls.
            Click("toolStripButtonLeftPan");
            Idle();
            Assert.InRange(Seconds(reactor.EndTime), Seconds("*-2h") - 5, Seconds("*-2h") + 1);
            Assert.InRange(Seconds(reactor.StartTime), Seconds("*-4h") - 5, Seconds("*-4h") + 1);

            // Revert returns to the range the display opened with, *-8h to *, not to the *-2h
            // typed later.
            Click("toolStripButtonRevert");
            Assert.Equal(new[] { "*-8h", "*" }, RangeOf(reactor));

            Click("toolStripButtonLeftPan");
            Idle();
            Assert.NotEqual("*", reactor.EndTime);
            // After a pan, Go to now restores the *-8h to * range, with its end at * again.
            Click("toolStripButtonGoToNow");
            Idle();
            Assert.Equal(new[] { "*-8h", "*" }, RangeOf(reactor));

            // The display-range dialog is recognised by a control named start; its accept button
            // applies the edited start.
            Answer<Form>("toolStripButtonDR", f => f.Controls.ContainsKey("start"), dialog =>
            {
                Assert.Equal("*-8h", dialog.Controls["start"].Text);
                dialog.Controls["start"].Text = "*-4h";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Idle();
            Assert.Equal(new[] { "*-4h", "*" }, RangeOf(reactor));
        }

        [Fact]
        public void PlayStepsTheRangeThroughThePeriodFastForwardShortensTheStepTimePauseHoldsAndStopGoesBack()
        {
            DateTime start = DateTime.Today.AddDays(-2);
            // A two-day period starting at midnight two days ago, an 8-hour data range, a 1-second
            // refresh and a 1-hour step. Applying it puts the active display at start to start+8h,
            // with the end allowed to fall up to one second short.
            Properties(start, start.AddDays(2), "*-8h", 1, 1);
            Assert.Equal(Seconds(start), Seconds(sinusoid.StartTime));
            Assert.InRange(Seconds(sinusoid.EndTime), Seconds(start.AddHours(8)) - 1, Seconds(start.AddHours(8)));

            // Each step advances the start by the one-hour speed: the first step comes right after
            // Play, then one comes per tick.
            Click("toolStripButtonPlay");
            Idle();
            Assert.Equal(Seconds(start.AddHours(1)), Seconds(sinusoid.StartTime));
            Tick();
            Idle();
            Assert.Equal(Seconds(start.AddHours(2)), Seconds(sinusoid.StartTime));

            Timer refresh = Field<Timer>(toolbar, "timerRefresh");
            Assert.Equal(1000, refresh.Interval);
            // Fast forward halves the refresh interval from 1000 to 500 ms, and five more clicks
            // bring it back to 1000, so the setting cycles.
            Click("toolStripButtonFF");
            Assert.Equal(500, refresh.Interval);
            for (int i = 0; i < 5; i++)
                Click("toolStripButtonFF");
            Assert.Equal(1000, refresh.Interval);

            // Play while playing pauses, so a tick then leaves the start at start+2h.
            Click("toolStripButtonPlay");
            Assert.Equal("Pause", Mode);
            Tick();
            Idle();
            Assert.Equal(Seconds(start.AddHours(2)), Seconds(sinusoid.StartTime));

            // Stop returns the range to the start of the period.
            Click("toolStripButtonStop");
            Assert.Equal("Stop", Mode);
            Assert.Equal(Seconds(start), Seconds(sinusoid.StartTime));
        }

        [Fact]
        public void AtThePeriodEndPlaybackStopsUnlessRepeatIsOn()
        {
            DateTime start = DateTime.Today.AddDays(-1);
            // A three-hour period with a one-hour range and one-hour steps. Without repeat, the
            // ticks run past the end and playback stops, resetting the range to the period start.
            Properties(start, start.AddHours(3), "*-1h", 1, 1);
            Click("toolStripButtonPlay");
            for (int i = 0; i < 3 && Mode == "Play"; i++)
                Tick();
            Assert.Equal("Stop", Mode);
            Assert.Equal(Seconds(start), Seconds(sinusoid.StartTime));

            // The range ends a moment before the period does, so it takes three steps to get there.
            Click("toolStripButtonRepeat");
            Click("toolStripButtonPlay");
            Tick();
            Tick();
            Idle();
            Assert.Equal(Seconds(start.AddHours(3)), Seconds(sinusoid.EndTime));
            // With repeat on, the step past the period end wraps back to the period start and
            // playback keeps going.
            Tick();
            Idle();
            Assert.Equal("Play", Mode);
            Assert.Equal(Seconds(start), Seconds(sinusoid.StartTime));
        }

        [Fact]
        public void TheOptionsAreCheckedSavedAndShownAgain()
        {
            // The dialog is built directly rather than shown modally; its checks run as the values
            // change.
            var form = new PlaybackOptionsForm(Range, connect, false);
            var start = Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBStart");
            var end = Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBEnded");
            var speed = Field<NumericUpDown>(form, "numericUpDownSpeed");
            var errors = Field<ErrorProvider>(form, "errorProvider1");
            Button ok = Field<Button>(form, "butOk");
            // An end before the start disables OK and puts an error on the start picker.
            end.Value = DateTime.Today;
            start.Value = DateTime.Today.AddHours(1);
            Assert.False(ok.Enabled);
            Assert.StartsWith("Playback period start cannot be greater", errors.GetError(start));

            start.Value = DateTime.Today.AddDays(-1);
            Field<ComboBox>(form, "comboBoxDP").Text = "*-1h";
            Field<ComboBox>(form, "comboBoxUnits").SelectedIndex = 3;
            // A speed of 2 hours is larger than the 1-hour data range, so OK is disabled.
            speed.Value = 2;
            Assert.False(ok.Enabled);
            Assert.StartsWith("Playback speed larger than display range", errors.GetError(speed));

            speed.Value = 1;
            Assert.True(ok.Enabled);
            // The private OK handler saves the choices. A new dialog then shows the saved data
            // range first in its list, along with the saved start and units.
            typeof(PlaybackOptionsForm).GetMethod("butOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ok, EventArgs.Empty });
            form.Dispose();

            form = new PlaybackOptionsForm(Range, connect, false);
            Assert.Equal("*-1h", Field<ComboBox>(form, "comboBoxDP").Items[0]);
            Assert.Equal(DateTime.Today.AddDays(-1), Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBStart").Value);
            Assert.Equal(3, Field<ComboBox>(form, "comboBoxUnits").SelectedIndex);
            form.Dispose();

            // A relative start is kept only until the user picks another start.
            connect.AppSettings.SetSettingValue("", "PlayBackStart", "*-2d");
            form = new PlaybackOptionsForm(Range, connect, false);
            Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBStart").Value = DateTime.Today.AddDays(-3);
            typeof(PlaybackOptionsForm).GetMethod("butOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Field<Button>(form, "butOk"), EventArgs.Empty });
            form.Dispose();
            form = new PlaybackOptionsForm(Range, connect, false);
            Assert.Equal(DateTime.Today.AddDays(-3), Field<OSIsoft.PB.TimeRangeCtrl.PIDateTimeCalPicker>(form, "dateTimePBStart").Value);
            form.Dispose();
        }

        [Fact]
        public void ASettingsFileWithoutVersionIsUpgraded()
        {
            // An old-style settings file: uppercase keys, no Version, and local times written in
            // the current culture's format.
            DateTime start = DateTime.Today.AddHours(-5), end = DateTime.Today.AddHours(-1);
            File.WriteAllText(SettingsFile, "<configuration><appSettings><PLAYBACKSTART><![CDATA[" + start + "]]></PLAYBACKSTART><PLAYBACKENDED><![CDATA["
                + end + "]]></PLAYBACKENDED><UNIT><![CDATA[2]]></UNIT></appSettings></configuration>");
            var upgraded = new Connect();
            Array custom = new object[0];
            upgraded.OnConnection(Host.Proxy.Wrap(new Host.Application()), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            // The upgrade writes Version 1, changes unit 2 to 3, and rewrites both times as UTC in
            // the invariant culture.
            PlaybackOptionsForm.UpgradeConfigFile(upgraded);
            var settings = new AppSettings("OSIsoft.PB.Toolbars.Playback.dll");
            Assert.Equal("1", settings.GetSetting("Version", ""));
            Assert.Equal("3", settings.GetSetting("Unit", ""));
            Assert.Equal(start.ToUniversalTime().ToString(CultureInfo.InvariantCulture), settings.GetSetting("PlayBackStart", ""));
            Assert.Equal(end.ToUniversalTime().ToString(CultureInfo.InvariantCulture), settings.GetSetting("PlayBackEnded", ""));
            upgraded.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        [Fact]
        public void DesignModePausesAndClosingTheLastDisplayStopsAndShowsTheIniRange()
        {
            // Leaving run mode pauses playback. Closing one of two displays keeps the pause, and
            // closing the last one stops playback and shows the INI range of *-2h to *.
            StartWithIni("*-2h", "*");
            Click("toolStripButtonPlay");
            Assert.Equal("Play", Mode);
            host.RunMode = false;
            Assert.Equal("Pause", Mode);
            host.RunMode = true;

            reactor.Close(null);
            Assert.Equal("Pause", Mode);
            sinusoid.Close(null);
            Assert.Equal("Stop", Mode);
            Assert.Equal(new[] { "*-2h", "*" }, Shown);
        }

        [Fact]
        public void AnIniRangeWhoseStartIsAfterItsEndGivesWayToTheLastEightHours()
        {
            // The INI start is later than its end, so once the displays are gone the toolbar falls
            // back to *-8h to *.
            StartWithIni("*", "*-1h");
            sinusoid.Close(null);
            reactor.Close(null);
            Assert.Equal(new[] { "*-8h", "*" }, Shown);
        }
    }
}
