using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections;
namespace PBObjLib
{
	// Summary for IDualPISummaryDataset_v2_3
	[ComImport, Guid("3165C159-6683-4ADF-8C02-6B730E527C8C"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualPISummaryDataset_v2_3: IDualDataset_v2_3
	{
		// Summary for Application
		[DispId(131073)]
		new Application Application { [DispId(131073)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Parent
		[DispId(131074)]
		new Datasets Parent { [DispId(131074)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Name
		[DispId(131075)]
		new string Name { [DispId(131075)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(131075)] [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for Description
		[DispId(131076)]
		new string Description { [DispId(131076)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(131076)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for Stepped
		[DispId(131077)]
		new bool Stepped { [DispId(131077)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(131077)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for RefreshInterval
		[DispId(131078)]
		new int RefreshInterval { [DispId(131078)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(131078)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Visible
		[DispId(131079)]
		new bool Visible { [DispId(131079)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(131079)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for DatasetProvider
		[DispId(1)] 
		new object DatasetProvider { [DispId(1)][return : MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

		// Summary for DataPoints
		[DispId(2)]
		new DataPoints DataPoints { [DispId(2)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Refresh
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		new void Refresh();

		// Summary for UpdateData
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		new void UpdateData([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In, MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);

		// Summary for Type
		[DispId(131080)]
		new int Type { [DispId(131080)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Placeholders
		[DispId(131081)]
		new Placeholders Placeholders { [DispId(131081)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Columns
		[DispId(131082)]
		new Columns Columns { [DispId(131082)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Valid
		// This getter carries the same DispId, 131084, as the Valid member it belongs
		// to. Late-bound callers reach the member by that number, and early-bound callers
		// reach it by its vtable slot. The slot is fixed by where the member is declared in
		// this ComImport interface. Moving the member, or placing another member before it,
		// shifts every later slot and sends calls to the wrong native entry. The member takes
		// one out string and returns a bool, so a caller receives both the result and the
		// bstrError text in one call. That text comes back as a BStr, and the interop
		// marshaler turns it into a managed string. The member is get-only, so nothing can be
		// assigned through it. Like the other members here, it is marked new because the
		// inherited IDualDataset_v2_3 declares the same member. That keeps the derived
		// interface's slot layout complete, and the DispId stays equal to the base one.
		[DispId(131084)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool get_Valid([MarshalAs(UnmanagedType.BStr)] out string bstrError);

		// Summary for Copy
		[MethodImpl(MethodImplOptions.InternalCall), DispId(131083)]
		new int Copy([In, MarshalAs(UnmanagedType.BStr)] string Name);

		// Summary for ServerName
		[DispId(5)]
		new string ServerName { [DispId(5)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for Interval
		[DispId(6)]
		new string Interval { [DispId(6)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for SyncTime
		[DispId(7)]
		new string SyncTime { [DispId(7)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for TagName
		[DispId(8)]
		new string TagName { [DispId(8)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }
	}

	// Summary for IDualPlaceholder
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("FB16477C-7236-4B21-B14E-09C5A2FC0089")]
	public interface IDualPlaceholder
	{
		// Summary for SetValue
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void SetValue([In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In] int lType);

		[DispId(1)] string Name { get; set; }
		[DispId(2)] pidbPlaceholderType Type { get; }
		[DispId(3)] string Value { get; }
	}

	// Summary for IDualPlaceholders
	[ComImport, Guid("7A5B5A94-0B50-4DA9-AD72-3F67977432DF"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMemberAttribute("Item")]
	public interface IDualPlaceholders : IEnumerable
	{
		// Summary for Item
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return : MarshalAs(UnmanagedType.Interface)]
		Placeholder Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

		// Summary for Add
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return : MarshalAs(UnmanagedType.Interface)]
		Placeholder Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In] int lType);

		// Summary for GetEnumerator
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(5)] int Count { get; }
	}

	// Summary for IDualProcBook
	[ComImport, Guid("0590B287-40F4-4B82-A905-3037D7EA27B8"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualProcBook: IDualProcBook_v2_1
	{
		// Summary for Close
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		new bool Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object bSave, [In, Optional, MarshalAs(UnmanagedType.Struct)] object szFileName);

		// Summary for Delete
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		new bool Delete();

		// Summary for Refresh
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		new bool Refresh();

		// Summary for Save
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		new bool Save();

		// Summary for SaveAs
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		new bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName);

		// Summary for _xEntries
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351), SpecialName]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		new object get__xEntries([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);
		
		// Summary for Activate
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		new bool Activate();

		[DispId(0xf)] Displays Displays { get; }
		[DispId(0x10)] Entries Entries { get; }
		[DispId(0x11)] string Path { get; }
	}

	// Summary for IDualProcBook_v2_0
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("3B810F84-F689-11CF-9E3D-00AA003DE8D7")]
	public interface IDualProcBook_v2_0
	{
		// Summary for Close
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		bool Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object bSave, [In, Optional, MarshalAs(UnmanagedType.Struct)] object szFileName);

		// Summary for Delete
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		bool Delete();

		// Summary for Refresh
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		bool Refresh();

		// Summary for Save
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		bool Save();

		// Summary for SaveAs
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName);

		// Summary for _xEntries
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351), SpecialName]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object get__xEntries([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);
	}

	// Summary for IDualProcBook_v2_1
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("45652687-0D09-11D3-9F2A-0008C7BC74A0")]
	public interface IDualProcBook_v2_1: IDualProcBook_v2_0
	{
		// Summary for Close
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		new bool Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object bSave, [In, Optional, MarshalAs(UnmanagedType.Struct)] object szFileName);

		// Summary for Delete
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		new bool Delete();

		// Summary for Refresh
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		new bool Refresh();

		// Summary for Save
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		new bool Save();

		// Summary for SaveAs
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		new bool SaveAs([In, MarshalAs(UnmanagedType.BStr)] string szFileName);

		// Summary for _xEntries
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351), SpecialName]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		new object get__xEntries([In, Optional, MarshalAs(UnmanagedType.Struct)] object vArg);

		// Summary for Activate
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		bool Activate();
	}

	// Summary for IDualProcBooks
	[ComImport, Guid("3B810F72-F689-11CF-9E3D-00AA003DE8D7"), DefaultMemberAttribute("Item"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualProcBooks : IEnumerable
	{
		// Summary for Add
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object varTitle);

		// Summary for Open
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object Open([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varOpenFlags);

		// Summary for Item
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return : MarshalAs(UnmanagedType.Interface)]
		ProcBook Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

		// Summary for GetEnumerator
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(3)] int Count { get; }
	}

	// Summary for IDualSelectedSymbols
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMemberAttribute("Item"), Guid("3B810F74-F689-11CF-9E3D-00AA003DE8D7")]
	public interface IDualSelectedSymbols : IEnumerable
	{
		// Summary for Add
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object Add([In, MarshalAs(UnmanagedType.BStr)] string szSymName);

		// Summary for Remove
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vArg);

		// Summary for RemoveAll
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		bool RemoveAll();

		// Summary for Group
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object Group();

		// Summary for Ungroup
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void Ungroup();

		// Summary for Regroup
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		[return : MarshalAs(UnmanagedType.IDispatch)]
		object Regroup();

		// Summary for Item
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return : MarshalAs(UnmanagedType.Interface)]
		Symbol Item([In, MarshalAs(UnmanagedType.Struct)] object vSelector);

		// Summary for GetEnumerator
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return : MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(7)] int Count { get; }
	}

	// Summary for IDualSingleViewWindow
	[ComImport, Guid("83E2BF11-C002-4DBE-BFD1-F4F2F689E5BF"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualSingleViewWindow: IDualSingleViewWindow_v3_015
	{
		// Summary for ActiveView
		[MethodImpl(MethodImplOptions.InternalCall), DispId(65537), SpecialName]
		[return : MarshalAs(UnmanagedType.Interface)]
		new PBView get_ActiveView();

		/// <summary>
		/// This setter and get_ActiveView above use the same DispId, 65537. Both are marked
		/// SpecialName, so together they form one COM property's get and put pair rather than two
		/// separate methods. Their order matters. In a ComImport interface, vtable slots follow
		/// declaration order, so the getter must stay directly before the setter, just as the
		/// native type lays them out. Swapping them, or putting another member between them, points
		/// each call at the wrong native entry. The two halves also differ in type. The getter
		/// returns a PBView marshaled as an interface, while the setter takes any object marshaled
		/// as IDispatch. Callers may therefore pass something other than a PBView, and the native
		/// side decides whether to accept it. Both accessors are marked new because
		/// IDualSingleViewWindow_v3_015 declares the same pair, and redeclaring them here keeps
		/// this interface's layout whole.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(65537), SpecialName]
		new void set_ActiveView([In, MarshalAs(UnmanagedType.IDispatch)] object retval);

		// Summary for Application
		[DispId(65538)]
		new Application Application { [DispId(65538)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Enabled
		[DispId(65539)]
		new bool Enabled { [DispId(65539)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65539)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Height
		[DispId(65540)]
		new int Height { [DispId(65540)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65540)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Index
		[DispId(65541)]
		new int Index { [DispId(65541)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Left
		[DispId(65542)]
		new int Left { [DispId(65542)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65542)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for NamedValues
		[DispId(65543)]
		new PBNamedValues NamedValues { [DispId(65543)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Parent
		[DispId(65544)]
		new object Parent { [DispId(65544)][return : MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Position
		[DispId(65545)]
		new pbDockPosition Position { [DispId(65545)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65545)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Title
		[DispId(65546)]
		new string Title { [DispId(65546)][return : MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65546)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)]  set; }

		// Summary for Top
		[DispId(65547)]
		new int Top { [DispId(65547)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65547)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Type
		[DispId(65548)]
		new pbDockWindowType Type { [DispId(65548)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Views
		[DispId(65549)]
		new PBViews Views { [DispId(65549)][return : MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)]  get; }

		// Summary for Visible
		[DispId(65550)]
		new bool Visible { [DispId(65550)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65550)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }

		// Summary for Width
		[DispId(65551)]
		new int Width { [DispId(65551)] [MethodImpl(MethodImplOptions.InternalCall)]  get; [DispId(65551)] [MethodImpl(MethodImplOptions.InternalCall)] [param: In]  set; }
	}
}
