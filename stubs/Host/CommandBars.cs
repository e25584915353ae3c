// Part of the host stand-in (stands in for the desktop host program): command bars (tool strips and the menu bar), their controls, and dock windows hosting add-in controls.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PBObjLib;

namespace Host
{
	public class PBCommandBars : Items<PBCommandBar>
	{
		readonly Application app;

		internal PBCommandBars(Application app)
		{
			this.app = app;
			ActiveMenuBar = new PBCommandBar(app, this, "Menu Bar", new MenuStrip()) { BuiltIn = true };
			List.Add(ActiveMenuBar);
		}

		public PBCommandBar ActiveMenuBar { get; }

		public PBCommandBar Add(object name = null, object position = null, object replaceMenuBar = null, object temporary = null)
		{
			var bar = new PBCommandBar(app, this, name as string ?? "Custom " + (Count + 1), new ToolStrip());
			List.Add(bar);
			bar.Position = (pbBarPosition)Convert.ToInt32(position);
			return bar;
		}
	}

	/// <summary>A command bar: a tool strip docked at an edge of the main window, or floating.</summary>
	public class PBCommandBar : Obj
	{
		internal readonly ToolStrip Strip;
		readonly Application app;
		readonly PBCommandBars bars;
		readonly string name;
		pbBarPosition position = pbBarPosition.pbBarTop;
		bool visible = true;

		internal PBCommandBar(Application app, PBCommandBars bars, string name, ToolStrip strip)
		{
			this.app = app;
			this.bars = bars;
			this.name = name;
			Strip = strip;
			strip.Text = name;
			Controls = new PBCommandBarControls(app, strip.Items, strip is MenuStrip);
		}

		internal override string Key => name;

		/// <summary>The host's own menu bar is built in.</summary>
		public bool BuiltIn { get; internal set; }

		public PBCommandBarControls Controls { get; }

		public pbBarPosition Position
		{
			get => position;
			set { position = value; app.Form?.Place(Strip, (int)value, name, visible); }
		}

		public bool Visible
		{
			get => visible;
			set => MainForm.Frame(Strip).Visible = visible = value;
		}

		public int Top { get => MainForm.Frame(Strip).Top; set => MainForm.Frame(Strip).Top = value; }

		public int Left { get => MainForm.Frame(Strip).Left; set => MainForm.Frame(Strip).Left = value; }

		public int Width { get => MainForm.Frame(Strip).Width; set => MainForm.Frame(Strip).Width = value; }

		public int Height { get => MainForm.Frame(Strip).Height; set => MainForm.Frame(Strip).Height = value; }

		public void Delete()
		{
			bars.List.Remove(this);
			MainForm.Detach(Strip);
			Strip.Dispose();
		}
	}

	/// <summary>The controls of a bar or a popup: buttons, popups and ActiveX slots (other types are made buttons).</summary>
	public class PBCommandBarControls : Items<PBCommandBarControl>
	{
		internal readonly Application App;
		readonly ToolStripItemCollection items;
		readonly bool menu;

		internal PBCommandBarControls(Application app, ToolStripItemCollection items, bool menu)
		{
			App = app;
			this.items = items;
			this.menu = menu;
		}

		// Omitted arguments arrive as the defaults here: the proxy hands Type.Missing on to reflection.
		// Before (from 1) puts the control in that place.
		public PBCommandBarControl Add(object type = null, object id = null, object parameter = null, object before = null, object temporary = null) =>
			Add(type == null ? pbControlType.pbControlButton : (pbControlType)Convert.ToInt32(type), "", null, before is int at ? at : 0);

		internal PBCommandBarControl Add(pbControlType type, string caption, Action action = null, int before = 0)
		{
			PBCommandBarControl control;
			if (type == pbControlType.pbControlPopup)
				control = new PBCommandBarPopup(this, menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton());
			else if (type == pbControlType.pbControlActiveX)
				control = new PBCommandBarActiveX(this);
			else
				control = new PBCommandBarButton(this, menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton(), action);
			control.Tool.Text = caption;
			if (before >= 1 && before <= List.Count)
			{
				items.Insert(items.IndexOf(List[before - 1].Tool), control.Tool);
				List.Insert(before - 1, control);
			}
			else
			{
				List.Add(control);
				items.Add(control.Tool);
			}
			return control;
		}

