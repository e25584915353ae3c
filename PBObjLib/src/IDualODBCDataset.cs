using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
    /// <summary>
    /// Dual interface for ODBCDataset objects.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual |
        TypeLibTypeFlags.FHidden |
        TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("34FDCB34-32AE-49D5-9074-C55550DA2CCE")]
    [ComImport]
    public interface IDualODBCDataset : IDualODBCDataset_v2_3
    {
        [DispId(131073)]
        new Application Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(131074)]
        new Datasets Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(131075)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(131076)]
        new string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(131077)]
        new bool Stepped
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(131078)]
        new int RefreshInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(131079)]
        new bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(1)]
        new object DatasetProvider
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        new DataPoints DataPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Refreshes the length of the query's result list as well as set the current index to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        new void Refresh();

        /// <summary>
        /// Used to add new PI data to the PI server. You must set AccessMode to pbaAccessWritable in order to use the UpdateData method. The UpdateData method checks the PI Point Data Reference to see if it has data based on what the PIData property says. If there is no data in the PI Point Data Reference, then the data passed into the UpdateData method is added to the PI server. If there is already data in the PI Point Data Reference, then the method returns an error value.
        /// </summary>
        /// <param name="RecordData">
        /// A recordset containing either Value, Value and Timestamp, or Value, Timestamp, and Status fields (in that order).
        /// </param>
        /// <param name="DataPoint">
        /// The datapoint
        /// </param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void UpdateData(
            [In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData,
            [In, MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);

        [DispId(131080)]
        new int Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(131081)]
        new Placeholders Placeholders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(131082)]
        new Columns Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131084)]
        new bool get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);

        /// <summary>
        /// Copy is redeclared with the same DispId as in IDualODBCDataset_v2_3. A BStr name goes in
        /// and an int comes back. The base summary describes the return as a variant, but this
        /// declaration marshals it as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131083)]
        new int Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(5)]
        new string DataSourceName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(6)]
        new string Query
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Returns a collection of ODBCPI.Symbol objects that "use" the ODBCPI.Symbol object on which the method is called.
        /// </summary>
        /// <returns>
        /// Set of Symbol objects as an ODBCPI.Symbols collection.
        /// </returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131085)]
        new void UsedBy([In, Out, MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
    }
}
