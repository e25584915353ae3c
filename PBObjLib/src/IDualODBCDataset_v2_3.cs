using System.Runtime.InteropServices;

namespace PBObjLib
{
  /// <summary>
  /// This base interface is flagged dual and hidden and declares no FDispatchable flag. Its members
  /// are redeclared with new in IDualODBCDataset, in this same order, to keep the vtable aligned.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDual |
    TypeLibTypeFlags.FHidden)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [ComImport, Guid("0B648200-B07E-44B1-A090-447039F340FC")]
  public interface IDualODBCDataset_v2_3
  {
    /// <summary>
    /// Returns a reference to the root ODBCPI.Application object.
    /// </summary>
    Application Application
    {
      // The DispId is given on the getter only, not on the property, and there is no InternalCall
      // attribute. The derived interface adds both in its own declarations.
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(1)]
      get;
    }

    /// <summary>
    /// Returns a reference to the ODBCPI.Symbol object's parent ODBCPI.Symbols collection.
    /// </summary>
    Symbol Parent
    {
      // Parent is a Symbol, returned through a COM interface pointer. DispId 2 matches the
      // numbering the MultiState interfaces use for Parent.
      [return: MarshalAs(UnmanagedType.Interface)]
      [DispId(2)]
      get;
    }

    /// <summary>
    /// Refreshes the length of the query's result list as well as set the current index to zero.
    /// </summary>
    [DispId(3)]
    void Refresh();

    /// <summary>
    /// Used to add new PI data to the PI server. You must set AccessMode to pbaAccessWritable in order to use the UpdateData method. The UpdateData method checks the PI Point Data Reference to see if it has data based on what the PIData property says. If there is no data in the PI Point Data Reference, then the data passed into the UpdateData method is added to the PI server. If there is already data in the PI Point Data Reference, then the method returns an error value.
    /// </summary>
    /// <param name="RecordData">
    /// A recordset containing either Value, Value and Timestamp, or Value, Timestamp, and Status fields (in that order).
    /// </param>
    /// <param name="DataPoint">
    /// The datapoint
    /// </param>
    [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
    void UpdateData(
      [In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData,
      [In, MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
    #region ODBCDataset object-specific interface members

    /// <summary>
    /// Returns the ODBCDataset object's Name property and a new ODBCDataset object that can be used as a source for odbcpi.Symbols.Copy().
    /// Returns a variant that includes both the new object and a string that is the property name needed to make the context correct.
    /// Based, specifically, on IUnknown. Use this method/function instead of odbcpi.Symbols.Copy() when the object is inside a DisplayDefine
    /// or Filter object--odbcpi.Symbols.Copy() relies upon the CollectionChanged/Renamed events to determine the correct property name, and
    /// these container objects do not generate those events.
    /// </summary>
    [DispId(131083)]
    int Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);

    /// <summary>
    /// Returns a collection of ODBCPI.Symbol objects that "use" the ODBCPI.Symbol object on which the method is called.
    /// </summary>
    /// <returns>
    /// Set of Symbol objects as an ODBCPI.Symbols collection.
    /// </returns>
    [DispId(131085)]
    void UsedBy([In, Out, MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
    #endregion // ODBCDataset object-specific interface members
  }
}
