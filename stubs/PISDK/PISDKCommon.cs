// Part of the PI data stand-in: the PI SDK's common library, as far as the project names it.
namespace PISDKCommon
{
    using System.Collections;
    using System.Collections.Generic;

    public interface PIGlobalRestorer
    {
    }

    /// <summary>A list of named values (summaries by name, value attributes); enumerating gives INamedValue2 items.</summary>
    public interface NamedValues : IEnumerable
    {
    }

    public interface INamedValue2
    {
        string Name { get; }
        object Value { get; }
    }

    public class NamedValuesClass : NamedValues
    {
        internal readonly List<INamedValue2> Items = new List<INamedValue2>();

        internal void Add(string name, object value) => Items.Add(new NamedValueClass { Name = name, Value = value });

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    class NamedValueClass : INamedValue2
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
