/*
 * Declares three COM interfaces of the host's object library: an event interface that a managed
 * sink implements so the host can call it, the collection of dock windows, and the symbols
 * collection of a display. EApplication is dispatch-only, so the host reaches each handler by its
 * DispId, and the order of its members carries no meaning. IDualDockWindows and IDualSymbols have
 * no InterfaceType, so they bind as dual interfaces, where the order of declaration is the vtable
 * order and must match the library's. Parameters marked In and Out are passed by reference, so a
 * handler's changes go back to the host.
 */
namespace PBObjLib
{
    /// <summary>
    /// Definition of the PB Application objects' events
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("56B0A452-BB27-11D0-8401-00AA003A6DC8"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface EApplication
    {
        /// <summary>
        /// Only AfterModeChange and BeforeModeChange carry PreserveSig among these events; bRunMode
        /// is passed in only, so a handler can read it but not change it for the host.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1), System.Runtime.InteropServices.PreserveSig]
        void AfterModeChange([System.Runtime.InteropServices.In] bool bRunMode);

        /// <summary>
        /// bCancel is passed in and out by reference: whatever value the handler leaves in it is
        /// marshaled back to the host after the call, and a handler that leaves it alone returns
        /// the value the host passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2), System.Runtime.InteropServices.PreserveSig]
        void BeforeModeChange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool bCancel);

        /// <summary>
        /// The new display arrives as an interface pointer, so the handler gets a runtime-callable
        /// wrapper over the host's object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
        void NewDisplay([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aNewDisplay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
        void NewProcbook([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.ProcBook aNewProcbook);

        /// <summary>
        /// OpenDisplay is DispId 6, while OpenProcbook, declared after it, is DispId 5. The host
        /// picks the handler by this number, so swapping the attributes would send display events
        /// to the procbook handler; moving the declarations changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)]
        void OpenDisplay([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aDisplay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)]
        void OpenProcbook([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.ProcBook aProcbook);

        /// <summary>
        /// DisplayActivate and DisplayDeactivate (7 and 8) and the procbook pair (9 and 10) each
        /// get the object only as an input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
        void DisplayActivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aDisplay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
        void DisplayDeactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aDisplay);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
        void ProcbookActivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.ProcBook aProcbook);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)]
        void ProcbookDeactivate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.ProcBook aProcbook);

        /// <summary>
        /// Both parameters are in only: a handler can work through the ConvertOption object's
        /// members but cannot hand the host a different object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
        void BeforeConvert([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.ConvertOption pOption, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aDisplay);

        /// <summary>
        /// node, Tag and bDefault all go in and come back out, so the host reads each of them as
        /// the handler leaves it; a handler that assigns a new string to node passes that string
        /// back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12)]
        void BeforeNodeMap([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string node, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Tag, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool bDefault);

        /// <summary>
        /// Server is in only, while UserName, Password and ConnectionString are in-out BSTRs.
        /// MyDataset is marked Optional and is marshaled as a VARIANT by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)]
        void BeforeConnection([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string UserName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Password, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ConnectionString, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object MyDataset);

        /// <summary>
        /// The parameters are those of BeforeConnection with Retry, an in-out pbConnectEnum,
        /// between ConnectionString and MyDataset. Dispatch arguments arrive by position, so
        /// reordering them would give each handler parameter the wrong value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)]
        void ConnectionFailed([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Server, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string UserName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Password, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ConnectionString, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref PBObjLib.pbConnectEnum Retry, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object MyDataset);

        /// <summary>
        /// ToolTip is the only in-out parameter; TabWindow and TabIndex are passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)]
        void TabWindowToolTipText([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ToolTip, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.PBTabWindow TabWindow, [System.Runtime.InteropServices.In] int TabIndex);

        /// <summary>
        /// OnIdle takes no arguments, so a handler gets no context from the host and must find any
        /// state it needs by itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)]
        void OnIdle();

        /// <summary>
        /// TerminateDisplay is the highest DispId here; the display is passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)]
        void TerminateDisplay([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PBObjLib.Display aDisplay);
    }

    /// <summary>
    /// DefaultMember marks Item for reflection and late-bound callers, and deriving from
    /// IEnumerable lets foreach be used on the collection. As a dual interface, its members keep
    /// the vtable order Item, Add, Remove.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("326A107E-B94E-43C8-AA5F-49F65B54AFB3"), System.Reflection.DefaultMember("Item")]
    public interface IDualDockWindows : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers. Selector is marshaled as
        /// a VARIANT, so any value that converts to one can be passed; which kinds are accepted is
        /// decided by the host.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.PBDockWindow Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Selector);

        /// <summary>
        /// Only Type is required. Title, Position and Visible are optional VARIANTs, so C# lets a
        /// caller leave them out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.PBDockWindow Add([System.Runtime.InteropServices.In] PBObjLib.pbDockWindowType Type, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Title, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Position, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Visible);

        /// <summary>
        /// Remove takes the same kind of Selector as Item and returns nothing, unlike
        /// IDualSymbols.Remove, which returns a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)]
        void Remove([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Selector);
    }

    /// <summary>
    /// A ComImport interface gets no vtable slots from the interfaces it derives from, so every
    /// member of the base is declared again with new, in the base's order. Reordering or dropping
    /// one would make calls land on the wrong host method. AddTrend in NotificationsUtils casts a
    /// display's Symbols to this interface to reach Add.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("5046A5D1-4DF6-11D4-BE0B-00C04F396A09"), System.Reflection.DefaultMember("Item")]
    public interface IDualSymbols : PBObjLib.IDualSymbols_v2_1
    {
        /// <summary>
        /// _xAdd takes only the symbol type and returns the object as IDispatch, whereas Add
        /// returns a Symbol and takes a ProgID. Their DispIds differ (1610809357 and 1), so
        /// late-bound calls reach different host methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809357)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        new object _xAdd([System.Runtime.InteropServices.In] PBObjLib.pbSYMBOLTYPE lType);

        /// <summary>
        /// vArg is marshaled as a VARIANT; the result is the host's bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)]
        new bool Remove([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);

        /// <summary>
        /// Count is read-only, and the property and its getter carry the same DispId, 131074.
        /// </summary>
        [System.Runtime.InteropServices.DispId(131074)]
        new int Count
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(131074)]
            get;
        }

        /// <summary>
        /// DispId 0 makes Item the default member; the result is typed as the library's Symbol
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(0)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new PBObjLib.Symbol Item([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSelector);

        /// <summary>
        /// DispId -4 is the standard DispId of a collection's enumerator. The custom marshaler
        /// wraps the host's enumerator in an IEnumerator, which is what lets foreach walk the
        /// symbols, and it is loaded by its full assembly name from the framework's
        /// CustomMarshalers assembly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(-4)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalCookie = "", MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// lType chooses the kind of symbol, and ProgID is an optional VARIANT. For example,
        /// AddTrend calls Add(pbSymbolTrend, "") and casts the returned Symbol to
        /// PBSymLib.IDualTrend. That cast goes through QueryInterface, so it throws
        /// InvalidCastException if the host's object lacks that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new PBObjLib.Symbol Add([System.Runtime.InteropServices.In] PBObjLib.pbSYMBOLTYPE lType, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ProgID);
    }
}
