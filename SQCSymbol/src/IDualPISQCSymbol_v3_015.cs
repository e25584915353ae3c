/*
 * Declares the early-bound .NET view of a dual COM interface for an SQC symbol object, so managed
 * code can read and set its appearance, time range, definition, scale, control limits and
 * statistics. Every member is an InternalCall runtime stub, so the runtime marshals each call
 * straight to the COM object and there is no managed body to change. Callers reach the object
 * through its vtable, while late-bound clients use the DispIds. The order of members fixes the
 * vtable slots, so members must not be reordered, inserted or removed here unless the COM object
 * changes the same way.
 */
namespace SQCSymbol
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using stdole;
  using PBObjLib;
  using PITimeServer;
  using PISDK;

  /// <summary>
  /// The interface is flagged dual and dispatchable, so the same object answers vtable calls and
  /// IDispatch calls. The hidden flag keeps it out of type-library browsers. It also inherits
  /// IDualPISQCSymbol_v1_0, and the GUID must stay equal to the registered interface ID or casts of
  /// the COM object to this type will fail.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("339B6BB1-BBDB-11D4-97BB-00C04F02121A")]
  public interface IDualPISQCSymbol_v3_015 : IDualPISQCSymbol_v1_0
  {
    /// <summary>
    /// The getter and setter repeat the property's DispId, so late-bound reads and writes of one
    /// property go to the same dispatch member. Colours are passed as plain int with no conversion
    /// in this declaration.
    /// </summary>
    [DispId(0x10001)]
    int BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10001)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10001)] [param: In] set; }
    [DispId(0x10002)]
    int FillColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10002)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10002)] [param: In] set; }
    [DispId(0x10003)]
    int LineColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10003)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10003)] [param: In] set; }
    /// <summary>
    /// LineStyle has only a getter and returns an interface pointer. Changes are made through the
    /// returned object rather than by assigning a new one.
    /// </summary>
    [DispId(0x10004)]
    PBObjLib.LineStyle LineStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10004)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x10005)]
    PBObjLib.Application Application { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10005)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    /// <summary>
    /// Container and Parent come back as IDispatch rather than a typed interface, so callers must
    /// cast them or bind late to use them.
    /// </summary>
    [DispId(0x10006)]
    object Container { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10006)] [return: MarshalAs(UnmanagedType.IDispatch)]  get; }
    /// <summary>
    /// StartTime and EndTime are read-only BSTR strings. The only member here that changes them is
    /// SetTimeRange.
    /// </summary>
    [DispId(0x10007)]
    string EndTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10007)] [return: MarshalAs(UnmanagedType.BStr)]  get; }
    [DispId(0x10008)]
    PBObjLib.IDualFont Font { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10008)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    /// <summary>
    /// Name is settable both through this property and through SetName, and both marshal the text
    /// as a BSTR.
    /// </summary>
    [DispId(0x10009)]
    string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10009)] [return: MarshalAs(UnmanagedType.BStr)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(0x1000a)]
    object Parent { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000a)] [return: MarshalAs(UnmanagedType.IDispatch)]  get; }
    [DispId(0x1000b)]
    int PtCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000b)]  get; }
    [DispId(0x1000c)]
    string StartTime { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000c)] [return: MarshalAs(UnmanagedType.BStr)]  get; }
    [DispId(0x1000d)]
    int Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000d)]  get; }
    [DispId(0x1000e)]
    bool IsMultiState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000e)]  get; }
    /// <summary>
    /// Returns a bool for an integer capability ID. Valid IDs are not defined in this interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1000f)]
    bool GetCapability([In] int lCapabilityID);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10010)] [return: MarshalAs(UnmanagedType.BStr)]
    string GetTagName([In] int lTagNumber);
    /// <summary>
    /// This is a hidden variant of value retrieval that takes the date and status as input
    /// VARIANTs. GetValue below returns them as outputs instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10011)] [return: MarshalAs(UnmanagedType.Struct)]
    object _xGetValue([In, MarshalAs(UnmanagedType.Struct)] object vrDate, [In, MarshalAs(UnmanagedType.Struct)] object vrStatus);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10012)]
    bool SetName([In, MarshalAs(UnmanagedType.BStr)] string lpszName);
    /// <summary>
    /// Both bounds are passed as BSTR strings in one call. Nothing in this declaration parses or
    /// checks them before they reach the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10013)]
    bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In, MarshalAs(UnmanagedType.BStr)] string lpszEndTime);
    /// <summary>
    /// The hidden position and size members use negative DispIds and short values. Each setter
    /// carries the same DispId as its getter.
    /// </summary>
    [DispId(-2147397625)]
    short _xTop { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397625)]  get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In]  set; }
    [DispId(-2147397624)]
    short _xLeft { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397624)]  get; [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In]  set; }
    [DispId(-2147397623)]
    short _xHeight { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397623)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397623), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In]  set; }
    [DispId(-2147397616)]
    short _xWidth { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397616)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397616), TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In]  set; }
    [DispId(-2147397628)]
    bool Selected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397628)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397628)] [param: In] set; }
    /// <summary>
    /// GetMultiState returns a typed MultiState, while SetMultiState takes and returns untyped
    /// IDispatch objects. Callers moving a multi-state between symbols pass it as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10014)] [return: MarshalAs(UnmanagedType.Interface)]
    PBObjLib.MultiState GetMultiState();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)]
    object SetMultiState([In, MarshalAs(UnmanagedType.IDispatch)] object idisp);
    /// <summary>
    /// MakeStatic and DefineMSProperties take no arguments and report their outcome only through
    /// the returned bool.
    /// </summary>
    [DispId(0x10016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool MakeStatic();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10017)]
    bool DefineMSProperties();
    /// <summary>
    /// Each VARIANT travels as UnmanagedType.Struct, so the date and status arrive as object
    /// through the out parameters. Callers must declare variables for both, even when they only
    /// need the returned value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10018)]
    object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);
    /// <summary>
    /// From here to Alarms, DispIds run from 1 to 0x18. The members before this point use the
    /// 0x10001 range, and that range continues at Rotation.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
    SQCSymbolDefinition GetDefinition();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
    void SetDefinition([In, MarshalAs(UnmanagedType.Interface)] SQCSymbolDefinition newDefinition);
    /// <summary>
    /// All four outputs are filled by the callee. The two bounds are VARIANTs, so their runtime
    /// type is whatever the COM object puts in them.
    /// </summary>
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void GetVerticalScale(out ScaleTypeEnum MinScaleType, out ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct)] out object vMinValue, [MarshalAs(UnmanagedType.Struct)] out object vMaxValue);
    /// <summary>
    /// The min and max values are optional VARIANTs, so late-bound callers may leave them out. C#
    /// callers can pass Type.Missing when a scale type needs no explicit value.
    /// </summary>
    [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void SetVerticalScale([In] ScaleTypeEnum MinScaleType, [In] ScaleTypeEnum MaxScaleType, [MarshalAs(UnmanagedType.Struct), In, Optional] object vMinValue, [In, MarshalAs(UnmanagedType.Struct), Optional] object vMaxValue);
    [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    double GetLastValue();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
    int GetAlarm();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
    void Refresh();
    /// <summary>
    /// PlotTime is the only input. UCL and LCL are required outputs, while CL, USL, LSL and
    /// RawDataPts are flagged Optional in the type library. C# callers still supply an out variable
    /// for each one.
    /// </summary>
    [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void GetControlLimits([In, MarshalAs(UnmanagedType.Interface)] PITime PlotTime, [MarshalAs(UnmanagedType.Interface)] out PIValue UCL, [MarshalAs(UnmanagedType.Interface)] out PIValue LCL, [MarshalAs(UnmanagedType.Interface), Optional] out PIValue CL, [MarshalAs(UnmanagedType.Interface), Optional] out PIValue USL, [MarshalAs(UnmanagedType.Interface), Optional] out PIValue LSL, [Optional, MarshalAs(UnmanagedType.Interface)] out PIValues RawDataPts);
    /// <summary>
    /// The statistics members from Mean to Cpk are read-only doubles with consecutive DispIds from
    /// 9 to 15. The interface sets no cache or refresh rule for them.
    /// </summary>
    [DispId(9)]
    double Mean { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]  get; }
    [DispId(10)]
    double Median { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    [DispId(11)]
    double Mode { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    [DispId(12)]
    double STDEV { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]  get; }
    [DispId(13)]
    double Max { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]  get; }
    [DispId(14)]
    double Min { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    [DispId(15)]
    double Cpk { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    /// <summary>
    /// RawDataPts and PlotDataPts return PIValues collections as interface pointers. The same
    /// collection type also appears as the last out parameter of GetControlLimits.
    /// </summary>
    [DispId(0x10)]
    PIValues RawDataPts { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x11)]
    PIValues PlotDataPts { [DispId(0x11)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    /// <summary>
    /// Cursors has no namespace prefix. It resolves through the using directives or the SQCSymbol
    /// namespace, and that matters if another imported library adds a type with the same name.
    /// </summary>
    [DispId(0x12)]
    Cursors Cursors { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]  get; }
    /// <summary>
    /// These read-only PIValues collections are named like the single values that GetControlLimits
    /// returns. USLs uses 0x13 and UCLs uses decimal 20, which equals 0x14, so the DispIds are
    /// still consecutive.
    /// </summary>
    [DispId(0x13)]
    PIValues USLs { [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(20)]
    PIValues UCLs { [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x15)]
    PIValues CLs { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    [DispId(0x16)]
    PIValues LCLs { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]  get; }
    [DispId(0x17)]
    PIValues LSLs { [DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    [DispId(0x18)]
    PIValues Alarms { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]  get; }
    /// <summary>
    /// Rotation takes up the 0x1xxxx sequence at 0x10019, right after GetValue's 0x10018. Any new
    /// member in that range must avoid numbers already in use.
    /// </summary>
    [DispId(0x10019)]
    short Rotation { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10019)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10019)] [param: In] set; }
    /// <summary>
    /// Visible and Enabled use negative DispIds like Selected and the hidden position members. Each
    /// setter keeps its getter's number.
    /// </summary>
    [DispId(-2147397626)]
    bool Visible { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397626)]  get; [param: In] [DispId(-2147397626), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    [DispId(-2147397627)]
    bool Enabled { [DispId(-2147397627), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-2147397627)] [param: In] set; }
    [DispId(0x1001a)]
    bool EnableScript { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)]  get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001a)] [param: In] set; }
    /// <summary>
    /// The tag name goes in as a BSTR and comes back as a typed MultiState interface. Whether that
    /// object is also attached to the symbol is not stated here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001b)] [return: MarshalAs(UnmanagedType.Interface)]
    PBObjLib.MultiState CreateMultiState([In, MarshalAs(UnmanagedType.BStr)] string TagName);
    /// <summary>
    /// The flip direction is passed as the library's pbFlipType enum, and success is reported
    /// through the returned bool.
    /// </summary>
    [DispId(0x1001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    bool Flip([In] PBObjLib.pbFlipType FlipType);
    /// <summary>
    /// TypeModifier is a read-write BSTR. NamedValues, Layers and ConnectionPoints below are
    /// getter-only and return collection interfaces that are changed through the returned objects.
    /// </summary>
    [DispId(0x1001d)]
    string TypeModifier { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001d)] [return: MarshalAs(UnmanagedType.BStr)]  get; [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x1001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    [DispId(0x1001e)]
    PBObjLib.PBNamedValues NamedValues { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001e)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x1001f)]
    PBObjLib.Layers Layers { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1001f)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x10020)]
    PBObjLib.ConnectionPoints ConnectionPoints { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10020)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    /// <summary>
    /// IsAttachedToConnector and IsConnected are read-only flags. GetConnectors and
    /// AttachedToConnector return the related objects.
    /// </summary>
    [DispId(0x10021)]
    bool IsAttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10021)]  get; }
    [DispId(0x10022)]
    bool IsConnected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10022)]  get; }
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10023)] [return: MarshalAs(UnmanagedType.Interface)]
    PBObjLib.Connectors GetConnectors();
    [DispId(0x10024)]
    PBObjLib.SymbolAttachments SymbolAttachments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10024)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x10025)]
    bool IsAttachedToSymbol { [DispId(0x10025), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]  get; }
    /// <summary>
    /// AttachedToSymbol and AttachedToConnector both return the PBObjLib.Symbol type. Callers must
    /// query further to tell which kind of object they got.
    /// </summary>
    [DispId(0x10026)]
    PBObjLib.Symbol AttachedToSymbol { [DispId(0x10026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    [DispId(0x10027)]
    PBObjLib.Symbol AttachedToConnector { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10027)] [return: MarshalAs(UnmanagedType.Interface)]  get; }
    /// <summary>
    /// This returns a raw IUnknown as object, unlike the typed getters above. Callers must cast it
    /// to the interface they expect, and the cast fails if the COM object does not implement it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10028)] [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetPIValue();
  }
}
