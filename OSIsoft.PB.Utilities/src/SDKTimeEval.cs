/*
 * Turns a pair of start and end time strings into UTC seconds using PI SDK time objects, and picks
 * which string to parse first so that a relative string is computed from the other one. One of the
 * Initialize overloads must run first. InitializeInternal builds eleven fixed and dynamic time
 * objects, gives the server-time-zone set the supplied time zone info, attaches the clock source
 * to the two dynamic Win objects, and links each Reference object to its matching Win object.
 * EvalBeginAndEndTimes classifies each string, picks the fixed or dynamic and server- or
 * local-time-zone objects through the get helpers based on the display, and passes both strings to
 * evalTimes.
 */
using System;
using PITimeServer;
using PISDK;
using PISDKDlg;
namespace OSIsoft.PB.Utilities
{
    public class SDKTimeEval
    {


        #region "Init Code"
        /// <summary>
        /// Fixed objects never get a clock source, while the two dynamic Win objects do, so a '*'
        /// in a string parsed by those objects is read from the clock source.
        /// </summary>
        PITimeFormat fixedPITimeSrvTZ;
        PITimeFormat fixedWinTimeSrvTZ;
        DynamicTime fixedReferenceTimeSrvTZ;

        PITimeFormat fixedPITimeLclTZ;
        PITimeFormat fixedWinTimeLclTZ;
        DynamicTime fixedReferenceTimeLclTZ;

        DynamicTime dynamicPITimeSrvTZ;
        DynamicTime dynamicWinTimeSrvTZ;
        DynamicTime dynamicReferenceTimeSrvTZ;

        DynamicTime dynamicWinTimeLclTZ;
        DynamicTime dynamicReferenceTimeLclTZ;
        IClockSource clockSource = null;

        Server server = null;
        /// <summary>
        /// The server is also tried as an IClockSource. If it does not implement that interface,
        /// clockSource is null and InitializeInternal applies neither the time zone info nor a
        /// clock source.
        /// </summary>
        public void Initialize(Server server)
        {
            this.server = server;
            clockSource = this.server as IClockSource;
            InitializeInternal(server?.PITimeZoneInfo);
        }
        public void Initialize(IClockSource clockSource)
        {
            this.clockSource = clockSource;
            InitializeInternal(clockSource?.TimeZoneInfo);
        }
        /// <summary>
        /// Every object is created anew here, so calling Initialize again drops the earlier objects
        /// and their settings.
        /// </summary>
        void InitializeInternal(PITimeZoneInfo tzInfo)
        {
            fixedPITimeSrvTZ = new PITimeFormat();
            fixedWinTimeSrvTZ = new PITimeFormat();
            fixedReferenceTimeSrvTZ = new DynamicTime();

            fixedPITimeLclTZ = new PITimeFormat();
            fixedWinTimeLclTZ = new PITimeFormat();
            fixedReferenceTimeLclTZ = new DynamicTime();

            dynamicPITimeSrvTZ = new DynamicTime();
            dynamicWinTimeSrvTZ = new DynamicTime();
            dynamicReferenceTimeSrvTZ = new DynamicTime();

            dynamicWinTimeLclTZ = new DynamicTime();
            dynamicReferenceTimeLclTZ = new DynamicTime();

            fixedPITimeSrvTZ.LocaleIndependent = true;
            fixedPITimeLclTZ.LocaleIndependent = true;

            if (clockSource != null)
            {
                // Time zone info is applied only when there is a clock source and tzInfo is
                // non-null. The LclTZ objects are never given any time zone info here.
                if (tzInfo != null)
                {
                    fixedPITimeSrvTZ.TimeZoneInfo = tzInfo;
                    fixedReferenceTimeSrvTZ.TimeZoneInfo = tzInfo;
                    fixedWinTimeSrvTZ.TimeZoneInfo = tzInfo;
                    dynamicWinTimeSrvTZ.TimeZoneInfo = tzInfo;
                    dynamicReferenceTimeSrvTZ.TimeZoneInfo = tzInfo;
                }

                dynamicWinTimeSrvTZ.SetClockSource(clockSource);
                dynamicWinTimeLclTZ.SetClockSource(clockSource);
            }
            // Each Reference object resolves relative input against the Win instance set here.
            // Parsing a string into that Win object first therefore sets the base for the next
            // Reference parse.
            fixedReferenceTimeSrvTZ.ReferenceTime = fixedWinTimeSrvTZ as PITime;
            fixedReferenceTimeLclTZ.ReferenceTime = fixedWinTimeLclTZ as PITime;
            dynamicReferenceTimeSrvTZ.ReferenceTime = dynamicWinTimeSrvTZ as PITime;
            dynamicReferenceTimeLclTZ.ReferenceTime = dynamicWinTimeLclTZ as PITime;
            // Only the two fixedPITime objects get this format, and getFixedPITime is the only
            // helper that returns them.
            fixedPITimeSrvTZ.FormatString = "dd-MMM-yy hh:mm:ss.#####";
            fixedPITimeLclTZ.FormatString = "dd-MMM-yy hh:mm:ss.#####";
        }

