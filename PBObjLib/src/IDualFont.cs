/*
 * Declares the COM dual interface for a font object whose values are read and written on the COM
 * side at each property access. The style flags Italic, Strikethrough, Underline and Bold are
 * bools, the face name crosses as a BSTR, and Size is an int. Declaration order fixes the vtable
 * slots, so members keep this order regardless of their DispIds 1 to 8.
 */
namespace PBObjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3B810F70-F689-11CF-9E3D-00AA003DE8D7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IDualFont
    {
        [DispId(1)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        bool Italic
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get;
            [param: In] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        /// <summary>
        /// Parent is returned as a bare IDispatch object rather than a typed interface. A caller
        /// must therefore cast it or use late binding to reach the owner.
        /// </summary>
        [DispId(3)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        bool Strikethrough
        {
            [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set;
        }
        [DispId(5)]
        bool Underline
        {
            [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(6)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set;
        }
        [DispId(7)]
        bool Bold
        {
            [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        /// <summary>
        /// Size is a plain int, and the interface places no range on it.
        /// </summary>
        [DispId(8)]
        int Size
        {
            [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set;
        }
    }
}
