/*
 * Exposes a COM-created batch group object to managed code. Every method, accessor and event here
 * is extern with InternalCall, so each call crosses into the COM object and no managed body runs.
 * Callers reach the same operations three ways: through the public methods with DispIds, through
 * explicit members of IDualBatchSymGroup_v3_015, and through explicit properties of
 * IDualBatchSymGroup. All of them act on the one COM object the runtime created, and no state is
 * kept on the managed side. A typical order is to set criteria with SetSearchCriteria, run
 * ExecuteSearch, and then read the group through its properties. Meanwhile the twelve events pass
 * notifications from the COM object to managed handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OSIsoft.ProcessBook.BatchView
{
    /// <summary>
    /// COM-imported runtime-callable wrapper: the runtime creates the underlying COM object, and
    /// every member forwards to it, so no managed bodies exist. ClassInterfaceType.None means COM
    /// clients reach this class only through the interfaces it lists. The event source string uses
    /// a double null terminator because that attribute takes a null-separated list of interface
    /// names.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2BF21666-5A83-446C-BE15-90F66019370F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("OSIsoft.ProcessBook.BatchView.EBatchSymGroup\0\0")]
    [ComImport]
    public class BatchGroupClass : object, IDualBatchSymGroup, BatchGroup, EBatchSymGroup_Event, IDualBatchSymGroup_v3_015
    {
        /// <summary>
        /// The DispIds on the public methods must match the COM type library exactly, because
        /// late-bound callers go through IDispatch using these ids. Renumbering any of them would
        /// break scripting clients.
        /// </summary>
        [DispId(65551)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetCapability([In] int lCapabilityID);

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the BSTR. A null
        /// BSTR comes back as null, so callers should check the name before using it.
        /// </summary>
        [DispId(65552)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetTagName([In] int lTagNumber);

        /// <summary>
        /// Hidden from type-library browsers. Both arguments and the result are marshaled as
        /// VARIANTs (UnmanagedType.Struct), so any COM-compatible value can be passed, and the
        /// result must be checked at run time.
        /// </summary>
        [DispId(65553)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern object _xGetValue(
            [In] [MarshalAs(UnmanagedType.Struct)] object vrDate,
            [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// lpszName crosses as a BSTR. A null string is sent as a null BSTR, not as an empty one,
        /// so null and "" can reach the COM side as different inputs.
        /// </summary>
        [DispId(65554)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Both times are passed to the COM side as BSTR strings. Parsing and validation happen
        /// there, and a rejected value shows up only as a false return.
        /// </summary>
        [DispId(65555)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetTimeRange(
            [In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime,
            [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// A bool with no MarshalAs crosses COM interop as VARIANT_BOOL. True arrives as -1 and
        /// false as 0, and the bool result is converted back the same way.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Maximize([In] bool bDoMaximize);

        /// <summary>
        /// Takes no input. Nothing in this class records earlier state, so whatever Revert restores
        /// lives entirely in the COM object.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Revert();

        /// <summary>
        /// The result is a raw IDispatch wrapped as object. Its members are reachable only by late
        /// binding (dynamic or reflection) or by casting to an interface the COM object supports.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetDefinition();

        /// <summary>
        /// Takes the same IDispatch marshaling that GetDefinition returns, so a definition read
        /// from one group can be handed to this call as it stands. A managed object that cannot be
        /// exposed as IDispatch fails during marshaling, before COM is reached.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetDefinition(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// UnmanagedType.Interface makes the runtime request the MultiState interface from the
        /// returned pointer and wrap it. A null pointer comes back as null.
        /// </summary>
        [DispId(65556)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PBObjLib.MultiState GetMultiState();

        /// <summary>
        /// Takes and returns IDispatch, not the typed MultiState that GetMultiState returns, so
        /// callers must cast the result themselves.
        /// </summary>
        [DispId(65557)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object SetMultiState(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// The COM side's answer is converted from VARIANT_BOOL. No managed code checks or caches
        /// it, so the result must be read on each call.
        /// </summary>
        [DispId(65558)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool MakeStatic();

        /// <summary>
        /// The DispIds run 65551 to 65559 and then jump to 65563, so no member of this class uses
        /// ids 65560 to 65562.
        /// </summary>
        [DispId(65559)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DefineMSProperties();

        /// <summary>
        /// Builds a multi-state definition for the given tag name. The result is typed as
        /// PBObjLib.MultiState, unlike SetMultiState, which returns an untyped object.
        /// </summary>
        [DispId(65563)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PBObjLib.MultiState CreateMultiState(
            [In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// The enum is passed as its underlying integer. A value cast from an int outside the named
        /// members of PBObjLib.pbFlipType still crosses unchanged and is judged only by the COM
        /// object.
        /// </summary>
        [DispId(65564)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Flip([In] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// Runs the search with the criteria already set. The bool result comes from the COM side,
        /// so a false return is the only failure signal this wrapper exposes.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ExecuteSearch();

        /// <summary>
        /// Applies new search criteria. With bExecuteSearch left at its default of true, the search
        /// runs right away, so callers that want to change several settings before searching must
        /// pass false and call ExecuteSearch afterwards.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetSearchCriteria(
            [In] [MarshalAs(UnmanagedType.Interface)] PIBatchSearch.SearchCriteria pSearchCriteria,
            [In] bool bExecuteSearch = true);

        /// <summary>
        /// The color and layout properties below exist only as explicit interface members, so host
        /// code must cast to IDualBatchSymGroup_v3_015 to reach them. Colors are carried as int
        /// values.
        /// </summary>
        extern int IDualBatchSymGroup_v3_015.BackgroundColor
        {
            // Each read is a fresh COM call. The wrapper keeps no copy of the color, so there is
            // no managed cache to keep in step with the object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [In] sends the value one way only. For an int passed by value this changes nothing,
            // since nothing is copied back.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Unlike BackgroundColor, FillColor and LineColor are FHidden on both accessors.
        /// Type-library browsers leave them out, but compiled code can still read and write them.
        /// </summary>
        extern int IDualBatchSymGroup_v3_015.FillColor
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The wrapper puts no bounds on the value, so any 32-bit int is passed to COM unchanged
        /// and is accepted or rejected there.
        /// </summary>
        extern int IDualBatchSymGroup_v3_015.LineColor
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// There is no setter here. The style is reachable only as the interface object the getter
        /// returns.
        /// </summary>
        extern PBObjLib.LineStyle IDualBatchSymGroup_v3_015.LineStyle
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The result is typed as PBObjLib.Application, so callers use its members without a cast.
        /// Container and Parent, by contrast, come back as untyped IDispatch objects.
        /// </summary>
        extern PBObjLib.Application IDualBatchSymGroup_v3_015.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This is an untyped IDispatch. To use it, cast to a known interface or go through
        /// dynamic. A cast to an interface the object does not support throws InvalidCastException.
        /// </summary>
        extern object IDualBatchSymGroup_v3_015.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// StartTime and EndTime have getters only. The range can be changed only through
        /// SetTimeRange, which sets both ends in one call.
        /// </summary>
        extern string IDualBatchSymGroup_v3_015.EndTime
        {
            // Times come back as BSTR text, not DateTime. Any comparison or time arithmetic needs
            // the caller to parse the string in whatever format the COM side produced.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed as PBObjLib.IDualFont, with no setter, so the group offers no way here to swap in
        /// a different font object.
        /// </summary>
        extern PBObjLib.IDualFont IDualBatchSymGroup_v3_015.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The Name setter and SetName both set the name. Only SetName reports success through a
        /// bool result.
        /// </summary>
        extern string IDualBatchSymGroup_v3_015.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter's BSTR marshaling matches SetName's parameter, so both paths send the
            // same string form. Only this one returns nothing, which means a failure here goes
            // unreported.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Like Container, this is an untyped IDispatch. The two are separate COM calls, and
        /// nothing here shows whether they return the same object.
        /// </summary>
        extern object IDualBatchSymGroup_v3_015.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A read-only int taken straight from COM. No member in this class assigns it.
        /// </summary>
        extern int IDualBatchSymGroup_v3_015.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read after SetTimeRange succeeds to see the start the COM object now holds. The wrapper
        /// keeps no copy of the string it sent.
        /// </summary>
        extern string IDualBatchSymGroup_v3_015.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The int is passed through as it is. No enum in this class names its values, so callers
        /// compare against plain numbers.
        /// </summary>
        extern int IDualBatchSymGroup_v3_015.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only, so code that needs to change it must call a method rather than assign to it.
        /// </summary>
        extern bool IDualBatchSymGroup_v3_015.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// An explicit copy of the public GetCapability with no DispId of its own. Both forward to
        /// COM, so a change to the signature must be made in both places.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.GetCapability([In] int lCapabilityID);

        /// <summary>
        /// Reached only through an IDualBatchSymGroup_v3_015 reference. Its BSTR return is
        /// marshaled the same way as the public GetTagName.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string IDualBatchSymGroup_v3_015.GetTagName([In] int lTagNumber);

        /// <summary>
        /// Explicit interface copy of the hidden _xGetValue. It dispatches to the same COM method
        /// as the public one, so changes to one signature must be matched in the other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualBatchSymGroup_v3_015._xGetValue(
            [In] [MarshalAs(UnmanagedType.Struct)] object vrDate,
            [In] [MarshalAs(UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// Code typed as BatchGroupClass calls the public SetName. Code holding the v3_015
        /// interface lands here, and both take the same BSTR argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.SetName([In] [MarshalAs(UnmanagedType.BStr)] string lpszName);

        /// <summary>
        /// Both strings cross as BSTRs, as in the public SetTimeRange, so the two paths send
        /// identical data to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.SetTimeRange(
            [In] [MarshalAs(UnmanagedType.BStr)] string lpszStartTime,
            [In] [MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

        /// <summary>
        /// The hidden _x position and size properties are short values, so coordinates are limited
        /// to the range -32768 to 32767.
        /// </summary>
        extern short IDualBatchSymGroup_v3_015._xTop
        {
            // The getter returns a short, so callers doing arithmetic in int must widen the value
            // first and narrow it again before writing it back.
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Assigning from an int needs a cast. For example, unchecked (short)40000 gives
            // -25536, so an out-of-range coordinate wraps before it reaches COM instead of
            // failing.
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Same short range and FHidden marking as _xTop. Moving the group means writing _xTop and
        /// _xLeft as two separate COM calls.
        /// </summary>
        extern short IDualBatchSymGroup_v3_015._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Height and width are signed shorts, so negative sizes can be expressed here. Only the
        /// COM object decides whether to accept them.
        /// </summary>
        extern short IDualBatchSymGroup_v3_015._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Like _xHeight, this is hidden and limited to -32768 to 32767. A width above 32767 cannot
        /// be represented at all.
        /// </summary>
        extern short IDualBatchSymGroup_v3_015._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A plain bool property. Setting it reports nothing back, unlike the bool-returning
        /// methods, so read it again to see what the COM object kept.
        /// </summary>
        extern bool IDualBatchSymGroup_v3_015.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Comes back as an untyped IDispatch. Callers must use late binding or a cast to walk
        /// whatever collection or object it holds.
        /// </summary>
        extern object IDualBatchSymGroup_v3_015.LiveBatches
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// An explicit copy of Maximize. The argument still crosses as a VARIANT_BOOL, and the
        /// result comes back converted the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.Maximize([In] bool bDoMaximize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.Revert();

        /// <summary>
        /// Mirrors the public GetDefinition. Either path returns an object wrapped from IDispatch,
        /// which needs late binding or a cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualBatchSymGroup_v3_015.GetDefinition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.SetDefinition(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// Another untyped IDispatch, so callers must cast it or use dynamic before reaching its
        /// members.
        /// </summary>
        extern object IDualBatchSymGroup_v3_015.Cursors
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the same typed MultiState as the public GetMultiState. Through SetMultiState, by
        /// contrast, callers get an untyped object back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualBatchSymGroup_v3_015.GetMultiState();

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IDualBatchSymGroup_v3_015.SetMultiState(
            [In] [MarshalAs(UnmanagedType.IDispatch)] object idisp);

        /// <summary>
        /// Forwards exactly as the public MakeStatic does. It is listed separately only so that the
        /// interface contract is satisfied explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.MakeStatic();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.DefineMSProperties();

        /// <summary>
        /// Rotation uses short, the same range as the _x position properties, but unlike them it is
        /// not hidden from browsers.
        /// </summary>
        extern short IDualBatchSymGroup_v3_015.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Marshaled as VARIANT_BOOL like the other bool properties, so true crosses as -1.
        /// </summary>
        extern bool IDualBatchSymGroup_v3_015.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Another separate bool flag. Nothing in this class ties it to Visible, so each must be
        /// set on its own.
        /// </summary>
        extern bool IDualBatchSymGroup_v3_015.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Only a bool reaches COM. What the flag enables is decided by the COM object and not by
        /// anything in this class.
        /// </summary>
        extern bool IDualBatchSymGroup_v3_015.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// An explicit copy of CreateMultiState. The tag name crosses as a BSTR, and the result
        /// comes back typed, not as a plain object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern PBObjLib.MultiState IDualBatchSymGroup_v3_015.CreateMultiState(
            [In] [MarshalAs(UnmanagedType.BStr)] string TagName);

        /// <summary>
        /// Passes the flip enum as its integer value, the same as the public Flip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.Flip([In] PBObjLib.pbFlipType FlipType);

        /// <summary>
        /// These four properties give access to the panels the group contains. They have no
        /// setters, so the set of panels is fixed by the COM object.
        /// </summary>
        extern BatchSearchSymbol IDualBatchSymGroup_v3_015.SearchSymbol
        {
            // Each panel getter returns its own typed interface, so callers use it without a cast.
            // A null pointer from COM comes back as null.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed as BatchResultsSymbol. There is no setter, so the results table object is fixed
        /// for the life of the group.
        /// </summary>
        extern BatchResultsSymbol IDualBatchSymGroup_v3_015.ResultsTable
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The Gantt getter follows the same pattern. Its typed interface is obtained by asking the
        /// COM pointer for that interface.
        /// </summary>
        extern BatchGantt IDualBatchSymGroup_v3_015.Gantt
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Trends has no setter either. Callers work through the returned BatchTrends object.
        /// </summary>
        extern BatchTrends IDualBatchSymGroup_v3_015.Trends
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only view of the current criteria. To replace them, call SetSearchCriteria, which
        /// may also run the search.
        /// </summary>
        extern PIBatchSearch.SearchCriteria IDualBatchSymGroup_v3_015.SearchCriteria
        {
            // Typed as PIBatchSearch.SearchCriteria, the same type SetSearchCriteria accepts. The
            // current criteria can therefore be read and passed straight into a SetSearchCriteria
            // call.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Runs the search with whatever criteria the COM object holds. Use it after
        /// SetSearchCriteria was called with bExecuteSearch set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.ExecuteSearch();

        /// <summary>
        /// Explicit implementation reached only through IDualBatchSymGroup_v3_015; it forwards to
        /// the same COM method as the public SetSearchCriteria. The default of true means callers
        /// that omit the flag run the search immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualBatchSymGroup_v3_015.SetSearchCriteria(
            [In] [MarshalAs(UnmanagedType.Interface)] PIBatchSearch.SearchCriteria pSearchCriteria,
            [In] bool bExecuteSearch = true);

        /// <summary>
        /// This IDualBatchSymGroup section repeats the v3_015 properties but lists no methods. Any
        /// method that interface declares therefore binds to the public method with the same
        /// signature.
        /// </summary>
        extern int IDualBatchSymGroup.BackgroundColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Hidden like the v3_015 FillColor. Both explicit members forward to the same COM object,
        /// so they read and write one color.
        /// </summary>
        extern int IDualBatchSymGroup.FillColor
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualBatchSymGroup.LineColor
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Getter only, as in the v3_015 section. The LineStyle interface is requested from the
        /// returned pointer.
        /// </summary>
        extern PBObjLib.LineStyle IDualBatchSymGroup.LineStyle
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns the typed Application object, just like its v3_015 twin.
        /// </summary>
        extern PBObjLib.Application IDualBatchSymGroup.Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDualBatchSymGroup.Container
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns BSTR text like StartTime. Callers parse it themselves.
        /// </summary>
        extern string IDualBatchSymGroup.EndTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern PBObjLib.IDualFont IDualBatchSymGroup.Font
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Unlike SetName, this setter returns nothing, so a rejected name cannot be seen from the
        /// assignment.
        /// </summary>
        extern string IDualBatchSymGroup.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern object IDualBatchSymGroup.Parent
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IDualBatchSymGroup.PtCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern string IDualBatchSymGroup.StartTime
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IDualBatchSymGroup.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern bool IDualBatchSymGroup.IsMultiState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The four _x properties here repeat the hidden short-valued geometry of the v3_015
        /// section and wrap values the same way when narrowed from int.
        /// </summary>
        extern short IDualBatchSymGroup._xTop
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualBatchSymGroup._xLeft
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualBatchSymGroup._xHeight
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern short IDualBatchSymGroup._xWidth
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualBatchSymGroup.Selected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern object IDualBatchSymGroup.LiveBatches
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern object IDualBatchSymGroup.Cursors
        {
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A short, like the v3_015 Rotation, so the same range limit applies.
        /// </summary>
        extern short IDualBatchSymGroup.Rotation
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualBatchSymGroup.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualBatchSymGroup.Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualBatchSymGroup.EnableScript
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The panel getters repeat the v3_015 ones. Code holding either interface reaches the same
        /// four panels.
        /// </summary>
        extern BatchSearchSymbol IDualBatchSymGroup.SearchSymbol
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern BatchResultsSymbol IDualBatchSymGroup.ResultsTable
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern BatchGantt IDualBatchSymGroup.Gantt
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern BatchTrends IDualBatchSymGroup.Trends
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only here as well. Replacing the criteria goes through SetSearchCriteria on the
        /// class or on the v3_015 interface.
        /// </summary>
        extern PIBatchSearch.SearchCriteria IDualBatchSymGroup.SearchCriteria
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each of the twelve events is extern. Adding or removing a handler goes to the runtime,
        /// which ties the delegate to the COM event source named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event EBatchSymGroup_ClickEventHandler Click;
        public virtual extern event EBatchSymGroup_BeforeRightClickEventHandler BeforeRightClick;
        public virtual extern event EBatchSymGroup_BeforeDoubleClickEventHandler BeforeDoubleClick;
        public virtual extern event EBatchSymGroup_MoveEventHandler Move;
        public virtual extern event EBatchSymGroup_BeforeDeleteEventHandler BeforeDelete;
        /// <summary>
        /// DataUpdate and DataRefresh are separate events with separate handler types. Subscribing
        /// to one does not deliver the other.
        /// </summary>
        public virtual extern event EBatchSymGroup_DataUpdateEventHandler DataUpdate;
        public virtual extern event EBatchSymGroup_DataRefreshEventHandler DataRefresh;
        public virtual extern event EBatchSymGroup_DropCursorEventHandler DropCursor;
        /// <summary>
        /// Since StartTime and EndTime are read-only, this event is how managed code hears of range
        /// changes that did not come from its own SetTimeRange call.
        /// </summary>
        public virtual extern event EBatchSymGroup_TimeRangeChangeEventHandler TimeRangeChange;
        public virtual extern event EBatchSymGroup_ZoomEventHandler Zoom;
        public virtual extern event EBatchSymGroup_BatchCompleteEventHandler BatchComplete;
        /// <summary>
        /// The last of the twelve events. Like the others, it declares no managed add or remove
        /// body; the runtime supplies that behavior.
        /// </summary>
        public virtual extern event EBatchSymGroup_BatchAlignEventHandler BatchAlign;
    }
}