        /// <summary>
        /// All five helpers follow one rule: a null display, or one with DisplayServerTimeZone set,
        /// gets the SrvTZ object, and any other display gets the LclTZ one.
        /// </summary>
        PITimeFormat getFixedPITime(PBObjLib.Display display)
        {
            if (display is null)
                return fixedPITimeSrvTZ;
            if (!display.DisplayServerTimeZone)
                return fixedPITimeLclTZ;
            else
                return fixedPITimeSrvTZ;
        }
        PITimeFormat getFixedWinTime(PBObjLib.Display display)
        {
            if (display is null)
                return fixedWinTimeSrvTZ;
            if (!display.DisplayServerTimeZone)
                return fixedWinTimeLclTZ;
            else
                return fixedWinTimeSrvTZ;
        }
        DynamicTime getFixedReferenceTime(PBObjLib.Display display)
        {
            if (display is null)
                return fixedReferenceTimeSrvTZ;
            if(!display.DisplayServerTimeZone)            
                return fixedReferenceTimeLclTZ;
            else
                return fixedReferenceTimeSrvTZ;
        }

        DynamicTime getDynamicWinTime(PBObjLib.Display display)
        {
            if (display is null)
                return dynamicWinTimeSrvTZ;
            if (!display.DisplayServerTimeZone)            
                return dynamicWinTimeLclTZ;
            else
                return dynamicWinTimeSrvTZ;
        }
        DynamicTime getDynamicReferenceTime(PBObjLib.Display display)
        {
            if (display is null)
                return dynamicReferenceTimeSrvTZ;
            if (!display.DisplayServerTimeZone)
                return dynamicReferenceTimeLclTZ;
            else
                return dynamicReferenceTimeSrvTZ;
        }
        #endregion

