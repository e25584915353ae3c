/*
 * Declares the managed view of a COM dual interface for an SQC symbol object, so .NET code can
 * call it through its vtable or through IDispatch by the listed dispatch ids. No logic runs here:
 * each member forwards to the COM object the runtime wraps. Strings cross as BSTRs, object values
 * as VARIANTs, and interfaces as interface or IDispatch pointers. The members fall into two
 * blocks. The first holds general symbol properties and methods numbered from 65537 plus four
 * hidden geometry properties. The second is numbered 1 to 24 and covers definition, scale, control
 * limits, statistics and data collections.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;

namespace SQCSymbol
{
    /// <summary>
    /// ComImport with this Guid means a COM object is cast to this interface by the runtime asking
    /// it for this exact interface id, so changing the Guid makes every such cast fail. FDual and
    /// FDispatchable mark the interface as usable both early-bound and through IDispatch, while
    /// FHidden keeps it out of browsers that honour the flag. Because the interface is imported,
    /// declaration order below fixes vtable slots: moving, adding or removing a member shifts every
    /// later slot and calls would reach the wrong native function.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("4DF40421-06A2-11D5-97E7-00C04F02121A")]
    public interface IDualPISQCSymbol_v1_0 : PBObjLib.IDualSymbol_v2_1
    {
        /// <summary>
        /// Colours are plain ints passed unchanged to and from the COM object; no conversion to or
        /// from managed colour types happens here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65537)]
        int BackgroundColor { get; set; }
        [System.Runtime.InteropServices.DispId(65538)]
        int FillColor { get; set; }
        [System.Runtime.InteropServices.DispId(65539)]
        int LineColor { get; set; }
        /// <summary>
        /// LineStyle, Application and Font come back as interface pointers wrapped by the runtime,
        /// and this interface declares no setter for any of them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65540)]
        PBObjLib.LineStyle LineStyle { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(65541)]
        PBObjLib.Application Application { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Container and Parent are typed object but marshalled as IDispatch, so callers get a
        /// late-bound wrapper and must cast it or use dynamic to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65542)]
        object Container { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        [System.Runtime.InteropServices.DispId(65543)]
        string EndTime { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispId(65544)]
        PBObjLib.IDualFont Font { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Name can be changed either through this setter or through SetName, which also returns a
        /// bool; both pass the string as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65545)]
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        [System.Runtime.InteropServices.DispId(65546)]
        object Parent { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] get; }
        [System.Runtime.InteropServices.DispId(65547)]
        int PtCount { get; }
        [System.Runtime.InteropServices.DispId(65548)]
        string StartTime { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispId(65549)]
        int Type { get; }
        [System.Runtime.InteropServices.DispId(65550)]
        bool IsMultiState { get; }
        /// <summary>
        /// Capability ids here and tag numbers in GetTagName are plain ints whose valid ranges are
        /// decided by the COM object, not checked on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65551)]
        bool GetCapability([System.Runtime.InteropServices.In] int lCapabilityID);
        [System.Runtime.InteropServices.DispId(65552)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTagName([System.Runtime.InteropServices.In] int lTagNumber);
        /// <summary>
        /// Hidden variant of GetValue that takes date and status as input VARIANTs, whereas
        /// GetValue further down returns them through out parameters; both return the value itself
        /// as a VARIANT, so its managed type depends on what the COM object puts in it.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispId(65553)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object _xGetValue([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrDate, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrStatus);
        [System.Runtime.InteropServices.DispId(65554)]
        bool SetName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        /// <summary>
        /// StartTime and EndTime are read-only on this interface, so this call is the only member
        /// here that changes them, and it takes both as BSTRs together.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65555)]
        bool SetTimeRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        /// <summary>
        /// These four hidden geometry properties are 16-bit shorts with negative dispatch ids
        /// outside the ranges used elsewhere; C# callers holding an int must cast explicitly, which
        /// truncates values beyond the short range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-2147397625)]
        short _xTop { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]set; }
        [System.Runtime.InteropServices.DispId(-2147397624)]
        short _xLeft { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]set; }
        [System.Runtime.InteropServices.DispId(-2147397623)]
        short _xHeight { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]set; }
        [System.Runtime.InteropServices.DispId(-2147397616)]
        short _xWidth { [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]get; [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]set; }
        [System.Runtime.InteropServices.DispId(-2147397628)]
        bool Selected { get; set; }
        /// <summary>
        /// GetMultiState returns a typed interface while SetMultiState takes and returns plain
        /// IDispatch objects, so both sides of a set call are seen as object in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65556)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        [System.Runtime.InteropServices.DispId(65557)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SetMultiState([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        [System.Runtime.InteropServices.DispId(65558)]
        bool MakeStatic();
        [System.Runtime.InteropServices.DispId(65559)]
        bool DefineMSProperties();
        /// <summary>
        /// Both out arguments are filled as VARIANTs by the COM object, so the call site declares
        /// them as object and inspects their runtime types.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65560)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrDate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrStatus);
        
        /// <summary>
        /// The SQC-specific block starts here with dispatch ids from 1, separate from the numbering
        /// above; these ids must match what the COM object reports for the same members when called
        /// through IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SQCSymbolDefinition GetDefinition();
        /// <summary>
        /// The definition is exchanged as an interface pointer in both directions, and
        /// SetDefinition takes the object whole rather than individual settings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        void SetDefinition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);
        /// <summary>
        /// Returns the min and max scale types plus their values as VARIANTs; SetVerticalScale
        /// takes the same four pieces, with the two values marked optional so they may be left out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			out object vMinValue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			out object vMaxValue);
        [System.Runtime.InteropServices.DispId(4)]
        void SetVerticalScale([System.Runtime.InteropServices.In] ScaleTypeEnum MinScaleType, [System.Runtime.InteropServices.In] ScaleTypeEnum MaxScaleType, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In]
			object vMinValue, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.In]
			object vMaxValue);

        [System.Runtime.InteropServices.DispId(5)]
        double GetLastValue();
        [System.Runtime.InteropServices.DispId(6)]
        int GetAlarm();
        [System.Runtime.InteropServices.DispId(7)]
        void Refresh();
        /// <summary>
        /// Takes the plot time as a PITime interface and fills the upper and lower control limits
        /// as PIValue objects. The centre line, spec limits and raw data collection are further out
        /// parameters marked optional, though a C# caller still supplies out variables for them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        void GetControlLimits([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PITimeServer.PITime PlotTime, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PISDK.PIValue UCL, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PISDK.PIValue LCL, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			out PISDK.PIValue CL, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			out PISDK.PIValue USL, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			out PISDK.PIValue LSL, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            out PISDK.PIValues RawDataPts);
        /// <summary>
        /// The statistics are read-only doubles returned straight from the COM object with no
        /// managed caching, so each read is a separate call across the interop boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        double Mean { get; }
        [System.Runtime.InteropServices.DispId(10)]
        double Median { get; }
        [System.Runtime.InteropServices.DispId(11)]
        double Mode { get; }
        [System.Runtime.InteropServices.DispId(12)]
        double STDEV { get; }
        [System.Runtime.InteropServices.DispId(13)]
        double Max { get; }
        [System.Runtime.InteropServices.DispId(14)]
        double Min { get; }
        [System.Runtime.InteropServices.DispId(15)]
        double Cpk { get; }
        /// <summary>
        /// Each series property returns a PIValues interface, and every read makes another COM
        /// call. A caller looping over values should keep the returned reference rather than
        /// reading the property on each pass.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        PISDK.PIValues RawDataPts { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(17)]
        PISDK.PIValues PlotDataPts { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Cursors is returned as an interface pointer, so the wrapper object comes from the COM
        /// side and this interface offers no way to replace it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        Cursors Cursors { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(19)]
        PISDK.PIValues USLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(20)]
        PISDK.PIValues UCLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(21)]
        PISDK.PIValues CLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(22)]
        PISDK.PIValues LCLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(23)]
        PISDK.PIValues LSLs { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        [System.Runtime.InteropServices.DispId(24)]
        PISDK.PIValues Alarms { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
}
