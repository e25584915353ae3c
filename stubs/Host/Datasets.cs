// Part of the host stand-in (stands in for the desktop host program): datasets that add-ins register, the data
// points that bind symbol tags to them, and the collections the providers are handed.
// (Symbols.cs holds the datasets and columns a display file names.)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PBObjLib;
using PISDK;
using PITimeServer;

namespace Host
{
	/// <summary>The application's datasets are those add-ins register: Add initializes the provider and puts its entries
	/// in the Datasets menu.</summary>
	public partial class Datasets
	{
		internal Application App;

		/// <summary>
		/// A display's datasets (no App) take a dataset of the type, with no settings yet: 1 ODBC, 2 PI
		/// summary, 4 PI expression, else an add-in's.
		/// </summary>
		public Dataset Add(string name, object provider, bool step, int interval, bool visible, int type)
		{
			if (App == null)
			{
				Dataset added = Dataset.Read(new XElement("dataset", new XAttribute("name", name), new XAttribute("stepped", step), new XAttribute("refresh", interval), new XAttribute("visible", visible),
					new XAttribute("kind", type == 1 ? "odbc" : type == 2 ? "summary" : type == 4 ? "expression" : "addin")));
				List.Add(added);
				return added;
			}
			var dataset = new AddInDataset(App, name, (IDataProvider3)provider, step, interval, visible);
			List.Add(dataset);
			dataset.Provider.Initialize((PBObjLib.Dataset)Proxy.Wrap(dataset));
			if (dataset.Provider.HasColumnConfiguration())
				dataset.Menu.Add(App.DatasetsMenu.Controls.Add(pbControlType.pbControlButton, dataset.Provider.GetMenuItem(), () => App.ConfigureColumns(dataset)));
			if (dataset.Provider.HasConfiguration())
				dataset.Menu.Add(App.DatasetsMenu.Controls.Add(pbControlType.pbControlButton, name + " settings...", dataset.Provider.ShowConfiguration));
			foreach (Display display in App.Displays.List)
				display.Bind();
			return dataset;
		}

		public void Remove(object selector)
		{
			var dataset = Item(selector) as AddInDataset;
			if (dataset == null)
				return;
			List.Remove(dataset);
			dataset.Close();
			foreach (PBCommandBarControl entry in dataset.Menu)
				entry.Delete();
			dataset.Provider.Terminate();
		}

		/// <summary>The dataset a tag "NAME.column" names, else null.</summary>
		internal AddInDataset Of(string tag) => tag.IndexOf('.') > 0 ? Item(tag.Substring(0, tag.IndexOf('.'))) as AddInDataset : null;
	}

	public partial class Dataset
	{
		int refreshInterval;
		internal Timer Timer;

		/// <summary>The interval (ms) of the timer that refreshes a registered dataset.</summary>
		public int RefreshInterval
		{
			get => refreshInterval;
			set
			{
				refreshInterval = value;
				if (Timer != null)
					Timer.Interval = Math.Max(1, value);
			}
		}
	}

	/// <summary>A dataset an add-in registered: its provider, the data points bound to it, and a timer that calls the
	/// provider's Refresh.</summary>
	public partial class AddInDataset
	{
		internal readonly IDataProvider3 Provider;
		internal readonly List<PBCommandBarControl> Menu = new List<PBCommandBarControl>();

		internal AddInDataset(Application app, string name, IDataProvider3 provider, bool step, int interval, bool visible)
			: this(new XElement("dataset", new XAttribute("name", name), new XAttribute("refresh", interval), new XAttribute("stepped", step), new XAttribute("visible", visible)))
		{
			Provider = provider;
			if (app.Form != null)
			{
				Timer = new Timer { Interval = Math.Max(1, interval) };
				Timer.Tick += (s, e) =>
				{
					Provider.Refresh();
					app.Form?.UpdateStatus();
				};
				Timer.Start();
			}
		}

		/// <summary>Stores the values (PIValues) of the point; null clears them.</summary>
		public void PISDKUpdateData(object values, DataPoint dataPoint)
		{
			if (values == null)
				dataPoint.Values.Clear();
			else
				dataPoint.Store(((PIValues)values).Cast<PIValue>().Select(v => new KeyValuePair<double, object>(v.TimeStamp.UTCSeconds, v.Value)));
			dataPoint.Symbol.Display.Changed();
		}

		public void RefreshDatapoint(DataPoint dataPoint, ref object[] values, ref double[] timestamps, ref int[] flags)
		{
			dataPoint.Store(timestamps.Zip(values, (t, v) => new KeyValuePair<double, object>(t, v)));
			dataPoint.Symbol.Display.Changed();
		}

