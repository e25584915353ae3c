/*
 * Adapts AF attribute data to a PB dataset through the IDataProvider interfaces. Column strings
 * that begin with "AF2." are parsed into AF attributes and optional units, cached in
 * mAttributeMap, and evicted once they go more than three refresh passes without being touched.
 * Time ranges come from the PB call, the display's toolbar times or each symbol's own times.
 * RefreshAllDataInternal groups data points by time context so that each group is fetched with one
 * batched AFAttributeList query. PI point attributes on servers that pass both version checks are
 * instead signed up on a per-system AFDataPipe, and Poll2 drains its events, flags them and pushes
 * them straight into the data points. The mInGetData and mInRefresh flags keep data requests and
 * refresh passes from overlapping, and Initialize must supply the dataset before any refresh,
 * because those paths read DatasetObj.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.Diagnostics;

using OSIsoft.AF;
using OSIsoft.AF.Asset;
using OSIsoft.AF.Data;
using OSIsoft.AF.Diagnostics;
using OSIsoft.AF.Modeling;
using OSIsoft.AF.Time;
using OSIsoft.AF.UnitsOfMeasure;

using OSIsoft.PB.Utilities;

using PBObjLib;
using PISDK;
using PITimeServer;
using PBSymLib;
using System.Diagnostics.CodeAnalysis;
using SQCSymbol;
using XYPlot;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;


namespace OSIsoft.PB.AF2
{
    [Guid("80068CDF-2000-46D0-9B50-6AD9653BA06F")]
    [ComVisible(true)]
    public partial class AFDataSet : IDataProvider3, IAFDataSetInfo, IDataProvider4, IDataProvider4_v3_7, IDisposable
    {
        #region Construction/Destruction/Finalization

        /// <summary>
        /// Copies the run-mode-only setting from the connection's app settings and pushes the
        /// full-name flag into the static Global.FullName, which GetColumnAttributes later reads
        /// for every instance. The timer is created with a due time of 0 and a period of
        /// kGCInterval, so CallGC fires once right away and then every 600000 ms until Dispose
        /// disposes the timer.
        /// </summary>
        public AFDataSet(Connect connect, string dataSetName)
        {
            mConnect = connect;
            mDataSetName = dataSetName;
            mCollectDataInRunModeOnly = mConnect.AppSet.CollectDataInRunModeOnly;
            Global.FullName = mConnect.AppSet.FullName;

            cs = new ClockSource();

            //
            // Set up timer for garbage collection
            //
            // We provide an override for explicit calls to garbage collection here
            // because of the potential memory bloat caused when PIPoint objects with lots
            // of AFValue reference trees go out of scope.
            // 
            mGCTimer = new System.Threading.Timer(new TimerCallback(CallGC), null, 0, kGCInterval);
        }

        /// <summary>
        /// Runs Dispose only when it has not run yet; Dispose ends with GC.SuppressFinalize, so an
        /// explicit Dispose call keeps this finalizer from running at all.
        /// </summary>
        ~AFDataSet()
        {
            if (!disposed)
                Dispose();
        }

        /// <summary>
        /// The disposed flag makes a second call a no-op. The order is: release the dataset COM
        /// handle, clear the column and trend-time caches, stop the GC timer, then for every PI
        /// system empty each data pipe and dispose it before the registries themselves are cleared.
        /// </summary>
        public void Dispose()
        {
            if (disposed) return;

            Interop.ReleaseCOM(DatasetObj);
            DatasetObj = null;
            cs = null;

            mAttributeMap.Clear();

            mLastTimeInTrendMap.Clear();

            mGCTimer.Dispose();

            foreach (var afSystem in piSystems.Values)
            {
                foreach (var afDataPipe in afSystem.afDataPipes.Keys)
                {
                    // Reads the pipe's current signups and removes them only when the list is
                    // non-empty, so RemoveSignups is never called with an empty list.
                    IList<AFAttribute> afAttributes = afDataPipe.GetSignups();
                    if (afAttributes.Count > 0)
                    {
                        afDataPipe.RemoveSignups(afAttributes);
                    }
                    // Clears the pipe's attribute subset before the pipe is disposed; the same
                    // AFAttributeInfo objects also sit in the system-wide afAttributes map, and
                    // their data point sets are cleared in the loop below.
                    afSystem.afDataPipes[afDataPipe].afAttributes.Clear();

                    afDataPipe.Dispose();
                }
                afSystem.afDataPipes.Clear();

                foreach (var afAttr in afSystem.afAttributes.Values)
                {
                    afAttr.dataPoints.Clear();
                }
                afSystem.afAttributes.Clear();
            }
            // PIServers is cleared as well, so a later parse would have to read each PI server's
            // version again.
            piSystems.Clear();
            PIServers.Clear();
            disposed = true;
            GC.SuppressFinalize(this);
        }
        #endregion Construction/Destruction/Finalization

        //************************************************
        // Structures, Enums, Constants
        //************************************************
        #region Structures, Enums, Constants

        //
        // PB Archive attributes
        //
        enum PBDataSource { snapshotSource, archiveSource, manufacturedSource, unknownSource };
        /// <summary>
        /// Indices into a column split on '\'. For "AF2.\\Sys\DB\Elem|Attr" the split gives
        /// ["AF2.", "", "Sys", "DB", "Elem|Attr"], so index 2 is the system name, 3 the database
        /// and 4 the first element segment.
        /// </summary>
        const int PI_SERVER_POS = 2;
        const int AF_DB_POS = 3;
        const int ELEMENT_POS = 4;

        //
        // IDataProvider column syntax
        //
        const string kAF = @"AF2.";
        /// <summary>
        /// The double-backslash leader marks a column that names its system, as in
        /// "AF2.\\Sys\DB\Elem|Attr"; GetPISystemName, SetPISystemName and VerifyPISystemName act
        /// only on strings with this leader.
        /// </summary>
        const string kAFServerLeader = @"AF2.\\";
        const string kAFDatabaseLeader = @"AF2.\";
        //
        // PB Trend Attribute Syntax
        //
        const string kZero = @"ZERO";
        const string kSpan = @"SPAN";
        const string kStepped = @"Stepped";
        const string kType = @"Type";
        const string kUOM = @"UOM";
        const string kName = @"DisplayName";
        const string kDescription = @"Description";

        /// <summary>
        /// Column grammar: '\' separates path parts, '|' precedes the attribute name and ';'
        /// precedes an optional unit abbreviation, as in "AF2.\\Sys\DB\Elem|Temp;degC".
        /// </summary>
        const char kPathSplitter = '\\';
        const char kAttributeSplitter = '|';
        const char kUOMSplitter = ';';

        /// <summary>
        /// Used by TimesEqualWithinPIResolution. A DateTime tick is 100 ns, so two times count as
        /// equal when they differ by fewer than 153 ticks (15.3 microseconds).
        /// </summary>
        const long kPITimeResolutionInTicks = 153L; // add 2 ticks
        const int kGCInterval = 600000;   // 10 minute interval

        //
        // Data reference method flag for zero/span support
        //
        const int kZeroAndSpanMethod = 0x200;

        //
        // Value status bits used to pass event information to PB
        //
        const int kLatestValueStatus = 0x00010000;
        /// <summary>
        /// Poll2 reads the latest-value nibble as (status &amp; 0x000F0000) &gt;&gt; 16 and the
        /// event action as (status &amp; 0x00F00000) &gt;&gt; 20; PollAFDataPipe2 writes the action
        /// into that second nibble with Action &lt;&lt; 20.
        /// </summary>
        const int kLatestValueMask = 0x000F0000;
        const int kEventActionMask = 0x00F00000;

        //
        // Symbol types that carry their own time range
        //
        const int kXYPlotSymbolType = 21;
        /// <summary>
        /// These five codes are what SymbolCanHaveTimeRange accepts; SymbolSupportsPlotValues
        /// excludes only the trend and SQC trend codes.
        /// </summary>
        const int kStackedBarSymbolType = 26;
        const int kTrendSymbolType = 24;
        const int kSQCBarSymbolType = 10;
        const int kSQCTrendSymbolType = 29;

        /// <summary>
        /// Used as a Dictionary key in RefreshAllDataInternal. Default struct equality compares all
        /// three fields, so data points that share a range, a context and the endTimeIsNow flag
        /// fall into one query group.
        /// </summary>
        struct TimeContext
        {
            public AFTimeRange timeRange;
            public object context;
            public bool endTimeIsNow;
        };

        /// <summary>
        /// One registry entry per PI system. It records whether the AF server passed the version
        /// check, which data pipes exist, and an attribute-to-info map across all pipes. Each
        /// signed-up attribute appears both here and in its pipe's AFDataPipeInfo map, and
        /// RegisterAfDataPipe and UnregisterAfDataPipe keep the two maps in step.
        /// </summary>
        private class PISystemInfo
        {
            public bool supportsAFDataPipe { get; private set; }

            public Dictionary<AFDataPipe, AFDataPipeInfo> afDataPipes { get; private set; }
            public Dictionary<AFAttribute, AFAttributeInfo> afAttributes { get; private set; }

            /// <summary>
            /// When the system supports data pipes, exactly one pipe is created up front; otherwise
            /// the pipe dictionary stays empty and Poll2 has nothing to drain for this system.
            /// </summary>
            public PISystemInfo(bool supportsAFDataPipe)
            {
                this.supportsAFDataPipe = supportsAFDataPipe;
                this.afDataPipes = new Dictionary<AFDataPipe, AFDataPipeInfo>();
                this.afAttributes = new Dictionary<AFAttribute, AFAttributeInfo>();

                // If the AF System being referenced supports the AF Data Pipe, create a data pipe and pipe information
                if (supportsAFDataPipe)
                {
                    var afDataPipeInfo = new AFDataPipeInfo();
                    this.afDataPipes.Add(new AFDataPipe(), afDataPipeInfo);
                }
            }

            /// <summary>
            /// Returns the first key in the pipe dictionary. Only the constructor adds pipes, so
            /// this is the single pipe created there. RegisterAfDataPipe reaches this call only for
            /// attributes whose system passed the AF version check, which is when that pipe exists.
            /// </summary>
            public AFDataPipe GetNextAvailableDataPipe()
            {
                // Uses the first data pipe in the list.
                System.Collections.IEnumerator em = this.afDataPipes.Keys.GetEnumerator();
                em.MoveNext();
                return (AFDataPipe)em.Current;
            }
        }

        /// <summary>
        /// Per-attribute pipe state: the pipe the attribute is signed up on, the value Poll2 may
        /// carry into the next poll, and the set of PB data points that receive each poll's values.
        /// RegisterAfDataPipe refills dataPoints during each refresh pass, and Poll2 clears it
        /// again at the end of the pass.
        /// </summary>
        private class AFAttributeInfo
        {
            public AFAttributeInfo(OSIsoft.AF.Data.AFDataPipe afDataPipe)
            {
                this.afDataPipe = afDataPipe;
                this.lastAFValue = null;
                this.dataPoints = new HashSet<DataPoint>();
            }

            public AFAttribute afAttribute { get; private set; }
            public AFValue lastAFValue { get; set; }
            public HashSet<DataPoint> dataPoints { get; private set; }

            public AFDataPipe afDataPipe { get; private set; }
        }

        /// <summary>
        /// The subset of signed-up attributes that belong to one pipe. PollAFDataPipe2 receives
        /// this map to find each attribute's carried lastAFValue.
        /// </summary>
        private class AFDataPipeInfo
        {
            public AFDataPipeInfo()
            {
                this.afAttributes = new Dictionary<AFAttribute, AFAttributeInfo>();
            }

            public Dictionary<AFAttribute, AFAttributeInfo> afAttributes { get; private set; }
        }

        /// <summary>
        /// piSystems is filled lazily in ParseColumnName, and only for attributes whose PI server
        /// passed the version check. PIServers caches, by PI server ID, whether that server's
        /// version is at least versMinPI, so each server's version string is parsed only once.
        /// </summary>
        private Dictionary<PISystem, PISystemInfo> piSystems = new Dictionary<PISystem, PISystemInfo>();
        private Dictionary<Guid, bool> PIServers = new Dictionary<Guid, bool>(8);
        /// <summary>
        /// Compared with Version.CompareTo, which orders part by part: "3.4.390" is below "3.4.395"
        /// and fails the check, while "3.4.395" and "3.5.0" pass.
        /// </summary>
        private readonly Version versMinPI = new Version("3.4.395");    // 2012-02 & PI Data Archive 3.4.395
        private readonly Version versMinAF = new Version("2.8.5.7759");

        #endregion



        //************************************************
        // Private members
        //************************************************
        #region Private members

        private bool disposed;
        /// <summary>
        /// When true and PB is not in run mode, Refresh and both data-request paths return without
        /// data. RefreshAllDataInternal then queues only attributes that have no data reference.
        /// </summary>
        internal bool mCollectDataInRunModeOnly;
        private string mDataSetName;
        private Connect mConnect;
        private Dataset DatasetObj;
        private ClockSource cs;
        /// <summary>
        /// Set for the duration of RepairDataPoints, so IsColumnValid answers true without parsing
        /// while symbols are being rewritten.
        /// </summary>
        private bool ignoreErrors;
        private bool mbShowEvent;
        /// <summary>
        /// Reentrancy flags. mInGetData is held by GetAFValuesAsPIValues and GetDataAsArrays, and
        /// mInRefresh by the refresh and remove passes. Each entry point returns early when the
        /// other flag is already set.
        /// </summary>
        private bool mInGetData;
        private bool mInRefresh;
        /// <summary>
        /// Refresh-pass counter. Cache entries stamp it whenever they are used, and
        /// RefreshAllDataInternal evicts those with LastAccess + 3 &lt; mLastAccess. An entry
        /// stamped 5 survives through pass 8 and is removed in pass 9.
        /// </summary>
        private int mLastAccess;
        private System.Threading.Timer mGCTimer;
        private bool keepSnapshots;
        /// <summary>
        /// Maps a column string to its ResolvedDataPoint (attribute, unit and clock source);
        /// ParseColumnName fills it and RemoveAttributeMap disposes entries out of it.
        /// </summary>
        private HybridDictionary mAttributeMap = new HybridDictionary();
        /// <summary>
        /// Database IDs already refreshed by GetAttribute. Refresh clears it in its finally block,
        /// so each database is refreshed at most once per Refresh pass.
        /// </summary>
        private HybridDictionary mDatabaseMap = new HybridDictionary();
        /// <summary>
        /// DataPoint to LastTimeInTrend entries; GetLastTimeInTrend reads them and stamps their
        /// access, and the data-request paths drop a point's entry before re-querying a
        /// trend-capable symbol.
        /// </summary>
        private HybridDictionary mLastTimeInTrendMap = new HybridDictionary();
        /// <summary>
        /// The 1970-01-01 UTC reference that AFValuesToArrays subtracts to turn DateTime values
        /// into seconds.
        /// </summary>
        private DateTime PITimeOffset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);


        //************************************************
        // IDataProvider Implementation
        //************************************************
        #region IDataProvider Implementation

        //
        // Initialization
        //

        // Called when the app is closing
        public void Terminate()
        {
        }


        //
        // Called when app loads a new dataset.  
        //
        public void Initialize(Dataset Dataset)
        {
            // DatasetObj is assigned before Visible is set, so the dataset is kept even if setting
            // Visible throws and the exception is swallowed.
            try
            {
                DatasetObj = Dataset;
                DatasetObj.Visible = true;
                return;
            }
            catch (System.Exception)
            {
                return;
            }
        }
        #endregion IDataProvider Implementation



        //************************************************
        // IDataProvider3 Implementation
        //************************************************
        #region IDataProvider3 Implementation


        #region IDualDataSetInfo Implementation

        static DateTime lastTime = DateTime.UtcNow;
        /// <summary>
        /// Refresh, IsColumnValid, RefreshAllData and RefreshDisplay all return at once while this
        /// is true; it is false whenever no connection is held.
        /// </summary>
        protected bool IgnoreUpdates
        {
            // for PAR#6097803
            get { return (mConnect != null && mConnect.IgnoreUpdates); }
        }

        //
        // Called from PB for page refresh events.
        // Required as part of IDataProvider3 interface.
        //
        public void Refresh()
        {
            // #6097803
            if (IgnoreUpdates)
                return;

            // Outside run mode, with run-only collection configured, a page refresh does nothing
            // at all.
            if (mCollectDataInRunModeOnly && mConnect.RunMode == false) return;

            // A refresh arriving while a data request or another refresh is running is dropped
            // rather than queued.
            if (mInGetData)
            {
                return;
            }

            if (mInRefresh)
            {
                return;
            }


            // Throttle: the pass is skipped when less than 90% of the dataset's RefreshInterval
            // has passed since lastTime. With an interval of 5000 ms, calls within 4500 ms of the
            // last pass are ignored. lastTime is static, so it is shared by every AFDataSet, and
            // RefreshAllData and RefreshDisplay also reset it.
            if ((DateTime.UtcNow - lastTime).TotalMilliseconds < DatasetObj.RefreshInterval * .9)
                return;

            try
            {
                // The counter is bumped before the pass, so every cache entry touched during the
                // pass carries the new value and survives the eviction step at its end.
                mLastAccess++;
                mInRefresh = true;
                RefreshAllDataInternal();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                lastTime = DateTime.UtcNow;
                mInRefresh = false;
                // Runs even when the pass throws. It resets the throttle clock, releases the
                // reentrancy flag and forgets which databases were refreshed, so the next pass
                // refreshes them again.
                mDatabaseMap.Clear();
            }
            return;
        }

        //
        // Called to test whether a pb dataset point is valid.
        // Required as part of IDataProvider, our v1 interface.
        // MUCH be very fast.
        //

        public bool IsColumnValid(DataPoint dp)
        {
            // A null data point counts as valid. The outer finally releases dp on every path, the
            // early returns included.
            try
            {
                if (dp == null)
                    return true;

                if (ignoreErrors)
                {
                    return true;
                }

                // #6097803
                if (IgnoreUpdates) return true;

                string column = string.Empty;
                AFAttribute afAttribute = null;
                try
                {
                    // ParseColumnName throws a COMException for an unknown attribute path or unit.
                    // Those failures are logged with the PB column name and the exception text,
                    // and the column is reported invalid.
                    column = FullColumnName(dp);
                    afAttribute = ParseColumnName(column);

                }
                catch (System.Exception ex)
                {
                    if (mConnect != null)
                    {
                        string msg = string.Format(OSIsoft.PB.AF2.Properties.Resources.ERR_INVALID_DATASET_CONFIG,
                                                    dp.ColumnName, ex.Message);
                        mConnect.WriteMessageLog(Connect.enmSeverity.Error,   //shared severity enumeration
                                                  msg);
                    }
                    return false;
                }

                // Reached without an exception only when the column string was empty, because
                // ParseColumnName then returns a null attribute instead of throwing.
                if (afAttribute == null)
                {
                    string msg = string.Format(OSIsoft.PB.AF2.Properties.Resources.ERR_ATTRIBUTE_NOT_FOUND,
                                                dp.ColumnName);
                    mConnect.WriteMessageLog(Connect.enmSeverity.Error,   //shared severity enumeration
                                              msg);
                    return false;
                }
            }
            finally
            {
                Interop.ReleaseCOM(dp);
            }

            return true;
        }


        
        //
        // Called to get point attributes required for proper UOM/Gauge
        // operation in PB.
        // Required as part of v1 IDataProvider interface.
        //
        public void GetColumnAttributes(ref PBNamedValues pbAttributes, DataPoint dp)
        {
            // Fills the PB named values for one data point: display name, description, point type,
            // unit, and zero/span/stepped limits. It returns quietly when there is no connection
            // or data point.
            if (mConnect == null) return;

            if (dp == null)
            {
                return;
            }

            string column = string.Empty;
            try
            {
                AFAttribute afAttribute = null;
                UOM afUOM = null;
                IClockSource clockSource = null;
                bool supportsZero = false;
                bool supportsInteger = false;
                bool isSteppedData = false;
                double minFromAttr = 0.0;
                double maxFromAttr = 100.0;
                try
                {
                    column = FullColumnName(dp);
                    ParseColumnName(column, out afAttribute, out afUOM, out clockSource);
                }
                catch
                {
                    try
                    {
                        // On a parse failure, ZERO and SPAN are set to DBNull. If those items are
                        // missing, the lookup exception is swallowed and the method still returns.
                        PBNamedValue pbZero = pbAttributes.Item(kZero);
                        PBNamedValue pbSpan = pbAttributes.Item(kSpan);
                        pbZero.Value = System.DBNull.Value;
                        pbSpan.Value = System.DBNull.Value;
                        Interop.ReleaseCOM(pbZero);
                        Interop.ReleaseCOM(pbSpan);
                    }
                    catch
                    {
                    }
                    return;
                }

                if (afAttribute == null)
                {
                    try
                    {
                        PBNamedValue pbZero = pbAttributes.Item(kZero);
                        PBNamedValue pbSpan = pbAttributes.Item(kSpan);
                        pbZero.Value = System.DBNull.Value;
                        pbSpan.Value = System.DBNull.Value;
                        Interop.ReleaseCOM(pbZero);
                        Interop.ReleaseCOM(pbSpan);
                    }
                    catch
                    {
                    }
                    return;
                }

                // Handle Display Name (which implies path to AFAttribute)
                string displayName = afAttribute.GetPath((AFEncodeType)4, afAttribute.Database);

                // Global.FullName was copied from the app settings in the constructor. When it is
                // false and the attribute has a name, the short name replaces the path built
                // relative to the attribute's database.
                if (!Global.FullName && !string.IsNullOrEmpty(afAttribute.Name))
                {
                    displayName = afAttribute.Name;
                }

                // The PB display name carries the provider prefix, so an attribute named Temp
                // shows as "AF2.Temp".
                pbAttributes.Add(kName, kAF + displayName);

                // Handle Description
                pbAttributes.Add(kDescription, afAttribute.Description);


                //
                // Handle Zero and Span for changing type to integer
                // Also, some data types that can 'step'
                //
                VarEnum valueType = afAttribute.ValueType;

                // Float64 is the fallback type. isSteppedData starts from the attribute's Step
                // flag, and the switch below can only force it to true.
                PointTypeConstants pointType = PointTypeConstants.pttypFloat64;
                isSteppedData = afAttribute.Step;

                // Maps the AF value type to a PB point type. Booleans become Int16 with zero 0,
                // span 1 and stepping. Strings become stepped string points, and dates become
                // timestamps. Integer and float types set supportsInteger, which later allows zero
                // and span to be read from the data reference.
                switch (valueType)
                {
                    case VarEnum.VT_BOOL:
                        pointType = PointTypeConstants.pttypInt16;
                        supportsZero = true;
                        maxFromAttr = 1;
                        isSteppedData = true;
                        break;
                    case VarEnum.VT_BSTR:
                        pointType = PointTypeConstants.pttypString;
                        isSteppedData = true;
                        break;
                    case VarEnum.VT_DATE:
                        pointType = PointTypeConstants.pttypTimestamp;
                        break;
                    case VarEnum.VT_I2:
                        pointType = PointTypeConstants.pttypInt16;
                        supportsInteger = true;
                        break;
                    case VarEnum.VT_I4:
                        pointType = PointTypeConstants.pttypInt32;
                        supportsInteger = true;
                        break;
                    case VarEnum.VT_INT:
                        pointType = PointTypeConstants.pttypInt32;
                        supportsInteger = true;
                        break;
                    case VarEnum.VT_R4:
                        pointType = PointTypeConstants.pttypFloat32;
                        supportsInteger = true;
                        break;
                    case VarEnum.VT_R8:
                        pointType = PointTypeConstants.pttypFloat64;
                        supportsInteger = true;
                        break;
                    default:
                        // Types outside the switch. With a type qualifier the point is a stepped
                        // string, unless the qualifier is an enumeration set, which makes it a
                        // digital point. Without one, it is treated as a float that may take the
                        // raw PI point's type.
                        if (afAttribute.TypeQualifier != null)
                        {
                            // Note: the TypeQualifier extends AFAttribute to include *AFEnumerationSet, AFStructure,
                            // *AFTable, AFBlob data type. *Currently implemented data types.

                            // array type attributes: string
                            // reference type attributes: string
                            // table type attributes: string
                            pointType = PointTypeConstants.pttypString;
                            isSteppedData = true;

                            if (afAttribute.TypeQualifier is OSIsoft.AF.Asset.AFEnumerationSet)
                            {
                                pointType = PointTypeConstants.pttypDigital;
                                OSIsoft.AF.Asset.AFEnumerationSet enumSet =
                                    afAttribute.TypeQualifier as OSIsoft.AF.Asset.AFEnumerationSet;

                                // Finds the largest enumeration value. Any item sets supportsZero,
                                // and the limits become 0 to Math.Max(1, max). Values {0,1,2} give
                                // span 2, {0} gives span 1, and {-3,-1} also gives span 1. An
                                // empty set leaves supportsZero false, so ZERO and SPAN become
                                // DBNull.
                                int maxEnumValue = int.MinValue;
                                foreach (OSIsoft.AF.Asset.AFEnumerationValue enumItem in enumSet)
                                {
                                    if (enumItem.Value > maxEnumValue)
                                    {
                                        maxEnumValue = (int)enumItem.Value;
                                        supportsZero = true;
                                    }
                                }
                                // enhance EGU limit only when digital state has nonnegative values
                                if (supportsZero)
                                {
                                    maxFromAttr = Math.Max(1, maxEnumValue);
                                    minFromAttr = 0.0;
                                }
                            }
                        }
                        else
                        {
                            //
                            // Handle unknown .NET/COM types.
                            //
                            //
                            // Not sure how to support these attributes in PB.  They may be
                            // runtime only attributes from the underlying PI Point or
                            // they may be otherwise associated to PI Point data.  In either
                            // case, we cannot do expressions on these attribute values since
                            // AFExpression doesn't support them.
                            //
                            pointType = PointTypeConstants.pttypFloat64;
                            supportsInteger = true;

                            //
                            // Get the PI Point type.  If not fired up, PB will defer
                            // PointType setting until point data is obtained in the
                            // Get*Data() methods.  This is actually better in the case
                            // of supporting Asset Based Streams (ABS) since their point
                            // type is based on the PI Analysis query.  That query cannot
                            // run until the Elements they belong to are scoped, hence
                            // the data would not be available if we are queried in
                            // misc query modes.
                            //
                            try
                            {
                                // Reading the raw PI point can throw; the failure is swallowed and
                                // the Float64 default stays in place.
                                PISDK.PIPoint piPoint = afAttribute.RawPIPoint as PISDK.PIPoint;
                                if (piPoint != null)
                                {
                                    pointType = piPoint.PointType;
                                }
                            }
                            catch
                            {
                            }
                        }
                        break;
                }

                // PB's Type item is overwritten only when it exists; failures here are swallowed
                // so that the unit and limit handling below still runs.
                try
                {
                    PBNamedValue pbType = pbAttributes.Item(kType);
                    if (pbType != null)
                    {
                        pbType.Value = pointType;
                        Interop.ReleaseCOM(pbType);
                    }
                }
                catch (System.Exception)
                {
                    int count = pbAttributes.Count;
                }

                //
                // Handle Point UOM
                //
                try
                {
                    // Holds a common attribute of the raw PI point, read as a string; it is the
                    // last fallback for the unit below.
                    string tagTypValue = null;

                    // consider ABS
                    PISDK.PIPoint piPoint = afAttribute.RawPIPoint as PISDK.PIPoint;
                    if (piPoint != null)
                    {
                        tagTypValue = piPoint.PointAttributes.
                                        CommonAttribute((CommonAttributeConstants)18).Value as String;
                    }

                    // Unit precedence: the unit given in the column, then the attribute's default
                    // UOM, then the data reference's UOM, then the PI point string. For
                    // "...|Flow;m3/h", the unit is m3/h even when the attribute's default differs.
                    if (null != afUOM
                        || afAttribute.DefaultUOM != null
                        || afAttribute.DataReference.UOM != null
                        || string.IsNullOrEmpty(tagTypValue) == false
                        )
                    {
                        PBNamedValue pbUOM = pbAttributes.Item(kUOM);
                        if (pbUOM != null)
                        {
                            if (null != afUOM)
                            {
                                pbUOM.Value = afUOM.Abbreviation;
                            }
                            else if (afAttribute.DefaultUOM != null)
                            {
                                pbUOM.Value = afAttribute.DefaultUOM.Abbreviation;
                            }
                            else if (afAttribute.DataReference.UOM != null)
                            {
                                pbUOM.Value = afAttribute.DataReference.UOM.Abbreviation;
                            }
                            else
                            {
                                pbUOM.Value = tagTypValue;
                            }

                            Interop.ReleaseCOM(pbUOM);
                        }
                    }
                }
                catch (System.InvalidOperationException)
                {
                    // An InvalidOperationException while reading units evicts the cached column so
                    // the next call re-parses it, and the method returns before the limits are
                    // written.
                    if (!string.IsNullOrEmpty(column))
                    {
                        RemoveAttributeMap(column);
                    }
                    return;
                }
                catch (System.Exception)
                {
                    int count = pbAttributes.Count;
                }


                //
                // Sometimes a PI Point does not return its attributes and we need to provide
                // min/max/zero/span.  This function is called multiple times so we'll
                // get attibutes from the AFAttribute which should support it.
                //

                if (supportsInteger || supportsZero || isSteppedData)
                {
                    // Zero, span and stepping are written only for integer-capable, zero-capable
                    // or stepped types; other points keep whatever PB already holds.
                    try
                    {
                        PBNamedValue pbZero = pbAttributes.Item(kZero);
                        PBNamedValue pbSpan = pbAttributes.Item(kSpan);
                        PBNamedValue pbStepped = pbAttributes.Item(kStepped);


                        try
                        {
                            // Zero and span come from the data reference only for integer-capable
                            // types whose SupportedMethods has the kZeroAndSpanMethod bit.
                            // SupportedMethods of 0x201 masks to 0x200 and qualifies, while 0x001
                            // does not.
                            if (supportsInteger && null != pbZero && null != pbSpan &&
                                afAttribute.DataReference != null && 
                                kZeroAndSpanMethod == ((int)afAttribute.DataReference.SupportedMethods & kZeroAndSpanMethod)
                               )
                            {
                                minFromAttr = afAttribute.DataReference.Zero;
                                maxFromAttr = afAttribute.DataReference.Span;
                                isSteppedData = isSteppedData || afAttribute.DataReference.Step;

                                UOM attrUOM = afAttribute.DataReference.UOM;

                                // has no knowledge at this moment of the parent element context (e.g. AFGraphPlotValuesRequest.RelativeElement)

                                if (attrUOM != null && afUOM != null && attrUOM != afUOM)
                                {
                                    // The limits are stored in the data reference's unit. They are
                                    // converted into the column unit, or into the attribute
                                    // default when no column unit is given, or from the default
                                    // into the column unit when the data reference has no unit. A
                                    // span of 100 degC shown in degF becomes 212.
                                    minFromAttr = afUOM.Convert(minFromAttr, attrUOM);
                                    maxFromAttr = afUOM.Convert(maxFromAttr, attrUOM);
                                }
                                else if (attrUOM != null && afUOM == null && afAttribute.DefaultUOM != null && attrUOM != afAttribute.DefaultUOM)
                                {
                                    minFromAttr = afAttribute.DefaultUOM.Convert(minFromAttr, attrUOM);
                                    maxFromAttr = afAttribute.DefaultUOM.Convert(maxFromAttr, attrUOM);
                                }
                                else if (attrUOM == null && afUOM != null && afAttribute.DefaultUOM != null && afUOM != afAttribute.DefaultUOM)
                                {
                                    minFromAttr = afUOM.Convert(minFromAttr, afAttribute.DefaultUOM);
                                    maxFromAttr = afUOM.Convert(maxFromAttr, afAttribute.DefaultUOM);
                                }
                                // Set after a successful read so the limits are written below even
                                // for float types that did not set supportsZero in the switch.
                                supportsZero = true;
                            }
                        }
                        catch (System.InvalidOperationException)
                        {
                            // The three named values are released before this early return, since
                            // the normal release after the block is skipped.
                            if (!string.IsNullOrEmpty(column))
                            {
                                RemoveAttributeMap(column);
                            }
                            Interop.ReleaseCOM(pbZero);
                            Interop.ReleaseCOM(pbSpan);
                            Interop.ReleaseCOM(pbStepped);
                            return;
                        }
                        catch
                        {
                        }

                        // Types that set supportsZero get numeric limits; the rest get DBNull. A
                        // string attribute therefore ends with ZERO and SPAN as DBNull and Stepped
                        // true.
                        if (supportsZero && null != pbZero && null != pbSpan)
                        {
                            pbZero.Value = minFromAttr;
                            pbSpan.Value = maxFromAttr;
                        }
                        else if (!supportsZero && null != pbZero && null != pbSpan)
                        {
                            pbZero.Value = System.DBNull.Value;
                            pbSpan.Value = System.DBNull.Value;
                        }

                        if (null != pbStepped)
                        {
                            pbStepped.Value = isSteppedData;
                        }

                        Interop.ReleaseCOM(pbZero);
                        Interop.ReleaseCOM(pbSpan);
                        Interop.ReleaseCOM(pbStepped);
                    }
                    catch (System.Exception)
                    {
                        int count = pbAttributes.Count;
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                if (!string.IsNullOrEmpty(column))
                {
                    RemoveAttributeMap(column);
                }
                return;
            }
            finally
            {
                // Every 1-based named value item is released only while mbShowEvent is set; the
                // data point is released on every path.
                if (mbShowEvent == true)
                {
                    for (int i = 1; i <= pbAttributes.Count; i++)
                    {
                        var pbAttr = pbAttributes.Item(i);
                        Interop.ReleaseCOM(pbAttr);
                    }
                }
                Interop.ReleaseCOM(dp);
            }
        }


        //
        // Called when the PB app wants a row/column ID referring to the AF2 Objects
        // Required as part of v1 IDataProvider interface
        //
        public string GetDataRefName(DataPoint dp)
        {
            // GetAttribute throws a COMException when the column does not resolve, and that
            // exception reaches PB. A resolved attribute without a data reference yields an empty
            // string.
            string column;
            UOM afUOM = null;
            IClockSource clockSource = null;
            AFAttribute afAttribute = GetAttribute(dp, out column, out afUOM, out clockSource);

            if (afAttribute.DataReference == null)
                return string.Empty;

            return afAttribute.DataReference.Name;
        }

        //
        // Called when PB saves a screen that uses PI Points and the server tag
        // name can only come from a PI Point based AFAttribute.
        // Required as part of v1 IDataProvider interface.
        //

        public string GetServerTag(DataPoint dp)
        {
            // Returns "\\Server\Tag" only for attributes whose data reference is named "PI Point",
            // for example "\\ServerA\TagB"; every other attribute gets an empty string.
            string column;
            UOM afUOM = null;
            IClockSource clockSource = null;
            AFAttribute afAttribute = GetAttribute(dp, out column, out afUOM, out clockSource);

            // no Data Reference.
            if (null == afAttribute.DataReference || 
                false == afAttribute.DataReference.Name.Equals("PI Point"))
                return "";

            // construct server tag
            StringBuilder tag = new StringBuilder(@"\\");
            tag.Append(afAttribute.DataReference.PIPoint.Server.Name);
            tag.Append(@"\");
            tag.Append( afAttribute.DataReference.PIPoint.Name );

            return tag.ToString();
        }


        //
        // Called to get the data for a particular point or column over a
        // given time range.
        // Required as part of IDataProvider, our version 1 interface.
        //
        public void GetData2(ref PIValues values, DataPoint dp,
                              int UTCStartTime, int UTCEndTime, 
                              int maxValues, bool AllowReentrancy)
        {
            //
            // The data values are returned with UTC Timestamps.  Indicator
            // Configuration Files *should* be placed where the timestamps are
            // correct and they must be set correctly on the Save As screen.
            // More details are in KB# 63.
            //

            GetAFValuesAsPIValues(ref values, dp, UTCStartTime, UTCEndTime, 
                                  maxValues, AllowReentrancy);
        }


        //
        // Called to get the data for a particular point or column over a
        // given time range.
        // Required as part of IDataProvider, our version 1 interface.
        //
        public void GetData(ref PIValues values, DataPoint dp,
                              int UTCStartTime, int UTCEndTime, int maxValues)
        {
            // The version 1 entry point never allows reentrancy, so it returns null while a
            // refresh pass is running; GetData2 passes the caller's choice through.
            GetAFValuesAsPIValues(ref values, dp, UTCStartTime, UTCEndTime, 
                                  maxValues, false);
            return;
        }

        //
        // Get the clock related values for our datapoints.
        // Required as part of IDataProvider, our version 1 interface.
        //
        //
        public void GetProviderTime(DataPoint dp, ref IClockSource clockSource)
        {
            // Uses only a column that is already cached, looked up by the data point's column
            // name. A column that has not been parsed yet yields a null clock source rather than
            // triggering a parse. A hit stamps the entry's access counter.
            clockSource = null;
            try
            {
                if (dp != null)
                {
                    ResolvedDataPoint rdp =
                        mAttributeMap[dp.ColumnName] as ResolvedDataPoint;

                    if (rdp != null && rdp.ClockSource != null)
                    {
                        clockSource = rdp.ClockSource;
                        rdp.LastAccess = mLastAccess;
                    }
                }
            }
            catch (System.Exception)
            {
                //
                // Not all AF2 attributes reference PI Points or
                // have clock source.
                //
            }
            //
            // Note: PB will dispose the clockSource so we don't
            // cache it in the Dictionary.
            //
            Interop.ReleaseCOM(dp);
        }
        #endregion



        //************************************************
        // IDataProvider4 Implementation
        //************************************************
        #region IDataProvider4 Implementation


        //
        // Called to check if we provide column configuration.
        // Required as part of v2 IDataProvider interface
        //
        public bool HasColumnConfiguration()
        {
            return true;
        }

        //
        // Called when column configuration is initialized
        //
        public string GetMenuItem()
        {
            return "AF2";
        }

        //
        // Called for empty and single item configuration
        //
        public bool ShowColumnConfiguration(ref Columns columns, DataPoint dp, bool multiSelect)
        {
            // With no columns, it opens the picker empty and appends one column per selected
            // attribute. With columns, it preselects the first column's attribute and replaces all
            // columns when the user clicks OK. Selections without an attribute are skipped, and dp
            // is released in the outer finally.
            try
            {
                frmDatapointConfig config = null;

                if (columns.Count == 0)
                {
                    List<Tuple<AFAttribute, UOM>> colnsAF = new List<Tuple<AFAttribute, UOM>>(0);
                    try
                    {
                        config = new frmDatapointConfig(mConnect, colnsAF, multiSelect);

                        if (DialogResult.OK == config.ShowDialog())
                        {
                            foreach (Tuple<AFAttribute, UOM> selColns in config.SelectedAttributes)
                            {
                                if( selColns.Item1 != null )
                                {
                                    // BuildColumnName produces "AF2." plus the attribute path,
                                    // followed by ";" and the unit abbreviation when a unit was
                                    // chosen.
                                    string columnName = BuildColumnName(mConnect, selColns.Item1, selColns.Item2);
                                    columns.Add(columnName);
                                }
                            }
                            return true;
                        }
                        return false;
                    }
                    catch
                    {
                        return false;
                    }
                    finally
                    {
                        if (config != null)
                            config.Dispose();
                    }
                }
                else
                {

                    // the column will have multiple entries when multi-column configs are requested.
                    // We will not bother to try and configure single column updates with multiple
                    // entries.
                    //
                    string currentPBColumn = columns.Item(1);


                    try
                    {
                        List<Tuple<AFAttribute,UOM>> colnsAF = new List<Tuple<AFAttribute,UOM>>(1);

                        AFAttribute afAttribute = null;
                        UOM afUOM = null;
                        IClockSource clockSource = null;

                        try
                        {
                            if (dp != null)
                            {
                                // A supplied data point overrides the first column string, and its
                                // "AF2." prefix is stripped by FullColumnName.
                                currentPBColumn = FullColumnName(dp);
                            }
                            // If parsing throws, the tuple is never added, so the dialog opens
                            // with nothing preselected.
                            ParseColumnName(currentPBColumn, out afAttribute, out afUOM, out clockSource);
                            colnsAF.Add(Tuple.Create(afAttribute, afUOM));
                        }
                        catch
                        {
                        }

                        config = new frmDatapointConfig(mConnect, colnsAF, multiSelect);

                        if (DialogResult.OK == config.ShowDialog())
                        {
                            // Existing columns are removed only after OK, so cancelling the dialog
                            // keeps them unchanged.
                            columns.RemoveAll();

                            foreach (Tuple<AFAttribute, UOM> selColns in config.SelectedAttributes)
                            {
                                if( selColns.Item1 != null )
                                {
                                    string columnName = BuildColumnName(mConnect, selColns.Item1, selColns.Item2);
                                    columns.Add(columnName);
                                }
                            }
                            return true;
                        }
                        return false;

                    }
                    catch (InvalidOperationException)
                    {
                        // Evicts the cached entry for the column being edited, so a stale
                        // attribute is not reused the next time it is parsed.
                        if (currentPBColumn != null)
                        {
                            RemoveAttributeMap(currentPBColumn);
                        }
                        return false;
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                    finally
                    {
                        if (config != null)
                            config.Dispose();
                    }
                }
            }
            finally
            {
                Interop.ReleaseCOM(dp);
            }
        }

        /// <summary>
        /// The overload without a flag always allows selecting several attributes.
        /// </summary>
        public bool ShowColumnConfiguration(ref Columns columns, DataPoint dp)
        {
            return ShowColumnConfiguration(ref columns, dp, true);
        }

        //
        // Called to check if we have a dataset configuration dialog.
        // Return false here to disable toolbar button.
        // Required as part of v2 IDataProvider interface.
        //
        public bool HasConfiguration()
        {
            return true;
        }

        //
        // If HasConfiguration returns true, a toolbar item is enabled.  When
        // user hits this button, this method ends up getting called.
        // Required as part of v2 IDataProvider interface.
        //
        public void ShowConfiguration()
        {
            frmDatasetConfig datasetConfig = null;
            try
            {
                // After the dialog closes, every context handler named "E" on the active display
                // is told the context changed; with no active display, nothing is notified.
                datasetConfig = new frmDatasetConfig(mConnect, DatasetObj);
                datasetConfig.ShowDialog();

                //
                // Refresh the display so modified context information can be used.
                //
                if (mConnect.ActiveDisplay != null)
                {
                    foreach (ContextHandler c in mConnect.ActiveDisplay.ContextHandlers)
                    {
                        if (c.Name.Equals("E"))
                        {
                            c.ContextUpdated(mConnect.ActiveDisplay);
                        }
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                if (datasetConfig != null)
                {
                    datasetConfig.Dispose();
                }
            }
        }

        //
        // Called to check if we have Placeholder column configuration dialog.
        // Return false here to disable columns configuration button.
        // Required as part of v2 IDataProvider interface.
        //
        public bool HasPlaceholderConfiguration()
        {
            return false;
        }

        //
        // Called to check if we have Placeholder column configuration dialog.
        // Required as part of v2 IDataProvider interface.
        //
        public void ShowPlaceholderConfiguration(DataPoint dp)
        {
            MessageBox.Show("ShowPlaceholderConfiguration");
            Interop.ReleaseCOM(dp);
        }
        #endregion IDataProvider4 Implementation

        #endregion


        //************************************************
        // Method Overrides
        //************************************************
        internal void OpenDisplay(Display display)
        {
            // Confirm the AFServer in each display symbol
            FixValueSymbols(display);
        }

        //
        // Checks the PISystem of each Value or Trend configured in the display
        //
        internal bool FixValueSymbols(Display display)
        {
            // A single PISystemMapping is shared across all symbols on the display, so each
            // missing system prompts the user at most once per call. It returns true when any
            // symbol's tag changed, and a failure on one symbol skips only that symbol.
            bool changed = false;
            Symbols symbols = null;
            try
            {
                HybridDictionary PISystemMapping = new HybridDictionary();
                symbols = display.Symbols;
                // Count is read once into i before the loop; symbols are walked 1-based.
                for (int i = symbols.Count, j = 1; j <= i; j++)
                {
                    Symbol symbol = null;
                    try
                    {
                        symbol = symbols.Item(j);
                        if (VerifyPISystemName(mConnect, display, symbol, ref PISystemMapping))
                        {
                            changed = true;
                        }
                        Interop.ReleaseCOM(symbol);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                Interop.ReleaseCOM(symbols);
            }
            return changed;
        }

        /// <summary>
        /// Checks value and bar symbols (tag 1), each trend trace, the SQC chart tag, each XY plot
        /// tag, and a multistate's point tag. Only tags that start with "AF2.\\" are examined. It
        /// returns true when CheckTagName reported any change.
        /// </summary>
        public static bool VerifyPISystemName(IAFConnect connect, Display display, Symbol sym, ref HybridDictionary PISystemMapping)
        {
            if (connect == null)
            {
                return false;
            }

            if (display == null || sym == null || PISystemMapping == null)
            {
                return false;
            }

            //
            // Attempt cross casting to the Symbols that have a value
            //
            IDualValue vsym = sym as IDualValue;
            // The same symbol is tried against each symbol interface; the if/else chain below acts
            // on the first cast that succeeds, in value/bar, trend, SQC, XY order.
            IDualBar bsym = sym as IDualBar;
            IDualTrend tsym = sym as IDualTrend;
            IDualPISQCSymbol stsym = sym as IDualPISQCSymbol;
            IDualXYPlot xysym = sym as IDualXYPlot;

            bool changed = false;
            //
            // Get Tag Name
            //
            if (vsym != null || bsym != null)
            {
                string tagName = null;
                if (vsym != null)
                {
                    tagName = vsym.GetTagName(1);
                }
                else
                {
                    tagName = bsym.GetTagName(1);
                }

                //
                // Make sure the Tag Name is an AF2 Tag Name
                //
                if (tagName.StartsWith(kAFServerLeader))
                {
                    string newTag = tagName;

                    //
                    // Attempt to correct the AF System
                    //
                    if (CheckTagName(connect, display, sym, tagName, ref newTag, ref PISystemMapping))
                    {
                        changed = true;
                        if (vsym != null)
                        {
                            vsym.SetTagName(newTag);
                        }
                        else
                        {
                            bsym.SetTagName(newTag);
                        }
                    }
                }
            }
            else if (tsym != null)
            {
                // Each trace is checked and rewritten on its own, so a trend mixing valid and
                // missing systems only has the missing ones replaced.
                int traceCount = tsym.TraceCount;
                for (int i = 1; i <= traceCount; i++)
                {
                    string tagName = tsym.GetTagName(i);
                    if (tagName.StartsWith(kAFServerLeader))
                    {
                        string newTag = tagName;
                        if (CheckTagName(connect, display, sym, tagName, ref newTag, ref PISystemMapping))
                        {
                            changed = true;
                            tsym.SetTagName(i, newTag);
                        }
                    }
                }
            }
            else if (stsym != null)
            {
                SQCSymbol.IDualPISQCSymbolDefinition psd =
                    stsym.GetDefinition();

                if (psd != null)
                {
                    string tagName = psd.ChartTag;

                    if (tagName.StartsWith(kAFServerLeader))
                    {
                        string newTag = tagName;
                        if (CheckTagName(connect, display, sym, tagName, ref newTag, ref PISystemMapping))
                        {
                            changed = true;
                            psd.ChartTag = newTag;
                        }
                    }
                    Marshal.ReleaseComObject(psd);
                }
            }
            else if (xysym != null)
            {
                // For XY plots, each tag is checked and changed is set when CheckTagName reports a
                // replacement; each tag, the tag collection and the definition are released in
                // turn.
                XYDefinition xyd = xysym.GetDefinition();
                if (xyd != null)
                {
                    XYTags tags = xyd.Tags;
                    foreach (XYTag psd in tags)
                    {
                        string tagName = psd.TagName;
                        if (tagName.StartsWith(kAFServerLeader))
                        {
                            string newTag = tagName;
                            if (CheckTagName(connect, display, sym, tagName, ref newTag, ref PISystemMapping))
                            {
                                changed = true;
                            }
                        }
                        Marshal.ReleaseComObject(psd);
                    }

                    Marshal.ReleaseComObject(tags);
                    Marshal.ReleaseComObject(xyd);
                }
            }

            //
            // Check for a MultiState
            //
            if (sym.IsMultiState)
            {
                // Multistate colouring points at a tag of its own, which goes through the same
                // system check as the symbol's main tags.
                MultiState ms = sym.GetMultiState();
                string ptTag = ms.GetPtTagName();
                if (ms != null && ptTag.StartsWith(kAFServerLeader))
                {
                    string newTag = ptTag;
                    if (CheckTagName(connect, display, sym, ptTag, ref newTag, ref PISystemMapping))
                    {
                        changed = true;
                        ms.SetPtTagName(newTag);
                    }
                }
            }

            return changed;
        }

        internal static bool ValidAFSystem(IAFConnect connect, string name)
        {
            if (connect == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            // Valid when the connection's PISystems indexer returns a system for the name.
            PISystem afSystem = connect.PISystems[name];
            if (afSystem != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the upper-cased system name in PISystemMapping first. A cached empty value or
        /// an unchanged name means no change; a cached substitute rewrites the tag. An uncached
        /// system that exists maps to itself. Otherwise the user is prompted, and the answer is
        /// cached even when it is null. For a missing PLANT1 with "Plant2" chosen,
        /// "AF2.\\plant1\DB\E|A" becomes "AF2.\\Plant2\DB\E|A".
        /// </summary>
        internal static bool CheckTagName(IAFConnect connect, Display display, Symbol sym, string tagName, ref string newTag, ref HybridDictionary PISystemMapping)
        {
            if (connect == null)
            {
                return false;
            }

            if (tagName == null || tagName.StartsWith(kAFServerLeader) == false)
            {
                return false;
            }

            // The name is upper-cased with the current UI culture so that differently cased
            // spellings share one cache slot; for example "plant1" and "Plant1" both use "PLANT1".
            string PISystem = GetPISystemName(tagName).ToUpper(System.Globalization.CultureInfo.CurrentUICulture);

            if (string.IsNullOrEmpty(PISystem))
            {
                return false;
            }

            string newPISystem = string.Empty;
            bool changed = false;

            //
            // Check if there is a mapping for this AFSystem in our local cache
            //
            if (PISystemMapping.Contains(PISystem))
            {
                newPISystem = PISystemMapping[PISystem] as string;

                if (string.IsNullOrEmpty(newPISystem))
                {
                    return false;
                }

                // A system that exists maps to itself, which this equality catches, so tags on
                // valid systems are never rewritten.
                if (PISystem == newPISystem)
                {
                    return false;
                }

                newTag = SetPISystemName(tagName, newPISystem);
                changed = string.IsNullOrEmpty(newTag) == false;
                return changed;
            }

            //
            // Check if it exists
            //
            if (ValidAFSystem(connect, PISystem))
            {
                //
                // Update our local cache, mapping the AFSystem to itself since it exists locally in AF
                //
                PISystemMapping[PISystem] = PISystem;

                return false;
            }

            //
            // Prompt the user for a substitute.
            //
            newPISystem = GetAFSystemReplacement(PISystem);

            //
            // Update our local cache
            //
            PISystemMapping[PISystem] = newPISystem;

            // A cancelled prompt leaves newPISystem empty, so nothing is rewritten and the empty
            // mapping blocks further prompts for this system.
            if (!string.IsNullOrEmpty(newPISystem))
            {
                newTag = SetPISystemName(tagName, newPISystem);

                changed = string.IsNullOrEmpty(newTag) == false;
            }


            return changed;
        }

        internal static string GetAFSystemReplacement(string invalidAFSystem)
        {
            // A null name is shown as the resource's unknown label. The method returns the chosen
            // system's name, or null on cancel or when nothing was picked; the dialog is disposed
            // in all cases.
            string newAFSystem = null;
            if (invalidAFSystem == null)
            {
                invalidAFSystem = Properties.Resources.LABEL_UNKNOWN;
            }
            frmSubstituteName subDlg = null;
            try
            {
                subDlg = new frmSubstituteName();
                subDlg.InvalidAFSystem = invalidAFSystem;

                if (System.Windows.Forms.DialogResult.OK == subDlg.ShowDialog())
                {
                    if (subDlg.PISystem != null)
                    {
                        newAFSystem = subDlg.PISystem.Name;
                    }
                }
            }
            finally
            {
                if (subDlg != null)
                {
                    subDlg.Dispose();
                    subDlg = null;
                }
            }
            return newAFSystem;
        }

        //
        // Gets the PISystem from a AF2 Data Magic Column
        //
        internal static string GetPISystemName(string column)
        {
            // Returns segment 2 of a "\"-split system-led column: "AF2.\\Sys\DB\E|A" gives "Sys".
            // Null, empty, non-system-led or too-short strings give an empty string.
            if (column == null || column.Length <= 0)
            {
                return string.Empty;
            }
            if (column.StartsWith(kAFServerLeader) == false)
            {
                //
                // Only AF2 PISystems are supported
                //
                return string.Empty;
            }

            string[] values = column.Split(kPathSplitter);
            if (values == null || values.Length <= PI_SERVER_POS)
            {
                return string.Empty;
            }
            return values[PI_SERVER_POS];
        }

        //
        // Sets the PISystem in a AF2 Data Magic Column
        //
        internal static string SetPISystemName(string column, string name)
        {
            // An empty column gives an empty string; a null or empty name, or a column that is not
            // system-led, returns the column unchanged.
            if (column == null || column.Length <= 0)
            {
                return string.Empty;
            }
            if (name == null || name.Length <= 0)
            {
                return column;
            }

            if (column.StartsWith(kAFServerLeader) == false)
            {
                return column;
            }

            string[] values = column.Split(kPathSplitter);
            if (values == null || values.Length <= PI_SERVER_POS)
            {
                return column;
            }

            // Rebuilds the column as segment 0, two backslashes, the new name, and every segment
            // after the old system. ["AF2.", "", "Old", "DB", "E|A"] with "New" becomes
            // "AF2.\\New\DB\E|A".
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(@"{0}\\{1}", values[0], name);
            for (int i = PI_SERVER_POS + 1; i < values.Length; i++)
            {
                sb.AppendFormat(@"\{0}", values[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Get the Element/symbol mapping for the moved objects.
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="oldModelName"></param>
        /// <param name="model"></param>
        public void RepairDataPoints(Display disp, string oldModelName, AFModel model)
        {
            // Errors are suppressed for the whole walk so that IsColumnValid calls raised while
            // symbols change report valid; the finally block restores the flag even if the walk
            // throws.
            this.ignoreErrors = true;
            try
            {
                Symbols symbols = disp.Symbols;
                for (int i = 1; i <= symbols.Count; i++)
                {
                    try
                    {
                        Symbol symbol = symbols.Item(i);
                        RepairSymbol(symbol, oldModelName, model);
                        Interop.ReleaseCOM(symbol);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                Interop.ReleaseCOM(symbols);
            }
            catch
            {
            }
            finally
            {
                this.ignoreErrors = false;
            }
        }

        //
        // Fix up any column/points bound in the dataset
        //
        static string RepairTagName(string oldTagName, string oldElementName, AFBaseElement element)
        {
            // Replaces the system and database with those of the given element, and replaces
            // segment 4 with the element's name when that segment equals oldElementName, ignoring
            // case. "AF2.\\S\D\Pump1\Motor|Speed" with old name "Pump1" and element Pump2 in S2\D2
            // becomes "AF2.\\S2\D2\Pump2\Motor|Speed". A segment such as "Pump1|Flow" does not
            // match, so it is kept.
            StringBuilder sb = new StringBuilder(oldTagName.Length);
            string[] values = oldTagName.Split(kPathSplitter);
            sb.AppendFormat(@"{0}\\{1}\{2}", values[0], element.Database.PISystem.Name, element.Database.Name);
            if (String.Compare(values[ELEMENT_POS], oldElementName, true) == 0)
            {
                sb.AppendFormat(@"\{0}", element.Name);
                for (int i = ELEMENT_POS + 1; i < values.Length; i++)
                {
                    sb.AppendFormat(@"\{0}", values[i]);
                }
            }
            else
            {
                for (int i = ELEMENT_POS; i < values.Length; i++)
                {
                    sb.AppendFormat(@"\{0}", values[i]);
                }
            }
            return sb.ToString();
        }

        //
        // Timer callback that forces a garbage collection.
        //
        internal static void CallGC(object state)
        {
            // Runs on a thread-pool thread each time the timer fires and forces a full collection.
            GC.Collect();
        }

        //
        // This method is required to support array, image and file
        // symbols.
        //
        public AFAttribute GetAttribute( Symbol sym )
        {   
            // Only value and bar symbols are examined. Their first tag must start with "AF2.", and
            // the prefix is removed before parsing. Any failure, including an unknown attribute,
            // yields null.
            AFAttribute afAttribute = null;

            try
            {
                if(( sym is IDualValue ) || 
                    ( sym is IDualBar ) )
                {
                    string tagName = sym.GetTagName(1);
                    
                    //
                    // Check if this is an AF2 tag
                    //
                    if( tagName != null && 
                        tagName.StartsWith( kAF ) )
                    {   
                        string column = FullColumnName(sym, tagName.Substring(kAF.Length));
                        
                        afAttribute = ParseColumnName(column);
                    }
                }
            }
            catch
            {
            }
            return afAttribute;
        }


        //
        // Lookup an attribute by the leaf node name
        //        
        internal static AFAttribute GetAttribute(AFBaseElement element, string name)
        {
            if (element == null || name == null || name.Length <= 0)
            {
                return null;
            }

            AFAttribute attr = null;

            try
            {
                // The name is trimmed before the indexer lookup; a whitespace-only name yields
                // null, and lookup errors are swallowed.
                var strAttr = name.Trim();
                if (0 < strAttr.Length)
                    attr = element.Attributes[strAttr];
            }
            catch
            {
            }

            return attr;

        }

        //
        // Lookup a UOM by name
        //        
        internal static UOM GetUOM(PISystem pisystem, string sUOM)
        {
            if (pisystem == null || sUOM == null || sUOM.Length <= 0)
            {
                return null;
            }

            UOM afUOM = null;

            try
            {
                // The lookup goes through the system's UOM database by name; failures return null
                // instead of throwing.
                afUOM = pisystem.UOMDatabase.UOMs[sUOM];
            }
            catch
            {
            }

            return afUOM;

        }

        public bool ContainsAttribute( Symbol sym, AFAttribute inAttribute )
        {
            if( mConnect == null || sym == null || inAttribute == null )
            {
                return false;
            }

            bool found = false;
            ArrayList afAttributes = null;
            GetAttributes(sym, ref afAttributes);

            if( afAttributes != null  )
            {
                // Compares each entry of the list that GetAttributes filled using Equals and stops
                // at the first match; a null list gives false.
                for(int i=0;i<afAttributes.Count;i++)
                {
                    AFAttribute afAttribute =
                        afAttributes[i] as AFAttribute;

                    found = ((afAttribute != null) && (afAttribute.Equals(inAttribute)));
                    if( found == true )
                    {
                        break;
                    }
                }
            }
            return found;
        }
   
        public static bool IsAttributeSymbol(Symbol symbol)
        {
            if(symbol == null )
            {
                return false;
            }

            if(( symbol is IDualValue ) || ( symbol is IDualBar ) )
            {
                string tagName = symbol.GetTagName(1);
                return IsAF2Point( tagName );
            }
            return false;
        }

        public static bool IsAF2Point( string tagName )
        {
            if (tagName == null || tagName.Length <= 0)
            {
                return false;
            }

            // A plain prefix test for "AF2."; it does not check that the rest names an attribute.
            return (tagName.StartsWith(kAF));
        }
  
        /// <summary>
        /// Same format as the overload below, but the path is built relative to relativeElement.
        /// </summary>
        internal static string BuildColumnName(IAFConnect connect, AFBaseElement relativeElement, AFAttribute attribute, UOM uom)
        {
            string column = string.Empty;

            if (attribute != null && connect != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}{1}", kAF, attribute.GetPath(relativeElement));
                if (uom != null)
                {
                    sb.AppendFormat(@"{0}{1}", kUOMSplitter, uom.Abbreviation);
                }
                column = sb.ToString();
            }
            return column;
        }

        /// <summary>
        /// Returns an empty string when the attribute or connection is null. Otherwise it builds
        /// "AF2." plus the attribute's full path and ";unit" when a unit is given, the form
        /// ParseColumnName reads back.
        /// </summary>
        public static string BuildColumnName(IAFConnect connect, AFAttribute attribute, UOM uom)
        {
            string column = string.Empty;

            if (attribute != null && connect != null)
            {
                PISystem pisystem = attribute.Database.PISystem;
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}{1}", kAF, attribute.GetPath());
                if (uom != null)
                {
                    sb.AppendFormat(@"{0}{1}", kUOMSplitter, uom.Abbreviation);
                }
                column = sb.ToString();
            }
            return column;
        }
        // Returns the Full Column Name, subbing as needed.
        //        
        private string FullColumnName(DataPoint dp)
        {
            // Strips the "AF2." prefix. Empty results and strings that start with "\\" return at
            // once. Others pass through the symbol overload, which returns them unchanged, so
            // "AF2.\\S\D\E|A" becomes "\\S\D\E|A".
            string column = dp.ColumnName;

            // normalize
            if (column.StartsWith(kAF))
            {
                column = column.Substring(kAF.Length);
            }
            if (column.Length <= 0 || column.StartsWith(@"\\"))
            {
                return column;
            }

            Symbol symbol = dp.Symbol;
            column = FullColumnName(symbol, column);
            return column;
        }

        // Returns the Full Column Name, subbing as needed.
        //
        private string FullColumnName(Symbol symbol, string column)
        {
            // Returns the column exactly as given; the symbol is not consulted.
            return column;
        }

        //
        // Refreshes datapoints from AF Server.  This function is called after all
        // Get*Data functions are called for all points on a PB display.
        //
        public void RefreshAllData()
        {
            // #6097803
            if (IgnoreUpdates)
                return;

            // Same guards as Refresh, but with no run-mode check and no throttle, and exceptions
            // from the pass reach the caller. The finally block still resets lastTime and the
            // refresh flag.
            if (mInGetData)
            {
                return;
            }

            if (mInRefresh)
            {
                return;
            }


            try
            {
                mLastAccess++;
                mInRefresh = true;
                RefreshAllDataInternal();
            }
            finally
            {
                lastTime = DateTime.UtcNow;
                mInRefresh = false;
            }
            return;

        }

        /// <summary>
        /// Ties one attribute and its optional requested unit to the PB data point that receives
        /// the result.
        /// </summary>
        struct AttributeQuery
        {
            public AFAttribute attribute;
            public UOM uom;
            public DataPoint dp;
        };
        /// <summary>
        /// Fetches all attributes with one batched GetValue. A null context asks for current
        /// values, an AFTime for values at that time, and an AFTimeRange uses the range overload.
        /// Results are matched to slist by position.
        /// </summary>
        void ProcessAttributeQueries(object afTimeContext, List<AttributeQuery> AQlist)
        {
            var afAttributes = new AFAttributeList();
            foreach (var attrQ in AQlist)
            {
                afAttributes.Add(attrQ.attribute);
            }

            // slist must stay in the same order as afAttributes, because the index pairs each
            // value with its AttributeQuery.
            var slist = AQlist;
            while (afAttributes.Count > 0)
            {
                AFValues afValues = null;
                if (afTimeContext == null)
                {
                    afValues = afAttributes.GetValue();
                }
                else if (afTimeContext is AFTime)
                {
                    afValues = afAttributes.GetValue((AFTime)afTimeContext);
                }
                else if (afTimeContext is AFTimeRange)
                {
                    afValues = afAttributes.GetValue((AFTimeRange)afTimeContext);
                }

                //
                // Pipe the values back into PB and release the COM objects
                //
                var DFList = new List<AttributeQuery>();

                if (afValues != null)
                {
                    int index = 0;
                    foreach (var afAttr in afAttributes)
                    {
                        // A point is released after its value is pushed, unless it is held back
                        // for the retry below, which still needs its COM handle.
                        bool releaseDP = true;

                        try
                        {
                            if (index < afValues.Count)
                            {
                                AFValue afValue = afValues[index];

                                //
                                // Need to filter out the DF points that are < now and return their queries to get filtered values
                                //
                                if (null == afTimeContext && IsDigitalStateFDNotSupported(afValue))
                                {
                                    DFList.Add(slist[index]);
                                    releaseDP = false;
                                    continue;
                                }

                                //
                                // Native UOM conversion
                                //
                                if (null != slist[index].uom)
                                {
                                    // Converts the value into the unit requested in the column
                                    // before it goes to PB.
                                    afValue = afValue.Convert(slist[index].uom);
                                }


                                PIValues pbValues = AFValueAsPIValues(afValue, afAttr);
                                DatasetObj.PISDKUpdateData(pbValues, slist[index].dp);
                            }
                        }
                        catch (System.Exception)
                        {
                            // A failure on one value skips only that value. The finally block
                            // still releases its data point and advances the index, which continue
                            // inside a try also does.
                            continue;
                        }
                        finally
                        {
                            if (releaseDP)
                                Interop.ReleaseCOM(slist[index].dp);
                            index++;
                        }
                    }
                }




                // Clearing ends the loop unless retries are queued below.
                afAttributes.Clear();

                //
                // Retry the Query if there are any requests that came back as a DF that we consider invalid
                //
                if (DFList.Count > 0)
                {
                    foreach (var attrQ in DFList)
                    {
                        afAttributes.Add(attrQ.attribute);
                    }
                    // Bad-status current values are retried once at "*". The retry context is not
                    // null, so no value is diverted again, and the loop ends after at most two
                    // passes. With three attributes where the second comes back Bad, the first and
                    // third are pushed and only the second is fetched again.
                    afTimeContext = new AFTime("*");
                    slist = DFList;
                }
            }

        }

        /// <summary>
        /// True for any Bad status, not only digital states; an exception while reading the status
        /// gives false.
        /// </summary>
        bool IsDigitalStateFDNotSupported(AFValue afValue)
        {
            try
            {
                return (AFValueStatus.Bad == afValue.Status);
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        //
        // This method is called to refresh trending charts & lines
        // Called directly from IDataProvider.RefreshAllData() on PB display
        // refresh and from Get*Data (when the PB datapoint has an
        // open symbol).
        //
        void RefreshAllDataInternal()
        {
            //
            // Work with hourglass
            //
            Cursor cursor = Cursor.Current;
            // The previous cursor is restored in the outer finally however the pass ends.
            Cursor.Current = Cursors.WaitCursor;

            try
            {

                //
                // Local working variables
                //
                Display display = null;
                // GetContext returns null, so the context part of every TimeContext key is null.
                object currentContext = null;
                AFTime fudgeTime1 = AFTime.Now;
                AFTimeRange currentTimeRange = new AFTimeRange(fudgeTime1, fudgeTime1);
                string displayEndTime = "";
                string displayStartTime = "";
                AFTime nowTime = new AFTime();

                // Construct a set of shared containers to reduce query loads
                Dictionary<TimeContext, List<DataPoint>> timeContexts = new Dictionary<TimeContext, List<DataPoint>>();

                // Returns early when there are no data points; the cursor is still restored by the
                // finally block.
                DataPoints dps = DatasetObj.DataPoints;
                if (null == dps) return;

                //
                // Process each datapoint in the Dataset
                //  Configure each symbol to retrieve & store their datapoints
                //
                for (int i = 1; i <= dps.Count; i++)
                {
                    DataPoint dp = null;
                    Symbol sym = null;
                    bool duplicateDisplay = false;
                    bool queuedBatchProcessing = false;
                    try
                    {
                        // Only points that PB marks as updating are processed; the others are
                        // released at the end of the iteration.
                        dp = dps.Item(i);

                        //
                        // Skip any point that is not visible.
                        //
                        if (dp != null && dp.Updating)
                        {
                            //
                            // Get the Symbol
                            //
                            sym = dp.Symbol;

                            //
                            // Get the parent display
                            //
                            Display currentDisplay = GetDisplay(sym);
                            // Consecutive points on the same display reuse its parsed time range;
                            // a change of display recomputes the range and context and resamples
                            // nowTime.
                            bool endTimeIsNow = false;

                            // Cache the contect information for this following series of datapoints
                            if (display == null || display.Equals(currentDisplay) == false)
                            {
                                // Dispose the last display's COM object handle
                                if (null != display)
                                    Interop.ReleaseCOM(display);

                                display = currentDisplay;
                                displayEndTime = display.EndTime;
                                displayStartTime = display.StartTime;
                                currentTimeRange = GetTimeRange(display, out endTimeIsNow,
                                                                      displayStartTime, displayEndTime);

                                currentContext = GetContext(display, currentTimeRange);
                                // nowTime is taken once per display run, so every "*" symbol end
                                // time in that run resolves to the same instant.
                                nowTime = new AFTime(DateTime.UtcNow);  // this is used in our caching of relative time symbols.
                            }
                            else
                            {
                                // The repeated display handle is released below. Either way, the
                                // point next goes to RegisterAfDataPipe, and points signed up on a
                                // data pipe skip the per-point query work, because Poll2 delivers
                                // their values.
                                duplicateDisplay = true;
                            }
                            

                            //
                            // check if this point has an AFAttribute with a PIPoint - this means support for AFDataPipe and as such attempts to batch/signup
                            //
                            if (!RegisterAfDataPipe(dp, ref queuedBatchProcessing))
                            {
                                //
                                // The number of values to fetch is controlled by the
                                // symbol type.  Charts are no longer supported on
                                // trend symbols.
                                //
                                if (SymbolCanHaveTimeRange(sym))
                                {
                                    //
                                    // Get the last time cached in trend since
                                    // PB ignores this issue for interpolated data.
                                    //
                                    // This is only necessary for Interpolated data 
                                    // since we can cheaply return an arbitrary number
                                    // of values.  It will not fix the Rich Data/PI Server
                                    // Compressed data refresh issue since that is closed
                                    // off to maximum of one value per time interval.
                                    //
                                    AFTime lastTimeInSymbol = new AFTime(GetLastTimeInTrend(sym, dp));


                                    //
                                    // Get the Time Range, compensating for trending symbol's time range.
                                    //
                                    AFTimeRange afTimeRange = GetTimeRange(dp, sym, display,
                                        currentTimeRange, out endTimeIsNow,
                                        displayStartTime, displayEndTime);

                                    //
                                    // Reset the time range if there is PB data in the trend
                                    // that we have already drawn.  This prevents PB from
                                    // deleting the trend data in PIPlotValues.Objects_DataObject.
                                    //
                                    bool realTimeUpdate = false;
                                    // Trend-type symbols fetch only what they have not drawn yet.
                                    // With a range of 08:00 to 10:00 and a last drawn value at
                                    // 09:55, the query becomes 09:55 to 10:00 with realTimeUpdate
                                    // set. A DateTime.MinValue last time never moves the start.
                                    if (afTimeRange.StartTime < lastTimeInSymbol)
                                    {
                                        afTimeRange.StartTime = lastTimeInSymbol;
                                        realTimeUpdate = true;
                                    }

                                    // A last drawn time later than the range end would invert the
                                    // range, so the end is pulled up to the start, giving a
                                    // zero-length query.
                                    if (afTimeRange.StartTime > afTimeRange.EndTime)
                                    {
                                        //
                                        // Makes sure the Start Time is always before the
                                        // End Time.  Can happen if the Display Start/End
                                        // Time Range is invalid which can happen during
                                        // startup.
                                        //
                                        afTimeRange.EndTime = afTimeRange.StartTime;
                                    }
                                    //
                                    // Update the PB trend symbols directly
                                    //

                                    PIValues pbValues = GetDataInternal(dp, afTimeRange, currentContext, 0,
                                        realTimeUpdate, endTimeIsNow);
                                    // Trend data is pushed immediately rather than batched, and
                                    // only when at least one value came back.
                                    if (pbValues != null && pbValues.Count > 0)
                                    {
                                        DatasetObj.PISDKUpdateData(pbValues, dp);
                                    }
                                    // Marks the point as handled so that the release at the end of
                                    // the iteration skips it.
                                    queuedBatchProcessing = true;
                                }
                                else
                                {
                                    //
                                    // Group all time line symbols together
                                    // and query them all at once.
                                    //
                                    string symbolEndTime = sym.EndTime;
                                    // A non-trend symbol whose own end time differs from the
                                    // display's gets a window of the display's length ending at
                                    // the symbol's end. With an 8 h display ending at "*" and a
                                    // symbol ending at "*-1h", it covers now-9h to now-1h. When
                                    // both strings resolve to the same instant, the point is not
                                    // queued at all.
                                    if (!string.IsNullOrEmpty(symbolEndTime) && symbolEndTime != displayEndTime)
                                    {
                                        //
                                        // This symbol's end time is different than the display end time.
                                        //
                                        //
                                        // Control the values returned for this display from the difference
                                        // in symbol end time and display end time.
                                        //

                                        //
                                        // Is non zero span symbol end time vector
                                        //
                                        //
                                        AFTimeRange symbolEndTimeVector =
                                            new AFTimeRange(symbolEndTime, displayEndTime);
                                        TimeSpan symbolEndVectorSpan = symbolEndTimeVector.Span;

                                        if (symbolEndVectorSpan.TotalMilliseconds != 0.0)
                                        {
                                            AFTime endTime;

                                            if (symbolEndTime.Trim() == "*")
                                            {
                                                endTime = nowTime;
                                            }
                                            else
                                            {
                                                endTime = new AFTime(symbolEndTime);
                                            }


                                            // Duration() makes the span positive, so the window
                                            // always lies before the symbol end time.
                                            AFTime symbolStartTime = endTime -
                                                currentTimeRange.Span.Duration();

                                            AFTimeRange symbolTimeRange =
                                                new AFTimeRange(symbolStartTime, endTime);

                                            var timeContext = new TimeContext {
                                                                                    timeRange = symbolTimeRange,
                                                                                    context = currentContext,
                                                                                    endTimeIsNow = false
                                                                               };

                                            // Equal TimeContext values share one list, so every
                                            // point with that window is fetched in the same batch.
                                            if (!timeContexts.ContainsKey(timeContext))
                                            {
                                                timeContexts.Add(timeContext, new List<DataPoint>());
                                            }
                                            timeContexts[timeContext].Add(dp);
                                            queuedBatchProcessing = true;
                                        }
                                    }
                                    else
                                    {
                                        //
                                        // Result is displays current context
                                        //
                                        var timeContext = new TimeContext {
                                                                                timeRange = currentTimeRange,
                                                                                context = currentContext,
                                                                                endTimeIsNow = (symbolEndTime == "*")
                                                                            };

                                        // endTimeIsNow is part of the key, so symbols ending at
                                        // "*" are grouped apart from symbols on the same range
                                        // with a literal end time.
                                        if (!timeContexts.ContainsKey(timeContext))
                                        {
                                            timeContexts.Add(timeContext, new List<DataPoint>());
                                        }
                                        timeContexts[timeContext].Add(dp);
                                        queuedBatchProcessing = true;
                                    }
                                }
                            }
                            
                            //
                            // Release the duplicate container as needed
                            //
                            if (duplicateDisplay)
                            {
                                // Releases the extra display handle fetched for a point whose
                                // display matched the cached one; the cached handle stays in use.
                                Interop.ReleaseCOM(currentDisplay);
                            }

                            //
                            // Release the last container on the loop iteration
                            //
                            if (i == dps.Count)
                            {
                                // On the last index, the current display handle is released as
                                // well.
                                Interop.ReleaseCOM(currentDisplay);
                            }
                        }

                        // Points that no path queued or pushed are released here; queued points
                        // are released later by ProcessAttributeQueries.
                        if (!queuedBatchProcessing)
                        {
                            Interop.ReleaseCOM(dp);
                        }

                        Interop.ReleaseCOM(sym);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                //
                // Now poll the AFSignup queue for results & update the PB datapoints
                //
                Poll2();

                // Poll2 has just pushed the data pipe events for this pass. What remains is to
                // sort the queued points by the key from GetTimeContext, with null keys collected
                // separately and fetched as current values.
                var afAttributes = new Dictionary<object, List<AttributeQuery>>();
                var noTimeContext = new List<AttributeQuery>();

                foreach (var timeContextKVP in timeContexts)
                {
                    try
                    {
                        // Save time context information.
                        AFTimeRange timeRange = timeContextKVP.Key.timeRange;
                        object context = timeContextKVP.Key.context;
                        bool endTimeIsNow = timeContextKVP.Key.endTimeIsNow;

                        foreach (var dp in timeContextKVP.Value)
                        {
                            try
                            {
                                UOM uom;
                                IClockSource clockSource;
                                string column;

                                // GetAttribute throws for unresolved columns; the catch below
                                // skips that point.
                                var afAttribute = GetAttribute(dp, out column, out uom, out clockSource);

                                // Outside run mode, with run-only collection configured, only
                                // attributes without a data reference are queued, per the
                                // condition below.
                                object key = GetTimeContext(afAttribute, timeRange, context, endTimeIsNow);

                                //
                                // Outside of run mode only static attributes are queried when data is collected in run mode only
                                //
                                if (!mCollectDataInRunModeOnly || mConnect.RunMode || afAttribute.DataReference == null)
                                {
                                    // Actual time buckets must be unique in the dictionary
                                    if (key != null && !afAttributes.ContainsKey(key))
                                    {
                                        afAttributes.Add(key, new List<AttributeQuery>());
                                    }

                                    var attrq = new AttributeQuery()
                                    {
                                        attribute = afAttribute, uom = uom, dp = dp
                                    };

                                    // A null key cannot index the dictionary, so those queries go
                                    // to the separate current-value list.
                                    if (key == null)
                                    {
                                        noTimeContext.Add(attrq);
                                    }
                                    else
                                    {
                                        afAttributes[key].Add(attrq);
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                continue;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                }

                //
                // Make sure we do not cause the AF Server any extra work so we
                // do not send a Null AFTime context unless there are AQ requests lined up
                // on the server.
                // 
                try
                {
                    // The current-value batch is sent only when there are queries for it, which
                    // avoids an empty server call.
                    if (noTimeContext.Count > 0)
                    {
                        ProcessAttributeQueries(null, noTimeContext); 
                    }
                }
                catch (System.Exception)
                {
                }

                //
                // Run the AQueries in batches based on their unique time applicability
                //
                foreach (var afAttrKVP in afAttributes)
                {
                    try
                    {
                        // Each distinct key becomes one batch; ProcessAttributeQueries chooses the
                        // GetValue overload from the key's type, and a failing batch does not stop
                        // the rest.
                        ProcessAttributeQueries(afAttrKVP.Key, afAttrKVP.Value);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                //
                // Clean up any unused AF Attributes from the cached map.
                //
                List<string> removals = null;
                // Stale keys are collected first and removed after the loop, because removing
                // entries while enumerating a HybridDictionary would invalidate the enumerator.
                foreach (DictionaryEntry entry in mAttributeMap)
                {
                    if (((ResolvedDataPoint)entry.Value).LastAccess + 3 < mLastAccess)
                    {
                        if (removals == null)
                        {
                            removals = new List<string>();
                        }
                        removals.Add(entry.Key as string);
                    }
                }
                if (removals != null)
                {
                    // Each evicted column is also taken off its data pipe, so the pipe stops
                    // delivering values for attributes no longer shown.
                    for (int i = 0; i < removals.Count; ++i)
                    {
                        RemoveAttributeMap(removals[i]);
                        // Also removes the AF data pipe signup for the removed column (its path, without the UOM).
                        UnregisterAfDataPipe(removals[i].Split(kUOMSplitter)[0]);
                    }
                }

                //
                // Clean up any unused times
                //
                List<object> timeRemovals = null;
                // The same three-pass eviction rule, applied to cached last-trend-times keyed by
                // data point.
                foreach (DictionaryEntry entry in mLastTimeInTrendMap)
                {
                    if (((LastTimeInTrend)entry.Value).LastAccess + 3 < mLastAccess)
                    {
                        if (timeRemovals == null)
                        {
                            timeRemovals = new List<object>();
                        }
                        timeRemovals.Add(entry.Key as object);
                    }
                }
                if (timeRemovals != null)
                {
                    for (int i = 0; i < timeRemovals.Count; ++i)
                    {
                        try
                        {
                            mLastTimeInTrendMap.Remove(timeRemovals[i]);
                        }
                        catch
                        {
                        }
                    }
                }

                //
                // For some reason we need to release the DataPoints COM
                // so the destructor gets called.
                //                
                Interop.ReleaseCOM(dps);
            }
            finally
            {
                // Restores the cursor that was current before the pass, on both normal and
                // exception paths.
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Decides whether a point is served by a data pipe. It returns true when the point's
        /// attribute is, or now becomes, signed up, and false when the point should go through the
        /// query path. bBatched is set whenever the point is attached to an attribute's set.
        /// </summary>
        private bool RegisterAfDataPipe(DataPoint dp, ref bool bBatched)
        {
            string column;
            UOM uom;
            IClockSource clockSource;

            try
            {
                // Called to make sure the column is parsed and cached; a failure is only logged,
                // and the cache lookup below then finds nothing.
                GetAttribute(dp, out column, out uom, out clockSource);
            }
            catch (Exception ex)
            {
                LogMessage("GetAttribute failed: [" + ex.Message + "]");
            }

            var rdp = mAttributeMap[dp.ColumnName] as ResolvedDataPoint;

            // Requires a cached entry that ParseColumnName marked as pipe-capable, and a registry
            // entry for its system.
            if (rdp != null && rdp.SupportsAFEventPipes)
            {
                PISystemInfo afSystem;
                if (piSystems.TryGetValue(rdp.Attribute.PISystem, out afSystem))
                {
                    AFAttributeInfo afAttrInfo = null;
                    if (!afSystem.afAttributes.ContainsKey(rdp.Attribute))
                    {
                        //
                        // Need to register AF attribute events with our AFData Pipe.
                        //
                        var afAttributes = new AFAttributeList();
                        afAttributes.Add(rdp.Attribute);

                        // Each attribute is signed up on its own, on the system's single pipe.
                        var afDataPipe = afSystem.GetNextAvailableDataPipe();
                        // If we can, add batch the signup events...
                        var errors = afDataPipe.AddSignups(afAttributes);
                        // A signup error logs the attribute path and server message and returns
                        // false, so this pass queries the point the normal way.
                        if (errors != null && errors.HasErrors)
                        {
                            LogMessage("Failed to signup: [" + rdp.Attribute.GetPath() + "] Error: " + errors.Errors[rdp.Attribute].Message);
                            return false;
                        }

                        //
                        // Log the data point, attribute and data pipe
                        //
                        afAttrInfo = new AFAttributeInfo(afDataPipe);
                        afAttrInfo.dataPoints.Add(dp);

                        bBatched = true;
                        afSystem.afAttributes.Add(rdp.Attribute, afAttrInfo);

                        afSystem.afDataPipes[afDataPipe].afAttributes.Add(rdp.Attribute, afAttrInfo);
                    }
                    // afAttrInfo is null here only when the attribute was registered in an earlier
                    // call. The HashSet ignores a point that is added twice in one pass.
                    if (afAttrInfo == null && afSystem.afAttributes.TryGetValue(rdp.Attribute, out afAttrInfo))
                    {
                        afAttrInfo.dataPoints.Add(dp);
                        bBatched = true;
                    }
                    // Also true for a pipe-capable attribute already in the map; only the
                    // missing-system and signup-error paths return false.
                    return true;
                }
            }
            return false;
        }

        private void UnregisterAfDataPipe(string sAttribute)
        {
            // The path is resolved with AFAttribute.FindAttribute; an unknown path makes this a
            // no-op.
            var afAttribute = AFAttribute.FindAttribute(sAttribute, null);
            if (afAttribute == null)
            {
                return;
            }

            PISystemInfo afSystem;
            AFAttributeInfo attrInfo;
            // Acts only when the attribute is registered. It removes the signup, forgets the data
            // points and drops the attribute from both maps so later registration starts fresh.
            if (piSystems.TryGetValue(afAttribute.PISystem, out afSystem) && afSystem.afAttributes.TryGetValue(afAttribute, out attrInfo))
            {
                var afAttributes = new AFAttributeList();
                afAttributes.Add(afAttribute);

                attrInfo.afDataPipe.RemoveSignups(afAttributes);
                attrInfo.dataPoints.Clear();

                afSystem.afDataPipes[attrInfo.afDataPipe].afAttributes.Remove(afAttribute);
                afSystem.afAttributes.Remove(afAttribute);
            }
        }

        /// <summary>
        /// Removes every signup and clears all attribute bookkeeping, but keeps the pipes and the
        /// registry, so later registrations reuse the same pipes; Dispose additionally disposes the
        /// pipes.
        /// </summary>
        public void UnregisterAFDataPipe()
        {
            // Each pipe's signups are read first and removed only when there are any, mirroring
            // Dispose.
            foreach (var afSystem in this.piSystems.Values)
            {
                foreach (var afDataPipe in afSystem.afDataPipes.Keys)
                {
                    var afAttributes = afDataPipe.GetSignups();
                    if (afAttributes.Count > 0)
                    {
                        afDataPipe.RemoveSignups(afAttributes);
                    }
                    afSystem.afDataPipes[afDataPipe].afAttributes.Clear();
                }

                foreach (var afAttr in afSystem.afAttributes.Values)
                {
                    afAttr.dataPoints.Clear();
                }
                afSystem.afAttributes.Clear();
            }
        }
        //
        // Data symbols are only refreshed when opened, so we need to
        // re-retrieve data for them from the AF Server.
        //
        public void RefreshDisplay(Display refreshDisp)
        {
            // #6097803
            if (IgnoreUpdates)
                return;

            //
            // Check if there is already a call to GetData in progress.  If so
            // just bail.
            //
            if (mInGetData)
            {
                return;
            }

            if (mInRefresh)
            {
                return;
            }

            // For the given display only, it fetches one value per non-trend symbol over the
            // display's toolbar range and pushes it to PB. There is no throttle, but lastTime is
            // reset in the finally block.
            try
            {
                mInRefresh = true;

                bool endTimeisNow;
                // The range comes from the display's own start and end strings, and endTimeisNow
                // is true when the end string is exactly "*".
                AFTimeRange afTimeRange = GetTimeRange(refreshDisp, out endTimeisNow,
                    refreshDisp.StartTime, refreshDisp.EndTime);

                object context = GetContext(refreshDisp, afTimeRange);

                try
                {
                    DataPoints dps = DatasetObj.DataPoints;
                    if (null == dps) return;

                    //
                    // Process each datapoint in the Dataset
                    //  Configure each symbol to retrieve & store their datapoints
                    //
                    for (int i = 1; i <= dps.Count; i++)
                    {
                        DataPoint dp = null;
                        Symbol sym = null;

                        try
                        {
                            dp = dps.Item(i);

                            //
                            // Skip any point that is not visible.
                            //
                            if (dp != null)
                            {
                                sym = dp.Symbol;

                                object currentDisplay = GetDisplay(sym);
                                // Points on other displays are skipped; the display handle
                                // obtained for the comparison is released either way.
                                if (currentDisplay.Equals(refreshDisp))
                                {
                                    // Only display non-trend symbols
                                    if (!SymbolCanHaveTimeRange(sym))
                                    {
                                        // maxValues is 1 here, and trend-type symbols are left
                                        // alone because they carry their own ranges.
                                        PIValues pbValues = GetDataInternal(dp, afTimeRange, context, 1,
                                                                            false, endTimeisNow);
                                        if (null != pbValues)
                                        {
                                            DatasetObj.PISDKUpdateData(pbValues, dp);
                                        }
                                    }
                                }

                                Interop.ReleaseCOM(currentDisplay);
                            }
                        }
                        catch (System.Exception)
                        {
                        }

                        Interop.ReleaseCOM(sym);
                    }

                    Interop.ReleaseCOM(dps);
                }
                catch (System.Exception)
                {
                }
            }
            finally
            {
                lastTime = DateTime.UtcNow;
                mInRefresh = false;
            }
        }

        //
        // Remove all non-trend data values from all
        // symbols on the display.
        //
        public void RemoveAllData()
        {
            // Same reentrancy guards as the refresh paths; while it runs, mInRefresh blocks other
            // refreshes and non-reentrant data requests.
            if (mInGetData)
            {
                return;
            }

            if (mInRefresh)
            {
                return;
            }

            try
            {
                mInRefresh = true;

                //
                // Remove only non-trend symbol data
                //
                try
                {
                    DataPoints dps = DatasetObj.DataPoints;
                    if (null == dps) return;

                    //
                    // Process each datapoint in the Dataset
                    //  Configure each symbol to retrieve & store their datapoints
                    //
                    for (int i = 1; i <= dps.Count; i++)
                    {
                        DataPoint dp = null;
                        Symbol sym = null;

                        try
                        {
                            dp = dps.Item(i);

                            //
                            // Skip any point that is not visible.
                            //
                            if (dp != null)
                            {
                                sym = dp.Symbol;

                                if (sym != null)
                                {
                                    if (!SymbolCanHaveTimeRange(sym))
                                    {
                                        // Passing null values to PISDKUpdateData is how non-trend
                                        // symbols are emptied; trend-type symbols keep their data.
                                        DatasetObj.PISDKUpdateData(null, dp);
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }

                        // Both handles are released after every iteration, including ones that
                        // threw.
                        Interop.ReleaseCOM(dp);
                        Interop.ReleaseCOM(sym);
                    }
                    Interop.ReleaseCOM(dps);
                }
                catch
                {
                }
            }
            finally
            {
                mInRefresh = false;
            }

            return;
        }

        //
        // Format a datasource string and attribute name
        //
        private static bool ParseAttributeName(string tagName, out string sAttribute, out string sUOM)
        {
            // Splits a prefixed tag into the attribute name after the first '|' and the unit after
            // the first ';'. "AF2.\\S\D\E|Temp;degC" gives "Temp" and "degC".
            sAttribute = string.Empty;
            sUOM = string.Empty;

            if (string.IsNullOrEmpty(tagName) || !tagName.StartsWith(kAF))
            {
                return false;
            }

            string temp = tagName;
            // Without a '|', the whole tag, prefix included, is treated as the attribute name.
            int iTrunc = tagName.IndexOf(kAttributeSplitter);
            if (iTrunc >= 0)
            {
                temp = tagName.Substring(iTrunc + 1);
            }

            if (temp.Length > 0)
            {
                iTrunc = temp.IndexOf(kUOMSplitter);
                if (iTrunc >= 0)
                {
                    sAttribute = temp.Substring(0, iTrunc);
                    sUOM = temp.Substring(iTrunc + 1);
                }
                else
                {
                    sAttribute = temp;
                    sUOM = string.Empty;
                }
            }
            // True whenever an attribute name was found, with or without a unit.
            return !string.IsNullOrEmpty(sAttribute);
        }

        /// <summary>
        /// Convenience form that returns only the attribute and discards the unit and clock source.
        /// </summary>
        private AFAttribute ParseColumnName(string column )
        {            
            AFAttribute afAttribute;
            UOM afUOM;
            IClockSource clockSource = null;

            ParseColumnName(column, out afAttribute, out afUOM, out clockSource);

            return afAttribute;
        }

        //
        // ATTENTION: Since this method is used a lot, to improve performance, we will
        //            NOT test value types. Also, 'mConnect' MAY BE NULL in some conditions.
        //
        private void ParseColumnName(string column, out AFAttribute afAttribute, out UOM afUOM, out IClockSource clockSource)
        {
            // A cache hit returns the stored attribute, unit and clock source and stamps the entry
            // with the current pass.
            var rdp = mAttributeMap[column] as ResolvedDataPoint;
            if (rdp != null)
            {
                afAttribute = rdp.Attribute;
                afUOM = rdp.Uom;
                clockSource = rdp.ClockSource;
                rdp.LastAccess = mLastAccess;
                return;
            }

            // On a miss, all outputs start out null, so an empty column returns nulls without
            // throwing or caching.
            afAttribute = null;
            afUOM = null;
            clockSource = null;

            if (column == null || column.Length <= 0)
            {
                return;
            }

            bool supportsEventPipe = false;

            // normalize
            string[] values;
            // A column led by "AF2.\\" loses the "AF2." and keeps its leading "\\"; any other
            // column is split as it stands. The split on ';' puts the path in values[0] and the
            // unit, if any, in values[1].
            if (column.StartsWith(kAFServerLeader))
            {
                values = column.Substring(kAF.Length).Split(kUOMSplitter);  // always starts with \\
            }
            else
            {
                values = column.Split(kUOMSplitter);    // server decides type
            }


            // strip provider prefix.
            // GetAttribute() is expecting path to attribute,but not the attribute itself
            if ((values[0].IndexOf('|') >= 0) || (values[0].IndexOf('\\') < 0))
                afAttribute = AFAttribute.FindAttribute(values[0], null);
            // FindAttribute is tried only when the path contains '|' or has no '\' at all. An
            // element-only path such as "\\S\D\E" leaves the attribute null and throws here.
            // Nothing is cached on this path.
            if (afAttribute == null)
            {
                throw new System.Runtime.InteropServices.COMException(
                    String.Format(Properties.Resources.ERR_ATTRIBUTE_NOT_FOUND, values[0]));
            }

            // if the attribute is a PI Point based attribute we need to check if it supports event streams by checking
            // the version of the AF Server.
            var piPoint = (afAttribute.DataReference == null) ? null : afAttribute.DataReference.PIPoint;

            // Pipe eligibility needs three things: the PI server's version at or above versMinPI
            // (cached per server ID), the AF server's version at or above versMinAF (cached per
            // system in PISystemInfo), and a point whose "future" attribute is false. A server
            // reporting "3.4.380" never gets pipe signups.
            if (piPoint != null)
            {
                // we need to check the version of the PI Data Archive as 3.4.395 is 2012-02 build and when event streams were supported
                bool supportsPIEventStreams = false;
                if (!this.PIServers.TryGetValue(piPoint.Server.ID, out supportsPIEventStreams))
                {
                    // The server's version string must parse as a Version; otherwise the Version
                    // constructor throws and the column is not cached.
                    Version versionPI = new Version(piPoint.Server.ServerVersion);
                    supportsPIEventStreams = versionPI.CompareTo(this.versMinPI) >= 0;
                    this.PIServers.Add(piPoint.Server.ID, supportsPIEventStreams);
                }

                // check for event stream support, attribute has to Not be in the future and at least match 2012-02 build (PI Data Archive 3.4.395 or higher)
                if (supportsPIEventStreams)
                {
                    bool supportsAFEventStreams = false;
                    PISystemInfo afSystem;
                    if (!this.piSystems.TryGetValue(afAttribute.PISystem, out afSystem))
                    {
                        // A null version from AFAdmin.GetVersion fails the check, and the system
                        // is still registered without a pipe, so it is not asked again.
                        Version versionAF = AFAdmin.GetVersion(afAttribute.PISystem.ServerVersion);
                        supportsAFEventStreams = (null != versionAF) && versionAF.CompareTo(this.versMinAF) >= 0;
                        afSystem = new PISystemInfo(supportsAFEventStreams);
                        this.piSystems.Add(afAttribute.PISystem, afSystem);
                    }
                    else
                    {
                        supportsAFEventStreams = afSystem.supportsAFDataPipe;
                    }

                    if (supportsAFEventStreams)
                    {
                        // The "future" attribute is loaded just before Future is read on the data
                        // reference's point.
                        afAttribute.PIPoint.LoadAttributes(new[] { "future" });
                        supportsEventPipe = !piPoint.Future;
                    }
                }

            }


            //
            // try to find UOM
            //
            if (values.Length > 1)
            {
                // A trailing ';' with nothing after it, as in "...|A;", means no unit; a unit name
                // the system's UOM database does not know throws, and nothing is cached.
                string strUOM = values[1];
                if (!string.IsNullOrEmpty(strUOM))
                {
                    afUOM = afAttribute.PISystem.UOMDatabase.UOMs[strUOM];

                    if (afUOM == null)
                    {
                        throw new System.Runtime.InteropServices.COMException(
                            String.Format(Properties.Resources.ERR_UOM_NOT_FOUND, strUOM));
                    }
                }
            }

            // The entry is cached under the exact column string passed in, stamped with the
            // current pass and carrying the pipe eligibility decided above.
            var dp = new ResolvedDataPoint(afAttribute, afUOM, mLastAccess, supportsEventPipe);
            mAttributeMap.Add(column, dp);

            // The clock source comes from the new ResolvedDataPoint.
            clockSource = dp.ClockSource;
        }


        /// <summary>
        /// Always returns null; callers pass the result along as the context part of their query
        /// keys.
        /// </summary>
        private object GetContext(Display disp, AFTimeRange timeRange)
        {
            object context = null;
            return context;
        }

        //
        // Gets time range from the utc values of the current
        // display (shown in the toolbar btns).
        //
        private AFTimeRange GetTimeRange(int UTCStartTime, int UTCEndTime)
        {
            // The PB times are whole seconds since 1970 UTC, and AFTime's numeric constructor
            // reads them that way.
            AFTime st = new AFTime(UTCStartTime);
            AFTime et = new AFTime(UTCEndTime);
            return new AFTimeRange(st, et);
        }

        //
        // Gets time range from the displays toolbar start/end
        // time btns.
        //
        private AFTimeRange GetTimeRange(Display disp, out bool endTimeIsNow, string dispStartTime, string dispEndTime)
        {
            // endTimeIsNow stays true only when the end string is exactly "*". An empty start
            // gives a zero-length range at the end time. If the end string cannot be parsed, both
            // ends become now. "*-8h" to "*" gives now-8h to now.
            AFTime fudgeTime = AFTime.Now;
            endTimeIsNow = true;
            AFTimeRange afTimeRange = new AFTimeRange(fudgeTime, fudgeTime);
            try
            {   
                if( dispEndTime != "*" )
                {
                    endTimeIsNow = false;
                }

                afTimeRange.EndTime = new AFTime(dispEndTime);
                if (dispStartTime != null && dispStartTime.Length > 0)
                {
                    afTimeRange.StartTime = new AFTime(dispStartTime);
                }
                else
                {
                    afTimeRange.StartTime = afTimeRange.EndTime;
                }
            }
            catch
            {
                afTimeRange.StartTime = afTimeRange.EndTime = AFTime.Now;
            }
            return afTimeRange;
        }


        //
        // Determine the time range for an attribute based on its parent symbol
        // time range and the display's current time range. 
        //
        // Need to do this because some symbols do not have a start/end time (values),
        // so the symbols start/end time needs to be filled with the displays start/end
        // time.  It also seems possible to get symbols back from the PB API with empty
        // strings for start/end times so we also handle this case.
        //
        private AFTimeRange GetTimeRange(DataPoint dp, Symbol sym, Display disp, AFTimeRange defaultTimeRange,
                                         out bool endTimeIsNow, string dispStartTime, string dispEndTime)
        {
            // Chooses a symbol's own range or falls back to defaultTimeRange. The symbol's start
            // and end strings come from the SQC plot time, the XY tag that matches the column, or
            // the symbol itself, and any exception returns defaultTimeRange.
            endTimeIsNow = true;
            AFTime fudgeTime = AFTime.Now;
            AFTimeRange afTimeRange = new AFTimeRange(fudgeTime, fudgeTime);
            try
            {
                string symStartTime = null;
                string symEndTime = null;

                if (sym is IDualPISQCSymbol)
                {
                    //
                    // Should cache these somewhere, probably can't avoid this call
                    // for every datapoint query
                    //
                    int pmRetrieval = 2;  // Relative time

                    // GetPlotTime may change pmRetrieval; the start time is used only when it is
                    // still 2 afterwards, while the end time is used whenever one is returned.
                    IDualPISQCSymbolDefinition psd =
                        ((IDualPISQCSymbol)sym).GetDefinition();
                    if (psd != null)
                    {
                        object vStart;
                        object vEnd;
                        psd.GetPlotTime(ref pmRetrieval, out vStart, out vEnd);
                        if (pmRetrieval == 2 && vStart != null)
                        {
                            symStartTime = vStart.ToString();
                        }

                        if (vEnd != null)
                        {
                            symEndTime = vEnd.ToString();
                        }
                        Marshal.ReleaseComObject(psd);
                    }
                }
                else if (sym is IDualXYPlot)
                {
                    // fix for #6201758 - Plot Symbol according to Tags times
                    XYDefinition xyd = ((IDualXYPlot)sym).GetDefinition();
                    if (xyd != null)
                    {
                        XYTags tags = xyd.Tags;
                        bool found = false;
                        foreach (XYTag tag in tags)
                        {
                            // Picks the first XY tag whose name ends with the data point's column
                            // name; when none matches, the symbol's own times are used.
                            if (tag.TagName.EndsWith(dp.ColumnName))
                            {
                                symStartTime = tag.StartTime;
                                symEndTime = tag.EndTime;
                                found = true;
                                break;
                            }
                            Marshal.ReleaseComObject(tag);
                        }
                        // if we couldn't find the tag, something bad happened.
                        // this should never happen, but we know that sometimes the tags are out of sync, so we'll use the sym times by default.
                        if (!found)
                        {
                            symStartTime = sym.StartTime;
                            symEndTime = sym.EndTime;
                        }
                        Marshal.ReleaseComObject(tags);
                        Marshal.ReleaseComObject(xyd);
                    }
                }
                else
                {
                    symStartTime = sym.StartTime;
                    symEndTime = sym.EndTime;
                }

                // endTimeIsNow turns false when the symbol has an end time other than "*", or has
                // none while the display end is not "*".
                if (!string.IsNullOrEmpty(symEndTime))
                {
                    if (symEndTime != "*")
                    {
                        endTimeIsNow = false;
                    }
                }
                else if (dispEndTime != "*")
                {
                    endTimeIsNow = false;
                }

                // Both ranges measure agreement with the display: a zero span means the symbol's
                // time equals the display's. A symbol whose end and start both match or are
                // missing uses defaultTimeRange unchanged. For example, a trend starting at "*-1h"
                // and ending at "*" on a "*-8h".."*" display gets now-1h to now.
                AFTimeRange timeRangeFromSymbol =
                    new AFTimeRange(symStartTime, dispStartTime);
                AFTimeRange timeRangeFromDispaly =
                    new AFTimeRange(symEndTime, dispEndTime);

                //
                // If the symbol has an empty end time or the end time is
                // the same as the start time...
                //
                if (symEndTime == null || symEndTime.Length == 0 ||
                 timeRangeFromSymbol.Span.TotalMilliseconds == 0.0)
                {
                    //
                    // If the symbol has an empty start time or the start time is the same as the
                    // end time...
                    //
                    if (symStartTime == null || symStartTime.Length == 0 ||
                     timeRangeFromDispaly.Span.TotalMilliseconds == 0.0)
                    {
                        //
                        // Use PB display time range.
                        //
                        return defaultTimeRange;
                    }
                }

                //
                // if the symbol has an empty end time, the time range
                // should default to PB.
                //If the symbol end time is the same as the start time.
                //
                if (symEndTime == null || symEndTime.Length == 0 || 
                    timeRangeFromDispaly.Span.TotalMilliseconds == 0.0)
                {
                    // The end matches or is missing, so the display end is kept; only trend-type
                    // symbols replace the start with their own.
                    afTimeRange.EndTime = defaultTimeRange.EndTime;
                    if (SymbolCanHaveTimeRange(sym))
                    {
                        afTimeRange.StartTime = new AFTime(symStartTime);
                    }
                    else
                    {
                        afTimeRange.StartTime = defaultTimeRange.StartTime;
                    }
                }
                else
                {
                    // The symbol has its own end. With no start, the window keeps the display's
                    // length and ends there. A trend-type symbol uses its own start.
                    afTimeRange.EndTime = new AFTime(symEndTime);
                    if (symStartTime == null || symStartTime.Length == 0)
                    {
                        afTimeRange.StartTime = afTimeRange.EndTime - defaultTimeRange.Span.Duration();
                    }
                    else if (SymbolCanHaveTimeRange(sym)) // Trend only for now...
                    {
                        afTimeRange.StartTime = new AFTime(symStartTime);
                    }
                }

            }
            catch
            {
                return defaultTimeRange;
            }

            return afTimeRange;
        }

        //
        // Convenience method since all symbols have the endTime property
        // except the trend ones.
        //
        private static bool SymbolCanHaveTimeRange(Symbol sym)
        {
            // True for the trend, SQC trend, XY plot, stacked bar and SQC bar types, which are the
            // symbols given their own time range.
            int symbolType = sym.Type;
            if(kTrendSymbolType == symbolType ||
                kSQCTrendSymbolType == symbolType ||
                kXYPlotSymbolType == symbolType ||
                kStackedBarSymbolType == symbolType ||
                kSQCBarSymbolType == symbolType )
            {
                return true;
            }
            return false;
        }

        //
        // Convenience method since all symbols dont support plot values
        //
        private bool SymbolSupportsPlotValues( Symbol sym)
        {
            // False only for trend and SQC trend symbols.
            int symbolType = sym.Type;
            if(kTrendSymbolType == symbolType || 
               kSQCTrendSymbolType == symbolType )
            {
                return false;
            }
            return true;
        }


        //
        // Gets the timestamp for the last value stored in the given trend
        //
        private DateTime GetLastTimeInTrend(Symbol sym, DataPoint dp)
        {
            try
            {
                // Cached times are returned first and stamped with the current pass.
                if (mLastTimeInTrendMap.Contains(dp))
                {
                    LastTimeInTrend ltt = mLastTimeInTrendMap[dp] as LastTimeInTrend;
                    ltt.LastAccess = mLastAccess;
                    return ltt.LastTime;
                }

                string column = dp.ColumnName;
                // For a trend, it uses the first trace whose tag name ends with the column name
                // and has a DateTime timestamp on its last value. That timestamp is converted to
                // UTC.
                if (sym is PBSymLib.IDualTrend)
                {
                    PBSymLib.IDualTrend trend = (PBSymLib.IDualTrend)sym;
                    for (int i = 1; i <= trend.TraceCount; ++i)
                    {
                        if (trend.GetTagName(i).EndsWith(column))
                        {
                            //
                            // Work with the current trace
                            //
                            trend.CurrentTrace = (short)i;

                            //
                            // Use the last available value for the trace
                            //
                            int n = trend.TraceValuesCount;
                            if (n >= 1)
                            {
                                object vt;
                                object vv;
                                trend.GetTraceValue(n, out vt, out vv);
                                if (vt is DateTime)
                                {
                                    return ((DateTime)vt).ToUniversalTime();
                                }
                            }
                        }
                    }
                }
                else if (sym is IDualPISQCSymbol)
                {
                    // For SQC symbols, the last plotted point (PB collections are 1-based, so
                    // Count is the last) supplies the time.
                    PIValues pbValues = (sym as IDualPISQCSymbol).PlotDataPts;
                    if (pbValues != null && pbValues.Count > 0)
                    {
                        var tm = new AFTime(pbValues[pbValues.Count].TimeStamp.UTCSeconds).UtcTime;
                        return tm;
                    }
                }
                else if (sym is IDualXYPlot)
                {
                    XYPairs pairs = (sym as IDualXYPlot).Pairs;
                    if (pairs != null && pairs.Count > 0)
                    {
                        // XY pairs are scanned from last to first, so the newest pair whose X or Y
                        // tag ends with the column name and holds a value wins.
                        for (int i = pairs.Count; i > 0; i--)
                        {
                            var pair = pairs[i];
                            if (pair.XTag.EndsWith(column) && pair.XValue != null)
                            {
                                PIValue xv = pair.XValue;
                                Interop.ReleaseCOM(pair);
                                return new AFTime(xv.TimeStamp.UTCSeconds).UtcTime;
                            }
                            else if (pair.YTag.EndsWith(column) && pair.YValue != null)
                            {
                                PIValue yv = pair.YValue;
                                Interop.ReleaseCOM(pair);
                                return new AFTime(yv.TimeStamp.UTCSeconds).UtcTime;
                            }
                            Interop.ReleaseCOM(pair);
                        }
                    }
                    Interop.ReleaseCOM(pairs);
                }
            }
            catch (System.Exception)
            {
                // Invalid trend trace value.
            }

            // No known time gives DateTime.MinValue, which the trend branch of
            // RefreshAllDataInternal treats as "nothing drawn".
            return DateTime.MinValue;
        }

        //
        // Get the display based on the symbols parentage
        //
        private Display GetDisplay(Symbol sym)
        {
            //
            // Get the parent of this symbol
            //
            object parentContainer = sym.Parent;

            //
            // Find the parent display
            //
            while (parentContainer != null && !(parentContainer is Display))
            {
                // Walks up through nested symbols, releasing each intermediate parent. It returns
                // null when no display is found, and the caller owns the returned display handle.
                Symbol parent = parentContainer as Symbol;
                parentContainer = parent.Parent;
                Interop.ReleaseCOM(parent);
            }

            return parentContainer as Display;
        }

        AFAttribute GetAttribute(DataPoint dp, out string column, out UOM afUOM, out IClockSource clocksource)
        {
            AFAttribute afAttribute;
            try
            {
                //
                // Parse the afAttribute & UOM from the afAttribute paths string
                //
                column = FullColumnName(dp);
                // Any parse failure is rethrown as a COMException that names the PB column.
                ParseColumnName(column, out afAttribute, out afUOM, out clocksource);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(
                    System.String.Format(OSIsoft.PB.AF2.Properties.Resources.ERR_INVALID_DATASET_CONFIG,
                        dp.ColumnName, ex.Message));
            }

            //
            // Check this afAttribute exists on the AFServer
            //
            if (afAttribute == null)
            {
                // A null attribute, from an empty column, becomes the same not-found COMException.
                throw new System.Runtime.InteropServices.COMException(
                    System.String.Format(Properties.Resources.ERR_ATTRIBUTE_NOT_FOUND, dp.ColumnName));
            }

            //
            // Load afAttribute UOM if configured
            //
            if (afAttribute != null && !mDatabaseMap.Contains(afAttribute.Database.ID))
            {
                // Each database is refreshed once, then recorded in mDatabaseMap, which Refresh
                // clears after each pass.
                afAttribute.Database.Refresh();
                mDatabaseMap.Add(afAttribute.Database.ID, afAttribute.Database);
            }

            return afAttribute;
        }

        //
        // Converts a single AF to a PI Value
        //
        private PIValue AFValueAsPIValue(AFValue afvalue, AFAttribute afattribute)
        {
            // Converts through ToPIValue, then fixes values PB cannot show directly: enumeration
            // values become digital states, and AF objects, collections, files and tables become
            // their ToString text.
            PIValue pv = afvalue.ToPIValue() as PIValue;
            
            object value = pv.Value;

            if (value is AFEnumerationValue)
            {
                AFEnumerationValue eval = value as AFEnumerationValue;
                pv.Value = CreateDigitalState(eval);
            }
            else if (value is AFObject ||
                value is AFCollection ||
                value is AFFile ||
                value is System.Data.DataTable)
            {
                pv.Value = value.ToString();
            }

            return pv;
        }

        //
        // Converts a single AF value to a collection of PI Value (1)
        //
        private PIValues AFValueAsPIValues(AFValue afvalue, AFAttribute afattribute)
        {
            // PIValues is unlocked only for the Insert and locked again before it goes to PB.
            PIValues values = new PIValues();
            values.ReadOnly = false;
            values.Insert(AFValueAsPIValue(afvalue, afattribute));
            values.ReadOnly = true;
            return values;
        }

        //
        // Converts a AF Values to a collection of PI Values
        //
        private PIValues AFValuesAsPIValues(AFValues afvalues, AFAttribute afattribute)
        {
            // Same as the single-value form, keeping the AF order of the values.
            PIValues values = new PIValues();
            values.ReadOnly = false;
            foreach (AFValue afvalue in afvalues)
            {
                PIValue pv = AFValueAsPIValue(afvalue, afattribute);
                values.Insert(pv);
            }
            values.ReadOnly = true;
            return values;
        }

        //
        // Converts an enumeration value to a PI digital state
        //
        private object CreateDigitalState(AFEnumerationValue enumValue)
        {
            // The string is prefixed with its own total length. With a 45-character head, the
            // digit count is 2, size 47, and 47 also has 2 digits, so the prefix is "47". With a
            // 98-character head, 98 plus 2 gives 100, which has 3 digits, so size becomes 101 and
            // the prefix is "101".
            var pidsPartialHead = String.Format(CultureInfo.InvariantCulture, " {0} \\1\\{1}\\{2}\\1", 
                "{177B83A0-9179-48A7-9518-2274E59448CD}", enumValue.Name, enumValue.Value);
            var length = pidsPartialHead.Length;
            var lengthLength = length.ToString(CultureInfo.InvariantCulture).Length;
            var size = length + lengthLength;
            size = size.ToString(CultureInfo.InvariantCulture).Length + length;
            pidsPartialHead = (size.ToString(CultureInfo.InvariantCulture) + pidsPartialHead);

            // The prefixed string is restored as a DigitalState; anything else gives null.
            return AFGlobalRestorer.RestoreObject(pidsPartialHead, null) as DigitalState;
        }


        private bool TimesEqualWithinPIResolution(AFTime t1, AFTime t2)
        {
            // A difference of 152 ticks compares equal and 153 does not.
            return (((Math.Abs(t1.UtcTime.Ticks - t2.UtcTime.Ticks)) < kPITimeResolutionInTicks) ? true : false);
        }

        private void RemoveAttributeMap(string column)
        {
            // The cached ResolvedDataPoint is disposed before its key is removed; a missing key or
            // any failure is ignored.
            try
            { 
                ResolvedDataPoint rdp =
                    mAttributeMap[column] as ResolvedDataPoint;
                if (rdp != null)
                {
                    rdp.Dispose();
                }
                mAttributeMap.Remove(column);
            }
            catch
            {
            }
        }
        //
        // Get the PI Values for a given column or pb datapoint
        // We much be very fast calling only "AFGetDataValues" if data is available in the given time range
        //
        private void GetAFValuesAsPIValues(ref PIValues values, 
                                DataPoint dp, int UTCStartTime, int UTCEndTime, 
                                int maxValues, bool AllowReentrancy)
        {
            //
            // Work with hourglass
            //
            Cursor cursor = Cursor.Current;
            // The previous cursor is restored in the outer finally, whichever exit is taken.
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                //
                // Get & release out of here regardless of exceptions
                // or not, but make sure we _always_ set the in
                // progress flag back to false so we have a chance
                // to get our data next round.
                //                

                if (UTCStartTime == 0 && UTCEndTime == 0)
                {
                    // PB's zero/zero request means no range, and it returns null without touching
                    // the flags.
                    values = null;
                    Interop.ReleaseCOM(dp);
                    return;
                }

                if (mCollectDataInRunModeOnly && mConnect.RunMode == false)
                {
                    values = null;
                    Interop.ReleaseCOM(dp);
                    return;
                }

                if (mInGetData)
                {
                    values = null;
                    Interop.ReleaseCOM(dp);
                    return;
                }

                // The flag is taken before the refresh check and released if the request is
                // refused, so no other request can slip in between.
                mInGetData = true;

                if (mInRefresh && AllowReentrancy == false)
                {
                    mInGetData = false;
                    values = null;
                    Interop.ReleaseCOM(dp);
                    return;
                }

                try
                {
                    // A null data point returns with values left as passed in; mInGetData is still
                    // cleared by the finally block.
                    if (dp == null)
                    {
                        return;
                    }


                    Symbol sym = null;
                    Display disp = null;
                    try
                    {
                        
                        bool endTimeIsNow = false;
                        sym = dp.Symbol;
                        disp = GetDisplay(sym);

                        //
                        // Convert the C-Date Time to AF TIme
                        //
                        AFTimeRange afTimeRange = GetTimeRange(UTCStartTime, UTCEndTime);

                        // The display's time strings are read once and reused by the range helpers
                        // below.
                        string displayStartTime = disp.StartTime;
                        string displayEndTime = disp.EndTime;

                        //
                        // It seems that sometimes PB sends the same start & end times for values and trends
                        // so, we need to make the end time the same as the symbol or display end tiem
                        //
                        if (SymbolCanHaveTimeRange(sym))
                        {
                            // The cached last time for a trend-type point is dropped. PB's equal
                            // start and end times are then replaced by the range derived from the
                            // symbol and display.
                            if (mLastTimeInTrendMap.Contains(dp))
                            {
                                mLastTimeInTrendMap.Remove(dp);
                            }
                            if (afTimeRange.StartTime == afTimeRange.EndTime)
                            {
                                bool displayTimeIsNow = false;
                                afTimeRange = GetTimeRange(dp, sym, disp, GetTimeRange(disp, out displayTimeIsNow,
                                                      displayStartTime, displayEndTime),
                                                      out displayTimeIsNow, disp.StartTime, disp.EndTime);
                            }
                        }
                        else
                        {
                            // For other symbols, an end time equal to the display's gives the
                            // display range and its endTimeIsNow. Otherwise the symbol-derived
                            // range is used, and endTimeIsNow stays false.
                            AFTimeRange af = new AFTimeRange(sym.EndTime, disp.EndTime);
                            if (af.Span.TotalMilliseconds == 0.0)
                            {
                                afTimeRange = GetTimeRange(disp, out endTimeIsNow,
                                      displayStartTime, displayEndTime);
                            }
                            else
                            {
                                bool displayTimeIsNow = false;
                                afTimeRange = GetTimeRange(dp, sym, disp, GetTimeRange(disp, out displayTimeIsNow,
                                      displayStartTime, displayEndTime),
                                      out displayTimeIsNow, disp.StartTime, disp.EndTime);
                            }
                        }

                        //
                        // Create the context containers for the given query
                        //
                        object AFContext = GetContext(disp, afTimeRange);

                        //
                        // Grab the values for the datapoint over the time range.
                        //
                        values = GetDataInternal(dp, afTimeRange, AFContext, maxValues,
                            false, endTimeIsNow);

                    }
                    catch
                    {
                        // values is nulled before the exception is rethrown to PB; the finally
                        // blocks still release the handles and clear mInGetData.
                        values = null;
                        throw;
                    }
                    finally
                    {
                        Interop.ReleaseCOM(sym);
                        Interop.ReleaseCOM(disp);
                    }
                }
                finally
                {
                    mInGetData = false;
                }
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        #endregion Private members

        #region IAFDataInfo Implementation

        public bool CollectDataInRunModeOnly
        {
            get
            {
                return mCollectDataInRunModeOnly;
            }
        }

        /// <summary>
        /// Lets callers switch error suppression in IsColumnValid on or off directly.
        /// </summary>
        public bool IgnoreErrors
        {
            get
            {
                return ignoreErrors;
            }
            set
            {
                ignoreErrors = value;
            }
        }


        //
        // Required in the IDataProvider4 v3.6 interface MUST return unboxed values for dotnet interop correctness.
        //
        public void GetDataAsArrays(out object[] values, out double[] timestamps, out int[] flags, DataPoint dp, int UTCStartTime, int UTCEndTime, int MaxValues, bool AllowReentrancy)
        {
            //
            // Work with hourglass
            //
            Cursor cursor = Cursor.Current;
            // The outputs start as empty arrays, so every early return hands PB zero-length arrays
            // rather than nulls.
            Cursor.Current = Cursors.WaitCursor;
            values = new object[0];
            timestamps = new double[0];
            flags = new int[0];

            try
            {

                //
                // Get & release out of here regardless of exceptions
                // or not, but make sure we _always_ set the in
                // progress flag back to false so we have a chance
                // to get our data next round.
                //
                if (UTCStartTime == 0 && UTCEndTime == 0 || (mCollectDataInRunModeOnly && !mConnect.RunMode) || mInGetData || null == dp)
                {
                    return;
                }

                // The flag is taken before the refresh check and released when the request is
                // refused, as in GetAFValuesAsPIValues.
                mInGetData = true;

                if (mInRefresh && AllowReentrancy == false)
                {
                    mInGetData = false;
                    return;
                }

                try
                {
                    Symbol sym = null;
                    Display disp = null;
                    try
                    {
                        bool endTimeIsNow = false;
                        sym = dp.Symbol;
                        disp = GetDisplay(sym);

                        //
                        // Convert the C-Date Time to AF TIme
                        //
                        AFTimeRange afTimeRange = GetTimeRange(UTCStartTime, UTCEndTime);

                        string displayStartTime = disp.StartTime;
                        string displayEndTime = disp.EndTime;

                        //
                        // It seems that sometimes PB sends the same start & end times for values and trends
                        // so, we need to make the end time the same as the symbol or display end tiem
                        //
                        if (SymbolCanHaveTimeRange(sym))
                        {
                            if (mLastTimeInTrendMap.Contains(dp))
                            {
                                mLastTimeInTrendMap.Remove(dp);
                            }
                            if (afTimeRange.StartTime == afTimeRange.EndTime)
                            {
                                bool displayTimeIsNow = false;
                                afTimeRange = GetTimeRange(dp, sym, disp, GetTimeRange(disp, out displayTimeIsNow,
                                                      displayStartTime, displayEndTime),
                                                      out displayTimeIsNow, disp.StartTime, disp.EndTime);
                            }
                        }
                        else
                        {
                            // The same range rules as GetAFValuesAsPIValues; the values are then
                            // produced by GetPlotValues into the three output arrays.
                            AFTimeRange af = new AFTimeRange(sym.EndTime, disp.EndTime);
                            if (af.Span.TotalMilliseconds == 0.0)
                            {
                                afTimeRange = GetTimeRange(disp, out endTimeIsNow,
                                      displayStartTime, displayEndTime);
                            }
                            else
                            {
                                bool displayTimeIsNow = false;
                                afTimeRange = GetTimeRange(dp, sym, disp, GetTimeRange(disp, out displayTimeIsNow,
                                      displayStartTime, displayEndTime),
                                      out displayTimeIsNow, disp.StartTime, disp.EndTime);
                            }
                        }

                        //
                        // Create the context containers for the given query
                        //
                        object AFContext = GetContext(disp, afTimeRange);

                        //
                        // Grab all the values for the symbol data needs
                        //
                        GetPlotValues(out values, out timestamps, out flags, dp, afTimeRange, AFContext, MaxValues, false,
                                      endTimeIsNow);
                        return;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        Interop.ReleaseCOM(sym);
                        Interop.ReleaseCOM(disp);
                    }
                }
                finally
                {
                    mInGetData = false;
                }
            }
            finally
            {
                // dp is released here on every path, including the early returns inside the try.
                Interop.ReleaseCOM(dp);
                Cursor.Current = cursor;
            }

        }

        void AFValuesToArrays(AFAttribute afAttribute, AFValues afValues, out object[] values, out double[] timestamps, out int[] flags)
        {
            // turn AFValues into the dotnet style tuple

            object[] valueArray; 
            DateTime[] timeArray;
            AFValueStatus[] statusFlags;

            // Splits the values into parallel arrays, which fixes the length of every output array
            // at one slot per value.
            afValues.GetValueArrays(out valueArray, out timeArray, out statusFlags);

            // define arrays that we are going to hand off
            timestamps = new double[valueArray.Length];
            flags = new int[valueArray.Length];
            values = new object[valueArray.Length];

            // signal if mono-type
            Type attributeType = afAttribute.Type;
            // When the attribute's type is a plain numeric type, values of exactly that type pass
            // through unconverted.
            bool isBlittableAttributeType = IsBlittableType(attributeType);

            // Per value, status bit 0x8000 sets flag 1. Status bits 0xC0 masking to exactly 0x40
            // set flag 2, and masking to 0 set the sign bit. Any of 0x3C sets flag 4, and bits
            // 16-23 are copied. Status 0x40 gives flags 2; 0x00010040 gives 0x10002; 0 gives
            // 0x80000000.
            for(int i = 0; i < valueArray.Length; i++ )
            {
                // construct flags
                // NoData
                flags[i] = (32768 == ((int)statusFlags[i] & 32768)) ? 1 : 0;

                // Quality bits
                if (0x40 == ((int)statusFlags[i] & (0x40 | 0x80)))
                    flags[i] |= 2;
                else if ( 0 == ((int)statusFlags[i] & (0x40 | 0x80)) )
                    flags[i] |= unchecked((int)(1 << 31));

                // Unreliable
                if (0 != ((int)statusFlags[i] & (0x3C)))
                    flags[i] |= 4;

                // Status
                flags[i] |= ((int)statusFlags[i] & 0xFF0000);

                // timestamp
                timestamps[i] = new AFTime(timeArray[i]).UtcSeconds;

                // construct values
                if (null == valueArray[i])
                {
                    // A null value overrides the flags with the sign bit alone, whatever the
                    // status.
                    values[i] = null;
                    flags[i] = unchecked((int)(1 << 31));
                }
                else
                {
                    var valueType = valueArray[i].GetType();
                    // When both 0xC0 status bits are clear, the value always becomes a digital
                    // state: an exception uses its message, an enumeration value its own code and
                    // name, and anything else its text, the last two cases with code 0xF7.
                    if (0 == ((int)statusFlags[i] & (0x40 | 0x80)))
                    {
                        if (valueArray[i] is System.Exception)
                            values[i] = new AFPIDigitalState(0xF7, (valueArray[i] as System.Exception).Message);
                        else if (valueType == typeof(AFEnumerationValue))
                            values[i] = new AFPIDigitalState((valueArray[i] as AFEnumerationValue).Value, (valueArray[i] as AFEnumerationValue).Name);
                        else
                            values[i] = new AFPIDigitalState(0xF7, valueArray[i].ToString());
                    }
                    else if ((isBlittableAttributeType && (attributeType == valueType))
                        || typeof(String) == valueType) // server is lying to us. so pass through
                        values[i] = valueArray[i];
                    else if (valueType == typeof(AFEnumerationValue))
                        values[i] = new AFPIDigitalState((valueArray[i] as AFEnumerationValue).Value, (valueArray[i] as AFEnumerationValue).Name);
                    else if (valueType == typeof(DateTime))
                    {
                        // A DateTime becomes seconds after PITimeOffset, in UTC, and anything at
                        // or before it gives 0; one minute after it gives 60.
                        DateTime tmpF = ((DateTime)valueArray[i]).ToUniversalTime();
                        TimeSpan tmpS = default(TimeSpan);
                        if (tmpF > PITimeOffset)
                            tmpS = new TimeSpan(tmpF.Ticks - PITimeOffset.Ticks);
                        values[i] = new AFPITime(tmpS.TotalSeconds);
                    }
                    else if (valueArray[i] is AFObject)
                        values[i] = valueArray[i].ToString();
                    else if (valueType.IsArray)
                    {
                        Type elementType = valueType.GetElementType();
                        // An array passes on only its first element, and only when that element is
                        // numeric or a string; empty or other arrays give null.
                        Array pTmp = valueArray[i] as Array;
                        if (pTmp.Length > 0 && (IsBlittableType(elementType) || elementType == typeof(string)))
                            values[i] = (pTmp as System.Array).GetValue(0);
                        else
                            values[i] = null;
                    }
                    else if (valueType == typeof(AFFile) || valueType == typeof(AFCollection))
                        values[i] = valueArray[i].ToString();
                    else if (valueType == typeof(bool))
                        values[i] = ((bool)valueArray[i] ? 1 : 0);
                    else if (valueArray[i] is System.Exception)
                    {
                        // An exception value becomes a digital state with its message and sets the
                        // sign bit only in flags.
                        values[i] = new AFPIDigitalState(0xF7, (valueArray[i] as System.Exception).Message);
                        flags[i] = unchecked((int)(1 << 31));
                    }
                    else if (IsBlittableType(valueArray[i].GetType() ) || valueArray[i] is String) // must be class by now. so if !String, then cast value
                        values[i] = valueArray[i];
                    else
                    {
                        // must check digitalstate here
                        int code;
                        // Remaining objects pass only if they are DigitalState instances, as code
                        // and name; anything else becomes null.
                        string name;
                        if (IsDigitalState(valueArray[i], out code, out name))
                        {
                            values[i] = new AFPIDigitalState(code, name);                                
                        }
                        else
                            values[i] = null;
                    }
                }

            }
        }

        static bool IsBlittableType(Type t)
        {
            // Ten numeric primitives count. bool, char, decimal and string do not, which is why
            // bool is mapped to 1 or 0 separately.
            return (typeof(byte) == t
                    || typeof(sbyte) == t
                    || typeof(Int16) == t
                    || typeof(UInt16) == t
                    || typeof(Int32) == t
                    || typeof(UInt32) == t
                    || typeof(Int64) == t
                    || typeof(UInt64) == t
                    || typeof(float) == t
                    || typeof(double) == t);
        }

        static bool IsDigitalState(object obj, out int code, out string name)
        {
            // Returns false with code 0 and an empty name for anything that is not a DigitalState.
            code = 0;
            name = String.Empty;
            bool retval = false;

            try
            {
                DigitalState dstate = obj as DigitalState;
                if (null != dstate)
                {
                    code = dstate.Code;
                    name = dstate.Name;
                    retval = true;
                }
            }
            catch
            {
            }

            return retval;
        }

        #endregion IAFDataInfo Implementation


        #region Debug Methods
        #region 
        /// <summary>
        /// KeepSnapshots is read once per poll. Each pipe is drained, each attribute's batch is
        /// pushed to every data point registered during this pass, and then all point sets are
        /// cleared so RegisterAfDataPipe has to re-add them next pass.
        /// </summary>
        void Poll2()
        {
            // cure KB#116349
            keepSnapshots = mConnect.KeepSnapshots;

            foreach (var afSystem in this.piSystems.Values)
            {
                foreach (var afDataPipe in afSystem.afDataPipes.Keys)
                {
                    try
                    {
                        // A failure anywhere in one pipe's poll is logged and skips only that
                        // pipe.
                        Dictionary<AFAttribute, AFValues> values = PollAFDataPipe2(afSystem.afDataPipes[afDataPipe].afAttributes, afDataPipe);
                        foreach (AFAttribute afAttr in values.Keys)
                        {
                            AFAttributeInfo afAttrInfo;
                            // Only attributes with new values that are still registered are
                            // pushed; others are ignored.
                            if (values[afAttr].Count > 0 && afSystem.afAttributes.TryGetValue(afAttr, out afAttrInfo))
                            {
                                //
                                // KB#116349: No trend lines or history could be due to the race between AF event driven updates
                                // while polling and PB walking multiple scans.
                                //
                                int eventAction = ((int)values[afAttr][values[afAttr].Count - 1].Status & kEventActionMask) >> 20;
                                // The last value's action nibble decides the carry-over. A value
                                // other than 1 is flagged as latest, and nothing is carried. With
                                // 1 and snapshots not kept, the previously carried value is
                                // re-sent first when its latest nibble is 1, and the new last
                                // value is carried instead.
                                if (1 != eventAction)
                                {
                                    // flag the last value as the latest value
                                    values[afAttr][values[afAttr].Count - 1].Status =
                                        (AFValueStatus)((int)values[afAttr][values[afAttr].Count - 1].Status | kLatestValueStatus);
                                    afAttrInfo.lastAFValue = null;
                                }
                                else if( !keepSnapshots )
                                {
                                    // in this point cache state, if there was a previous value 
                                    // next time sequence to move that as the first value in the list again.
                                    if (null != afAttrInfo.lastAFValue &&
                                        1 == (((int)afAttrInfo.lastAFValue.Status & kLatestValueMask) >> 16))
                                    {
                                        // Inserted at position 0, so PB receives the carried value
                                        // before this poll's values.
                                        values[afAttr].Insert(0, afAttrInfo.lastAFValue);
                                    }

                                    // whenever there is a normal set of values, then do this.
                                    afAttrInfo.lastAFValue = values[afAttr][values[afAttr].Count - 1];

                                }
                                else
                                {
                                    // With snapshots kept, nothing is carried between polls.
                                    afAttrInfo.lastAFValue = null;
                                }

                                //
                                // Pipe the values back into PB then release the COM objects
                                //
                                object[] v;
                                double[] ts;
                                int[] f;

                                // Converted once, so every data point on this attribute receives
                                // identical arrays.
                                AFValuesToArrays(afAttr, values[afAttr], out v, out ts, out f);

                                foreach (var dp in afAttrInfo.dataPoints)
                                {
                                    //
                                    // Need to protect clients from excpetions.
                                    //
                                    try
                                    {
                                        // Fresh local references are taken for each point, because
                                        // the ref call may replace them and the next point must
                                        // still get the original arrays.
                                        object[] dpValues = v;
                                        double[] dpTimestamps = ts;
                                        int[] dpFlags = f;
                                        DatasetObj.RefreshDatapoint(dp, ref dpValues, ref dpTimestamps, ref dpFlags);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        // One point's failure is logged and does not stop delivery
                                        // to the remaining points.
                                        LogMessage("Poll2 call to RefreshDatapoint threw an exception: " + ex.Message);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        LogMessage("Poll2 threw an exception: " + ex.Message);
                    }
                }

                // remove dps after each 
                foreach (var afAttr in afSystem.afAttributes.Keys)
                {
                    AFAttributeInfo afAttrInfo;
                    if (afSystem.afAttributes.TryGetValue(afAttr, out afAttrInfo))
                    {
                        // Every attribute's point set is cleared, including attributes with no new
                        // values this poll.
                        afAttrInfo.dataPoints.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Returns every signed-up attribute mapped to its values from this poll, in arrival order;
        /// attributes without events map to empty lists.
        /// </summary>
        Dictionary<AFAttribute, AFValues> PollAFDataPipe2(Dictionary<AFAttribute, AFAttributeInfo> afAttributes, AFDataPipe afDataPipe)
        {
            //
            // Setup our results
            //
            var dataValues = new Dictionary<AFAttribute, AFValues>(afDataPipe.GetSignups().Count);
            // Every signup starts with an empty list and an empty placeholder last value, so the
            // indexer updates below never meet a missing key.
            var lastValues = new Dictionary<AFAttribute, AFValue>(afDataPipe.GetSignups().Count);

            // Get only the the last value if exists
            //
            foreach (var afAttr in afDataPipe.GetSignups())
            {
                dataValues.Add(afAttr, new AFValues());
                lastValues[afAttr] = new AFValue();


                AFAttributeInfo afAttrInfo;
                // An attribute's carried value from the previous poll becomes its starting last
                // value, so it can receive the latest flag when the first new event arrives.
                if (afAttributes.TryGetValue(afAttr, out afAttrInfo))
                {
                    if (null != afAttrInfo.lastAFValue)
                    {
                        lastValues[afAttr] = afAttrInfo.lastAFValue;
                    }
                }
            }

            // get all the update events in one go
            // new events are constantly coming in becuase we are draining the pipe until no
            // events appear.
            bool hasAvailableEvents = true;
            while (hasAvailableEvents)
            {
                // The loop keeps reading until the pipe reports that no more events are waiting,
                // collecting events that arrive while it drains.
                AFListResults<AFAttribute, AFDataPipeEvent> results = afDataPipe.GetUpdateEvents(out hasAvailableEvents);
                if (results.HasErrors)
                {
                    // Write all server errors to the value collection for each client
                    foreach (KeyValuePair<OSIsoft.AF.PI.PIServer, Exception> perServerErrors in results.PIServerErrors)
                    {
                        foreach (AFAttribute afAttr in afDataPipe.GetSignupsByPIServer(perServerErrors.Key))
                        {
                            // Each server error becomes a Bad value holding the server name and
                            // message, flagged as latest and stamped with the current UTC time,
                            // for every attribute on that server.
                            var afValueError = new AFValue((@"[" + perServerErrors.Key.Name + "]:" + perServerErrors.Value.Message), new AFTime(DateTime.UtcNow), null, AFValueStatus.Bad);
                            afValueError.Status = (AFValueStatus)((int)afValueError.Status | kLatestValueStatus);
                            dataValues[afAttr].Add(afValueError);
                        }
                    }

                    // Write all system errors to the value collection for each client
                    foreach (KeyValuePair<PISystem, Exception> perSystemErrors in results.PISystemErrors)
                    {
                        foreach (AFAttribute afAttr in afDataPipe.GetSignups())
                        {
                            // System errors are applied to each signup whose PISystem equals the
                            // failing system.
                            if (afAttr.PISystem.Equals(perSystemErrors.Key))
                            {
                                var afValueError = new AFValue((@"[" + perSystemErrors.Key.Name + "]:" + perSystemErrors.Value.Message), new AFTime(DateTime.UtcNow), null, AFValueStatus.Bad);
                                afValueError.Status = (AFValueStatus)((int)afValueError.Status | kLatestValueStatus);
                                dataValues[afAttr].Add(afValueError);
                            }
                        }
                    }
                }

                //
                // Loop and process the events
                //
                foreach (AFDataPipeEvent evt in results.Results)
                {
                    // Mask the EventAction into the Status so PB can use its logic
                    // to detect data changes
                    evt.Value.Status = (AFValueStatus)((int)evt.Value.Status | ((int)evt.Action << 20));

                    // Depending on the previous event action, mask the latest value flag on the
                    // last value so PB will detect it
                    if (evt.PreviousEventAction != (AFDataPipePreviousEventAction)2)
                    {
                        // When the event's PreviousEventAction is not 2, the attribute's previous
                        // last value gets the latest flag. That value may be the carried value or
                        // an earlier event in this batch. For events v1 then v2, v1 is flagged
                        // when v2 arrives, and both are returned.
                        lastValues[evt.Value.Attribute].Status =
                            (AFValueStatus)((int)lastValues[evt.Value.Attribute].Status | kLatestValueStatus);
                    }

                    // Last value for this attribute
                    lastValues[evt.Value.Attribute] = evt.Value;

                    // Cache an ordered list of values for this attribute
                    dataValues[evt.Value.Attribute].Add(evt.Value);
                }
            }
            return dataValues;
        }


        /// <summary>
        /// Writes to the trace listeners with a "PB-AF: " prefix.
        /// </summary>
        private static void LogMessage(string msg)
        {
            Trace.WriteLine("PB-AF: " + msg);
        }

        // temporary workaround for #111526
        private string AFValueToString(AFValue afValue)
        {   
            // Formats a value as "Value[...] Time[...] Status[..]", with the status as at least
            // two hex digits (0x40 prints "40"). If conversion throws, the exception message is
            // returned instead.
            string retVal = string.Empty;
            string value = string.Empty;
            bool error = false;
            try
            {
                // Type codes without a case, such as Boolean or Decimal, leave the value text
                // empty, giving "Value[]".
                switch (afValue.ValueTypeCode)
                {
                    case TypeCode.Single:
                    case TypeCode.Double:
                        value = Convert.ToDouble(afValue.Value).ToString();
                        break;
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Int64:
                        value = Convert.ToInt64(afValue.Value).ToString();
                        break;
                    case TypeCode.Byte:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                    case TypeCode.UInt64:
                        value = Convert.ToUInt64(afValue.Value).ToString();
                        break;
                    case TypeCode.DateTime:
                        value = Convert.ToDateTime(afValue.Value).ToString();
                        break;
                    case TypeCode.Empty:
                        value = "empty";
                        break;
                    case TypeCode.String:
                        value = Convert.ToString(afValue.Value);
                        break;
                    case TypeCode.Object:
                        value = afValue.Value.GetType().ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                retVal = ex.Message;
                error = true;
            }
            if (!error)
            {
                retVal = "Value[" + value + "] Time[" + afValue.Timestamp.ToString() + "] Status[" + ((int)(afValue.Status)).ToString("x2") + "]";
            }
            return retVal;
        }

        void DumpAFDataPipeInfo()
        {
            // Logs the pipe registry as a tab-indented tree: each system and whether it supports
            // pipes, each pipe's signup count, each attribute's last carried value, and each data
            // point with its symbol.
            foreach (var afSystem in piSystems.Keys)
            {
                LogMessage("PISystem[" + afSystem.Name + "] AFDataPipe support[" + piSystems[afSystem].supportsAFDataPipe.ToString() + "]");
                foreach (var afDataPipe in piSystems[afSystem].afDataPipes.Keys)
                {
                    LogMessage("\t AFDataPipe [" + afDataPipe.DataPipeStatistics.Description + "] signups[" + afDataPipe.GetSignups().Count.ToString() + "]");
                }
                foreach (var afAttr in piSystems[afSystem].afAttributes.Keys)
                {
                    LogMessage("\t\t Attribute[" + afAttr.GetPath() + "] LastValue[" + (piSystems[afSystem].afAttributes[afAttr].lastAFValue == null ? "null" : AFValueToString(piSystems[afSystem].afAttributes[afAttr].lastAFValue)));
                    foreach (var dp in piSystems[afSystem].afAttributes[afAttr].dataPoints)
                    {
                        LogMessage("\t\t\t DataPoint[" + dp.ColumnName + "] Symbol[" + dp.Symbol.Name + "]");
                    }
                }
            }
        }
        #endregion Debug Methods
        #endregion
    }
}
