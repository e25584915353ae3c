// Part of the host stand-in (stands in for the desktop host program): the application and its documents, displays and books read from XML files of its own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using PBObjLib;
using IOPath = System.IO.Path;

namespace Host
{
	/// <summary>
	/// The application. It works without a window (Form null): opening, activating and closing
	/// documents and switching the mode raise the EApplication events all the same.
	/// </summary>
	public class Application : Obj
	{
		internal MainForm Form;
		internal readonly List<Doc> Documents = new List<Doc>();
		internal readonly PBCommandBarPopup FileMenu, ViewMenu, ModeMenu, DatasetsMenu;
		Doc active;
		bool runMode = true;
		bool redraw = true;

		public Application() : base(typeof(EApplication))
		{
			// As on Windows, the per-user INI files live under %APPDATA%, in a folder per UI language.
			if (Environment.GetEnvironmentVariable("APPDATA") == null)
				Environment.SetEnvironmentVariable("APPDATA", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			Directory.CreateDirectory(IOPath.Combine(Environment.GetEnvironmentVariable("APPDATA"), "PISYSTEM", "PI-PROCESSBOOK", OSIsoft.PB.Utilities.EnvNativeMethods.GetCurrUILanguage()));
			// On Windows a folder name is one in any case: the spelling the AF2 dataset add-in uses leads to the same folder.
			symlink("PISYSTEM", IOPath.Combine(Environment.GetEnvironmentVariable("APPDATA"), "PISystem"));
			symlink("PI-PROCESSBOOK", IOPath.Combine(Environment.GetEnvironmentVariable("APPDATA"), "PISYSTEM", "PI-ProcessBook"));
			// An installed machine has a pipc.ini in the Windows directory naming the PI home folder.
			if (Environment.GetEnvironmentVariable("WINDIR") == null)
				Environment.SetEnvironmentVariable("WINDIR", IOPath.Combine(Environment.GetEnvironmentVariable("APPDATA"), "Host"));
			string pipc = IOPath.Combine(Environment.GetEnvironmentVariable("WINDIR"), "pipc.ini");
			if (!File.Exists(pipc))
			{
				Directory.CreateDirectory(IOPath.Combine(Environment.GetEnvironmentVariable("WINDIR"), "PIPC", "DAT"));
				File.WriteAllText(pipc, "[PIPC]\nPIHOME=" + IOPath.Combine(Environment.GetEnvironmentVariable("WINDIR"), "PIPC") + "\n");
			}
			Displays = new Displays(this);
			ProcBooks = new ProcBooks(this);
			Datasets = new Datasets { App = this };
			ContextHandlers = new ContextHandlers { App = this };
			DockWindows = new PBDockWindows(this);
			CommandBars = new PBCommandBars(this);
			PBCommandBarControls menu = CommandBars.ActiveMenuBar.Controls;
			FileMenu = (PBCommandBarPopup)menu.Add(pbControlType.pbControlPopup, "File");
			// The add-ins look the View menu up by the caption in the shared library's resources.
			ViewMenu = (PBCommandBarPopup)menu.Add(pbControlType.pbControlPopup, new ResourceManager("OSIsoft.PB.Utilities.Resources", typeof(OSIsoft.PB.Utilities.AppSettings).Assembly).GetString("IDS_PB_VIEW_MENU"));
			ModeMenu = (PBCommandBarPopup)menu.Add(pbControlType.pbControlPopup, "Mode");
			DatasetsMenu = (PBCommandBarPopup)menu.Add(pbControlType.pbControlPopup, "Datasets");
			// The host's connections dialog is not played here: its menu entry stands where add-ins look for it.
			FileMenu.Controls.Add(pbControlType.pbControlButton, "Connections...").Id = 32968;
			CommandBars.Add("Standard", pbBarPosition.pbBarTop);
		}

		[DllImport("libc")]
		static extern int symlink(string target, string link);

		// The property Application (the application itself): C# lets no class have a member of its
		// own name, so its getter is written as the method the proxy calls for it.
		public Application get_Application() => this;

		/// <summary>PROCBOOK, or the name Host.exe --name gives: the add-ins take any other as the alternate host.</summary>
		public string Name { get; internal set; } = "PROCBOOK";

		/// <summary>The display last opened or activated, and the one being closed: a dock window added
		/// for a display belongs to it (see PBDockWindow.Display).</summary>
		internal Display Latest, Closing;

		public pbTimeFormat TimeFormat => pbTimeFormat.pbPITimeFormat;

		// The host version the add-ins were written for.
		public string Version { get; internal set; } = "3.2.0";

		/// <summary>True in run mode, false in design mode; a BeforeModeChange sink may cancel a switch.</summary>
		public bool RunMode
		{
			get => runMode;
			set
			{
				if (value == runMode || (bool)Raise("BeforeModeChange", false)[0])
					return;
				runMode = value;
				Raise("AfterModeChange", value);
				// Entering run mode reads each data point again, as on opening.
				foreach (Display display in value ? Displays.List : new List<Display>())
					display.Read();
			}
		}

		/// <summary>Whether trends keep the snapshot values between archive reads.</summary>
		public bool KeepSnapshots => false;

		/// <summary>The datasets add-ins registered.</summary>
		public Datasets Datasets { get; }

		/// <summary>False holds back the repainting of displays; true again repaints them.</summary>
		public bool Redraw
		{
			get => redraw;
			set
			{
				redraw = value;
				if (value)
					Form?.Repaint(null);
			}
		}

		public Display ActiveDisplay => active as Display;

		public ProcBook ActiveProcBook => active as ProcBook ?? (active as Display)?.Book;

		public Displays Displays { get; }

		public ContextHandlers ContextHandlers { get; }

		public ProcBooks ProcBooks { get; }

		public PBCommandBars CommandBars { get; }

		public PBDockWindows DockWindows { get; }

		/// <summary>The connected add-ins, by ProgId.</summary>
		public Addins Addins { get; } = new Addins();

		/// <summary>The code editor, for the active display's code modules; not an object of the stand-in, so it reaches the add-ins as it is.</summary>
		public object VBE => new VBIDE.VBE(ActiveDisplay?.Project);

		/// <summary>Repaints every display.</summary>
		public bool Refresh()
		{
			Form?.Repaint(null);
			return true;
		}

		/// <summary>Opens a display (.pdi, .svg), a book (.piw, book.piw!label) or, for any other file, starts it.</summary>
		internal void OpenFile(string path)
		{
			string ext = IOPath.GetExtension(path).ToLowerInvariant();
			if (ext.StartsWith(".piw"))
				ProcBooks.Open(path, 0);
			else if (ext == ".pdi" || ext == ".svg")
				Displays.Open(path, true);
			else
				Process.Start(path);
		}

		internal void Opened(Doc doc, string eventName)
		{
			if (doc is Display display)
			{
				Displays.List.Add(display);
				display.Book?.Displays.List.Add(display);
			}
			else
				ProcBooks.List.Add((ProcBook)doc);
			Documents.Add(doc);
			Latest = doc as Display ?? Latest;
			Raise(eventName, doc);
			if (doc is Display opened)
			{
				opened.ReadContextData();
				opened.Bind();
			}
			Activate(doc);
			if (doc is Display)
				doc.Raise("Open");
		}

		internal void Activate(Doc doc)
		{
			if (doc == active || doc != null && !Documents.Contains(doc))
				return;
			Doc previous = active;
			active = doc;
			if (previous is Display)
				previous.Raise("Deactivate");
			if (previous != null)
				Raise(previous is Display ? "DisplayDeactivate" : "ProcbookDeactivate", previous);
			Latest = doc as Display ?? Latest;
			foreach (PBDockWindow window in DockWindows.List)
				window.Show();
			if (doc != null)
			{
				Form?.ShowDoc(doc);
				Raise(doc is Display ? "DisplayActivate" : "ProcbookActivate", doc);
			}
		}

		internal void Close(Doc doc)
		{
			if (!Documents.Contains(doc))
				return;
			// Deactivate and TerminateDisplay come while the display is still open.
			if (doc == active)
				Activate(null);
			if (doc is Display)
			{
				Closing = (Display)doc;
				Raise("TerminateDisplay", doc);
				Closing = null;
			}
			Documents.Remove(doc);
			if (doc is Display display)
			{
				display.Unbind();
				Displays.List.Remove(display);
				display.Book?.Displays.List.Remove(display);
			}
			else
			{
				ProcBooks.List.Remove((ProcBook)doc);
				foreach (Display d in ((ProcBook)doc).Displays.List.ToArray())
					Close(d);
			}
			Form?.CloseDoc(doc);
			if (active == null && Documents.Count > 0)
				Activate(Documents[Documents.Count - 1]);
		}

		/// <summary>
		/// Column configuration of the active display's selected symbol: the dataset's provider edits its tags
		/// (several for a trend) and, on OK, they become the symbol's tags.
		/// </summary>
		internal void ConfigureColumns(AddInDataset dataset)
		{
			Symbol symbol = ActiveDisplay?.SelectedSymbols.List.FirstOrDefault();
			if (symbol == null)
				return;
			bool multiSelect = symbol is Trend;
			var columns = (PBObjLib.Columns)Proxy.Wrap(new Columns(symbol.Tags));
			PBObjLib.DataPoint dataPoint = symbol.DataPoints.FirstOrDefault(d => d.Dataset == dataset)?.View;
			bool ok = dataset.Provider is IDataProvider4_v3_7 multi ? multi.ShowColumnConfiguration(ref columns, dataPoint, multiSelect)
				: dataset.Provider.ShowColumnConfiguration(ref columns, dataPoint);
			if (ok)
				symbol.SetTags(((Columns)Proxy.Unwrap(columns)).List);
		}

		/// <summary>The context handler's configuration edits the selected symbol's tags as relative columns.</summary>
		internal void ConfigureColumns(ContextHandler handler)
		{
			Symbol symbol = ActiveDisplay?.SelectedSymbols.List.FirstOrDefault();
			if (symbol == null)
				return;
			var columns = (PBObjLib.Columns)Proxy.Wrap(new Columns(symbol.Tags));
			if (handler.Resolver.ShowConfiguration(ref columns))
				symbol.SetTags(((Columns)Proxy.Unwrap(columns)).List);
		}

		internal static XElement Read(string file)
		{
			try
			{
				return XDocument.Load(file).Root;
			}
			catch (Exception e)
			{
				throw new COMException(file + ": " + e.Message);
			}
		}

		/// <summary>The types of the loaded assemblies outside the framework.</summary>
		internal static IEnumerable<Type> Types() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.GlobalAssemblyCache && !a.IsDynamic).SelectMany(a =>
		{
			try
			{
				return a.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null).ToArray();
			}
		});

