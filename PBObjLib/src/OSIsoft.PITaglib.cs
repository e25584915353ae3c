/*
 * Declares managed wrappers over COM classes: an expression dataset, a summary dataset, a single
 * placeholder, a placeholder collection and a notebook that raises events. Every member is extern
 * with InternalCall, so no managed logic runs, and each call goes through the runtime to the COM
 * object activated from the class's GUID. Each dataset class answers through a base interface and
 * a v2_3 interface, implemented as separate members that all reach one underlying object. Datasets
 * hand out Placeholders collections that hold Placeholder items. No state is kept on the managed
 * side, and any required call order is enforced by the server, not here.
 */
namespace PBObjLib {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// This is a ComImport coclass. Constructing it with new asks COM to create the object
    /// registered under this GUID, so the server must be registered on the machine or construction
    /// throws. The class exposes no managed state of its own.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("3CC78BC7-55F6-4B85-A929-BCEC5AE54BE5")]
    public class PIExpressionDatasetClass : IDualExpressionDataset, PIExpressionDataset, IDualExpressionDataset_v2_3 {
        
        /// <summary>
        /// Every member here is extern with InternalCall. There is no managed body, and the runtime
        /// forwards each call to the COM object. DISPIDs must match the type library exactly,
        /// because late-bound callers dispatch by these numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// This member is hidden in the type library, so it does not appear in browsers or
        /// IntelliSense. It takes an ADODB Recordset and a DataPoint, both passed as COM
        /// interfaces, so callers need the ADODB interop assembly referenced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void UpdateData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset RecordData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        /// The name goes over as a BSTR. The int result is whatever the COM server returns, and
        /// this declaration says nothing about what its value means.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(131083)]
        public virtual extern int Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The parameter is in/out by reference. The COM object may replace the Symbols reference
        /// it was given, so callers must read the variable again after the call and not assume it
        /// still holds the object they passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(131085)]
        public virtual extern void UsedBy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Symbols UsedBy);
        
