/*
 * Wraps a creatable COM collection of Layer objects. Through it, layers are added by name,
 * removed, cleared, moved, looked up and enumerated, symbols are added to or removed from layers,
 * and Configure is invoked. As with the other ComImport classes, constructing it creates the
 * native object from the class GUID, and each extern member forwards to it. Selectors are
 * VARIANTs, so the native side decides what identifies a layer. The thirteen events come from the
 * ELayersEvents source interface and are wired up when a handler is attached.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PBObjLib
{
  [Guid("D45E1820-DC35-4125-84DD-399E03ED5065")]
  [ComImport]
  [ClassInterface(ClassInterfaceType.None)]
  [DefaultMember("Item")]
  [ComSourceInterfaces("PBObjLib.ELayersEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class LayersClass : IDualLayers, Layers, ELayersEvents_Event, IEnumerable
  {
    /// <summary>
    /// Add takes the new layer's name as a BSTR and an optional Selector VARIANT. If C# code omits
    /// the selector, the native object sees it as a missing argument.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Layer Add([In] [MarshalAs(UnmanagedType.BStr)] string szLayerName, [MarshalAs(UnmanagedType.Struct), In, Optional] object Selector);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void Remove([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(3)]
    public virtual extern void Clear();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    public virtual extern void AddSymbol([MarshalAs(UnmanagedType.Struct), In] object vSymbol);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    public virtual extern void RemoveSymbol([In] [MarshalAs(UnmanagedType.Struct)] object vArg);

    /// <summary>
    /// BeforeDestinationSelector is optional. When it is omitted it arrives as a missing argument,
    /// and the native object decides the resulting position.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object SourceSelector, [In] [MarshalAs(UnmanagedType.Struct), Optional] object BeforeDestinationSelector);

    /// <summary>
    /// ContainingSymbol returns a Layers collection rather than a single Layer, so the result has
    /// to be indexed or enumerated.
    /// </summary>
    [DispId(7)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern Layers ContainingSymbol([In] [MarshalAs(UnmanagedType.Struct)] object Symbol);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(8)]
    public virtual extern void Configure();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Layer Item([MarshalAs(UnmanagedType.Struct), In] object vSelector);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    public virtual extern event ELayersEvents_BeforeDeleteEventHandler BeforeDelete;
    public virtual extern event ELayersEvents_AfterDeleteEventHandler AfterDelete;
    public virtual extern event ELayersEvents_BeforeNewEventHandler BeforeNew;
    public virtual extern event ELayersEvents_AfterNewEventHandler AfterNew;
    public virtual extern event ELayersEvents_BeforeMoveEventHandler BeforeMove;
    public virtual extern event ELayersEvents_AfterMoveEventHandler AfterMove;
    public virtual extern event ELayersEvents_BeforeNewSymbolEventHandler BeforeNewSymbol;
    public virtual extern event ELayersEvents_AfterNewSymbolEventHandler AfterNewSymbol;
    public virtual extern event ELayersEvents_BeforeSymbolDeleteEventHandler BeforeSymbolDelete;
    public virtual extern event ELayersEvents_AfterSymbolDeleteEventHandler AfterSymbolDelete;
    public virtual extern event ELayersEvents_BeforeActiveStateChangeEventHandler BeforeActiveStateChange;
    public virtual extern event ELayersEvents_AfterActiveStateChangeEventHandler AfterActiveStateChange;
    public virtual extern event ELayersEvents_RenameEventHandler Rename;

    /// <summary>
    /// Count has only a getter under DispId 9, so it can be read but not assigned.
    /// </summary>
    [DispId(9)]
    public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
  }
}
