using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PBObjLib;
using Xunit;

namespace Tests.SvgConverter
{
    // The converter reached as the host stand-in reaches it: Display.SaveAs with the SVG format.
    public class SvgConverterTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly Host.Application host = new Host.Application();
        readonly List<string> dialogs = new List<string>();

        public SvgConverterTests()
        {
            Directory.CreateDirectory(dir);
            // Host.exe loads the DLLs beside it; the converter's is one of them.
            Assembly.Load("SvgConverter");
        }

        public void Dispose() => Directory.Delete(dir, true);

        static string Sample(string name) => Path.Combine(Path.GetDirectoryName(typeof(Host.Application).Assembly.Location), "samples", name);

        static T Member<T>(object o, string name) => (T)o.GetType().GetProperty(name)?.GetValue(o) ?? (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Saves the sample as SVG, answering each ODBC login with the next password (Cancel when
        /// none is left) and closing the error summary; the dialogs met are kept in order.
        /// </summary>
        XmlDocument Save(string sample, params string[] passwords)
        {
            var answers = new Queue<string>(passwords);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form?.GetType().Name == "frmODBCLogin")
                {
                    dialogs.Add("login");
                    if (answers.Count == 0)
                        Member<Button>(form, "cmdCancel").PerformClick();
                    else
                    {
                        Member<TextBox>(form, "TxtPassword").Text = answers.Dequeue();
                        Member<Button>(form, "cmdOK").PerformClick();
                    }
                }
                else if (form?.GetType().Name == "frmErrorSummary")
                {
                    dialogs.Add(Member<Label>(form, "txtSummary").Text + "\n" + Member<Label>(form, "TxtError").Text);
                    form.Close();
                }
            };
            timer.Start();
            string file = Path.Combine(dir, Path.ChangeExtension(sample, ".svg"));
            try
            {
                ((PBObjLib.Display)Host.Proxy.Wrap(host.Displays.Open(Sample(sample), null))).SaveAs(file, pbpdFILEFORMAT.pbpdFormatSVG);
            }
            finally
            {
                timer.Dispose();
            }
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));
            return doc;
        }

        static XmlNamespaceManager Prefixes(XmlDocument doc)
        {
            var m = new XmlNamespaceManager(doc.NameTable);
            m.AddNamespace("PB", "urn:osisoft-com-pb");
            m.AddNamespace("PBD", "urn:osisoft-com-data");
            m.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
            return m;
        }

        [Fact]
        public void ExportWritesEverySymbolKindLayersDatasetsAndModules()
        {
            XmlDocument doc = Save("export.pdi", "svgpass");
            XmlNamespaceManager ns = Prefixes(doc);
            string Type(string id) => doc.SelectSingleNode("//*[@id='" + id + "']/@PB:Type", ns)?.Value;
            Assert.Equal(new[] { "4", "7", "10", "12", "1", "2", "3", "6", "11", "13", "9", "0", "2", "4" },
                new[] { "Title", "Temperature", "Trend1", "Level", "Pipe", "Tank", "Valve", "Wedge", "Gauge", "Logo", "Next", "Group1", "GroupBox", "GroupLabel" }.Select(Type));
            Assert.Equal("Reactor overview", doc.SelectSingleNode("//*[@id='Title']", ns).InnerText);
            Assert.Equal("cdt158", doc.SelectSingleNode("//*[@id='Temperature']/@PBD:PtTagName", ns).Value);
            Assert.Equal("reactor.svg", doc.SelectSingleNode("//*[@id='Next']/@PB:ButtonRelativePath", ns).Value);
            Assert.Equal("Labels", doc.SelectSingleNode("//*[@id='Tank']/PB:Layers/PB:Layer/@id", ns).Value);
            Assert.Equal(new[] { "Labels", "Data" }, doc.SelectNodes("/svg/PB:Layer/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("Owner,Operations", doc.SelectSingleNode("/svg/PB:Layer[@id='Data']/@PB:NamedValues", ns).Value);
            Assert.Equal("Unit,Reactor%201 Area,North", doc.SelectSingleNode("/svg/rect[@PB:Type='55']/@PB:NamedValues", ns).Value);
            Assert.Equal(new[] { "Readings_DS", "AvgTemp_DS" }, doc.SelectNodes("/svg/PB:Dataset/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            Assert.NotNull(doc.SelectSingleNode("//PB:Dataset[@id='Readings_DS']/PB:DSDatapoint[@id='flow_DP']/@PB:adoType", ns));
            Assert.Contains("MsgBox \"Hello\"", doc.SelectSingleNode("//PB:VBACode/PB:STDModules/PB:STDModule[@PB:Name='Module1']", ns).InnerText);
            Assert.NotNull(doc.SelectSingleNode("//PB:VBACode/PB:DisplayObjects/PB:DisplayObj[@PB:Name='ThisDisplay']", ns));
            string image = doc.SelectSingleNode("//*[@id='Logo']/@xlink:href", ns).Value;
            Assert.True(File.Exists(Path.Combine(dir, image)));
            Assert.Equal(new[] { "login" }, dialogs);
        }

        [Fact]
        public void WrongOdbcPasswordAsksAgainAndCancelLeavesColumnTypesOut()
        {
            XmlDocument doc = Save("export.pdi", "wrong");
            Assert.Equal(new[] { "login", "login" }, dialogs);
            Assert.NotNull(doc.SelectSingleNode("//PB:DSDatapoint[@id='flow_DP']", Prefixes(doc)));
            Assert.Null(doc.SelectSingleNode("//PB:DSDatapoint/@PB:adoType", Prefixes(doc)));
        }

        [Fact]
        public void UnsupportedSymbolIsLoggedAndListedInTheSummary()
        {
            XmlDocument doc = Save("unsupported.pdi");
            XmlNamespaceManager ns = Prefixes(doc);
            Assert.Equal(new[] { "Frame", "Lamp", "Caption" }, doc.SelectNodes("/svg/*[@PB:Type!='55']/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            string summary = Assert.Single(dialogs);
            Assert.Contains("unsupported", summary);
            Assert.Contains("- Slider", summary);
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local", "share"), "pisystem", "PI ProcessBook"), "unsupported.ini").Single());
            Assert.Matches(@"\[UnhandledSymbols\]\r?\nSlider=", log);
        }
    }
}
