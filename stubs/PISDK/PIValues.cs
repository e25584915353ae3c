// Part of the PI data stand-in (stands in for the PI SDK's COM library, which no registry serves).
namespace PISDK
{
    using System.Collections;
    using System.Collections.Generic;
    using PISDKCommon;

    /// <summary>A list of archived or snapshot values; the index counts from 1.</summary>
    public interface PIValues : IEnumerable
    {
        PIValue this[int index] { get; }
    }

    public interface IPIValues2 : PIValues
    {
    }

    /// <summary>A value with its time stamp; a failed calculation holds the error code as an int.</summary>
    public interface PIValue
    {
        object Value { get; }
        NamedValues ValueAttributes { get; }
    }

    public interface IPIValue3 : PIValue
    {
    }

    public class PIValuesClass : IPIValues2
    {
        internal readonly List<PIValue> Items = new List<PIValue>();

        public PIValue this[int index] => Items[index - 1];

        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class PIValueClass : IPIValue3
    {
        public object Value { get; set; }
        public NamedValues ValueAttributes { get; set; } = new NamedValuesClass();
    }
}
