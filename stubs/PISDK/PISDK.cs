// Part of the PI data stand-in: the PI SDK interfaces first declared in SvgConverter (moved here).
namespace PISDK
{

	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using PISDKCommon;

	/// <summary>
	/// The values start at 1 and follow the alphabetical order of the attribute names given in the
	/// summaries, except that PtClassRev (36) comes before PtClassName (37). They are passed to PointAttributes.CommonAttribute as a fast alternative to
	/// looking an attribute up by its name string.
	/// </summary>
	public enum CommonAttributeConstants
	{
		/// <summary>
		/// "Archiving".
		/// </summary>
		cmnatrArchiving = 1,
		/// <summary>
		/// "ChangeDate".
		/// </summary>
		cmnatrChangeDate = 2,
		/// <summary>
		/// "Changer".
		/// </summary>
		cmnatrChanger = 3,
		/// <summary>
		/// "CompDev".
		/// </summary>
		cmnatrCompDev = 4,
		/// <summary>
		/// "CompDevPercent".
		/// </summary>
		cmnatrCompDevPercent = 5,
		/// <summary>
		/// "CompMax".
		/// </summary>
		cmnatrCompMax = 6,
		/// <summary>
		/// "CompMin".
		/// </summary>
		cmnatrCompMin = 7,
		/// <summary>
		/// "Compressing".
		/// </summary>
		cmnatrCompressing = 8,
		/// <summary>
		/// "Convers".
		/// </summary>
		cmnatrConvers = 9,
		/// <summary>
		/// "CreationDate".
		/// </summary>
		cmnatrCreationDate = 10,
		/// <summary>
		/// "Creator".
		/// </summary>
		cmnatrCreator = 11,
		/// <summary>
		/// "DataAccess".
		/// </summary>
		cmnatrDataAccess = 12,
		/// <summary>
		/// "DataGroup".
		/// </summary>
		cmnatrDataGroup = 13,
		/// <summary>
		/// "DataOwner".
		/// </summary>
		cmnatrDataOwner = 14,
		/// <summary>
		/// "Descriptor".
		/// </summary>
		cmnatrDescriptor = 15,
		/// <summary>
		/// "DigitalSet".
		/// </summary>
		cmnatrDigitalSet = 16,
		/// <summary>
		/// "DisplayDigits".
		/// </summary>
		cmnatrDisplayDigits = 17,
		/// <summary>
		/// "EngUnits".
		/// </summary>
		cmnatrEngUnits = 18,
		/// <summary>
		/// "ExcDev".
		/// </summary>
		cmnatrExcDev = 19,
		/// <summary>
		/// "ExcDevPercent".
		/// </summary>
		cmnatrExcDevPercent = 20,
		/// <summary>
		/// "ExcMax".
		/// </summary>
		cmnatrExcMax = 21,
		/// <summary>
		/// "ExcMin".
		/// </summary>
		cmnatrExcMin = 22,
		/// <summary>
		/// "ExDesc".
		/// </summary>
		cmnatrExDesc = 23,
		/// <summary>
		/// "FilterCode".
		/// </summary>
		cmnatrFilterCode = 24,
		/// <summary>
		/// "InstrumentTag".
		/// </summary>
		cmnatrInstrumentTag = 25,
		/// <summary>
		/// "Location1".
		/// </summary>
		cmnatrLocation1 = 26,
		/// <summary>
		/// "Location2".
		/// </summary>
		cmnatrLocation2 = 27,
		/// <summary>
		/// "Location3".
		/// </summary>
		cmnatrLocation3 = 28,
		/// <summary>
		/// "Location4".
		/// </summary>
		cmnatrLocation4 = 29,
		/// <summary>
		/// "Location5".
		/// </summary>
		cmnatrLocation5 = 30,
		/// <summary>
		/// "PointID".
		/// </summary>
		cmnatrPointID = 31,
		/// <summary>
		/// "PointSource".
		/// </summary>
		cmnatrPointSource = 32,
		/// <summary>
		/// "PointType".
		/// </summary>
		cmnatrPointType = 33,
		/// <summary>
		/// "PtAccess".
		/// </summary>
		cmnatrPtAccess = 34,
		/// <summary>
		/// "PtClassID".
		/// </summary>
		cmnatrPtClassID = 35,
		/// <summary>
		/// "PtClassRev".
		/// </summary>
		cmnatrPtClassRev = 36,
		/// <summary>
		/// "PtClassName".
		/// </summary>
		cmnatrPtClassName = 37,
		/// <summary>
		/// "PtGroup".
		/// </summary>
		cmnatrPtGroup = 38,
		/// <summary>
		/// "PtOwner".
		/// </summary>
		cmnatrPtOwner = 39,
		/// <summary>
		/// "RecNo".
		/// </summary>
		cmnatrRecNo = 40,
		/// <summary>
		/// "Scan".
		/// </summary>
		cmnatrScan = 41,
		/// <summary>
		/// "Shutdown".
		/// </summary>
		cmnatrShutdown = 42,
		/// <summary>
		/// "SourceTag".
		/// </summary>
		cmnatrSourceTag = 43,
		/// <summary>
		/// "Span".
		/// </summary>
		cmnatrSpan = 44,
		/// <summary>
		/// "SquareRoot".
		/// </summary>
		cmnatrSquareRoot = 45,
		/// <summary>
		/// "SrcPtID".
		/// </summary>
		cmnatrSrcPtID = 46,
		/// <summary>
		/// "Step".
		/// </summary>
		cmnatrStep = 47,
		/// <summary>
		/// "Tag".
		/// </summary>
		cmnatrTag = 48,
		/// <summary>
		/// "TotalCode".
		/// </summary>
		cmnatrTotalCode = 49,
		/// <summary>
		/// "TypicalValue".
		/// </summary>
		cmnatrTypicalValue = 50,
		/// <summary>
		/// "UserInt1".
		/// </summary>
		cmnatrUserInt1 = 51,
		/// <summary>
		/// "UserInt2".
		/// </summary>
		cmnatrUserInt2 = 52,
		/// <summary>
		/// "UserReal1".
		/// </summary>
		cmnatrUserReal1 = 53,
		/// <summary>
		/// "UserReal2".
		/// </summary>
		cmnatrUserReal2 = 54,
		/// <summary>
		/// "Zero".
		/// </summary>
		cmnatrZero = 55,
	}

