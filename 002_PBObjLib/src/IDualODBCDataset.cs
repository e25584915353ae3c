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

        /// <summary>
        /// Copy is redeclared with the same DispId as in IDualODBCDataset_v2_3. A BStr name goes in
        /// and an int comes back. The base summary describes the return as a variant, but this
        /// declaration marshals it as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131083)]
        new int Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);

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
