// Part of the PI data stand-in: the PI SDK's common library, as far as the project names it.
namespace PISDKCommon
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>Restores an object from its persist string.</summary>
    public interface PIGlobalRestorer
    {
        object RestoreObject(string persistString, object context);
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

    public interface NamedValue : INamedValue2
    {
    }

    public class NamedValuesClass : NamedValues
    {
        internal readonly List<INamedValue2> Items = new List<INamedValue2>();

        internal void Add(string name, object value) => Items.Add(new NamedValueClass { Name = name, Value = value });

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    class NamedValueClass : NamedValue
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
