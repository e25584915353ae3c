/*
 * Declares managed views of COM dual interfaces for a command-bar system (bars, controls of
 * several kinds, and their collections) and for a composite drawing object, so that .NET code can
 * call a native component. Each interface is matched to its COM counterpart by its Guid. With no
 * ComInterfaceType attribute, a ComImport interface is dual, so calls go through the vtable in
 * declaration order, and late-bound callers use the DispIds. The control interfaces all derive
 * from IDualCommandBarControl. Both collection interfaces expose a COM enumerator as an
 * IEnumerator, so foreach works over them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PBObjLib
{
	/// <summary>
	/// Control that hosts an embedded ActiveX object. COM interop builds a derived interface's
	/// vtable only from members declared in that interface, so the base control members are
	/// declared again below with new. They must stay first and in the base order, ahead of the
	/// members added here.
	/// </summary>
	[Guid("E1681163-8897-4166-9AFB-3C5EAF9774A1")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarActiveX : IDualCommandBarControl
	{
		/// <summary>
		/// The `new` redeclarations keep the base DispIds. Reordering or dropping one shifts every
		/// later vtable slot and sends calls to the wrong native method.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		new IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		new IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		new void Delete();

		[DispId(65561)]
		new void Execute();

		[DispId(65562)]
		new void Reset();

		[DispId(0x10002)] new string Caption { get; set; }
		[DispId(0x10004)] new int Id { get; }
		[DispId(0x10005)] new int Index { get; }

		/// <summary>
		/// Creates the hosted object from a ProgID string and returns it as a raw IDispatch.
		/// Callers must cast or late-bind to reach its members.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(1)]
		object CreateControl([In][MarshalAs(UnmanagedType.BStr)] string ProgID);

		/// <summary>
		/// Height and Width come after CreateControl because vtable position follows declaration
		/// order.
		/// </summary>
		[DispId(2)] int Height { get; set; }
		[DispId(3)] int Width { get; set; }
	}
	/// <summary>
	/// Button control. It repeats the eight base members first, then adds face-image operations and
	/// display properties.
	/// </summary>
	[Guid("951464E0-1232-11D4-80FA-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarButton : IDualCommandBarControl
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		new IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		new IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		new void Delete();

		[DispId(65561)]
		new void Execute();

		[DispId(65562)]
		new void Reset();

		[DispId(0x10002)] new string Caption { get; set; }
		[DispId(0x10004)] new int Id { get; }
		[DispId(0x10005)] new int Index { get; }

		/// <summary>
		/// CopyFace, LoadFace and PasteFace set or copy the button's image. LoadFace takes a file
		/// path passed as a BSTR.
		/// </summary>
		[DispId(5)]
		void CopyFace();

		[DispId(6)]
		void LoadFace([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(7)]
		void PasteFace();

		/// <summary>
		/// Both arguments are 32-bit ints. A module handle given as nAppInstance is truncated on a
		/// 64-bit process.
		/// </summary>
		[DispId(8)]
		void LoadFaceResource([In] int nAppInstance, [In] int nBmpResourceId);

		/// <summary>
		/// These properties reuse DispIds from the same range as the base members, but they are
		/// declared only on this interface.
		/// </summary>
		[DispId(0x10001)] Application Application { get; }
		[DispId(0x10003)] bool Enabled { get; set; }
		[DispId(0x10006)] string ToolTipText { get; set; }
		[DispId(0x10007)] bool Visible { get; set; }
		[DispId(0x10008)] string OnAction { get; set; }
	}
	/// <summary>
	/// Combo box control, which adds list-item editing after the repeated base members.
	/// </summary>
	[Guid("97BDF8F0-1558-11D4-80FA-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarComboBox : IDualCommandBarControl
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		new IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		new IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		new void Delete();

		[DispId(65561)]
		new void Execute();

		[DispId(65562)]
		new void Reset();

		[DispId(0x10002)] new string Caption { get; set; }
		[DispId(0x10004)] new int Id { get; }
		[DispId(0x10005)] new int Index { get; }

		/// <summary>
		/// Index is an optional VARIANT. If a C# caller omits it, Type.Missing is sent, which COM
		/// sees as a missing parameter.
		/// </summary>
		[DispId(9)]
		void AddItem([In][MarshalAs(UnmanagedType.BStr)] string bstrText, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Index);

		[DispId(10)]
		void Clear();

		/// <summary>
		/// Unlike AddItem, RemoveItem takes a plain int rather than a VARIANT, so the caller must
		/// always give a position.
		/// </summary>
		[DispId(11)]
		void RemoveItem([In] int Index);
	}
	/// <summary>
	/// Base for every control interface in this file. Its member order fixes the first vtable slots
	/// that each derived interface repeats.
	/// </summary>
	[Guid("752EE1A1-107B-11D4-80F8-00C04F556C75")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IDualCommandBarControl
	{
		/// <summary>
		/// Bar and Before are optional VARIANTs. Copy and Move return the control that results as a
		/// fresh interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		void Delete();

		[DispId(65561)]
		void Execute();

		[DispId(65562)]
		void Reset();

		[DispId(0x10002)] string Caption { get; set; }
		[DispId(0x10004)] int Id { get; }
		[DispId(0x10005)] int Index { get; }
	}
	/// <summary>
	/// Collection of controls on one bar or popup. IEnumerable is listed so GetEnumerator can be
	/// bound to the COM new-enum member.
	/// </summary>
	[Guid("BAE7ECA0-0FB0-11D4-80F6-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarControls : System.Collections.IEnumerable
	{
		/// <summary>
		/// All five arguments are optional VARIANTs, so any subset can be omitted by name. The
		/// return type is the base control interface, and callers cast it to the specific kind.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		IDualCommandBarControl Add([In][MarshalAs(UnmanagedType.Struct)][Optional] object Type, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Id, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Parameter, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Temporary);

		/// <summary>
		/// vSelector is a VARIANT, so the same call accepts whatever key types the native side
		/// accepts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(5)]
		IDualCommandBarControl Item([In][MarshalAs(UnmanagedType.Struct)] object vSelector);

		/// <summary>
		/// DispId -4 marks the standard COM new-enum member. The custom marshaler wraps the
		/// returned IEnumVARIANT in an IEnumerator, which lets foreach walk the collection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Popup control whose only addition is its own child collection.
	/// </summary>
	[Guid("A9DFBAF0-123A-11D4-80FA-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarPopup : IDualCommandBarControl
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		new IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		new IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		new void Delete();

		[DispId(65561)]
		new void Execute();

		[DispId(65562)]
		new void Reset();

		[DispId(0x10002)] new string Caption { get; set; }
		[DispId(0x10004)] new int Id { get; }
		[DispId(0x10005)] new int Index { get; }

		/// <summary>
		/// Returns the child controls of this popup, which allows menus to nest.
		/// </summary>
		[DispId(1)] PBCommandBarControls Controls { get; }
	}
	/// <summary>
	/// Adds nothing beyond the base members. The redeclarations still give this Guid a vtable of
	/// the same shape.
	/// </summary>
	[Guid("EED18C30-1558-11D4-80FA-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBarScroll : IDualCommandBarControl
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65558)]
		new IDualCommandBarControl Copy([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65559)]
		new IDualCommandBarControl Move([In][MarshalAs(UnmanagedType.Struct)][Optional] object Bar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Before);

		[DispId(65560)]
		new void Delete();

		[DispId(65561)]
		new void Execute();

		[DispId(65562)]
		new void Reset();

		[DispId(0x10002)] new string Caption { get; set; }
		[DispId(0x10004)] new int Id { get; }
		[DispId(0x10005)] new int Index { get; }
	}
	/// <summary>
	/// Top-level collection of command bars.
	/// </summary>
	[Guid("AE4F4901-0AF5-11D4-80F6-00C04F556C75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDualCommandBars : System.Collections.IEnumerable
	{
        /// <summary>
        /// Read-only property. The explicit getter attributes route the call through the runtime's
        /// COM path and marshal the result as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        PBObjLib.PBCommandBar ActiveMenuBar
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

		/// <summary>
		/// Name, Position, ReplaceMenuBar and Temporary are all optional VARIANTs. The new bar is
		/// returned.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(8)]
		PBCommandBar Add([In][MarshalAs(UnmanagedType.Struct)][Optional] object Name, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Position, [In][MarshalAs(UnmanagedType.Struct)][Optional] object ReplaceMenuBar, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Temporary);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(9)]
		PBCommandBar Item([In][MarshalAs(UnmanagedType.Struct)] object vSelector);

		/// <summary>
		/// Searches by any mix of the optional criteria. Recursive is passed as a VARIANT like the
		/// others, not as a bool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		IDualCommandBarControl FindControl([In][MarshalAs(UnmanagedType.Struct)][Optional] object Type, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Id, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Tag, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Visible, [In][MarshalAs(UnmanagedType.Struct)][Optional] object Recursive);

		/// <summary>
		/// Same new-enum mapping as the controls collection, here yielding bars.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		new System.Collections.IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Composite drawing object. Members marked new are repeated from IDualComposite_v3_015 in the
	/// order that fixes the vtable. Members without new are the ones added on this interface, and
	/// they sit among the others, so their positions must be kept exactly.
	/// </summary>
	[Guid("5A67BD45-EB84-474B-AE98-4BBEB568038E")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IDualComposite : IDualComposite_v3_015
	{
		/// <summary>
		/// Colors are carried as plain ints. The native side fixes their packing.
		/// </summary>
		[DispId(65537)] new int BackgroundColor { get; set; }
		[DispId(65538)] new int FillColor { get; set; }
		[DispId(65539)] new int LineColor { get; set; }
		[DispId(65540)] new LineStyle LineStyle { get; }
		[DispId(65541)] new Application Application { get; }
		[DispId(65542)] new object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(65543)] new string EndTime { get; }
		[DispId(65544)] new IDualFont Font { get; }
		[DispId(65545)] new string Name { get; set; }
		[DispId(65546)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(65547)] new int PtCount { get; }
		[DispId(65548)] new string StartTime { get; }
		[DispId(65549)] new int Type { get; }
		[DispId(65550)] new bool IsMultiState { get; }

		/// <summary>
		/// Takes a numeric capability id and returns whether the object supports it.
		/// </summary>
		[DispId(65551)]
		bool GetCapability([In] int lCapabilityID);

		[DispId(65552)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetTagName([In] int lTagNumber);

		/// <summary>
		/// Hidden input-only form of the value query. GetValue below returns date and status
		/// through out parameters instead.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(65553)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object _xGetValue([In][MarshalAs(UnmanagedType.Struct)] object vrDate, [In][MarshalAs(UnmanagedType.Struct)] object vrStatus);

		/// <summary>
		/// SetName and SetTimeRange return a bool result from the native side rather than throwing.
		/// </summary>
		[DispId(65554)]
		bool SetName([In][MarshalAs(UnmanagedType.BStr)] string lpszName);

		[DispId(65555)]
		bool SetTimeRange([In][MarshalAs(UnmanagedType.BStr)] string lpszStartTime, [In][MarshalAs(UnmanagedType.BStr)] string lpszEndTime);

		[DispId(-2147397625)] new short _xTop { get; set; }
		[DispId(-2147397624)] new short _xLeft { get; set; }
		[DispId(-2147397623)] new short _xHeight { get; set; }
		[DispId(-2147397616)] new short _xWidth { get; set; }
		[DispId(-2147397628)] new bool Selected { get; set; }
		/// <summary>
		/// Indexer with an optional VARIANT argument, returned as a raw IDispatch.
		/// </summary>
		[DispId(1610809345)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65556)]
		new MultiState GetMultiState();

		/// <summary>
		/// Takes and returns raw IDispatch pointers, so no typed checking happens at this boundary.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(65557)]
		new object SetMultiState([In][MarshalAs(UnmanagedType.IDispatch)] object idisp);

		[DispId(65558)]
		new bool MakeStatic();

		[DispId(65559)]
		new bool DefineMSProperties();

		/// <summary>
		/// vrDate and vrStatus are VARIANT out parameters. The value itself is the return VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(65560)]
		new object GetValue([Out][MarshalAs(UnmanagedType.Struct)] out object vrDate, [Out][MarshalAs(UnmanagedType.Struct)] out object vrStatus);

		[DispId(65580)] new GroupedSymbols GroupedSymbols { get; }
		[DispId(65561)] new short Rotation { get; set; }
		[DispId(-2147397626)] new bool Visible { get; set; }
		[DispId(-2147397627)] new bool Enabled { get; set; }
		[DispId(65562)] new bool EnableScript { get; set; }

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(65563)]
		new MultiState CreateMultiState([In][MarshalAs(UnmanagedType.BStr)] string TagName);

		[DispId(65564)]
		new bool Flip([In] pbFlipType FlipType);

		[DispId(65565)] new string TypeModifier { get; set; }
		[DispId(65566)] new PBNamedValues NamedValues { get; }
		[DispId(65567)] new Layers Layers { get; }
		[DispId(65568)] new ConnectionPoints ConnectionPoints { get; }
		[DispId(65569)] new bool IsAttachedToConnector { get; }
		[DispId(65570)] new bool IsConnected { get; }

		[DispId(65571)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new Connectors GetConnectors();

		[DispId(65572)] new SymbolAttachments SymbolAttachments { get; }
		[DispId(65573)] new bool IsAttachedToSymbol { get; }
		[DispId(65574)] new Symbol AttachedToSymbol { get; }
		[DispId(65575)] new Symbol AttachedToConnector { get; }

		/// <summary>
		/// Returned as a bare IUnknown. Callers must query it for a specific interface before use.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IUnknown)]
		[DispId(65576)]
		new object GetPIValue();
	}
}
