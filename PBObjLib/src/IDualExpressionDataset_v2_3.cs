/*
 * Declares the COM dual interface through which managed code drives an expression dataset object.
 * Each member is implemented by the COM object and is reached either through the vtable or
 * late-bound through IDispatch by its DispId. Strings cross as BSTRs, and object references cross
 * as COM interfaces that the interop marshaler converts. The members fall into three groups:
 * dataset properties with ids from 0x20001, a provider and data block with small ids, and the
 * expression settings ServerName through ColumnName. Because the type is ComImport, declaration
 * order is vtable order, so members must not be reordered, inserted between or removed.
 */
namespace PBObjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("48E94F0F-DBE5-485B-A130-F6FE534C71EB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IDualExpressionDataset_v2_3 : IDualDataset_v2_3
    {
        /// <summary>
        /// A ComImport interface does not take vtable slots from its base interface, so these
        /// dataset members are declared here in slot order even though the interface also derives
        /// from IDualDataset_v2_3. The 0x2000x ids let late-bound callers reach the same members by
        /// id.
        /// </summary>
        [DispId(0x20001)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x20001), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x20002)]
        Datasets Parent { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x20002), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x20003)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x20003), MethodImpl(MethodImplOptions.InternalCall)] get;
            // The setter alone carries the hidden type-library flag, so browsers hide it while it
            // stays callable; the getter is not hidden.
            [param: MarshalAs(UnmanagedType.BStr), In] [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x20003)] set;
        }
        [DispId(0x20004)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20004)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [DispId(0x20004), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(0x20005)]
        bool Stepped
        {
            [DispId(0x20005), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [DispId(0x20005), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(0x20006)]
        int RefreshInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20006)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20006)] set;
        }
        [DispId(0x20007)]
        bool Visible
        {
            [DispId(0x20007), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20007)] set;
        }
        /// <summary>
        /// This comes back through IDispatch as a plain object, so callers must cast it or call it
        /// late-bound. The getter is hidden from browsers.
        /// </summary>
        [DispId(1)]
        object DatasetProvider { [return: MarshalAs(UnmanagedType.IDispatch)] [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        DataPoints DataPoints { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();
        /// <summary>
        /// This hidden method receives an ADODB Recordset and a DataPoint as input COM interface
        /// pointers. All of its work happens on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void UpdateData([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset RecordData, [MarshalAs(UnmanagedType.Interface), In] DataPoint DataPoint);
        [DispId(0x20008)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20008)] get; }
        [DispId(0x20009)]
        Placeholders Placeholders { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20009)] get; }
        [DispId(0x2000A)]
        Columns Columns { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000A)] get; }
        /// <summary>
        /// This is a method rather than a property because it has an out parameter. The bool is the
        /// result, and the error text comes back as a BSTR in bstrError. Its id 0x2000C comes
        /// before Copy's 0x2000B in declaration order. The vtable follows declaration order, not
        /// DispId, so the two must keep this order.
        /// </summary>
        [DispId(0x2000C), MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);
        /// <summary>
        /// The name goes in as an input BSTR, and the int result comes from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2000B)]
        int Copy([MarshalAs(UnmanagedType.BStr), In] string Name);
        /// <summary>
        /// ServerName and the four string properties below it are read/write, and each value is
        /// converted to and from a BSTR on every access.
        /// </summary>
        [DispId(5)]
        string ServerName
        {
            [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set;
        }
        [DispId(6)]
        string Expression
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set;
        }
        [DispId(7)]
        string Interval
        {
            [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(8)]
        string SyncTime
        {
            [return: MarshalAs(UnmanagedType.BStr)] [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] set;
        }
        [DispId(9)]
        string ColumnName
        {
            [return: MarshalAs(UnmanagedType.BStr)] [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get;
            [param: MarshalAs(UnmanagedType.BStr), In] [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set;
        }
    }
}
