// Part of the PI data stand-in: the PI time library (times, PI time strings, time zones, clock sources).
namespace PITimeServer
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    [ComImport, Guid("3C017797-9567-4FEC-98BB-D4961A40161C"), CoClass(typeof(PITimeClass))]
    public interface PITime
    {
        double UTCSeconds { get; set; }
        DateTime LocalDate { get; }
        void SetToCurrent();
    }

    [ComImport, Guid("E1AD79CF-4E96-45F5-BAD2-C96975EA7173"), CoClass(typeof(PITimeFormatClass))]
    public interface PITimeFormat
    {
        string InputString { get; set; }
        double UTCSeconds { get; set; }
        string OutputString { get; }
        DateTime LocalDate { get; }
        PITimeZoneInfo TimeZoneInfo { get; set; }
        bool LocaleIndependent { get; set; }
        string FormatString { get; set; }
    }

    [ComImport, Guid("F22D0D9F-4C2B-47AB-85A2-33DB8F43F5E5"), CoClass(typeof(DynamicTimeClass))]
    public interface DynamicTime
    {
        PITime ReferenceTime { get; set; }
        string InputString { get; set; }
        double UTCSeconds { get; }
        string OutputString { get; }
        bool LocaleIndependent { get; set; }
        PITimeZoneInfo TimeZoneInfo { get; set; }
        void SetClockSource(IClockSource source);
    }

    /// <summary>
    /// No members are defined here. The PI time library's time zone object exposes the zone's
    /// details, while this stub keeps the zone only in PITimeZoneInfoClass's Zone field, which code
    /// elsewhere in the stub reads.
    /// </summary>
    public interface PITimeZoneInfo
    {
    }

    public interface IClockSource
    {
        string Description { get; }
        string Name { get; }
        PITimeZoneInfo TimeZoneInfo { get; }
        double UTCSeconds { get; }
    }

    public class PITimeClass : PITime
    {
        public virtual double UTCSeconds { get; set; }

        public virtual DateTime LocalDate => System.TimeZoneInfo.ConvertTimeFromUtc(PITimeText.Utc(UTCSeconds), System.TimeZoneInfo.Local);

        public void SetToCurrent()
        {
            UTCSeconds = PITimeText.Now;
        }
    }

    /// <summary>Reads a PI time string once, when InputString is set, against the current time.</summary>
    public class PITimeFormatClass : PITimeClass, PITimeFormat
    {
        string input;

        public PITimeZoneInfo TimeZoneInfo { get; set; }
        public bool LocaleIndependent { get; set; }
        public string FormatString { get; set; }

        protected virtual double Now => PITimeText.Now;

        public string InputString
        {
            get { return input; }
            set { base.UTCSeconds = PITimeText.Parse(value, Now, TimeZoneInfo); input = value; }
        }

        public override double UTCSeconds
        {
            get { return base.UTCSeconds; }
            set { base.UTCSeconds = value; input = null; }
        }

        public override DateTime LocalDate => System.TimeZoneInfo.ConvertTimeFromUtc(PITimeText.Utc(UTCSeconds), PITimeText.Zone(TimeZoneInfo));

        public string OutputString => LocalDate.ToString(FormatString?.Replace('#', 'F') ?? (LocaleIndependent ? "dd-MMM-yy HH:mm:ss" : "G"),
            LocaleIndependent ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture);
    }

    /// <summary>Reads its PI time string anew at each UTCSeconds, against the reference time if set,
    /// else the clock source, else the system clock.</summary>
    public class DynamicTimeClass : PITimeFormatClass, DynamicTime
    {
        IClockSource clock;

        public PITime ReferenceTime { get; set; }

        public void SetClockSource(IClockSource source)
        {
            clock = source;
        }

        protected override double Now => ReferenceTime?.UTCSeconds ?? clock?.UTCSeconds ?? base.Now;

        public override double UTCSeconds
        {
            get { return InputString == null ? base.UTCSeconds : PITimeText.Parse(InputString, Now, TimeZoneInfo); }
            set { base.UTCSeconds = value; }
        }
    }

    class PITimeZoneInfoClass : PITimeZoneInfo
    {
        internal TimeZoneInfo Zone;
    }

    /// <summary>PI time strings: a base ("*" now, "t"/"today", "y"/"yesterday", an absolute date or
    /// time, or nothing for now) followed by offsets such as "-8h" or "+1d" (units s, m, h, d, w, mo, y),
    /// taken in the local time of the zone.</summary>
    static class PITimeText
    {
        internal static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        static readonly Regex whole = new Regex(@"^\s*(?<b>.*?)\s*(?<o>(?:[+-]\s*\d+(?:\.\d+)?\s*(?:mo|[smhdwy])\b\s*)*)$", RegexOptions.IgnoreCase);
        static readonly Regex offset = new Regex(@"([+-])\s*(\d+(?:\.\d+)?)\s*(mo|[smhdwy])", RegexOptions.IgnoreCase);
        static readonly string[] formats = (from d in new[] { "", "d-MMM-yy ", "d-MMM-yyyy ", "d-MMMM-yyyy " }
                                            from t in new[] { "", "H:mm", "H:mm:ss", "H:mm:ss.FFFFFFF" }
                                            where d + t != ""
                                            select (d + t).Trim()).ToArray();

        internal static double Now => (DateTime.UtcNow - Epoch).TotalSeconds;

        internal static DateTime Utc(double seconds) => Epoch.AddTicks((long)Math.Round(seconds * TimeSpan.TicksPerSecond));

        internal static TimeZoneInfo Zone(PITimeZoneInfo zone) => (zone as PITimeZoneInfoClass)?.Zone ?? TimeZoneInfo.Local;

        /// <summary>Gives the UTC seconds of s; a string that is no PI time throws COMException.</summary>
        internal static double Parse(string s, double now, PITimeZoneInfo timeZone)
        {
            try
            {
                TimeZoneInfo zone = Zone(timeZone);
                DateTime local = DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(Utc(now), zone), DateTimeKind.Unspecified), t;
                Match m = whole.Match(s);
                string b = m.Groups["b"].Value.ToLowerInvariant();
                if (!m.Success || b == "" && m.Groups["o"].Length == 0)
                    throw new FormatException();
                if (b == "" || b == "*")
                    t = local;
                else if (b == "t" || b == "today")
                    t = local.Date;
                else if (b == "y" || b == "yesterday")
                    t = local.Date.AddDays(-1);
                else if (DateTime.TryParseExact(b, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out t)
                    || DateTime.TryParse(b, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out t))
                    t = t.Date == DateTime.MinValue ? local.Date + t.TimeOfDay : DateTime.SpecifyKind(t, DateTimeKind.Unspecified);
                else
                    throw new FormatException();
                foreach (Match o in offset.Matches(m.Groups["o"].Value))
                {
                    double n = double.Parse(o.Groups[1].Value + o.Groups[2].Value, CultureInfo.InvariantCulture);
                    switch (o.Groups[3].Value.ToLowerInvariant())
                    {
                        case "s": t = t.AddSeconds(n); break;
                        case "m": t = t.AddMinutes(n); break;
                        case "h": t = t.AddHours(n); break;
                        case "d": t = t.AddDays(n); break;
                        case "w": t = t.AddDays(7 * n); break;
                        case "mo": t = t.AddMonths((int)n); break;
                        default: t = t.AddYears((int)n); break;
                    }
                }
                return (TimeZoneInfo.ConvertTimeToUtc(t, zone) - Epoch).TotalSeconds;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException)
            {
                throw new COMException("Invalid PI time string '" + s + "'", unchecked((int)0x80070057));
            }
        }
    }
}

namespace PITIMEDLLLib
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5A1E0E2B-3B1C-11D3-8D1F-00C04F6833A7"), CoClass(typeof(PITimeDLLObjectClass))]
    public interface PITimeDLLObject
    {
        string BSTRDate { get; set; }
    }

    /// <summary>Holds a date given as text and gives it back in the PI date form (dd-MMM-yy HH:mm:ss).</summary>
    public class PITimeDLLObjectClass : PITimeDLLObject
    {
        DateTime date;

        public string BSTRDate
        {
            get => date.ToString("dd-MMM-yy HH:mm:ss", CultureInfo.InvariantCulture);
            set => date = DateTime.Parse(value, CultureInfo.CurrentCulture);
        }
    }
}
