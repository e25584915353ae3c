// Part of the AF stand-in (stands in for the AF SDK, which no registry serves): times and time ranges.
// PI time strings ("*", "*-8h", "t", dates) are read by the PI data stand-in.
namespace OSIsoft.AF.Time
{
    using System;

    /// <summary>A point in time, held in UTC.</summary>
    public struct AFTime
    {
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>A PI time string read against the current time; one that is no PI time throws.</summary>
        public AFTime(string time) : this(Parse(time, Now.UtcSeconds))
        {
        }

        public AFTime(int utcSeconds) : this((double)utcSeconds)
        {
        }

        public AFTime(double utcSeconds) : this(epoch.AddTicks((long)Math.Round(utcSeconds * TimeSpan.TicksPerSecond)))
        {
        }

        /// <summary>A local time is turned into UTC; others are taken as UTC.</summary>
        public AFTime(DateTime time)
        {
            UtcTime = time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
        }

        public static AFTime Now => new AFTime(DateTime.UtcNow);

        public DateTime UtcTime { get; }

        public DateTime LocalTime => UtcTime.ToLocalTime();

        public double UtcSeconds => (UtcTime - epoch).TotalSeconds;

        /// <summary>True for the default time, which stands for no time.</summary>
        public bool IsEmpty => UtcTime == DateTime.MinValue;

        /// <summary>The time as a PI time of the PI time library.</summary>
        public object PITime => new PITimeServer.PITimeClass { UTCSeconds = UtcSeconds };

        internal static double Parse(string time, double now) =>
            PITimeServer.PITimeText.Parse(time ?? throw new ArgumentNullException(nameof(time)), now, null);

        public static bool operator <(AFTime a, AFTime b) => a.UtcTime < b.UtcTime;

        public static bool operator >(AFTime a, AFTime b) => a.UtcTime > b.UtcTime;

        public static bool operator ==(AFTime a, AFTime b) => a.UtcTime == b.UtcTime;

        public static bool operator !=(AFTime a, AFTime b) => a.UtcTime != b.UtcTime;

        public static AFTime operator -(AFTime t, TimeSpan span) => new AFTime(t.UtcTime - span);

        public override bool Equals(object obj) => obj is AFTime t && t == this;

        public override int GetHashCode() => UtcTime.GetHashCode();

        public override string ToString() => LocalTime.ToString("dd-MMM-yy HH:mm:ss");
    }

    public struct AFTimeRange
    {
        public AFTimeRange(AFTime startTime, AFTime endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        /// <summary>Both PI time strings are read against the same current time; a bad one throws.</summary>
        public AFTimeRange(string startTime, string endTime)
        {
            double now = AFTime.Now.UtcSeconds;
            StartTime = new AFTime(AFTime.Parse(startTime, now));
            EndTime = new AFTime(AFTime.Parse(endTime, now));
        }

        public AFTime StartTime { get; set; }

        public AFTime EndTime { get; set; }

        public TimeSpan Span => EndTime.UtcTime - StartTime.UtcTime;

        public override string ToString() => StartTime + " - " + EndTime;
    }
}
