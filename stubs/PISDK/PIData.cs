// Part of the PI data stand-in: a point's archive (PIData), with summaries computed from the archived values read from pidata.xml.
namespace PISDK
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using PISDKCommon;
    using PITimeServer;

    /// <summary>Which values at the ends of a range a read takes: those inside, or also the ones just outside.</summary>
    public enum BoundaryTypeConstants
    {
        btAuto = 0,
        btInside = 1,
        btOutside = 2,
        btNone = 3,
    }

    public enum FilteredViewConstants
    {
        fvNoFilter = 0,
        fvRemoveFiltered = 1,
    }

    public enum DataMergeConstants
    {
        dmReplaceDuplicates = 1,
    }

    /// <summary>One summary, named as in Summaries' result (asCount is "COUNT").</summary>
    public enum ArchiveSummaryTypeConstants
    {
        asCount = 1,
    }

    /// <summary>asAll asks for every summary: TOTAL, MINIMUM, MAXIMUM, STDDEV, RANGE, AVERAGE, COUNT, PSTDDEV.</summary>
    public enum ArchiveSummariesTypeConstants
    {
        asAll = 0xFFFF,
    }

    public enum CalculationBasisConstants
    {
        cbTimeWeighted = 0,
        cbEventWeighted = 1,
    }

    public interface PIData
    {
        NamedValues Summaries(object StartTime, object EndTime, BoundaryTypeConstants BoundaryType, ArchiveSummariesTypeConstants SummaryType, int NumberOfIntervals, CalculationBasisConstants CalcBasis, object AsynchStatus);
        PIValue Summary(object StartTime, object EndTime, ArchiveSummaryTypeConstants SummaryType, CalculationBasisConstants CalcBasis, object AsynchStatus);
        PIValues RecordedValues(object StartTime, object EndTime, BoundaryTypeConstants BoundaryType, string FilterExp, FilteredViewConstants ShowFiltered, object AsynchStatus);
    }

    class PIDataClass : PIData
    {
        /// <summary>The value a summary holds when it can't be calculated (no values in the range).</summary>
        internal const int CalcFailed = -2147219947;
        static readonly string[] names = { "TOTAL", "MINIMUM", "MAXIMUM", "STDDEV", "RANGE", "AVERAGE", "COUNT", "PSTDDEV" };
        readonly PIPointClass point;

        internal PIDataClass(PIPointClass point)
        {
            this.point = point;
        }

        /// <summary>A time given as a PI time string (read in the server's zone), a PITime or UTC seconds.</summary>
        internal double Seconds(object time) => time is string s ? PITimeText.Parse(s, PITimeText.Now, point.Server.PITimeZoneInfo)
            : time is PITime t ? t.UTCSeconds : Convert.ToDouble(time);

        /// <summary>The numeric archived values, in time order.</summary>
        List<KeyValuePair<double, double>> Numbers => point.Values.Where(v => v.Value is double).Select(v => new KeyValuePair<double, double>(v.Key, (double)v.Value)).ToList();

        /// <summary>Each summary over NumberOfIntervals equal intervals of the range, one PIValue per interval.</summary>
        public NamedValues Summaries(object StartTime, object EndTime, BoundaryTypeConstants BoundaryType, ArchiveSummariesTypeConstants SummaryType, int NumberOfIntervals, CalculationBasisConstants CalcBasis, object AsynchStatus)
        {
            double start = Seconds(StartTime), end = Seconds(EndTime);
            var lists = names.ToDictionary(n => n, n => new PIValuesClass());
            List<KeyValuePair<double, double>> all = Numbers;
            for (int i = 0; i < NumberOfIntervals; i++)
            {
                double a = start + (end - start) * i / NumberOfIntervals, b = start + (end - start) * (i + 1) / NumberOfIntervals;
                foreach (KeyValuePair<string, PIValueClass> s in Interval(all, a, b, CalcBasis == CalculationBasisConstants.cbEventWeighted))
                {
                    s.Value.TimeStamp = new PITimeClass { UTCSeconds = a };
                    lists[s.Key].Items.Add(s.Value);
                }
            }
            var result = new NamedValuesClass();
            foreach (string n in names)
                result.Add(n, lists[n]);
            return result;
        }

        public PIValue Summary(object StartTime, object EndTime, ArchiveSummaryTypeConstants SummaryType, CalculationBasisConstants CalcBasis, object AsynchStatus)
        {
            foreach (INamedValue2 s in Summaries(StartTime, EndTime, BoundaryTypeConstants.btAuto, ArchiveSummariesTypeConstants.asAll, 1, CalcBasis, AsynchStatus))
                if (s.Name == SummaryType.ToString().Substring(2).ToUpperInvariant())
                    return ((PIValues)s.Value)[1];
            return null;
        }

        /// <summary>The archived values in the range, with their attributes; btOutside widens it to the values at or just outside its ends.</summary>
        public PIValues RecordedValues(object StartTime, object EndTime, BoundaryTypeConstants BoundaryType, string FilterExp, FilteredViewConstants ShowFiltered, object AsynchStatus)
        {
            double start = Seconds(StartTime), end = Seconds(EndTime);
            if (start > end)
            {
                double t = start;
                start = end;
                end = t;
            }
            int first = point.Values.FindIndex(v => v.Key >= start), last = point.Values.FindLastIndex(v => v.Key <= end);
            if (first < 0)
                first = point.Values.Count;
            // Outside: from the last value at or before the start to the first at or after the end.
            if (BoundaryType == BoundaryTypeConstants.btOutside)
            {
                first = Math.Max(point.Values.FindLastIndex(v => v.Key <= start), 0);
                int after = point.Values.FindIndex(v => v.Key >= end);
                last = after < 0 ? point.Values.Count - 1 : after;
            }
            var values = new PIValuesClass();
            for (int i = first; i <= last; i++)
                values.Items.Add(point.Archived(i));
            return values;
        }

        IEnumerable<KeyValuePair<string, PIValueClass>> Interval(List<KeyValuePair<double, double>> all, double a, double b, bool eventWeighted)
        {
            List<KeyValuePair<double, double>> inside = all.Where(v => v.Key >= a && v.Key <= b).ToList();
            int n = inside.Count;
            if (n == 0)
                return names.Select(name => Result(name, CalcFailed));
            KeyValuePair<double, double> min = inside.Aggregate((x, y) => y.Value < x.Value ? y : x), max = inside.Aggregate((x, y) => y.Value > x.Value ? y : x);

            // The time-weighted series: the values inside, with the value at each end of the range where it is known.
            var series = new List<KeyValuePair<double, double>>(inside);
            double? first = point.At(a)?.Value as double?, last = point.At(b)?.Value as double?;
            if (first != null && inside[0].Key > a)
                series.Insert(0, new KeyValuePair<double, double>(a, first.Value));
            if (last != null && inside[n - 1].Key < b)
                series.Add(new KeyValuePair<double, double>(b, last.Value));
            double total = Integral(series, x => x);
            double span = series[series.Count - 1].Key - series[0].Key;

            double average, variance;
            if (eventWeighted || span == 0)
            {
                average = inside.Average(v => v.Value);
                variance = inside.Sum(v => (v.Value - average) * (v.Value - average)) / n;
            }
            else
            {
                average = total / span;
                double mean = average;
                variance = Integral(series, x => x - mean, true) / span;
            }
            return new[]
            {
                Result("TOTAL", total / 86400),
                Result("MINIMUM", min.Value, "TimeOfMinVal", min.Key),
                Result("MAXIMUM", max.Value, "TimeOfMaxVal", max.Key),
                Result("STDDEV", n > 1 ? Math.Sqrt(variance * n / (n - 1)) : (object)CalcFailed),
                Result("RANGE", max.Value - min.Value),
                Result("AVERAGE", average),
                Result("COUNT", (double)n),
                Result("PSTDDEV", Math.Sqrt(variance)),
            };
        }

        /// <summary>The time integral of f(value) (of its square when squared) over the series, held (stepped) or linear between values.</summary>
        double Integral(List<KeyValuePair<double, double>> series, Func<double, double> f, bool squared = false)
        {
            double sum = 0;
            for (int i = 0; i + 1 < series.Count; i++)
            {
                double dt = series[i + 1].Key - series[i].Key, p = f(series[i].Value), q = point.Stepped ? p : f(series[i + 1].Value);
                sum += dt * (squared ? (p * p + p * q + q * q) / 3 : (p + q) / 2);
            }
            return sum;
        }

        static KeyValuePair<string, PIValueClass> Result(string name, object value, string timeName = null, double time = 0)
        {
            var result = new PIValueClass { Value = value };
            if (timeName != null)
                ((NamedValuesClass)result.ValueAttributes).Add(timeName, new PITimeClass { UTCSeconds = time });
            return new KeyValuePair<string, PIValueClass>(name, result);
        }
    }
}
