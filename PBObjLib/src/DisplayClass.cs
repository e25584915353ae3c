/*
 * Declares DisplayClass, a wrapper whose members are all extern: its methods and properties
 * forward to a native COM display object, and its events arrive from that object, so no managed
 * logic runs. Callers reach the object three ways. They can use the public methods, whose DispIds
 * serve late-bound callers. They can use the explicit implementations, one set per listed
 * interface, which are reached only after a cast and are dispatched through that interface's own
 * vtable. Or they can subscribe to the events. The versioned interfaces step down from
 * IDualDisplay_v3_5 to IDualDisplay_v2_2, and each older one drops members, so what a caller can
 * do depends on the interface it holds. The copies share no managed state, and whatever the
 * properties report lives in the native object.
 */
namespace PBObjLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// Runtime-callable wrapper for a COM coclass. Because of ComImport, "new DisplayClass()"
    /// creates the object through COM from the Guid, and every extern InternalCall member is
    /// dispatched to the native object. Nothing here runs in managed code. A ComImport class must
    /// declare every member of every interface it lists. Adding a member to any of these interfaces
    /// without adding the matching extern here fails at type load. ClassInterface None means no
    /// class interface is generated, so late-bound callers reach the object only through the listed
    /// interfaces. The interfaces are listed newest first, and each older one carries a subset of
    /// the newer one's members. ComSourceInterfaces takes a NUL-separated list ending in a double
    /// NUL, which is why the string ends in "\0\0". Events raised through the EDisplay connection
    /// point reach .NET handlers through EDisplay_Event.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("PBObjLib.EDisplay\0\0"), ClassInterface(ClassInterfaceType.None), Guid("AE796B00-BCD0-101B-8D2E-04021C009402")]
    public class DisplayClass : IDualDisplay, Display, EDisplay_Event, IDualDisplay_v3_5, IDualDisplay_v3_2, IDualDisplay_v3_015, IDualDisplay_v2_3, IDualDisplay_v2_2
    {
        /// <summary>
        /// The DispId is what late-bound and script callers bind to when they call through
        /// IDispatch. Changing any DispId on a public member breaks those callers even when the
        /// name is unchanged. The start and end times are passed as BSTR text and parsed by the
        /// native side. The bool result is the native success flag. Use SetUTCTimeRange to pass
        /// numeric times instead of text.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        /// <summary>
        /// Hidden 16-bit variant of Scroll. Both amounts must fit in a short, from -32768 to 32767,
        /// so larger scroll distances need Scroll, which takes ints. It carries its own DispId,
        /// separate from Scroll's 0x12, so both entry points stay bindable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool _xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        /// <summary>
        /// Minimize, Maximize and Restore are the only shown way to change the window state.
        /// WindowState is read-only on every interface.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Minimize();
        /// <summary>
        /// DispId 20 is written in decimal and equals 0x14, so Minimize, Maximize and Restore hold
        /// the consecutive ids 0x13, 0x14 and 0x15. Writing it as 0x20 would give id 32, a
        /// different member id for late-bound callers. The bool is the native answer. The interop
        /// layer throws a failing HRESULT as an exception instead, so a caller sees either a result
        /// or an exception and should handle both.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Maximize();
        /// <summary>
        /// Attributes inside the brackets appear in varying order across this class, and here
        /// MethodImpl comes before DispId. C# gives attribute order no meaning, so reordering them
        /// changes neither the DispId nor how the call is dispatched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern bool Restore();
        /// <summary>
        /// vArg is not marked Optional here, so C# callers must pass something. Type.Missing
        /// marshals as the VARIANT that COM treats as an omitted argument.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        /// <summary>
        /// Returns nothing, so an exception raised from a failing HRESULT is its only failure
        /// signal. Its id 0x17 sits in the run that goes from Close at 0x16 to Revert at 0x1c.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void Refresh();
        /// <summary>
        /// Copy, Cut and Delete take no arguments and each returns the native success flag. What
        /// they act on is therefore decided entirely inside the native object, and nothing passed
        /// from managed code selects the target.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern bool Cut();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Delete();
        /// <summary>
        /// Unlike Copy, Cut and Delete, Paste returns no flag, so a caller cannot learn from its
        /// result whether anything was pasted. Only an exception from a failing HRESULT reports a
        /// problem.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Paste();
        /// <summary>
        /// Revert takes no argument and returns the native success flag in the same pattern as
        /// Save, so code that checks Save's result can check this one the same way.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Revert();
        /// <summary>
        /// Hidden print entry that takes an optional VARIANT argument. The public PrintOut, DispId
        /// 0x1d, takes no argument. When the argument is skipped, pass Type.Missing so that it
        /// marshals as a missing VARIANT rather than as a null or empty value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _xPrintOut([Optional, In, MarshalAs(UnmanagedType.Struct)] object varArg);
        /// <summary>
        /// PrintPreview, PrintOut and the hidden _xPrintOut take no printer name. Only PrintTo,
        /// reachable through the public member or IDualDisplay_v3_5, lets the caller choose a
        /// printer by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1e)]
        public virtual extern void PrintPreview();
        /// <summary>
        /// The arguments are in top, left, height, width order, which is not the x, y, width,
        /// height order many drawing APIs use. Swapping them compiles silently because all four are
        /// int. The resulting view can be read back through ViewTop, ViewLeft, ViewHeight and
        /// ViewWidth, which have no setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        public virtual extern bool SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        /// <summary>
        /// Accessor for an indexed property, as the SpecialName flag and the get__ prefix show. On
        /// the versioned interfaces the same member appears as the hidden indexer this[vArg]. The
        /// result is marshalled as a raw IDispatch object, not as the typed SelectedSymbols
        /// collection that the SelectedSymbols property returns.
        /// </summary>
        [DispId(0x60030005), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get__xSelectedSymbols([In, MarshalAs(UnmanagedType.Struct), Optional] object vArg);
        /// <summary>
        /// Save takes no file name, while SaveAs passes one as a BSTR. Both report through the same
        /// kind of bool flag and both surface a failing HRESULT as an exception, so the same
        /// handling can wrap either call.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Save();
        /// <summary>
        /// vFileFormat is an Optional enum. The native side receives whatever value the marshaller
        /// sends when it is omitted, so pass it explicitly when the saved format matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        public virtual extern bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        /// <summary>
        /// Reachable only after a cast, for example ((IDualDisplay)display).Activate(), because on
        /// a DisplayClass reference the name Activate refers to the event. This copy carries DispId
        /// 0x25, while the versioned copies below carry no DispId attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        extern void IDualDisplay.Activate();
        /// <summary>
        /// SetScrollBars takes the pbScrollBarStatus enum, but GetScrollBars returns plain ints.
        /// Cast the returned values to pbScrollBarStatus before comparing them with what was set.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        /// <summary>
        /// Both values are out parameters written by the native side. They are not validated
        /// against pbScrollBarStatus, so a value outside the enum can come back.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetScrollBars(out int RunMode, out int BuildMode);
        /// <summary>
        /// This DispId, 0x1d, falls between Revert (0x1c) and PrintPreview (0x1e) even though the
        /// member is declared further down. DispIds are fixed by the type library, not by the order
        /// of declaration here.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintOut();
        /// <summary>
        /// "let" is the COM property-put-by-value form of the MouseIcon property. The picture is
        /// passed as a stdole IPictureDisp interface. FBindable marks MouseIcon as a property that
        /// raises change notifications.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FBindable), DispId(0x2d), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
        /// <summary>
        /// Takes no argument and returns nothing, so the native side chooses which connectors it
        /// changes. Copies exist for IDualDisplay_v2_3 and newer but not for IDualDisplay_v2_2, so
        /// a caller holding only that interface must cast to a newer one first.
        /// </summary>
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RerouteSelectedConnectors();
        /// <summary>
        /// 32-bit form of scrolling, so it is not limited to the short range of _xScroll. The
        /// versioned interfaces older than v3_015 do not expose this overload. Activate and Scroll
        /// are implemented explicitly because the public names belong to the EDisplay events.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay.Scroll([In] int nAmountToScroll, [In] int fyAmountToScroll);
        /// <summary>
        /// The start and end are numeric UTC times, not the text that SetTimeRange parses. Only
        /// IDualDisplay_v3_5 among the versioned interfaces declares this, together with PrintTo,
        /// DisplayTimeZoneInfo, ScrollByTime, UTCStartTime and UTCEndTime. A caller holding an
        /// older interface cannot reach these members.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
        /// <summary>
        /// The printer is selected by its name string, and the native side resolves that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
        public virtual extern void PrintTo([In, MarshalAs(UnmanagedType.BStr)] string szPrinterName);
        /// <summary>
        /// All five values are out parameters filled by the native side. The bool result is the
        /// native success flag, so do not rely on the out values when it returns false. The UTC
        /// doubles and the start and end strings describe the same time range in two forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        public virtual extern bool DisplayTimeZoneInfo([MarshalAs(UnmanagedType.BStr)] out string ServerName, out double UTCStartTime, out double UTCEndTime, [MarshalAs(UnmanagedType.BStr)] out string StartTime, [MarshalAs(UnmanagedType.BStr)] out string EndTime);
        /// <summary>
        /// The time shift is given in seconds as a double, so fractional seconds are passed
        /// through.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScrollByTime([In] double dSeconds);

        /// <summary>
        /// IDualDisplay's properties start here, all as explicit implementations, so a DisplayClass
        /// reference must be cast to IDualDisplay to use them. Interface-typed getters such as
        /// Application return runtime-callable wrappers. Each wrapper holds a native reference that
        /// is released when the wrapper is collected or when Marshal.ReleaseComObject is called on
        /// it. The interface declaration sets the vtable slots, not the order of declarations in
        /// this class, so these lines can be reordered without effect.
        /// </summary>
        extern Application IDualDisplay.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// EndTime and StartTime return BSTR text, the same form SetTimeRange takes. The text comes
        /// from the native side, and nothing here guarantees it equals the strings passed to
        /// SetTimeRange. For numeric checks of the range, compare UTCStartTime and UTCEndTime
        /// instead.
        /// </summary>
        extern string IDualDisplay.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Entry, like Application, is typed as a specific interface and marshalled as an interface
        /// pointer, so its wrapper can be used early-bound without a further cast.
        /// </summary>
        extern Entry IDualDisplay.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Height, Left, Top and Width are settable ints, and each is set in its own native call.
        /// Moving and resizing takes up to four calls. If a later call throws, the earlier ones
        /// have already been made, so code that needs all-or-nothing must restore the old values
        /// itself.
        /// </summary>
        extern int IDualDisplay.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object IDualDisplay.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Each of the four view getters is a separate native call, and nothing here makes the four
        /// reads one snapshot. If the view changes between reads, the values read can mix old and
        /// new.
        /// </summary>
        extern int IDualDisplay.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Here FHidden sits on the getter, not on the property declaration, and the getter's
        /// result is marshalled as raw IDispatch. Cast it to an interface the object implements, or
        /// use it late-bound, before calling its members.
        /// </summary>
        extern object IDualDisplay.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern OLEObjects IDualDisplay.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Zoom takes any object and marshals it as a VARIANT, so the managed type sets the variant
        /// type. Assigning 150 sends a 4-byte integer variant, and assigning 1.5 sends a double
        /// variant. The native side decides which of these it accepts, and a failing HRESULT from
        /// it surfaces as an exception.
        /// </summary>
        extern object IDualDisplay.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// ReadOnly and Modified are both settable bools. Setting either is a single native call
        /// with no managed check, so any rule about how they combine is applied, if at all, by the
        /// native object.
        /// </summary>
        extern bool IDualDisplay.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only bool, and no copy of it on any interface in this class has a setter.
        /// </summary>
        extern bool IDualDisplay.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Each read of Symbols is a native call that returns an interface wrapper. Read it once
        /// into a local before looping over it, rather than reading the property on every pass.
        /// </summary>
        extern Symbols IDualDisplay.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The property setter and let_MouseIcon are two separate entries that put MouseIcon.
        /// let_MouseIcon is the by-value form, and an ordinary C# assignment such as x.MouseIcon =
        /// pic goes through this setter instead.
        /// </summary>
        extern IPictureDisp IDualDisplay.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        /// <summary>
        /// FBindable is on the getter only, while MouseIcon carries it on both accessors. The flag
        /// is type-library metadata and does not change how either accessor is called from C#.
        /// </summary>
        extern pbMousePointer IDualDisplay.MousePointer { [TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Datasets, NamedValues, Layers and ContextHandlers each return a typed interface wrapper.
        /// NamedValues is typed as PBNamedValues, so declare locals with that type rather than with
        /// the property's name.
        /// </summary>
        extern Datasets IDualDisplay.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBNamedValues IDualDisplay.NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Layers IDualDisplay.Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualDisplay.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A settable bool that returns no details of its own. The server name and time values come
        /// only through DisplayTimeZoneInfo's out parameters, which are reachable on the public
        /// member and on IDualDisplay_v3_5.
        /// </summary>
        extern bool IDualDisplay.DisplayServerTimeZone { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern pbWindowState IDualDisplay.WindowState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualDisplay.EnableConnectorAttachments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay.AutoEnableScripting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UTCStartTime and UTCEndTime have no setters. To move the range in numeric form, call
        /// SetUTCTimeRange, then read both back to see what the native side stored.
        /// </summary>
        extern double IDualDisplay.UTCStartTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IDualDisplay.UTCEndTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Explicit implementations for IDualDisplay_v3_5 start here. Each one is a separate extern
        /// and is dispatched through that interface's own vtable, not through the public member
        /// with the same name. The attributes are repeated per interface, and a hidden or bindable
        /// flag left off one copy changes only that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        /// <summary>
        /// Through this interface too, the short form takes only 16-bit amounts. Converting an int
        /// in C# needs an explicit cast, and in an unchecked context (short)40000 wraps to -25536,
        /// which changes the sign. Use Scroll with int amounts for anything outside -32768 to
        /// 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualDisplay_v3_5._xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Restore();
        /// <summary>
        /// vArg carries no Optional attribute on any copy of Close in this class, so a value is
        /// always required. Passing null marshals as an empty VARIANT, which differs from the
        /// missing VARIANT that Type.Missing produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Cut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.Paste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Revert();
        /// <summary>
        /// Because varArg is an Optional object, C# callers that leave it out get Type.Missing
        /// supplied by the compiler, so the missing-VARIANT rule is met without writing it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5._xPrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object varArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.PrintPreview();
        /// <summary>
        /// Worked example: SetViewPort(10, 20, 300, 400) asks for top 10, left 20, height 300 and
        /// width 400. Written out of x, y, width, height habit as SetViewPort(20, 10, 400, 300), it
        /// swaps both pairs and still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        /// <summary>
        /// Indexer form of get__xSelectedSymbols for this interface. As there, the result is an
        /// untyped IDispatch, and an omitted vArg should be sent as Type.Missing.
        /// </summary>
        extern object IDualDisplay_v3_5.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Save();
        /// <summary>
        /// When vFileFormat is left out, C# fills an Optional value-type parameter that has no
        /// default with default(T). The call then sends (pbpdFILEFORMAT)0, whether or not 0 names a
        /// member, so pass a named member to control the saved format.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.Activate();
        /// <summary>
        /// The pair is passed in RunMode, BuildMode order, the same order in which GetScrollBars
        /// returns it. So SetScrollBars(a, b) is checked against the first and second out values
        /// respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        /// <summary>
        /// Worked use: after GetScrollBars(out int run, out int build), compare
        /// (pbScrollBarStatus)run with what was set. Enum.IsDefined(typeof(pbScrollBarStatus), run)
        /// tells whether the value is a named member at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.GetScrollBars(out int RunMode, out int BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.PrintOut();
        /// <summary>
        /// The parameter named retval is the value being put, not a returned value, and the method
        /// itself returns nothing.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FBindable), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.RerouteSelectedConnectors();
        /// <summary>
        /// Called through the interface reference, for example
        /// ((IDualDisplay_v3_5)display).Scroll(0, 40000), the name binds to this method rather than
        /// to the DisplayClass event, and both amounts stay ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.Scroll([In] int nAmountToScroll, [In] int fyAmountToScroll);
        /// <summary>
        /// The two doubles are passed as given, start then end. Nothing on the managed side checks
        /// that start comes before end, so any such rule is applied natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);
        /// <summary>
        /// Unlike with PrintOut, the printer name is required here. A null string marshals as a
        /// null BSTR, and the native side decides how to handle that or an unknown name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.PrintTo([In, MarshalAs(UnmanagedType.BStr)] string szPrinterName);
        /// <summary>
        /// The public copy's DispId 60 is decimal for 0x3c, so PrintTo, DisplayTimeZoneInfo and
        /// ScrollByTime hold 0x3b, 0x3c and 0x3d. C# callers must supply all five out variables,
        /// for example out string server, out double s, out double e, out string st, out string et.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_5.DisplayTimeZoneInfo([MarshalAs(UnmanagedType.BStr)] out string ServerName, out double UTCStartTime, out double UTCEndTime, [MarshalAs(UnmanagedType.BStr)] out string StartTime, [MarshalAs(UnmanagedType.BStr)] out string EndTime);
        /// <summary>
        /// Worked example: a shift of a minute and a half is passed as 90.0 and half a second as
        /// 0.5. An amount in minutes must be multiplied by 60 first, so 1.5 minutes becomes 90.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_5.ScrollByTime([In] double dSeconds);
        /// <summary>
        /// IDualDisplay_v3_2 members start here. They match v3_5 without SetUTCTimeRange, PrintTo,
        /// DisplayTimeZoneInfo and ScrollByTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        /// <summary>
        /// FHidden is repeated on this interface's copy. The flag only hides the member from
        /// type-library browsers, and the member stays callable through the interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2._xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Restore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Cut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.Paste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Revert();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2._xPrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object varArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.PrintPreview();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        extern object IDualDisplay_v3_2.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        /// <summary>
        /// Any versioned interface works for the cast, for example
        /// ((IDualDisplay_v3_2)display).Activate(), since all five versioned interfaces have an
        /// Activate copy in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.Activate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.GetScrollBars(out int RunMode, out int BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.PrintOut();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), SpecialName]
        extern void IDualDisplay_v3_2.let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_2.RerouteSelectedConnectors();
        /// <summary>
        /// Through this interface the int form is reachable, so an amount such as 40000 is passed
        /// unchanged, which the short-typed _xScroll copy above cannot take without wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_2.Scroll([In] int nAmountToScroll, [In] int fyAmountToScroll);
        /// <summary>
        /// IDualDisplay_v3_015 members start here. The method set is the same as v3_2, and
        /// Scroll(int) is still present.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        /// <summary>
        /// From IDualDisplay_v3_015 upward, both scroll forms exist side by side. Prefer Scroll,
        /// because _xScroll is hidden and limited to 16-bit amounts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualDisplay_v3_015._xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Restore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Cut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.Paste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Revert();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualDisplay_v3_015._xPrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object varArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.PrintPreview();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        extern object IDualDisplay_v3_015.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.Activate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.GetScrollBars(out int RunMode, out int BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.PrintOut();
        [SpecialName, TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v3_015.RerouteSelectedConnectors();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v3_015.Scroll([In] int nAmountToScroll, [In] int fyAmountToScroll);
        /// <summary>
        /// IDualDisplay_v2_3 members start here. There is no Scroll(int), so on this interface
        /// scrolling goes only through the short-ranged _xScroll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        /// <summary>
        /// On IDualDisplay_v2_3 this hidden short form is the only scroll method. An amount outside
        /// -32768 to 32767 can only be sent in parts, for example 40000 as 32767 and then 7233.
        /// Whether two steps behave like one is decided on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualDisplay_v2_3._xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Restore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Cut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.Paste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Revert();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3._xPrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object varArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.PrintPreview();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        extern object IDualDisplay_v2_3.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_3.SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.Activate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.GetScrollBars(out int RunMode, out int BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.PrintOut();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)]
        extern void IDualDisplay_v2_3.let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_3.RerouteSelectedConnectors();
        /// <summary>
        /// IDualDisplay_v2_2 members start here. Beyond v2_3's omissions, it also lacks
        /// RerouteSelectedConnectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.SetTimeRange([In, MarshalAs(UnmanagedType.BStr)] string bsStart, [In, MarshalAs(UnmanagedType.BStr)] string bsEnd);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2._xScroll([In] short nAmountToScroll, [In] short fyAmountToScroll);
        /// <summary>
        /// Minimize, Maximize and Restore have copies on every versioned interface, but WindowState
        /// is not among IDualDisplay_v2_2's properties. A caller holding only v2_2 can change the
        /// state but must cast to a newer interface to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Restore();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.Close([In, MarshalAs(UnmanagedType.Struct)] object vArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.Refresh();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Cut();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.Paste();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Revert();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualDisplay_v2_2._xPrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object varArg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.PrintPreview();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.SetViewPort([In] int nTop, [In] int nLeft, [In] int nHeight, [In] int nWidth);
        extern object IDualDisplay_v2_2.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualDisplay_v2_2.SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional] pbpdFILEFORMAT vFileFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.Activate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.SetScrollBars([In] pbScrollBarStatus RunMode, [In] pbScrollBarStatus BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.GetScrollBars(out int RunMode, out int BuildMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualDisplay_v2_2.PrintOut();
        /// <summary>
        /// The method copies for IDualDisplay_v2_2 end here. Each newer interface declares every
        /// member that v2_2 has, with the same signatures, so calls written against v2_2 compile
        /// against any newer one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable), SpecialName]
        extern void IDualDisplay_v2_2.let_MouseIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);

        /// <summary>
        /// Properties are declared only as explicit interface implementations. On a DisplayClass
        /// reference, cast to one of these interfaces before reading or setting them.
        /// </summary>
        extern Application IDualDisplay_v3_5.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The colour is exchanged as a raw int, and no conversion happens on the managed side.
        /// </summary>
        extern int IDualDisplay_v3_5.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// StartTime and EndTime are read-only text. Change the range with SetTimeRange or
        /// SetUTCTimeRange.
        /// </summary>
        extern string IDualDisplay_v3_5.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay_v3_5.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern Entry IDualDisplay_v3_5.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v3_5.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_5.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_5.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_5.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Parent comes back as an untyped IDispatch object, so its members can only be reached
        /// late-bound or by casting to an interface the object implements.
        /// </summary>
        extern object IDualDisplay_v3_5.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The view rectangle is read-only here. Set it with SetViewPort.
        /// </summary>
        extern int IDualDisplay_v3_5.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_5.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_5.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_5.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Zoom is exchanged as a VARIANT, as MarshalAs Struct shows. Any value type the native
        /// side accepts can be assigned, and what is read back may be of a different managed type.
        /// </summary>
        extern object IDualDisplay_v3_5.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Path is read-only text. To save under another name, call SaveAs with that name instead
        /// of trying to assign a path.
        /// </summary>
        extern string IDualDisplay_v3_5.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualDisplay_v3_5.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Modified is settable, so callers can clear or raise the unsaved-changes flag without
        /// saving.
        /// </summary>
        extern bool IDualDisplay_v3_5.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_5.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Symbols IDualDisplay_v3_5.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay_v3_5.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern OLEObjects IDualDisplay_v3_5.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The setter here and let_MouseIcon both put the same MouseIcon property. Both carry
        /// FBindable.
        /// </summary>
        extern IPictureDisp IDualDisplay_v3_5.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        extern pbMousePointer IDualDisplay_v3_5.MousePointer { [TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Datasets IDualDisplay_v3_5.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBNamedValues IDualDisplay_v3_5.NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Layers IDualDisplay_v3_5.Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualDisplay_v3_5.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern bool IDualDisplay_v3_5.DisplayServerTimeZone { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Read-only. Change it through Minimize, Maximize or Restore.
        /// </summary>
        extern pbWindowState IDualDisplay_v3_5.WindowState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualDisplay_v3_5.EnableConnectorAttachments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_5.AutoEnableScripting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Numeric UTC forms of StartTime and EndTime. Only v3_5 exposes them.
        /// </summary>
        extern double IDualDisplay_v3_5.UTCStartTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern double IDualDisplay_v3_5.UTCEndTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IDualDisplay_v3_2 properties start here. They match v3_5 without UTCStartTime and
        /// UTCEndTime.
        /// </summary>
        extern Application IDualDisplay_v3_2.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The v3_2 property copies are dispatched through IDualDisplay_v3_2's vtable. Which copy
        /// runs depends only on the static type of the reference: (IDualDisplay_v3_2)display
        /// selects these, and (IDualDisplay_v3_5)display selects the set above.
        /// </summary>
        extern int IDualDisplay_v3_2.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v3_2.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay_v3_2.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern Entry IDualDisplay_v3_2.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v3_2.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_2.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_2.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_2.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object IDualDisplay_v3_2.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int IDualDisplay_v3_2.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_2.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_2.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_2.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualDisplay_v3_2.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v3_2.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualDisplay_v3_2.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_2.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_2.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Symbols IDualDisplay_v3_2.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay_v3_2.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern OLEObjects IDualDisplay_v3_2.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IPictureDisp IDualDisplay_v3_2.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        extern pbMousePointer IDualDisplay_v3_2.MousePointer { [TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Datasets IDualDisplay_v3_2.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBNamedValues IDualDisplay_v3_2.NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Layers IDualDisplay_v3_2.Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualDisplay_v3_2.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern bool IDualDisplay_v3_2.DisplayServerTimeZone { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern pbWindowState IDualDisplay_v3_2.WindowState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualDisplay_v3_2.EnableConnectorAttachments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_2.AutoEnableScripting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IDualDisplay_v3_015 properties start here, with the same set as v3_2.
        /// </summary>
        extern Application IDualDisplay_v3_015.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v3_015.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v3_015.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay_v3_015.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern Entry IDualDisplay_v3_015.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v3_015.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_015.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_015.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v3_015.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object IDualDisplay_v3_015.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int IDualDisplay_v3_015.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_015.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_015.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v3_015.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualDisplay_v3_015.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v3_015.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualDisplay_v3_015.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_015.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_015.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Symbols IDualDisplay_v3_015.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay_v3_015.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern OLEObjects IDualDisplay_v3_015.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IPictureDisp IDualDisplay_v3_015.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        extern pbMousePointer IDualDisplay_v3_015.MousePointer { [TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Datasets IDualDisplay_v3_015.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBNamedValues IDualDisplay_v3_015.NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Layers IDualDisplay_v3_015.Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualDisplay_v3_015.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern bool IDualDisplay_v3_015.DisplayServerTimeZone { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern pbWindowState IDualDisplay_v3_015.WindowState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualDisplay_v3_015.EnableConnectorAttachments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v3_015.AutoEnableScripting { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IDualDisplay_v2_3 properties start here. AutoEnableScripting is not present from this
        /// interface down.
        /// </summary>
        extern Application IDualDisplay_v2_3.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v2_3.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v2_3.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay_v2_3.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern Entry IDualDisplay_v2_3.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v2_3.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_3.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_3.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_3.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object IDualDisplay_v2_3.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int IDualDisplay_v2_3.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_3.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_3.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_3.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualDisplay_v2_3.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v2_3.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualDisplay_v2_3.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v2_3.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v2_3.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Symbols IDualDisplay_v2_3.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay_v2_3.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern OLEObjects IDualDisplay_v2_3.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IPictureDisp IDualDisplay_v2_3.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        extern pbMousePointer IDualDisplay_v2_3.MousePointer { [TypeLibFunc(TypeLibFuncFlags.FBindable), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Datasets IDualDisplay_v2_3.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBNamedValues IDualDisplay_v2_3.NamedValues { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Layers IDualDisplay_v2_3.Layers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualDisplay_v2_3.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern bool IDualDisplay_v2_3.DisplayServerTimeZone { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern pbWindowState IDualDisplay_v2_3.WindowState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool IDualDisplay_v2_3.EnableConnectorAttachments { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// IDualDisplay_v2_2 properties start here. The list ends at Datasets, so NamedValues,
        /// Layers, ContextHandlers, DisplayServerTimeZone, WindowState and
        /// EnableConnectorAttachments cannot be reached through this interface.
        /// </summary>
        extern Application IDualDisplay_v2_2.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Casting to IDualDisplay_v2_2, or to any listed interface, asks the native object for
        /// that interface. If the object does not support it, the cast throws InvalidCastException,
        /// so code can test with the as operator and fall back to another interface.
        /// </summary>
        extern int IDualDisplay_v2_2.BackgroundColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v2_2.EndTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualDisplay_v2_2.StartTime { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern Entry IDualDisplay_v2_2.Entry { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern int IDualDisplay_v2_2.Height { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_2.Left { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_2.Top { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int IDualDisplay_v2_2.Width { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object IDualDisplay_v2_2.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        extern int IDualDisplay_v2_2.ViewTop { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_2.ViewLeft { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_2.ViewHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IDualDisplay_v2_2.ViewWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IDualDisplay_v2_2.Zoom { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string IDualDisplay_v2_2.Path { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualDisplay_v2_2.ReadOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v2_2.Modified { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool IDualDisplay_v2_2.IsPDI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Symbols IDualDisplay_v2_2.Symbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern SelectedSymbols IDualDisplay_v2_2.SelectedSymbols { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern OLEObjects IDualDisplay_v2_2.OLEObjects { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern IPictureDisp IDualDisplay_v2_2.MouseIcon { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] get; [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] set; }
        extern pbMousePointer IDualDisplay_v2_2.MousePointer { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FBindable)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Datasets IDualDisplay_v2_2.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Handlers are attached with += and removed with -=. A handler stays attached until it is
        /// removed, and while attached the delegate keeps its target object reachable, so detach
        /// handlers before releasing the display to avoid keeping listener objects alive.
        /// </summary>
        public virtual extern event EDisplay_OpenEventHandler Open;
        public virtual extern event EDisplay_BeforeRightClickEventHandler BeforeRightClick;
        public virtual extern event EDisplay_BeforeDoubleClickEventHandler BeforeDoubleClick;
        public virtual extern event EDisplay_BeforeCloseEventHandler BeforeClose;
        /// <summary>
        /// Because this event owns the public name Activate, display.Activate += handler subscribes
        /// to it. The Activate method is reached only through a cast to IDualDisplay or a versioned
        /// interface.
        /// </summary>
        public virtual extern event EDisplay_ActivateEventHandler Activate;
        public virtual extern event EDisplay_BeforePrintEventHandler BeforePrint;
        public virtual extern event EDisplay_BeforeSaveEventHandler BeforeSave;
        public virtual extern event EDisplay_DeactivateEventHandler Deactivate;
        public virtual extern event EDisplay_SelectionChangeEventHandler SelectionChange;
        public virtual extern event EDisplay_ClickEventHandler Click;
        public virtual extern event EDisplay_DataUpdateEventHandler DataUpdate;
        public virtual extern event EDisplay_TerminateEventHandler Terminate;
        /// <summary>
        /// This is the same clash as with Activate: on a DisplayClass reference, display.Scroll
        /// names this event. Scrolling from code therefore goes through Scroll on IDualDisplay,
        /// IDualDisplay_v3_5, v3_2 or v3_015, or through the public _xScroll with short amounts.
        /// </summary>
        public virtual extern event EDisplay_ScrollEventHandler Scroll;
        public virtual extern event EDisplay_BeforeConnectionEventHandler BeforeConnection;
        public virtual extern event EDisplay_ConnectionFailedEventHandler ConnectionFailed;
        public virtual extern event EDisplay_SizeEventHandler Size;
        public virtual extern event EDisplay_ToolTipTextEventHandler ToolTipText;
        public virtual extern event EDisplay_AfterSaveEventHandler AfterSave;
        public virtual extern event EDisplay_AfterSymbolAddedEventHandler AfterSymbolAdded;
        public virtual extern event EDisplay_BeforeSymbolDeleteEventHandler BeforeSymbolDelete;
        public virtual extern event EDisplay_OnOleDropEventHandler OnOleDrop;
        /// <summary>
        /// Each Before and After name is its own event with its own delegate type. A handler on
        /// BeforeConnectionMade does not receive AfterConnectionMade, so code that needs both sides
        /// must subscribe to both.
        /// </summary>
        public virtual extern event EDisplay_BeforeConnectionMadeEventHandler BeforeConnectionMade;
        public virtual extern event EDisplay_AfterConnectionMadeEventHandler AfterConnectionMade;
        public virtual extern event EDisplay_BeforeConnectionBrokenEventHandler BeforeConnectionBroken;
        public virtual extern event EDisplay_AfterConnectionBrokenEventHandler AfterConnectionBroken;
        public virtual extern event EDisplay_BeforeAttachmentAddedEventHandler BeforeAttachmentAdded;
        public virtual extern event EDisplay_AfterAttachmentAddedEventHandler AfterAttachmentAdded;
        public virtual extern event EDisplay_BeforeAttachmentDeletedEventHandler BeforeAttachmentDeleted;
        public virtual extern event EDisplay_AfterAttachmentDeletedEventHandler AfterAttachmentDeleted;
        public virtual extern event EDisplay_ConnectionPointToolTipTextEventHandler ConnectionPointToolTipText;
        public virtual extern event EDisplay_BeforeDirectionChangeEventHandler BeforeDirectionChange;
        public virtual extern event EDisplay_AfterDirectionChangeEventHandler AfterDirectionChange;
        public virtual extern event EDisplay_BeforeConnectionPointAddedEventHandler BeforeConnectionPointAdded;
        public virtual extern event EDisplay_AfterConnectionPointAddedEventHandler AfterConnectionPointAdded;
        public virtual extern event EDisplay_BeforeConnectionPointDeletedEventHandler BeforeConnectionPointDeleted;
        public virtual extern event EDisplay_AfterConnectionPointDeletedEventHandler AfterConnectionPointDeleted;
        public virtual extern event EDisplay_BeforeConnectionPointNameChangedEventHandler BeforeConnectionPointNameChanged;
        public virtual extern event EDisplay_AfterConnectionPointNameChangedEventHandler AfterConnectionPointNameChanged;
        public virtual extern event EDisplay_ConnectionPointCursorEventHandler ConnectionPointCursor;
        public virtual extern event EDisplay_BeforeSymbolAttachedEventHandler BeforeSymbolAttached;
        public virtual extern event EDisplay_AfterSymbolAttachedEventHandler AfterSymbolAttached;
        public virtual extern event EDisplay_BeforeSymbolDetachedEventHandler BeforeSymbolDetached;
        public virtual extern event EDisplay_AfterSymbolDetachedEventHandler AfterSymbolDetached;
        /// <summary>
        /// BeforeSymbolAdded is declared here, apart from AfterSymbolAdded. The order of event
        /// declarations in this class sets neither their dispatch ids nor the order in which they
        /// are raised; the EDisplay interface and the native object decide those.
        /// </summary>
        public virtual extern event EDisplay_BeforeSymbolAddedEventHandler BeforeSymbolAdded;
        /// <summary>
        /// TimeRangeChange and TimeRangeChangeUTC are separate events with separate delegate types.
        /// A handler on one is not called through the other, so subscribe to each form the code
        /// needs.
        /// </summary>
        public virtual extern event EDisplay_TimeRangeChangeEventHandler TimeRangeChange;
        public virtual extern event EDisplay_TimeRangeChangeUTCEventHandler TimeRangeChangeUTC;
    }
}