        /// <summary>
        /// Explicit implementation, so this getter is reachable only through an
        /// IDualExpressionDataset reference. The runtime wraps the interface pointer that comes
        /// back in a managed object typed as Application.
        /// </summary>
        extern Application IDualExpressionDataset.Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the Datasets object that the server reports as parent. The result is a live COM
        /// reference, and holding it keeps the runtime wrapper, and through it the server's object,
        /// referenced until the wrapper is released.
        /// </summary>
        extern Datasets IDualExpressionDataset.Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The name crosses as a BSTR in both directions. The marshaler converts and frees the
        /// returned BSTR, so the caller gets an ordinary managed string.
        /// </summary>
        extern string IDualExpressionDataset.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // FHidden only hides this setter from type library browsers. Managed code holding an
            // IDualExpressionDataset reference can still assign Name, and the value goes straight
            // to the server.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A null string is marshaled as a null BSTR rather than an empty one, so assigning null
        /// and assigning the empty string can reach the server as different values.
        /// </summary>
        extern string IDualExpressionDataset.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// On a COM interface a bool without a MarshalAs override is marshaled as VARIANT_BOOL, so
        /// true crosses as -1 and false as 0.
        /// </summary>
        extern bool IDualExpressionDataset.Stepped {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter only passes the flag in. Nothing is stored on the managed side, so a
            // later get asks the server again.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Both accessors move a 32-bit int without conversion, so every int value, including zero
        /// and negatives, reaches the server exactly as given.
        /// </summary>
        extern int IDualExpressionDataset.RefreshInterval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Uses the same bool marshaling as Stepped. Unlike the Name setter, this setter carries no
        /// hidden flag, so it shows in type library browsers.
        /// </summary>
        extern bool IDualExpressionDataset.Visible {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Getter only, and hidden. Neither interface declares a setter for the provider, so
        /// managed code cannot replace it through this class.
        /// </summary>
        extern object IDualExpressionDataset.DatasetProvider {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Getter only, so the collection reference cannot be swapped from managed code. Each read
        /// is a fresh InternalCall rather than a cached field.
        /// </summary>
        extern DataPoints IDualExpressionDataset.DataPoints {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only and returned as a bare int, not mapped to any enum, unlike
        /// PlaceholderClass.Type, which returns pidbPlaceholderType. What each number means is left
        /// to the server.
        /// </summary>
        extern int IDualExpressionDataset.Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Typed as the Placeholders interface, which PlaceholdersClass below also implements. The
        /// object returned is whatever the server hands back, so it need not come from constructing
        /// PlaceholdersClass with new.
        /// </summary>
        extern Placeholders IDualExpressionDataset.Placeholders {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Getter-only Columns collection. Like the other collection getters, every read is a
        /// separate call to the COM object.
        /// </summary>
        extern Columns IDualExpressionDataset.Columns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared as a method rather than a property because it carries an out parameter. The
        /// bool is the validity result, and bstrError receives the server's BSTR, converted to a
        /// managed string and freed by the marshaler. It can be null if the server returns no text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualExpressionDataset.get_Valid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bstrError);

        /// <summary>
        /// The value passes through unchanged as a BSTR, with no trimming or format check on the
        /// managed side.
        /// </summary>
        extern string IDualExpressionDataset.ServerName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The expression text goes to the server exactly as given. The managed side does no
        /// escaping, so quoting inside the expression follows only the server's syntax.
        /// </summary>
        extern string IDualExpressionDataset.Expression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // If the server answers this setter with a failing HRESULT, the runtime raises it as
            // an exception at this assignment, because the setter itself returns nothing.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interval is a string, not a TimeSpan or a number, so no unit conversion happens here.
        /// The text assigned is the text the server receives.
        /// </summary>
        extern string IDualExpressionDataset.Interval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Also plain text. Managed code parses no date or time from it, so the calling thread's
        /// culture settings do not change what is sent.
        /// </summary>
        extern string IDualExpressionDataset.SyncTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// No summary interface declares ColumnName, so code that treats both dataset kinds through
        /// one path cannot set this member on a summary dataset.
        /// </summary>
        extern string IDualExpressionDataset.ColumnName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The v2_3 members are explicit interface implementations. They can only be reached
        /// through an IDualExpressionDataset_v2_3 reference, not through a variable typed as the
        /// class. Each accessor is its own InternalCall, and removing an accessor drops it from the
        /// vtable layout.
        /// </summary>
        extern Application IDualExpressionDataset_v2_3.Application {
            // Same getter as IDualExpressionDataset.Application, but bound to the v2_3 interface.
            // Casting the object to the other interface selects the other accessor.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parent through v2_3. Which accessor runs depends on the interface type the caller holds,
        /// not on the class.
        /// </summary>
        extern Datasets IDualExpressionDataset_v2_3.Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name through v2_3, with the same BSTR marshaling in both directions as the base
        /// interface's Name.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter is hidden in the type library, but it can still be called. Renaming a
            // dataset goes through this property.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Description through v2_3. The null-versus-empty BSTR distinction of the base interface
        /// applies here too.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Stepped through v2_3, marshaled as VARIANT_BOOL like its base twin.
        /// </summary>
        extern bool IDualExpressionDataset_v2_3.Stepped {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The interval is a plain int. Its units and its handling of zero or negative values are
        /// defined by the COM server, not checked here.
        /// </summary>
        extern int IDualExpressionDataset_v2_3.RefreshInterval {
            // The getter returns the int exactly as the server reports it, with no range check.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter only passes the int in. If the server rejects the value with a failing
            // HRESULT, the runtime raises an exception at this call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Visible through v2_3, readable and writable like its base interface twin.
        /// </summary>
        extern bool IDualExpressionDataset_v2_3.Visible {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The provider is returned as IDispatch typed as object. Only late binding, or a cast to a
        /// known interface, gives access to its members.
        /// </summary>
        extern object IDualExpressionDataset_v2_3.DatasetProvider {
            // The getter stays hidden in the type library, matching the base interface's
            // DatasetProvider.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// DataPoints through v2_3. Each read is a separate call to the COM object, with no managed
        /// caching.
        /// </summary>
        extern DataPoints IDualExpressionDataset_v2_3.DataPoints {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Explicit v2_3 Refresh. Code holding the class type binds to the public virtual Refresh
        /// above instead, and either one acts on the same underlying dataset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDualExpressionDataset_v2_3.Refresh();
        
        /// <summary>
        /// Hidden v2_3 counterpart of the public UpdateData, with the same two in-only parameters
        /// marshaled as COM interface pointers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        extern void IDualExpressionDataset_v2_3.UpdateData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset RecordData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        /// This is read-only. There is no setter, so a dataset's type cannot be changed through
        /// this wrapper.
        /// </summary>
        extern int IDualExpressionDataset_v2_3.Type {
            // Type through v2_3, getter only, as on the base interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Placeholders through v2_3. It returns the same interface type as the base getter.
        /// </summary>
        extern Placeholders IDualExpressionDataset_v2_3.Placeholders {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Columns through v2_3, getter only.
        /// </summary>
        extern Columns IDualExpressionDataset_v2_3.Columns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same out-parameter shape as the base get_Valid, so one call yields both the bool and the
        /// server's error text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualExpressionDataset_v2_3.get_Valid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        /// Explicit v2_3 Copy, while the public Copy with DISPID 131083 serves class-typed calls.
        /// UsedBy has no explicit v2_3 version here, so if the v2_3 interface declares it, the
        /// public UsedBy implements it implicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IDualExpressionDataset_v2_3.Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Server name, expression, interval and sync time are all BSTR strings. Any parsing or
        /// validation of interval and time syntax happens on the COM side, so a bad value surfaces
        /// as a COMException when the property is set, or later on Refresh.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.ServerName {
            // The ServerName getter through v2_3. The returned BSTR is converted and freed by the
            // marshaler.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter passes the BSTR in only, and the caller's string is left untouched.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Expression through v2_3, passed unchanged as a BSTR in both directions.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.Expression {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Like the base setter, a server-side rejection surfaces here as an exception rather
            // than as a return value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Interval through v2_3, sent and received as text.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.Interval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// SyncTime through v2_3. As text it is not parsed in managed code.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.SyncTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// ColumnName through v2_3. Its getter and setter are independent InternalCall accessors.
        /// </summary>
        extern string IDualExpressionDataset_v2_3.ColumnName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// This is the summary dataset coclass. Its members mirror the expression dataset one for one,
    /// except that TagName takes the place of Expression and ColumnName. Keep the DISPIDs of the
    /// shared members aligned with the expression dataset.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("1160FC43-8A7E-4E87-AC68-36737A374D22")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PISummaryDatasetClass : IDualPISummaryDataset, PISummaryDataset, IDualPISummaryDataset_v2_3 {
        
        /// <summary>
        /// Refresh is declared twice here: once as a public virtual method with DISPID 3, and once
        /// as an explicit v2_3 implementation. Both forward to the same COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Refresh();
        
        /// <summary>
        /// Hidden UpdateData with DISPID 4, the same id and signature as on
        /// PIExpressionDatasetClass, so late-bound callers dispatch it to id 4 on either dataset
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void UpdateData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset RecordData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        /// Copy keeps DISPID 131083, matching the expression dataset, so a late-bound Copy resolves
        /// to the same id on both classes. The meaning of the int result is left to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(131083)]
        public virtual extern int Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// UsedBy keeps DISPID 131085 and the same by-reference Symbols parameter as the expression
        /// dataset's version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(131085)]
        public virtual extern void UsedBy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Symbols UsedBy);
        
        /// <summary>
        /// Explicit base-interface Application getter for the summary dataset, reachable only
        /// through an IDualPISummaryDataset reference.
        /// </summary>
        extern Application IDualPISummaryDataset.Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Parent returns the Datasets object as a live COM reference.
        /// </summary>
        extern Datasets IDualPISummaryDataset.Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Name through the base summary interface, as a BSTR in both directions.
        /// </summary>
        extern string IDualPISummaryDataset.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // Hidden in the type library, but still callable from managed code through an
            // IDualPISummaryDataset reference.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Description. Null and empty strings can reach the server as different BSTR values.
        /// </summary>
        extern string IDualPISummaryDataset.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Stepped, a bool marshaled as VARIANT_BOOL.
        /// </summary>
        extern bool IDualPISummaryDataset.Stepped {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// RefreshInterval, a 32-bit int passed without conversion or range check.
        /// </summary>
        extern int IDualPISummaryDataset.RefreshInterval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Visible flag, readable and writable.
        /// </summary>
        extern bool IDualPISummaryDataset.Visible {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Hidden, getter-only provider, returned as IDispatch typed as object.
        /// </summary>
        extern object IDualPISummaryDataset.DatasetProvider {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// DataPoints getter. Each read is a new COM call.
        /// </summary>
        extern DataPoints IDualPISummaryDataset.DataPoints {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Type is read-only and an unmapped int, as on the expression dataset.
        /// </summary>
        extern int IDualPISummaryDataset.Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Placeholders collection, typed as the Placeholders interface.
        /// </summary>
        extern Placeholders IDualPISummaryDataset.Placeholders {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Columns collection, getter only.
        /// </summary>
        extern Columns IDualPISummaryDataset.Columns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the validity flag and fills bstrError from the server's BSTR through the out
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualPISummaryDataset.get_Valid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bstrError);

        /// <summary>
        /// ServerName, plain BSTR text passed through unchanged.
        /// </summary>
        extern string IDualPISummaryDataset.ServerName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Interval as text, with no unit conversion on the managed side.
        /// </summary>
        extern string IDualPISummaryDataset.Interval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// SyncTime as text, not parsed in managed code.
        /// </summary>
        extern string IDualPISummaryDataset.SyncTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// TagName is declared only on the two summary interfaces, so code holding an expression
        /// dataset interface has no way to reach it.
        /// </summary>
        extern string IDualPISummaryDataset.TagName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The v2_3 summary members repeat the base set one for one as explicit implementations,
        /// reachable only through an IDualPISummaryDataset_v2_3 reference.
        /// </summary>
        extern Application IDualPISummaryDataset_v2_3.Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Parent through v2_3, a live COM reference like the base getter's.
        /// </summary>
        extern Datasets IDualPISummaryDataset_v2_3.Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name through v2_3. The setter below is hidden in the type library but callable.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Description through v2_3, with the same BSTR handling.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.Description {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Stepped through v2_3.
        /// </summary>
        extern bool IDualPISummaryDataset_v2_3.Stepped {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// RefreshInterval through v2_3. Any limit on the int is applied by the server, not here.
        /// </summary>
        extern int IDualPISummaryDataset_v2_3.RefreshInterval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Visible through v2_3.
        /// </summary>
        extern bool IDualPISummaryDataset_v2_3.Visible {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// DatasetProvider through v2_3: hidden, getter only, and returned as IDispatch.
        /// </summary>
        extern object IDualPISummaryDataset_v2_3.DatasetProvider {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// DataPoints through v2_3, read fresh from the server on each access.
        /// </summary>
        extern DataPoints IDualPISummaryDataset_v2_3.DataPoints {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Reached only through a v2_3 reference. A call on the class type binds to the public
        /// virtual Refresh instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IDualPISummaryDataset_v2_3.Refresh();
        
        /// <summary>
        /// Hidden v2_3 UpdateData, with the same parameters as the public method above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        extern void IDualPISummaryDataset_v2_3.UpdateData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset RecordData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] DataPoint DataPoint);
        
        /// <summary>
        /// Type through v2_3, read-only.
        /// </summary>
        extern int IDualPISummaryDataset_v2_3.Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Placeholders through v2_3.
        /// </summary>
        extern Placeholders IDualPISummaryDataset_v2_3.Placeholders {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Columns through v2_3.
        /// </summary>
        extern Columns IDualPISummaryDataset_v2_3.Columns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// get_Valid through v2_3, with the bool result plus the error text in the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern bool IDualPISummaryDataset_v2_3.get_Valid([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string bstrError);
        
        /// <summary>
        /// Explicit v2_3 Copy, while the public Copy with DISPID 131083 handles class-typed calls.
        /// As on the expression dataset, UsedBy has no explicit v2_3 version here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int IDualPISummaryDataset_v2_3.Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// ServerName through v2_3, as BSTR text.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.ServerName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Interval through v2_3, as text.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.Interval {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// SyncTime through v2_3, as text.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.SyncTime {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The tag to summarise is sent as a BSTR. An empty or unknown tag is accepted here and
        /// only rejected, if at all, by the COM server.
        /// </summary>
        extern string IDualPISummaryDataset_v2_3.TagName {
            // The getter returns the tag text the server holds, converted from its BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter copies the managed string into a new BSTR for the call, and the caller's
            // string is not changed.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// A single placeholder. It has no managed constructor logic, and creating one with new relies
    /// on COM registration just like the other coclasses.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("F2BEECF5-EDA5-48EC-811B-312EBDD54197")]
    public class PlaceholderClass : IDualPlaceholder, Placeholder {
        
        /// <summary>
        /// The value and its lType are passed together. The lType code is interpreted only by the
        /// COM server, and this code defines no allowed values for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue, [System.Runtime.InteropServices.In()] int lType);

        /// <summary>
        /// Name is DISPID 1 and the only writable property on a placeholder. Each accessor is its
        /// own InternalCall.
        /// </summary>
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Type is DISPID 2, read-only, and returned as pidbPlaceholderType. There is no setter, so
        /// this class gives no way to assign Type directly.
        /// </summary>
        [DispId(2)]
        public virtual extern pidbPlaceholderType Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Value is DISPID 3 and read-only. In this class the value changes only through SetValue,
        /// which sends the new text together with an lType code.
        /// </summary>
        [DispId(3)]
        public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
    /// <summary>
    /// This is the placeholder collection. It implements IEnumerable, so it can be used in foreach.
    /// The enumerator is a COM object, and if it is released late it can keep the collection alive
    /// until the runtime releases the wrapper.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("4EB3A220-B84D-4612-9B21-417AAB011F57")]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class PlaceholdersClass : IDualPlaceholders, Placeholders, System.Collections.IEnumerable {
        
        /// <summary>
        /// DISPID 0 makes Item the COM default value. The selector goes out as a VARIANT, so a
        /// number or a string can be passed, and the COM object decides how it is matched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Placeholder Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vSelector);
        
        /// <summary>
        /// Add sends the name, the value and the lType. What happens on a duplicate name is up to
        /// the COM collection. The returned Placeholder is a live COM reference, not a copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Placeholder Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue, 
                        [System.Runtime.InteropServices.In()] int lType);
        
        /// <summary>
        /// The enumerator comes back as a COM IEnumVARIANT under DISPID -4, and the standard custom
        /// marshaler wraps it as an IEnumerator, so foreach over this collection works. The
        /// marshaler's assembly identity has to match the runtime's CustomMarshalers assembly
        /// exactly, or the call fails when the marshaler cannot be loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Count is DISPID 5 and read-only. The server decides whether numeric selectors passed to
        /// Item start at 0 or 1, and so which of them fall within Count.
        /// </summary>
        [DispId(5)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
    /// <summary>
    /// This is the notebook coclass. Each bool return is the COM method's own result. COM errors
    /// are still raised as exceptions, so callers need to check both.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("3B810F83-F689-11CF-9E3D-00AA003DE8D7")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("PBObjLib.EProcBook\0\0")]
    public class ProcBookClass : IDualProcBook, ProcBook, EProcBook_Event {
        
        /// <summary>
        /// Both arguments are optional VARIANTs. To omit one, pass Type.Missing rather than null. A
        /// null is marshaled as an empty VARIANT, which the COM side may not treat as "not
        /// supplied". The bool result is the COM method's own return value, not an HRESULT.
        /// Failures still surface as COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool Close([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bSave, 
                        [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object szFileName);
        
        /// <summary>
        /// Delete and Close act on the live notebook in the application. After either call the
        /// wrapper may still exist, but using it can fail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern bool Delete();
        
        /// <summary>
        /// Refresh here is DISPID 6 and returns the COM method's bool, unlike the dataset classes'
        /// Refresh, which returns nothing. Ignoring the bool discards the server's own result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern bool Refresh();
        
        /// <summary>
        /// Save writes to the notebook's current file. Use SaveAs to choose the target path, which
        /// is sent as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern bool Save();
        
        /// <summary>
        /// SaveAs is DISPID 8. The path string is sent unchanged, and the managed side neither
        /// makes it absolute nor checks that it exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern bool SaveAs([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// This is the hidden COM property getter, exposed as a method. SpecialName marks it as an
        /// accessor. The very large DISPID is an ordinary typelib-assigned value, and it must stay
        /// exactly as it is because the call is dispatched by that number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object get__xEntries([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vArg);
        
        /// <summary>
        /// Activate is DISPID 14. Unlike Close through SaveAs, it does not follow in sequence from
        /// them, so it must not be renumbered to follow them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern bool Activate();

        /// <summary>
        /// NewDisplay is raised through the EProcBook source interface named in
        /// ComSourceInterfaces. The runtime wires managed subscriptions to the COM object's event
        /// source, and handlers must match EProcBook_NewDisplayEventHandler.
        /// </summary>
        public virtual extern event EProcBook_NewDisplayEventHandler NewDisplay;
        /// <summary>
        /// BeforeSave and AfterSave are separate events with separate delegate types, so a handler
        /// has to be attached to each to observe both sides of a save.
        /// </summary>
        public virtual extern event EProcBook_BeforeSaveEventHandler BeforeSave;
        /// <summary>
        /// The event keeps each attached delegate, and with it the delegate's target object,
        /// referenced until the handler is removed with -=.
        /// </summary>
        public virtual extern event EProcBook_AfterSaveEventHandler AfterSave;

        /// <summary>
        /// Displays is DISPID 0xf, which is 15, directly after Activate's 14. Getter only.
        /// </summary>
        [DispId(0xf)]
        public virtual extern Displays Displays { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Entries is DISPID 0x10, which is 16. This id is distinct from the hidden get__xEntries
        /// accessor's, so the two are separate calls to the server.
        /// </summary>
        [DispId(0x10)]
        public virtual extern Entries Entries { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Path is DISPID 0x11, which is 17, and read-only, so no assignment through this class can
        /// change it.
        /// </summary>
        [DispId(0x11)]
        public virtual extern string Path { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
