/*
 * Runtime-callable wrapper for a COM control view, with each call forwarded to the COM object.
 * let_TabIcon is the by-value setter of a TabIcon property, exposed as a plain method that takes
 * an IPictureDisp.
 */
namespace PBObjLib {
  using stdole;
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  [ComImport]
  [Guid("454C479C-CCAE-4A1F-8341-98003E5231CE")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  public class PBControlViewClass : IDualControlView, PBControlView {

    // Methods
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x1000c)]
    public virtual extern void let_TabIcon([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IPictureDisp")] stdole.IPictureDisp retval);
    /// <summary>
    /// The ProgID goes over as a BSTR, and the result comes back as an IDispatch typed object, so
    /// callers need late binding or a cast to reach its members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)]
    public virtual extern object CreateControl([In, MarshalAs(UnmanagedType.BStr)] string ProgID);
  }
}