		internal void Close()
		{
			Timer?.Dispose();
			foreach (DataPoint dataPoint in DataPoints.List)
				dataPoint.Symbol.DataPoints.Remove(dataPoint);
			DataPoints.List.Clear();
		}
	}

	/// <summary>A tag of a symbol that names a dataset: its column (the tag without "NAME."), the column's
	/// attributes from the provider, and the values the provider sent.</summary>
	public partial class DataPoint
	{
		internal readonly List<KeyValuePair<double, object>> Values = new List<KeyValuePair<double, object>>();
		internal PBNamedValues Attributes;

		internal DataPoint(AddInDataset dataset, Symbol symbol, string columnName, int trace) : this(dataset, columnName)
		{
			Symbol = symbol;
			Trace = trace;
		}

		/// <summary>The position (from 1) of the tag among the symbol's tags.</summary>
		internal readonly int Trace;

		internal AddInDataset Source => (AddInDataset)Dataset;

		public Symbol Symbol { get; }

		public bool Updating { get; internal set; } = true;

		internal PBObjLib.DataPoint View => (PBObjLib.DataPoint)Proxy.Wrap(this);

		/// <summary>New values replace the ones held from the first new time on; those after the symbol's end time
		/// are not shown.</summary>
		internal void Store(IEnumerable<KeyValuePair<double, object>> values)
		{
			double end = Symbol.UTCEndTime + 1;
			List<KeyValuePair<double, object>> added = values.Where(v => v.Key <= end).OrderBy(v => v.Key).ToList();
			if (added.Count > 0)
				Values.RemoveAll(v => v.Key >= added[0].Key);
			Values.AddRange(added);
		}

		/// <summary>The provider's attribute of the column, or null.</summary>
		internal object Attribute(string name) => Attributes?.Item(name)?.Value;

		/// <summary>Validates the column, asks its attributes, then reads its values over the display's times by the
		/// newest contract the provider has: one value for a value or bar, all for a trend.</summary>
		internal void Read()
		{
			IDataProvider3 provider = Source.Provider;
			Attributes = new PBNamedValues();
			if (!provider.IsColumnValid(View))
				return;
			foreach (string name in new[] { "ZERO", "SPAN", "Type", "UOM", "Stepped" })
				Attributes.Add(name, null);
			var attributes = (PBObjLib.PBNamedValues)Proxy.Wrap(Attributes);
			provider.GetColumnAttributes(ref attributes, View);
			int start = (int)Symbol.Seconds(Symbol.Display.StartTime), end = (int)Symbol.Seconds(Symbol.Display.EndTime);
			int max = Symbol.Type == (int)pbSYMBOLTYPE.pbSymbolTrend ? 0 : 1;
			if (provider is IDataProvider4 arrays)
			{
				arrays.GetDataAsArrays(out object[] values, out double[] timestamps, out int[] flags, View, start, end, max, false);
				Store(timestamps.Zip(values, (t, v) => new KeyValuePair<double, object>(t, v)));
			}
			else
			{
				PIValues values = null;
				if (provider is IDataProvider4_v3_7 reentrant)
					reentrant.GetData2(ref values, View, start, end, max, false);
				else
					provider.GetData(ref values, View, start, end, max);
				Source.PISDKUpdateData(values, this);
			}
		}

		/// <summary>The text of a value: a digital state's name, a number with two decimals at most.</summary>
		internal static string Text(object value) => value is DigitalState state ? state.Name : value is PITime time
			? PITimeFormat(time.UTCSeconds) : value is double || value is float ? Convert.ToDouble(value).ToString("0.##") : Convert.ToString(value);

		internal static string PITimeFormat(double utcSeconds) => new PITimeFormatClass { UTCSeconds = utcSeconds }.OutputString;
	}

	/// <summary>The columns a provider's column configuration edits.</summary>
	public class Columns : Obj, IEnumerable
	{
		internal readonly List<string> List;

		internal Columns(IEnumerable<string> columns)
		{
			List = columns.ToList();
		}

		public int Count => List.Count;

		public string Item(object selector) => List[Convert.ToInt32(selector) - 1];

		public void Add(string column) => List.Add(column);

		public void Remove(object selector) => List.RemoveAt(Convert.ToInt32(selector) - 1);

		public void RemoveAll() => List.Clear();

		public IEnumerator GetEnumerator() => List.GetEnumerator();
	}
}
