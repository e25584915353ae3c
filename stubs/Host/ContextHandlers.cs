// Part of the host stand-in (stands in for the desktop host program): the context handlers that add-ins register,
// which resolve a symbol's relative tags ("NAME.reference") against a display's context.
using System.Collections.Generic;
using System.Linq;
using PBObjLib;

namespace Host
{
	/// <summary>The registered context handlers: Add initializes the resolver (false when the name is taken) and,
	/// when it has a configuration, puts its entry in the Datasets menu.</summary>
	public class ContextHandlers : Items<ContextHandler>
	{
		internal Application App;

		public bool Add(string Name, string Description, object Resolver)
		{
			if (Item(Name) != null)
				return false;
			var handler = new ContextHandler(Name, Description, (IContextDataResolver)Resolver);
			List.Add(handler);
			handler.Resolver.Initialize((PBObjLib.ContextHandler)Proxy.Wrap(handler));
			if (handler.Resolver.HasConfiguration() && App != null)
				handler.Menu = App.DatasetsMenu.Controls.Add(pbControlType.pbControlButton, handler.Resolver.MenuItem() + " columns...", () => App.ConfigureColumns(handler));
			return true;
		}

		public void Remove(object vSelector)
		{
			ContextHandler handler = Item(vSelector);
			if (handler == null)
				return;
			List.Remove(handler);
			handler.Menu?.Delete();
			handler.Resolver.Terminate();
		}

		/// <summary>The handler a tag "NAME.reference" names, else null.</summary>
		internal ContextHandler Of(string tag) => tag.IndexOf('.') > 0 ? Item(tag.Substring(0, tag.IndexOf('.'))) : null;
	}

	/// <summary>A context handler: its resolver turns a display's relative references into tags.</summary>
	public class ContextHandler : Obj
	{
		internal readonly IContextDataResolver Resolver;
		internal PBCommandBarControl Menu;

		internal ContextHandler(string name, string description, IContextDataResolver resolver) : base(typeof(EContextHandlerEvents))
		{
			Name = name;
			Description = description;
			Resolver = resolver;
		}

		internal override string Key => Name;

		public string Name { get; }

		public string Description { get; set; }

		/// <summary>Resolves the display's relative tags again, then tells the sinks.</summary>
		public void ContextUpdated(Display Display)
		{
			if (Display.Bound)
				Display.Bind();
			Raise("ContextChanged", Display, this);
		}

		public string get_CurrentContext(Display Display) => Resolver.get_CurrentContext((PBObjLib.Display)Proxy.Wrap(Display));

		/// <summary>The tag a reference resolves to on the display, over the display's times; "" when none.</summary>
		internal string Resolve(Display display, string reference) =>
			Resolver.Resolve((PBObjLib.Display)Proxy.Wrap(display), reference, Symbol.Seconds(display.StartTime), Symbol.Seconds(display.EndTime)) ?? "";
	}
}
