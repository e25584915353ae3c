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
        /// <summary>
        /// Unique per test instance and deleted recursively in Dispose, so every output file and
        /// copied image lands here.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly Host.Application host = new Host.Application();
        /// <summary>
        /// xUnit makes a new instance per test, so this starts empty for each test. It then
        /// accumulates across every Save and Answering call within that test.
        /// </summary>
        readonly List<string> dialogs = new List<string>();

        public SvgConverterTests()
        {
            Directory.CreateDirectory(dir);
            // Host.exe loads the DLLs beside it; the converter's is one of them.
            Assembly.Load("SvgConverter");
        }

        public void Dispose()
        {
            // The converter hides its dialogs rather than closing them.
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Assembly.GetName().Name == "SvgConverter").ToList())
                form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>The last visible form opened since the forms given (those of other tests stay out).</summary>
        static Form Newest(HashSet<Form> before) => System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));

        /// <summary>
        /// Samples are looked up in a samples folder beside the host assembly, not the test's
        /// working directory.
        /// </summary>
        static string Sample(string name) => Path.Combine(Path.GetDirectoryName(typeof(Host.Application).Assembly.Location), "samples", name);

        /// <summary>
        /// Includes non-public members, because the dialog controls are read through private fields
        /// or properties.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The property is tried first. If no property has that name, the null-conditional gives
        /// null and the field of that name is read instead.
        /// </summary>
        static T Member<T>(object o, string name) => (T)o.GetType().GetProperty(name, All)?.GetValue(o) ?? (T)o.GetType().GetField(name, All).GetValue(o);

        /// <summary>
        /// Saves the sample as SVG, answering each ODBC login with the next password (Cancel when
        /// none is left) and closing the error summary; the dialogs met are kept in order.
        /// </summary>
        XmlDocument Save(string sample, params string[] passwords)
        {
            // Each login takes the next password. Once the queue is empty the login is cancelled,
            // so Save("x", "wrong") means a wrong password, then Cancel.
            var answers = new Queue<string>(passwords);
            // Forms already open before the call are excluded, so Newest only sees dialogs opened
            // by this save.
            var before = new HashSet<Form>(System.Windows.Forms.Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop. This lets it answer dialogs while SaveAs is blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Newest(before);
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
                    // Records the summary heading and the error list as one entry, separated by a
                    // newline.
                    dialogs.Add(Member<Label>(form, "txtSummary").Text + "\n" + Member<Label>(form, "TxtError").Text);
                    form.Close();
                }
            };
            timer.Start();
            // The output file is named after the sample with an .svg extension, inside the temp
            // directory; for example export.pdi becomes export.svg.
            string file = Path.Combine(dir, Path.ChangeExtension(sample, ".svg"));
            try
            {
                ((PBObjLib.Display)Host.Proxy.Wrap(host.Displays.Open(Sample(sample), null))).SaveAs(file, pbpdFILEFORMAT.pbpdFormatSVG);
            }
            finally
            {
                // Disposed even when SaveAs throws, so no timer outlives the test.
                timer.Dispose();
            }
            // With no resolver and DTDs ignored, a DOCTYPE in the output is not fetched when the
            // document is loaded.
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }));
            return doc;
        }

        static XmlNamespaceManager Prefixes(XmlDocument doc)
        {
            // Binds the prefixes used in the XPath queries; without them any query naming PB, PBD
            // or xlink would throw.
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
            // Returns the PB:Type attribute of the element with that id, or null if there is none.
            string Type(string id) => doc.SelectSingleNode("//*[@id='" + id + "']/@PB:Type", ns)?.Value;
            // The ids are paired by position with the expected type codes; Select keeps their
            // order.
            Assert.Equal(new[] { "4", "7", "10", "12", "1", "2", "3", "6", "11", "13", "9", "0", "2", "4" },
                new[] { "Title", "Temperature", "Trend1", "Level", "Pipe", "Tank", "Valve", "Wedge", "Gauge", "Logo", "Next", "Group1", "GroupBox", "GroupLabel" }.Select(Type));
            Assert.Equal("Reactor overview", doc.SelectSingleNode("//*[@id='Title']", ns).InnerText);
            Assert.Equal(@"\\pisrv1\cdt158", doc.SelectSingleNode("//*[@id='Temperature']/@PBD:PtTagName", ns).Value);
            Assert.Equal("reactor.svg", doc.SelectSingleNode("//*[@id='Next']/@PB:ButtonRelativePath", ns).Value);
            Assert.Equal("Labels", doc.SelectSingleNode("//*[@id='Tank']/PB:Layers/PB:Layer/@id", ns).Value);
            // Layers are written as top-level PB:Layer elements in the order listed here.
            Assert.Equal(new[] { "Labels", "Data" }, doc.SelectNodes("/svg/PB:Layer/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            Assert.Equal("Owner,Operations", doc.SelectSingleNode("/svg/PB:Layer[@id='Data']/@PB:NamedValues", ns).Value);
            // Names and values are written comma-separated, with the space in "Reactor 1" stored
            // as %20; reading the file back gives the plain values.
            Assert.Equal("Unit,Reactor%201 Area,North", doc.SelectSingleNode("/svg/rect[@PB:Type='55']/@PB:NamedValues", ns).Value);
            Assert.Equal(new[] { "Readings_DS", "AvgTemp_DS" }, doc.SelectNodes("/svg/PB:Dataset/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            Assert.NotNull(doc.SelectSingleNode("//PB:Dataset[@id='Readings_DS']/PB:DSDatapoint[@id='flow_DP']/@PB:adoType", ns));
            Assert.Contains("MsgBox \"Hello\"", doc.SelectSingleNode("//PB:VBACode/PB:STDModules/PB:STDModule[@PB:Name='Module1']", ns).InnerText);
            Assert.NotNull(doc.SelectSingleNode("//PB:VBACode/PB:DisplayObjects/PB:DisplayObj[@PB:Name='ThisDisplay']", ns));
            string image = doc.SelectSingleNode("//*[@id='Logo']/@xlink:href", ns).Value;
            // The image path is relative to the SVG's folder, so the image file is written next to
            // the SVG.
            Assert.True(File.Exists(Path.Combine(dir, image)));
            // A single login entry shows the first password was accepted and no error summary
            // appeared.
            Assert.Equal(new[] { "login" }, dialogs);
        }

        [Fact]
        public void WrongOdbcPasswordAsksAgainAndCancelLeavesColumnTypesOut()
        {
            XmlDocument doc = Save("export.pdi", "wrong");
            // The wrong password causes a second login, which the empty queue cancels; the
            // datapoint is still written, without its adoType.
            Assert.Equal(new[] { "login", "login" }, dialogs);
            Assert.NotNull(doc.SelectSingleNode("//PB:DSDatapoint[@id='flow_DP']", Prefixes(doc)));
            Assert.Null(doc.SelectSingleNode("//PB:DSDatapoint/@PB:adoType", Prefixes(doc)));
        }

        [Fact]
        public void UnsupportedSymbolIsLoggedAndListedInTheSummary()
        {
            XmlDocument doc = Save("unsupported.pdi");
            XmlNamespaceManager ns = Prefixes(doc);
            // Type 55 is excluded because it is the named-values rect; the unsupported Slider is
            // absent from the output.
            Assert.Equal(new[] { "Frame", "Lamp", "Caption" }, doc.SelectNodes("/svg/*[@PB:Type!='55']/@id", ns).Cast<XmlNode>().Select(n => n.Value));
            string summary = Assert.Single(dialogs);
            Assert.Contains("unsupported", summary);
            Assert.Contains("- Slider", summary);
            // The log lives under XDG_DATA_HOME, falling back to HOME/.local/share, and is named
            // after the sample; Single fails if more than one matches.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local", "share"), "pisystem", "PI ProcessBook"), "unsupported.ini").Single());
            Assert.Matches(@"\[UnhandledSymbols\]\r?\nSlider=", log);
        }

        /// <summary>
        /// Runs the call while a timer answers the dialogs it opens: the unknown-tag dialog by its
        /// button (Search picks the tag given in the list), a message box by OK, the error summary
        /// by Close; the dialogs met (the unknown-tag dialog by its tag line, a message box by its
        /// text, the summary by its error list) are kept in order.
        /// </summary>
        T Answering<T>(Func<T> call, string button = null, string pick = null)
        {
            // A frmTag stays visible until its deferred click runs, so this set keeps it from
            // being clicked again on a later tick.
            var answered = new HashSet<Form>();
            var before = new HashSet<Form>(System.Windows.Forms.Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Newest(before);
                // A click that opens another dialog is left to the message loop, where the timer still runs.
                if (form?.GetType().Name == "frmTag" && answered.Add(form))
                {
                    dialogs.Add("frmTag " + Member<Label>(form, "lblTagName").Text);
                    form.BeginInvoke((Action)Member<Button>(form, button).PerformClick);
                }
                else if (form?.Controls.OfType<ListBox>().FirstOrDefault() is ListBox list)
                {
                    list.SelectedItem = pick;
                    form.Controls.OfType<Button>().Single().PerformClick();
                }
                else if (form?.GetType().Name == "frmErrorSummary")
                {
                    dialogs.Add(Member<Label>(form, "TxtError").Text);
                    form.Close();
                }
                else if (form != null && form.GetType().Name.Contains("MessageBox"))
                {
                    // The message box text is read through reflection from its private msgbox_text
                    // field.
                    dialogs.Add((string)form.GetType().GetField("msgbox_text", All).GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                // Whatever the call throws is rethrown after the timer is disposed, so tests can
                // assert on the exception.
                return call();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>A copy of the sample under a name of its own, so that its log (named after it) starts empty.</summary>
        string Copy(string sample)
        {
            // A fresh GUID name means the log, which is keyed by file name, starts empty for this
            // copy.
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".svg");
            File.Copy(Sample(sample), file);
            return file;
        }

        /// <summary>
        /// Same location as the log read in the unsupported-symbol test, but keyed by this file's
        /// name without its extension.
        /// </summary>
        static string Log(string svg) => Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME") ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".local", "share"), "pisystem", "PI ProcessBook", Path.GetFileNameWithoutExtension(svg) + ".ini");

        [Fact]
        public void SavedDisplayOpensAgainWithItsSymbolsLayersNamedValuesDatasetsAndModules()
        {
            Save("export.pdi", "svgpass");
            // The display opened by Save is the first in the host's list.
            Host.Display original = host.Displays.List[0];
            Host.Display opened = host.Displays.Open(Path.Combine(dir, "export.svg"), null);
            // Each symbol becomes one string of kind, name, position, tags and layers. Sorting
            // these strings makes the comparison ignore symbol order.
            Func<Host.Display, string[]> symbols = d => d.Symbols.List.Select(s => s.Kind + " " + s.Name + " " + s.Left + "," + s.Top + " [" + string.Join(";", s.Tags) + "] " + string.Join(";", s.Layers.List.Select(l => l.Name))).OrderBy(x => x).ToArray();
            Assert.Equal(symbols(original), symbols(opened));
            Assert.Equal(new[] { "GroupBox", "GroupLabel" }, ((Host.Composite)opened.Symbols.Item("Group1")).GroupedSymbols.List.Select(s => s.Name));
            Assert.Equal(new[] { "Labels True False", "Data False True" }, opened.Layers.List.Select(l => l.Name + " " + l.Active + " " + l.Locked));
            Assert.Equal("Operations", opened.Layers.Item("Data").NamedValues.Item("Owner").Value);
            Assert.Equal(new[] { "Unit=Reactor 1", "Area=North" }, opened.NamedValues.List.Select(v => v.Name + "=" + v.Value));
            // Each dataset is described by its data source name when it is an ODBC dataset, and by
            // its tag name otherwise.
            Assert.Equal(new[] { "Readings 1 svgsample", "AvgTemp 2 CDT158" }, opened.Datasets.List.Select(d => d.Name + " " + d.Type + " " + ((d as Host.ODBCDataset)?.DataSourceName ?? ((Host.PISummaryDataset)d).TagName)));
            Assert.Equal(original.Project.Cast<VBIDE.VBComponentClass>().Select(c => c.Type + " " + c.Name + " " + c.Code), opened.Project.Cast<VBIDE.VBComponentClass>().Select(c => c.Type + " " + c.Name + " " + c.Code));
            Assert.Equal(0xFFF0F0, opened.BackgroundColor);
            Assert.Equal(new[] { "?Unit=R1" }, ((Host.ODBCDataset)opened.Datasets.Item("Readings")).Placeholders.List.Select(p => p.Name + "=" + p.Value));
        }

        [Fact]
        public void PlainSvgKeepsItsColoursAndAMissingImageIsLogged()
        {
            // The image name is a file that is never written, so the open reports it missing.
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".svg"), image = Path.Combine(dir, "gone.png");
            File.WriteAllText(file, "<svg xmlns:PB='urn:osisoft-com-pb' xmlns:xlink='http://www.w3.org/1999/xlink' width='300' height='200'>"
                + "<rect id='Box' x='10' y='10' width='80' height='40' fill='#00FF00' stroke='navy' stroke-width='6'/>"
                + "<image id='Logo' PB:Type='13' x='100' y='10' width='32' height='32' xlink:href='gone.png'/></svg>");
            Host.Display display = Answering(() => host.Displays.Open(file, null));
            Host.Symbol box = display.Symbols.Item("Box");
            Assert.Equal(new[] { 0x00FF00, 0x800000, 2 }, new[] { box.FillColor, box.LineColor, box.LineStyle.Weight });
            // Both tops are negated alike, so this checks that the box lies inside the display's
            // view area.
            Assert.True(new System.Drawing.Rectangle(display.ViewLeft, -display.ViewTop, display.ViewWidth, display.ViewHeight).Contains(new System.Drawing.Rectangle(box.Left, -box.Top, box.Width, box.Height)));
            Assert.Contains("- " + image, Assert.Single(dialogs));
            // Takes the text after the [MissingFiles] header; indexing [1] throws if the header is
            // absent.
            Assert.Contains("=" + image, File.ReadAllText(Log(file)).Split(new[] { "[MissingFiles]" }, StringSplitOptions.None)[1]);
            // The log sits outside the temp directory, so Dispose would not remove it.
            File.Delete(Log(file));
        }

        [Fact]
        public void MissingOrUnparsableFileShowsItsMessageAndAddsNothing()
        {
            string missing = Path.Combine(dir, "missing.svg"), broken = Path.Combine(dir, "broken.svg");
            File.WriteAllText(broken, "<svg><rect></svg>");
            // Answering closes the message box first, then the COMException from Open reaches
            // Assert.Throws.
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => Answering<object>(() => host.Displays.Open(missing, null)));
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => Answering<object>(() => host.Displays.Open(broken, null)));
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("The file " + missing + " does not exist.", dialogs[0]);
            // The message text uses a bare carriage return between the sentence and the error.
            Assert.StartsWith("The file " + broken + " could not be loaded.\rError: ", dialogs[1]);
            // Neither failed open left a display in the host.
            Assert.Empty(host.Displays.List);
        }

        [Fact]
        public void SilentOpenReplacesAnUnknownTagWithSinusoid()
        {
            Host.Display display = host.Displays.Add();
            var converter = new global::SvgConverter.PbConverter();
            // No timer answers dialogs here, so the open must finish without asking; the unknown
            // tag comes out as SINUSOID.
            Assert.True(converter.OpenSvg(Copy("unknowntag.svg"), (PBObjLib.Display)Host.Proxy.Wrap(display), 1));
            Assert.Equal(new[] { "SINUSOID" }, display.Symbols.Item("Level").Tags);
        }

        [Fact]
        public void SearchedTagIsLoggedAndTakenOnTheNextOpen()
        {
            string file = Copy("unknowntag.svg");
            Host.Display first = Answering(() => host.Displays.Open(file, null), "cmdSearch", "CDT158");
            // Search opens the tag list; CDT158 is picked there and then recorded in the log as
            // old tag=new tag.
            Assert.Equal(new[] { "frmTag Tag name: tank9_level" }, dialogs);
            Assert.Equal(new[] { "CDT158" }, first.Symbols.Item("Level").Tags);
            Assert.Contains("tank9_level=CDT158", File.ReadAllText(Log(file)));
            first.Close(false);
            Host.Display second = Answering(() => host.Displays.Open(file, null), "cmdSearch", "CDT158");
            // Still one entry after the second open: the logged replacement was applied without a
            // dialog.
            Assert.Equal(new[] { "frmTag Tag name: tank9_level" }, dialogs);
            Assert.Equal(new[] { "CDT158" }, second.Symbols.Item("Level").Tags);
            File.Delete(Log(file));
        }
    }
}
