/*
 * Wraps a COM class whose single member, DefineState, passes a lower and an upper VARIANT bound
 * and an int color to the native object and returns its bool result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
  [Guid("B2E78DB0-0262-11D3-9E5E-00C04F53FF0D")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  public class MSStateClass : IDualState, MSState
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(7)]
    public virtual extern bool DefineState([MarshalAs(UnmanagedType.Struct), In] object vLower, [In] [MarshalAs(UnmanagedType.Struct)] object vUpper, [In] int lColor);
  }
}
