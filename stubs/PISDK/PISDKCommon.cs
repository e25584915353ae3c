// Part of the PI data stand-in: the PI SDK's common library, as far as the project names it.
namespace PISDKCommon
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>Restores an object from its persist string.</summary>
    public interface PIGlobalRestorer
    {
        object RestoreObject(string persistString, object context);
    }

    /// <summary>A list of named values (summaries by name, point and value attributes); enumerating gives NamedValue2 items.</summary>
    [ComImport, Guid("A1B2C3D4-5E6F-4A1B-9C2D-3E4F5A6B7C8D"), CoClass(typeof(NamedValuesClass))]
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

    public interface NamedValue2 : NamedValue
    {
    }

    public class NamedValuesClass : NamedValues
    {
        internal readonly List<INamedValue2> Items = new List<INamedValue2>();

        /// <summary>Sets the value of a name, adding it when new.</summary>
        public void Add(string name, object value)
        {
            Items.RemoveAll(i => i.Name == name);
            Items.Add(new NamedValueClass { Name = name, Value = value });
        }

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    class NamedValueClass : NamedValue2
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