        /// <summary>
        /// Order matters here. str1 is loaded into timeFmt1 before str2 is loaded into timeFmt2,
        /// and callers pass a Reference object as timeFmt2 whose base is timeFmt1, so time2 is
        /// computed from time1.
        /// </summary>
        void evalTimes(string str1, PITimeFormat timeFmt1, out double time1,
            string str2, PITimeFormat timeFmt2, out double time2)
        {
            time1 = time2 = 0;
            // A parse failure from either COM object sets both times back to 0 and is passed on
            // to the caller.
            try
            {
                timeFmt1.InputString = str1;
                time1 = timeFmt1.UTCSeconds;
                timeFmt2.InputString = str2;
                time2 = timeFmt2.UTCSeconds;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // On a COM error both outputs are zeroed before the rethrow, so the caller ends
                // with startTime and endTime at 0.
                time1 = time2 = 0;
                throw;
            }
        }
        /// <summary>
        /// Evaluate start time and end time based on a display.
        /// </summary>
        public bool EvalBeginAndEndTimes(string startTimeStr, string endTimeStr, out double startTime,
            out double endTime, PBObjLib.Display display)
        {
            startTime = 0.0;
            endTime = 0.0;
            try
            {
                // A null string throws here, and the catch below turns that into false with both
                // times at 0.
                startTimeStr = startTimeStr.Trim();
                endTimeStr = endTimeStr.Trim();



                // evaluate times                
                bool startTimeRelStar = startTimeStr.Contains("*") == true;
                // A string counts as star-relative if it contains '*' anywhere. It counts as
                // now-relative only if it has no '*' and starts with '-' or '+'. For example,
                // '*-1h' is star-relative, '-1h' is now-relative, and an empty string is neither.
                bool startTimeRelNow = false;
                if (!startTimeRelStar && startTimeStr.Length > 0)
                {
                    startTimeRelNow = (startTimeStr[0] == '-' || startTimeStr[0] == '+');
                }
                bool endTimeRelStar = endTimeStr.Contains("*") == true;
                bool endTimeRelNow = false;
                if (!endTimeRelStar && endTimeStr.Length > 0)
                {
                    endTimeRelNow = (endTimeStr[0] == '-' || endTimeStr[0] == '+');
                }
                if (startTimeRelNow) endTimeRelNow = false; //if start time is relative to "now", then end time cannot also be relative to "now"

                if ((startTimeRelNow) && (endTimeRelStar))
                    startTimeRelStar = true; //if start time is relative to "now", then
                //MAKE the start time relative to "*" so the the calc is done from end-time to
                //start-time

                if ((endTimeRelNow) && (startTimeRelStar))
                    endTimeRelStar = true; //if _FROM end time is relative to "now", then
                //MAKE the end time relative to "*" so the the calc is done from end-time to
                //start-time
                if (startTimeRelNow && endTimeRelStar)
                {
                    // For example, with start '-8h' and end '*', the end is parsed from the clock
                    // by the dynamic Win object, and then the start is parsed by the dynamic
                    // Reference object as that offset from the end.
                    evalTimes(endTimeStr, getDynamicWinTime(display) as PITimeFormat, out endTime,
                        startTimeStr, getDynamicReferenceTime(display) as PITimeFormat, out startTime);
                }
                else if (startTimeRelNow && !endTimeRelStar)
                {
                    // This follows the same order with fixed objects when the end has no '*'. For
                    // example, start '-1d' with an absolute end date gives a start one day before
                    // that date.
                    evalTimes(endTimeStr, getFixedWinTime(display), out endTime,
                        startTimeStr, getFixedReferenceTime(display) as PITimeFormat, out startTime);
                }
                else if (endTimeRelNow && startTimeRelStar)
                {
                    // In this mirror case the start is parsed first and the now-relative end is
                    // taken from it, for example start '*-2h' with end '+1h'.
                    evalTimes(startTimeStr, getDynamicWinTime(display) as PITimeFormat, out startTime,
                        endTimeStr, getDynamicReferenceTime(display) as PITimeFormat, out endTime);
                }
                else if (endTimeRelNow && !startTimeRelStar)
                {
                    evalTimes(startTimeStr, getFixedWinTime(display), out startTime,
                        endTimeStr, getFixedReferenceTime(display) as PITimeFormat, out endTime);
                }
                else if (startTimeRelStar && endTimeRelStar)
                {
                    // Neither string is resolved against the other here. Both go through the same
                    // dynamic Win object, and the start value is read before the end string
                    // replaces its input.
                    evalTimes(startTimeStr, getDynamicWinTime(display) as PITimeFormat, out startTime,
                        endTimeStr, getDynamicWinTime(display) as PITimeFormat, out endTime);
                }
                else if (startTimeRelStar && !endTimeRelStar)
                {
                    evalTimes(startTimeStr, getDynamicWinTime(display) as PITimeFormat, out startTime,
                        endTimeStr, getFixedWinTime(display), out endTime);
                }
                else if (endTimeRelStar)
                {
                    evalTimes(startTimeStr, getFixedWinTime(display), out startTime,
                        endTimeStr, getDynamicWinTime(display) as PITimeFormat, out endTime);
                }
                //If both times absolute
                else
                {
                   // With no '*' and no leading sign, both strings parse as absolute times through
                   // the fixed Win object. An empty string also ends up in this branch.
                   evalTimes(startTimeStr, getFixedWinTime(display), out startTime, 
                       endTimeStr, getFixedWinTime(display), out endTime);
                }
            }
            catch (Exception)
            {
                // Any exception, including a rethrown COM parse error, becomes false instead of
                // reaching the caller.
                return false;
            }
            return true;
        }
    }
}
