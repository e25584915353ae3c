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
        PITimeServer.PITimeFormat TimeStamp { get; }
        bool IsGood();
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
        public PITimeServer.PITimeFormat TimeStamp { get; set; } = new PITimeServer.PITimeFormatClass();

        /// <summary>A number is good; a digital state text (such as "Bad Input") is not.</summary>
        public bool IsGood() => !(Value is string);

        /// <summary>The point's last archived value at or before now (its snapshot), or null when it has none.</summary>
        public static PIValue Snapshot(PIPoint point)
        {
            var values = ((PIPointClass)point).Values;
            double now = PITimeServer.PITimeText.Now;
            int i = values.FindLastIndex(v => v.Key <= now);
            if (i < 0)
                return null;
            return new PIValueClass { Value = values[i].Value, TimeStamp = new PITimeServer.PITimeFormatClass { UTCSeconds = values[i].Key } };
        }
    }

    /// <summary>Point types under the names the converter uses; the codes are PointTypeConstants'.</summary>
    public enum PIPointType
    {
        TYPEINT16 = 6,
        TYPEINT32 = 8,
        TYPEINT64 = 10,
        TYPEDIGITAL = 101,
        TYPEBLOB = 102,
        TYPESTRING = 105,
        TYPEINTDIN = 201,
        TYPEINTHEX = 202,
        TYPEINTOCT = 203,
    }
}
