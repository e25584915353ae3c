/*
 * Declares managed views of COM dual interfaces for an application object and an add-in data set,
 * through which .NET code calls into a COM server. The members are interface slots with no managed
 * body: the runtime forwards each call to the COM object's vtable, and each DispId serves callers
 * that bind by name through IDispatch. IDualApplication repeats each member of
 * IDualApplication_v2_0 with the same id and adds members with ids 24 to 40. The add-in data set
 * interface splits its ids between a 131073-based group and small ids 1 to 7. None of these types
 * keeps state of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PBObjLib
{
	/// <summary>
	/// Member order is the vtable order of the dual interface, and each DispId must match the type
	/// library. Keep both unchanged, because early-bound callers use the slot and late-bound
	/// callers use the id.
	/// </summary>
	[ComImport, Guid("3B810F66-F689-11CF-9E3D-00AA003DE8D7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface IDualApplication_v2_0
	{
		/// <summary>
		/// Returns the active ProcBook as an interface pointer, which the runtime wraps in a
		/// callable wrapper. The signature does not preserve the HRESULT, so a failing HRESULT from
		/// the server is thrown as a COMException instead of being returned.
		/// </summary>
		[DispId(1)]
		ProcBook ActiveProcBook
		{
			// InternalCall with MethodCodeType.Runtime leaves the body to the runtime, which
			// forwards the call to the COM object. The property and its getter carry the same
			// DispId, so change both together.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1)]
			get;
		}

		/// <summary>
		/// Display is a typed result, so early-bound callers reach its members without a cast,
		/// unlike Font and VBE, which come back as IDispatch.
		/// </summary>
		[DispId(2)]
		Display ActiveDisplay
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2)]
			get;
		}

		/// <summary>
		/// Caption is a VARIANT in both directions. The getter may return any VARIANT type, so
		/// check the runtime type of the result. The setter accepts any value the marshaler can
		/// turn into a VARIANT; for example, a C# string becomes VT_BSTR.
		/// </summary>
		[DispId(3)]
		object Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(3)]
			get;
			// The value is marshaled In only, so changes the server makes to the VARIANT are not
			// copied back to the caller.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(3)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(4)]
		string Version
		{
			// The marshaler copies the returned BSTR into a managed string and frees the native
			// one, so the caller has nothing to release.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(4)]
			get;
		}

		/// <summary>
		/// A COM VARIANT_BOOL is marshalled to bool here, with nonzero read as true.
		/// </summary>
		[DispId(5)]
		bool Redraw
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(5)]
			get;
			// A C# true is sent as VARIANT_TRUE (-1) and false is sent as 0.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(5)]
			[param: In]
			set;
		}

		[DispId(6)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			get;
		}

		/// <summary>
		/// Parent is typed as Application, the same type that the Application property returns.
		/// </summary>
		[DispId(7)]
		Application Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			get;
		}

		/// <summary>
		/// EnableLogging is a 16-bit value, not a bool. Keep it as short so the slot signature
		/// matches.
		/// </summary>
		[DispId(8)]
		short EnableLogging
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(8)]
			get;
			// A C# int constant such as 1 fits in a short and converts implicitly. An int variable
			// needs an explicit (short) cast, which wraps values outside -32768 to 32767 in an
			// unchecked context.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(8)]
			[param: In]
			set;
		}

		/// <summary>
		/// LastErrorCode and LastErrorMessage are read-only here and can be read after a call that
		/// returned false.
		/// </summary>
		[DispId(9)]
		int LastErrorCode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		string LastErrorMessage
		{
			// The message is copied out of a BSTR like the other string properties, so a null BSTR
			// from the server arrives as a null string.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(10)]
			get;
		}

		[DispId(11)]
		string FullName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(11)]
			get;
		}

		[DispId(12)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12)]
			get;
		}

		/// <summary>
		/// Visible is a read-write VARIANT_BOOL, marshaled the same way as Redraw.
		/// </summary>
		[DispId(13)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(13)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(13)]
			[param: In]
			set;
		}

		/// <summary>
		/// Font returns a bare IDispatch, so its members can only be reached through late binding
		/// or a cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Font([In] int wFont);
		/// <summary>
		/// Severity is a plain int. Module and message are sent as BSTRs, and the bool result
		/// reports whether the entry was logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
		bool LogMessage([In] int wSeverity, [MarshalAs(UnmanagedType.BStr), In] string bsModule, [In] [MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
		/// <summary>
		/// Maximize, Minimize and Restore return their bool as the COM retval. A failing HRESULT
		/// throws an exception instead of producing false, so callers need to handle both a false
		/// result and an exception.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Maximize();
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Minimize();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
		bool Restore();
		/// <summary>
		/// Quit has no result value, so an exception from a failing HRESULT is its only failure
		/// signal.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Quit();
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool Refresh();

		/// <summary>
		/// This hidden indexer takes the DispId of a property getter. IndexerName gives the indexer
		/// the name _xProcBooks, and the optional VARIANT argument lets it be called with or
		/// without an index.
		/// </summary>
		[IndexerName("_xProcBooks"), DispId(1610809345)]
		object this[[Optional, In, MarshalAs(UnmanagedType.Struct)] object vArg]
		{
			// The ids 1610809345 and 1610809346 of this getter and get__xDisplays are consecutive
			// and lie far above the 1 to 23 range of the named members. Late-bound callers find
			// each member only by its id, so keep each id with its member.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809345), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// The property accessor is declared as a plain method marked SpecialName, so it keeps its
		/// getter DispId while being called as get__xDisplays(arg).
		/// </summary>
		[DispId(1610809346), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__xDisplays([Optional, In, MarshalAs(UnmanagedType.Struct)] object vArg);
		/// <summary>
		/// VBE is exposed only as IDispatch.
		/// </summary>
		[DispId(23)]
		object VBE
		{
			// VBE is marshaled as IDispatch, so the result is typed only as object.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(23)]
			get;
		}
	}

	/// <summary>
	/// This GUID differs from the one on IDualApplication_v2_0. Casting a COM object to either
	/// interface performs a QueryInterface for that exact id, and an object that does not answer it
	/// makes the cast throw InvalidCastException.
	/// </summary>
	[ComImport, Guid("D7C84FF9-3BDE-45C8-B775-F4C161DCAAE9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface IDualApplication : IDualApplication_v3_6
	{
		/// <summary>
		/// Each member is marked new, which in C# hides any inherited member of the same name. The
		/// DispId and signature are copied unchanged, so late-bound calls made through either
		/// declaration use the same id.
		/// </summary>
		[DispId(1)]
		new ProcBook ActiveProcBook
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1)]
			get;
		}

		[DispId(2)]
		new Display ActiveDisplay
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2)]
			get;
		}

		[DispId(3)]
		new object Caption
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(3)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(4)]
		new string Version
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		new bool Redraw
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(5)]
			[param: In]
			set;
		}

		[DispId(6)]
		new Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			get;
		}

		[DispId(7)]
		new Application Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			get;
		}

		[DispId(8)]
		new short EnableLogging
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(8)]
			[param: In]
			set;
		}

		[DispId(9)]
		new int LastErrorCode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		new string LastErrorMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(10)]
			get;
		}

		[DispId(11)]
		new string FullName
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(11)]
			get;
		}

		[DispId(12)]
		new string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(12)]
			get;
		}

		[DispId(13)]
		new bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(13)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(13)]
			[param: In]
			set;
		}

		/// <summary>
		/// The attributes are listed in a different order than in IDualApplication_v2_0. Attribute
		/// order carries no meaning in C#, so only the DispId and the signature have to match.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		new object Font([In] int wFont);
		/// <summary>
		/// Both strings are BSTRs, so swapping module and message at a call site still compiles and
		/// sends each value into the other's slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
		new bool LogMessage([In] int wSeverity, [In] [MarshalAs(UnmanagedType.BStr)] string bsModule, [In] [MarshalAs(UnmanagedType.BStr)] string bsLogMessage);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Maximize();
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Minimize();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
		new bool Restore();
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Quit();
		/// <summary>
		/// Refresh reports its outcome as a bool retval, and a failing HRESULT throws an exception
		/// instead.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool Refresh();

		[DispId(1610809345)]
		new object this[[Optional, In, MarshalAs(UnmanagedType.Struct)] object vArg]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809345), TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		new object get__xDisplays([Optional, MarshalAs(UnmanagedType.Struct), In] object vArg);

		[DispId(23)]
		new object VBE
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(23)]
			get;
		}

		/// <summary>
		/// FullScreen, RunMode and StatusBar, with ids 24 to 26, are read-write VARIANT_BOOL flags.
		/// They are the first members beyond those declared in IDualApplication_v2_0.
		/// </summary>
		[DispId(24)]
		new bool FullScreen
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(24)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(24)]
			[param: In]
			set;
		}

		[DispId(25)]
		new bool RunMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(25)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(25)]
			[param: In]
			set;
		}

		[DispId(26)]
		new bool StatusBar
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(26)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(26)]
			[param: In]
			set;
		}

		/// <summary>
		/// Addins comes back as IDispatch, while Datasets, ProcBooks and Displays are typed
		/// interfaces, so only Addins needs late binding or a cast to reach its members.
		/// </summary>
		[DispId(27)]
		new object Addins
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(27)]
			get;
		}

		[DispId(28)]
		new Datasets Datasets
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(28)]
			get;
		}

		/// <summary>
		/// The ids in this stretch do not ascend (30, 33, 29, 34, 31, 32, 36, 37, 35, 38, 39).
		/// Declaration order fixes the vtable slots, so do not sort these members by id.
		/// </summary>
		[DispId(30)]
		new ProcBooks ProcBooks
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(30)]
			get;
		}

		[DispId(33)]
		new Displays Displays
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(33)]
			get;
		}

		/// <summary>
		/// FHidden removes Publish from type library browsers only. It still holds its vtable slot
		/// at this position and can be called early-bound. Both paths are BSTRs passed In.
		/// </summary>
		[DispId(29), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new void Publish([In] [MarshalAs(UnmanagedType.BStr)] string LocalPath, [In] [MarshalAs(UnmanagedType.BStr)] string URLLocation);

		[DispId(34)]
		new PBCommandBars CommandBars
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(34)]
			get;
		}
		/// <summary>
		/// Optional VARIANT parameters left out by a C# caller are passed as Type.Missing, which
		/// COM receives as a missing argument. The result is also a VARIANT, so callers must check
		/// its runtime type before casting.
		/// </summary>
		[DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object GetSaveAsFilename([Optional, MarshalAs(UnmanagedType.Struct), In] object InitialFilename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFilter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);
		/// <summary>
		/// Same VARIANT rules as GetSaveAsFilename. Keep the parameters in this order because the
		/// type library binds them by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(32)]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object GetOpenFilename([Optional, In, MarshalAs(UnmanagedType.Struct)] object FileFilter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FilterIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title);

		[DispId(36)]
		new PBDockWindows DockWindows
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(36)]
			get;
		}

		[DispId(37)]
		new ContextHandlers ContextHandlers
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(37)]
			get;
		}
		/// <summary>
		/// The translated text comes back through the out BSTR. The bool result reports whether the
		/// translation took place, so read translatedString only when it is true.
		/// </summary>
		[DispId(35), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new bool TranslateAPITimeString([In] [MarshalAs(UnmanagedType.BStr)] string inString, [MarshalAs(UnmanagedType.BStr)] out string translatedString);

		/// <summary>
		/// pbTimeFormat is an enum, so the server's integer is returned as that enum. A number with
		/// no named member still arrives, as a bare numeric enum value.
		/// </summary>
		[DispId(38)]
		new pbTimeFormat TimeFormat
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(38)]
			get;
		}

		/// <summary>
		/// ReadyState is a plain int with no enum type, so callers compare it with raw numbers.
		/// </summary>
		[DispId(39)]
		new int ReadyState
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispId(39)]
			get;
		}

		/// <summary>
		/// 0x28 is 40, the next id after ReadyState's 39. KeepSnapshots is read-only, and its
		/// VARIANT_BOOL result reads as a bool.
		/// </summary>
		[DispId(0x28)] bool KeepSnapshots { get; }
	}

	/// <summary>
	/// Members fall into two id groups. The first, 131073 to 131083, covers properties and Copy,
	/// which also appear with the same ids on IDualODBCDataset_v2_3 and IDualPISummaryDataset. The
	/// second, 1 to 7, covers members of this add-in kind. The two groups are independent, so keep
	/// each id paired with its member.
	/// </summary>
	[ComImport, Guid("1973A305-3A1F-46A2-B95A-53E423B876FA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface IDualAddInDataset_v3_6 : IDualAddInDataset_v2_2
	{
		[DispId(131073)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131073)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Parent is typed as Datasets here, not as Application the way it is on the application
		/// interfaces.
		/// </summary>
		[DispId(131074)]
		Datasets Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131074)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(131075)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131075)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131075)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(131076)]
		string Description
		{
			[DispId(131076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131076)]
			set;
		}

		[DispId(131077)]
		bool Stepped
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131077)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131077)]
			[param: In]
			set;
		}

		[DispId(131078)]
		int RefreshInterval
		{
			[DispId(131078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131078)]
			set;
		}

		[DispId(131079)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131079)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131079)]
			set;
		}

		/// <summary>
		/// The provider comes back only as IDispatch, so its members need late binding or a cast.
		/// </summary>
		[DispId(1)]
		object DatasetProvider
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2)]
		DataPoints DataPoints
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Refresh returns void here, unlike the bool Refresh on the application interfaces, so a
		/// failed refresh can only surface as an exception from a failing HRESULT.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Refresh();
		/// <summary>
		/// The Recordset is passed as an ADODB interface pointer, so callers need the ADODB interop
		/// assembly. The DataPoint receives the update.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void UpdateData([In] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [MarshalAs(UnmanagedType.Interface), In] DataPoint DataPoint);

		/// <summary>
		/// Type is a read-only int, not an enum, so callers compare it with raw numbers.
		/// </summary>
		[DispId(131080)]
		int Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131080)]
			get;
		}

		/// <summary>
		/// Placeholders and Columns are typed, read-only interfaces on the shared 131073-based ids.
		/// </summary>
		[DispId(131081)]
		Placeholders Placeholders
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131081)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(131082)]
		Columns Columns
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131082)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Copy takes the name for the new dataset and returns an int status.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(131083)]
		int Copy([MarshalAs(UnmanagedType.BStr), In] string Name);

		/// <summary>
		/// HasConfiguration and HasPlaceholderConfiguration are ints, not bools. Keep them as int
		/// so the slot signature matches.
		/// </summary>
		[DispId(5)]
		int HasConfiguration
		{
			// C# has no implicit conversion from int to bool, so test the result against zero, as
			// in HasConfiguration != 0.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
			get;
		}

		/// <summary>
		/// HasPlaceholderConfiguration is read-only like HasConfiguration and is tested against
		/// zero the same way.
		/// </summary>
		[DispId(6)]
		int HasPlaceholderConfiguration
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
			get;
		}

		/// <summary>
		/// Values are passed as a bare IUnknown rather than a typed interface, so any COM object
		/// can be passed here and the receiver decides its type.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void PISDKUpdateData([MarshalAs(UnmanagedType.IUnknown), In] object values, [MarshalAs(UnmanagedType.Interface), In] DataPoint DataPoint);
	}
}