		internal void Remove(PBCommandBarControl control)
		{
			List.Remove(control);
			items.Remove(control.Tool);
		}
	}

	public abstract class PBCommandBarControl : Obj
	{
		internal readonly ToolStripItem Tool;
		readonly PBCommandBarControls owner;

		protected PBCommandBarControl(PBCommandBarControls owner, ToolStripItem tool, Type events = null) : base(events)
		{
			this.owner = owner;
			Tool = tool;
		}

		internal override string Key => Caption;

		static int lastId;

		public int Id { get; internal set; } = ++lastId;

		/// <summary>The control's place (from 1) among its bar's or popup's controls.</summary>
		public int Index => owner.List.IndexOf(this) + 1;

		public string Caption { get => Tool.Text; set => Tool.Text = value; }

		public void Delete()
		{
			owner.Remove(this);
			Tool.Dispose();
		}
	}

	/// <summary>A button; a click raises Click to the sinks, then runs the host's own action unless a sink cancelled it.</summary>
	public class PBCommandBarButton : PBCommandBarControl
	{
		internal PBCommandBarButton(PBCommandBarControls owner, ToolStripItem tool, Action action) : base(owner, tool, typeof(ECommandBarButtonEvents))
		{
			Application = owner.App;
			tool.Click += (s, e) =>
			{
				if (!(bool)Raise("Click", this, false)[1])
					action?.Invoke();
			};
		}

		/// <summary>Showing or hiding a button resizes its bar within the bar panel.</summary>
		public bool Visible
		{
			get => Tool.Available;
			set
			{
				Tool.Available = value;
				if (Tool.Owner?.Parent is ToolStripPanel panel)
				{
					Tool.Owner.Size = Tool.Owner.PreferredSize;
					panel.PerformLayout();
				}
			}
		}

		public string OnAction { get; set; }

		public Application Application { get; }

		public bool Enabled { get => Tool.Enabled; set => Tool.Enabled = value; }

		public string ToolTipText { get => Tool.ToolTipText; set => Tool.ToolTipText = value; }
	}

	public class PBCommandBarPopup : PBCommandBarControl
	{
		internal PBCommandBarPopup(PBCommandBarControls owner, ToolStripDropDownItem tool) : base(owner, tool)
		{
			Controls = new PBCommandBarControls(owner.App, tool.DropDownItems, true);
		}

		public PBCommandBarControls Controls { get; }
	}

	/// <summary>A slot in a bar that hosts a control created by ProgId.</summary>
	public class PBCommandBarActiveX : PBCommandBarControl
	{
		internal PBCommandBarActiveX(PBCommandBarControls owner) : base(owner, new ToolStripControlHost(new SlotPanel()))
		{
		}

		// The tool strip sizes the slot to its panel's preferred size, which is the size set here.
		Control Slot => ((ToolStripControlHost)Tool).Control;

		class SlotPanel : Panel
		{
			public override Size GetPreferredSize(Size proposedSize) => Size;
		}

		public object CreateControl(string progId) => Application.Site(Slot, progId, true);

		public int Width { get => Slot.Width; set => Slot.Width = value; }

		public int Height { get => Slot.Height; set => Slot.Height = value; }
	}

	public class PBDockWindows : Items<PBDockWindow>
	{
		readonly Application app;

		internal PBDockWindows(Application app)
		{
			this.app = app;
		}

		public PBDockWindow Add(pbDockWindowType type, object title = null, object position = null, object visible = null)
		{
			var window = new PBDockWindow(app, title as string ?? "", visible == null || Convert.ToBoolean(visible));
			List.Add(window);
			window.Position = (pbDockPosition)Convert.ToInt32(position);
			return window;
		}

		public void Remove(object selector)
		{
			// Of the windows with that title, the one of the display being closed goes first.
			PBDockWindow window = List.FirstOrDefault(w => w.Display != null && w.Display == app.Closing && Equals(w.Title, selector)) ?? Item(selector);
			if (window != null)
			{
				List.Remove(window);
				window.Remove();
			}
		}
	}