		/// <summary>
		/// Runs the call and enables again the windows that were enabled before: under Mono a modal
		/// dialog that ends by hiding itself (as the converter's dialogs do) leaves them disabled.
		/// </summary>
		internal static T KeepEnabled<T>(Func<T> call)
		{
			Form[] enabled = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Enabled).ToArray();
			try
			{
				return call();
			}
			finally
			{
				foreach (Form form in enabled)
					form.Enabled = true;
			}
		}

		/// <summary>Creates the managed type whose [ProgId] (else full name) is progId, in any case.</summary>
		internal static object Create(string progId)
		{
			Type type = Types().FirstOrDefault(t => !t.IsAbstract && string.Equals(t.GetCustomAttribute<ProgIdAttribute>()?.Value ?? t.FullName, progId, StringComparison.OrdinalIgnoreCase));
			return type != null ? Activator.CreateInstance(type) : throw new COMException("Host stand-in: no class for " + progId);
		}

		/// <summary>Creates the control by ProgId and sites it in parent, filling it.</summary>
		internal static Control Site(Control parent, string progId, bool fitParent = false)
		{
			var control = (Control)Create(progId);
			// An ActiveX slot takes the size the control was designed with.
			if (fitParent)
				parent.Size = control.Size;
			control.Dock = DockStyle.Fill;
			parent.Controls.Add(control);
			control.BringToFront();
			return control;
		}
	}

	/// <summary>An open display or book.</summary>
	public abstract class Doc : Obj
	{
		internal readonly Application App;
		internal readonly string Caption;

		protected Doc(Application app, string path, string caption, Type events) : base(events)
		{
			App = app;
			Path = path;
			Caption = caption;
		}

		internal override string Key => Path;

		/// <summary>The window title.</summary>
		internal virtual string Title => Caption;

		public string Path { get; }
	}

	/// <summary>
	/// A display: &lt;display name= start= end= width= height=&gt;&lt;symbol .../&gt;...&lt;/display&gt;.
	/// One opened from a book entry has the path book.piw!label. The view (viewleft= viewtop=
	/// viewwidth= viewheight=) is the part of the display coordinates the window shows; zoom=,
	/// state= (0 normal, 2 maximized), servertimezone= and background= (a colour number) are the
	/// window's. &lt;namedvalue/&gt;, &lt;layer/&gt;, &lt;dataset/&gt; and &lt;module type= name=&gt;code&lt;/module&gt;
	/// children give its named values, layers, datasets and code modules. Its time range is a pair
	/// of PI time strings; one set in UTC seconds or scrolled is kept as absolute times.
	/// </summary>
	public class Display : Doc
	{
		internal readonly ProcBook Book;
		internal readonly VBIDE.VBProjectClass Project = new VBIDE.VBProjectClass();
		readonly string fileStart, fileEnd;

		internal Display(Application app, string path, ProcBook book, XElement x) : base(app, path, (string)x.Attribute("name") ?? IOPath.GetFileName(path), typeof(EDisplay))
		{
			Source = x;
			Book = book;
			StartTime = fileStart = (string)x.Attribute("start") ?? "*-8h";
			EndTime = fileEnd = (string)x.Attribute("end") ?? "*";
			Width = (int?)x.Attribute("width") ?? 400;
			Height = (int?)x.Attribute("height") ?? 300;
			ViewLeft = (int?)x.Attribute("viewleft") ?? 0;
			ViewTop = (int?)x.Attribute("viewtop") ?? Height;
			ViewWidth = (int?)x.Attribute("viewwidth") ?? Width;
			ViewHeight = (int?)x.Attribute("viewheight") ?? Height;
			Zoom = (int?)x.Attribute("zoom") ?? 100;
			WindowState = (pbWindowState)((int?)x.Attribute("state") ?? 0);
			DisplayServerTimeZone = (bool?)x.Attribute("servertimezone") ?? false;
			BackgroundColor = (int?)x.Attribute("background") ?? 0xFFFFFF;
			// A bitmap's image file is taken from the display file's folder.
			string folder = path == "" ? "" : IOPath.GetDirectoryName(path.Split('!')[0]);
			foreach (XAttribute image in x.Descendants("symbol").Attributes("image"))
				image.Value = IOPath.Combine(folder, image.Value);
			NamedValues.Read(x);
			foreach (XElement l in x.Elements("layer"))
			{
				Layer layer = Layers.Add((string)l.Attribute("name"), null);
				layer.Active = (bool?)l.Attribute("active") ?? false;
				layer.Locked = (bool?)l.Attribute("locked") ?? false;
				layer.Visible = (bool?)l.Attribute("visible") ?? true;
				layer.NamedValues.Read(l);
			}
			Symbols.Owner = this;
			Symbols.List.AddRange(x.Elements("symbol").Select(Symbol.Create));
			foreach (Symbol symbol in Symbols.List)
			{
				symbol.Display = this;
				foreach (string name in symbol.LayerNames)
				{
					Layers.Add(name).LayerSymbols.Add(symbol);
				}
			}
			Datasets.List.AddRange(x.Elements("dataset").Select(Dataset.Read));
			foreach (XElement m in x.Elements("module"))
			{
				var component = (VBIDE.VBComponentClass)Project.Add((VBIDE.vbext_ComponentType)((int?)m.Attribute("type") ?? 1));
				component.Name = (string)m.Attribute("name");
				component.Code = m.Value.Trim();
			}
		}

		public int Width { get; set; }

		public int Height { get; set; }

		public int ViewLeft { get; private set; }

		public int ViewTop { get; private set; }

		public int ViewWidth { get; private set; }

		public int ViewHeight { get; private set; }

		public object Zoom { get; set; }

		public pbWindowState WindowState { get; set; }

		public bool DisplayServerTimeZone { get; set; }

		public int BackgroundColor { get; set; }

		public Layers Layers { get; } = new Layers();

		public PBNamedValues NamedValues { get; } = new PBNamedValues();

		public Datasets Datasets { get; } = new Datasets();

		/// <summary>Shows the part of the display from (left, top), height by width.</summary>
		public bool SetViewPort(int top, int left, int height, int width)
		{
			ViewTop = top;
			ViewLeft = left;
			ViewHeight = height;
			ViewWidth = width;
			return true;
		}

		public bool Maximize()
		{
			WindowState = pbWindowState.pbWindowStateMaximized;
			return true;
		}

		/// <summary>
		/// Saving as SVG (format pbpdFormatSVG) goes through the converter, created by its ProgId; as PNG (pbpdFormatPNG)
		/// it writes a picture of the display; other formats are not written.
		/// </summary>
		public bool SaveAs(string fileName, object format)
		{
			if ((pbpdFILEFORMAT)Convert.ToInt32(format ?? 0) == pbpdFILEFORMAT.pbpdFormatPNG)
			{
				using (var picture = new System.Drawing.Bitmap(Width, Height))
				{
					using (var g = System.Drawing.Graphics.FromImage(picture))
					{
						g.Clear(System.Drawing.Color.White);
						DocForm.Draw(g, this, Symbols.List);
					}
					picture.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
				}
				return true;
			}
			if ((pbpdFILEFORMAT)Convert.ToInt32(format ?? 0) != pbpdFILEFORMAT.pbpdFormatSVG)
				throw new COMException("Host stand-in: saving writes SVG and PNG only");
			object converter = Application.Create("SvgConverter.PbConverter");
			return Application.KeepEnabled(() => (bool)converter.GetType().GetMethod("SaveAsSvg").Invoke(converter, new[] { Proxy.Wrap(this), IOPath.GetFullPath(fileName) }));
		}

		internal override string Title => Caption + "  (" + StartTime + " - " + EndTime + ")";

		public bool IsPDI => Book == null && !Path.EndsWith(".svg", StringComparison.OrdinalIgnoreCase);

		public double UTCStartTime => Symbol.Seconds(StartTime);

		public double UTCEndTime => Symbol.Seconds(EndTime);

		/// <summary>New data: each trend raises DataUpdate for each trace.</summary>
		internal void DataUpdate()
		{
			foreach (Trend trend in Symbols.List.OfType<Trend>())
				for (short trace = 1; trace <= trend.TraceCount; trace++)
					trend.Raise("DataUpdate", trace);
		}

		public string StartTime { get; private set; }

		public string EndTime { get; private set; }

		/// <summary>The range, its UTC ends read from its strings at each call (a relative range follows the clock); no server.</summary>
		public bool DisplayTimeZoneInfo(out string serverName, out double utcStart, out double utcEnd, out string start, out string end)
		{
			serverName = "";
			start = StartTime;
			end = EndTime;
			utcStart = Symbol.Seconds(start);
			utcEnd = Symbol.Seconds(end);
			return true;
		}

		/// <summary>A string that is no PI time throws COMException and the range stays. The trends, XY plots
		/// and SQC charts that follow the display's range raise TimeRangeChangeUTC.</summary>
		public bool SetTimeRange(string start, string end)
		{
			Symbol.Seconds(start);
			Symbol.Seconds(end);
			StartTime = start;
			EndTime = end;
			foreach (Symbol symbol in Symbols.List.Where(s => (s is Trend || s is XYPlot || s is SQCSymbol) && s.FollowsDisplay))
				symbol.Raise("TimeRangeChangeUTC", symbol.UTCStartTime, symbol.UTCEndTime);
			Refresh();
			return true;
		}

		/// <summary>A range in UTC seconds, kept as absolute times.</summary>
		public bool SetUTCTimeRange(double start, double end) => SetTimeRange(Absolute(start), Absolute(end));

		public void ScrollByTime(double seconds) => SetUTCTimeRange(UTCStartTime + seconds, UTCEndTime + seconds);

		/// <summary>Back to the range of the file.</summary>
		public bool Revert() => SetTimeRange(fileStart, fileEnd);

		static string Absolute(double seconds) => new PITimeServer.PITimeFormatClass { UTCSeconds = seconds, LocaleIndependent = true }.OutputString;

		public Symbols Symbols { get; } = new Symbols();

		public SelectedSymbols SelectedSymbols { get; } = new SelectedSymbols();

		/// <summary>The application's context handlers.</summary>
		public ContextHandlers ContextHandlers => App.ContextHandlers;

		/// <summary>Whether the display changed since it was opened or saved.</summary>
		public bool Modified { get; set; }

		internal bool Bound;

		/// <summary>The display file's element; Save writes the display's tags, named values and context data into it.</summary>
		internal readonly XElement Source;

		/// <summary>
		/// The display as a file holds it: each symbol's tags as &lt;tag&gt; children, the named values, and per context
		/// handler the bag its GetContextData fills, as &lt;contextdata handler=&gt; with &lt;namedvalue/&gt; children.
		/// </summary>
		internal XElement Write()
		{
			foreach (var pair in Source.Elements("symbol").Zip(Symbols.List, (x, symbol) => new { x, symbol }))
			{
				pair.x.SetAttributeValue("tag", null);
				pair.x.Elements("tag").Remove();
				pair.x.Add(pair.symbol.Tags.Select(t => new XElement("tag", t)));
			}
			Source.Elements("namedvalue").Remove();
			Source.Elements("contextdata").Remove();
			Source.Add(NamedValues.Elements());
			foreach (ContextHandler handler in ContextHandlers.List)
			{
				var bag = new PBNamedValues();
				handler.Resolver.GetContextData((PBObjLib.Display)Proxy.Wrap(this), (PBObjLib.PBNamedValues)Proxy.Wrap(bag));
				Source.Add(new XElement("contextdata", new XAttribute("handler", handler.Name), bag.Elements()));
			}
			return Source;
		}

		/// <summary>Writes the display to its file.</summary>
		public bool Save()
		{
			Write().Document.Save(Path);
			Modified = false;
			return true;
		}

		/// <summary>Hands each handler the bag the display file kept for it.</summary>
		internal void ReadContextData()
		{
			foreach (XElement data in Source.Elements("contextdata"))
			{
				ContextHandler handler = ContextHandlers.Item((string)data.Attribute("handler"));
				var bag = new PBNamedValues();
				bag.Read(data);
				handler?.Resolver.SetContextData((PBObjLib.Display)Proxy.Wrap(this), (PBObjLib.PBNamedValues)Proxy.Wrap(bag));
			}
		}

		/// <summary>Binds the tags that name a dataset to it, then reads them.</summary>
		internal void Bind()
		{
			Bound = true;
			foreach (Symbol symbol in Symbols.List)
				symbol.Bind();
		}

		internal void Unbind()
		{
			foreach (Symbol symbol in Symbols.List)
				symbol.Unbind();
			Bound = false;
		}

		internal void Read()
		{
			foreach (DataPoint dataPoint in Symbols.List.SelectMany(s => s.DataPoints))
				dataPoint.Read();
			Changed();
		}

		/// <summary>Redraws the display's window.</summary>
		internal void Changed() => App.Form?.Repaint(this);

		public Application Application => App;

		public void Activate() => App.Activate(this);

		public void Refresh()
		{
			if (App.Redraw)
				App.Form?.Repaint(this);
		}

		public void Close(object save) => App.Close(this);

		/// <summary>The tooltip of a symbol: the host's own text (its tags) as the ToolTipText sinks leave it.</summary>
		internal string ToolTipText(Symbol symbol) => (string)Raise("ToolTipText", string.Join(", ", symbol.Tags), symbol)[0];
	}

	public class Displays : Items<Display>
	{
		readonly Application app;

		internal Displays(Application app)
		{
			this.app = app;
		}

		public Display Open(string fileName, object flags) => Load(fileName, IOPath.GetFullPath(fileName), null);

		public Display Add(object title = null)
		{
			var display = new Display(app, "", null, new XElement("display", new XAttribute("name", title as string ?? "Display " + (app.Displays.Count + 1))));
			app.Opened(display, "NewDisplay");
			return display;
		}

		/// <summary>A copy of the display, "name copy.pdi" beside it; each context handler copies its data to it.</summary>
		internal Display Duplicate(Display from)
		{
			var x = new XElement(from.Write());
			string path = IOPath.Combine(IOPath.GetDirectoryName(from.Path.Split('!')[0]) ?? "", IOPath.GetFileNameWithoutExtension(from.Path.Split('!')[0]) + " copy.pdi");
			new XDocument(x);
			var display = new Display(app, path, null, x);
			app.Opened(display, "NewDisplay");
			foreach (ContextHandler handler in app.ContextHandlers.List)
				handler.Resolver.CustomDataCopy((PBObjLib.Display)Proxy.Wrap(from), (PBObjLib.Display)Proxy.Wrap(display));
			return display;
		}

		/// <summary>
		/// An .svg file opens as an empty display, its view at the upper left corner of the display
		/// space where the converter puts the SVG's origin, that the SVG converter (created by its ProgId)
		/// fills, asking about unknown tags; when it can't be read the display closes again and
		/// COMException tells so. Other files are displays of the stand-in's own.
		/// </summary>
		internal Display Load(string file, string path, ProcBook book)
		{
			bool svg = path.EndsWith(".svg", StringComparison.OrdinalIgnoreCase);
			var display = new Display(app, path, book, svg ? new XElement("display", new XAttribute("name", IOPath.GetFileNameWithoutExtension(path)), new XAttribute("viewleft", -15000), new XAttribute("viewtop", 15000)) : Application.Read(file));
			app.Opened(display, "OpenDisplay");
			if (svg)
			{
				object converter = Application.Create("SvgConverter.PbConverter");
				if (!Application.KeepEnabled(() => (bool)converter.GetType().GetMethod("OpenSvg").Invoke(converter, new[] { file, Proxy.Wrap(display), (object)(short)0 })))
				{
					display.Close(false);
					throw new COMException("Host stand-in: " + file + " could not be read as SVG");
				}
				app.Form?.Fit(display);
				app.Form?.Repaint(display);
			}
			return display;
		}
	}

	/// <summary>
	/// A symbol: &lt;symbol type="value" name= left= top= width= height= tag="TAG1;TAG2"/&gt;, with &lt;tag&gt; children
	/// for tags that hold ';'; top is the upper edge, y grows upward. A tag starting "AF2." is a dataset tag, any other a
	/// PI tag; a tag resolves to itself. Without start= and end= a symbol shows its display's times. A tag that names a
	/// registered dataset is bound to it as a data point while the display is open.
	/// Drawing settings: linecolor= fillcolor= (colour numbers, blue in the high byte), weight= ends=
	/// rotation= font= fontsize= bold= italic= visible= script= layers="L1;L2"; each kind reads its
	/// own (points=, text=, start= end=, image=, action=, member symbols).
	/// </summary>
	public class Symbol : Obj
	{
		internal readonly string Kind;
		internal string[] Tags;
		internal readonly string[] LayerNames;
		internal readonly List<DataPoint> DataPoints = new List<DataPoint>();

		/// <summary>The symbol of the kind its type names: all but rectangle, ellipse and control have classes of their own.</summary>
		internal static Symbol Create(XElement x)
		{
			switch (((string)x.Attribute("type") ?? "").ToLowerInvariant())
			{
				case "line": return new Line(x);
				case "polyline": return new Polyline(x);
				case "polygon": return new Polygon(x);
				case "connector": return new Connector(x);
				case "text": return new Text(x);
				case "button": return new Button(x);
				case "arc": return new Arc(x);
				case "bitmap": return new Bitmap(x);
				case "value": return new Value(x);
				case "bar": return new Bar(x);
				case "trend": return new Trend(x);
				case "xyplot": return new XYPlot(x);
				case "sqc": return new SQCSymbol(x);
				case "composite": return new Composite(x);
				default: return new Symbol(x);
			}
		}

		internal static pbTagInfoType InfoType(string tag) => tag.StartsWith("AF2.") ? pbTagInfoType.pbDataSet : pbTagInfoType.pbPITag;

		internal Display Display;
		string start, end;

		public bool Selected
		{
			get => Display.SelectedSymbols.List.Contains(this);
			set
			{
				Display.SelectedSymbols.List.Remove(this);
				if (value)
					Display.SelectedSymbols.List.Add(this);
				Display.Refresh();
			}
		}

		internal Symbol(XElement x, Type events = null) : base(events)
		{
			Kind = (string)x.Attribute("type");
			Type = (int)(pbSYMBOLTYPE)Enum.Parse(typeof(pbSYMBOLTYPE), "pbSymbol" + Kind, true);
			Name = (string)x.Attribute("name") ?? "";
			Left = (int?)x.Attribute("left") ?? 0;
			Top = (int?)x.Attribute("top") ?? 0;
			Width = (int?)x.Attribute("width") ?? 100;
			Height = (int?)x.Attribute("height") ?? 20;
			Tags = ((string)x.Attribute("tag") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Concat(x.Elements("tag").Select(t => t.Value)).ToArray();
			start = (string)x.Attribute("start");
			end = (string)x.Attribute("end");
			LineColor = (int?)x.Attribute("linecolor") ?? 0;
			FillColor = (int?)x.Attribute("fillcolor") ?? -1;
			LineStyle = new LineStyle { Weight = (int?)x.Attribute("weight") ?? 1, End = (int?)x.Attribute("ends") ?? 0 };
			Font = new Font { Name = (string)x.Attribute("font") ?? "Arial", Size = (int?)x.Attribute("fontsize") ?? 10, Bold = (bool?)x.Attribute("bold") ?? false, Italic = (bool?)x.Attribute("italic") ?? false };
			Rotation = (short?)x.Attribute("rotation") ?? 0;
			Visible = (bool?)x.Attribute("visible") ?? true;
			EnableScript = (bool?)x.Attribute("script") ?? false;
			LayerNames = ((string)x.Attribute("layers") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		internal override string Key => Name;

		public int LineColor { get; set; }

		public int FillColor { get; set; }

		public LineStyle LineStyle { get; }

		public Font Font { get; }

		public short Rotation { get; set; }

		public bool Visible { get; set; }

		public bool EnableScript { get; set; }

		public Layers Layers { get; } = new Layers();

		/// <summary>Every symbol can be rotated (capability 1).</summary>
		public bool GetCapability(int capability) => capability == (int)PBSYMBOL_CAPABILITIES.pbsTransformRotation;

		/// <summary>The first tag's snapshot from the PI data stand-in, with its time as date; null without one.</summary>
		public object GetValue(out object date, out object status)
		{
			PISDK.PIValue value = Snapshot(1);
			date = value?.TimeStamp.LocalDate;
			status = value == null ? (object)null : 0;
			return value?.Value;
		}

		/// <summary>The snapshot of the tag with that number (from 1) on the default server, or null.</summary>
		internal PISDK.PIValue Snapshot(int index)
		{
			try
			{
				return PISDK.PIValueClass.Snapshot(Point(GetResolvedTagName(index)));
			}
			catch (COMException)
			{
				return null;
			}
		}

		public string Name { get; private set; }

		public bool SetName(string name)
		{
			Name = name;
			return true;
		}

		public int Type { get; }

		public int Left { get; set; }

		public int Top { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }

		public bool IsMultiState => false;

		/// <summary>The tag that TagInfoType tells of: the first.</summary>
		internal virtual string CurrentTag => Tags.FirstOrDefault() ?? "";

		/// <summary>The tag as written, a PI tag without a server as one of the default server (\\server\tag).</summary>
		public string GetTagName(int index)
		{
			string tag = index >= 1 && index <= Tags.Length ? Tags[index - 1] : "";
			if (tag == "" || tag.StartsWith(@"\\") || InfoType(tag) != pbTagInfoType.pbPITag || Display?.App.ContextHandlers.Of(tag) != null || Display?.App.Datasets.Of(tag) != null)
				return tag;
			return @"\\" + new PISDK.PISDK().Servers.DefaultServer.Name + @"\" + tag;
		}

		/// <summary>The tags as their context handlers resolved them while the display is open.</summary>
		internal string[] Resolved;

		public string GetResolvedTagName(int index) => Resolved != null && index >= 1 && index <= Resolved.Length ? Resolved[index - 1] : GetTagName(index);

		public pbTagInfoType TagInfoType => InfoType(CurrentTag);

		public pbTagInfoType ResolvedTagInfoType => TagInfoType;

		/// <summary>The tag of a value or bar symbol.</summary>
		public void SetTagName(string tagName) => SetTags(new[] { tagName });
		public int PtCount => Tags.Length;

		/// <summary>The symbol's time range: the display's until SetTimeRange gives one of its own.</summary>
		public string StartTime => start ?? Display?.StartTime ?? "*-8h";

		public string EndTime => end ?? Display?.EndTime ?? "*";

		public double UTCStartTime => Seconds(StartTime);

		public double UTCEndTime => Seconds(EndTime);

		/// <summary>Whether the symbol shows its display's times.</summary>
		internal bool FollowsDisplay => start == null && end == null;

		public bool SetTimeRange(string startTime, string endTime)
		{
			start = startTime;
			end = endTime;
			return true;
		}

		public MultiState GetMultiState() => null;

		/// <summary>A tag's recorded values over the symbol's range.</summary>
		internal PISDK.PIValues Recorded(string tag) => Point(tag).Data.RecordedValues(UTCStartTime, UTCEndTime, PISDK.BoundaryTypeConstants.btInside, "", PISDK.FilteredViewConstants.fvNoFilter, null);

		/// <summary>The PI point a tag names: \\server\tag, else a tag of the default server.</summary>
		internal static PISDK.PIPoint Point(string tag)
		{
			PISDK.Servers servers = new PISDK.PISDK().Servers;
			if (!tag.StartsWith(@"\\"))
				return servers.DefaultServer.PIPoints[tag];
			int slash = tag.IndexOf('\\', 2);
			return servers[tag.Substring(2, slash - 2)].PIPoints[tag.Substring(slash + 1)];
		}

		internal static double Seconds(string time) => new PITimeServer.PITimeFormatClass { InputString = time }.UTCSeconds;

		public Display Parent => Display;

		/// <summary>The data point of a tag (from 1), or null.</summary>
		internal DataPoint Trace(int index) => DataPoints.FirstOrDefault(d => d.Trace == index);

		/// <summary>New tags; on an open display they are bound and read at once.</summary>
		internal void SetTags(IEnumerable<string> tags)
		{
			Tags = tags.ToArray();
			if (Display != null && Display.Bound)
				Bind();
		}

		/// <summary>Each tag that names a dataset becomes a data point of it and is read.</summary>
		internal void Bind()
		{
			Unbind();
			Resolved = Tags.Select((t, i) => GetTagName(i + 1)).ToArray();
			for (int i = 0; i < Tags.Length; i++)
			{
				// A relative tag "NAME.reference" becomes the tag its context handler resolves it to.
				ContextHandler handler = Display.App.ContextHandlers.Of(Tags[i]);
				if (handler != null)
					Resolved[i] = handler.Resolve(Display, Tags[i].Substring(handler.Name.Length + 1));
				AddInDataset dataset = Display.App.Datasets.Of(Resolved[i]);
				if (dataset == null)
					continue;
				var dataPoint = new DataPoint(dataset, this, Resolved[i].Substring(dataset.Name.Length + 1), i + 1);
				dataset.DataPoints.List.Add(dataPoint);
				DataPoints.Add(dataPoint);
				dataPoint.Read();
			}
			Display.Changed();
		}

		internal void Unbind()
		{
			foreach (DataPoint dataPoint in DataPoints)
			{
				dataPoint.Updating = false;
				dataPoint.Dataset.DataPoints.List.Remove(dataPoint);
			}
			DataPoints.Clear();
		}
	}

	public class Symbols : Items<Symbol>
	{
		/// <summary>The display the symbols are on.</summary>
		internal Display Owner;

		static readonly Dictionary<pbSYMBOLTYPE, int[]> sizes = new Dictionary<pbSYMBOLTYPE, int[]>
		{
			[pbSYMBOLTYPE.pbSymbolValue] = new[] { 120, 24 },
			[pbSYMBOLTYPE.pbSymbolBar] = new[] { 80, 240 },
			[pbSYMBOLTYPE.pbSymbolTrend] = new[] { 300, 150 },
			[pbSYMBOLTYPE.pbSymbolXYPlot] = new[] { 240, 180 },
		};

		/// <summary>Appends a symbol of the kind with the kind's default size, named after the kind and its number.</summary>
		public Symbol Add(pbSYMBOLTYPE type, object progId = null)
		{
			string kind = Enum.GetNames(typeof(pbSYMBOLTYPE)).First(n => n.StartsWith("pbSymbol") && Enum.Parse(typeof(pbSYMBOLTYPE), n).Equals(type)).Substring("pbSymbol".Length);
			int[] size = sizes.TryGetValue(type, out int[] s) ? s : new[] { 100, 20 };
			Symbol symbol = Symbol.Create(new XElement("symbol", new XAttribute("type", kind.ToLowerInvariant()), new XAttribute("name", kind + (Count + 1)), new XAttribute("width", size[0]), new XAttribute("height", size[1])));
			symbol.Display = Owner;
			List.Add(symbol);
			if (symbol is Composite composite)
				composite.GroupedSymbols.Owner = this;
			return symbol;
		}
	}

	public class SelectedSymbols : Items<Symbol>
	{
		public bool RemoveAll()
		{
			foreach (Symbol symbol in List.ToArray())
				symbol.Selected = false;
			return true;
		}
	}

	public class Value : Symbol
	{
		internal Value(XElement x) : base(x)
		{
		}
	}

	public class Bar : Symbol
	{
		internal Bar(XElement x) : base(x)
		{
		}
	}

	/// <summary>A trend: a trace per tag; TagInfoType tells of the current trace.</summary>
	public class Trend : Symbol
	{
		internal Trend(XElement x) : base(x, typeof(PBSymLib.ETrend))
		{
		}

		public int TraceCount => Tags.Length;

		public void AddTrace(string tagName) => SetTags(Tags.Append(tagName));

		public void SetTagName(int index, string tagName)
		{
			string[] tags = (string[])Tags.Clone();
			tags[index - 1] = tagName;
			SetTags(tags);
		}

		public short CurrentTrace { get; set; } = 1;

		/// <summary>A trace's values are those its dataset sent, else its tag's snapshot.</summary>
		public int TraceValuesCount => Trace(CurrentTrace)?.Values.Count ?? (Snapshot(CurrentTrace) == null ? 0 : 1);

		/// <summary>The index-th value (from 1) of the current trace that its dataset sent, its time local.</summary>
		public void GetTraceValue(int index, out object time, out object value)
		{
			KeyValuePair<double, object> v = Trace(CurrentTrace).Values[index - 1];
			time = new PITimeServer.PITimeFormatClass { UTCSeconds = v.Key }.LocalDate;
			value = v.Value;
		}

		public object GetTracePIValue(int index) => Snapshot(CurrentTrace);
		/// <summary>The times of the cursors dropped on the trend.</summary>
		internal readonly List<double> Cursors = new List<double>();

		public int CursorCount => Cursors.Count;

		public short CurrentCursor { get; set; }

		public string ConfigStartTime => StartTime;

		public string ConfigEndTime => EndTime;

		/// <summary>Drops a cursor at a time: DropCursorUTC goes to the sinks, which may cancel it.</summary>
		internal void DropCursor(double time)
		{
			Cursors.Add(time);
			CurrentCursor = (short)Cursors.Count;
			if ((bool)Raise("DropCursorUTC", false, CurrentCursor, time)[0])
				Cursors.RemoveAt(Cursors.Count - 1);
		}

		internal override string CurrentTag => GetTagName(CurrentTrace);
	}

	/// <summary>A group: &lt;symbol type="composite"&gt; holding &lt;symbol&gt;s.</summary>
	public class Composite : Symbol
	{
		internal Composite(XElement x) : base(x)
		{
			GroupedSymbols.List.AddRange(x.Elements("symbol").Select(Create));
		}

		public GroupedSymbols GroupedSymbols { get; } = new GroupedSymbols();
	}

	public class GroupedSymbols : Items<Symbol>
	{
		internal Symbols Owner;

		/// <summary>The symbol joins the group, leaving the display's own symbols.</summary>
		public object Add(object symbol)
		{
			Owner?.List.Remove((Symbol)symbol);
			List.Add((Symbol)symbol);
			return symbol;
		}
	}

	/// <summary>An XY plot: its definition holds a tag each.</summary>
	public class XYPlot : Symbol
	{
		internal XYPlot(XElement x) : base(x, typeof(global::XYPlot.EXYPlot))
		{
		}

		public XYCursors Cursors { get; } = new XYCursors();

		/// <summary>Drops a cursor at a fraction of the X axis (the plot's X values from least to most): its
		/// points are the pairs of the X value nearest there. DropCursor goes to the sinks, which may cancel it.</summary>
		internal void DropCursor(double fraction)
		{
			XYPair[] pairs = Pairs.List.ToArray();
			if (pairs.Length == 0)
				return;
			double[] xs = pairs.Select(p => Convert.ToDouble(p.XValue.Value)).ToArray();
			double at = xs.Min() + fraction * (xs.Max() - xs.Min());
			XYPair nearest = pairs.OrderBy(p => Math.Abs(Convert.ToDouble(p.XValue.Value) - at)).First();
			var cursor = new XYCursor();
			cursor.CursorPoints.List.AddRange(pairs.Where(p => p.XValue.TimeStamp.UTCSeconds == nearest.XValue.TimeStamp.UTCSeconds));
			Cursors.List.Add(cursor);
			if ((bool)Raise("DropCursor", false, (short)Cursors.Count)[0])
				Cursors.List.Remove(cursor);
		}

		/// <summary>A copy of the definition; its tags take effect through SetDefinition.</summary>
		public XYDefinition GetDefinition() => new XYDefinition(Tags);

		public void SetDefinition(XYDefinition definition) => Tags = definition.Tags.List.Select(t => t.TagName).ToArray();

		/// <summary>The first tag's recorded values over the plot's range, each with the value each other tag has at the same time.</summary>
		public XYPairs Pairs
		{
			get
			{
				var pairs = new XYPairs();
				if (Tags.Length < 2)
					return pairs;
				PISDK.PIValues x = Recorded(Tags[0]);
				foreach (string y in Tags.Skip(1))
				{
					PISDK.PIValue[] ys = Recorded(y).Cast<PISDK.PIValue>().ToArray();
					foreach (PISDK.PIValue xValue in x)
					{
						PISDK.PIValue match = ys.FirstOrDefault(v => v.TimeStamp.UTCSeconds == xValue.TimeStamp.UTCSeconds);
						if (match != null)
							pairs.List.Add(new XYPair(Tags[0], y, xValue, match));
					}
				}
				return pairs;
			}
		}

		/// <summary>Per tag: mean and standard deviation of its paired values; for a Y tag also the correlation with X and the line Y = slope * X + offset.</summary>
		public XYStats Stats
		{
			get
			{
				var stats = new XYStats();
				XYPair[] pairs = Pairs.List.ToArray();
				XYDefinition definition = GetDefinition();
				foreach (XYTag tag in definition.Tags.List)
				{
					XYPair[] own = tag.IsXTag ? pairs.GroupBy(p => p.XValue.TimeStamp.UTCSeconds).Select(g => g.First()).ToArray() : pairs.Where(p => p.YTag == tag.TagName).ToArray();
					double[] xs = own.Select(p => Convert.ToDouble(p.XValue.Value)).ToArray();
					double[] ys = tag.IsXTag ? xs : own.Select(p => Convert.ToDouble(p.YValue.Value)).ToArray();
					stats.List.Add(new XYStat(tag, xs, ys));
				}
				return stats;
			}
		}

	}

	public class XYPairs : Items<XYPair>
	{
		public XYPair this[object index] => Item(index);
	}

	public class XYPair : Obj
	{
		internal XYPair(string xTag, string yTag, PISDK.PIValue xValue, PISDK.PIValue yValue)
		{
			XTag = xTag;
			YTag = yTag;
			XValue = xValue;
			YValue = yValue;
		}

		public string XTag { get; }

		public string YTag { get; }

		public PISDK.PIValue XValue { get; }

		public PISDK.PIValue YValue { get; }
	}

	public class XYCursors : Items<XYCursor>
	{
		public XYCursor this[object index] => Item(index);
	}

	public class XYCursor : Obj
	{
		public XYPairs CursorPoints { get; } = new XYPairs();
	}

	public class XYStats : Items<XYStat>
	{
		public XYStat this[object index] => Item(index);
	}

	public class XYStat : Obj
	{
		internal XYStat(XYTag tag, double[] xs, double[] ys)
		{
			XYTag = tag;
			double mx = xs.Average(), my = ys.Average();
			double sxx = xs.Sum(v => (v - mx) * (v - mx)), syy = ys.Sum(v => (v - my) * (v - my)), sxy = xs.Zip(ys, (a, b) => (a - mx) * (b - my)).Sum();
			Mean = Text(my);
			StdDev = Text(Math.Sqrt(syy / (ys.Length - 1)));
			CorrelationCoefficient = Text(sxy / Math.Sqrt(sxx * syy));
			Slope = Text(sxy / sxx);
			Offset = Text(my - sxy / sxx * mx);
		}

		static string Text(double v) => v.ToString("0.####");

		public XYTag XYTag { get; }

		public string Mean { get; }

		public string StdDev { get; }

		public string CorrelationCoefficient { get; }

		public string Slope { get; }

		public string Offset { get; }
	}

	public class XYDefinition : Obj
	{
		internal XYDefinition(string[] tags)
		{
			Tags.List.AddRange(tags.Select((t, i) => new XYTag(t) { IsXTag = i == 0 }));
		}

		public XYTags Tags { get; } = new XYTags();
	}

	public class XYTags : Items<XYTag>
	{
		public XYTag Add(string tag, bool isXTag)
		{
			var added = new XYTag(tag) { IsXTag = isXTag };
			List.Add(added);
			return added;
		}
	}

	/// <summary>Text dropped on a display, offered as Unicode text (clipboard format 13).</summary>
	public class PBDataObject : Obj
	{
		readonly string text;

		internal PBDataObject(string text)
		{
			this.text = text;
		}

		public bool GetFormat(int format) => format == 13;

		public object GetData(int format) => format == 13 ? text : null;
	}

	public class XYTag : Obj
	{
		internal XYTag(string tag)
		{
			TagName = tag;
		}

		public string TagName { get; }

		public string ResolvedTagName => TagName;

		public bool IsXTag { get; set; }

		/// <summary>The plot pairs recorded values.</summary>
		public global::XYPlot.pbRetrievalMethod RetrievalMethod => global::XYPlot.pbRetrievalMethod.pbRMRecordedValues;

		public pbTagInfoType TagInfoType => Symbol.InfoType(TagName);

		public pbTagInfoType ResolvedTagInfoType => TagInfoType;
	}

	/// <summary>An SQC chart: its first tag is the chart and the source tag; its limits are inactive.</summary>
	/// <summary>
	/// An SQC chart of individual values: its first tag is the chart and the source tag; usl= ucl= cl=
	/// lcl= lsl= give constant limits (else inactive). Its statistics come from the plotted values.
	/// </summary>
	public class SQCSymbol : Symbol
	{
		/// <summary>The number the statistics take when there is none.</summary>
		const double None = -10101010;
		double?[] limits;

		internal SQCSymbol(XElement x) : base(x, typeof(global::SQCSymbol.EPISQCSymbol))
		{
			limits = new[] { "usl", "ucl", "cl", "lcl", "lsl" }.Select(a => (double?)x.Attribute(a)).ToArray();
		}

		public SQCSymbolDefinition GetDefinition() => new SQCSymbolDefinition(CurrentTag, limits);

		int cursors;

		/// <summary>Drops a cursor on the plotted point nearest a time: DropCursorUTC goes to the sinks.</summary>
		internal void DropCursor(double time)
		{
			PISDK.PIValue nearest = PlotDataPts.Cast<PISDK.PIValue>().OrderBy(v => Math.Abs(v.TimeStamp.UTCSeconds - time)).FirstOrDefault();
			if (nearest != null)
				Raise("DropCursorUTC", false, (short)++cursors, nearest.TimeStamp.UTCSeconds);
		}

		public void SetDefinition(SQCSymbolDefinition definition) => limits = definition.Limits;

		public void Refresh()
		{
		}

		public PISDK.PIValues RawDataPts => Recorded(CurrentTag);

		public PISDK.PIValues PlotDataPts => RawDataPts;

		double[] Plotted => RawDataPts.Cast<PISDK.PIValue>().Select(v => Convert.ToDouble(v.Value)).ToArray();

		/// <summary>A limit's value at each plotted point; none for an inactive limit.</summary>
		PISDK.PIValues Limit(int limit)
		{
			var values = new PISDK.PIValuesClass();
			if (limits[limit] != null)
				foreach (PISDK.PIValue v in PlotDataPts)
					values.Add(v.TimeStamp, limits[limit].Value, null);
			return values;
		}

		public PISDK.PIValues USLs => Limit(0);

		public PISDK.PIValues UCLs => Limit(1);

		public PISDK.PIValues CLs => Limit(2);

		public PISDK.PIValues LCLs => Limit(3);

		public PISDK.PIValues LSLs => Limit(4);

		/// <summary>Per plotted point: "0" (outside 3 sigma) beyond the control limits, else "N/A".</summary>
		public PISDK.PIValues Alarms
		{
			get
			{
				var values = new PISDK.PIValuesClass();
				foreach (PISDK.PIValue v in PlotDataPts)
				{
					double x = Convert.ToDouble(v.Value);
					values.Add(v.TimeStamp, x > (limits[1] ?? double.MaxValue) || x < (limits[3] ?? double.MinValue) ? "0" : "N/A", null);
				}
				return values;
			}
		}

		public double Mean => Plotted.Length > 0 ? Plotted.Average() : None;

		public double Median
		{
			get
			{
				double[] sorted = Plotted.OrderBy(x => x).ToArray();
				int n = sorted.Length;
				return n == 0 ? None : n % 2 == 1 ? sorted[n / 2] : (sorted[n / 2 - 1] + sorted[n / 2]) / 2;
			}
		}

		/// <summary>The most frequent value; none when no value repeats.</summary>
		public double Mode => Plotted.GroupBy(x => x).Where(g => g.Count() > 1).OrderByDescending(g => g.Count()).Select(g => g.Key).DefaultIfEmpty(None).First();

		public double STDEV
		{
			get
			{
				double[] x = Plotted;
				if (x.Length < 2)
					return None;
				double mean = x.Average();
				return Math.Sqrt(x.Sum(v => (v - mean) * (v - mean)) / (x.Length - 1));
			}
		}

		/// <summary>Sigma estimated from the average moving range (divided by 1.128, as for individuals).</summary>
		public double Sigma
		{
			get
			{
				double[] x = Plotted;
				return x.Length < 2 ? None : x.Zip(x.Skip(1), (a, b) => Math.Abs(b - a)).Average() / 1.128;
			}
		}

		/// <summary>The distance from the mean to the nearer specification limit, in 3 sigmas.</summary>
		public double Cpk => limits[0] == null || limits[4] == null || Sigma == None ? None : Math.Min(limits[0].Value - Mean, Mean - limits[4].Value) / (3 * Sigma);

		public double Max => Plotted.Length > 0 ? Plotted.Max() : None;

		public double Min => Plotted.Length > 0 ? Plotted.Min() : None;
	}

	public class SQCSymbolDefinition : Obj
	{
		internal readonly double?[] Limits;

		internal SQCSymbolDefinition(string tag, double?[] limits)
		{
			ChartTag = tag;
			Limits = limits;
		}

		public string ChartTag { get; }

		public string SourceTag => ChartTag;

		public string ResolvedChartTag => ChartTag;

		public pbTagInfoType ChartTagInfoType => Symbol.InfoType(ChartTag);

		public pbTagInfoType ResolvedChartTagInfoType => ChartTagInfoType;

		/// <summary>The status -10101010 marks a limit inactive, 1 a constant value.</summary>
		public void GetLimit(global::SQCSymbol.LimitEnum limit, out int status, out object value)
		{
			value = Limits[(int)limit];
			status = value == null ? -10101010 : 1;
		}

		/// <summary>Individual values, no filter, sampled as recorded.</summary>
		public void GetCalculationBasis(out int filterAlgorithm, out int sampleInterval, out int sampleType, out object overflowState, out object overflow, out object divisor)
		{
			filterAlgorithm = sampleInterval = sampleType = 0;
			overflowState = overflow = divisor = null;
		}
	}

	/// <summary>A book: &lt;book&gt;&lt;entry label= type="display|command" action=/&gt;...&lt;/book&gt;.</summary>
	public class ProcBook : Doc
	{
		internal ProcBook(Application app, string path, XElement x) : base(app, path, (string)x.Attribute("name") ?? IOPath.GetFileName(path), null)
		{
			Displays = new Displays(app);
			Entries.List.AddRange(x.Elements("entry").Select(e => new Entry(this, e)));
		}

		public Displays Displays { get; }

		public Entries Entries { get; } = new Entries();

		public bool Activate()
		{
			App.Activate(this);
			return true;
		}

		public bool Close(object save, object fileName)
		{
			App.Close(this);
			return true;
		}
	}

	public class ProcBooks : Items<ProcBook>
	{
		readonly Application app;

		internal ProcBooks(Application app)
		{
			this.app = app;
		}

		/// <summary>Opens a book; for book.piw!label it then runs the entry with that label.</summary>
		public object Open(string fileName, object flags)
		{
			int bang = fileName.LastIndexOf('!');
			if (bang > 0 && !File.Exists(fileName))
			{
				var opened = (ProcBook)Open(fileName.Substring(0, bang), flags);
				opened.Entries.Item(fileName.Substring(bang + 1))?.Execute(true);
				return opened;
			}
			var book = new ProcBook(app, IOPath.GetFullPath(fileName), Application.Read(fileName));
			app.Opened(book, "OpenProcbook");
			return book;
		}

		public object Add(object title = null)
		{
			var book = new ProcBook(app, "", new XElement("book", new XAttribute("name", title as string ?? "Book " + (Count + 1))));
			app.Opened(book, "NewProcbook");
			return book;
		}
	}

	/// <summary>A book entry: a display (Type 1) or a command (Type 2); a relative action that names a file next to the book is made full.</summary>
	public class Entry : Obj
	{
		readonly ProcBook book;

		internal Entry(ProcBook book, XElement x)
		{
			this.book = book;
			Label = (string)x.Attribute("label") ?? "";
			Type = (string)x.Attribute("type") == "command" ? 2 : 1;
			Action = (string)x.Attribute("action") ?? "";
			string full = book.Path == "" ? Action : IOPath.Combine(IOPath.GetDirectoryName(book.Path), Action);
			if (File.Exists(full))
				Action = full;
		}

		internal override string Key => Label;

		public string Label { get; }

		public int Type { get; }

		public string Action { get; }

		/// <summary>A display entry opens (or activates) its display inside the book; a command entry opens or starts its action.</summary>
		public bool Execute(object isNew)
		{
			if (Type == 2)
			{
				book.App.OpenFile(Action);
				return true;
			}
			Display open = book.Displays.Item(book.Path + "!" + Label);
			if (open != null)
				open.Activate();
			else
				book.App.Displays.Load(Action, book.Path + "!" + Label, book);
			return true;
		}
	}

	public class Entries : Items<Entry>
	{
	}

	/// <summary>A connected add-in: Object is what the add-in publishes.</summary>
	public class AddInInstance : Obj, VBIDE.AddIn
	{
		internal AddInInstance(string progId)
		{
			ProgId = progId;
		}

		internal override string Key => ProgId;

		public string ProgId { get; }

		public object Object { get; set; }
	}

	public class Addins : Items<AddInInstance>, VBIDE.Addins
	{
		VBIDE.AddIn VBIDE.Addins.Item(object index) => Item(index);
	}
}
