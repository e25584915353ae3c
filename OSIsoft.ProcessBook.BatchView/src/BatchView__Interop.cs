/*
 * Declares two COM interop interfaces through which managed code calls native batch display
 * symbols: one for a Gantt symbol, and one for a results symbol that extends a v3_015 base
 * interface. Neither interface has a managed body. Every accessor and method is an InternalCall,
 * so the runtime routes each call to the wrapped COM object, through the vtable slot its
 * declaration position gives it or, for late-bound callers, through its DispId. Nothing is cached
 * on the managed side, so each property read goes to the native object again. Several position,
 * size and state members use the same DispIds in both interfaces.
 */
using OSIsoft.ProcessBook.BatchView;

namespace OSIsoft.ProcessBook.BatchView {
    /// <summary>
    /// Dual, dispatchable COM interface for the batch Gantt symbol. Slot order in the vtable
    /// follows the order members are declared here, so reordering, inserting or removing a member
    /// shifts every later slot and breaks early-bound callers even though late-bound calls by
    /// DispId still work.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("062B8020-F851-4C30-B4F6-546158805B8A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IDualBatchGantt_v3_015 {
        
        /// <summary>
        /// Getter and setter share one DispId, as a dispatch property must. Changing the number on
        /// one accessor without the other splits the property into two unrelated dispatch members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65537)]
        int BackgroundColor {
            // InternalCall accessors have no managed body; the runtime forwards each call through
            // the COM object's vtable.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65537)]
            get;
            // The In attribute on the setter's value only marks direction. An int is copied into
            // the call, so nothing the symbol does to it comes back to the caller. Reading
            // BackgroundColor after setting it asks the symbol again instead of returning a stored
            // managed value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65537)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Hidden in the type library only for browsing tools. Calls by name or DispId still reach
        /// it, so its slot must stay in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65538)]
        int FillColor {
            // FHidden is placed on each accessor, not on the property, so hiding is decided per
            // accessor. Removing it from only the getter would list the getter while the setter
            // stays hidden.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(65538)]
            get;
            // This setter lists DispIdAttribute before TypeLibFuncAttribute, and the getter lists
            // them the other way round. Attribute order has no effect; only the order in which
            // members are declared fixes vtable slots.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65538)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Same layout as FillColor: an int colour with both accessors hidden. The value crosses as
        /// a 32-bit integer without conversion, so how it encodes a colour is decided by the
        /// symbol, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65539)]
        int LineColor {
            // Hidden getter. A late-bound call that uses DispId 65539 still reaches it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(65539)]
            get;
            // Hidden setter that shares DispId 65539 with the getter above, so script that assigns
            // LineColor and script that reads it address the same dispatch member.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65539)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Read-only: no setter is declared, so assigning this property from managed code does not
        /// compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65540)]
        PBObjLib.LineStyle LineStyle {
            // The result is marshalled as a COM interface pointer and wrapped as
            // PBObjLib.LineStyle. Its vtable slot sits between LineColor's setter and
            // Application's getter, so it must stay declared here even though it is hidden.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(65540)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returned through the interface pointer as-is, typed as the object library's Application.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65541)]
        PBObjLib.Application Application {
            // The getter wraps the returned interface pointer. The results symbol declares its own
            // Application with DispId 1 instead of 65541, so a DispId cached from one interface
            // cannot be reused on the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65541)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Marshalled as IDispatch, so the result can only be used through late binding unless it
        /// is cast to a known interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65542)]
        object Container {
            // The getter returns an IDispatch pointer wrapped as object. In C#, calling members on
            // it needs either dynamic or a cast to a known interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65542)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The time is exchanged as a BSTR, not a DateTime, so any parsing or formatting happens on
        /// the caller's side. It is read-only here; SetTimeRange changes it together with
        /// StartTime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65543)]
        string EndTime {
            // The default marshaller turns the returned BSTR into a managed string and frees the
            // native copy, so the caller only ever holds the managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65543)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only here and typed as the object library's IDualFont. The results symbol's Font is
        /// an stdole.IFontDisp with a setter, so the two symbols expose their fonts through
        /// different types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65544)]
        PBObjLib.IDualFont Font {
            // Getter only. The returned interface pointer is wrapped as PBObjLib.IDualFont.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65544)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The setter is kept next to SetName. Both change the name; SetName also reports success
        /// as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65545)]
        string Name {
            // The name comes back as a BSTR and is converted to a managed string, like EndTime.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65545)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The managed string is converted to a BSTR for the duration of the call. This setter
            // returns nothing to check, so use SetName when the outcome matters.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65545)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same marshalling as Container: an IDispatch pointer returned as object, with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65546)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65546)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// A count, so a caller would normally treat it as zero or more. It pairs with GetTagName's
        /// lTagNumber.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65547)]
        int PtCount {
            // Getter only. It has no MarshalAs because a 32-bit int crosses COM without
            // conversion.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65547)]
            get;
        }
        
        /// <summary>
        /// Same BSTR form as EndTime, and likewise read-only. To move only the start, pass the new
        /// start and the current EndTime value together to SetTimeRange.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65548)]
        string StartTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65548)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A plain int with no enum type attached, so callers compare it against raw numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65549)]
        int Type {
            // Read-only. Like PtCount, it needs no marshalling attribute because the int crosses
            // unchanged.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65549)]
            get;
        }
        
        /// <summary>
        /// A read-only flag. A multi-state object is attached or created through SetMultiState and
        /// CreateMultiState; this property cannot be assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65550)]
        bool IsMultiState {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65550)]
            get;
        }
        
        /// <summary>
        /// Answers whether the capability with the given id is supported; the id is passed through
        /// without a check on this side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65551)]
        bool GetCapability([System.Runtime.InteropServices.InAttribute()] int lCapabilityID);
        
        /// <summary>
        /// lTagNumber is passed straight to the symbol. Which range is valid is decided there, not
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65552)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTagName([System.Runtime.InteropServices.InAttribute()] int lTagNumber);
        
        /// <summary>
        /// The DispId jumps from 65552 to 65554. The gap must stay, because late-bound callers
        /// depend on the exact numbers, not on their order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65554)]
        bool SetName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszName);
        
        /// <summary>
        /// Both ends are set in one call so the symbol never holds a range built from one new end
        /// and one old end. Each end is passed as a BSTR string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65555)]
        bool SetTimeRange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszStartTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpszEndTime);
        
        /// <summary>
        /// The position and size members use short, so a value must fit in -32768..32767. A larger
        /// int needs an explicit cast, and an unchecked cast wraps round instead of failing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
        short _xTop {
            // Hidden getter for the top position. The short maps directly to a 16-bit COM integer,
            // so no MarshalAs is needed.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
            get;
            // A worked example of the short limit: in an unchecked context, (short)40000 becomes
            // 40000 - 65536 = -25536, so the symbol receives a negative top and no error is
            // raised.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xLeft uses the DispId directly after _xTop's, -2147397624, and has the same 16-bit
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
        short _xLeft {
            // Hidden getter that returns the left position as a short.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
            get;
            // Hidden setter. A value must already be a short, so an int coordinate needs a cast
            // first.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xHeight continues the sequence at -2147397623. Like the other position members, it is
        /// hidden from browsers but reachable by name or number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
        short _xHeight {
            // Hidden getter for the height as a short.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
            get;
            // Hidden setter. A negative short such as -10 is passed through as-is; this
            // declaration does not reject it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The DispId is not the next one after _xHeight's, so do not renumber it to fill the gap.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
        short _xWidth {
            // Hidden getter for the width. Its FHidden and DispId attributes appear in a different
            // order from the neighbouring getters, which has no effect.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            // Hidden setter with the same short range as the other size members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Selected has DispId -2147397628, which is lower than _xTop's -2147397625. These negative
        /// numbers are not assigned in declaration order, so sorting members by DispId would change
        /// their vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
        bool Selected {
            // Getter for the selection flag. With no MarshalAs, the bool crosses as a COM
            // VARIANT_BOOL.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
            get;
            // Setter for the selection flag, sharing DispId -2147397628 with the getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Returns the symbol's current multi-state object, if it has one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65556)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState GetMultiState();
        
        /// <summary>
        /// Takes and returns IDispatch, so any dispatch object can be passed in. The shown
        /// signature does not limit it to MultiState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.InteropServices.DispIdAttribute(65557)]
        object SetMultiState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object idisp);
        
        /// <summary>
        /// Returns a bool flag rather than raising an exception, so callers must check the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65558)]
        bool MakeStatic();
        
        /// <summary>
        /// Takes no arguments and returns a bool, like MakeStatic. Its DispId is 65559 and
        /// Rotation's is 65561, so 65560 is not used in this interface and the gap is kept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65559)]
        bool DefineMSProperties();
        
        /// <summary>
        /// Also a short, so it has the same range limit as the position members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65561)]
        short Rotation {
            // Getter that returns the rotation as a 16-bit short.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65561)]
            get;
            // Setter for the rotation. An int angle needs an explicit cast: (short)270 passes
            // unchanged, while (short)40000 wraps to -25536.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65561)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Visible is declared before Enabled here but after it in IDualBatchResultsSymbol, so the
        /// two interfaces place these members in different vtable positions. Do not reorder either
        /// one to match the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
        bool Visible {
            // Getter sharing DispId -2147397626 with the results symbol's Visible getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
            get;
            // Setter. The bool crosses as a VARIANT_BOOL, so the symbol sees true as -1 and false
            // as 0.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Enabled uses DispId -2147397627, the same number as the results symbol's Enabled, so
        /// late-bound script using that number reaches the matching member on either symbol.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
        bool Enabled {
            // Getter for the enabled flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
            get;
            // Setter for the enabled flag, with the same DispId as its getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// EnableScript uses a positive DispId from the 65537 series, unlike Visible and Enabled,
        /// and takes 65562, the number directly after Rotation's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65562)]
        bool EnableScript {
            // Getter for the script flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65562)]
            get;
            // Setter for the script flag. Assigning it sends the new value straight to the symbol,
            // with no managed-side check.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(65562)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Creates a multi-state object bound to the tag name given as a BSTR, in contrast to
        /// SetMultiState, which attaches an existing object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65563)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PBObjLib.MultiState CreateMultiState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TagName);
        
        /// <summary>
        /// Uses the object library's flip enum. It is marshalled as its underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(65564)]
        bool Flip([System.Runtime.InteropServices.InAttribute()] PBObjLib.pbFlipType FlipType);
    }
    
    /// <summary>
    /// The current results-symbol interface, derived from the v3_015 one. Its own vtable slots come
    /// from the members declared in this body, in declaration order, so new members belong at the
    /// end only.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3CF07521-91AE-44FC-88CB-D1D2421DE912")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable))]
    public interface IDualBatchResultsSymbol : IDualBatchResultsSymbol_v3_015 {
        
        /// <summary>
        /// This interface numbers its own members from 1 to 40 without gaps, and 21 and 40 are each
        /// shared by a get/set pair. Application takes DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        PBObjLib.Application Application {
            // Getter that wraps the returned interface pointer as PBObjLib.Application.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name is settable here under DispId 2. No SetName method is declared in this body, so
        /// among these members the setter is the only way to rename the symbol.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Name {
            // The getter converts the returned BSTR to a managed string.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter converts the managed string to a BSTR for the call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Parent has DispId 3. It is returned as an IDispatch object like the Gantt symbol's
        /// Parent, but under a different number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// ComAliasName records that the type library names this type stdole.IFontDisp. It is
        /// descriptive only and does not change how the pointer is marshalled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp Font {
            // The getter returns the font as an interface pointer wrapped as stdole.IFontDisp.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
            get;
            // The setter passes the caller's font interface pointer in. Whether the symbol keeps
            // that object or copies its values is decided by the symbol, not here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [param: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
            set;
        }
        
        /// <summary>
        /// No setter is declared, so the Columns collection object cannot be replaced from here,
        /// unlike ResultItems.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        OSIsoft.PIBatchResultsCtrls.Columns Columns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// ResultItems can be read and also replaced as a whole collection object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        OSIsoft.PIBatchResultsCtrls.ResultItems ResultItems {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter hands a ResultItems interface pointer to the symbol under the same DispId
            // 6 as the getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// SelectionCount is read-only. SelectionList takes an int position, and this declaration
        /// does not fix whether that position starts at 0 or at 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int SelectionCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;
        }
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface crosses as a VARIANT_BOOL, so the symbol
        /// sees true as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool ShowLegend {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A settable flag that crosses as a VARIANT_BOOL like ShowLegend. Its effect is decided by
        /// the symbol, not by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool BulkUpdate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer. C# allows any integer to be cast to an enum,
        /// so a value with no named member still reaches the symbol.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        OSIsoft.PIBatchResultsCtrls.pibvResultsSelectionType SelectionType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A double crosses COM unchanged. This declaration fixes no unit and no range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        double RefreshInterval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A hidden float offset that crosses as a 32-bit floating value. It pairs with
        /// VerticalOffset, which is declared the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        float HorizontalOffset {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A hidden vertical counterpart to HorizontalOffset, with DispId 13.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        float VerticalOffset {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// A settable int. Any range limit is applied by the symbol, not checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        int HierarchyLevels {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ReadOnly and AllowEdits, with DispId 22, are separate properties with their own DispIds.
        /// Assigning one from managed code does not assign the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        bool ReadOnly {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Read-only 32-bit int. It has no MarshalAs because it needs no conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int hwnd {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            get;
        }
        
        /// <summary>
        /// IndexerName makes the indexer's accessor get_ChildItems, so C# code writes symbol[item]
        /// and late-bound code uses DispId 17. UnmanagedType.Struct on an object parameter means a
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("ChildItems")]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        object this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item] {
            // The result is a VARIANT converted to object. The caller casts it according to what
            // the symbol put in it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// SpecialName get_/set_ methods with an argument are the parameterised (indexed) COM
        /// properties. C# cannot declare them as properties, so callers invoke these methods
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool get_ItemExpanded([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// A read-only indexed property with DispId 19. No setter is declared, so C# only calls
        /// symbol.get_ItemHasChildren(item).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool get_ItemHasChildren([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// Returns the parent of the given item as a ResultItem interface wrapper. The item itself
        /// is passed as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.PIBatchResultsCtrls.ResultItem get_ParentItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// Shares DispId 21 with the getter below: one property split into put and get. The value
        /// is passed by reference only to match the native signature, but the callee could still
        /// write back to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void set_PreserveHierarchyExpansion([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool value);
        
        /// <summary>
        /// The getter for DispId 21 returns the value directly, while the setter takes it by ref.
        /// Because the two shapes differ, C# cannot pair them as one property, so both are called
        /// as methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool get_PreserveHierarchyExpansion();
        
        /// <summary>
        /// AllowEdits is an ordinary property with DispId 22; its setter sends a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        bool AllowEdits {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Hidden from browsers but still callable. Its DispId must not be reused.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void RefreshSort();
        
        /// <summary>
        /// Index is a VARIANT, like Item elsewhere, so its type is not fixed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.PIBatchResultsCtrls.ResultItem ResultItemSorted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Maps an item to its position in sorted order, the reverse of ResultItemSorted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        int ResultItemSortIndex([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// NewItems is a VARIANT, so the accepted shapes (single item or array) are decided by the
        /// symbol.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void ImportBatchItems([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewItems);
        
        /// <summary>
        /// C# defaults apply only to managed callers: default(enum) means the member whose value is
        /// 0, and Sorted is true unless the caller says otherwise. Late-bound callers get whatever
        /// defaults the type library declares.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ExportResultItems([System.Runtime.InteropServices.InAttribute()] OSIsoft.PIBatchCommon.pibvResultItemExportContent Subset = default(OSIsoft.PIBatchCommon.pibvResultItemExportContent), [System.Runtime.InteropServices.InAttribute()] bool Sorted = true, [System.Runtime.InteropServices.InAttribute()] OSIsoft.PIBatchCommon.pibvResultsExportType ListType = default(OSIsoft.PIBatchCommon.pibvResultsExportType));
        
        /// <summary>
        /// Takes no index and returns one item. SelectionList reaches the selected items by
        /// position instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.PIBatchResultsCtrls.ResultItem SelectedItem();
        
        /// <summary>
        /// Index is a plain int here, unlike the VARIANT Index taken by ResultItemSorted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.PIBatchResultsCtrls.ResultItem SelectionList([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so success can only be seen by reading
        /// SelectionCount afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void SelectionClear();
        
        /// <summary>
        /// With the default, a managed caller that passes no argument refreshes only running batch
        /// items. Pass false to refresh everything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void Refresh([System.Runtime.InteropServices.InAttribute()] bool RunningBatchItemsOnly = true);
        
        /// <summary>
        /// Both arguments are optional VARIANTs. An omitted argument reaches COM as Type.Missing (a
        /// missing-parameter VARIANT), not as null, so callers should leave it out rather than pass
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        bool EnsureVisible([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column);
        
        /// <summary>
        /// The four floats are in/out: the caller must supply initial values, and they are
        /// overwritten on return. Check the bool result before trusting them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        bool ItemPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float Left, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float Top, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float Width, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float Height);
        
        /// <summary>
        /// X and y are passed by value. Item and Column come back as interface pointers through
        /// in/out references, so any value the caller put in them is replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        bool ItemHitTest([System.Runtime.InteropServices.InAttribute()] float X, [System.Runtime.InteropServices.InAttribute()] float y, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref OSIsoft.PIBatchResultsCtrls.ResultItem Item, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref OSIsoft.PIBatchResultsCtrls.Column Column);
        
        /// <summary>
        /// Takes only the item, with no level count, unlike ExpandItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void CollapseItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// With the default, one level below Item is expanded. Larger values expand deeper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void ExpandItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] int NumberOfLevels = 1);
        
        /// <summary>
        /// With Show left at false, the symbol is only asked to find the item. Passing true also
        /// asks it to show the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        OSIsoft.PIBatchResultsCtrls.ResultItem FindItem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] bool Show = false);
        
        /// <summary>
        /// Returns the cell text, and writes the raw value through VariantData at the same time.
        /// VariantData is a ref VARIANT, so it needs an initial value even if that value is
        /// ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CellData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Column, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object VariantData);
        
        /// <summary>
        /// Hidden like RefreshSort. Keep its slot and DispId even if it is not used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        void RefreshFast();
        
        /// <summary>
        /// Get and set share DispId 40 and form one indexed property on Item. The setter takes the
        /// new value as its last argument, after the index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        bool get_ItemSelected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);
        
        /// <summary>
        /// The setter half of DispId 40. In C# it is called as symbol.set_ItemSelected(item, true).
        /// It returns nothing, so read get_ItemSelected to see the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void set_ItemSelected([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item, [System.Runtime.InteropServices.InAttribute()] bool value);
        
        /// <summary>
        /// _xTop is declared again in this body with the same DispId as in the Gantt interface. Its
        /// slot here comes after set_ItemSelected.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
        short _xTop {
            // Hidden getter for the top position as a short.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            // Hidden setter. The same wrap applies as on the Gantt symbol: (short)40000 becomes
            // -25536.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397625)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xLeft keeps DispId -2147397624, the same number the Gantt interface uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
        short _xLeft {
            // Hidden getter for the left position.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            // Hidden setter for the left position, sharing its DispId with the getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397624)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xHeight keeps DispId -2147397623, matching the Gantt interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
        short _xHeight {
            // Hidden getter for the height.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            get;
            // Hidden setter for the height.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397623)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// _xWidth keeps the out-of-sequence DispId -2147397616 used on the Gantt symbol.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
        short _xWidth {
            // In this getter TypeLibFunc is listed before DispId. The order has no effect on the
            // slot.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
            get;
            // Hidden setter for the width, with the same short range as the other size members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397616)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Selected takes no item argument, so it applies to the symbol as a whole and is separate
        /// from get_ItemSelected and set_ItemSelected, which act on a single item.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
        bool Selected {
            // Getter for the symbol-level selection flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
            get;
            // Setter for the symbol-level selection flag, with the same DispId as the getter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397628)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Enabled is declared before Visible here, the reverse of the Gantt interface. Keep this
        /// order, because it fixes the vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
        bool Enabled {
            // Getter for the enabled flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
            get;
            // Setter for the enabled flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397627)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Visible is the last member of this interface, so any new member belongs after it to
        /// leave all earlier slots unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
        bool Visible {
            // Getter for the visibility flag.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
            get;
            // Setter for the visibility flag. The bool crosses as a VARIANT_BOOL.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(-2147397626)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