	/// <summary>
	/// DefaultMember Name lets late-bound code read a state's name without naming the property.
	/// Code holds the numeric value of the state.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("E56BEEA7-60FB-11D1-BD64-0060B0290178")]
	[DefaultMember("Name")]
	public interface DigitalState
	{
		[System.Runtime.InteropServices.DispId(0)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		[System.Runtime.InteropServices.DispId(1)]
		int Code
		{
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	/// This interface is IUnknown-only, so calls bind by vtable slot and never by DispId. The order
	/// of its members therefore has to match the native layout, and the DispId attribute is ignored
	/// for binding.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.Guid("D98D7924-FC97-4131-9853-9D112B6F9728")]
	[DefaultMember("Restorer")]
	public interface IPIGlobalRestorer
	{
		[System.Runtime.InteropServices.DispId(0)]
		PISDKCommon.PIGlobalRestorer Restorer
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// DispIds skip from 2 to 8, so only the members this add-in uses are declared. The remaining
	/// ones stay at their native numbers and are not reachable through this type.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("72AE6733-602E-11D1-BD64-0060B0290178")]
	[DefaultMember("Name")]
	public interface PIPoint
	{
		[System.Runtime.InteropServices.DispId(0)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// PointType is needed before reading a value, because digital points are read through
		/// state sets and other types are not.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		PointTypeConstants PointType
		{
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// PathName holds the full path including the server, while Name holds only the tag, so
		/// PathName is the one that tells points on different servers apart.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		string PathName
		{
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// The point's archive: summaries of its archived values.
		/// </summary>
		PIData Data
		{
			get;
		}
		[System.Runtime.InteropServices.DispId(8)]
		PointAttributes PointAttributes
		{
			[System.Runtime.InteropServices.DispId(8)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		Server Server
		{
			get;
		}
	}

	/// <summary>
	/// Points are indexed by tag name. An unknown name is reported by the COM server as an
	/// exception rather than a null result.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("72AE6732-602E-11D1-BD64-0060B0290178")]
	public interface PIPoints : System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispId(0)]
		PIPoint this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string key]
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Value travels as a VARIANT. Its runtime type follows the attribute, for example a string for
	/// Descriptor and a number for Zero or Span.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("72AE673D-602E-11D1-BD64-0060B0290178")]
	[DefaultMember("Value")]
	public interface PointAttribute
	{
		[System.Runtime.InteropServices.DispId(0)]
		object Value
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
			// Value is writable, but how far a change persists depends on the SDK; nothing in this
			// declaration saves it.
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			set;
		}
	}

	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("72AE6738-602E-11D1-BD64-0060B0290178")]
	public interface PointAttributes : System.Collections.IEnumerable
	{
		/// <summary>
		/// Attributes can be read by name through the indexer, or by constant through
		/// CommonAttribute. Both return the same kind of PointAttribute.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		PointAttribute this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string key]
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The parameter name comes from the type library and is kept as it is. Only its position
		/// and type matter for the call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(10)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		PointAttribute CommonAttribute([System.Runtime.InteropServices.In] CommonAttributeConstants __MIDL__PointAttributes0000);
		/// <summary>
		/// Every attribute of the point, by name.
		/// </summary>
		PISDKCommon.NamedValues GetAttributes();
	}

	/// <summary>
	/// The values are not in ascending order and are not dense. Digital is 101 and Timestamp is
	/// 104, so checks have to compare named constants, never ranges.
	/// </summary>
	public enum PointTypeConstants
	{
		/// <summary>
		/// "Null".
		/// </summary>
		pttypNull = 0,
		/// <summary>
		/// "Float32".
		/// </summary>
		pttypFloat32 = 12,
		/// <summary>
		/// "Digital".
		/// </summary>
		pttypDigital = 101,
		/// <summary>
		/// "Int32".
		/// </summary>
		pttypInt32 = 8,
		/// <summary>
		/// "Timestamp".
		/// </summary>
		pttypTimestamp = 104,
		/// <summary>
		/// "String".
		/// </summary>
		pttypString = 105,
		/// <summary>
		/// "Float16".
		/// </summary>
		pttypFloat16 = 11,
		/// <summary>
		/// "Float64".
		/// </summary>
		pttypFloat64 = 13,
		/// <summary>
		/// "Int16".
		/// </summary>
		pttypInt16 = 6,
		/// <summary>
		/// "Blob".
		/// </summary>
		pttypBlob = 102,
		pttypInt64 = 106,
		pttypUnsignedInt16 = 107,
		pttypUnsignedInt32 = 108,
		pttypUnsignedInt64 = 109,
	}

	/// <summary>
	/// DispIds 1 and 3 to 8 are left out. Connected reports the current link state only, and
	/// reading PIPoints or StateSets while it is false depends on the SDK.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("3BCB2DC6-5F66-11D1-BD64-0060B0290178")]
	[DefaultMember("Name")]
	public interface Server
	{
		[System.Runtime.InteropServices.DispId(0)]
		string Name
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// This can be false for a server that is listed in Servers, so code should check it before
		/// querying points.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		bool Connected
		{
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		[System.Runtime.InteropServices.DispId(9)]
		PIPoints PIPoints
		{
			[System.Runtime.InteropServices.DispId(9)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(10)]
		StateSets StateSets
		{
			[System.Runtime.InteropServices.DispId(10)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		PITimeServer.PITimeZoneInfo PITimeZoneInfo
		{
			get;
		}
		PIModuleDB PIModuleDB
		{
			get;
		}
		/// <summary>The points whose tag matches the where clause's tag mask (tag = 'mask'; * any text, ? one character, any case).</summary>
		PointList GetPoints(string whereClause);
	}

	/// <summary>
	/// Servers are indexed by name. DefaultServer is both readable and settable, and setting it
	/// changes which server is used by any code that relies on the default.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("3BCB2DC3-5F66-11D1-BD64-0060B0290178")]
	public interface Servers : System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispId(0)]
		Server this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string key]
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(2)]
		Server DefaultServer
		{
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
	}

	/// <summary>
	/// Count and the indexer give random access. The key is a VARIANT, so both an int code and a
	/// string name can be passed.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("E56BEEA6-60FB-11D1-BD64-0060B0290178")]
	public interface StateSet : System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispId(1)]
		int Count
		{
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// A numeric key selects a state by its position or code as the SDK defines it, not
		/// necessarily from zero, so looping from 0 to Count - 1 needs care.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		DigitalState this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object key]
		{
			[System.Runtime.InteropServices.DispId(0)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard enumerator id. The custom marshaler turns the COM IEnumVARIANT
		/// into an IEnumerator, which is what makes foreach work on a state set. The new keyword
		/// hides IEnumerable.GetEnumerator so that this DispId is the one that gets used.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
