// Part of the PI data stand-in: a server's module database, read from the <module> elements of pidata.xml.
namespace PISDK
{
    using System.Xml.Linq;

    public interface PIModuleDB
    {
        PIModules PIModules { get; }
    }

    public interface PIModules
    {
        PIModule this[string name] { get; }
    }

    public interface PIModule
    {
        PIModules PIModules { get; }
        PIProperties PIProperties { get; }
    }

    public interface PIProperties
    {
        PIProperty this[string name] { get; }
    }

    public interface PIProperty
    {
        object Value { get; }
    }

    /// <summary>The top modules of a server; an unknown name throws as the SDK does.</summary>
    class PIModuleDBClass : PIModuleDB
    {
        public PIModules PIModules { get; } = new PIModulesClass();
    }

    class PIModulesClass : Named<PIModule>, PIModules
    {
        /// <summary>Adds the &lt;module name=&gt; children of an element, with their &lt;property name= value=&gt;
        /// children and their own modules.</summary>
        internal void Read(XElement x)
        {
            foreach (XElement m in x.Elements("module"))
            {
                var module = new PIModuleClass();
                module.Modules.Read(m);
                foreach (XElement p in m.Elements("property"))
                    module.Properties.Items[(string)p.Attribute("name")] = new PIPropertyClass { Value = (string)p.Attribute("value") };
                Items[(string)m.Attribute("name")] = module;
            }
        }
    }

    class PIModuleClass : PIModule
    {
        internal readonly PIModulesClass Modules = new PIModulesClass();
        internal readonly PIPropertiesClass Properties = new PIPropertiesClass();
        public PIModules PIModules => Modules;
        public PIProperties PIProperties => Properties;
    }

    class PIPropertiesClass : Named<PIProperty>, PIProperties
    {
    }

    class PIPropertyClass : PIProperty
    {
        public object Value { get; set; }
    }
}
