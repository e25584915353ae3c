/*
 * Holds constant section and key name strings for trend start and end times and for startup
 * settings such as server time zone, international date format and sub-second display.
 */
using Microsoft.Win32;
namespace OSIsoft.PB.Toolbars.Playback
{
    internal static class Constants
    {
        internal const string TREND_SECTION = "Trend Definition";
        internal const string START_TIME = "Start Time";
        internal const string END_TIME = "End Time";
        internal const string STARTUP_SECTION = "Startup";
        internal const string SERVERTIMEZONE = "ServerTimeZone";
        internal const string INTERNATIONALDATEFORMAT = "International Date Format";
        internal const string DISPLAYSUBSECONDS = "DisplaySubSeconds";
    }
}
