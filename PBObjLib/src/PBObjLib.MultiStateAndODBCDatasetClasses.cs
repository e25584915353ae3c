/*
 * Declares managed wrappers for two COM classes, a multi-state object and an ODBC dataset, so C#
 * code can create them and call their members like ordinary methods and properties. Every member
 * is extern with no managed body, so the runtime forwards each call to the COM object registered
 * under the class Guid. Many members are repeated as explicit implementations of several versioned
 * interfaces, so a caller holding any of those interface types reaches the same underlying object.
 * MarshalAs attributes set how strings, variants and interface pointers cross the boundary, and
 * DispIds set the numbers that late-bound callers use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
	/// <summary>
	/// Because of ComImport, creating this class with new asks COM for the object registered under
	/// the Guid. ClassInterfaceType.None means no extra class interface is generated, so callers
	/// work through the listed interfaces. ComSourceInterfaces names EMultiState as the event
	/// interface behind DataUpdate, and the string ends in null characters because the attribute
	/// takes a null-separated list.
	/// </summary>
	[ComImport, Guid("A481D570-0262-11D3-9E5E-00C04F53FF0D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PBObjLib.EMultiState\0\0")]
	public class MultiStateClass : IDualMultiState, MultiState, EMultiState_Event, IDualMultiState_v3_2, IDualMultiState_v3_015, IDualMultiState_v2_3
	{
		/// <summary>
		/// Returns the state object for iState as a COM interface pointer. The wrapper passes the
		/// index through unchecked, so the COM object alone decides which values are valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern MSState GetState([In] int iState);

		/// <summary>
		/// The tag name comes back as a BSTR, which the marshaller copies into a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPtTagName();

		/// <summary>
		/// A false result is a plain return value, not an exception, so callers must check it to
		/// learn whether the name was accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern bool SetPtTagName([MarshalAs(UnmanagedType.BStr), In] string lpszTagName);

		/// <summary>
		/// vLower and vUpper are marshalled as VARIANTs (UnmanagedType.Struct), so any boxed value
		/// the marshaller can turn into a VARIANT, such as a double or a string, can be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern bool DefineState([In] int nState, [MarshalAs(UnmanagedType.Struct), In] object vLower, [MarshalAs(UnmanagedType.Struct), In] object vUpper);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPtServerName();

		/// <summary>
		/// Start and end times go across as text. SetUTCTimeRange below takes the same range as
		/// doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		public virtual extern bool SetTimeRange([MarshalAs(UnmanagedType.BStr), In] string lpszStartTime, [MarshalAs(UnmanagedType.BStr), In] string lpszEndTime);

		/// <summary>
		/// The result is a bare IUnknown pointer typed as object. Callers must cast it to the
		/// interface they expect, and a cast the COM object does not support throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object GetPIValue();

		/// <summary>
		/// Three VARIANTs come back: the value as the return, and the date and status through the
		/// out parameters. Each arrives as a boxed managed object whose runtime type depends on
		/// what the COM side put in the VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

		/// <summary>
		/// The pbTagInfoType enum crosses as its integer value together with the tag name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		public virtual extern bool SetPtTagNameWithTagInfoType([MarshalAs(UnmanagedType.BStr), In] string lpszTagName, [In] pbTagInfoType eType);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
		public virtual extern bool SetUTCTimeRange([In] double dStartTime, [In] double dEndTime);

		/// <summary>
		/// The resolved name is read back separately from GetPtTagName.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetResolvedTagName();

		/// <summary>
		/// Explicit implementations such as this one are reachable only through a reference typed
		/// as IDualMultiState, not through a MultiStateClass variable.
		/// </summary>
		extern Application IDualMultiState.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Symbol IDualMultiState.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Both accessors forward to the COM object, so any limit on the count is enforced there,
		/// not here.
		/// </summary>
		extern int IDualMultiState.StateCount
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualMultiState.BlinkBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState.ColorBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Read-only here. The current state is reported by the COM object and cannot be set from
		/// managed code.
		/// </summary>
		extern int IDualMultiState.CurrentState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern DataPoint IDualMultiState.DataPoint
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This block repeats members for IDualMultiState_v3_2 so callers holding that interface
		/// reach the same object. These wrappers must keep the same signatures and marshalling as
		/// their public counterparts, or the same call would pass data differently depending on the
		/// interface used.
		/// </summary>
		extern Application IDualMultiState_v3_2.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Symbol IDualMultiState_v3_2.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int IDualMultiState_v3_2.StateCount
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualMultiState_v3_2.BlinkBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v3_2.ColorBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v3_2.CurrentState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Same COM method as the public GetState, but reachable only through IDualMultiState_v3_2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern MSState IDualMultiState_v3_2.GetState([In] int iState);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v3_2.GetPtTagName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_2.SetPtTagName([MarshalAs(UnmanagedType.BStr), In] string lpszTagName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_2.DefineState([In] int nState, [MarshalAs(UnmanagedType.Struct), In] object vLower, [MarshalAs(UnmanagedType.Struct), In] object vUpper);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v3_2.GetPtServerName();

		extern DataPoint IDualMultiState_v3_2.DataPoint
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_2.SetTimeRange([MarshalAs(UnmanagedType.BStr), In] string lpszStartTime, [MarshalAs(UnmanagedType.BStr), In] string lpszEndTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		extern object IDualMultiState_v3_2.GetPIValue();

		/// <summary>
		/// Like the public GetValue, the value, date and status each come back as boxed VARIANT
		/// contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object IDualMultiState_v3_2.GetValue([MarshalAs(UnmanagedType.Struct)] out object vrDate, [MarshalAs(UnmanagedType.Struct)] out object vrStatus);

		/// <summary>
		/// The v3_015 block explicitly implements only the members listed here. Callers using this
		/// interface go through these wrappers rather than the public virtual methods.
		/// </summary>
		extern Application IDualMultiState_v3_015.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Symbol IDualMultiState_v3_015.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int IDualMultiState_v3_015.StateCount
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualMultiState_v3_015.BlinkBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v3_015.ColorBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v3_015.CurrentState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern MSState IDualMultiState_v3_015.GetState([In] int iState);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v3_015.GetPtTagName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_015.SetPtTagName([MarshalAs(UnmanagedType.BStr), In] string lpszTagName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_015.DefineState([In] int nState, [MarshalAs(UnmanagedType.Struct), In] object vLower, [MarshalAs(UnmanagedType.Struct), In] object vUpper);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v3_015.GetPtServerName();

		extern DataPoint IDualMultiState_v3_015.DataPoint
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v3_015.SetTimeRange([MarshalAs(UnmanagedType.BStr), In] string lpszStartTime, [MarshalAs(UnmanagedType.BStr), In] string lpszEndTime);

		/// <summary>
		/// The v2_3 block repeats the core state, tag and server members for callers typed as
		/// IDualMultiState_v2_3.
		/// </summary>
		extern Application IDualMultiState_v2_3.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Symbol IDualMultiState_v2_3.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int IDualMultiState_v2_3.StateCount
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualMultiState_v2_3.BlinkBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v2_3.ColorBadData
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualMultiState_v2_3.CurrentState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern MSState IDualMultiState_v2_3.GetState([In] int iState);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v2_3.GetPtTagName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v2_3.SetPtTagName([MarshalAs(UnmanagedType.BStr), In] string lpszTagName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualMultiState_v2_3.DefineState([In] int nState, [MarshalAs(UnmanagedType.Struct), In] object vLower, [MarshalAs(UnmanagedType.Struct), In] object vUpper);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IDualMultiState_v2_3.GetPtServerName();

		/// <summary>
		/// Adding a handler subscribes through the COM connection point for EMultiState named on
		/// the class. Handlers then run whenever the COM object raises DataUpdate.
		/// </summary>
		public virtual extern event EMultiState_DataUpdateEventHandler DataUpdate;

		/// <summary>
		/// The hex DispIds 0x12, 0x13 and 0x15 are 18, 19 and 21. None of these appears among the
		/// decimal ids above, so each dispatch number stays unique in the class.
		/// </summary>
		[DispId(0x12)]
		public virtual extern pbTagInfoType TagInfoType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(0x13)]
		public virtual extern pbTagInfoType ResolvedTagInfoType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Only a getter is declared, so UTCEndTime can be read but not assigned from managed code.
		/// </summary>
		[DispId(0x15)]
		public virtual extern double UTCEndTime { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Unlike MultiStateClass, this class declares no ComSourceInterfaces, so it exposes no events
	/// to managed handlers.
	/// </summary>
	[ComImport, Guid("B8C7B88A-C821-4FB1-9CED-7A285AC2CFF0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ODBCDatasetClass : IDualODBCDataset, ODBCDataset, IDualODBCDataset_v2_3
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Refresh();

		/// <summary>
		/// FHidden only hides the method from type-library browsers; it can still be called. Both
		/// arguments cross as COM interface pointers, the first an ADO Recordset.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void UpdateData([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset RecordData, [MarshalAs(UnmanagedType.Interface), In] DataPoint DataPoint);

		/// <summary>
		/// DispId 131083 is 0x2000B in hex. The integer result is returned as the COM object
		/// produces it, with no managed check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(131083)]
		public virtual extern int Copy([MarshalAs(UnmanagedType.BStr), In] string Name);

		/// <summary>
		/// Marked In and Out and passed by ref, so the caller's Symbols reference is sent in and
		/// may be replaced by the one the COM object hands back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(131085)]
		public virtual extern void UsedBy([MarshalAs(UnmanagedType.Interface), In, Out] ref Symbols UsedBy);

		/// <summary>
		/// Members from here to the v2_3 block are reachable only through a reference typed as
		/// IDualODBCDataset.
		/// </summary>
		extern Application IDualODBCDataset.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Datasets IDualODBCDataset.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The Name setter is flagged hidden in the type library but stays callable. The getter is
		/// not hidden.
		/// </summary>
		extern string IDualODBCDataset.Name
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string IDualODBCDataset.Description
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern bool IDualODBCDataset.Stepped
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The interval is a plain int. Any unit or range rule lives in the COM object.
		/// </summary>
		extern int IDualODBCDataset.RefreshInterval
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualODBCDataset.Visible
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returned as an IDispatch pointer typed as object, so callers use late binding, such as
		/// dynamic, to call into it.
		/// </summary>
		extern object IDualODBCDataset.DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		extern DataPoints IDualODBCDataset.DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int IDualODBCDataset.Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern Placeholders IDualODBCDataset.Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Columns IDualODBCDataset.Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Declared as a method rather than a property because a C# property cannot take an out
		/// parameter. Callers read the bool and the error text from a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualODBCDataset.get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);

		/// <summary>
		/// DataSourceName and Query are both exchanged as BSTRs. Setting them only forwards the
		/// text; nothing here validates it.
		/// </summary>
		extern string IDualODBCDataset.DataSourceName
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string IDualODBCDataset.Query
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Repeats the dataset members for callers typed as IDualODBCDataset_v2_3, with the same
		/// marshalling as the IDualODBCDataset block.
		/// </summary>
		extern Application IDualODBCDataset_v2_3.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Datasets IDualODBCDataset_v2_3.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern string IDualODBCDataset_v2_3.Name
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string IDualODBCDataset_v2_3.Description
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern bool IDualODBCDataset_v2_3.Stepped
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int IDualODBCDataset_v2_3.RefreshInterval
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern bool IDualODBCDataset_v2_3.Visible
		{
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern object IDualODBCDataset_v2_3.DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		extern DataPoints IDualODBCDataset_v2_3.DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Same COM method as the public Refresh, reached only through IDualODBCDataset_v2_3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IDualODBCDataset_v2_3.Refresh();

		/// <summary>
		/// Hidden in the type library as in the public UpdateData, with the same Recordset and
		/// DataPoint pointers passed through.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void IDualODBCDataset_v2_3.UpdateData([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset RecordData, [MarshalAs(UnmanagedType.Interface), In] DataPoint DataPoint);

		extern int IDualODBCDataset_v2_3.Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern Placeholders IDualODBCDataset_v2_3.Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Columns IDualODBCDataset_v2_3.Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The getter of Valid reports validity through its bool result and hands the error text
		/// back through the out parameter; it is reachable only through the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IDualODBCDataset_v2_3.get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);

		/// <summary>
		/// Reaches the same COM method as the public Copy, returning its integer result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int IDualODBCDataset_v2_3.Copy([MarshalAs(UnmanagedType.BStr), In] string Name);

		extern string IDualODBCDataset_v2_3.DataSourceName
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// As with the IDualODBCDataset block, the query text is passed to the COM object as a BSTR
		/// and read back the same way.
		/// </summary>
		extern string IDualODBCDataset_v2_3.Query
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
