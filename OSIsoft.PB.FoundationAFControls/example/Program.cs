// The example caller of the AF controls library: a form with the element browser and the property view side by side,
// on the default system's default database.
using System;
using System.Drawing;
using System.Windows.Forms;
using OSIsoft.AF;

namespace OSIsoft.PB.FoundationAFControls.Example
{
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs and message boxes.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}

	/// <summary>
	/// Holds the system and database pair the browser shows.
	/// </summary>
	class DBConnect : IAFDBConnect
	{
		/// <summary>
		/// The system and database only hold what callers set through the setters; nothing here
		/// connects.
		/// </summary>
		readonly ctlBrowserView browser;
		PISystem system;
		AFDatabase database;

		public DBConnect(ctlBrowserView browser)
		{
			this.browser = browser;
		}

		public void ShowElement(object obj, bool showMsgBox)
		{
			// When asked, shows the path under the form's title, or empty text when obj is not an
			// AFObject.
			if (showMsgBox)
				MessageBox.Show(browser, (obj as AFObject)?.GetPath() ?? "", browser.FindForm().Text);
		}

		public void UpgradeSymbols()
		{
			browser.SetUpgraded(true);
		}

		public PISystem GetPISystem() { return system; }

		public void SetPISystem(PISystem sys) { system = sys; }

		public AFDatabase GetAFDatabase() { return database; }

		public void SetAFDatabase(AFDatabase db) { database = db; }
	}

	class ExampleForm : Form
	{
		readonly ctlBrowserView browser = new ctlBrowserView { Dock = DockStyle.Left, Width = 300 };
		readonly ctlPropertyView properties = new ctlPropertyView { Dock = DockStyle.Fill };

		public ExampleForm()
		{
			Text = "AF controls example";
			ClientSize = new Size(800, 450);
			Controls.Add(properties);
			// The browser is added last so it docks left first and the property view fills the
			// rest.
			Controls.Add(browser);

			DBConnect connect = new DBConnect(browser);
			browser.Connect = connect;
			PISystem system = new PISystems().DefaultPISystem;
			browser.Database = system.Databases.DefaultDatabase;
			browser.SetUpgraded(false);
			// The browser starts out showing whether the default system is already connected.
			browser.ConnectStatus(system.ConnectionInfo.IsConnected);
			browser.Reconnect += (sender, e) =>
			{
				// The system is read back from connect, so this uses whatever SetPISystem last
				// stored there.
				connect.GetPISystem().Connect(false, this);
				browser.ConnectStatus(true);
				browser.SetDisplayActive(true);
			};
			// A double-clicked element fills the property view, and a double-clicked property
			// shows its path.
			browser.ElementDoubleClick += (sender, e) => properties.afObject = e.afObject;
			properties.ItemDoubleClick += (sender, e) => MessageBox.Show(this, e.afObject?.GetPath() ?? "", Text);
		}
	}
}
