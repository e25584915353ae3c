// The versioned and default dual interfaces that the XxxClass wrappers implement, rebuilt from
// their explicit implementations and public members with the DispIds these give.
using System.Collections;
using System.Runtime.InteropServices;
using stdole;
using static System.Runtime.InteropServices.TypeLibTypeFlags;

namespace PBObjLib
{
	/// <summary>
	/// Default dual interface of the add-in dataset. The Guid is the IID that a cast or
	/// QueryInterface asks for, so a wrong value makes the cast throw InvalidCastException. Each
	/// member marked new repeats one from IDualAddInDataset_v3_6, because a ComImport interface
	/// gets vtable slots only for the members it declares itself. Early-bound calls go through
	/// those slots in declaration order, so the members must keep exactly this order; moving one
	/// line sends calls to the wrong COM function.
	/// </summary>
	[ComImport, Guid("BDFA58F9-8504-C53D-9B83-3950F28BA716"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualAddInDataset : IDualAddInDataset_v3_6
	{
		/// <summary>
		/// A property with get and set maps to a propget and a propput entry that share one DispId.
		/// Late-bound callers pass that DispId to IDispatch.Invoke; here 0x20001 is 131073.
		/// Early-bound callers use the slot instead.
		/// </summary>
		[DispId(0x20001)] new Application Application { get; }
		[DispId(0x20002)] new Datasets Parent { get; }
		[DispId(0x20003)] new string Name { get; set; }
		[DispId(0x20004)] new string Description { get; set; }
		[DispId(0x20005)] new bool Stepped { get; set; }
		[DispId(0x20006)] new int RefreshInterval { get; set; }
		[DispId(0x20007)] new bool Visible { get; set; }
		/// <summary>
		/// The getter's result is marshaled as IDispatch, so the caller gets an untyped object to
		/// use late-bound or cast. Only a getter is declared, so the property is read-only through
		/// this interface.
		/// </summary>
		[DispId(1)] new object DatasetProvider { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(2)] new DataPoints DataPoints { get; }
		[DispId(3)] new void Refresh();
		/// <summary>
		/// RecordData uses the ADODB interop Recordset type, so code calling this member must also
		/// reference the ADODB interop types.
		/// </summary>
		[DispId(4)] new void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
		[DispId(0x20008)] new int Type { get; }
		[DispId(0x20009)] new Placeholders Placeholders { get; }
		[DispId(0x2000a)] new Columns Columns { get; }
		[DispId(0x2000b)] new int Copy(string Name);
		/// <summary>
		/// HasConfiguration and HasPlaceholderConfiguration return int, not bool, and have no
		/// setter, so callers compare the number rather than test a flag.
		/// </summary>
		[DispId(5)] new int HasConfiguration { get; }
		[DispId(6)] new int HasPlaceholderConfiguration { get; }
		/// <summary>
		/// values is marshaled as IUnknown, so a COM object passed here does not need to support
		/// IDispatch. A managed object passed here is exposed to COM through a COM callable
		/// wrapper.
		/// </summary>
		[DispId(7)] new void PISDKUpdateData([MarshalAs(UnmanagedType.IUnknown)] object values, DataPoint DataPoint);
		/// <summary>
		/// The only member here without new, so it is the one this interface adds. The arrays are
		/// passed by reference as SAFEARRAYs, so the callee may return other arrays. Callers should
		/// read lengths from the arrays after the call. Here its DispId is 8, but IDualDataset
		/// gives the same name 0x2000f, so a DispId cached for one interface can't be reused on the
		/// other.
		/// </summary>
		[DispId(8)] void RefreshDatapoint(DataPoint DataPoint, ref object[] values, ref double[] timestamps, ref int[] flags);
	}

	/// <summary>
	/// Standalone dual interface with no base, so its slots start right after those of IDispatch.
	/// Its sixteen members, Application through HasConfiguration, are in the same order as the
	/// first sixteen of IDualAddInDataset. Both interfaces therefore put, for example, Copy in the
	/// same slot, and each list keeps that order only while neither is reordered.
	/// </summary>
	[ComImport, Guid("1DDE13A3-E619-9732-B9AF-CC894E95BE51"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualAddInDataset_v2_2
	{
		[DispId(0x20001)] Application Application { get; }
		[DispId(0x20002)] Datasets Parent { get; }
		[DispId(0x20003)] string Name { get; set; }
		[DispId(0x20004)] string Description { get; set; }
		[DispId(0x20005)] bool Stepped { get; set; }
		[DispId(0x20006)] int RefreshInterval { get; set; }
		[DispId(0x20007)] bool Visible { get; set; }
		/// <summary>
		/// DispIds 1 to 5 are mixed with 0x20001 to 0x2000b. Dispatch finds members by these
		/// numbers, so they must match the object's type information exactly. The order of lines
		/// affects only the vtable slots.
		/// </summary>
		[DispId(1)] object DatasetProvider { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(2)] DataPoints DataPoints { get; }
		[DispId(3)] void Refresh();
		[DispId(4)] void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
		[DispId(0x20008)] int Type { get; }
		[DispId(0x20009)] Placeholders Placeholders { get; }
		[DispId(0x2000a)] Columns Columns { get; }
		[DispId(0x2000b)] int Copy(string Name);
		[DispId(5)] int HasConfiguration { get; }
	}

	/// <summary>
	/// The members marked new repeat those of IDualApplication_v2_0 so that they get slots in this
	/// interface. The seven members from FullScreen to Displays have no new modifier, hide nothing
	/// in the base, and are the ones added here at the end of the slot list.
	/// </summary>
	[ComImport, Guid("7BE102E5-990E-1F3A-A5D2-929EEF04E218"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualApplication_v2_1 : IDualApplication_v2_0
	{
		[DispId(1)] new ProcBook ActiveProcBook { get; }
		[DispId(2)] new Display ActiveDisplay { get; }
		[DispId(3)] new object Caption { get; set; }
		[DispId(4)] new string Version { get; }
		[DispId(5)] new bool Redraw { get; set; }
		[DispId(6)] new Application Application { get; }
		[DispId(7)] new Application Parent { get; }
		[DispId(8)] new short EnableLogging { get; set; }
		[DispId(9)] new int LastErrorCode { get; }
		[DispId(0xa)] new string LastErrorMessage { get; }
		[DispId(0xb)] new string FullName { get; }
		[DispId(0xc)] new string Name { get; }
		[DispId(0xd)] new bool Visible { get; set; }
		/// <summary>
		/// Font takes an int selector and returns IDispatch, so the result has no static type and
		/// is used late-bound or after a cast.
		/// </summary>
		[DispId(0xe)] [return: MarshalAs(UnmanagedType.IDispatch)] new object Font(int wFont);
		[DispId(0xf)] new bool LogMessage(int wSeverity, string bsModule, string bsLogMessage);
		[DispId(0x10)] new bool Maximize();
		[DispId(0x11)] new bool Minimize();
		[DispId(0x12)] new bool Restore();
		[DispId(0x13)] new void Quit();
		[DispId(0x14)] new bool Refresh();
		/// <summary>
		/// With no IndexerName attribute the indexer compiles to a property named Item, while
		/// dispatch uses DispId 0x60030001. C# indexer syntax needs at least one argument, so a C#
		/// caller passes vArg even though it is marked Optional.
		/// </summary>
		[DispId(0x60030001)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		/// <summary>
		/// An ordinary method with an optional object argument. When a C# caller leaves vArg out,
		/// the compiler passes Type.Missing, which COM receives as a VARIANT holding
		/// DISP_E_PARAMNOTFOUND, the usual sign of an omitted argument.
		/// </summary>
		[DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] new object get__xDisplays([Optional] object vArg);
		[DispId(0x17)] new object VBE { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x18)] bool FullScreen { get; set; }
		[DispId(0x19)] bool RunMode { get; set; }
		[DispId(0x1a)] bool StatusBar { get; set; }
		[DispId(0x1b)] object Addins { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1c)] Datasets Datasets { get; }
		/// <summary>
		/// The DispIds here run 0x1c, 0x1e, 0x21. The gaps 0x1d, 0x1f, 0x20 and 0x22 are filled by
		/// members that IDualApplication_v2_3 declares after these.
		/// </summary>
		[DispId(0x1e)] ProcBooks ProcBooks { get; }
		[DispId(0x21)] Displays Displays { get; }
	}

	/// <summary>
	/// Repeats the 30 members of IDualApplication_v2_1 with new, in the same order, then adds four
	/// members. The repeated block must match the base's order because the slot numbers of the
	/// shared members line up.
	/// </summary>
	[ComImport, Guid("AB2596AD-7C25-D532-A5EC-AA3393B1F2B4"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualApplication_v2_3 : IDualApplication_v2_1
	{
		[DispId(1)] new ProcBook ActiveProcBook { get; }
		[DispId(2)] new Display ActiveDisplay { get; }
		[DispId(3)] new object Caption { get; set; }
		[DispId(4)] new string Version { get; }
		[DispId(5)] new bool Redraw { get; set; }
		[DispId(6)] new Application Application { get; }
		[DispId(7)] new Application Parent { get; }
		[DispId(8)] new short EnableLogging { get; set; }
		[DispId(9)] new int LastErrorCode { get; }
		[DispId(0xa)] new string LastErrorMessage { get; }
		[DispId(0xb)] new string FullName { get; }
		[DispId(0xc)] new string Name { get; }
		[DispId(0xd)] new bool Visible { get; set; }
		[DispId(0xe)] [return: MarshalAs(UnmanagedType.IDispatch)] new object Font(int wFont);
		[DispId(0xf)] new bool LogMessage(int wSeverity, string bsModule, string bsLogMessage);
		[DispId(0x10)] new bool Maximize();
		[DispId(0x11)] new bool Minimize();
		[DispId(0x12)] new bool Restore();
		[DispId(0x13)] new void Quit();
		[DispId(0x14)] new bool Refresh();
		[DispId(0x60030001)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] new object get__xDisplays([Optional] object vArg);
		[DispId(0x17)] new object VBE { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x18)] new bool FullScreen { get; set; }
		[DispId(0x19)] new bool RunMode { get; set; }
		[DispId(0x1a)] new bool StatusBar { get; set; }
		[DispId(0x1b)] new object Addins { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1c)] new Datasets Datasets { get; }
		[DispId(0x1e)] new ProcBooks ProcBooks { get; }
		[DispId(0x21)] new Displays Displays { get; }
		/// <summary>
		/// The four added members have DispIds 0x1d, 0x22, 0x1f and 0x20, which are out of numeric
		/// order. Their vtable slots follow this declaration order, not the DispId values, so
		/// sorting them by DispId would break early-bound calls while late-bound calls would still
		/// work.
		/// </summary>
		[DispId(0x1d)] void Publish(string LocalPath, string URLLocation);
		[DispId(0x22)] PBCommandBars CommandBars { get; }
		/// <summary>
		/// Each parameter is an optional object, so a C# caller may leave any of them out and the
		/// compiler fills in Type.Missing. The result is typed object, so callers check its runtime
		/// type before use.
		/// </summary>
		[DispId(0x1f)] object GetSaveAsFilename([Optional] object InitialFilename, [Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
		[DispId(0x20)] object GetOpenFilename([Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
	}

	/// <summary>
	/// Repeats the 34 members of IDualApplication_v2_3 in the same order with new, and adds
	/// DockWindows, ContextHandlers and TranslateAPITimeString at the end.
	/// </summary>
	[ComImport, Guid("5AD9A726-9C32-CB3F-B321-3AF3EB7587EF"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualApplication_v3_2 : IDualApplication_v2_3
	{
		[DispId(1)] new ProcBook ActiveProcBook { get; }
		[DispId(2)] new Display ActiveDisplay { get; }
		[DispId(3)] new object Caption { get; set; }
		[DispId(4)] new string Version { get; }
		[DispId(5)] new bool Redraw { get; set; }
		[DispId(6)] new Application Application { get; }
		[DispId(7)] new Application Parent { get; }
		[DispId(8)] new short EnableLogging { get; set; }
		[DispId(9)] new int LastErrorCode { get; }
		[DispId(0xa)] new string LastErrorMessage { get; }
		[DispId(0xb)] new string FullName { get; }
		[DispId(0xc)] new string Name { get; }
		[DispId(0xd)] new bool Visible { get; set; }
		[DispId(0xe)] [return: MarshalAs(UnmanagedType.IDispatch)] new object Font(int wFont);
		[DispId(0xf)] new bool LogMessage(int wSeverity, string bsModule, string bsLogMessage);
		[DispId(0x10)] new bool Maximize();
		[DispId(0x11)] new bool Minimize();
		[DispId(0x12)] new bool Restore();
		[DispId(0x13)] new void Quit();
		[DispId(0x14)] new bool Refresh();
		[DispId(0x60030001)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] new object get__xDisplays([Optional] object vArg);
		[DispId(0x17)] new object VBE { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x18)] new bool FullScreen { get; set; }
		[DispId(0x19)] new bool RunMode { get; set; }
		[DispId(0x1a)] new bool StatusBar { get; set; }
		[DispId(0x1b)] new object Addins { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1c)] new Datasets Datasets { get; }
		[DispId(0x1e)] new ProcBooks ProcBooks { get; }
		[DispId(0x21)] new Displays Displays { get; }
		[DispId(0x1d)] new void Publish(string LocalPath, string URLLocation);
		[DispId(0x22)] new PBCommandBars CommandBars { get; }
		[DispId(0x1f)] new object GetSaveAsFilename([Optional] object InitialFilename, [Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
		[DispId(0x20)] new object GetOpenFilename([Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
		[DispId(0x24)] PBDockWindows DockWindows { get; }
		[DispId(0x25)] ContextHandlers ContextHandlers { get; }
		/// <summary>
		/// Declared after ContextHandlers even though its DispId 0x23 is lower than theirs, and the
		/// slot follows the line order. The result comes back twice: as the bool return and through
		/// the out string, so a C# caller supplies an out variable that holds the translated text
		/// after the call.
		/// </summary>
		[DispId(0x23)] bool TranslateAPITimeString(string inString, out string translatedString);
	}

	/// <summary>
	/// Repeats the 37 members of IDualApplication_v3_2 in order with new and adds TimeFormat and
	/// ReadyState as the last two slots.
	/// </summary>
	[ComImport, Guid("83A5F5F2-79A0-4E3B-9E17-FD386F736F1A"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualApplication_v3_6 : IDualApplication_v3_2
	{
		[DispId(1)] new ProcBook ActiveProcBook { get; }
		[DispId(2)] new Display ActiveDisplay { get; }
		[DispId(3)] new object Caption { get; set; }
		[DispId(4)] new string Version { get; }
		[DispId(5)] new bool Redraw { get; set; }
		[DispId(6)] new Application Application { get; }
		[DispId(7)] new Application Parent { get; }
		[DispId(8)] new short EnableLogging { get; set; }
		[DispId(9)] new int LastErrorCode { get; }
		[DispId(0xa)] new string LastErrorMessage { get; }
		[DispId(0xb)] new string FullName { get; }
		[DispId(0xc)] new string Name { get; }
		[DispId(0xd)] new bool Visible { get; set; }
		[DispId(0xe)] [return: MarshalAs(UnmanagedType.IDispatch)] new object Font(int wFont);
		[DispId(0xf)] new bool LogMessage(int wSeverity, string bsModule, string bsLogMessage);
		[DispId(0x10)] new bool Maximize();
		[DispId(0x11)] new bool Minimize();
		[DispId(0x12)] new bool Restore();
		[DispId(0x13)] new void Quit();
		[DispId(0x14)] new bool Refresh();
		[DispId(0x60030001)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x60030002)] [return: MarshalAs(UnmanagedType.IDispatch)] new object get__xDisplays([Optional] object vArg);
		[DispId(0x17)] new object VBE { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x18)] new bool FullScreen { get; set; }
		[DispId(0x19)] new bool RunMode { get; set; }
		[DispId(0x1a)] new bool StatusBar { get; set; }
		[DispId(0x1b)] new object Addins { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1c)] new Datasets Datasets { get; }
		[DispId(0x1e)] new ProcBooks ProcBooks { get; }
		[DispId(0x21)] new Displays Displays { get; }
		[DispId(0x1d)] new void Publish(string LocalPath, string URLLocation);
		[DispId(0x22)] new PBCommandBars CommandBars { get; }
		[DispId(0x1f)] new object GetSaveAsFilename([Optional] object InitialFilename, [Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
		[DispId(0x20)] new object GetOpenFilename([Optional] object FileFilter, [Optional] object FilterIndex, [Optional] object Title);
		[DispId(0x24)] new PBDockWindows DockWindows { get; }
		[DispId(0x25)] new ContextHandlers ContextHandlers { get; }
		[DispId(0x23)] new bool TranslateAPITimeString(string inString, out string translatedString);
		[DispId(0x26)] pbTimeFormat TimeFormat { get; }
		/// <summary>
		/// TimeFormat and ReadyState declare only getters, so through this interface they are
		/// read-only and no propput entry can be reached.
		/// </summary>
		[DispId(0x27)] int ReadyState { get; }
	}

	/// <summary>
	/// Collection interface that also derives from IEnumerable, so managed code can foreach over
	/// it. GetEnumerator is declared again with new so that it gets a slot in this interface and
	/// carries DispId -4, the standard DISPID_NEWENUM.
	/// </summary>
	[ComImport, Guid("C4679B3E-4E36-7B3B-B9F6-6CA75C49594A"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualAttachments : IEnumerable
	{
		[DispId(1)] Attachment Add(object Symbol, int AttachmentLinePosition, pbAttachmentPosition AttachmentPlacement);
		[DispId(2)] void Remove(object vArg);
		/// <summary>
		/// DispId 0 makes Item the default member, so a late-bound call on the collection object
		/// with just a selector reaches Item without naming it.
		/// </summary>
		[DispId(0)] Attachment Item(object vSelector);
		/// <summary>
		/// The custom marshaler wraps the IEnumVARIANT that COM returns as a managed IEnumerator.
		/// It is named by an assembly-qualified string, so a mistake in the string shows up only at
		/// run time, when the member is marshaled.
		/// </summary>
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Repeats the five members of IDualColumns_v2_3 with new in the same order, then adds Add,
	/// Remove and RemoveAll. These take the next three slots after GetEnumerator.
	/// </summary>
	[ComImport, Guid("7171C9D8-64E1-9D32-A135-6E69184CA693"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualColumns : IDualColumns_v2_3
	{
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new int Count { get; }
		[DispId(3)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		/// <summary>
		/// Item returns the column as a string, while the Item of Attachments and Entries returns a
		/// wrapper object.
		/// </summary>
		[DispId(0)] new string Item(object vSelector);
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
		[DispId(4)] void Add(string column);
		/// <summary>
		/// The selector is typed object, so this slot accepts whatever index or name types the COM
		/// object supports. This interface does not narrow them.
		/// </summary>
		[DispId(5)] void Remove(object vArg);
		[DispId(6)] void RemoveAll();
	}

	/// <summary>
	/// Base column interface. Its five members form, in the same order, the first five slots of
	/// IDualColumns, and both lists must stay in that order.
	/// </summary>
	[ComImport, Guid("7BDC295F-6B72-1B3B-804E-0C2FD88430E9"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualColumns_v2_3 : IEnumerable
	{
		[DispId(1)] Application Application { get; }
		[DispId(2)] int Count { get; }
		[DispId(3)] object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0)] string Item(object vSelector);
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Standalone dual interface with no base. The DispIds jump from 8 to 0xf, which has no effect
	/// here: slots come from declaration order and dispatch comes from the DispId values, and
	/// neither needs the numbers to be consecutive.
	/// </summary>
	[ComImport, Guid("167C1E0A-8392-7A3B-A384-D0640A93571B"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualCommandBar
	{
		[DispId(1)] bool BuiltIn { get; }
		[DispId(2)] PBCommandBarControls Controls { get; }
		[DispId(3)] int Height { get; set; }
		[DispId(4)] int Left { get; set; }
		[DispId(5)] pbBarPosition Position { get; set; }
		[DispId(6)] int Top { get; set; }
		[DispId(7)] bool Visible { get; set; }
		[DispId(8)] int Width { get; set; }
		[DispId(0xf)] void Delete();
		[DispId(0x10)] void Reset();
		/// <summary>
		/// Returns the IDualCommandBarControl interface type rather than a class wrapper, so the
		/// result is used through that interface directly. All five filters are optional objects,
		/// and any that are left out reach COM as Type.Missing.
		/// </summary>
		[DispId(0x11)] IDualCommandBarControl FindControl([Optional] object Type, [Optional] object Id, [Optional] object Tag, [Optional] object Visible, [Optional] object Recursive);
		/// <summary>
		/// Both coordinates are optional objects, so a caller may pass none, one or both.
		/// </summary>
		[DispId(0x12)] void ShowPopup([Optional] object X, [Optional] object Y);
	}

	/// <summary>
	/// Standalone dual interface for composites. The negative DispIds are ordinary signed 32-bit
	/// values with the high bit set. They must be copied exactly, since late-bound calls are looked
	/// up by these numbers and not by name.
	/// </summary>
	[ComImport, Guid("E0FDF3AF-43B3-0730-A61D-EE32D20B2F4A"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualComposite_v2_3
	{
		[DispId(0x10001)] int BackgroundColor { get; set; }
		[DispId(0x10002)] int FillColor { get; set; }
		[DispId(0x10003)] int LineColor { get; set; }
		[DispId(0x10004)] LineStyle LineStyle { get; }
		[DispId(0x10005)] Application Application { get; }
		[DispId(0x10006)] object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10007)] string EndTime { get; }
		/// <summary>
		/// Font is typed as the IDualFont interface, so its members are called early-bound on the
		/// result.
		/// </summary>
		[DispId(0x10008)] IDualFont Font { get; }
		[DispId(0x10009)] string Name { get; set; }
		[DispId(0x1000a)] object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1000b)] int PtCount { get; }
		[DispId(0x1000c)] string StartTime { get; }
		[DispId(0x1000d)] int Type { get; }
		[DispId(0x1000e)] bool IsMultiState { get; }
		[DispId(0x1000f)] bool GetCapability(int lCapabilityID);
		[DispId(0x10010)] string GetTagName(int lTagNumber);
		/// <summary>
		/// _xGetValue takes date and status by value, so nothing comes back through them. GetValue
		/// below returns them through out parameters, and only that method hands date and status
		/// back to the caller.
		/// </summary>
		[DispId(0x10011)] object _xGetValue(object vrDate, object vrStatus);
		[DispId(0x10012)] bool SetName(string lpszName);
		[DispId(0x10013)] bool SetTimeRange(string lpszStartTime, string lpszEndTime);
		/// <summary>
		/// These four position properties are shorts, so they can hold only values from -32768 to
		/// 32767. IDualSymbol_v3_2 adds int Top, Left, Height and Width at other DispIds.
		/// </summary>
		[DispId(-2147397625)] short _xTop { get; set; }
		[DispId(-2147397624)] short _xLeft { get; set; }
		[DispId(-2147397623)] short _xHeight { get; set; }
		[DispId(-2147397616)] short _xWidth { get; set; }
		[DispId(-2147397628)] bool Selected { get; set; }
		/// <summary>
		/// Unlike IDualSymbol_v2_3, this interface has an indexer at this point, so every slot
		/// after it is one higher than in the symbol interface.
		/// </summary>
		[DispId(0x60030001)] object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10014)] MultiState GetMultiState();
		/// <summary>
		/// Both the argument and the result are marshaled as IDispatch, so any automation object
		/// can be passed in and the result must be cast or used late-bound.
		/// </summary>
		[DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)] object SetMultiState([MarshalAs(UnmanagedType.IDispatch)] object idisp);
		[DispId(0x10016)] bool MakeStatic();
		[DispId(0x10017)] bool DefineMSProperties();
		[DispId(0x10018)] object GetValue(out object vrDate, out object vrStatus);
		/// <summary>
		/// GroupedSymbols has DispId 0x1002c but sits between the 0x10018 and 0x10019 members, and
		/// its slot follows this position. IDualSymbol_v2_3 has no such member here.
		/// </summary>
		[DispId(0x1002c)] GroupedSymbols GroupedSymbols { get; }
		[DispId(0x10019)] short Rotation { get; set; }
		[DispId(-2147397626)] bool Visible { get; set; }
		[DispId(-2147397627)] bool Enabled { get; set; }
		[DispId(0x1001a)] bool EnableScript { get; set; }
		[DispId(0x1001b)] MultiState CreateMultiState(string TagName);
		[DispId(0x1001c)] bool Flip(pbFlipType FlipType);
	}

	/// <summary>
	/// Repeats the 37 members of IDualComposite_v2_3 in order with new, then adds twelve members
	/// from TypeModifier to GetPIValue, in DispIds 0x1001d to 0x10028.
	/// </summary>
	[ComImport, Guid("BEBB7D50-2039-2F32-8DCA-09F522370F8C"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualComposite_v3_015 : IDualComposite_v2_3
	{
		[DispId(0x10001)] new int BackgroundColor { get; set; }
		[DispId(0x10002)] new int FillColor { get; set; }
		[DispId(0x10003)] new int LineColor { get; set; }
		[DispId(0x10004)] new LineStyle LineStyle { get; }
		[DispId(0x10005)] new Application Application { get; }
		[DispId(0x10006)] new object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10007)] new string EndTime { get; }
		[DispId(0x10008)] new IDualFont Font { get; }
		[DispId(0x10009)] new string Name { get; set; }
		[DispId(0x1000a)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1000b)] new int PtCount { get; }
		[DispId(0x1000c)] new string StartTime { get; }
		[DispId(0x1000d)] new int Type { get; }
		[DispId(0x1000e)] new bool IsMultiState { get; }
		[DispId(0x1000f)] new bool GetCapability(int lCapabilityID);
		[DispId(0x10010)] new string GetTagName(int lTagNumber);
		[DispId(0x10011)] new object _xGetValue(object vrDate, object vrStatus);
		[DispId(0x10012)] new bool SetName(string lpszName);
		[DispId(0x10013)] new bool SetTimeRange(string lpszStartTime, string lpszEndTime);
		[DispId(-2147397625)] new short _xTop { get; set; }
		[DispId(-2147397624)] new short _xLeft { get; set; }
		[DispId(-2147397623)] new short _xHeight { get; set; }
		[DispId(-2147397616)] new short _xWidth { get; set; }
		[DispId(-2147397628)] new bool Selected { get; set; }
		[DispId(0x60030001)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10014)] new MultiState GetMultiState();
		[DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)] new object SetMultiState([MarshalAs(UnmanagedType.IDispatch)] object idisp);
		[DispId(0x10016)] new bool MakeStatic();
		[DispId(0x10017)] new bool DefineMSProperties();
		[DispId(0x10018)] new object GetValue(out object vrDate, out object vrStatus);
		[DispId(0x1002c)] new GroupedSymbols GroupedSymbols { get; }
		[DispId(0x10019)] new short Rotation { get; set; }
		[DispId(-2147397626)] new bool Visible { get; set; }
		[DispId(-2147397627)] new bool Enabled { get; set; }
		[DispId(0x1001a)] new bool EnableScript { get; set; }
		[DispId(0x1001b)] new MultiState CreateMultiState(string TagName);
		[DispId(0x1001c)] new bool Flip(pbFlipType FlipType);
		[DispId(0x1001d)] string TypeModifier { get; set; }
		[DispId(0x1001e)] PBNamedValues NamedValues { get; }
		[DispId(0x1001f)] Layers Layers { get; }
		[DispId(0x10020)] ConnectionPoints ConnectionPoints { get; }
		[DispId(0x10021)] bool IsAttachedToConnector { get; }
		[DispId(0x10022)] bool IsConnected { get; }
		[DispId(0x10023)] Connectors GetConnectors();
		[DispId(0x10024)] SymbolAttachments SymbolAttachments { get; }
		[DispId(0x10025)] bool IsAttachedToSymbol { get; }
		[DispId(0x10026)] Symbol AttachedToSymbol { get; }
		[DispId(0x10027)] Symbol AttachedToConnector { get; }
		/// <summary>
		/// The result is marshaled as IUnknown, so the caller gets an untyped object and uses it by
		/// casting to the interfaces it supports.
		/// </summary>
		[DispId(0x10028)] [return: MarshalAs(UnmanagedType.IUnknown)] object GetPIValue();
	}

	/// <summary>
	/// Dual interface with two declared members, which take the first two slots after those of
	/// IDispatch in the order shown.
	/// </summary>
	[ComImport, Guid("AD25DFC0-7C47-7032-A246-A36355EE0F8C"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualControlView
	{
		/// <summary>
		/// The property put for DispId 0x1000c is written as an ordinary method that takes an
		/// stdole IPictureDisp, so callers invoke let_TabIcon directly instead of assigning a
		/// property.
		/// </summary>
		[DispId(0x1000c)] void let_TabIcon(stdole.IPictureDisp retval);
		/// <summary>
		/// Takes a ProgID string and returns the created control as IDispatch, so the caller casts
		/// it or uses it late-bound.
		/// </summary>
		[DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] object CreateControl(string ProgID);
	}

	[ComImport, Guid("C6814786-EC2E-523C-9B9B-7F5CEEA37780"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataObject
	{
		[DispId(1)] void Clear();
		/// <summary>
		/// Value and Format are both optional objects, and any that are left out reach COM as
		/// Type.Missing.
		/// </summary>
		[DispId(2)] void SetData([Optional] object Value, [Optional] object Format);
		/// <summary>
		/// GetData returns object, so the caller checks the runtime type of the result for the
		/// format it asked for.
		/// </summary>
		[DispId(3)] object GetData(int Format);
		[DispId(4)] bool GetFormat(int Format);
	}

	/// <summary>
	/// Collection of file names. Item takes an int index at DispId 0, the default member, while
	/// Remove takes an object index.
	/// </summary>
	[ComImport, Guid("F1EF231E-8F7E-793B-A7DA-1055D5040EB4"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataObjectFiles : IEnumerable
	{
		[DispId(0)] string Item(int Index);
		/// <summary>
		/// Index is an optional object, so Add can be called with the file name alone.
		/// </summary>
		[DispId(2)] void Add(string FileName, [Optional] object Index);
		[DispId(3)] void Clear();
		[DispId(4)] void Remove(object Index);
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Repeats the members of IDualDataset_v3_6 with new and adds RefreshDatapoint at the end with
	/// DispId 0x2000f. get_Valid, with DispId 0x2000c, comes before Copy, with 0x2000b, and these
	/// slots follow the line order.
	/// </summary>
	[ComImport, Guid("09365A3B-4890-8F37-8E7F-CA7B78CDE2E9"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataset : IDualDataset_v3_6
	{
		[DispId(0x20001)] new Application Application { get; }
		[DispId(0x20002)] new Datasets Parent { get; }
		[DispId(0x20003)] new string Name { get; set; }
		[DispId(0x20004)] new string Description { get; set; }
		[DispId(0x20005)] new bool Stepped { get; set; }
		[DispId(0x20006)] new int RefreshInterval { get; set; }
		[DispId(0x20007)] new bool Visible { get; set; }
		[DispId(1)] new object DatasetProvider { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(2)] new DataPoints DataPoints { get; }
		[DispId(3)] new void Refresh();
		[DispId(4)] new void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
		[DispId(0x20008)] new int Type { get; }
		[DispId(0x20009)] new Placeholders Placeholders { get; }
		[DispId(0x2000a)] new Columns Columns { get; }
		/// <summary>
		/// Written as a method because a C# property can't have an out parameter. It returns a bool
		/// and puts a text into bstrError, which the caller reads after the call.
		/// </summary>
		[DispId(0x2000c)] new bool get_Valid(out string bstrError);
		[DispId(0x2000b)] new int Copy(string Name);
		/// <summary>
		/// UsedBy is passed by reference, so the callee may replace the Symbols object the caller's
		/// variable refers to.
		/// </summary>
		[DispId(0x2000d)] new void UsedBy(ref Symbols UsedBy);
		[DispId(7)] new void PISDKUpdateData([MarshalAs(UnmanagedType.IUnknown)] object values, DataPoint DataPoint);
		/// <summary>
		/// ClockSource is marshaled as IUnknown, so the caller gets an untyped object to cast.
		/// </summary>
		[DispId(0x2000e)] new object ClockSource { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
		/// <summary>
		/// Same array rules as in IDualAddInDataset: the SAFEARRAYs are passed by reference and may
		/// come back replaced, so callers read their lengths after the call.
		/// </summary>
		[DispId(0x2000f)] void RefreshDatapoint(DataPoint DataPoint, ref object[] values, ref double[] timestamps, ref int[] flags);
	}

	/// <summary>
	/// Small standalone interface with two slots after IDispatch: Refresh, then UpdateData.
	/// </summary>
	[ComImport, Guid("2D43D05C-D070-633A-93C6-3A154CEDA21A"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataset_v2_1
	{
		[DispId(3)] void Refresh();
		[DispId(4)] void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
	}

	/// <summary>
	/// Keeps Refresh and UpdateData in the base's order and adds Copy as the third slot.
	/// </summary>
	[ComImport, Guid("EDBE2910-0BF7-FE3C-9B0F-6AA6D7990CF0"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDataset_v2_3 : IDualDataset_v2_1
	{
		[DispId(3)] new void Refresh();
		[DispId(4)] new void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
		[DispId(0x2000b)] int Copy(string Name);
	}

	/// <summary>
	/// Each member carries new, so each hides a member with the same signature in IDualDisplay_v3_5
	/// and none is added here. The properties come first and the methods after them, and that line
	/// order fixes each slot.
	/// </summary>
	[ComImport, Guid("6B8D4FA6-40DA-1935-8922-2B00850A62CF"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDisplay : IDualDisplay_v3_5
	{
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new int BackgroundColor { get; set; }
		[DispId(3)] new string EndTime { get; }
		[DispId(4)] new string StartTime { get; }
		[DispId(5)] new Entry Entry { get; }
		[DispId(6)] new int Height { get; set; }
		[DispId(7)] new int Left { get; set; }
		[DispId(8)] new int Top { get; set; }
		[DispId(9)] new int Width { get; set; }
		[DispId(0xc)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0xd)] new int ViewTop { get; }
		[DispId(0xe)] new int ViewLeft { get; }
		[DispId(0xf)] new int ViewHeight { get; }
		[DispId(0x10)] new int ViewWidth { get; }
		[DispId(0x11)] new bool SetTimeRange(string bsStart, string bsEnd);
		/// <summary>
		/// The short-based _xScroll at 0x6003000e and the int-based Scroll at 0x12 exist side by
		/// side. Scroll is declared near the end, and its slot follows that position, not its
		/// DispId.
		/// </summary>
		[DispId(0x6003000e)] new bool _xScroll(short nAmountToScroll, short fyAmountToScroll);
		[DispId(0x13)] new bool Minimize();
		[DispId(0x14)] new bool Maximize();
		[DispId(0x15)] new bool Restore();
		[DispId(0x16)] new void Close(object vArg);
		[DispId(0x17)] new void Refresh();
		[DispId(0x18)] new bool Copy();
		[DispId(0x19)] new bool Cut();
		[DispId(0x1a)] new bool Delete();
		[DispId(0x1b)] new void Paste();
		[DispId(0x1c)] new bool Revert();
		/// <summary>
		/// _xPrintOut takes one optional object, and PrintOut at 0x1d takes none. They are separate
		/// members with separate slots.
		/// </summary>
		[DispId(0x60030008)] new void _xPrintOut([Optional] object varArg);
		[DispId(0x1e)] new void PrintPreview();
		[DispId(0x1f)] new bool SetViewPort(int nTop, int nLeft, int nHeight, int nWidth);
		/// <summary>
		/// IndexerName renames the compiled indexer property from Item to _xSymbols, while dispatch
		/// uses DispId 0x60030004. The getter's result is marshaled as IDispatch.
		/// </summary>
		[DispId(0x60030004)] [System.Runtime.CompilerServices.IndexerName("_xSymbols")] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x60030005)] [return: MarshalAs(UnmanagedType.IDispatch)] new object get__xSelectedSymbols([Optional] object vArg);
		[DispId(0x22)] new bool Save();
		[DispId(0x23)] new bool SaveAs(string szFileName, [Optional] pbpdFILEFORMAT vFileFormat);
		[DispId(0x24)] new OLEObjects OLEObjects { get; }
		[DispId(0x25)] new void Activate();
		[DispId(0x26)] new void SetScrollBars(pbScrollBarStatus RunMode, pbScrollBarStatus BuildMode);
		/// <summary>
		/// GetScrollBars hands back plain ints through out parameters, while SetScrollBars takes
		/// pbScrollBarStatus values. A caller comparing the two casts between int and the enum.
		/// </summary>
		[DispId(0x27)] new void GetScrollBars(out int RunMode, out int BuildMode);
		[DispId(0x28)] new object Zoom { get; set; }
		[DispId(0x29)] new string Path { get; }
		[DispId(0x2a)] new bool ReadOnly { get; set; }
		[DispId(0x2b)] new bool Modified { get; set; }
		[DispId(0x2c)] new bool IsPDI { get; }
		[DispId(0x20)] new Symbols Symbols { get; }
		[DispId(0x21)] new SelectedSymbols SelectedSymbols { get; }
		[DispId(0x1d)] new void PrintOut();
		/// <summary>
		/// let_MouseIcon and the MouseIcon property share DispId 0x2d, so late-bound calls through
		/// either reach the same dispatch member. Each still takes its own vtable slot in the order
		/// declared.
		/// </summary>
		[DispId(0x2d)] new void let_MouseIcon(IPictureDisp retval);
		[DispId(0x2d)] new IPictureDisp MouseIcon { get; set; }
		[DispId(0x2e)] new pbMousePointer MousePointer { get; set; }
		[DispId(0x2f)] new Datasets Datasets { get; }
		[DispId(0x30)] new PBNamedValues NamedValues { get; }
		[DispId(0x31)] new Layers Layers { get; }
		[DispId(0x32)] new ContextHandlers ContextHandlers { get; }
		[DispId(0x33)] new bool DisplayServerTimeZone { get; set; }
		[DispId(0x34)] new void RerouteSelectedConnectors();
		[DispId(0x35)] new pbWindowState WindowState { get; }
		[DispId(0x36)] new bool EnableConnectorAttachments { get; set; }
		[DispId(0x37)] new bool AutoEnableScripting { get; set; }
		[DispId(0x12)] new bool Scroll(int nAmountToScroll, int fyAmountToScroll);
		[DispId(0x38)] new double UTCStartTime { get; }
		[DispId(0x39)] new double UTCEndTime { get; }
		[DispId(0x3a)] new bool SetUTCTimeRange(double dStartTime, double dEndTime);
		[DispId(0x3b)] new void PrintTo(string szPrinterName);
		/// <summary>
		/// All five results come back through out parameters, and the bool is the method's own
		/// return value.
		/// </summary>
		[DispId(0x3c)] new bool DisplayTimeZoneInfo(out string ServerName, out double UTCStartTime, out double UTCEndTime, out string StartTime, out string EndTime);
		[DispId(0x3d)] new void ScrollByTime(double dSeconds);
	}

	/// <summary>
	/// Standalone interface that declares its methods first and its properties after them, the
	/// opposite of IDualDisplay. Each interface's slots follow only its own line order, so neither
	/// list may be reshuffled to match the other.
	/// </summary>
	[ComImport, Guid("1CCC6EEB-F565-0735-B6D5-03A7C6F0F5D7"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDisplay_v2_2
	{
		[DispId(0x11)] bool SetTimeRange(string bsStart, string bsEnd);
		[DispId(0x6003000e)] bool _xScroll(short nAmountToScroll, short fyAmountToScroll);
		[DispId(0x13)] bool Minimize();
		[DispId(0x14)] bool Maximize();
		[DispId(0x15)] bool Restore();
		[DispId(0x16)] void Close(object vArg);
		[DispId(0x17)] void Refresh();
		[DispId(0x18)] bool Copy();
		[DispId(0x19)] bool Cut();
		[DispId(0x1a)] bool Delete();
		[DispId(0x1b)] void Paste();
		[DispId(0x1c)] bool Revert();
		[DispId(0x60030008)] void _xPrintOut([Optional] object varArg);
		[DispId(0x1e)] void PrintPreview();
		[DispId(0x1f)] bool SetViewPort(int nTop, int nLeft, int nHeight, int nWidth);
		[DispId(0x60030004)] object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x22)] bool Save();
		[DispId(0x23)] bool SaveAs(string szFileName, [Optional] pbpdFILEFORMAT vFileFormat);
		[DispId(0x25)] void Activate();
		[DispId(0x26)] void SetScrollBars(pbScrollBarStatus RunMode, pbScrollBarStatus BuildMode);
		[DispId(0x27)] void GetScrollBars(out int RunMode, out int BuildMode);
		[DispId(0x1d)] void PrintOut();
		/// <summary>
		/// A method form of the property put for DispId 0x2d. It sits among the methods, while the
		/// MouseIcon property with the same DispId sits among the properties further down.
		/// </summary>
		[DispId(0x2d)] void let_MouseIcon(IPictureDisp retval);
		[DispId(1)] Application Application { get; }
		[DispId(2)] int BackgroundColor { get; set; }
		[DispId(3)] string EndTime { get; }
		[DispId(4)] string StartTime { get; }
		[DispId(5)] Entry Entry { get; }
		[DispId(6)] int Height { get; set; }
		[DispId(7)] int Left { get; set; }
		[DispId(8)] int Top { get; set; }
		[DispId(9)] int Width { get; set; }
		[DispId(0xc)] object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0xd)] int ViewTop { get; }
		[DispId(0xe)] int ViewLeft { get; }
		[DispId(0xf)] int ViewHeight { get; }
		[DispId(0x10)] int ViewWidth { get; }
		[DispId(0x28)] object Zoom { get; set; }
		[DispId(0x29)] string Path { get; }
		[DispId(0x2a)] bool ReadOnly { get; set; }
		[DispId(0x2b)] bool Modified { get; set; }
		[DispId(0x2c)] bool IsPDI { get; }
		[DispId(0x20)] Symbols Symbols { get; }
		[DispId(0x21)] SelectedSymbols SelectedSymbols { get; }
		[DispId(0x24)] OLEObjects OLEObjects { get; }
		[DispId(0x2d)] IPictureDisp MouseIcon { get; set; }
		[DispId(0x2e)] pbMousePointer MousePointer { get; set; }
		[DispId(0x2f)] Datasets Datasets { get; }
	}

	/// <summary>
	/// Repeats the members of IDualDisplay_v2_2 in order, but puts the new
	/// RerouteSelectedConnectors right after let_MouseIcon. From Application on, each slot is
	/// therefore one higher than in the base, and six new properties follow at the end.
	/// </summary>
	[ComImport, Guid("55D61535-DF36-5237-8C84-29F05717082D"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDisplay_v2_3 : IDualDisplay_v2_2
	{
		[DispId(0x11)] new bool SetTimeRange(string bsStart, string bsEnd);
		[DispId(0x6003000e)] new bool _xScroll(short nAmountToScroll, short fyAmountToScroll);
		[DispId(0x13)] new bool Minimize();
		[DispId(0x14)] new bool Maximize();
		[DispId(0x15)] new bool Restore();
		[DispId(0x16)] new void Close(object vArg);
		[DispId(0x17)] new void Refresh();
		[DispId(0x18)] new bool Copy();
		[DispId(0x19)] new bool Cut();
		[DispId(0x1a)] new bool Delete();
		[DispId(0x1b)] new void Paste();
		[DispId(0x1c)] new bool Revert();
		[DispId(0x60030008)] new void _xPrintOut([Optional] object varArg);
		[DispId(0x1e)] new void PrintPreview();
		[DispId(0x1f)] new bool SetViewPort(int nTop, int nLeft, int nHeight, int nWidth);
		[DispId(0x60030004)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x22)] new bool Save();
		[DispId(0x23)] new bool SaveAs(string szFileName, [Optional] pbpdFILEFORMAT vFileFormat);
		[DispId(0x25)] new void Activate();
		[DispId(0x26)] new void SetScrollBars(pbScrollBarStatus RunMode, pbScrollBarStatus BuildMode);
		[DispId(0x27)] new void GetScrollBars(out int RunMode, out int BuildMode);
		[DispId(0x1d)] new void PrintOut();
		[DispId(0x2d)] new void let_MouseIcon(IPictureDisp retval);
		[DispId(0x34)] void RerouteSelectedConnectors();
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new int BackgroundColor { get; set; }
		[DispId(3)] new string EndTime { get; }
		[DispId(4)] new string StartTime { get; }
		[DispId(5)] new Entry Entry { get; }
		[DispId(6)] new int Height { get; set; }
		[DispId(7)] new int Left { get; set; }
		[DispId(8)] new int Top { get; set; }
		[DispId(9)] new int Width { get; set; }
		[DispId(0xc)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0xd)] new int ViewTop { get; }
		[DispId(0xe)] new int ViewLeft { get; }
		[DispId(0xf)] new int ViewHeight { get; }
		[DispId(0x10)] new int ViewWidth { get; }
		[DispId(0x28)] new object Zoom { get; set; }
		[DispId(0x29)] new string Path { get; }
		[DispId(0x2a)] new bool ReadOnly { get; set; }
		[DispId(0x2b)] new bool Modified { get; set; }
		[DispId(0x2c)] new bool IsPDI { get; }
		[DispId(0x20)] new Symbols Symbols { get; }
		[DispId(0x21)] new SelectedSymbols SelectedSymbols { get; }
		[DispId(0x24)] new OLEObjects OLEObjects { get; }
		[DispId(0x2d)] new IPictureDisp MouseIcon { get; set; }
		[DispId(0x2e)] new pbMousePointer MousePointer { get; set; }
		[DispId(0x2f)] new Datasets Datasets { get; }
		[DispId(0x30)] PBNamedValues NamedValues { get; }
		[DispId(0x31)] Layers Layers { get; }
		[DispId(0x32)] ContextHandlers ContextHandlers { get; }
		[DispId(0x33)] bool DisplayServerTimeZone { get; set; }
		[DispId(0x35)] pbWindowState WindowState { get; }
		[DispId(0x36)] bool EnableConnectorAttachments { get; set; }
	}

	/// <summary>
	/// Adds Scroll right after RerouteSelectedConnectors and AutoEnableScripting at the end. As a
	/// result, the properties from Application on are one slot higher again than in
	/// IDualDisplay_v2_3.
	/// </summary>
	[ComImport, Guid("64254E18-15F1-7035-B932-0D1255F9064E"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDisplay_v3_015 : IDualDisplay_v2_3
	{
		[DispId(0x11)] new bool SetTimeRange(string bsStart, string bsEnd);
		[DispId(0x6003000e)] new bool _xScroll(short nAmountToScroll, short fyAmountToScroll);
		[DispId(0x13)] new bool Minimize();
		[DispId(0x14)] new bool Maximize();
		[DispId(0x15)] new bool Restore();
		[DispId(0x16)] new void Close(object vArg);
		[DispId(0x17)] new void Refresh();
		[DispId(0x18)] new bool Copy();
		[DispId(0x19)] new bool Cut();
		[DispId(0x1a)] new bool Delete();
		[DispId(0x1b)] new void Paste();
		[DispId(0x1c)] new bool Revert();
		[DispId(0x60030008)] new void _xPrintOut([Optional] object varArg);
		[DispId(0x1e)] new void PrintPreview();
		[DispId(0x1f)] new bool SetViewPort(int nTop, int nLeft, int nHeight, int nWidth);
		[DispId(0x60030004)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x22)] new bool Save();
		[DispId(0x23)] new bool SaveAs(string szFileName, [Optional] pbpdFILEFORMAT vFileFormat);
		[DispId(0x25)] new void Activate();
		[DispId(0x26)] new void SetScrollBars(pbScrollBarStatus RunMode, pbScrollBarStatus BuildMode);
		[DispId(0x27)] new void GetScrollBars(out int RunMode, out int BuildMode);
		[DispId(0x1d)] new void PrintOut();
		[DispId(0x2d)] new void let_MouseIcon(IPictureDisp retval);
		[DispId(0x34)] new void RerouteSelectedConnectors();
		[DispId(0x12)] bool Scroll(int nAmountToScroll, int fyAmountToScroll);
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new int BackgroundColor { get; set; }
		[DispId(3)] new string EndTime { get; }
		[DispId(4)] new string StartTime { get; }
		[DispId(5)] new Entry Entry { get; }
		[DispId(6)] new int Height { get; set; }
		[DispId(7)] new int Left { get; set; }
		[DispId(8)] new int Top { get; set; }
		[DispId(9)] new int Width { get; set; }
		[DispId(0xc)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0xd)] new int ViewTop { get; }
		[DispId(0xe)] new int ViewLeft { get; }
		[DispId(0xf)] new int ViewHeight { get; }
		[DispId(0x10)] new int ViewWidth { get; }
		[DispId(0x28)] new object Zoom { get; set; }
		[DispId(0x29)] new string Path { get; }
		[DispId(0x2a)] new bool ReadOnly { get; set; }
		[DispId(0x2b)] new bool Modified { get; set; }
		[DispId(0x2c)] new bool IsPDI { get; }
		[DispId(0x20)] new Symbols Symbols { get; }
		[DispId(0x21)] new SelectedSymbols SelectedSymbols { get; }
		[DispId(0x24)] new OLEObjects OLEObjects { get; }
		[DispId(0x2d)] new IPictureDisp MouseIcon { get; set; }
		[DispId(0x2e)] new pbMousePointer MousePointer { get; set; }
		[DispId(0x2f)] new Datasets Datasets { get; }
		[DispId(0x30)] new PBNamedValues NamedValues { get; }
		[DispId(0x31)] new Layers Layers { get; }
		[DispId(0x32)] new ContextHandlers ContextHandlers { get; }
		[DispId(0x33)] new bool DisplayServerTimeZone { get; set; }
		[DispId(0x35)] new pbWindowState WindowState { get; }
		[DispId(0x36)] new bool EnableConnectorAttachments { get; set; }
		[DispId(0x37)] bool AutoEnableScripting { get; set; }
	}

	/// <summary>
	/// Each member carries new, in the same order as IDualDisplay_v3_015, so this interface adds no
	/// member and differs from its base only in its IID.
	/// </summary>
	[ComImport, Guid("E3D9CA59-C00B-E935-9E4A-166DDAA825AE"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDisplay_v3_2 : IDualDisplay_v3_015
	{
		[DispId(0x11)] new bool SetTimeRange(string bsStart, string bsEnd);
		[DispId(0x6003000e)] new bool _xScroll(short nAmountToScroll, short fyAmountToScroll);
		[DispId(0x13)] new bool Minimize();
		[DispId(0x14)] new bool Maximize();
		[DispId(0x15)] new bool Restore();
		[DispId(0x16)] new void Close(object vArg);
		[DispId(0x17)] new void Refresh();
		[DispId(0x18)] new bool Copy();
		[DispId(0x19)] new bool Cut();
		[DispId(0x1a)] new bool Delete();
		[DispId(0x1b)] new void Paste();
		[DispId(0x1c)] new bool Revert();
		[DispId(0x60030008)] new void _xPrintOut([Optional] object varArg);
		[DispId(0x1e)] new void PrintPreview();
		[DispId(0x1f)] new bool SetViewPort(int nTop, int nLeft, int nHeight, int nWidth);
		[DispId(0x60030004)] new object this[[Optional] object vArg] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x22)] new bool Save();
		[DispId(0x23)] new bool SaveAs(string szFileName, [Optional] pbpdFILEFORMAT vFileFormat);
		[DispId(0x25)] new void Activate();
		[DispId(0x26)] new void SetScrollBars(pbScrollBarStatus RunMode, pbScrollBarStatus BuildMode);
		[DispId(0x27)] new void GetScrollBars(out int RunMode, out int BuildMode);
		[DispId(0x1d)] new void PrintOut();
		[DispId(0x2d)] new void let_MouseIcon(IPictureDisp retval);
		[DispId(0x34)] new void RerouteSelectedConnectors();
		[DispId(0x12)] new bool Scroll(int nAmountToScroll, int fyAmountToScroll);
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new int BackgroundColor { get; set; }
		[DispId(3)] new string EndTime { get; }
		[DispId(4)] new string StartTime { get; }
		[DispId(5)] new Entry Entry { get; }
		[DispId(6)] new int Height { get; set; }
		[DispId(7)] new int Left { get; set; }
		[DispId(8)] new int Top { get; set; }
		[DispId(9)] new int Width { get; set; }
		[DispId(0xc)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0xd)] new int ViewTop { get; }
		[DispId(0xe)] new int ViewLeft { get; }
		[DispId(0xf)] new int ViewHeight { get; }
		[DispId(0x10)] new int ViewWidth { get; }
		[DispId(0x28)] new object Zoom { get; set; }
		[DispId(0x29)] new string Path { get; }
		[DispId(0x2a)] new bool ReadOnly { get; set; }
		[DispId(0x2b)] new bool Modified { get; set; }
		[DispId(0x2c)] new bool IsPDI { get; }
		[DispId(0x20)] new Symbols Symbols { get; }
		[DispId(0x21)] new SelectedSymbols SelectedSymbols { get; }
		[DispId(0x24)] new OLEObjects OLEObjects { get; }
		[DispId(0x2d)] new IPictureDisp MouseIcon { get; set; }
		[DispId(0x2e)] new pbMousePointer MousePointer { get; set; }
		[DispId(0x2f)] new Datasets Datasets { get; }
		[DispId(0x30)] new PBNamedValues NamedValues { get; }
		[DispId(0x31)] new Layers Layers { get; }
		[DispId(0x32)] new ContextHandlers ContextHandlers { get; }
		[DispId(0x33)] new bool DisplayServerTimeZone { get; set; }
		[DispId(0x35)] new pbWindowState WindowState { get; }
		[DispId(0x36)] new bool EnableConnectorAttachments { get; set; }
		[DispId(0x37)] new bool AutoEnableScripting { get; set; }
	}

	/// <summary>
	/// Standalone dock-window interface with slots in the DispId order 0x10001 to 0x1000f.
	/// </summary>
	[ComImport, Guid("8A3F159D-A7C5-2C3A-A5C8-53AE270CD4A3"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualDockWindow_v3_015
	{
		/// <summary>
		/// ActiveView is split into get_ActiveView and set_ActiveView because the getter returns
		/// PBView while the setter takes an IDispatch object, and one C# property can't have two
		/// types. Both share DispId 0x10001 and take two slots.
		/// </summary>
		[DispId(0x10001)] PBView get_ActiveView();
		[DispId(0x10001)] void set_ActiveView([MarshalAs(UnmanagedType.IDispatch)] object retval);
		[DispId(0x10002)] Application Application { get; }
		[DispId(0x10003)] bool Enabled { get; set; }
		[DispId(0x10004)] int Height { get; set; }
		[DispId(0x10005)] int Index { get; }
		[DispId(0x10006)] int Left { get; set; }
		[DispId(0x10007)] PBNamedValues NamedValues { get; }
		[DispId(0x10008)] object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10009)] pbDockPosition Position { get; set; }
		[DispId(0x1000a)] string Title { get; set; }
		[DispId(0x1000b)] int Top { get; set; }
		[DispId(0x1000c)] pbDockWindowType Type { get; }
		[DispId(0x1000d)] PBViews Views { get; }
		[DispId(0x1000e)] bool Visible { get; set; }
		[DispId(0x1000f)] int Width { get; set; }
	}

	/// <summary>
	/// This collection names its enumerator marshaler with MarshalTypeRef and typeof, so the
	/// compiler checks the type, whereas the other collections give it as a string.
	/// </summary>
	[ComImport, Guid("D7AE546D-F2FB-273D-8818-788E3E1E2E62"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualEntries : IEnumerable
	{
		/// <summary>
		/// Add, InsertBefore and InsertAfter return the new entry as IDispatch, not as Entry, so
		/// callers cast the result. The insert methods take an existing Entry as the position.
		/// </summary>
		[DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] object Add(string szLabel);
		[DispId(2)] void Remove(object vArg);
		[DispId(0)] Entry Item(object vSelector);
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] new System.Collections.IEnumerator GetEnumerator();
		[DispId(3)] [return: MarshalAs(UnmanagedType.IDispatch)] object InsertBefore(Entry pItemBefore, string szLabel);
		[DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] object InsertAfter(Entry pItemAfter, string szLabel);
		/// <summary>
		/// Count is the last slot even though its DispId 5 is lower than InsertBefore and
		/// InsertAfter would suggest.
		/// </summary>
		[DispId(5)] int Count { get; }
	}

	/// <summary>
	/// Repeats the eleven members of IDualEntry_v2_3 with new, in the same order, and adds none.
	/// </summary>
	[ComImport, Guid("94FAA971-B815-B63B-9C78-D5FD94C43E48"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualEntry : IDualEntry_v2_3
	{
		[DispId(1)] new Application Application { get; }
		[DispId(2)] new ProcBook Parent { get; }
		[DispId(3)] new int Type { get; }
		/// <summary>
		/// Label, with DispId 5, is declared before Execute, with DispId 4, and slots follow this
		/// line order, so sorting these lines by DispId would swap the two slots.
		/// </summary>
		[DispId(5)] new string Label { get; }
		/// <summary>
		/// varIsNew is a plain object and not Optional, so a C# caller must pass a value.
		/// </summary>
		[DispId(4)] new bool Execute(object varIsNew);
		[DispId(6)] new bool SetLabel(string lpszLabel);
		[DispId(7)] new short Level { get; }
		[DispId(8)] new string Action { get; }
		[DispId(9)] new string Directory { get; }
		[DispId(0xa)] new void SetLevel(short newLevel);
		[DispId(0xb)] new bool DefineAction(int lType, string lpszAction, string lpszDirectory);
	}

	/// <summary>
	/// Standalone entry interface. Its order is the one IDualEntry repeats, so both must change
	/// together.
	/// </summary>
	[ComImport, Guid("142D6B33-3936-263D-A2FA-3371EEB5A44B"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualEntry_v2_3
	{
		[DispId(1)] Application Application { get; }
		[DispId(2)] ProcBook Parent { get; }
		[DispId(3)] int Type { get; }
		[DispId(5)] string Label { get; }
		[DispId(4)] bool Execute(object varIsNew);
		[DispId(6)] bool SetLabel(string lpszLabel);
		[DispId(7)] short Level { get; }
		[DispId(8)] string Action { get; }
		[DispId(9)] string Directory { get; }
		[DispId(0xa)] void SetLevel(short newLevel);
		[DispId(0xb)] bool DefineAction(int lType, string lpszAction, string lpszDirectory);
	}

	/// <summary>
	/// Repeats the dataset members with new and adds UsedBy at the end. DispIds 5 to 9 name
	/// ServerName through ColumnName here, while IDualAddInDataset uses 5 to 8 for other members,
	/// so a DispId has meaning only within its own interface.
	/// </summary>
	[ComImport, Guid("95196191-3F7B-C935-8384-CA611E5E1112"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualExpressionDataset : IDualExpressionDataset_v2_3
	{
		[DispId(0x20001)] new Application Application { get; }
		[DispId(0x20002)] new Datasets Parent { get; }
		[DispId(0x20003)] new string Name { get; set; }
		[DispId(0x20004)] new string Description { get; set; }
		[DispId(0x20005)] new bool Stepped { get; set; }
		[DispId(0x20006)] new int RefreshInterval { get; set; }
		[DispId(0x20007)] new bool Visible { get; set; }
		[DispId(1)] new object DatasetProvider { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(2)] new DataPoints DataPoints { get; }
		[DispId(3)] new void Refresh();
		[DispId(4)] new void UpdateData(ADODB.Recordset RecordData, DataPoint DataPoint);
		[DispId(0x20008)] new int Type { get; }
		[DispId(0x20009)] new Placeholders Placeholders { get; }
		[DispId(0x2000a)] new Columns Columns { get; }
		[DispId(0x2000c)] new bool get_Valid(out string bstrError);
		[DispId(0x2000b)] new int Copy(string Name);
		[DispId(5)] new string ServerName { get; set; }
		[DispId(6)] new string Expression { get; set; }
		[DispId(7)] new string Interval { get; set; }
		[DispId(8)] new string SyncTime { get; set; }
		[DispId(9)] new string ColumnName { get; set; }
		[DispId(0x2000d)] void UsedBy(ref Symbols UsedBy);
	}

	/// <summary>
	/// Same members as IDualComposite_v2_3 but without the indexer and GroupedSymbols. From
	/// GetMultiState on, each slot is one lower than in the composite interface, and from Rotation
	/// on it is two lower.
	/// </summary>
	[ComImport, Guid("ECAE36DE-91DB-3E32-ABDE-4A875F3AA345"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualSymbol_v2_3
	{
		[DispId(0x10001)] int BackgroundColor { get; set; }
		[DispId(0x10002)] int FillColor { get; set; }
		[DispId(0x10003)] int LineColor { get; set; }
		[DispId(0x10004)] LineStyle LineStyle { get; }
		[DispId(0x10005)] Application Application { get; }
		[DispId(0x10006)] object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10007)] string EndTime { get; }
		[DispId(0x10008)] IDualFont Font { get; }
		[DispId(0x10009)] string Name { get; set; }
		[DispId(0x1000a)] object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1000b)] int PtCount { get; }
		[DispId(0x1000c)] string StartTime { get; }
		[DispId(0x1000d)] int Type { get; }
		[DispId(0x1000e)] bool IsMultiState { get; }
		[DispId(0x1000f)] bool GetCapability(int lCapabilityID);
		[DispId(0x10010)] string GetTagName(int lTagNumber);
		[DispId(0x10011)] object _xGetValue(object vrDate, object vrStatus);
		[DispId(0x10012)] bool SetName(string lpszName);
		[DispId(0x10013)] bool SetTimeRange(string lpszStartTime, string lpszEndTime);
		[DispId(-2147397625)] short _xTop { get; set; }
		[DispId(-2147397624)] short _xLeft { get; set; }
		[DispId(-2147397623)] short _xHeight { get; set; }
		[DispId(-2147397616)] short _xWidth { get; set; }
		[DispId(-2147397628)] bool Selected { get; set; }
		[DispId(0x10014)] MultiState GetMultiState();
		[DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)] object SetMultiState([MarshalAs(UnmanagedType.IDispatch)] object idisp);
		[DispId(0x10016)] bool MakeStatic();
		[DispId(0x10017)] bool DefineMSProperties();
		[DispId(0x10018)] object GetValue(out object vrDate, out object vrStatus);
		[DispId(0x10019)] short Rotation { get; set; }
		[DispId(-2147397626)] bool Visible { get; set; }
		[DispId(-2147397627)] bool Enabled { get; set; }
		[DispId(0x1001a)] bool EnableScript { get; set; }
		[DispId(0x1001b)] MultiState CreateMultiState(string TagName);
		[DispId(0x1001c)] bool Flip(pbFlipType FlipType);
	}

	/// <summary>
	/// Repeats the 35 members of IDualSymbol_v2_3 in order with new, and adds the same twelve
	/// members that IDualComposite_v3_015 adds, TypeModifier through GetPIValue.
	/// </summary>
	[ComImport, Guid("82C6DB0E-3FB3-4936-8FAB-92633F08A96C"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualSymbol_v3_015 : IDualSymbol_v2_3
	{
		[DispId(0x10001)] new int BackgroundColor { get; set; }
		[DispId(0x10002)] new int FillColor { get; set; }
		[DispId(0x10003)] new int LineColor { get; set; }
		[DispId(0x10004)] new LineStyle LineStyle { get; }
		[DispId(0x10005)] new Application Application { get; }
		[DispId(0x10006)] new object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10007)] new string EndTime { get; }
		[DispId(0x10008)] new IDualFont Font { get; }
		[DispId(0x10009)] new string Name { get; set; }
		[DispId(0x1000a)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1000b)] new int PtCount { get; }
		[DispId(0x1000c)] new string StartTime { get; }
		[DispId(0x1000d)] new int Type { get; }
		[DispId(0x1000e)] new bool IsMultiState { get; }
		[DispId(0x1000f)] new bool GetCapability(int lCapabilityID);
		[DispId(0x10010)] new string GetTagName(int lTagNumber);
		[DispId(0x10011)] new object _xGetValue(object vrDate, object vrStatus);
		[DispId(0x10012)] new bool SetName(string lpszName);
		[DispId(0x10013)] new bool SetTimeRange(string lpszStartTime, string lpszEndTime);
		[DispId(-2147397625)] new short _xTop { get; set; }
		[DispId(-2147397624)] new short _xLeft { get; set; }
		[DispId(-2147397623)] new short _xHeight { get; set; }
		[DispId(-2147397616)] new short _xWidth { get; set; }
		[DispId(-2147397628)] new bool Selected { get; set; }
		[DispId(0x10014)] new MultiState GetMultiState();
		[DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)] new object SetMultiState([MarshalAs(UnmanagedType.IDispatch)] object idisp);
		[DispId(0x10016)] new bool MakeStatic();
		[DispId(0x10017)] new bool DefineMSProperties();
		[DispId(0x10018)] new object GetValue(out object vrDate, out object vrStatus);
		[DispId(0x10019)] new short Rotation { get; set; }
		[DispId(-2147397626)] new bool Visible { get; set; }
		[DispId(-2147397627)] new bool Enabled { get; set; }
		[DispId(0x1001a)] new bool EnableScript { get; set; }
		[DispId(0x1001b)] new MultiState CreateMultiState(string TagName);
		[DispId(0x1001c)] new bool Flip(pbFlipType FlipType);
		[DispId(0x1001d)] string TypeModifier { get; set; }
		[DispId(0x1001e)] PBNamedValues NamedValues { get; }
		[DispId(0x1001f)] Layers Layers { get; }
		[DispId(0x10020)] ConnectionPoints ConnectionPoints { get; }
		[DispId(0x10021)] bool IsAttachedToConnector { get; }
		[DispId(0x10022)] bool IsConnected { get; }
		[DispId(0x10023)] Connectors GetConnectors();
		[DispId(0x10024)] SymbolAttachments SymbolAttachments { get; }
		[DispId(0x10025)] bool IsAttachedToSymbol { get; }
		[DispId(0x10026)] Symbol AttachedToSymbol { get; }
		[DispId(0x10027)] Symbol AttachedToConnector { get; }
		[DispId(0x10028)] [return: MarshalAs(UnmanagedType.IUnknown)] object GetPIValue();
	}

	/// <summary>
	/// Repeats IDualSymbol_v3_015 and adds int Top, Left, Height and Width with four consecutive
	/// negative DispIds, apart from those of the short _xTop, _xLeft, _xHeight and _xWidth. Both
	/// forms stay reachable.
	/// </summary>
	[ComImport, Guid("EAA0D16D-D579-9136-8E92-8C0E9985B74E"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualSymbol_v3_2 : IDualSymbol_v3_015
	{
		[DispId(0x10001)] new int BackgroundColor { get; set; }
		[DispId(0x10002)] new int FillColor { get; set; }
		[DispId(0x10003)] new int LineColor { get; set; }
		[DispId(0x10004)] new LineStyle LineStyle { get; }
		[DispId(0x10005)] new Application Application { get; }
		[DispId(0x10006)] new object Container { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x10007)] new string EndTime { get; }
		[DispId(0x10008)] new IDualFont Font { get; }
		[DispId(0x10009)] new string Name { get; set; }
		[DispId(0x1000a)] new object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(0x1000b)] new int PtCount { get; }
		[DispId(0x1000c)] new string StartTime { get; }
		[DispId(0x1000d)] new int Type { get; }
		[DispId(0x1000e)] new bool IsMultiState { get; }
		[DispId(0x1000f)] new bool GetCapability(int lCapabilityID);
		[DispId(0x10010)] new string GetTagName(int lTagNumber);
		[DispId(0x10011)] new object _xGetValue(object vrDate, object vrStatus);
		[DispId(0x10012)] new bool SetName(string lpszName);
		[DispId(0x10013)] new bool SetTimeRange(string lpszStartTime, string lpszEndTime);
		[DispId(-2147397625)] new short _xTop { get; set; }
		[DispId(-2147397624)] new short _xLeft { get; set; }
		[DispId(-2147397623)] new short _xHeight { get; set; }
		[DispId(-2147397616)] new short _xWidth { get; set; }
		[DispId(-2147397628)] new bool Selected { get; set; }
		[DispId(0x10014)] new MultiState GetMultiState();
		[DispId(0x10015)] [return: MarshalAs(UnmanagedType.IDispatch)] new object SetMultiState([MarshalAs(UnmanagedType.IDispatch)] object idisp);
		[DispId(0x10016)] new bool MakeStatic();
		[DispId(0x10017)] new bool DefineMSProperties();
		[DispId(0x10018)] new object GetValue(out object vrDate, out object vrStatus);
		[DispId(0x10019)] new short Rotation { get; set; }
		[DispId(-2147397626)] new bool Visible { get; set; }
		[DispId(-2147397627)] new bool Enabled { get; set; }
		[DispId(0x1001a)] new bool EnableScript { get; set; }
		[DispId(0x1001b)] new MultiState CreateMultiState(string TagName);
		[DispId(0x1001c)] new bool Flip(pbFlipType FlipType);
		[DispId(0x1001d)] new string TypeModifier { get; set; }
		[DispId(0x1001e)] new PBNamedValues NamedValues { get; }
		[DispId(0x1001f)] new Layers Layers { get; }
		[DispId(0x10020)] new ConnectionPoints ConnectionPoints { get; }
		[DispId(0x10021)] new bool IsAttachedToConnector { get; }
		[DispId(0x10022)] new bool IsConnected { get; }
		[DispId(0x10023)] new Connectors GetConnectors();
		[DispId(0x10024)] new SymbolAttachments SymbolAttachments { get; }
		[DispId(0x10025)] new bool IsAttachedToSymbol { get; }
		[DispId(0x10026)] new Symbol AttachedToSymbol { get; }
		[DispId(0x10027)] new Symbol AttachedToConnector { get; }
		[DispId(0x10028)] [return: MarshalAs(UnmanagedType.IUnknown)] new object GetPIValue();
		/// <summary>
		/// The int forms carry positions beyond the -32768 to 32767 range of the short properties.
		/// </summary>
		[DispId(-2147397632)] int Top { get; set; }
		[DispId(-2147397631)] int Left { get; set; }
		[DispId(-2147397630)] int Height { get; set; }
		[DispId(-2147397629)] int Width { get; set; }
	}

	/// <summary>
	/// Symbol collection with two ways to add: _xAdd takes only a type and returns IDispatch, while
	/// Add takes a type plus an optional ProgID and returns Symbol.
	/// </summary>
	[ComImport, Guid("C08D155D-B429-283A-B754-BB0C1E908A6C"), TypeLibType(FHidden | FDual | FDispatchable)]
	public interface IDualSymbols_v2_1 : IEnumerable
	{
		[DispId(0x6003000d)] [return: MarshalAs(UnmanagedType.IDispatch)] object _xAdd(pbSYMBOLTYPE lType);
		/// <summary>
		/// Remove returns bool here, while the Remove of Attachments, Columns and Entries returns
		/// nothing.
		/// </summary>
		[DispId(2)] bool Remove(object vArg);
		[DispId(0)] Symbol Item(object vSelector);
		[DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] new IEnumerator GetEnumerator();
		[DispId(1)] Symbol Add(pbSYMBOLTYPE lType, [Optional] object ProgID);
		/// <summary>
		/// Count is declared last with DispId 0x20002. Its slot comes after Add, whatever its
		/// number.
		/// </summary>
		[DispId(0x20002)] int Count { get; }
	}
}
