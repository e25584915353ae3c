// Part of the host stand-in (stands in for the desktop host program): what a display holds beside
// its plain symbols (more symbol kinds with their drawing settings, layers, named values, datasets, code
// modules), read from the display file. Each class shows through the proxy as the PBObjLib or
// PBSymLib type of its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Host
{
	/// <summary>A symbol's points: points="x,y x,y ..." in display coordinates, counted from 1.</summary>
	[System.Reflection.DefaultMember("Item")]
	public class Endpoints : Items<Endpoint>
	{
		internal Endpoints(string points)
		{
			foreach (string pair in (points ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] xy = pair.Split(',');
				List.Add(new Endpoint { x = int.Parse(xy[0], CultureInfo.InvariantCulture), y = int.Parse(xy[1], CultureInfo.InvariantCulture) });
			}
		}

		public void Add(int x, int y) => List.Add(new Endpoint { x = x, y = y });
	}

	public class Endpoint : Obj
	{
		public int x { get; set; }
		public int y { get; set; }
	}

	/// <summary>Line weight (1 very thin ... 5 very thick) and line ends (1 start, 2 finish, 3 both).</summary>
	public class LineStyle : Obj
	{
		public int Weight { get; set; } = 1;
		public int End { get; set; }
	}

	/// <summary>Shown as IDualFont.</summary>
	public class Font : Obj
	{
		public string Name { get; set; } = "Arial";
		public int Size { get; set; } = 10;
		public bool Bold { get; set; }
		public bool Italic { get; set; }
	}

	public class Line : Symbol
	{
		internal Line(XElement x) : base(x) => Endpoints = new Endpoints((string)x.Attribute("points"));
		public Endpoints Endpoints { get; }
	}

	public class Polyline : Line
	{
		internal Polyline(XElement x) : base(x) { }
	}

	public class Polygon : Line
	{
		internal Polygon(XElement x) : base(x) { }
	}

	public class Connector : Line
	{
		internal Connector(XElement x) : base(x) { }
	}

	public class Text : Symbol
	{
		internal Text(XElement x) : base(x) => Contents = (string)x.Attribute("text") ?? "";
		public string Contents { get; set; }
	}

	public class Button : Text
	{
		internal Button(XElement x) : base(x) => ButtonDefinition = new ButtonDefinition { Action = (string)x.Attribute("action") ?? "", RelativePath = (string)x.Attribute("action") ?? "" };
		public ButtonDefinition ButtonDefinition { get; }
	}

	public class ButtonDefinition : Obj
	{
		public string Action { get; set; }
		public string RelativePath { get; set; }
	}

	/// <summary>An arc of the ellipse that fills the symbol, from StartAngle to EndAngle (degrees, counter-clockwise from 3 o'clock).</summary>
	public class Arc : Symbol
	{
		internal Arc(XElement x) : base(x)
		{
			StartAngle = (int?)x.Attribute("start") ?? 0;
			EndAngle = (int?)x.Attribute("end") ?? 90;
		}

		public int StartAngle { get; set; }
		public int EndAngle { get; set; }

		/// <summary>The points where the arc starts and ends, and its centre.</summary>
		public Endpoints svgEndpoints2
		{
			get
			{
				Func<int, string> at = a => ((int)Math.Round(Left + Width / 2.0 + Width / 2.0 * Math.Cos(a * Math.PI / 180))).ToString(CultureInfo.InvariantCulture) + "," +
					((int)Math.Round(Top - Height / 2.0 + Height / 2.0 * Math.Sin(a * Math.PI / 180))).ToString(CultureInfo.InvariantCulture);
				return new Endpoints(at(StartAngle) + " " + at(EndAngle) + " " + (Left + Width / 2).ToString(CultureInfo.InvariantCulture) + "," + (Top - Height / 2).ToString(CultureInfo.InvariantCulture));
			}
		}
	}

	/// <summary>A picture from the file image= (next to the display file); SaveAs writes it in the format asked (0 JPEG, 1 BMP, 5 PNG).</summary>
	public class Bitmap : Symbol
	{
		string image;

		internal Bitmap(XElement x) : base(x) => image = (string)x.Attribute("image") ?? "";

		/// <summary>Takes the picture from the file.</summary>
		public void Load(string fileName) => image = fileName;

		public bool SaveAs(string fileName, ref object format, bool overwrite)
		{
			using (var picture = new System.Drawing.Bitmap(image))
				picture.Save(fileName, Convert.ToInt32(format) == 0 ? System.Drawing.Imaging.ImageFormat.Jpeg : Convert.ToInt32(format) == 1 ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
			return true;
		}
	}

	public class Layer : Obj
	{
		internal Layer(string name)
		{
			Name = name;
			LayerSymbols = new LayerSymbols(this);
		}
		internal override string Key => Name;
		public string Name { get; }
		public bool Active { get; set; }
		public bool Locked { get; set; }
		public bool Visible { get; set; } = true;
		public PBNamedValues NamedValues { get; } = new PBNamedValues();
		public LayerSymbols LayerSymbols { get; }
	}

	public class Layers : Items<Layer>
	{
		/// <summary>A new layer; a display's layer names are unique, so an existing name gives that layer.</summary>
		public Layer Add(string name, object selector = null)
		{
			Layer layer = Item(name);
			if (layer == null)
				List.Add(layer = new Layer(name));
			return layer;
		}
	}

	/// <summary>A layer's symbols; a symbol added has the layer among its own.</summary>
	public class LayerSymbols : Items<Symbol>
	{
		readonly Layer layer;

		internal LayerSymbols(Layer layer) => this.layer = layer;

		public void Add(object symbol)
		{
			List.Add((Symbol)symbol);
			((Symbol)symbol).Layers.List.Add(layer);
		}
	}

	public class PBNamedValue : Obj
	{
		internal override string Key => Name;
		public string Name { get; set; }
		public object Value { get; set; }
	}

	/// <summary>name/value pairs: &lt;namedvalue name= value=/&gt; children.</summary>
	public class PBNamedValues : Items<PBNamedValue>
	{
		internal void Read(XElement x) => List.AddRange(x.Elements("namedvalue").Select(v => new PBNamedValue { Name = (string)v.Attribute("name"), Value = (string)v.Attribute("value") }));

		public PBNamedValue Add(string name, object value)
		{
			var item = new PBNamedValue { Name = name, Value = value };
			List.Add(item);
			return item;
		}

		public void Remove(object selector) => List.Remove(Item(selector));

		/// <summary>The values as &lt;namedvalue name= value=/&gt; elements.</summary>
		internal IEnumerable<XElement> Elements() => List.Select(v => new XElement("namedvalue", new XAttribute("name", v.Name), new XAttribute("value", Convert.ToString(v.Value ?? ""))));
	}

	/// <summary>
	/// A dataset: &lt;dataset kind="odbc|summary|expression" name= description= refresh= stepped=
	/// visible= .../&gt; with &lt;column name=/&gt; and &lt;placeholder name= type= value=/&gt; children.
	/// </summary>
	public partial class Dataset : Obj
	{
		internal Dataset(XElement x, int type)
		{
			Type = type;
			Name = (string)x.Attribute("name");
			Description = (string)x.Attribute("description") ?? "";
			refreshInterval = (int?)x.Attribute("refresh") ?? 0;
			Stepped = (bool?)x.Attribute("stepped") ?? false;
			Visible = (bool?)x.Attribute("visible") ?? true;
			Placeholders.List.AddRange(x.Elements("placeholder").Select(p => new Placeholder { Name = (string)p.Attribute("name"), Type = (PBObjLib.pidbPlaceholderType)((int?)p.Attribute("type") ?? 1), Value = (string)p.Attribute("value") ?? "" }));
			DataPoints.List.AddRange(x.Elements("column").Select(c => new DataPoint(this, (string)c.Attribute("name"))));
		}

		internal static Dataset Read(XElement x)
		{
			switch ((string)x.Attribute("kind"))
			{
				case "odbc": return new ODBCDataset(x);
				case "summary": return new PISummaryDataset(x);
				case "expression": return new PIExpressionDataset(x);
				default: return new AddInDataset(x);
			}
		}

		internal override string Key => Name;
		public string Name { get; set; }
		public int Type { get; }
		public string Description { get; set; }
		public bool Stepped { get; set; }
		public bool Visible { get; set; }
		public Placeholders Placeholders { get; } = new Placeholders();
		public DataPoints DataPoints { get; } = new DataPoints();
	}

	public class ODBCDataset : Dataset
	{
		internal ODBCDataset(XElement x) : base(x, 1)
		{
			DataSourceName = (string)x.Attribute("dsn") ?? "";
			Query = (string)x.Attribute("query") ?? "";
		}

		public string DataSourceName { get; set; }

		/// <summary>The query; a placeholder is made for each ?name in it that the dataset lacks.</summary>
		public string Query
		{
			get => query;
			set
			{
				query = value;
				foreach (Match name in Regex.Matches(value, @"\?\w+"))
					if (Placeholders.Item(name.Value) == null)
						Placeholders.List.Add(new Placeholder { Name = name.Value, Type = PBObjLib.pidbPlaceholderType.pidbTypeString, Value = "" });
			}
		}
		string query;
	}

	public class PISummaryDataset : Dataset
	{
		internal PISummaryDataset(XElement x) : base(x, 2)
		{
			ServerName = (string)x.Attribute("server") ?? "";
			TagName = (string)x.Attribute("tag") ?? "";
			SyncTime = (string)x.Attribute("sync") ?? "";
			Interval = (string)x.Attribute("interval") ?? "";
		}

		public string ServerName { get; set; }
		public string TagName { get; set; }
		public string SyncTime { get; set; }
		public string Interval { get; set; }
	}

	public class PIExpressionDataset : Dataset
	{
		internal PIExpressionDataset(XElement x) : base(x, 4)
		{
			ServerName = (string)x.Attribute("server") ?? "";
			ColumnName = (string)x.Attribute("column") ?? "";
			Expression = (string)x.Attribute("expression") ?? "";
			SyncTime = (string)x.Attribute("sync") ?? "";
			Interval = (string)x.Attribute("interval") ?? "";
		}

		public string ServerName { get; set; }
		public string ColumnName { get; set; }
		public string Expression { get; set; }
		public string SyncTime { get; set; }
		public string Interval { get; set; }
	}

	public partial class AddInDataset : Dataset
	{
		internal AddInDataset(XElement x) : base(x, 3) { }
	}

	public partial class Datasets : Items<Dataset>
	{
	}

	/// <summary>A dataset's column; its placeholders are the dataset's.</summary>
	public partial class DataPoint : Obj
	{
		internal readonly Dataset Dataset;

		internal DataPoint(Dataset dataset, string column)
		{
			Dataset = dataset;
			ColumnName = column;
		}

		internal override string Key => ColumnName;
		public string ColumnName { get; }
		public Placeholders GetPlaceholders() => Dataset.Placeholders;
		public void SetPlaceholders(Placeholders placeholders) { }
	}

	public class DataPoints : Items<DataPoint>
	{
	}

	/// <summary>A query parameter: Type 0 numeric, 1 string, 2 blob, 3 PI link.</summary>
	public class Placeholder : Obj
	{
		internal override string Key => Name;
		public string Name { get; set; }
		public PBObjLib.pidbPlaceholderType Type { get; set; }
		public string Value { get; set; }

		public void SetValue(string value, int type)
		{
			Value = value;
			Type = (PBObjLib.pidbPlaceholderType)type;
		}
	}

	public class Placeholders : Items<Placeholder>
	{
	}
}
