/*
 * Declares a managed view of a hidden dual COM interface for a batch search symbol, so .NET code
 * can read and set the symbol's appearance and state through COM interop. The runtime forwards
 * each getter and setter to the native object. The DispId selects the member for late-bound calls,
 * and declaration order fixes the vtable slot for early-bound calls. No state is kept on the
 * managed side, so every property access is a call into the COM object.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using OSIsoft.ProcessBook;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface identifier the runtime uses in QueryInterface when a COM object is
    /// cast to this type, so it must match the type library exactly. FDual makes the members
    /// reachable both through IDispatch and directly through the vtable.
    /// </summary>
    [ComImport, Guid("AD675D57-02B0-408F-BFAE-F5225DFFA5E3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDualBatchSearchSymbol_v3_015
    {
        /// <summary>
        /// Application and Parent are read-only. Parent comes back as a plain IDispatch object, so
        /// callers must cast it or use late binding to reach its members.
        /// </summary>
        [DispId(1)]
        PBObjLib.Application Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Name is marshaled as a BSTR in both directions, and the runtime converts between the COM
        /// string and a managed string.
        /// </summary>
        [DispId(2)]
        string Name { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        object Parent { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// BackColor has only a getter here while Forecolor also has a setter, so this interface
        /// can change only the foreground color.
        /// </summary>
        [DispId(4)]
        int BackColor { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        int Forecolor { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        [ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp Font { [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The negative DispIds are fixed identifiers that must match the native type library.
        /// These position and size members are hidden from browsers, and the short type limits each
        /// value to -32768 through 32767.
        /// </summary>
        [DispId(-2147397625)]
        short _xTop { [DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(-2147397625), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
        [DispId(-2147397624)]
        short _xLeft { [DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(-2147397624), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
        [DispId(-2147397623)]
        short _xHeight { [DispId(-2147397623), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(-2147397623), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
        [DispId(-2147397616)]
        short _xWidth { [DispId(-2147397616), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(-2147397616), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
        /// <summary>
        /// Selected, Enabled and Visible are read and written through the COM object on each
        /// access, so a value set here is not cached on the managed side.
        /// </summary>
        [DispId(-2147397628)]
        bool Selected { [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(-2147397628), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-2147397627)]
        bool Enabled { [DispId(-2147397627), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(-2147397627), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(-2147397626)]
        bool Visible { [DispId(-2147397626), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(-2147397626), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
