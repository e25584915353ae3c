/*
 * Gives managed code a typed handle on a COM object created from a fixed class id: constructing
 * the class asks COM for that object, and every member is an extern stub that the runtime routes
 * to it, so no state lives on the managed side. The same object is reachable through
 * IDualAddInDataset, its v3_6 and v2_2 forms and AddInDataset, and explicit implementations bind
 * each interface's members to stubs of their own. The data calls pair a DataPoint with values in
 * one of three forms: an ADO recordset (UpdateData), an untyped COM object (PISDKUpdateData) or
 * three arrays (RefreshDatapoint). Marshaling attributes on each stub fix how every argument and
 * result crosses the COM boundary.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ADODB;

namespace PBObjLib
{
    /// <summary>
    /// Wrapper for the library's creatable coclass. With ComImport and this GUID, new creates the
    /// COM object by that class id. ClassInterface None keeps callers on the declared interfaces.
    /// </summary>
    [ComImport, GuidAttribute("5C4C21AA-2491-4C21-8300-9CD49117E3A9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class AddInDatasetClass : IDualAddInDataset, AddInDataset, IDualAddInDataset_v3_6, IDualAddInDataset_v2_2
    {

        /// <summary>
        /// Each member is extern with InternalCall, so the runtime forwards the call to the COM
        /// object. The signature and marshaling attributes are the whole contract and must match
        /// the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Refresh();
        /// <summary>
        /// Both arguments cross as COM interface pointers of their declared types, so a caller must
        /// pass objects that actually expose the ADODB Recordset and DataPoint interfaces, or
        /// marshaling fails before the callee runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void UpdateData([In] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        /// <summary>
        /// Copy keeps the large DispId declared for it. It is not the next slot after 4, and
        /// late-bound callers dispatch by this number, so no DispId here may be renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(131083)]
        public virtual extern int Copy([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// values crosses as a bare IUnknown, so the marshaler checks nothing about its interface;
        /// the callee decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void PISDKUpdateData([In] [MarshalAs(UnmanagedType.IUnknown)] object values, [In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);
        /// <summary>
        /// Arrays passed by reference travel as SAFEARRAYs under COM interop defaults. [In] limits
        /// marshaling to the inbound direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void RefreshDatapoint([In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint, [In] ref object[] values, [In] ref double[] timestamps, [In] ref int[] flags);

        #region Dual-interface member overrides

        #region IDualAddInDataset_v3_6
        /// <summary>
        /// Explicit implementation: a call made through an IDualAddInDataset reference lands on
        /// this stub and not on a public member, and the runtime forwards it to the COM object in
        /// the same way as the public stubs.
        /// </summary>
        extern Application IDualAddInDataset.Application
        {
            // MarshalAs Interface on the return wraps the incoming COM pointer in a runtime
            // callable wrapper typed as Application, so the caller gets a usable typed object and
            // does not have to cast an untyped result.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Datasets IDualAddInDataset.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// BStr converts the managed string to a COM BSTR on the way out and converts the result
        /// back to a managed string on the way in; In on the setter marks the value as outbound
        /// only.
        /// </summary>
        extern string IDualAddInDataset.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string IDualAddInDataset.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern bool IDualAddInDataset.Stepped
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A plain int needs no MarshalAs attribute; the 32-bit value passes unchanged in both
        /// directions, and the interop layer does no range checking on it.
        /// </summary>
        extern int IDualAddInDataset.RefreshInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualAddInDataset.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern object IDualAddInDataset.DatasetProvider
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern DataPoints IDualAddInDataset.DataPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Only a getter is declared, so Type can be read but cannot be assigned through this
        /// interface on the wrapper.
        /// </summary>
        extern int IDualAddInDataset.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern Placeholders IDualAddInDataset.Placeholders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Columns IDualAddInDataset.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// HasConfiguration is typed int, not bool, so callers get the raw integer from the COM
        /// object with no VARIANT_BOOL-to-bool conversion applied.
        /// </summary>
        extern int IDualAddInDataset.HasConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like HasConfiguration, this returns a raw integer and not a bool, here for placeholder
        /// configuration.
        /// </summary>
        extern int IDualAddInDataset.HasPlaceholderConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// These explicit implementations expose the same COM object through the older interface
        /// versions, so a caller holding a v3_6 or v2_2 reference reaches this instance.
        /// </summary>
        extern Application IDualAddInDataset_v3_6.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each v3_6 accessor is its own extern stub bound to that interface's slot, so changing a
        /// signature here must follow the v3_6 interface and not the current one.
        /// </summary>
        extern Datasets IDualAddInDataset_v3_6.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern string IDualAddInDataset_v3_6.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string IDualAddInDataset_v3_6.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// bool marshals as VARIANT_BOOL by COM interop default, so true crosses as -1 and false as
        /// 0.
        /// </summary>
        extern bool IDualAddInDataset_v3_6.Stepped
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Same int handling as the current interface's RefreshInterval, but reached only through a
        /// v3_6 reference.
        /// </summary>
        extern int IDualAddInDataset_v3_6.RefreshInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualAddInDataset_v3_6.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returned as IDispatch, so the provider arrives as a late-bound object; callers cast it
        /// or dispatch by name to use it.
        /// </summary>
        extern object IDualAddInDataset_v3_6.DatasetProvider
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern DataPoints IDualAddInDataset_v3_6.DataPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This Refresh is separate from the public virtual Refresh: calls made through a v3_6
        /// reference reach this stub, and calls on a class-typed reference reach the public one,
        /// though both forward to the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualAddInDataset_v3_6.Refresh();

        /// <summary>
        /// The marshaling attributes repeat those on the public UpdateData exactly; if they differ,
        /// the two entry points would pass the recordset and DataPoint in different ways.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualAddInDataset_v3_6.UpdateData([In] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);

        extern int IDualAddInDataset_v3_6.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern Placeholders IDualAddInDataset_v3_6.Placeholders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Columns IDualAddInDataset_v3_6.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Name crosses as a BSTR and the int result comes back unconverted; unlike the public
        /// Copy, this stub declares no DispId of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualAddInDataset_v3_6.Copy([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        extern int IDualAddInDataset_v3_6.HasConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int IDualAddInDataset_v3_6.HasPlaceholderConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The v2_2 region below has no counterpart for this member or for
        /// HasPlaceholderConfiguration, so those two members appear only in this region and among
        /// the public stubs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualAddInDataset_v3_6.PISDKUpdateData([In] [MarshalAs(UnmanagedType.IUnknown)] object values, [In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);

        #endregion

        #region IDualAddInDataset_v2_2
        /// <summary>
        /// Same members as the v3_6 region, resolved against the same underlying COM object.
        /// </summary>
        extern Application IDualAddInDataset_v2_2.Application
        {
            // C# requires each explicit implementation to match its own interface, so every
            // signature in this region must follow the v2_2 declaration, apart from the v3_6 and
            // current forms.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Datasets IDualAddInDataset_v2_2.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern string IDualAddInDataset_v2_2.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string IDualAddInDataset_v2_2.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern bool IDualAddInDataset_v2_2.Stepped
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDualAddInDataset_v2_2.RefreshInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool IDualAddInDataset_v2_2.Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern object IDualAddInDataset_v2_2.DatasetProvider
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        extern DataPoints IDualAddInDataset_v2_2.DataPoints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A third Refresh stub, reached only through a v2_2 reference; like the others, it holds
        /// no state and only forwards the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualAddInDataset_v2_2.Refresh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDualAddInDataset_v2_2.UpdateData([In] [MarshalAs(UnmanagedType.Interface)] ADODB.Recordset RecordData, [In] [MarshalAs(UnmanagedType.Interface)] DataPoint DataPoint);

        extern int IDualAddInDataset_v2_2.Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern Placeholders IDualAddInDataset_v2_2.Placeholders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern Columns IDualAddInDataset_v2_2.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Copy through a v2_2 reference uses the same BSTR argument and raw int result as the
        /// other two Copy stubs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IDualAddInDataset_v2_2.Copy([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// The last v2_2 member returns the same raw integer as the other HasConfiguration stubs,
        /// and no conversion to bool is applied on this path either.
        /// </summary>
        extern int IDualAddInDataset_v2_2.HasConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        #endregion

        #endregion
    }
}
