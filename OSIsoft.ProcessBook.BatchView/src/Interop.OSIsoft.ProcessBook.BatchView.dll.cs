/*
 * Declares the COM interfaces that managed code uses to drive batch trend objects, their tags and
 * their collections. Each call goes through a runtime callable wrapper to an object on the COM
 * side. The trend and tag interfaces come in pairs: the newer one extends the older, repeats its
 * members, then adds its own. The collection interfaces share one pattern: Item looks up an
 * element by a VARIANT selector, GetEnumerator feeds foreach, and some also offer Add and Remove.
 * Member order, dispatch IDs and marshalling attributes must match the COM type library exactly,
 * because early-bound calls use vtable slots and late-bound calls use the IDs.
 */
namespace OSIsoft.ProcessBook.BatchView
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no managed class implements this interface; casting a COM object to it makes
    /// the runtime call QueryInterface with the GUID below, and a failed query surfaces as
    /// InvalidCastException. Because the interface is dual, early-bound calls go through the
    /// vtable, and the declaration order of the members fixes their slots after the IDispatch
    /// methods. Reordering, inserting or removing a member shifts every later slot and calls the
    /// wrong native function. FHidden only hides the type from type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("D889B2B1-A95A-11D1-95C2-00A0C931BFC8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDualBatchTrend_v2_0
    {
        
        /// <summary>
        /// The int is passed as a 32-bit COM long, and the VARIANT_BOOL result maps 0 to false and
        /// VARIANT_TRUE to true. No member here sets PreserveSig, so a failure HRESULT is thrown as
        /// an exception instead of being returned; a false result is therefore an answer from the
        /// object, not an error code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65551)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool GetCapability(
                    int lCapabilityID);
        
        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaller, and a
        /// null BSTR comes back as null. Which tag numbers are valid is decided by the COM object,
        /// not checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65552)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTagName(
                    int lTagNumber);
        
        /// <summary>
        /// Both arguments travel in as VARIANTs by value, so the caller never sees anything the
        /// object writes into them. Only the returned VARIANT carries data back, converted to the
        /// matching managed type (for example VT_R8 to double, VT_EMPTY to null). A null argument
        /// is sent as VT_EMPTY. The FHidden function flag only keeps the method out of browsers; it
        /// is still callable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65553)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object _xGetValue(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrDate, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrStatus);

        /// <summary>
        /// The string is marshalled as a BSTR that exists only for the call; passing null sends a
        /// null BSTR, and the object decides how to treat it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65554)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetName(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        
        /// <summary>
        /// Both times are passed as BSTR text with no parsing or validation on the managed side, so
        /// the COM object interprets their format entirely. The start string goes first and the end
        /// string second; swapping them is not caught here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65555)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetTimeRange(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        
        /// <summary>
        /// Dispatch IDs 2 to 5 sit apart from the 65551-and-up range used above, yet come after
        /// those members in vtable order. Late-bound callers invoke by these exact numbers, so none
        /// may change. The bool argument is sent as VARIANT_BOOL, with true as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Maximize(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool bDoMaximize);
        
        /// <summary>
        /// Takes no arguments and reports its outcome only through the VARIANT_BOOL result or, on a
        /// failure HRESULT, an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Revert();
        
        /// <summary>
        /// The object comes back as an IDispatch pointer in a wrapper typed as object, so its
        /// members can be reached through dynamic or reflection-based late binding; a null pointer
        /// comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDefinition();
        
        /// <summary>
        /// The argument is marshalled as IDispatch, the same form in which GetDefinition returns
        /// its object, so a value obtained there can be passed straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetDefinition(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
    }
    
    /// <summary>
    /// Extends IDualBatchTrend_v2_0 but repeats all of its members first, in the same order and
    /// with the same dispatch IDs. COM interop does not place inherited members in a derived
    /// interface's vtable, so without the repeats the new members would occupy the base slots and
    /// calls would land on the wrong functions. The added members start after SetDefinition.
    /// Casting an object that supports only the older interface to this one fails at
    /// QueryInterface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("FD82FB30-0FBB-11D3-9E6C-00C04F53FF0D")]
    public interface IDualBatchTrend_v3_015 : OSIsoft.ProcessBook.BatchView.IDualBatchTrend_v2_0
    {
        
        /// <summary>
        /// This is a repeated base member: its signature, attributes and position must stay
        /// identical to the declaration in IDualBatchTrend_v2_0. A change to one must be copied to
        /// the other, or the two interfaces disagree about this slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65551)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool GetCapability(
                    int lCapabilityID);
        
        [System.Runtime.InteropServices.DispIdAttribute(65552)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTagName(
                    int lTagNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(65553)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object _xGetValue(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrDate, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrStatus);

        [System.Runtime.InteropServices.DispIdAttribute(65554)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetName(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        
        [System.Runtime.InteropServices.DispIdAttribute(65555)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetTimeRange(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        
        /// <summary>
        /// Repeated from the base with dispatch ID 2 kept, and it must stay in the slot right after
        /// SetTimeRange here too.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Maximize(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool bDoMaximize);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Revert();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetDefinition();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetDefinition(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        /// <summary>
        /// The result is marshalled as a PBObjLib.MultiState interface pointer rather than as
        /// IDispatch, so it can be used early-bound; a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65556)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        
        /// <summary>
        /// Unlike GetMultiState, both the argument and the result are IDispatch typed as object. A
        /// caller holding a PBObjLib.MultiState can pass it in, but must cast the returned object
        /// before using it early-bound.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65557)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object SetMultiState(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        /// <summary>
        /// Takes no arguments; like the other bool members, its result arrives as VARIANT_BOOL and
        /// a failure HRESULT becomes an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65558)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool MakeStatic();
        
        [System.Runtime.InteropServices.DispIdAttribute(65559)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool DefineMSProperties();
        
        /// <summary>
        /// The tag name goes in as a BSTR and the new object comes back as a PBObjLib.MultiState
        /// interface pointer; the COM object decides which names it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65563)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName);
        
        /// <summary>
        /// The PBObjLib.pbFlipType value is passed as its underlying integer, so any integer cast
        /// to the enum reaches the object unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65564)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool Flip(
                    PBObjLib.pbFlipType FlipType);
    }
    
    /// <summary>
    /// This trend collection has no InterfaceTypeAttribute, which leaves the default for imported
    /// interfaces, dual, so it is called the same way as the others; unlike them it lacks the
    /// FHidden flag. Deriving from IEnumerable lets foreach run over it, and DefaultMemberAttribute
    /// names Item as the default member for late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("9837578D-5608-4177-8D4A-010D9669A8A5")]
    public interface IDualBatchTrends : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Dispatch ID 0 is DISPID_VALUE, the default member, so late-bound code can write
        /// collection(x) instead of calling Item. The selector is a VARIANT whose accepted types
        /// the COM object decides. OptionalAttribute lets C# callers omit it; it is then passed as
        /// Type.Missing, which marshals as a missing-parameter VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.BatchTrend Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        /// <summary>
        /// Dispatch ID -4 is DISPID_NEWENUM. The object hands back an IEnumVARIANT, and the custom
        /// marshaler wraps it as an IEnumerator so foreach can walk the collection, yielding each
        /// item as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Follows the same collection pattern as IDualBatchTrends, here for CursorValue items, with no
    /// Add or Remove; it is marked FHidden and declared dual explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("120B9B97-FD87-11D2-BF19-00104B2E26BA")]
    public interface IDualCursorValues : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The item comes back as a CursorValue interface pointer; as with the other collections,
        /// the object decides how the selector is read.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.CursorValue Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        /// <summary>
        /// Enumeration works as in IDualBatchTrends.GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Unlike the lookup-only collections above, cursors can be added and removed. The vtable order
    /// is Add, Remove, Item, then GetEnumerator, and that order must be kept.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("53F629F8-F27D-11D2-BF14-00104B2E26BA")]
    public interface IDualCursors : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Here vArg carries no OptionalAttribute, so every caller must supply it, unlike Add on
        /// IDualPIBatches and IDualTags; the new cursor comes back as a Cursor interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.Cursor Add(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        /// Remove returns void, so failure shows only as an exception from a failure HRESULT; what
        /// vArg may hold is decided by the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Remove(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.Cursor Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Follows the same lookup-only pattern, for Element items.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("0AEF76C2-E6E8-11D2-BF11-00104B2E26BA")]
    public interface IDualElements : System.Collections.IEnumerable
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.Element Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Follows the same lookup-only pattern, for LiveBatch items.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("652CB603-ACA3-11D2-BEE8-00104B2E26BA")]
    public interface IDualLiveBatches : System.Collections.IEnumerable
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.LiveBatch Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Each property carries its dispatch ID on the property and on both accessors, which map to
    /// the COM propget and propput entries. In the vtable each getter slot comes before its setter,
    /// and all three properties precede SetTraceScale.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("F17B1DB4-CBF6-11D2-BF06-00104B2E26BA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDualTag_v3_1
    {
        
        /// <summary>
        /// The name is read and written as a BSTR; assigning null sends a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ScaleMax and ScaleMin are VARIANTs typed as object, so any value the marshaller can turn
        /// into a VARIANT can be assigned; a double becomes VT_R8 and an int VT_I4. The object
        /// decides which types it accepts, and reading returns whatever variant type it holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object ScaleMax
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object ScaleMin
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Sets both limits in one call, upper first and lower second; both are VARIANTs by value,
        /// so the same conversions as for ScaleMax and ScaleMin apply.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetTraceScale(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrUpperLimit, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrLowerLimit);
    }
    
    /// <summary>
    /// Extends IDualTag_v3_1 and, as with the trend interfaces, repeats every base member first in
    /// the same order with the same dispatch IDs, then adds SetNameWithTagInfoType last. Any edit
    /// to a repeated member must be mirrored in the base.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.GuidAttribute("F3053981-3B59-4F41-BDB2-B4EBBEE50CBA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IDualTag : OSIsoft.ProcessBook.BatchView.IDualTag_v3_1
    {
        
        /// <summary>
        /// Repeated from IDualTag_v3_1; it must stay identical, accessor IDs included.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object ScaleMax
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object ScaleMin
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
        bool SetTraceScale(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrUpperLimit, 
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vrLowerLimit);
        
        /// <summary>
        /// Takes the tag name as a BSTR and a PBObjLib.pbTagInfoType passed as its integer value.
        /// It returns void, so failure shows only as an exception from a failure HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetNameWithTagInfoType(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName, 
                    PBObjLib.pbTagInfoType eType);
    }
    
    /// <summary>
    /// A collection with Add and Remove for PIBatch items, laid out in the same vtable order as
    /// IDualCursors.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("652CB5E7-ACA3-11D2-BEE8-00104B2E26BA")]
    public interface IDualPIBatches : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// vArg is optional here, so Add can be called with no argument; the object then receives a
        /// missing-parameter VARIANT and decides what to do. The result is a PIBatch interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.PIBatch Add(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vArg);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Remove(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.PIBatch Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Has the same Add, Remove, Item and enumerator layout as IDualPIBatches, for Tag items, and
    /// Add's argument is likewise optional.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("6935661A-CBF8-11D2-BF06-00104B2E26BA")]
    public interface IDualTags : System.Collections.IEnumerable
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.Tag Add(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vArg);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Remove(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.ProcessBook.BatchView.Tag Item(
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.OptionalAttribute()] object vSelector);
        
        /// <summary>
        /// As in the other collections, enumerated items arrive typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
