namespace PBObjLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComSourceInterfaces("PBObjLib.EPBDockWindow\0\0")]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("11C0F206-E47F-4AEB-9F63-B04687EAA19B")]
  [TypeLibType((TypeLibTypeFlags.FCanCreate))]
  [ComImport]
  public class PBDockWindowClass : IDualDockWindow, PBDockWindow, EPBDockWindow_Event, IDualDockWindow_v3_015 {

    // Methods
    [DispId(0x10001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern PBView get_ActiveView();
    /// <summary>
    /// Getter and setter share DispId 0x10001 because they are the two halves of one COM property;
    /// the setter takes any IDispatch, while the getter returns a PBView.
    /// </summary>
    [DispId(0x10001), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void set_ActiveView([In, MarshalAs(UnmanagedType.IDispatch)] object retval);
  }
}