	/// <summary>
	/// A dock window: a titled pane at an edge of the main window, or floating, with a View-menu
	/// button under its title that toggles it (left out while an add-in's own entry has that
	/// caption). Setting Visible raises Show.
	/// </summary>
	public class PBDockWindow : Obj
	{
		internal readonly Panel Pane = new Panel { Width = 220, Height = 160 };
		readonly Application app;
		readonly PBCommandBarButton menuButton;
		readonly Label caption = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
		pbDockPosition position;
		bool visible, leftOut;

		internal PBDockWindow(Application app, string title, bool visible) : base(typeof(EPBDockWindow))
		{
			this.app = app;
			this.visible = visible;
			if (app.Name != "PROCBOOK")
				Display = app.Latest;
			Pane.Controls.Add(caption);
			Views = new PBViews(Pane);
			menuButton = (PBCommandBarButton)app.ViewMenu.Controls.Add(pbControlType.pbControlButton, title, () => Visible = !Visible);
			// Left out while another entry has its caption; else it shows as the add-in set it.
			((ToolStripMenuItem)app.ViewMenu.Tool).DropDownOpening += (s, e) =>
			{
				bool other = app.ViewMenu.Controls.List.Any(c => c != menuButton && c.Caption == Title);
				if (!menuButton.Tool.IsDisposed && (other || leftOut))
				{
					menuButton.Visible = !other;
					leftOut = other;
				}
			};
			Title = title;
		}

		internal override string Key => Title;

		/// <summary>The title, shown above the pane, on its floating window and in the View menu.</summary>
		public string Title
		{
			get => caption.Text;
			set
			{
				caption.Text = menuButton.Caption = value;
				if (Pane.Parent is FloatForm floating)
					floating.Text = value;
			}
		}

		public PBViews Views { get; }

		public bool Pinned { get; set; }

		public pbDockPosition Position
		{
			get => position;
			set { position = value; app.Form?.Place(Pane, (int)value, Title, visible); }
		}

		/// <summary>For the alternate host, the display the window belongs to: it shows only while that display is active.</summary>
		internal readonly Display Display;

		public bool Visible
		{
			get => visible;
			set
			{
				if (value == visible)
					return;
				visible = value;
				Show();
				if (Display == null)
					Raise("Show", value, Pinned);
			}
		}

		bool shown;

		internal void Show()
		{
			bool now = visible && (Display == null || Display == app.ActiveDisplay);
			MainForm.Frame(Pane).Visible = now;
			// An alternate host's pane tells its sinks when it shows or hides with its display.
			if (Display != null && now != shown)
				Raise("Show", shown = now, Pinned);
		}

		public int Top { get => MainForm.Frame(Pane).Top; set => MainForm.Frame(Pane).Top = value; }

		public int Left { get => MainForm.Frame(Pane).Left; set => MainForm.Frame(Pane).Left = value; }

		public int Width { get => MainForm.Frame(Pane).Width; set => MainForm.Frame(Pane).Width = value; }

		public int Height { get => MainForm.Frame(Pane).Height; set => MainForm.Frame(Pane).Height = value; }

		internal void Remove()
		{
			MainForm.Detach(Pane);
			menuButton.Delete();
		}
	}

	public class PBViews : Items<PBControlView>
	{
		readonly Panel pane;

		internal PBViews(Panel pane)
		{
			this.pane = pane;
		}

		public PBControlView Add(pbViewType type, object title = null)
		{
			var view = new PBControlView(pane, title as string ?? "");
			List.Add(view);
			return view;
		}

		public void Remove(object selector)
		{
			PBControlView view = Item(selector);
			if (view != null)
			{
				List.Remove(view);
				view.Control?.Parent?.Controls.Remove(view.Control);
			}
		}
	}

	public abstract class PBView : Obj
	{
	}

	/// <summary>A view of a dock window: it sites one control created by ProgId in the pane.</summary>
	public class PBControlView : PBView
	{
		readonly Panel pane;
		readonly string title;
		internal Control Control;

		internal PBControlView(Panel pane, string title)
		{
			this.pane = pane;
			this.title = title;
		}

		internal override string Key => title;

		public object CreateControl(string progId) => Control = Application.Site(pane, progId);
	}
}
