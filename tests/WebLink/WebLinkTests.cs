using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.AF;
using OSIsoft.PB.PIVisionLink;
using Xunit;

namespace Tests.WebLink
{
    // The add-in loaded by the host stand-in through its Connect class, as Host.exe does; its button
    // clicked on the host's Standard bar.
    public class WebLinkTests : IDisposable
    {
        /// <summary>
        /// Assertions use Contains, since the box text holds this URL among other strings.
        /// </summary>
        const string Url = "http://localhost/displays/#/Displays/AdHoc?DataItems=";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly Host.Application host = new Host.Application();
        readonly PBObjLib.Application app;
        readonly Connect connect = new Connect();
        readonly Host.PBCommandBarButton button;

        public WebLinkTests()
        {
            Directory.CreateDirectory(dir);
            app = (PBObjLib.Application)Host.Proxy.Wrap(host);
            Array custom = new object[0];
            connect.OnConnection(app, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            button = (Host.PBCommandBarButton)host.CommandBars.Item("Standard").Controls.Item(1);
        }

        public void Dispose()
        {
            Array custom = new object[0];
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            Directory.Delete(dir, true);
        }

        Host.Display Open(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return host.Displays.Open(path, true);
        }

        // Clicks the button and closes the message box it opens; gives the box's text, or null without one.
        string Click()
        {
            string text = null;
            // A Windows Forms timer ticks on the message loop that the modal box runs while
            // PerformClick blocks, so the tick can find and close the box; if no box opens,
            // PerformClick returns and text stays null.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    timer.Stop();
                    // Every private string field of the box is read by reflection and joined with
                    // newlines.
                    text = string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                    box.Close();
                }
            };
            timer.Start();
            button.Tool.PerformClick();
            timer.Dispose();
            return text;
        }

        [Fact]
        public void TheButtonIsEnabledWhileADisplayIsActive()
        {
            // No display is open yet, so the button starts disabled.
            Assert.False(button.Enabled);
            Host.Display a = Open("a.pdi", "<display/>");
            Assert.True(button.Enabled);
            Open("b.pdi", "<display/>");
            a.Activate();
            Assert.True(button.Enabled);
            // Closing a display that is no longer active leaves b.pdi open and active, so the
            // button stays enabled until the last display closes.
            a.Close(false);
            Assert.True(button.Enabled);
            host.ActiveDisplay.Close(false);
            Assert.False(button.Enabled);
        }

        [Fact]
        public void AClickShowsTheAdHocUrlOfTheDisplaysTagsOrOfTheSelectedSymbols()
        {
            Host.Display display = Open("r.pdi", @"<display start=""*-2h"" end=""*"">
                <symbol type=""text"" name=""Title""/>
                <symbol type=""value"" name=""V1"" tag=""CDT158""/>
                <symbol type=""trend"" name=""T1"" tag=""cdt158;SINUSOID""/>
                <symbol type=""composite"" name=""G1""><symbol type=""bar"" name=""B1"" tag=""CDM158""/></symbol>
                <symbol type=""xyplot"" name=""XY1"" tag=""SINUSOID;BA:TEMP.1""/>
                <symbol type=""sqc"" name=""SQC1"" tag=""BA:LEVEL.1""/>
                <symbol type=""value"" name=""AF1"" tag=""AF2.\\AFSRV1\Plant\Site\Reactor 1|Temperature;degC""/>
            </display>");
            // Traced: Title has no tag; CDT158 gets the \\PISRV1\ prefix; the trend's "cdt158"
            // matches it ignoring case and is dropped; CDM158 comes from the bar inside the
            // composite; the XY plot and SQC tags stay unprefixed, so SINUSOID appears twice; the
            // AF tag loses "AF2." and ";degC".
            Assert.Contains(Url + @"\\PISRV1\CDT158;\\PISRV1\SINUSOID;\\PISRV1\CDM158;SINUSOID;BA:TEMP.1;BA:LEVEL.1;\\AFSRV1\Plant\Site\Reactor 1|Temperature&StartTime=*-2h&EndTime=*", Click());

            display.SelectedSymbols.List.Add(display.Symbols.Item("XY1"));
            display.SelectedSymbols.List.Add(display.Symbols.Item("G1"));
            // Selected XY1 then G1, so XY1's tags come before the composite's bar tag.
            Assert.Contains(Url + @"SINUSOID;BA:TEMP.1;\\PISRV1\CDM158&StartTime=*-2h&EndTime=*", Click());

            // No start: the default start, counted back from the end that is given.
            Open("e.pdi", @"<display start="""" end=""13-Dec-24 10:00:00""><symbol type=""value"" name=""V1"" tag=""CDT158""/></display>");
            // Empty start with end 10:00 gives 02:00, eight hours earlier.
            Assert.Contains(Url + @"\\PISRV1\CDT158&StartTime=13-Dec-24 02:00:00&EndTime=13-Dec-24 10:00:00", Click());
        }

        [Fact]
        public void WithoutAServerAddressOrATagNoUrlIsOpened()
        {
            Host.Display display = Open("t.pdi", @"<display><symbol type=""text"" name=""Title""/><symbol type=""value"" name=""V1"" tag=""CDT158""/></display>");
            display.SelectedSymbols.List.Add(display.Symbols.Item("Title"));
            // Kept to restore AF_DATA in the finally block.
            string configured = Environment.GetEnvironmentVariable("AF_DATA");
            AFDatabase configuration = new PISystems().DefaultPISystem.Databases["Configuration"];
            string data = Path.Combine(dir, "afdata.xml");
            File.WriteAllText(data, "<AF><PISystem name=\"AFSRV1\"/></AF>");
            Environment.SetEnvironmentVariable("AF_DATA", data);
            try
            {
                // Refresh makes the configuration read the AF data file now named by AF_DATA.
                configuration.Refresh();
                Assert.Null(Click());
                // With this file the click shows no box and the reason moves into the tooltip.
                Assert.Equal("Open in the web display-No web display server address is configured", button.ToolTipText);
            }
            finally
            {
                Environment.SetEnvironmentVariable("AF_DATA", configured);
                configuration.Refresh();
            }

            // The address is looked up again at the next click; the title holds no tag.
            Assert.Contains("None of these symbols holds a tag or attribute that the web display can show.", Click());
        }
    }
}
