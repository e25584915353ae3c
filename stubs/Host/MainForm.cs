// Part of the host stand-in (stands in for the desktop host program): its window (menu, command bars, dock panes, a child window per open display or book) and Main.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
using PBObjLib;

// The tests drive the stand-in's classes directly too.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Host
{
	class MainForm : Form
	{
		static readonly DockStyle[] docks = { DockStyle.Left, DockStyle.Top, DockStyle.Right, DockStyle.Bottom };
		readonly ToolStripPanel[] panels = docks.Select(d => new ToolStripPanel { Dock = d }).ToArray();
		readonly Application app;
		readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 36, BorderStyle = BorderStyle.Fixed3D };

		internal MainForm(Application app)
		{
			this.app = app;
			app.Form = this;
			Text = "Host (stand-in for the desktop host program)";
			IsMdiContainer = true;
			Size = new Size(1240, 760);
			// Docking goes from the last control added inwards: menu, bar panels, panes, then the MDI area.
			Controls.AddRange(panels);
			Controls.Add(status);
			MainMenuStrip = app.CommandBars.ActiveMenuBar.Strip as MenuStrip;
			Controls.Add(MainMenuStrip);
			app.CommandBars.Item("Standard").Position = pbBarPosition.pbBarTop;
			PBCommandBarControls file = app.FileMenu.Controls;
			file.Add(pbControlType.pbControlButton, "Open...", OpenFile);
			file.Add(pbControlType.pbControlButton, "New display", () => app.Displays.Add());
			file.Add(pbControlType.pbControlButton, "New book", () => app.ProcBooks.Add());
			file.Add(pbControlType.pbControlButton, "Save", () => app.ActiveDisplay?.Save());
			file.Add(pbControlType.pbControlButton, "Duplicate display", () =>
			{
				if (app.ActiveDisplay != null)
					app.Displays.Duplicate(app.ActiveDisplay);
			});
			file.Add(pbControlType.pbControlButton, "Save As SVG...", SaveAsSvg);
			file.Add(pbControlType.pbControlButton, "Close", () => ActiveMdiChild?.Close());
			file.Add(pbControlType.pbControlButton, "Exit", Close);
			var run = (ToolStripMenuItem)app.ModeMenu.Controls.Add(pbControlType.pbControlButton, "Run mode", () => app.RunMode = !app.RunMode).Tool;
			app.ModeMenu.Controls.Add(pbControlType.pbControlButton, "Update data", () => app.ActiveDisplay?.DataUpdate());
			((ToolStripMenuItem)app.ModeMenu.Tool).DropDownOpening += (s, e) => run.Checked = app.RunMode;
			// The application is idle whenever the window's message queue runs empty.
			System.Windows.Forms.Application.Idle += (s, e) => app.Raise("OnIdle");
			MdiChildActivate += (s, e) =>
			{
				if (ActiveMdiChild is DocForm child)
					app.Activate(child.Doc);
			};
		}

		/// <summary>The window that shows a bar or pane: its floating window, else itself.</summary>
		internal static Control Frame(Control c) => c.Parent as FloatForm ?? c;

		internal static void Detach(Control c)
		{
			var floating = c.Parent as FloatForm;
			c.Parent?.Controls.Remove(c);
			floating?.Dispose();
		}

		/// <summary>Puts a bar or pane at an edge (0 left, 1 top, 2 right, 3 bottom) or in a floating window (4).</summary>
		internal void Place(Control c, int position, string title, bool visible)
		{
			if (position != 4 || !(c.Parent is FloatForm))
			{
				Detach(c);
				if (position == 4)
				{
					var floating = new FloatForm { Text = title, ClientSize = c.Size, Owner = this };
					// A floating bar's window takes the size the bar needs as controls join it.
					if (c is ToolStrip)
						c.Layout += (s, e) => floating.ClientSize = c.PreferredSize;
					c.Dock = DockStyle.Fill;
					floating.Controls.Add(c);
				}
				else if (c is ToolStrip strip)
					panels[position].Join(strip);
				else
				{
					c.Dock = docks[position];
					Controls.Add(c);
					Controls.SetChildIndex(c, 1);
				}
			}
			Frame(c).Visible = visible;
		}

		internal void ShowDoc(Doc doc)
		{
			DocForm child = MdiChildren.OfType<DocForm>().FirstOrDefault(f => f.Doc == doc && !f.Gone) ?? new DocForm(doc) { MdiParent = this };
			child.Show();
			child.Activate();
		}

		/// <summary>Repaints the window of the display given, or of every display, its title showing the range.</summary>
		/// <summary>Gives the display's window the display's size (as after an SVG file filled it).</summary>
		internal void Fit(Display display)
		{
			foreach (DocForm child in MdiChildren.OfType<DocForm>().Where(f => f.Doc == display))
				child.ClientSize = new Size(display.Width, display.Height);
		}

		internal void Repaint(Doc doc)
		{
			foreach (DocForm child in MdiChildren.OfType<DocForm>().Where(f => doc == null || f.Doc == doc))
			{
				if (child.Text != child.Doc.Title)
				{
					child.Text = child.Doc.Title;
					// Mono redraws an MDI child's title bar only when the child is resized.
					child.Width++;
					child.Width--;
				}
				child.Invalidate();
			}
		}

		/// <summary>
		/// The status bar shows, for each data point of the active display's selected symbol, its tag and what its
		/// provider tells of the column: display name, type, UOM, zero and span, stepped, the time of its clock source,
		/// data reference and server tag.
		/// </summary>
		internal void UpdateStatus()
		{
			var texts = new List<string>();
			foreach (DataPoint dataPoint in app.ActiveDisplay?.SelectedSymbols.List.FirstOrDefault()?.DataPoints ?? new List<DataPoint>())
			{
				var text = new List<string> { dataPoint.Symbol.GetTagName(dataPoint.Trace) + ":", Convert.ToString(dataPoint.Attribute("DisplayName")) };
				foreach (string name in new[] { "Type", "UOM", "ZERO", "SPAN", "Stepped" })
					text.Add(name + ": " + DataPoint.Text(dataPoint.Attribute(name)));
				try
				{
					PITimeServer.IClockSource clock = null;
					dataPoint.Source.Provider.GetProviderTime(dataPoint.View, ref clock);
					if (clock != null)
						text.Add(clock.Name + ": " + DataPoint.PITimeFormat(clock.UTCSeconds));
					if (dataPoint.Source.Provider is IAFDataSetInfo info)
						text.Add(info.GetDataRefName(dataPoint.View) + " " + info.GetServerTag(dataPoint.View));
				}
				catch (Exception e)
				{
					text.Add(e.Message);
				}
				texts.Add(string.Join("  ", text));
			}
			status.Text = string.Join(" | ", texts);
		}

		internal void CloseDoc(Doc doc) => MdiChildren.OfType<DocForm>().FirstOrDefault(f => f.Doc == doc && !f.Gone)?.Close();

		void OpenFile()
		{
			using (var dialog = new OpenFileDialog { Filter = "Displays and books (*.pdi;*.svg;*.piw)|*.pdi;*.svg;*.piw|All files (*.*)|*.*" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					app.OpenFile(dialog.FileName);
				}
				catch (Exception e)
				{
					MessageBox.Show(this, e.Message, Text);
				}
			}
		}

		void SaveAsSvg()
		{
			if (app.ActiveDisplay == null)
				return;
			using (var dialog = new SaveFileDialog { Filter = "SVG (*.svg)|*.svg", DefaultExt = "svg" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					app.ActiveDisplay.SaveAs(dialog.FileName, pbpdFILEFORMAT.pbpdFormatSVG);
				}
				catch (Exception e)
				{
					MessageBox.Show(this, (e.InnerException ?? e).Message, Text);
				}
			}
		}

		/// <summary>Host.exe [--progid ProgId]... [--name Name] [file]...: connects the add-ins named (default: all next to Host.exe), then opens the files.</summary>
		[STAThread]
		static void Main(string[] args)
		{
			var progIds = new List<string>();
			string name = "PROCBOOK";
			var files = new List<string>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--progid" && i + 1 < args.Length)
					progIds.Add(args[++i]);
				else if (args[i] == "--name" && i + 1 < args.Length)
					name = args[++i];
				else
					files.Add(args[i]);
			}
			foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
			{
				try
				{
					Assembly.LoadFrom(dll);
				}
				catch (BadImageFormatException)
				{
				}
			}
			if (progIds.Count == 0)
				progIds.AddRange(Application.Types().Where(t => !t.IsAbstract && typeof(IDTExtensibility2).IsAssignableFrom(t)).Select(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value).Where(id => id != null));
			var app = new Application { Name = name };
			var form = new MainForm(app);
			var addIns = new List<IDTExtensibility2>();
			foreach (string progId in progIds)
			{
				try
				{
					var addIn = (IDTExtensibility2)Application.Create(progId);
					var instance = new AddInInstance(progId);
					app.Addins.List.Add(instance);
					Array custom = new object[0];
					addIn.OnConnection(Proxy.Wrap(app), ext_ConnectMode.ext_cm_Startup, Proxy.Wrap(instance), ref custom);
					addIns.Add(addIn);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("Host: add-in " + progId + ": " + e);
				}
			}
			form.Shown += (s, e) =>
			{
				// Floating bars and panes placed before the main window showed stay above it.
				foreach (Form floating in form.OwnedForms)
					floating.BringToFront();
				// The bars joined their edge's row while still empty; joined again now that the add-ins filled them, a bar
				// that the row has no room for left starts a row of its own, as Mono keeps a bar in the row it joined.
				foreach (ToolStripPanel panel in form.panels)
					foreach (ToolStrip strip in panel.Controls.OfType<ToolStrip>().ToList())
					{
						panel.Controls.Remove(strip);
						panel.Join(strip);
					}
				foreach (string file in files)
				{
					try
					{
						app.OpenFile(file);
					}
					catch (Exception x)
					{
						Console.Error.WriteLine("Host: " + x.Message);
					}
				}
			};
			form.FormClosed += (s, e) =>
			{
				foreach (IDTExtensibility2 addIn in addIns)
				{
					try
					{
						Array custom = new object[0];
						addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
					}
					catch (Exception x)
					{
						Console.Error.WriteLine("Host: add-in " + addIn + ": " + x);
					}
				}
			};
			System.Windows.Forms.Application.Run(form);
		}
	}

	class FloatForm : Form
	{
		internal FloatForm()
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
		}
	}

	/// <summary>
	/// The child window of a display (its symbols as boxes: a value symbol shows its tag (or its dataset value and UOM,
	/// or the PI value of the point a relative tag resolved to),
	/// others their tags (a trend of a dataset: each trace's count of values and last value); a click selects a symbol,
	/// Ctrl+click adds one, the selected ones have a thick frame; in run mode hovering one shows its tooltip; text dropped raises OnOleDrop)
	/// or of a book (its entries; double-click runs one).
	/// </summary>
	class DocForm : Form
	{
		internal readonly Doc Doc;
		internal bool Gone;

		internal DocForm(Doc doc)
		{
			Doc = doc;
			Text = doc.Title;
			FormClosed += (s, e) =>
			{
				Gone = true;
				doc.App.Close(doc);
			};
			if (doc is ProcBook book)
			{
				var list = new ListBox { Dock = DockStyle.Fill };
				list.Items.AddRange(book.Entries.List.Select(x => (object)x.Label).ToArray());
				list.DoubleClick += (s, e) =>
				{
					if (list.SelectedIndex >= 0)
						book.Entries.List[list.SelectedIndex].Execute(true);
				};
				Controls.Add(list);
				ClientSize = new Size(240, 300);
				return;
			}
			var display = (Display)doc;
			DoubleBuffered = true;
			BackColor = Color.White;
			ClientSize = new Size(display.Width, display.Height);
			// Dropped text goes to the display's sinks as a data object, at the point in display units (y upward).
			AllowDrop = true;
			DragEventHandler over = (s, e) => e.Effect = e.Data.GetDataPresent(typeof(string)) ? DragDropEffects.Copy : DragDropEffects.None;
			DragEnter += over;
			DragOver += over;
			DragDrop += (s, e) =>
			{
				Point p = PointToClient(new Point(e.X, e.Y));
				display.Raise("OnOleDrop", new PBDataObject((string)e.Data.GetData(typeof(string))), (int)e.Effect, p.X, display.Height - p.Y, false);
			};
			Paint += (s, e) =>
			{
				e.Graphics.Clear(ColorTranslator.FromWin32(display.BackgroundColor));
				Draw(e.Graphics, display, display.Symbols.List);
				TextRenderer.DrawText(e.Graphics, display.StartTime + " - " + display.EndTime, Font, new Point(4, ClientSize.Height - 18), Color.DimGray);
			};
			MouseClick += (s, e) =>
			{
				Symbol hit = display.Symbols.List.LastOrDefault(x => Box(display, x).Contains(e.Location));
				if ((ModifierKeys & Keys.Control) == 0)
					display.SelectedSymbols.List.Clear();
				if (hit != null && !display.SelectedSymbols.List.Contains(hit))
					display.SelectedSymbols.List.Add(hit);
				display.Raise("SelectionChange");
				Invalidate();
				((MainForm)MdiParent).UpdateStatus();
			};
			// In run mode a double-click in a trend, XY plot or SQC chart drops a cursor there.
			MouseDoubleClick += (s, e) =>
			{
				Symbol at = display.Symbols.List.LastOrDefault(x => Box(display, x).Contains(e.Location));
				if (!doc.App.RunMode || at == null)
					return;
				double fraction = (double)(e.X - at.Left) / at.Width, time = at.UTCStartTime + (at.UTCEndTime - at.UTCStartTime) * fraction;
				if (at is Trend trend)
					trend.DropCursor(time);
				else if (at is XYPlot xyplot)
					xyplot.DropCursor(fraction);
				else if (at is SQCSymbol sqc)
					sqc.DropCursor(time);
			};
			// In run mode the mouse resting on a symbol shows its tooltip, as the display's sinks make it.
			var tip = new ToolTip();
			Symbol hovered = null;
			MouseLeave += (s, e) =>
			{
				hovered = null;
				tip.Hide(this);
			};
			MouseMove += (s, e) =>
			{
				Symbol at = display.Symbols.List.LastOrDefault(y => Box(display, y).Contains(e.Location));
				if (at == hovered)
					return;
				hovered = at;
				string text = at != null && doc.App.RunMode ? display.ToolTipText(at) : "";
				if (text == "")
					tip.Hide(this);
				else
					tip.Show(text, this, e.X + 12, e.Y + 18);
			};
		}

		static Rectangle Box(Display display, Symbol symbol) => new Rectangle(symbol.Left - display.ViewLeft, display.ViewTop - symbol.Top, symbol.Width, symbol.Height);

		internal static void Draw(Graphics g, Display display, IEnumerable<Symbol> symbols)
		{
			foreach (Symbol symbol in symbols)
			{
				Rectangle box = Box(display, symbol);
				using (var frame = new Pen(Color.SteelBlue, display.SelectedSymbols.List.Contains(symbol) ? 3 : 1))
					g.DrawRectangle(frame, box);
				if (symbol is Composite group)
				{
					Draw(g, display, group.GroupedSymbols.List);
					continue;
				}
				string tags = string.Join(", ", symbol.Tags);
				string text = symbol.Type == (int)pbSYMBOLTYPE.pbSymbolValue ? tags : symbol.Kind + " " + symbol.Name + "\n" + tags;
				// A value served by a dataset shows its value and UOM, one of a PI point its snapshot, a trend each trace's count and last value.
				DataPoint first = symbol.Trace(1);
				if (symbol is Value && first != null)
					text = first.Values.Count == 0 ? "" : DataPoint.Text(first.Values.Last().Value) + " " + DataPoint.Text(first.Attribute("UOM"));
				else if (symbol is Value && (symbol.GetResolvedTagName(1) != symbol.GetTagName(1) || symbol.Snapshot(1) != null))
					text = DataPoint.Text(symbol.Snapshot(1)?.Value);
				else if (symbol is Trend && first != null)
					text = symbol.Kind + " " + symbol.Name + string.Concat(symbol.DataPoints.Select(d => "\n" + d.ColumnName + ": " + d.Values.Count + " values"
						+ (d.Values.Count > 0 ? ", last " + DataPoint.Text(d.Values.Last().Value) : "")));
				TextRenderer.DrawText(g, text, DefaultFont, box, Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}
	}
}
