/*
 * Declares managed views of COM types from the PBObjLib type library. IDualSymbol reads and sets a
 * drawing symbol's colors, position, size, visibility, name and rotation, and hands out related
 * objects such as its font, line style, layers and multistate. Four enums give the integer codes
 * used for flipping, symbol kinds, window state and tag info kinds. No member has a managed body:
 * each call is forwarded by the runtime to the COM object, by vtable slot or by dispatch id.
 * Member order, ids and marshaling attributes must therefore match the library's own definition.
 */
namespace PBObjLib
{

	/// <summary>
	/// Интерфейс объекта Symbol
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("64F2E871-99CE-4A52-9648-42C9DCA7856B")]
	[System.Runtime.InteropServices.TypeIdentifier()]
	public interface IDualSymbol : IDualSymbol_v3_2
	{
		/// <summary>
		/// Цвет фона объекта.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65537)]
		int BackgroundColor
		{
			// The getter and setter carry the same dispatch id as the property. The interface has
			// no InterfaceType attribute, so it defaults to dual, and late-bound IDispatch calls
			// reach the same member as vtable calls.
			[System.Runtime.InteropServices.DispId(65537)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// In marshals the value only into the COM object; nothing is copied back to the caller
			// after the set.
			[System.Runtime.InteropServices.DispId(65537)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Цвет заливки объекта.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65538)]
		int FillColor
		{
			// As with BackgroundColor, the color is a plain 32-bit int passed through unchanged;
			// no conversion happens on the managed side.
			[System.Runtime.InteropServices.DispId(65538)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(65538)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// For a dual interface, declaration order fixes vtable slots, so moving or removing this
		/// property would shift every member declared after it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65539)]
		int LineColor
		{
			[System.Runtime.InteropServices.DispId(65539)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(65539)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// Only a getter is declared, so managed code can obtain the line style object but cannot
		/// assign a different one through this property.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65540)]
		LineStyle LineStyle
		{
			// Marshaled as an interface pointer, so the caller gets a runtime callable wrapper
			// around the COM object.
			[System.Runtime.InteropServices.DispId(65540)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Dispatch ids need not be consecutive. Each must equal the id the COM object publishes
		/// for this member, or late-bound calls fail.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65544)]
		IDualFont Font
		{
			[System.Runtime.InteropServices.DispId(65544)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(65545)]
		string Name
		{
			// The returned BSTR is converted to a managed string and released by the marshaler, so
			// the caller has nothing to free.
			[System.Runtime.InteropServices.DispId(65545)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The managed string is converted to a BSTR for the duration of the call only.
			[System.Runtime.InteropServices.DispId(65545)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispId(65546)]
		object Parent
		{
			// Returned through IDispatch and typed as object. Its members are reached by casting
			// to a known COM interface, which performs a QueryInterface, or by late binding.
			[System.Runtime.InteropServices.DispId(65546)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}
		[System.Runtime.InteropServices.DispId(65549)]
		int Type
		{
			[System.Runtime.InteropServices.DispId(65549)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// In COM interop interfaces, bool is marshaled as VARIANT_BOOL by default, so the COM
		/// side's -1 or 0 arrives as true or false.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65550)]
		bool IsMultiState
		{
			[System.Runtime.InteropServices.DispId(65550)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// The capability id is passed in only, and the answer is the method's return value rather
		/// than an out parameter.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65551)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetCapability([System.Runtime.InteropServices.In] int lCapabilityID);
		/// <summary>
		/// The tag number is sent as a 32-bit int, and the name comes back as a BSTR converted to a
		/// managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65552)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetTagName([System.Runtime.InteropServices.In] int lTagNumber);
		[System.Runtime.InteropServices.DispId(-2147397628)]
		bool Selected
		{
			[System.Runtime.InteropServices.DispId(-2147397628)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(-2147397628)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// IsMultiState is the read-only flag beside this call. CreateMultiState is the other
		/// member that yields a MultiState, built from a tag name.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65556)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		MultiState GetMultiState();
		/// <summary>
		/// Returns three VARIANTs: the result plus vrDate and vrStatus. Both out parameters are
		/// filled only by the callee, and each arrives as a boxed .NET value whose runtime type
		/// follows the VARIANT's type, so callers must test it before casting.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65560)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		object GetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrDate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vrStatus);
		/// <summary>
		/// Rotation is 16-bit on both sides. Assigning a computed int needs an explicit cast, which
		/// wraps values outside -32768..32767 in an unchecked context.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65561)]
		short Rotation
		{
			[System.Runtime.InteropServices.DispId(65561)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(65561)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(-2147397626)]
		bool Visible
		{
			// Like Selected, this property uses a negative dispatch id; the number must be copied
			// exactly as published.
			[System.Runtime.InteropServices.DispId(-2147397626)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(-2147397626)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(65562)]
		bool EnableScript
		{
			[System.Runtime.InteropServices.DispId(65562)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(65562)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		/// <summary>
		/// The tag name is sent as an input-only BSTR, and the new MultiState comes back as an
		/// interface wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65563)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		MultiState CreateMultiState([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName);
		/// <summary>
		/// The enum crosses as its underlying int. An int cast to pbFlipType outside 0..3 is passed
		/// on without any managed-side check.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65564)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool Flip([System.Runtime.InteropServices.In] pbFlipType FlipType);
		[System.Runtime.InteropServices.DispId(65566)]
		PBNamedValues NamedValues
		{
			// Read-only like Layers, ConnectionPoints and SymbolAttachments. Each getter hands
			// back an interface wrapper to a collection object rather than copying its contents.
			[System.Runtime.InteropServices.DispId(65566)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(65567)]
		Layers Layers
		{
			[System.Runtime.InteropServices.DispId(65567)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(65568)]
		ConnectionPoints ConnectionPoints
		{
			[System.Runtime.InteropServices.DispId(65568)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		[System.Runtime.InteropServices.DispId(65572)]
		SymbolAttachments SymbolAttachments
		{
			[System.Runtime.InteropServices.DispId(65572)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Typed as object over a raw IUnknown. Callers reach a usable interface only by casting,
		/// which issues a QueryInterface on the wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispId(65576)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		object GetPIValue();
		/// <summary>
		/// Top, Left, Height and Width are plain ints with no unit conversion in this layer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(-2147397632)]
		int Top
		{
			[System.Runtime.InteropServices.DispId(-2147397632)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// Each coordinate setter is a separate cross-boundary call, so moving and resizing
			// takes several calls rather than one.
			[System.Runtime.InteropServices.DispId(-2147397632)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(-2147397631)]
		int Left
		{
			[System.Runtime.InteropServices.DispId(-2147397631)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(-2147397631)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(-2147397630)]
		int Height
		{
			[System.Runtime.InteropServices.DispId(-2147397630)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(-2147397630)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
		[System.Runtime.InteropServices.DispId(-2147397629)]
		int Width
		{
			[System.Runtime.InteropServices.DispId(-2147397629)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispId(-2147397629)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}


	/// <summary>
	/// Направление переворота объекта
	/// </summary>
	[System.Runtime.InteropServices.Guid("1E163A01-4166-11D4-BDFA-00C04F396A09")]
	[System.Runtime.InteropServices.TypeIdentifier("0CF87D80-9E07-11CF-840C-00AA00422A4A", "PBObjLib.pbFlipType")]
	public enum pbFlipType
	{
		/// <summary>
		/// Horizontal.
		/// </summary>
		pbFlipHorizontal = 0,
		/// <summary>
		/// Vertical.
		/// </summary>
		pbFlipVertical = 1,
		/// <summary>
		/// None.
		/// </summary>
		pbFlipNone = 2,
		/// <summary>
		/// Both.
		/// </summary>
		pbFlipBoth = 3,
	}

	/// <summary>
	/// Member values are explicit and skip numbers such as 8, 15 and 17 to 20. Casting an int that
	/// falls in a gap gives an unnamed value, for which Enum.IsDefined returns false.
	/// </summary>
	[System.Runtime.InteropServices.TypeIdentifier("0CF87D80-9E07-11CF-840C-00AA00422A4A", "PBObjLib.pbSYMBOLTYPE")]
	public enum pbSYMBOLTYPE
	{
		/// <summary>
		/// Zero is the default value of pbSYMBOLTYPE, so an unassigned field or
		/// default(pbSYMBOLTYPE) reads as pbSymbolComposite.
		/// </summary>
		pbSymbolComposite = 0,
		pbSymbolLine = 1,
		pbSymbolRectangle = 2,
		pbSymbolEllipse = 3,
		pbSymbolText = 4,
		pbSymbolPolyline = 5,
		pbSymbolPolygon = 6,
		pbSymbolValue = 7,
		/// <summary>
		/// The value jumps from 7 to 9 here; 8 has no name in this enum.
		/// </summary>
		pbSymbolButton = 9,
		pbSymbolTrend = 10,
		pbSymbolArc = 11,
		pbSymbolBar = 12,
		pbSymbolBitmap = 13,
		pbSymbolControl = 14,
		pbSymbolTBSymbol = 16,
		pbSymbolBTrend = 21,
		pbSymbolSQC = 24,
		pbSymbolConnector = 27,
		pbSymbolBGroup = 21,
		/// <summary>
		/// The largest value declared. Sorting or range checks based on this enum should use
		/// explicit members rather than assume contiguous numbering.
		/// </summary>
		pbSymbolXYPlot = 29,
	}

	/// <summary>
	/// Состояние окна
	/// </summary>
	[System.Runtime.InteropServices.TypeIdentifier("0CF87D80-9E07-11CF-840C-00AA00422A4A", "PBObjLib.pbWindowState")]
	public enum pbWindowState
	{
		/// <summary>
		/// The state of the window is normal. 
		/// </summary>
		pbWindowStateNormal = 0,
		/// <summary>
		/// The window is minimizing itself to an icon.
		/// </summary>
		pbWindowStateMinimized = 1,
		/// <summary>
		/// The window is in the maximized or zoomed state.
		/// </summary>
		pbWindowStateMaximized = 2,
	}

	/// <summary>
	/// Unlike pbSYMBOLTYPE and pbWindowState, this enum also carries a Guid attribute, which
	/// identifies it for type equivalence alongside its TypeIdentifier.
	/// </summary>
	[System.Runtime.InteropServices.Guid("A35BDB03-04E0-445F-830E-37F02F16944A")]
	[System.Runtime.InteropServices.TypeIdentifier("0CF87D80-9E07-11CF-840C-00AA00422A4A", "PBObjLib.pbTagInfoType")]
	public enum pbTagInfoType
	{
		/// <summary>
		/// Zero is the enum's default, so an unassigned pbTagInfoType reads as pbPITag, not
		/// pbUndetermined.
		/// </summary>
		pbPITag = 0,
		pbDataSet = 1,
		pbContext = 2,
		/// <summary>
		/// pbUndetermined is 3, not 0, so code that needs an "unknown" starting state must assign
		/// it explicitly.
		/// </summary>
		pbUndetermined = 3,
	}
}
