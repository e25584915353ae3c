// Part of the PI data stand-in (stands in for the PI SDK's COM library, which no registry serves).
namespace PISDK
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using PISDKCommon;
    using PITimeServer;

    public enum DirectionConstants
    {
        dForward = 1,
        dBackward = -1,
    }

    /// <summary>The quality flags GetValueArrays gives per value.</summary>
    [Flags]
    public enum pdDataQuality
    {
        pdDataQualityQuestionable = 1,
        pdDataQualitySubstituted = 2,
        pdDataQualityAnnotated = 4,
    }

    /// <summary>A list of archived or snapshot values; the index counts from 1, in the order Direction gives.</summary>
    [ComImport, Guid("A5D5C83B-3A4C-4D50-8B2F-2E1F5B2C9A11"), CoClass(typeof(PIValuesClass))]
    public interface PIValues : IEnumerable
    {
        PIValue this[int index] { get; }
        int Count { get; }
        DirectionConstants Direction { get; set; }
        bool ReadOnly { get; set; }
        void Add(object TimeStamp, object Value, NamedValues ValueAttributes);
        void Insert(PIValue Value);
    }

    public interface IPIValues2 : PIValues
    {
        /// <summary>The values, their times in UTC seconds and their quality flags, in Direction order.</summary>
        void GetValueArrays(out Array Values, out Array TimeStamps, out Array Qualities);
    }

    /// <summary>A value with its time stamp; a failed calculation holds the error code as an int.</summary>
    public interface PIValue
    {
        object Value { get; set; }
        PITime TimeStamp { get; }
        NamedValues ValueAttributes { get; }
        bool IsGood();
    }

    public interface IPIValue3 : PIValue
    {
    }

    public class PIValuesClass : IPIValues2
    {
        internal readonly List<PIValue> Items = new List<PIValue>();

        public DirectionConstants Direction { get; set; } = DirectionConstants.dForward;

        public bool ReadOnly { get; set; }

        List<PIValue> Ordered => Direction == DirectionConstants.dBackward ? Enumerable.Reverse(Items).ToList() : Items;

        public PIValue this[int index] => Ordered[index - 1];

        public int Count => Items.Count;

        /// <summary>Adds a value in time order (a time as a PITime, a PI time string or UTC seconds).</summary>
        public void Add(object TimeStamp, object Value, NamedValues ValueAttributes) => Insert(new PIValueClass
        {
            TimeStamp = new PITimeClass { UTCSeconds = TimeStamp is PITime t ? t.UTCSeconds : TimeStamp is string s ? new PITimeFormatClass { InputString = s }.UTCSeconds : Convert.ToDouble(TimeStamp) },
            Value = Value,
            ValueAttributes = ValueAttributes ?? new NamedValuesClass(),
        });

        public void Insert(PIValue Value)
        {
            int at = Items.FindIndex(v => v.TimeStamp.UTCSeconds > Value.TimeStamp.UTCSeconds);
            Items.Insert(at < 0 ? Items.Count : at, Value);
        }

        public void GetValueArrays(out Array Values, out Array TimeStamps, out Array Qualities)
        {
            List<PIValue> list = Ordered;
            Values = list.Select(v => v.Value).ToArray();
            TimeStamps = list.Select(v => (object)v.TimeStamp.UTCSeconds).ToArray();
            // The high bit marks a digital state.
            Qualities = list.Select(v => (object)((int)PIValueClass.Quality(v) | (v.Value is DigitalState ? int.MinValue : 0))).ToArray();
        }

        public IEnumerator GetEnumerator() => Ordered.GetEnumerator();
    }

    public class PIValueClass : IPIValue3
    {
        public object Value { get; set; }
        public PITime TimeStamp { get; set; }
        public NamedValues ValueAttributes { get; set; } = new NamedValuesClass();

        /// <summary>A number is good; a digital state, or its text (such as "Bad Input"), is not.</summary>
        public bool IsGood() => !(Value is string || Value is DigitalState);

        internal static pdDataQuality Quality(PIValue v)
        {
            pdDataQuality q = 0;
            foreach (INamedValue2 a in v.ValueAttributes)
                if (a.Value is bool on && on && Enum.TryParse("pdDataQuality" + a.Name, true, out pdDataQuality flag))
                    q |= flag;
            return q;
        }

        /// <summary>The point's last archived value at or before now (its snapshot), or null when it has none.</summary>
        public static PIValue Snapshot(PIPoint point)
        {
            KeyValuePair<double, object>? last = ((PIPointClass)point).Last(PITimeServer.PITimeText.Now);
            if (last == null)
                return null;
            return new PIValueClass { Value = last.Value.Value, TimeStamp = new PITimeServer.PITimeFormatClass { UTCSeconds = last.Value.Key } };
        }
    }

    public interface PIMessageLog
    {
        void PutString(string message);
    }

    /// <summary>Appends each message, with its time, to the file the setting PISDK_LOG names, else
    /// pisdk.log in the temporary folder.</summary>
    class PIMessageLogClass : PIMessageLog
    {
        internal static string File => Environment.GetEnvironmentVariable("PISDK_LOG") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pisdk.log");

        public void PutString(string message)
        {
            lock (typeof(PIMessageLogClass))
                System.IO.File.AppendAllText(File, DateTime.Now.ToString("dd-MMM-yy HH:mm:ss") + " " + message + Environment.NewLine);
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
