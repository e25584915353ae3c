/*
 * A hidden dual COM interface whose one member, DefineState, is forwarded by the runtime to the
 * native object.
 */
namespace PBObjLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport]
	[Guid("955E3D70-025F-11D3-9E5E-00C04F53FF0D")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IDualState
	{
		/// <summary>
		/// vLower and vUpper are marshalled as VARIANTs, so any value convertible to a VARIANT may
		/// be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(7)]
		bool DefineState([In][MarshalAs(UnmanagedType.Struct)] object vLower, [In][MarshalAs(UnmanagedType.Struct)] object vUpper, [In] int lColor);
	}
}
