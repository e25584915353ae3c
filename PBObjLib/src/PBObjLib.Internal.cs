namespace PBObjLib {
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    /// <summary>
    ///An interface representing the signature in dual interface IDualDataset_v3_2.
    ///</summary>
    [TypeLibType(((short)(4176)))]
    [Guid("3B57149E-6697-4ABB-8E10-E75B27AEFD58")]
    [ComImport()]
    public interface IDualDataset_v3_2 : IDualDataset_v2_3 {
        
        /// <summary>
        ///Represents the COM property with ID 131073.
        ///</summary>
        [DispId(131073)]
        Application Application {
            // Each member of a ComImport interface is one vtable slot, in order of declaration.
            // Members inherited from IDualDataset_v2_3 are declared again here so that this
            // interface's slots line up with the type library. Moving, adding or removing any
            // member shifts every later slot and makes calls land on the wrong native method.
            [DispId(131073)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131074.
        ///</summary>
        [DispId(131074)]
        Datasets Parent {
            // Parent returns the owning Datasets collection as a typed interface, with no setter.
            // The low DispIds (1–7) and the 131073-range DispIds belong to separate groups and
            // must each stay as given.
            [DispId(131074)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131075.
        ///</summary>
        [DispId(131075)]
        string Name {
            // The getter's string is returned as a BSTR, and the interop layer copies it into a
            // managed string and frees the native buffer. The DispId must equal the one in the
            // type library so that late-bound callers reach the same member.
            [DispId(131075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter is marked hidden, which keeps it out of type library browsers, but it is
            // still in the vtable and still callable. Deleting it here would shift the slots that
            // follow.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [DispId(131075)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131076.
        ///</summary>
        [DispId(131076)]
        string Description {
            // Description is read and written as a BSTR. Both accessors carry the same DispId,
            // which is how IDispatch callers pair them into one property.
            [DispId(131076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The value is passed in as a BSTR. Getter and setter are separate vtable slots, so
            // swapping their order would exchange the two calls.
            [DispId(131076)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131077.
        ///</summary>
        [DispId(131077)]
        bool Stepped {
            // In a COM interface, a bool with no MarshalAs is marshaled as VARIANT_BOOL. Adding a
            // different MarshalAs would change the width of the native value.
            [DispId(131077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter sends the managed bool as VARIANT_BOOL and shares the getter's DispId.
            [DispId(131077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131078.
        ///</summary>
        [DispId(131078)]
        int RefreshInterval {
            // The value is passed as a 32-bit integer. The binding adds no range check, so any
            // limit on the interval is enforced only by the native side.
            [DispId(131078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter passes any int through unchanged, so negative or zero values reach the
            // native object as given.
            [DispId(131078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131079.
        ///</summary>
        [DispId(131079)]
        bool Visible {
            // Visible is marshaled as VARIANT_BOOL.
            [DispId(131079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter shares DispId 131079 with the getter.
            [DispId(131079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 1.
        ///</summary>
        [DispId(1)]
        object DatasetProvider {
            // The getter is hidden and returns IDispatch, so the provider comes back late-bound as
            // a plain object. Member access works through reflection or dynamic, and a cast to a
            // specific interface succeeds only if the object supports it.
            [DispId(1)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 2.
        ///</summary>
        [DispId(2)]
        DataPoints DataPoints {
            // DataPoints returns a typed interface pointer wrapped in a runtime callable wrapper.
            // Holding the wrapper keeps the native collection alive until it is released.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM member with ID 3.
        ///</summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        ///Represents the COM member with ID 4.
        ///</summary>
        [DispId(4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UpdateData([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        ///Represents the COM property with ID 131080.
        ///</summary>
        [DispId(131080)]
        int Type {
            // Type is read-only through this interface and is set only when the dataset is
            // created.
            [DispId(131080)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131081.
        ///</summary>
        [DispId(131081)]
        Placeholders Placeholders {
            // Placeholders is a read-only property. Callers get the collection and change its
            // contents rather than replacing it.
            [DispId(131081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131082.
        ///</summary>
        [DispId(131082)]
        Columns Columns {
            // Columns is returned as a typed interface, and no setter exists, so the collection
            // object itself cannot be replaced.
            [DispId(131082)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the getter of the COM property Valid with ID 131084.
        ///</summary>
        [DispId(131084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool get_Valid([Out()] [MarshalAs(UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        ///Represents the COM member with ID 131083.
        ///</summary>
        [DispId(131083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Copy([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        ///Represents the COM member with ID 131085.
        ///</summary>
        [DispId(131085)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UsedBy([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
        
        /// <summary>
        ///Represents the COM member with ID 7.
        ///</summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PISDKUpdateData([In()] [MarshalAs(UnmanagedType.IUnknown)] object values, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
    }
    
    /// <summary>
    ///An interface representing the signature in dual interface IDualDataset_v3_6.
    ///</summary>
    [TypeLibType(((short)(4176)))]
    [Guid("469E9236-0F15-4EAA-A296-35D692D0979A")]
    [ComImport()]
    public interface IDualDataset_v3_6 : IDualDataset_v3_2 {
        
        /// <summary>
        ///Represents the COM property with ID 131073.
        ///</summary>
        [DispId(131073)]
        Application Application {
            // IDualDataset_v3_6 repeats every IDualDataset_v3_2 member in the same order before
            // adding ClockSource. Its vtable must begin with exactly the earlier layout, so any
            // change made to IDualDataset_v3_2 must be copied here in the same place.
            [DispId(131073)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131074.
        ///</summary>
        [DispId(131074)]
        Datasets Parent {
            // Parent is read-only and gives the owning Datasets collection.
            [DispId(131074)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131075.
        ///</summary>
        [DispId(131075)]
        string Name {
            // The return value is marshaled as a BSTR and converted to a managed string. Both
            // accessors share this DispId, so the getter and setter address the same COM property.
            [DispId(131075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The hidden Name setter keeps its slot for the same reason as in IDualDataset_v3_2.
            // Hiding it affects only what browsers list, not whether the call works.
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [DispId(131075)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131076.
        ///</summary>
        [DispId(131076)]
        string Description {
            // Same BSTR marshaling as the IDualDataset_v3_2 Description getter. The accessor order
            // of get before set is part of the slot layout.
            [DispId(131076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter follows its getter in the slot sequence, and reordering the two breaks
            // the binding.
            [DispId(131076)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131077.
        ///</summary>
        [DispId(131077)]
        bool Stepped {
            // Stepped is marshaled as VARIANT_BOOL, as in IDualDataset_v3_2.
            [DispId(131077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter keeps the slot right after the getter.
            [DispId(131077)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131078.
        ///</summary>
        [DispId(131078)]
        int RefreshInterval {
            // The interval is a plain 32-bit int, and this binding applies no range check.
            [DispId(131078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // Any int is forwarded as is, and validation is left to the native implementation.
            [DispId(131078)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131079.
        ///</summary>
        [DispId(131079)]
        bool Visible {
            // Visible is marshaled as VARIANT_BOOL, matching IDualDataset_v3_2.
            [DispId(131079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // The setter slot directly follows the getter.
            [DispId(131079)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        ///Represents the COM property with ID 1.
        ///</summary>
        [DispId(1)]
        object DatasetProvider {
            // DatasetProvider uses the same IDispatch marshaling as in IDualDataset_v3_2. The
            // return type must stay object for the slot signature to match.
            [DispId(1)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 2.
        ///</summary>
        [DispId(2)]
        DataPoints DataPoints {
            // The getter returns a typed DataPoints wrapper, as in IDualDataset_v3_2.
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM member with ID 3.
        ///</summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Refresh();
        
        /// <summary>
        ///Represents the COM member with ID 4.
        ///</summary>
        [DispId(4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UpdateData([In()] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        ///Represents the COM property with ID 131080.
        ///</summary>
        [DispId(131080)]
        int Type {
            // Type is read-only here as well.
            [DispId(131080)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131081.
        ///</summary>
        [DispId(131081)]
        Placeholders Placeholders {
            // The Placeholders collection is reached only through this getter, and this interface
            // has no setter for it.
            [DispId(131081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the COM property with ID 131082.
        ///</summary>
        [DispId(131082)]
        Columns Columns {
            // The getter is read-only, matching IDualDataset_v3_2.
            [DispId(131082)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Represents the getter of the COM property Valid with ID 131084.
        ///</summary>
        [DispId(131084)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool get_Valid([Out()] [MarshalAs(UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        ///Represents the COM member with ID 131083.
        ///</summary>
        [DispId(131083)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Copy([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        ///Represents the COM member with ID 131085.
        ///</summary>
        [DispId(131085)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UsedBy([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Symbols UsedBy);
        
        /// <summary>
        ///Represents the COM member with ID 7.
        ///</summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void PISDKUpdateData([In()] [MarshalAs(UnmanagedType.IUnknown)] object values, [In()] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        ///Represents the COM property with ID 131086.
        ///</summary>
        [DispId(131086)]
        object ClockSource {
            // ClockSource is the only member that IDualDataset_v3_6 adds, and it sits after all
            // inherited slots. The getter is marshaled as a bare IUnknown, so callers get an
            // untyped COM object and must cast it to whatever interface they expect.
            [DispId(131086)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///An interface representing the signature in dual interface IDualDatasets.
    ///</summary>
    [TypeLibType(((short)(4176)))]
    [Guid("C98C5E50-0028-4678-9187-966D56F7FBB1")]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface IDualDatasets : IDualDatasets_v2_1 {
        
        /// <summary>
        ///Represents the COM member with ID 1.
        ///</summary>
        [DispId(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Dataset _xAdd([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.IUnknown)] object DataProvider, [In()] bool Step = true, [In()] int Interval = 0, [In()] bool Visible = true);
        
        /// <summary>
        ///Represents the COM member with ID 2.
        ///</summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        ///Represents the COM indexer with ID 0.
        ///</summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dataset Item([In()] [MarshalAs(UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        ///Represents the COM member with ID -4.
        ///</summary>
        [DispId(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        ///Represents the COM member with ID 3.
        ///</summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dataset Add([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.IUnknown)] object DataProvider, [In()] bool Step = true, [In()] int Interval = 0, [In()] bool Visible = true, [In()] int Type = ((int)(3)));
        
        /// <summary>
        ///Represents the COM member with ID 4.
        ///</summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dataset GetDataset([In()] [MarshalAs(UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        ///Represents the COM member with ID 5.
        ///</summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDataset([In()] [MarshalAs(UnmanagedType.Interface)] Dataset Dataset);
    }
    
    /// <summary>
    ///An interface representing the signature in dual interface IDualDatasets_v2_1.
    ///</summary>
    [TypeLibType(((short)(4176)))]
    [Guid("A9B387F0-120B-11D3-B094-00104B2D6CEE")]
    [DefaultMemberAttribute("Item")]
    [ComImport()]
    public interface IDualDatasets_v2_1 : System.Collections.IEnumerable {
        
        /// <summary>
        ///Represents the COM member with ID 1.
        ///</summary>
        [DispId(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Dataset _xAdd([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.IUnknown)] object DataProvider, [In()] bool Step = true, [In()] int Interval = 0, [In()] bool Visible = true);
        
        /// <summary>
        ///Represents the COM member with ID 2.
        ///</summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        ///Represents the COM indexer with ID 0.
        ///</summary>
        [DispId(0)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Dataset Item([In()] [MarshalAs(UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        ///Represents the COM member with ID -4.
        ///</summary>
        [DispId(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
