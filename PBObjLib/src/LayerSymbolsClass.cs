/*
 * Wraps a creatable COM collection of Symbol items with Add and Remove, which take a VARIANT, plus
 * Clear, an Item lookup and enumeration. The class is ComImport with FCanCreate, so new
 * LayerSymbolsClass() creates the native object from the class GUID, and every extern member
 * forwards to it.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
  [Guid("F4A6E21C-2923-4E93-A2DE-2CFC9B7A8649")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [DefaultMember("Item")]
  [ComSourceInterfaces("PBObjLib.ELayerSymbolsEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class LayerSymbolsClass : IDualLayerSymbols, LayerSymbols, ELayerSymbolsEvents_Event, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(1)]
    public virtual extern void Add([MarshalAs(UnmanagedType.Struct), In] object vArg);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Clear();

    /// <summary>
    /// Item at DispId 0 is the default member, so late-bound callers can index the collection
    /// directly. The selector is a VARIANT, and the native object decides which kinds it accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Symbol Item([In] [MarshalAs(UnmanagedType.Struct)] object vSelector);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// These four events are bound through the ELayerSymbolsEvents source interface named on the
    /// class. Attaching a handler connects a sink to the native object's events.
    /// </summary>
    public virtual extern event ELayerSymbolsEvents_BeforeAddEventHandler BeforeAdd;
    public virtual extern event ELayerSymbolsEvents_AfterAddEventHandler AfterAdd;
    public virtual extern event ELayerSymbolsEvents_BeforeDeleteEventHandler BeforeDelete;
    public virtual extern event ELayerSymbolsEvents_AfterDeleteEventHandler AfterDelete;
  }
}
