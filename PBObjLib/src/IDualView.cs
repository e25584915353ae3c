/*
 * Declares a hidden dual COM interface whose only member sets a view's tab icon from an stdole
 * IPictureDisp, passed as an interface pointer under DispId 65548.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace PBObjLib
{
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [Guid("33B4B118-735E-434B-96C3-ACF076EAF606")]
  public interface IDualView
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(65548)]
    void let_TabIcon([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IPictureDisp")] IPictureDisp retval);
  }
}
