/*
 * Declares two COM-imported classes whose members have no managed bodies: every method and
 * accessor is marked InternalCall with Runtime code type, so the runtime forwards each call to the
 * COM object created from the class's Guid. DatasetClass exposes one dataset object through
 * several versioned interfaces (IDualDataset, Dataset, v3_6, v3_2, v2_3, v2_1), and a caller
 * holding any of those interface types reaches the same underlying object. DatasetsClass is the
 * collection that adds, looks up, removes and enumerates Dataset objects, and DatasetClass's
 * Parent property returns a Datasets reference. No state is kept on the managed side, so each
 * property read or write crosses into the COM object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace PBObjLib
{
	/// <summary>
	/// ComImport plus the Guid means that `new DatasetClass()` asks COM to create the class with
	/// that CLSID, and FCanCreate marks it as creatable. ClassInterface None means no class
	/// interface is generated, so callers work through the listed interfaces. The public virtual
	/// members implicitly serve the default interface, and the explicit implementations further
	/// down map the same names for each versioned interface.
	/// </summary>
	[ComImport, Guid("49866CC1-1211-11D3-B094-00104B2D6CEE"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class DatasetClass : IDualDataset, Dataset, IDualDataset_v3_6, IDualDataset_v3_2, IDualDataset_v2_3, IDualDataset_v2_1
	{
		/// <summary>
		/// The DispId fixes the dispatch id that late-bound callers use through IDispatch, so
		/// changing it would send their calls to a different member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		public virtual extern void Refresh();
		/// <summary>
		/// FHidden hides UpdateData from type-library browsers, but it stays callable. Both
		/// arguments are marshaled as COM interface pointers and marked [In], so the callee gets
		/// the references and nothing is copied back into the caller's variables.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		/// <summary>
		/// The name goes across as a BSTR, and the int result comes straight from the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131083)]
		public virtual extern int Copy([In, MarshalAs(UnmanagedType.BStr)]string Name);
		/// <summary>
		/// The reference is marshaled In and Out, so the COM side may replace the object the
		/// caller's variable points to. Callers should read UsedBy again after the call rather than
		/// keep a copy taken before it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131085)]
		public virtual extern void UsedBy([In, Out, MarshalAs(UnmanagedType.Interface)]ref Symbols UsedBy);
		/// <summary>
		/// values is marshaled as a bare IUnknown, so any COM-visible object compiles here. Whether
		/// it has the right type is only known once the COM side handles it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
		public virtual extern void PISDKUpdateData([In, MarshalAs(UnmanagedType.IUnknown)] object values, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		/// <summary>
		/// This member appears only on the public surface and has no explicit per-version
		/// implementation below. The three arrays are passed by reference but marked [In] only, so
		/// they are marshaled into the call and any changes the callee makes are not marshaled back
		/// to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131087)]
		public virtual extern void RefreshDatapoint([In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint, [In]ref object[] values, [In]ref double[] timestamps, [In]ref int[] flags);
		/// <summary>
		/// Explicit interface implementations like this one can only be reached through an
		/// IDualDataset-typed reference, not through a DatasetClass variable, so callers need to
		/// cast first.
		/// </summary>
		extern Application PBObjLib.IDualDataset.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The getter returns the Datasets collection interface, which DatasetsClass below
		/// implements.
		/// </summary>
		extern Datasets PBObjLib.IDualDataset.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The setter carries FHidden, so browsers hide it while the getter stays visible. Code can
		/// still assign Name through this interface.
		/// </summary>
		extern string PBObjLib.IDualDataset.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string PBObjLib.IDualDataset.Description
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern bool PBObjLib.IDualDataset.Stepped
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		extern int PBObjLib.IDualDataset.RefreshInterval
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		extern bool PBObjLib.IDualDataset.Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>
		/// The provider comes back as an IDispatch pointer, so callers get a late-bound object and
		/// need dynamic, reflection or a cast to a known interface to use it. The getter is hidden
		/// from type-library browsers.
		/// </summary>
		extern object PBObjLib.IDualDataset.DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		extern DataPoints PBObjLib.IDualDataset.DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Type has only a getter on this interface, so it cannot be assigned through IDualDataset.
		/// </summary>
		extern int PBObjLib.IDualDataset.Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}

		extern Placeholders PBObjLib.IDualDataset.Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern Columns PBObjLib.IDualDataset.Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Valid is written as a get_ method, not a property, because it also returns error text
		/// through an out BSTR parameter alongside the bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool PBObjLib.IDualDataset.get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);

		/// <summary>
		/// ClockSource is returned as a plain IUnknown, so callers must cast or query it for a
		/// specific interface before use.
		/// </summary>
		extern object PBObjLib.IDualDataset.ClockSource
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}

		/// <summary>
		/// From here on the IDualDataset_v3_6 members repeat the IDualDataset set one by one. Each
		/// explicit implementation routes through that interface's own vtable to the same COM
		/// object, so a caller typed as v3_6 sees the same state as one typed as IDualDataset.
		/// </summary>
		extern Application PBObjLib.IDualDataset_v3_6.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern Datasets PBObjLib.IDualDataset_v3_6.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern string PBObjLib.IDualDataset_v3_6.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern string PBObjLib.IDualDataset_v3_6.Description
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern bool PBObjLib.IDualDataset_v3_6.Stepped
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern int PBObjLib.IDualDataset_v3_6.RefreshInterval
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool PBObjLib.IDualDataset_v3_6.Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern object PBObjLib.IDualDataset_v3_6.DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		extern DataPoints PBObjLib.IDualDataset_v3_6.DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The v3_6 interface declares Refresh and UpdateData alongside its properties. That
		/// differs from IDualDataset, where they sit on the public surface of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_6.Refresh();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void PBObjLib.IDualDataset_v3_6.UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		extern int PBObjLib.IDualDataset_v3_6.Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern Placeholders PBObjLib.IDualDataset_v3_6.Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern Columns PBObjLib.IDualDataset_v3_6.Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Getter of Valid with an out string: it returns a bool, and bstrError is filled as an out
		/// parameter on each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool PBObjLib.IDualDataset_v3_6.get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);
		/// <summary>
		/// Copy, UsedBy and PISDKUpdateData carry the same marshaling as their public counterparts,
		/// so the strings, references and IUnknown values behave the same through this interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern int PBObjLib.IDualDataset_v3_6.Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_6.UsedBy([In, Out, MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_6.PISDKUpdateData([In, MarshalAs(UnmanagedType.IUnknown)] object values, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		extern object PBObjLib.IDualDataset_v3_6.ClockSource
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
		}
		/// <summary>
		/// The IDualDataset_v3_2 block has the same members as v3_6 except ClockSource, which has
		/// no v3_2 implementation here. A caller typed as v3_2 therefore cannot read ClockSource
		/// without casting to a later interface.
		/// </summary>
		extern Application PBObjLib.IDualDataset_v3_2.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern Datasets PBObjLib.IDualDataset_v3_2.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern string PBObjLib.IDualDataset_v3_2.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern string PBObjLib.IDualDataset_v3_2.Description
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern bool PBObjLib.IDualDataset_v3_2.Stepped
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern int PBObjLib.IDualDataset_v3_2.RefreshInterval
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern bool PBObjLib.IDualDataset_v3_2.Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		extern object PBObjLib.IDualDataset_v3_2.DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		extern DataPoints PBObjLib.IDualDataset_v3_2.DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_2.Refresh();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void PBObjLib.IDualDataset_v3_2.UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		extern int PBObjLib.IDualDataset_v3_2.Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		extern Placeholders PBObjLib.IDualDataset_v3_2.Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern Columns PBObjLib.IDualDataset_v3_2.Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern bool PBObjLib.IDualDataset_v3_2.get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern int PBObjLib.IDualDataset_v3_2.Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_2.UsedBy([In, Out, MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v3_2.PISDKUpdateData([In, MarshalAs(UnmanagedType.IUnknown)] object values, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		/// <summary>
		/// IDualDataset_v2_3 carries only Refresh, UpdateData and Copy. A caller holding this older
		/// interface reaches none of the properties without casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v2_3.Refresh();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void PBObjLib.IDualDataset_v2_3.UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern int PBObjLib.IDualDataset_v2_3.Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);
		/// <summary>
		/// IDualDataset_v2_1 is the smallest set, with just Refresh and UpdateData.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void PBObjLib.IDualDataset_v2_1.Refresh();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern void PBObjLib.IDualDataset_v2_1.UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)]DataPoint DataPoint);
	}
	/// <summary>
	/// DefaultMember("Item") makes Item the default member for late-bound indexing, matching its
	/// dispatch id 0 below. Implementing IEnumerable lets foreach run over the collection through
	/// GetEnumerator.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("49866CC0-1211-11D3-B094-00104B2D6CEE")]
	public class DatasetsClass : IDualDatasets, Datasets, System.Collections.IEnumerable
	{
		/// <summary>
		/// _xAdd is hidden and takes the same arguments as Add, except for the Type parameter. Its
		/// C# default values are filled in at each call site when the caller compiles. For example,
		/// _xAdd("A", p) sends Step=true, Interval=0 and Visible=true, so editing the defaults here
		/// only affects callers that are recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Dataset _xAdd([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.IUnknown)] object DataProvider, [In] bool Step = true, [In] int Interval = 0, [In] bool Visible = true);
		/// <summary>
		/// UnmanagedType.Struct marshals vArg as a VARIANT, so the managed value's type becomes the
		/// VARIANT's type. Which value types the COM side accepts as a selector is decided on that
		/// side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);
		/// <summary>
		/// Dispatch id 0 marks this as the default value member, so late-bound callers can index
		/// the collection directly. The selector is marshaled as a VARIANT, just as it is for
		/// Remove.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Dataset Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
		/// <summary>
		/// Dispatch id -4 is the standard id for the new-enum member. The custom marshaler wraps
		/// the IEnumVARIANT returned by COM as a managed IEnumerator. The MarshalType string is a
		/// fully qualified assembly name, so it must match an assembly the runtime can load.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Optional parameters are filled in at each call site. For example, Add("Flow", provider)
		/// is sent as Step=true, Interval=0, Visible=true, Type=3, and the new object comes back as
		/// a Dataset interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Dataset Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.IUnknown)] object DataProvider, [In] bool Step = true, [In] int Interval = 0, [In] bool Visible = true, [In] int Type = 3);
		/// <summary>
		/// GetDataset has the same VARIANT selector marshaling as Item. With dispatch id 4 it is
		/// reached by name rather than as the default member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Dataset GetDataset([In, MarshalAs(UnmanagedType.Struct)] object vSelector);
		/// <summary>
		/// The dataset is passed in as a COM interface pointer, marked [In] only.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
		public virtual extern void SetDataset([In, MarshalAs(UnmanagedType.Interface)] Dataset Dataset);
	}
}
