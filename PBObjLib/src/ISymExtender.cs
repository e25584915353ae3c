/*
 * Declares an IDispatch-only COM interface with two hidden members, Delete and Index, which take
 * no arguments and return nothing. Because it is not dual, calls go through IDispatch by DispId
 * rather than through a vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
  [Guid("DDBF2D11-0757-11D1-AA98-00A0C923693B")]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface ISymExtender
  {
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-801)]
    [PreserveSig]
    void Delete();

    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-804)]
    [PreserveSig]
    void Index();
  }
}
