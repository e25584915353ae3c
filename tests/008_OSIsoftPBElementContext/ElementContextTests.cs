using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensibility;
using OSIsoft.PB.ElementContext;
using PBObjLib;
using Xunit;

namespace Tests.ElementContext
{
    // The element context add-in, with the AF2 dataset it hands relative references to, connected to the host
    // stand-in as Host.exe does.
    public class ElementContextTests : IDisposable
    {
        const string Reactor1 = @"\\AFSRV1\Plant\Site\Reactor 1", Reactor2 = @"\\AFSRV1\Plant\Site\Reactor 2";
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Host.Application host;
        Connect connect;
        OSIsoft.PB.AF2.Connect af2;

        public ElementContextTests()
        {
            Directory.CreateDirectory(dir);
            // The add-ins' settings go to the user's application data, here a folder of the test's own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            Start();
        }

        public void Dispose()
        {
            Quit();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Directory.Delete(dir, true);
        }

        void Start()
        {
            host = new Host.Application();
            Array custom = new object[0];
            af2 = new OSIsoft.PB.AF2.Connect();
            af2.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            connect = new Connect();
            connect.OnConnection(Host.Proxy.Wrap(host), ext_ConnectMode.ext_cm_Startup, null, ref custom);
        }

        void Quit()
        {
            Array custom = new object[0];
            connect?.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            af2?.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            connect = null;
            af2 = null;
        }

        Host.Display Open(string symbols, string contexts)
        {
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".pdi");
            File.WriteAllText(file, "<display start=\"*-8h\" end=\"*\">" + symbols + contexts + "</display>");
            return host.Displays.Open(file, null);
        }

        static string Value(string name, string tag) => "<symbol type=\"value\" name=\"" + name + "\" tag=\"" + tag + "\"/>";

        static string Contexts(string selected, params string[] listed) => string.Concat(listed.Select((c, i) => "<namedvalue name=\"ERDContext" + (i + 1) + "\" value=\"" + c + "\"/>"))
            + "<namedvalue name=\"ERDContext\" value=\"" + selected + "\"/>";

        static object Shown(Host.Display display, string name)
        {
            Host.Symbol symbol = display.Symbols.Item(name);
            Host.DataPoint dataPoint = symbol.Trace(1);
            return dataPoint != null ? dataPoint.Values.LastOrDefault().Value : symbol.Snapshot(1)?.Value;
        }

        Host.ContextHandler Handler => host.ContextHandlers.Item("E");

        [Fact]
        public void E1_LoadAddsMenusHandlerAndDataset()
        {
            Host.PBCommandBarControls file = host.FileMenu.Controls;
            Assert.Equal("PI Systems...", file.List[file.Item("Connections...").Index].Caption);
            Assert.NotNull(host.ViewMenu.Controls.Item("Element Relative Display"));
            Assert.Equal("E", Handler.Name);
            Assert.NotNull(host.Datasets.Item("ERD"));
            // A name can be taken once.
            Assert.False(host.ContextHandlers.Add("E", "", new object()));
        }

        [Fact]
        public void E3_RelativeReferencesResolveAgainstTheSelectedElement()
        {
            Host.Display display = Open(Value("Element", "E.CurrentContext") + Value("T", "E.|Temperature") + Value("M", "E.|Control Mode")
                + Value("P", "E.|Design Pressure"), Contexts(Reactor1, Reactor1, Reactor2));
            Assert.Equal("Reactor 1", Shown(display, "Element"));
            Assert.Equal(@"AF2.\\AFSRV1\Plant\Site\Reactor 1|Temperature", display.Symbols.Item("T").GetResolvedTagName(1));
            Assert.IsType<double>(Shown(display, "T"));
            Assert.Equal(@"\\PISRV1\CDM158", display.Symbols.Item("M").GetResolvedTagName(1));
            Assert.Equal("Manual", Shown(display, "M"));
            Assert.Equal(12.5, Shown(display, "P"));

            // Another element made current re-resolves the display's references.
            var resolver = Handler.GetType().GetField("Resolver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Handler) as IContextDataResolver;
            resolver.set_CurrentContext((PBObjLib.Display)Host.Proxy.Wrap(display), Reactor2);
            Handler.ContextUpdated(display);
            Assert.Equal("Reactor 2", Shown(display, "Element"));
            Assert.Equal(21.5, Shown(display, "T"));
            Assert.Equal(Reactor2, Handler.get_CurrentContext(display));
        }

        [Fact]
        public void E3_NoContextGivesNoData()
        {
            Host.Display display = Open(Value("Element", "E.CurrentContext") + Value("T", "E.|Temperature"), "");
            Assert.Equal("", display.Symbols.Item("T").GetResolvedTagName(1));
            Assert.Equal("No Data", ((PISDK.DigitalState)Shown(display, "Element")).Name);
        }

        [Fact]
        public void E5_SaveAndDuplicateKeepTheContexts()
        {
            Host.Display display = Open(Value("T", "E.|Temperature"), Contexts(Reactor2, Reactor1, Reactor2));
            display.Save();
            Host.Display copy = host.Displays.Duplicate(display);
            Assert.Equal(Reactor2, Handler.get_CurrentContext(copy));
            Assert.Equal(21.5, Shown(copy, "T"));
            copy.Save();
            host.Displays.Open(copy.Path, null).Close(null);
            Assert.Equal(Reactor2, Handler.get_CurrentContext(host.Displays.Open(copy.Path, null)));
        }
    }
}
