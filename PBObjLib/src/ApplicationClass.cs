/*
 * Declares the managed class for an application's COM object: constructing it activates that
 * object, and every member is an extern InternalCall that the runtime forwards through COM
 * interop, so no logic or state lives on the managed side. A few public methods and the
 * KeepSnapshots getter dispatch by DispId, while every other property is reached only by casting
 * an instance to one of the implemented interfaces. IDualApplication_v2_0, _v2_1, _v2_3, _v3_2 and
 * _v3_6 each get a full explicit block. As declared here, each later block repeats the earlier
 * one's members and appends more, so one object serves callers written against any of them. The
 * seventeen events at the end attach handlers through the EApplication source interface, and an
 * instance must exist before any member or event is used.
 */
namespace PBObjLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This is a COM import: the runtime creates the object from the class Guid and routes every
    /// extern member to it, so there are no method bodies to edit. Changing the Guid breaks
    /// activation.
    /// </summary>
    [ComImport, ComSourceInterfaces("PBObjLib.EApplication\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7BFECD80-1B23-101C-B28E-00AA0022EF07"), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass : IDualApplication, Application, EApplication_Event, IDualApplication_v3_6, IDualApplication_v3_2, IDualApplication_v2_3, IDualApplication_v2_1, IDualApplication_v2_0
    {
        /// <summary>
        /// These public members dispatch by DispId, not by name or position. Each DispId must equal
        /// the one in the type library, or calls reach a different member or fail.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Font([In] int wFont);
        /// <summary>
        /// Both strings are marshalled as BSTRs for the call. The bool result is converted from the
        /// COM return value, so false reports a refused call, not an exception.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        /// <summary>
        /// 0x10 is 16, so Maximize continues straight on from LogMessage at 15, followed by
        /// Minimize at 0x11 = 17 and Restore at 0x12 = 18. The notation switches between hex and
        /// decimal, but only the numeric value must match.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Maximize();
        /// <summary>
        /// None of these members use PreserveSig, so the interop layer turns a failing HRESULT into
        /// an exception before any bool comes back. A caller therefore needs both a try block and a
        /// check of the returned value.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Minimize();
        /// <summary>
        /// The class has no fields, so it keeps no record of whether Maximize, Minimize or Restore
        /// ran last; only the application knows the current state.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Restore();
        /// <summary>
        /// Quit is void, so it gives no success flag to check, unlike Maximize, Minimize, Restore
        /// and Refresh.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Quit();
        /// <summary>
        /// DispId 20 is written in decimal while Quit just above uses hex; 20 equals 0x14, the
        /// number right after Quit's 0x13.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Refresh();
        /// <summary>
        /// The SpecialName get__ form with a hidden flag makes this the property getter behind the
        /// hidden default indexer. It does not show in type library browsers but stays callable by
        /// DispId.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get__xDisplays([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);
        /// <summary>
        /// Hidden in the type library, but still part of the dispatch surface under DispId 0x1d.
        /// Removing it changes the contract that the interfaces below expect.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Publish([In, MarshalAs(UnmanagedType.BStr)] string LocalPath, [In, MarshalAs(UnmanagedType.BStr)] string URLLocation);
        /// <summary>
        /// Each argument is an optional VARIANT. C# callers may omit any of them, and the omitted
        /// ones go across as missing values, so the application picks its own defaults.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSaveAsFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object InitialFilename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// Same VARIANT rules as GetSaveAsFilename, but without an initial filename argument, so
        /// argument order differs between the two methods.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetOpenFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// translatedString is out only; any value the caller passes in is ignored. The returned
        /// BSTR is converted to a managed string and freed by the marshaller. Read it only when the
        /// method returns true.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool TranslateAPITimeString([In, MarshalAs(UnmanagedType.BStr)] string inString, [MarshalAs(UnmanagedType.BStr)] out string translatedString);

        /// <summary>
        /// Explicit IDualApplication members are hidden on an ApplicationClass reference and become
        /// callable only after a cast, as in ((IDualApplication)app).ActiveProcBook. This block
        /// holds only properties, so any IDualApplication method with a matching signature binds to
        /// the public virtual methods above.
        /// </summary>
        extern ProcBook IDualApplication.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Interface marshalling hands back a typed Display wrapper rather than a bare IDispatch. A
        /// null pointer from the application arrives as null, so check the result before use.
        /// </summary>
        extern Display IDualApplication.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Get and set both pass VARIANTs. The getter's object result carries whatever type the
        /// application returns, so test it, for example with "is string", before casting.
        /// </summary>
        extern object IDualApplication.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Get only: the interface gives no setter, so an assignment to Version does not compile.
        /// </summary>
        extern string IDualApplication.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This is a bool with no MarshalAs, so the default COM interop mapping for bool applies in
        /// both directions. Each set crosses into the application at once, since nothing here
        /// caches the value.
        /// </summary>
        extern bool IDualApplication.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Application and Parent both return the Application interface type, not ApplicationClass,
        /// so the result exposes only what that interface declares.
        /// </summary>
        extern Application IDualApplication.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Typed the same as Application; nothing in this class relates the two getters or compares
        /// their results.
        /// </summary>
        extern Application IDualApplication.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging is a short on every interface in this class, so assigning a C# bool does
        /// not compile and a numeric value must be passed.
        /// </summary>
        extern short IDualApplication.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// There is no setter, so callers cannot reset this code from the managed side, and each
        /// read is a separate call into the application.
        /// </summary>
        extern int IDualApplication.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This getter is separate from LastErrorCode, so reading both the code and its text takes
        /// two calls across the interop boundary.
        /// </summary>
        extern string IDualApplication.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// FullName and Name are distinct BSTR getters; nothing in this class derives one from the
        /// other.
        /// </summary>
        extern string IDualApplication.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualApplication.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Visible is a read-write bool; a set is forwarded immediately, and reading it back makes
        /// another call rather than returning a stored copy.
        /// </summary>
        extern bool IDualApplication.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The getter, not the indexer itself, carries the hidden flag. The index is a VARIANT
        /// marshalled as Struct, and the result is a late-bound IDispatch object.
        /// </summary>
        extern object IDualApplication.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// With C# dynamic, calls on this result bind by name at run time through IDispatch.
        /// </summary>
        extern object IDualApplication.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FullScreen, RunMode and StatusBar are read-write bools, and each assignment is one call
        /// into the application, made in the order the statements run.
        /// </summary>
        extern bool IDualApplication.FullScreen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualApplication.RunMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool IDualApplication.StatusBar { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Unlike Datasets, ProcBooks and Displays, Addins has no typed interface here and comes
        /// back as a late-bound object.
        /// </summary>
        extern object IDualApplication.Addins { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Datasets, ProcBooks and Displays are marshalled as Interface, so each arrives already
        /// typed as its collection interface, with no cast from object needed.
        /// </summary>
        extern Datasets IDualApplication.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// ProcBooks is the collection type and ActiveProcBook a single ProcBook; they are separate
        /// getters with separate wrapper types.
        /// </summary>
        extern ProcBooks IDualApplication.ProcBooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Displays IDualApplication.Displays { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// CommandBars, DockWindows and ContextHandlers are typed collection getters with no
        /// setters, so a caller can change their contents only through the returned objects.
        /// </summary>
        extern PBCommandBars IDualApplication.CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern PBDockWindows IDualApplication.DockWindows { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern ContextHandlers IDualApplication.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// TimeFormat is returned as pbTimeFormat with no MarshalAs, so the default interop mapping
        /// for that type applies. IDualApplication declares it here together with ReadyState, as
        /// IDualApplication_v3_6 does below.
        /// </summary>
        extern pbTimeFormat IDualApplication.TimeFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// ReadyState is a plain int getter; nothing in this class gives meaning to any particular
        /// value.
        /// </summary>
        extern int IDualApplication.ReadyState { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// From here on each member explicitly implements one interface version. These carry no
        /// DispId because the interface declaration fixes their slot, so their order in this class
        /// does not define the binary layout.
        /// </summary>
        extern ProcBook IDualApplication_v3_6.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This is the same getter as the IDualApplication one above, but the two explicit
        /// implementations are separate members, and each must keep its attributes in step with its
        /// own interface.
        /// </summary>
        extern Display IDualApplication_v3_6.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Caption is a VARIANT in both directions, so the setter accepts any object the marshaller
        /// can turn into a VARIANT.
        /// </summary>
        extern object IDualApplication_v3_6.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// A caller holding IDualApplication_v3_6 reads Version here rather than through the
        /// IDualApplication block; both calls reach the same application object.
        /// </summary>
        extern string IDualApplication_v3_6.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Redraw is repeated in every versioned block, down to IDualApplication_v2_0, so any
        /// interface a caller holds can toggle it.
        /// </summary>
        extern bool IDualApplication_v3_6.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The result is typed Application even when read through IDualApplication_v3_6, so
        /// reaching the v3_6 members from it takes another cast.
        /// </summary>
        extern Application IDualApplication_v3_6.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Parent matches Application in type and marshalling, here as on each interface.
        /// </summary>
        extern Application IDualApplication_v3_6.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging is a short, not a bool, so values other than zero and one pass through
        /// unchanged.
        /// </summary>
        extern short IDualApplication_v3_6.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// LastErrorCode and LastErrorMessage are read only and belong to the application. They
        /// describe the application's last failure, not an exception on this side.
        /// </summary>
        extern int IDualApplication_v3_6.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This is a BSTR getter like FullName and Name; an empty result is passed through
        /// unchanged, since nothing on the managed side substitutes a default.
        /// </summary>
        extern string IDualApplication_v3_6.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// FullName is declared as a getter only on each of the six interfaces that list it.
        /// </summary>
        extern string IDualApplication_v3_6.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Name is declared as a getter only, so no interface in this class gives a way to rename
        /// the application.
        /// </summary>
        extern string IDualApplication_v3_6.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Visible keeps the same get and set pair on all six explicit blocks.
        /// </summary>
        extern bool IDualApplication_v3_6.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// wFont travels as a plain int, and the result is an untyped IDispatch object, exactly as
        /// with the public Font; no range check on wFont exists in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualApplication_v3_6.Font([In] int wFont);

        /// <summary>
        /// wSeverity is an int with no range enforced on this side, so any value reaches the
        /// application unchanged, along with both BSTR strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_6.LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        /// <summary>
        /// A caller holding IDualApplication_v3_6 lands here instead of on the public Maximize, and
        /// both calls reach the same application object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_6.Maximize();
        /// <summary>
        /// The bool result comes from the application; a failing HRESULT raises an exception
        /// instead of producing false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_6.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_6.Restore();
        /// <summary>
        /// This path is also void, so a caller using the interface gets no result to check; only an
        /// exception signals a failed call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualApplication_v3_6.Quit();
        /// <summary>
        /// Refresh returns bool on every interface that declares it, matching the public Refresh at
        /// DispId 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_6.Refresh();

        /// <summary>
        /// The hidden indexer is the explicit form of get__xDisplays for this interface version.
        /// Its optional argument follows the same missing-value rule.
        /// </summary>
        extern object IDualApplication_v3_6.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Returned only as IDispatch, so there is no compile-time type for the result.
        /// </summary>
        extern object IDualApplication_v3_6.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FullScreen first appears among the versioned blocks in IDualApplication_v2_1;
        /// IDualApplication_v2_0 has no way to reach it.
        /// </summary>
        extern bool IDualApplication_v3_6.FullScreen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// RunMode is a read-write bool, settable through any interface from IDualApplication_v2_1
        /// upward.
        /// </summary>
        extern bool IDualApplication_v3_6.RunMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// StatusBar follows the same get and set pattern as FullScreen and RunMode.
        /// </summary>
        extern bool IDualApplication_v3_6.StatusBar { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Addins is late bound here too, so the interface used does not change its static type.
        /// </summary>
        extern object IDualApplication_v3_6.Addins { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Datasets returns the typed Datasets interface; a null pointer from the application
        /// becomes null.
        /// </summary>
        extern Datasets IDualApplication_v3_6.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ProcBooks is first reachable through IDualApplication_v2_1 and is kept on each later
        /// block.
        /// </summary>
        extern ProcBooks IDualApplication_v3_6.ProcBooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Displays is the last member that IDualApplication_v2_1 declares in this class, and every
        /// later block keeps it.
        /// </summary>
        extern Displays IDualApplication_v3_6.Displays { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The hidden flag must match the interface declaration exactly, as with the public
        /// Publish.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualApplication_v3_6.Publish([In, MarshalAs(UnmanagedType.BStr)] string LocalPath, [In, MarshalAs(UnmanagedType.BStr)] string URLLocation);
        /// <summary>
        /// Among the versioned blocks, CommandBars first appears in IDualApplication_v2_3, so
        /// callers holding IDualApplication_v2_1 or v2_0 cannot reach it.
        /// </summary>
        extern PBCommandBars IDualApplication_v3_6.CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The four optional VARIANTs run in the order InitialFilename, FileFilter, FilterIndex,
        /// Title. Named arguments such as Title: x keep each value in its own slot regardless of
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v3_6.GetSaveAsFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object InitialFilename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// The result is a VARIANT whose runtime type depends on what the application returns, so
        /// inspect it before treating it as a path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v3_6.GetOpenFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// DockWindows, ContextHandlers and TranslateAPITimeString are the three members
        /// IDualApplication_v3_2 adds beyond IDualApplication_v2_3 in this class.
        /// </summary>
        extern PBDockWindows IDualApplication_v3_6.DockWindows { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ContextHandlers is a typed getter with no setter, present only on IDualApplication,
        /// IDualApplication_v3_6 and IDualApplication_v3_2 here.
        /// </summary>
        extern ContextHandlers IDualApplication_v3_6.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// TranslateAPITimeString appears on IDualApplication_v3_6 and IDualApplication_v3_2 only.
        /// IDualApplication_v2_3 and older do not declare it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualApplication_v3_6.TranslateAPITimeString([In, MarshalAs(UnmanagedType.BStr)] string inString, [MarshalAs(UnmanagedType.BStr)] out string translatedString);
        /// <summary>
        /// TimeFormat and ReadyState exist only on IDualApplication_v3_6. Callers holding an older
        /// interface cannot reach them.
        /// </summary>
        extern pbTimeFormat IDualApplication_v3_6.TimeFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// ReadyState has no setter on either interface that declares it, so it can only be
        /// observed, never assigned, from the managed side.
        /// </summary>
        extern int IDualApplication_v3_6.ReadyState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This block repeats the IDualApplication_v3_6 members for IDualApplication_v3_2. Both
        /// resolve to the same COM object, and only the interface pointer used differs.
        /// </summary>
        extern ProcBook IDualApplication_v3_2.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Each member in this block must keep exactly the signature and marshalling of its
        /// IDualApplication_v3_6 twin, or the two interfaces would disagree for the same object.
        /// </summary>
        extern Display IDualApplication_v3_2.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Caption keeps VARIANT marshalling in both directions on this interface as well.
        /// </summary>
        extern object IDualApplication_v3_2.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Version is again a BSTR getter with no setter.
        /// </summary>
        extern string IDualApplication_v3_2.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Redraw is a bool, so values are limited to true and false, unlike EnableLogging.
        /// </summary>
        extern bool IDualApplication_v3_2.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Application is typed as the Application interface on this block too.
        /// </summary>
        extern Application IDualApplication_v3_2.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Application IDualApplication_v3_2.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging stays a short here, matching every other declaration of it in the class.
        /// </summary>
        extern short IDualApplication_v3_2.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// LastErrorCode is an int getter, the same on all six explicit blocks.
        /// </summary>
        extern int IDualApplication_v3_2.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// LastErrorMessage is returned as a managed string through BSTR marshalling on this
        /// interface as well.
        /// </summary>
        extern string IDualApplication_v3_2.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IDualApplication_v3_2.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Name and FullName are both declared read-only on IDualApplication_v3_2.
        /// </summary>
        extern string IDualApplication_v3_2.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern bool IDualApplication_v3_2.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Font takes an int and returns IDispatch, unchanged from the blocks above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualApplication_v3_2.Font([In] int wFont);
        /// <summary>
        /// LogMessage keeps its BSTR arguments and bool result here, so a call through any
        /// interface behaves the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_2.LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        /// <summary>
        /// The window-state methods repeat in the same order: Maximize, Minimize, Restore, then
        /// Quit and Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_2.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_2.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_2.Restore();
        /// <summary>
        /// Quit through IDualApplication_v3_2 is void, like every other declaration of it in this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualApplication_v3_2.Quit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v3_2.Refresh();

        /// <summary>
        /// The indexer getter keeps its hidden flag on this interface, and its optional argument is
        /// marshalled as a VARIANT Struct.
        /// </summary>
        extern object IDualApplication_v3_2.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VBE stays untyped on every block, including this one.
        /// </summary>
        extern object IDualApplication_v3_2.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FullScreen is a read-write bool on this interface as well.
        /// </summary>
        extern bool IDualApplication_v3_2.FullScreen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v3_2.RunMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v3_2.StatusBar { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Addins is marshalled as IDispatch here, so callers again get a plain object.
        /// </summary>
        extern object IDualApplication_v3_2.Addins { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        extern Datasets IDualApplication_v3_2.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        extern ProcBooks IDualApplication_v3_2.ProcBooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Displays keeps its typed Displays interface result on this block.
        /// </summary>
        extern Displays IDualApplication_v3_2.Displays { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Publish is void with two BSTR inputs, so a refused publish can show up only as an
        /// exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualApplication_v3_2.Publish([In, MarshalAs(UnmanagedType.BStr)] string LocalPath, [In, MarshalAs(UnmanagedType.BStr)] string URLLocation);
        /// <summary>
        /// CommandBars is a typed getter, first reachable from IDualApplication_v2_3 onward.
        /// </summary>
        extern PBCommandBars IDualApplication_v3_2.CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// InitialFilename leads the argument list here, as in every GetSaveAsFilename declaration
        /// in the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v3_2.GetSaveAsFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object InitialFilename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// GetOpenFilename takes three optional VARIANTs, one fewer than GetSaveAsFilename.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v3_2.GetOpenFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// DockWindows is not declared on IDualApplication_v2_3 or older in this class.
        /// </summary>
        extern PBDockWindows IDualApplication_v3_2.DockWindows { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        extern ContextHandlers IDualApplication_v3_2.ContextHandlers { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// translatedString must be passed with out at the call site, as in
        /// TranslateAPITimeString(s, out var t); the marshaller fills it when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern bool IDualApplication_v3_2.TranslateAPITimeString([In, MarshalAs(UnmanagedType.BStr)] string inString, [MarshalAs(UnmanagedType.BStr)] out string translatedString);
        /// <summary>
        /// IDualApplication_v2_3 ends with the file dialogs. It declares no dock windows, context
        /// handlers or time translation.
        /// </summary>
        extern ProcBook IDualApplication_v2_3.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A caller holding only IDualApplication_v2_3 reaches this getter and the rest of this
        /// block, but not DockWindows or ContextHandlers.
        /// </summary>
        extern Display IDualApplication_v2_3.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Caption keeps VARIANT marshalling in both directions, so any value the marshaller can
        /// convert is accepted.
        /// </summary>
        extern object IDualApplication_v2_3.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Version is read-only on this interface as on the others.
        /// </summary>
        extern string IDualApplication_v2_3.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Redraw can be set through this interface; no member here reads the value back
        /// automatically.
        /// </summary>
        extern bool IDualApplication_v2_3.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern Application IDualApplication_v2_3.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Application IDualApplication_v2_3.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging is a short here too, so numeric values beyond zero and one are passed
        /// through unchanged.
        /// </summary>
        extern short IDualApplication_v2_3.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// LastErrorCode has no setter on IDualApplication_v2_3.
        /// </summary>
        extern int IDualApplication_v2_3.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The error text is a separate call from the error code on this interface too.
        /// </summary>
        extern string IDualApplication_v2_3.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// FullName and Name are both BSTR getters with no setters.
        /// </summary>
        extern string IDualApplication_v2_3.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualApplication_v2_3.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Visible is read-write on IDualApplication_v2_3.
        /// </summary>
        extern bool IDualApplication_v2_3.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Font's int argument and IDispatch result match every other declaration of it in the
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualApplication_v2_3.Font([In] int wFont);
        /// <summary>
        /// LogMessage returns the application's bool result on this interface as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_3.LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        /// <summary>
        /// Maximize is one of the members present unchanged on all five versioned blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_3.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_3.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_3.Restore();
        /// <summary>
        /// Quit stays void on IDualApplication_v2_3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualApplication_v2_3.Quit();
        /// <summary>
        /// Refresh returns bool here, matching the public member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_3.Refresh();

        /// <summary>
        /// The hidden indexer is repeated with the same optional VARIANT argument.
        /// </summary>
        extern object IDualApplication_v2_3.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VBE is untyped, so calls on it bind at run time.
        /// </summary>
        extern object IDualApplication_v2_3.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FullScreen, RunMode and StatusBar all appear on IDualApplication_v2_3.
        /// </summary>
        extern bool IDualApplication_v2_3.FullScreen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v2_3.RunMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v2_3.StatusBar { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Addins is reachable through IDualApplication_v2_1 and every later block, but not through
        /// IDualApplication_v2_0.
        /// </summary>
        extern object IDualApplication_v2_3.Addins { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Datasets is typed through Interface marshalling on this interface too.
        /// </summary>
        extern Datasets IDualApplication_v2_3.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        extern ProcBooks IDualApplication_v2_3.ProcBooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Displays on IDualApplication_v2_3 is followed by the members this interface adds over
        /// IDualApplication_v2_1.
        /// </summary>
        extern Displays IDualApplication_v2_3.Displays { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Publish is the first member IDualApplication_v2_3 adds beyond IDualApplication_v2_1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IDualApplication_v2_3.Publish([In, MarshalAs(UnmanagedType.BStr)] string LocalPath, [In, MarshalAs(UnmanagedType.BStr)] string URLLocation);
        /// <summary>
        /// CommandBars comes between Publish and the file dialogs in this block.
        /// </summary>
        extern PBCommandBars IDualApplication_v2_3.CommandBars { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// GetSaveAsFilename's four optional VARIANTs are first reachable here among the versioned
        /// interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v2_3.GetSaveAsFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object InitialFilename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// GetOpenFilename is the last member of IDualApplication_v2_3 in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object IDualApplication_v2_3.GetOpenFilename([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
        /// <summary>
        /// IDualApplication_v2_1 stops after Displays. It has no Publish, command bars or file
        /// dialogs.
        /// </summary>
        extern ProcBook IDualApplication_v2_1.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Each member here is also declared on IDualApplication_v2_3, so upgrading a caller to
        /// that interface loses none of them.
        /// </summary>
        extern Display IDualApplication_v2_1.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Caption is read-write through VARIANTs on this interface too.
        /// </summary>
        extern object IDualApplication_v2_1.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        extern string IDualApplication_v2_1.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Redraw is a read-write bool here.
        /// </summary>
        extern bool IDualApplication_v2_1.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern Application IDualApplication_v2_1.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Application IDualApplication_v2_1.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging remains a short, the same on every block.
        /// </summary>
        extern short IDualApplication_v2_1.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// LastErrorCode is an int getter with no setter.
        /// </summary>
        extern int IDualApplication_v2_1.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern string IDualApplication_v2_1.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// FullName and Name are read-only BSTR getters here.
        /// </summary>
        extern string IDualApplication_v2_1.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualApplication_v2_1.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Visible keeps its get and set pair.
        /// </summary>
        extern bool IDualApplication_v2_1.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Font's signature is unchanged on IDualApplication_v2_1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualApplication_v2_1.Font([In] int wFont);
        /// <summary>
        /// LogMessage passes two BSTRs and an int and returns bool here too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_1.LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_1.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_1.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_1.Restore();
        /// <summary>
        /// Quit is void on IDualApplication_v2_1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualApplication_v2_1.Quit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_1.Refresh();

        /// <summary>
        /// The hidden indexer takes the same optional VARIANT and returns IDispatch.
        /// </summary>
        extern object IDualApplication_v2_1.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VBE is the last member IDualApplication_v2_0 shares before IDualApplication_v2_1 adds
        /// FullScreen through Displays.
        /// </summary>
        extern object IDualApplication_v2_1.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// FullScreen is the first member IDualApplication_v2_1 adds over IDualApplication_v2_0.
        /// </summary>
        extern bool IDualApplication_v2_1.FullScreen { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v2_1.RunMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern bool IDualApplication_v2_1.StatusBar { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Addins is returned as a late-bound object on this interface.
        /// </summary>
        extern object IDualApplication_v2_1.Addins { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Datasets is typed through Interface marshalling here.
        /// </summary>
        extern Datasets IDualApplication_v2_1.Datasets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        extern ProcBooks IDualApplication_v2_1.ProcBooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Displays is the last member of IDualApplication_v2_1 in this class.
        /// </summary>
        extern Displays IDualApplication_v2_1.Displays { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// IDualApplication_v2_0 is the smallest set and ends at VBE. It has no Addins, FullScreen,
        /// RunMode, StatusBar or collection properties.
        /// </summary>
        extern ProcBook IDualApplication_v2_0.ActiveProcBook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Callers holding only IDualApplication_v2_0 reach just this block's members, ending at
        /// VBE.
        /// </summary>
        extern Display IDualApplication_v2_0.ActiveDisplay { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Caption has the same VARIANT get and set even on the smallest interface.
        /// </summary>
        extern object IDualApplication_v2_0.Caption { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        extern string IDualApplication_v2_0.Version { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Redraw is present on every interface down to this one.
        /// </summary>
        extern bool IDualApplication_v2_0.Redraw { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern Application IDualApplication_v2_0.Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern Application IDualApplication_v2_0.Parent { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EnableLogging is a short on IDualApplication_v2_0 as well.
        /// </summary>
        extern short IDualApplication_v2_0.EnableLogging { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern int IDualApplication_v2_0.LastErrorCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The error text getter is present on the smallest interface too.
        /// </summary>
        extern string IDualApplication_v2_0.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IDualApplication_v2_0.FullName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern string IDualApplication_v2_0.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Visible is read-write here.
        /// </summary>
        extern bool IDualApplication_v2_0.Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Font takes an int and returns IDispatch here, as on every interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IDualApplication_v2_0.Font([In] int wFont);
        /// <summary>
        /// LogMessage is reachable even through IDualApplication_v2_0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_0.LogMessage([In] int wSeverity, [In, MarshalAs(UnmanagedType.BStr)] string bsModule, [In, MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_0.Maximize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_0.Minimize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_0.Restore();
        /// <summary>
        /// Quit is void on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualApplication_v2_0.Quit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IDualApplication_v2_0.Refresh();

        /// <summary>
        /// The hidden indexer is present on all five versioned blocks and on IDualApplication.
        /// </summary>
        extern object IDualApplication_v2_0.this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg] { [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// VBE is the last member of IDualApplication_v2_0 in this class.
        /// </summary>
        extern object IDualApplication_v2_0.VBE { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// These events have no managed backing field. Adding a handler is routed by the runtime to
        /// the COM connection point for the EApplication source interface, and removing it detaches
        /// that handler.
        /// </summary>
        public virtual extern event EApplication_AfterModeChangeEventHandler AfterModeChange;
        /// <summary>
        /// BeforeModeChange and AfterModeChange are separate subscriptions, so attaching to one
        /// does not attach the other.
        /// </summary>
        public virtual extern event EApplication_BeforeModeChangeEventHandler BeforeModeChange;
        /// <summary>
        /// NewDisplay and OpenDisplay are distinct events, so a handler on one is not called for
        /// the other.
        /// </summary>
        public virtual extern event EApplication_NewDisplayEventHandler NewDisplay;
        /// <summary>
        /// NewProcbook and OpenProcbook are likewise two separate events.
        /// </summary>
        public virtual extern event EApplication_NewProcbookEventHandler NewProcbook;
        public virtual extern event EApplication_OpenDisplayEventHandler OpenDisplay;
        public virtual extern event EApplication_OpenProcbookEventHandler OpenProcbook;
        /// <summary>
        /// DisplayActivate and DisplayDeactivate are separate events, each with its own handler
        /// type.
        /// </summary>
        public virtual extern event EApplication_DisplayActivateEventHandler DisplayActivate;
        public virtual extern event EApplication_DisplayDeactivateEventHandler DisplayDeactivate;
        /// <summary>
        /// ProcbookActivate and ProcbookDeactivate follow the same paired pattern as the display
        /// events.
        /// </summary>
        public virtual extern event EApplication_ProcbookActivateEventHandler ProcbookActivate;
        public virtual extern event EApplication_ProcbookDeactivateEventHandler ProcbookDeactivate;
        /// <summary>
        /// BeforeConvert and BeforeNodeMap each have their own handler type; their parameters are
        /// fixed by those delegate types.
        /// </summary>
        public virtual extern event EApplication_BeforeConvertEventHandler BeforeConvert;
        public virtual extern event EApplication_BeforeNodeMapEventHandler BeforeNodeMap;
        /// <summary>
        /// BeforeConnection and ConnectionFailed are separate events, so a handler on one receives
        /// nothing from the other.
        /// </summary>
        public virtual extern event EApplication_BeforeConnectionEventHandler BeforeConnection;
        public virtual extern event EApplication_ConnectionFailedEventHandler ConnectionFailed;
        /// <summary>
        /// TabWindowToolTipText has its own handler type, like every other event here.
        /// </summary>
        public virtual extern event EApplication_TabWindowToolTipTextEventHandler TabWindowToolTipText;
        /// <summary>
        /// OnIdle is subscribed like the others, through the same EApplication source.
        /// </summary>
        public virtual extern event EApplication_OnIdleEventHandler OnIdle;
        /// <summary>
        /// TerminateDisplay is the last event declared; all seventeen are public virtual extern.
        /// </summary>
        public virtual extern event EApplication_TerminateDisplayEventHandler TerminateDisplay;

        /// <summary>
        /// 0x28 is 40, the highest of the small DispIds in this class. The property is public and
        /// get-only, so it can be read from an ApplicationClass reference without a cast, unlike
        /// the interface properties above.
        /// </summary>
        [DispId(0x28)]
        public virtual extern bool KeepSnapshots { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
